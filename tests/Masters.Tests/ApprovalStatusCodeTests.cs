/*
 * Exercises the approval status code list and entry dialog: a code is added, edited, searched and
 * deleted through the UI, and each step is checked against APPROV_STAT_MSTR and the tree. Deletes
 * are confirmed by queueing "Yes" in Ui.Answers before the click. The second test shows an empty
 * description is refused and a code referenced from CUSTOMER_APPR_MAP is not deleted.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>The first job: approval status codes listed, searched, added, edited and deleted.</summary>
    public class ApprovalStatusCodeTests
    {
        /// <summary>
        /// Fills and confirms the entry dialog; a null code leaves the code box as the dialog set
        /// it, which the edit case relies on, and the percentage is always 100.
        /// </summary>
        static void Fill(frmApprovalStatusCodeEntry f, string sCode, string sDesc)
        {
            if (sCode != null)
                Ui.Field<TextBox>(f, "txtCode").Text = sCode;
            Ui.Field<TextBox>(f, "txtDesc").Text = sDesc;
            Ui.Field<TextBox>(f, "txtPerComp").Text = "100";
            Ui.Click(f, "btnOK");
        }

        [Fact]
        public void AddEditSearchDelete()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM APPROV_STAT_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmApprovalStatusCodeList>();
                var tree = Ui.Field<TreeList>(f, "xtlASC");

                Ui.When<frmApprovalStatusCodeEntry>(e => Fill(e, "A1", "Approved"));
                Ui.Click(f, "btnAdd");
                Assert.Equal("Approved", Ui.Query("SELECT DESCRIPTION FROM APPROV_STAT_MSTR WHERE APP_STAT_CODE = 'A1'").Rows[0][0]);
                Assert.Equal(1, tree.Nodes.Count);
                Assert.True(f.Enabled, "the list stays disabled after the entry dialog");

                tree.FocusedNode = tree.Nodes[0];
                // Edit works on the focused node and keeps code A1, since the check below looks
                // the row up by that code.
                Ui.When<frmApprovalStatusCodeEntry>(e => Fill(e, null, "Approved as noted"));
                Ui.Click(f, "btnEdit");
                Assert.Equal("Approved as noted", Ui.Query("SELECT DESCRIPTION FROM APPROV_STAT_MSTR WHERE APP_STAT_CODE = 'A1'").Rows[0][0]);
                Assert.True(f.Enabled, "the list stays disabled after the entry dialog");

                // ZZ matches nothing and empties the tree; A lists A1 again, so each search
                // rebuilds the tree from the box's text.
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "ZZ";
                Ui.Click(f, "btnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "A";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                // The answer is queued before the click so the delete confirmation receives Yes.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM APPROV_STAT_MSTR").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void EmptyDescriptionWarnedAndCodeInUseNotDeleted()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM APPROV_STAT_MSTR; DELETE FROM CUSTOMER_APPR_MAP");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmApprovalStatusCodeList>();
                var tree = Ui.Field<TreeList>(f, "xtlASC");
                Ui.When<frmApprovalStatusCodeEntry>(e =>
                {
                    // An empty description gives exactly one message and leaves the same dialog
                    // open for the second Fill.
                    Fill(e, "B1", "");
                    Assert.Single(Ui.Messages);
                    Fill(e, "B1", "Rejected");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(1, Ui.Query("SELECT * FROM APPROV_STAT_MSTR").Rows.Count);

                // A row in CUSTOMER_APPR_MAP for B1 makes the delete leave the code in place;
                // messages are cleared first so the count of two covers only the delete.
                Ui.Exec("INSERT INTO CUSTOMER_APPR_MAP (APP_STAT_CODE) VALUES ('B1')");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Ui.Query("SELECT * FROM APPROV_STAT_MSTR").Rows.Count);
                Assert.Equal(2, Ui.Messages.Count);
                f.Close();
            });
        }
    }
}
