/*
 * Tests four change-management master lists that follow one pattern: open the list, register a
 * handler for its entry form, click New, Edit or Remove, then check the table by SQL and the tree
 * by node count. Small helpers type a value into an entry form and press its save button, focus a
 * tree row before Edit or Remove, and read the first cell of a query. The tests check that empty
 * and duplicate text is refused, with case ignored where tested. Cause codes and narrations also
 * cannot be changed while a CR_REQUESTS or DCN_REQUEST_DET row refers to them. Answers for
 * confirmation prompts are queued in Ui.Answers before the click that raises them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Cause codes, change-request narrations, CP categories and reasons for change.</summary>
    public class ChangeManagementTests
    {
        /// <summary>
        /// Sets both the focus and the selection on node i; each Edit and Remove below is preceded
        /// by this call.
        /// </summary>
        static void Focus(TreeList tree, int i)
        {
            tree.FocusedNode = tree.Nodes[i];
            tree.Nodes[i].Selected = true;
        }

        /// <summary>
        /// Returns null when the query yields no rows instead of throwing; callers convert COUNT(*)
        /// results with Convert.ToInt64.
        /// </summary>
        static object Scalar(string sql)
        {
            var t = Ui.Query(sql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        /// <summary>
        /// button2 submits the entry; the duplicate case below uses button1 to leave the form
        /// without saving.
        /// </summary>
        static void Cause(frmCauseCodeEntry e, string s)
        {
            Ui.Field<TextBox>(e, "txtCCDescription").Text = s;
            Ui.Click(e, "button2");
        }

        [Fact]
        public void CauseCodes()
        {
            Ui.Reset();
            // The tables that refer to cause codes are cleared too, so the code starts out not in
            // use.
            Ui.Exec("DELETE FROM CAUSE_CODE_MSTR; DELETE FROM CR_REQUESTS; DELETE FROM DCN_REQUEST_DET");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCauseCodeList>();
                var tree = Ui.Field<TreeList>(f, "xtlCCM");
                // A refused entry leaves the form open, so the valid description is typed into the
                // same form after the empty one fails.
                Ui.When<frmCauseCodeEntry>(e =>
                {
                    Cause(e, "");
                    Assert.Equal("Please enter the cause code description.", Ui.Messages.Last());
                    Cause(e, "Design error");
                });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CAUSE_CODE_MSTR WHERE CAUSE_DESCR = 'Design error'")));
                Assert.Equal(1, tree.Nodes.Count);

                Ui.Messages.Clear();
                // "design ERROR" differs from the saved "Design error" only in case and is still
                // refused, so the duplicate check ignores case.
                Ui.When<frmCauseCodeEntry>(e => { Cause(e, "design ERROR"); Assert.Equal("This cause code already exists.", Ui.Messages.Last()); Ui.Click(e, "button1"); });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CAUSE_CODE_MSTR")));

                Focus(tree, 0);
                Ui.When<frmCauseCodeEntry>(e => Cause(e, "Design fault"));
                Ui.Click(f, "tbtnEdit");
                Assert.Equal("Design fault", Scalar("SELECT CAUSE_DESCR FROM CAUSE_CODE_MSTR"));

                int iCode = Convert.ToInt32(Scalar("SELECT CAUSE_CODE FROM CAUSE_CODE_MSTR"));
                // A CR_REQUESTS row with this code marks it as in use; both Edit and Remove must
                // then be refused, in that order, and the row must stay.
                Ui.Exec("INSERT INTO CR_REQUESTS (CAUSE_CODE) VALUES (" + iCode + ")");
                Ui.Messages.Clear();
                Focus(tree, 0);
                Ui.Click(f, "tbtnEdit");
                Focus(tree, 0);
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(new[] { "This cause code is in use and cannot be edited.", "This cause code is in use and cannot be deleted." }, Ui.Messages);
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CAUSE_CODE_MSTR")));

                Ui.Exec("DELETE FROM CR_REQUESTS");
                Focus(tree, 0);
                // "Yes" is queued before Remove so that it answers the delete confirmation.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CAUSE_CODE_MSTR")));
                f.Close();
            });
        }

        static void Narr(frmChangeRequestNarrationEntry e, string s)
        {
            Ui.Field<TextBox>(e, "txtChangeNarration").Text = s;
            Ui.Click(e, "btnOk");
        }

        [Fact]
        public void ChangeRequestNarrations()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CHG_REQ_NARR_MSTR; DELETE FROM CR_REQUESTS; DELETE FROM DCN_REQUEST_DET");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChangeReqNarrList>();
                var tree = Ui.Field<TreeList>(f, "xtlCRNM");
                // An empty narration gives exactly one message before the valid text is saved.
                Ui.When<frmChangeRequestNarrationEntry>(e => { Narr(e, ""); Assert.Single(Ui.Messages); Narr(e, "Client comment"); });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1, tree.Nodes.Count);
                Ui.Messages.Clear();
                Ui.When<frmChangeRequestNarrationEntry>(e => { Narr(e, "Client comment"); Assert.Equal("This change request narration already exists.", Ui.Messages.Last()); Ui.Click(e, "btnCancel"); });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CHG_REQ_NARR_MSTR")));

                Focus(tree, 0);
                Ui.When<frmChangeRequestNarrationEntry>(e => Narr(e, "Client comments"));
                Ui.Click(f, "tbtnEdit");
                Assert.Equal("Client comments", Scalar("SELECT REQ_NARRATION FROM CHG_REQ_NARR_MSTR"));

                // The DCN_REQUEST_DET row refers to the narration by its text, "Client comments",
                // not by an ID, and that is enough to keep Remove from deleting it.
                Ui.Exec("INSERT INTO DCN_REQUEST_DET (DESC_OF_CHANGE_NEEDED) VALUES ('Client comments')");
                Focus(tree, 0);
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CHG_REQ_NARR_MSTR")));
                Ui.Exec("DELETE FROM DCN_REQUEST_DET");
                Focus(tree, 0);
                // Once the referring row is gone, the same Remove deletes the narration.
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CHG_REQ_NARR_MSTR")));
                f.Close();
            });
        }

        /// <summary>Picks row iRow in the grid dialog titled sTitle when it opens.</summary>
        static void PickInDialog(string sTitle, int iRow)
        {
            // The click that opens the dialog blocks the test, so a 100 ms timer polls the open
            // forms until a visible form with this title appears. The timer is stopped before any
            // work is done so that a later tick cannot run this again.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                var d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == sTitle && x.Visible);
                if (d == null) return;
                t.Stop();
                var grid = d.Controls.OfType<DataGridView>().First();
                // The first visible cell of the row is made current, because a hidden column's
                // cell cannot be current.
                grid.CurrentCell = grid.Rows[iRow].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // Setting DialogResult closes the modal dialog with OK, which lets the blocked
                // click return.
                d.DialogResult = DialogResult.OK;
                t.Dispose();
            };
            t.Start();
        }

        [Fact]
        public void CrCategories()
        {
            Ui.Reset();
            // The workflow team picked is the seeded one (db/seed.sql).
            Ui.Exec("DELETE FROM CR_CATEGORY_MSTR");
            // No teams are deleted, so the team picked below is the seeded one.
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCRCategoryMaster>();
                var tree = Ui.Field<TreeList>(f, "XtlCRCatList");
                Ui.When<frmCRCategoryMasterEntry>(e =>
                {
                    Ui.Click(e, "btnOk");
                    // OK with nothing filled in gives exactly one message.
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtDescription").Text = "Minor";
                    // The poller is started before the click, because the Workflow Teams dialog
                    // blocks until it closes.
                    PickInDialog("Workflow Teams", 0);
                    Ui.Click(e, "btnSelectWFT");
                    Assert.Equal("Document review team", Ui.Field<TextBox>(e, "txtWFTeam").Text);
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "tbtnNew");
                // Row 0 of the Workflow Teams dialog is "Document review team", whose saved team
                // ID must be 2.
                Assert.Equal(2, Convert.ToInt32(Scalar("SELECT WF_TEAM_ID FROM CR_CATEGORY_MSTR WHERE CATEGORY_DESCR = 'Minor'")));
                Assert.Equal(1, tree.Nodes.Count);

                Ui.Messages.Clear();
                Ui.When<frmCRCategoryMasterEntry>(e =>
                {
                    // "minor" against the saved "Minor" is refused, so categories are also
                    // compared without case.
                    Ui.Field<TextBox>(e, "txtDescription").Text = "minor";
                    Ui.Click(e, "btnOk");
                    Assert.Equal("A category with this description already exists.", Ui.Messages.Last());
                    Ui.Click(e, "btnExit");
                });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CR_CATEGORY_MSTR")));

                Focus(tree, 0);
                Ui.When<frmCRCategoryMasterEntry>(e => { Ui.Field<TextBox>(e, "txtDescription").Text = "Minor change"; Ui.Click(e, "btnOk"); });
                Ui.Click(f, "tbtnEdit");
                Assert.Equal("Minor change", Scalar("SELECT CATEGORY_DESCR FROM CR_CATEGORY_MSTR"));

                Focus(tree, 0);
                // This Remove has no answer queued and still deletes the row, as the count of 0
                // shows.
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CR_CATEGORY_MSTR")));
                f.Close();
            });
        }

        static void Reason(frmReasonForChangeEntry e, string s)
        {
            Ui.Field<TextBox>(e, "txtName").Text = s;
            Ui.Click(e, "btnOk");
        }

        [Fact]
        public void ReasonsForChange()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CHG_REASON_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmReasonForChangeList>();
                var tree = Ui.Field<TreeList>(f, "xtlRFC");
                // A single space is refused as an empty reason, so text made only of blanks counts
                // as missing.
                Ui.When<frmReasonForChangeEntry>(e => { Reason(e, " "); Assert.Equal("Please enter the reason for change.", Ui.Messages.Last()); Reason(e, "Client request"); });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1, tree.Nodes.Count);
                Ui.When<frmReasonForChangeEntry>(e => { Reason(e, "Client request"); Assert.Equal("A reason with this description already exists.", Ui.Messages.Last()); Ui.Click(e, "btnExit"); });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CHG_REASON_MSTR")));

                Focus(tree, 0);
                Ui.When<frmReasonForChangeEntry>(e => Reason(e, "Client requests"));
                Ui.Click(f, "tbtnEdit");
                Assert.Equal("Client requests", Scalar("SELECT REASON_DESCR FROM CHG_REASON_MSTR"));

                // "zz" matches no reason and empties the tree; Clear reloads the list so node 0
                // exists again for Remove.
                Ui.Field<ToolStripComboBox>(f, "tsCbSearch").Text = "zz";
                Ui.Click(f, "tbtnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Ui.Click(f, "tbtnClear");
                Focus(tree, 0);
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM CHG_REASON_MSTR")));
                f.Close();
            });
        }
    }
}
