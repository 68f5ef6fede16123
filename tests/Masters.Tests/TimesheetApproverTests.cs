using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Timesheet approvers: an approver chosen in the grid's combo and saved as a login; approving one's own timesheets refused.</summary>
    public class TimesheetApproverTests
    {
        /// <summary>Chooses the approver of the user in the combo of the grid and leaves the cell in edit.</summary>
        static void Choose(DataGridView grid, string sLogin, string sApprover)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == sLogin).Cells["APPROVER"];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedValue = sApprover;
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
