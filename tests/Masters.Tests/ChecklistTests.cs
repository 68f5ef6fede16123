/*
 * Drives the checklist master list through its dialogs and checks the rows each action leaves in
 * the database. Every test resets the harness, starts the web API and calls Clean, so the
 * checklist tables hold only two seeded checkpoints. The handler for a dialog is registered with
 * Ui.When before the click that opens it. A dialog opened from inside another dialog gets its
 * handler nested in the outer one. Tree nodes are found by their ITEM_DESCRIPTION value and
 * selected with Select before any toolbar action that works on the selection.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Checklists (navigator 25): checklists, groups, their checkpoints and user groups.</summary>
    public class ChecklistTests
    {
        static void Clean()
        {
            // The master, link and rule tables are all emptied, so every count asserted later sees
            // only rows made by the test itself.
            Ui.Exec("DELETE FROM CHKL_MST_HDR; DELETE FROM CHKL_MST_DTL; DELETE FROM CHKL_USER_GROUP_LINK; DELETE FROM CHECK_POINT_MASTER;"
                + " DELETE FROM CHECKLIST_RULE_HEADER; DELETE FROM CHECKLIST_RULE_DETAILS; DELETE FROM CHECKLIST_RULE_FILTER");
            // These two checkpoints are what the checkpoint picker lists, so marking every row
            // there later gives exactly two detail rows for the group.
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS) VALUES"
                + " (9001, 'Title block filled', 'QA-1'), (9002, 'Scale shown', 'QA-2')");
        }

        /// <summary>
        /// Looks up a node by its shown description and gives null when none matches. Select would
        /// throw on that null, so a caller that may miss asserts the result first, as the group
        /// lookup does.
        /// </summary>
        static TreeListNode Find(TreeList tree, string sText)
        {
            return tree.FindNodeByFieldValue("ITEM_DESCRIPTION", sText);
        }

        static void Select(TreeList tree, TreeListNode n)
        {
            // Clearing first leaves exactly one node selected, and setting both Selected and
            // FocusedNode serves actions that read either one.
            tree.Selection.Clear();
            n.Selected = true;
            tree.FocusedNode = n;
        }

        [Fact]
        public void ChecklistGroupCheckpointsUserGroup()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChecklistMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlCLHM");

                Ui.When<frmChecklistDetails>(d =>
                {
                    Ui.Field<TextBox>(d, "txtChecklistName").Text = "CL1";
                    // The test expects list index 2 to be stored as RECURRING_TYPE 3, as the query
                    // after the click asserts.
                    Ui.Field<ComboBox>(d, "cmbCheckListType").SelectedIndex = 2;
                    Ui.Click(d, "btnOK");
                });
                Ui.Click(f, "tsmChklst");
                // PARENT_GROUP_ID IS NULL checks that the checklist was saved at top level and not
                // as a group. If no row exists, Rows[0] throws and the test fails.
                Assert.Equal(3, Ui.Query("SELECT RECURRING_TYPE FROM CHKL_MST_HDR WHERE DESCR = 'CL1' AND PARENT_GROUP_ID IS NULL").Rows[0][0]);
                Select(tree, Find(tree, "CL1"));

                Ui.When<frmChecklistGroup>(g =>
                {
                    Ui.Field<TextBox>(g, "txtDescription").Text = "Drawing checks";
                    Ui.Click(g, "btnOK");
                });
                Ui.Click(f, "tsmChklstGroup");
                // The group's CHKL_ID is read back from the table so that the detail counts below
                // are filtered to this group alone.
                int iGroup = (int)Ui.Query("SELECT CHKL_ID FROM CHKL_MST_HDR WHERE DESCR = 'Drawing checks'").Rows[0][0];
                var oGroup = Find(tree, "Drawing checks");
                Assert.NotNull(oGroup);
                Select(tree, oGroup);

                Ui.When<frmCheckinChecklistPoints>(p =>
                {
                    var grid = Ui.Field<DevExpress.XtraGrid.GridControl>(p, "grdAvailableChecks");
                    // The grid source may be a DataView or a bare DataTable, so both are handled.
                    // Setting Selection to 1 on each row picks both seeded checkpoints, which is
                    // why 2 detail rows are expected after OK.
                    foreach (DataRowView r in (grid.DataSource as DataView ?? ((DataTable)grid.DataSource).DefaultView))
                        r["Selection"] = 1;
                    Ui.Click(p, "btnOK");
                });
                Ui.Click(f, "tsmChkPoint");
                Assert.Equal(2, Ui.Query("SELECT * FROM CHKL_MST_DTL WHERE CHKL_ID = " + iGroup).Rows.Count);
                Assert.NotNull(Find(tree, "Scale shown"));

                // The user group the checklist is released to.
                Select(tree, Find(tree, "CL1"));
                Ui.When<frmChecklistDetails>(d =>
                {
                    // The user group dialog opens from btnUserGroup of the details dialog, so its
                    // handler is set up inside the details handler, before that click.
                    Ui.When<frmChecklistUserGroup>(u =>
                    {
                        var t = Ui.Field<DataSet>(u, "oDsChecklistUserGroup").Tables["USER_GROUPS"];
                        // Checking the first USER_GROUPS row and giving it ROW_STATUS "A" is what
                        // should produce the single link row for GROUP_CODE 1 that is asserted
                        // after the dialog closes.
                        t.Rows[0]["CHK"] = 1;
                        t.Rows[0]["ROW_STATUS"] = "A";
                        Ui.Click(u, "btnOK");
                    });
                    Ui.Click(d, "btnUserGroup");
                    Ui.Click(d, "btnOK");
                });
                Ui.Click(f, "btnProperties");
                // If the assertion fails, the messages the forms raised are joined with | into the
                // failure text.
                Assert.True(1 == Ui.Query("SELECT * FROM CHKL_USER_GROUP_LINK WHERE GROUP_CODE = 1").Rows.Count, string.Join("|", Ui.Messages));

                // Remove one checkpoint from the group.
                Select(tree, Find(tree, "Scale shown"));
                // The queued "Yes" answers the removal prompt, so the group's detail count drops
                // from 2 to 1.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Equal(1, Ui.Query("SELECT * FROM CHKL_MST_DTL WHERE CHKL_ID = " + iGroup).Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void ImportTwiceListsTheRowsNotImported()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            // SaveAs overwrites this fixed temp path on each run.
            string sFile = Path.Combine(Path.GetTempPath(), "j31-checklists.xlsx");
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.AddWorksheet("Checklists");
                // The first row is the header. The next two rows hold checklist CL1 at level 1 and
                // its checkpoint at level 1.1.
                string[][] rows = { new[] { "Item Type*", "Item Description*", "Level Code*", "Checklist Type*", "Header", "Footer", "Reference" },
                    new[] { "Checklist", "CL1", "1", "NonRecurring", "", "", "" }, new[] { "Checkpoint", "Scale shown", "1.1", "", "", "", "QA-2" } };
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        ws.Cell(r + 1, c + 1).Value = rows[r][c];
                wb.SaveAs(sFile);
            }
            // Declared outside Ui.Run so the copied error table is still there for the assertions
            // after the run.
            DataTable oErrors = null;
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChecklistMasterList>();
                // The same file is imported twice. The first pass creates the checklist and the
                // checkpoint; the second must refuse both and list them with reasons.
                for (int i = 0; i < 2; i++)
                {
                    Ui.When<frmCheckPointImportfromExcel>(d =>
                    {
                        Ui.Field<TextBox>(d, "txtFile").Text = sFile;
                        Ui.Click(d, "btnOK");
                    });
                    // The second import: "Yes" to the details, then the error list.
                    if (i == 1)
                        Ui.When<frmCheckListErrorDetails>(e =>
                        {
                            // Copying keeps the rows available after the error form is closed.
                            oErrors = ((DataTable)Ui.Field<DataGridView>(e, "grdErrors").DataSource).Copy();
                            e.Close();
                        });
                    Ui.Click(f, "tsmImportfromExcel");
                }
                f.Close();
            });
            // After two imports there is still one header and one detail row, so the second import
            // added nothing.
            Assert.Equal(1, Ui.Query("SELECT * FROM CHKL_MST_HDR WHERE DESCR = 'CL1'").Rows.Count);
            Assert.Equal(1, Ui.Query("SELECT * FROM CHKL_MST_DTL").Rows.Count);
            Assert.Equal("Your import operation was successful.", Ui.Messages[0]);
            Assert.Contains("failed for some items", Ui.Messages[1]);
            // The Reason column names CL1 as a duplicate and reports the checkpoint's parent as
            // missing.
            Assert.Contains("Duplicate value", (string)oErrors.Select("[Item Description] = 'CL1'")[0]["Reason"]);
            Assert.Equal("Parent does not exist", oErrors.Select("[Item Description] = 'Scale shown'")[0]["Reason"]);
        }

        [Fact]
        public void DuplicateChecklistAndEmptyNameRefused()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            // This seeded CL1 is the row that the names typed below collide with.
            Ui.Exec("INSERT INTO CHKL_MST_HDR (CHKL_ID, DESCR, LEVEL, SLNO, RECURRING_TYPE) VALUES (9100, 'CL1', 0, 1, 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChecklistMasterList>();
                Ui.When<frmChecklistDetails>(d =>
                {
                    Ui.Field<ComboBox>(d, "cmbCheckListType").SelectedIndex = 0;
                    // The first OK is pressed with no name and raises the first message.
                    Ui.Click(d, "btnOK");
                    // Lower-case "cl1" is still refused as a duplicate of "CL1", which gives the
                    // second message, so the name match ignores case.
                    Ui.Field<TextBox>(d, "txtChecklistName").Text = "cl1";
                    Ui.Click(d, "btnOK");
                    // Both attempts are refused, so the handler closes the dialog itself.
                    d.Close();
                });
                Ui.Click(f, "tsmChklst");
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Contains("Duplicate value", Ui.Messages[1]);
                // Only the seeded row remains.
                Assert.Equal(1, Ui.Query("SELECT * FROM CHKL_MST_HDR").Rows.Count);
                f.Close();
            });
        }
    }
}
