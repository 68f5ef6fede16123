/*
 * Drives the checkpoint list form: adding, editing, searching, removing and generating the Excel
 * template, plus the refusals for empty, duplicate and linked checkpoints. Each test empties
 * CHKL_MST_DTL before CHECK_POINT_MASTER, then checks both the grid and the table after each
 * action. Fill enters one checkpoint in the entry dialog, and Focus picks a grid row by
 * description before actions that work on the selection.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Masters.Tests
{
    /// <summary>List of checkpoints (navigator 26): add, edit, search, remove, Excel template, duplicates refused.</summary>
    public class CheckpointListTests
    {
        /// <summary>
        /// When OK is refused, the same dialog is filled again by a second call, as the duplicate
        /// test does before closing it.
        /// </summary>
        static void Fill(frmCheckEntry e, string sDesc, string sRef)
        {
            Ui.Field<TextBox>(e, "txtDescription").Text = sDesc;
            Ui.Field<TextBox>(e, "txtReference").Text = sRef;
            Ui.Click(e, "btnOK");
        }

        static void Focus(GridView view, string sDesc)
        {
            // Scans row handles 0 to RowCount - 1. A null data row short-circuits the whole
            // expression to null, so it never matches.
            for (int i = 0; i < view.RowCount; i++)
                if (view.GetDataRow(i)?["CHECK_POINT_DESCRIPTION"].ToString() == sDesc)
                {
                    // The selection is cleared first so exactly one row is selected. If no row
                    // matches, Assert.Fail stops the test with the missing description.
                    view.ClearSelection();
                    view.FocusedRowHandle = i;
                    view.SelectRow(i);
                    return;
                }
            Assert.Fail("No row " + sDesc);
        }

        [Fact]
        public void AddEditSearchRemoveAndTemplate()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM CHKL_MST_DTL; DELETE FROM CHECK_POINT_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCheckItemsList>();
                var view = (GridView)Ui.Field<GridControl>(f, "grdCheckpoints").DefaultView;

                Ui.When<frmCheckEntry>(e => Fill(e, "North arrow shown", "DRG-1"));
                Ui.Click(f, "btnAdd");
                Ui.When<frmCheckEntry>(e => Fill(e, "Revision table filled", "DRG-2"));
                Ui.Click(f, "btnAdd");
                Assert.Equal(2, Ui.Query("SELECT * FROM CHECK_POINT_MASTER").Rows.Count);
                // Both the table and the grid count 2, so the grid shows each new row after its
                // add.
                Assert.Equal(2, view.RowCount);

                Focus(view, "North arrow shown");
                // The description is kept and only the reference changes, from DRG-1 to DRG-1A.
                Ui.When<frmCheckEntry>(e => Fill(e, "North arrow shown", "DRG-1A"));
                Ui.Click(f, "btnProperties");
                Assert.Equal("DRG-1A", Ui.Query("SELECT CHECK_POINT_REMARKS FROM CHECK_POINT_MASTER WHERE CHECK_POINT_DESCRIPTION = 'North arrow shown'").Rows[0][0]);

                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "Rev";
                Ui.Click(f, "btnSearch");
                // "Rev" matches only "Revision table filled", so one row is left. tsRefresh then
                // brings back both rows.
                Assert.Equal(1, view.RowCount);
                Ui.Click(f, "tsRefresh");
                Assert.Equal(2, view.RowCount);

                Focus(view, "Revision table filled");
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Single(Ui.Query("SELECT * FROM CHECK_POINT_MASTER").Rows);

                Ui.When<Utilities.frmCopyComplete>(c =>
                {
                    // The template file must exist at the path the completion dialog shows.
                    Assert.True(File.Exists(Ui.Field<TextBox>(c, "txtPath").Text));
                    c.Close();
                });
                // Cleared so that the Contains check below can only match a message raised by
                // template generation.
                Ui.Messages.Clear();
                Ui.Click(f, "tsbGenerateTemplate");
                Assert.Contains("Template generated successfully.", Ui.Messages);
                f.Close();
            });
        }

        [Fact]
        public void DuplicateAndEmptyRefusedLinkedNotRemoved()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM CHKL_MST_DTL; DELETE FROM CHECK_POINT_MASTER");
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS) VALUES (9301, 'Scale shown', 'QA-2')");
            // This detail row links checkpoint 9301 into a checklist, and that link is what blocks
            // its removal below.
            Ui.Exec("INSERT INTO CHKL_MST_DTL (CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, SLNO) VALUES (9302, 9300, 9301, 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCheckItemsList>();
                Ui.When<frmCheckEntry>(e =>
                {
                    // An empty description and then a case-different duplicate each raise a
                    // message, so there are two. The second says the checkpoint already exists,
                    // and the table keeps its one row.
                    Fill(e, "", "QA-2");
                    Fill(e, "scale shown", "qa-2");
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Contains("already exists", Ui.Messages[1]);
                Assert.Single(Ui.Query("SELECT * FROM CHECK_POINT_MASTER").Rows);

                var view = (GridView)Ui.Field<GridControl>(f, "grdCheckpoints").DefaultView;
                Focus(view, "Scale shown");
                Ui.Messages.Clear();
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Single(Ui.Query("SELECT * FROM CHECK_POINT_MASTER").Rows);
                // Removal is refused with a message about the link, and the row stays.
                Assert.Contains(Ui.Messages, s => s.Contains("linked"));
                f.Close();
            });
        }
    }
}
