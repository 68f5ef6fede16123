using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Timesheet approvers: an approver set for a user and saved; approving one's own timesheets refused.</summary>
    public class TimesheetApproverTests
    {
        [Fact]
        public void ApproverSavedAndSelfApprovalRefused()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM TSHT_APPROVER_SETTINGS; DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('tsu1', 'tsu2'); "
                + "INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME, USERDISABLED, IS_DELETED) VALUES (911, 'tsu1', 'Tara Sun', 0, 0), (912, 'tsu2', 'Tom Sand', 0, 0)");
            Ui.Run(() =>
            {
                var f = Ui.Open<Timesheet.frmApproverSetting>();
                var users = Ui.Field<DataTable>(f, "oDtUsers");
                var tara = users.Select("LOGIN_NAME = 'tsu1'")[0];
                tara["APPROVER"] = "tsu1";
                Ui.Click(f, "btnSave");
                Assert.Equal("Tara Sun cannot approve his or her own timesheets.", Ui.Messages.Last());
                Assert.Equal(0, Ui.Query("SELECT * FROM TSHT_APPROVER_SETTINGS").Rows.Count);
                tara["APPROVER"] = "tsu2";
                Ui.Click(f, "btnSave");
                Assert.Equal("tsu2", Ui.Query("SELECT APPROVER FROM TSHT_APPROVER_SETTINGS WHERE ORDER_ID = 0 AND LOGIN_NAME = 'tsu1'").Rows[0][0]);
                Ui.Click(f, "btnReload");
                Assert.Equal("tsu2", Ui.Field<DataTable>(f, "oDtUsers").Select("LOGIN_NAME = 'tsu1'")[0]["APPROVER"]);
                f.Close();
            });
        }
    }
}
