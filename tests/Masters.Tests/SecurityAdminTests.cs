/*
 * Checks that rights set through the security explorer reach CSecurity's check and the forms that
 * consult it. The Fact seeds a group with one member and confirms the member starts with no
 * rights. Inside Ui.Run it uses the explorer tree to open the master and functional rights
 * dialogs, where SetRights fills one group's row, and then the security report for the same list.
 * After the UI closes, Check asks CSecurity directly for each object, key, login and access. A
 * last run opens a list under the member's own login to see a delete refused.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Security administration: rights given in the security tree are the rights CSecurity and the lists honour.</summary>
    public class SecurityAdminTests
    {
        /// <summary>
        /// Walks the tree depth-first, yielding each node before its children. TreeList.Nodes holds
        /// only the top level, and the searches below must reach nested lists and modules.
        /// </summary>
        static IEnumerable<TreeListNode> All(IEnumerable<TreeListNode> nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in All(n.Nodes))
                    yield return c;
            }
        }

        static void SetRights(Form d, string sGroup, string sView, string sModify, string sDelete)
        {
            // Find with searchAllChildren set to true reaches the grid wherever it is nested in
            // the dialog.
            var grd = (DataGridView)d.Controls.Find("grdRights", true)[0];
            var row = grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells["User Group"].Value.ToString() == sGroup);
            // The cells take the words Yes, No or Unspecified as text.
            row.Cells["View"].Value = sView;
            row.Cells["Modify"].Value = sModify;
            row.Cells["Delete"].Value = sDelete;
            ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick();
        }

        static bool Check(Shared.NucleusEnumerators.Nucleus_Objects eObject, int iId, string sLogin, WSecurity.CSecurity.SecurityAccess eAccess)
        {
            // Ui.Tools is copied into a local because a property cannot be passed by ref. The
            // message that sMsg receives is not looked at.
            var t = Ui.Tools;
            string sMsg = "";
            return new WSecurity.CSecurity(ref t).SM_CheckSecurity(eObject, iId, sLogin, eAccess, ref sMsg);
        }

        [Fact]
        public void MasterAndFunctionRightsGivenAndHonoured()
        {
            Ui.Reset();
            // Each row is deleted before it is inserted, so the test can run again on the same
            // database.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'jdoe'; DELETE FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'; DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE = 501; " +
                "DELETE FROM USER_GROUP_ACCESS WHERE GROUP_CODE = 501; " +
                "INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND) VALUES (501, 'Designers', 0); " +
                "INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE) VALUES ('jdoe', 'John Doe', 'I'); " +
                "INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME) VALUES (501, 'jdoe')");
            var Code = Shared.NucleusEnumerators.Nucleus_Objects.Code_Master;
            // Baseline: jdoe holds no right on master 37 before any are given, while admin can
            // already delete there.
            Assert.False(Check(Code, 37, "jdoe", WSecurity.CSecurity.SecurityAccess.View));
            Assert.True(Check(Code, 37, "admin", WSecurity.CSecurity.SecurityAccess.Delete));
            Ui.Run(() =>
            {
                var f = Ui.Open<frmShowSecurity>();
                var tree = Ui.Field<TreeList>(f, "xtlExplorer");
                // Every master group hangs from the root (parent key 0), so no group report lists another group.
                Assert.DoesNotContain(All(tree.Nodes), n => System.Convert.ToInt32(n["OBJECT"]) == (int)Shared.Enumerators.Objects.Masters
                    && System.Convert.ToInt32(n["LEVEL_NUMBER"]) == 0 && System.Convert.ToInt32(n["PARENT_MASTER_KEY"]) != 0);
                // MASTER_KEY is checked for DBNull before conversion, since Convert.ToInt32 throws
                // on DBNull for nodes without a key.
                var list = All(tree.Nodes).First(n => System.Convert.ToInt32(n["OBJECT"]) == (int)Shared.Enumerators.Objects.Masters
                    && n["MASTER_KEY"] != System.DBNull.Value && System.Convert.ToInt32(n["MASTER_KEY"]) == 37);
                tree.FocusedNode = list;
                Ui.When<WSecurity.frmMasterSecurity>(d => SetRights(d, "Designers", "Yes", "Yes", "No"));
                Ui.Click(f, "tsbProperties");

                var module = All(tree.Nodes).First(n => System.Convert.ToInt32(n["OBJECT"]) == (int)Shared.Enumerators.Objects.Transmittal);
                tree.FocusedNode = module;
                // Unspecified leaves Delete unset for the group on the Transmittal module, while
                // View is given and Modify refused.
                Ui.When<WSecurity.frmFunctionalSecurity>(d => SetRights(d, "Designers", "Yes", "No", "Unspecified"));
                Ui.Click(f, "tsbProperties");

                tree.FocusedNode = list;
                Ui.When<WSecurity.frmSelectionWindow>(r =>
                {
                    var grd = (DataGridView)r.Controls.Find("grdReport", true)[0];
                    // The report for list 37 must show exactly three rows naming the Designers
                    // group.
                    Assert.Equal(3, grd.Rows.Cast<DataGridViewRow>().Count(x => x.Cells["Group / Login"].Value.ToString() == "Designers"));
                    r.Close();
                });
                Ui.Click(f, "tsbShowSecurityReport");
                f.Close();
            });
            Assert.True(Check(Code, 37, "jdoe", WSecurity.CSecurity.SecurityAccess.View));
            Assert.True(Check(Code, 37, "jdoe", WSecurity.CSecurity.SecurityAccess.Modify));
            Assert.False(Check(Code, 37, "jdoe", WSecurity.CSecurity.SecurityAccess.Delete));
            // Master 38 was never touched, so the rights given on 37 must not spill over to
            // another master.
            Assert.False(Check(Code, 38, "jdoe", WSecurity.CSecurity.SecurityAccess.View));
            var Transmittal = Shared.NucleusEnumerators.Nucleus_Objects.Transmittal;
            Assert.True(Check(Transmittal, 5, "jdoe", WSecurity.CSecurity.SecurityAccess.View));
            // Modify was set to No for the module, so jdoe is refused while admin still passes.
            Assert.False(Check(Transmittal, 5, "jdoe", WSecurity.CSecurity.SecurityAccess.Modify));
            Assert.True(Check(Transmittal, 5, "admin", WSecurity.CSecurity.SecurityAccess.Modify));

            // The approval status list, opened by jdoe, refuses the delete with the right's message.
            Ui.Exec("DELETE FROM APPROV_STAT_MSTR; INSERT INTO APPROV_STAT_MSTR (APP_STAT_CODE, DESCRIPTION) VALUES ('S1', 'Sec test')");
            Ui.Run(() =>
            {
                // A Tools built for jdoe's login makes the list check rights as jdoe rather than
                // as the test's default user.
                var oJdoe = new Shared.Tools(System.Configuration.ConfigurationManager.ConnectionStrings["Masters"].ConnectionString, "jdoe");
                var l = (frmApprovalStatusCodeList)Program.OpenForm("frmApprovalStatusCodeList", oJdoe);
                l.Show();
                Application.DoEvents();
                var tree = Ui.Field<TreeList>(l, "xtlASC");
                tree.FocusedNode = tree.Nodes[0];
                // Messages are cleared so the assertion sees only what this delete produced. The
                // queued "Yes" accepts any prompt, so a kept row can only come from the right
                // check.
                Ui.Messages.Clear();
                Ui.Answers.Enqueue("Yes");
                Ui.Click(l, "btnDelete");
                Assert.Contains(Ui.Messages, m => m.Contains("delete right"));
                Assert.Equal(1, Ui.Query("SELECT * FROM APPROV_STAT_MSTR").Rows.Count);
                l.Close();
            });
        }
    }
}
