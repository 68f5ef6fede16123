using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Timesheet approvers: an approver chosen in the grid's combo and saved as a login; approving one's own timesheets refused.</summary>
    public class TimesheetApproverTests
    {
        /// <summary>Opens the approver combo of the user's row in the grid.</summary>
        static ComboBox Open(DataGridView grid, string sLogin)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == sLogin).Cells["APPROVER"];
            grid.BeginEdit(true);
            return (ComboBox)grid.EditingControl;
        }

        /// <summary>Chooses the approver of the user in the combo of the grid and leaves the cell in edit.</summary>
        static void Choose(DataGridView grid, string sLogin, string sApprover)
        {
            Open(grid, sLogin).SelectedValue = sApprover;
        }

        [Fact]
        public void ApproverSavedAndSelfApprovalRefused()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM TSHT_APPROVER_SETTINGS; DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('tsu1', 'tsu2'); "
                + "INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME, USERDISABLED, IS_DELETED) VALUES (911, 'tsu1', 'Tara Sun', 0, 0), (912, 'tsu2', 'Tom Sand', 0, 0)");
            Ui.Run(() =>
            {
                var f = Ui.Open<Timesheet.frmApproverSetting>();
                var grid = Ui.Field<DataGridView>(f, "grdApprovers");
                // The first row, current since loading: Save takes the edit still in its cell.
                Choose(grid, "admin", "tsu2");
                Ui.Click(f, "btnSave");
                Assert.Equal("tsu2", Ui.Query("SELECT APPROVER FROM TSHT_APPROVER_SETTINGS WHERE ORDER_ID = 0 AND LOGIN_NAME = 'admin'").Rows[0][0]);
                // Each combo opens on its own row's approver; left without a pick, Save keeps them.
                Assert.Equal("", Open(grid, "tsu1").SelectedValue);
                Assert.Equal("tsu2", Open(grid, "admin").SelectedValue);
                Ui.Click(f, "btnSave");
                Assert.Equal("admin tsu2", string.Join(" ", Ui.Query("SELECT LOGIN_NAME, APPROVER FROM TSHT_APPROVER_SETTINGS").Rows[0].ItemArray));
                Choose(grid, "tsu1", "tsu1");
                Ui.Click(f, "btnSave");
                Assert.Equal("Tara Sun cannot approve his or her own timesheets.", Ui.Messages.Last());
                Assert.Equal(1, Ui.Query("SELECT * FROM TSHT_APPROVER_SETTINGS").Rows.Count);
                Ui.Click(f, "btnReload");
                Assert.Equal("tsu2", Ui.Field<DataTable>(f, "oDtUsers").Select("LOGIN_NAME = 'admin'")[0]["APPROVER"]);
                f.Close();
            });
        }
    }
}
