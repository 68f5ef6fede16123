/*
 * Drives the template mapping form end to end against a real workbook and the template tables, and
 * separately tests the detail sort form against an in-memory data set. MakeWorkbook writes a
 * two-sheet workbook into the temp folder. MoveIn and Select pick a field by FIELD_NAME in a tree
 * and click the button that moves it across. The first test saves a mapping and checks the stored
 * rows, then reopens the saved template with a workbook whose sheet name is refused and checks
 * that the stored file name is unchanged. The second checks that moving a row up carries its sheet
 * name with it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Template mapping: fields of a transmittal template mapped to cells of an Excel file and saved.</summary>
    public class TransTempMappingTests
    {
        /// <summary>
        /// Saves to a fixed name in the temp folder, replacing the file left by an earlier run;
        /// Cover and Docs are the names the sheet combo must list, in that order.
        /// </summary>
        private static string MakeWorkbook()
        {
            string sPath = Path.Combine(Path.GetTempPath(), "j11_cover.xlsx");
            using (var oBook = new XLWorkbook())
            {
                oBook.AddWorksheet("Cover");
                oBook.AddWorksheet("Docs");
                oBook.SaveAs(sPath);
            }
            return sPath;
        }

        private static void MoveIn(frmTransTempMapping f, string sTree, string sButton, string sField)
        {
            var tree = Ui.Field<TreeList>(f, sTree);
            // The node is looked up by its FIELD_NAME value, so sField must be present in that
            // tree.
            Select(tree, tree.FindNodeByFieldValue("FIELD_NAME", sField));
            Ui.Click(f, sButton);
        }

        private static void Select(TreeList tree, DevExpress.XtraTreeList.Nodes.TreeListNode n)
        {
            // Clearing the selection first leaves n as the only selected node, so the move button
            // acts on one field.
            tree.Selection.Clear();
            n.Selected = true;
            tree.FocusedNode = n;
        }

        [Fact]
        public void FieldsMappedToCellsAndSaved()
        {
            Ui.Reset();
            // Templates, mappings and the mapping order are emptied, so the single-row and two-row
            // checks below see only this test's save.
            Ui.Exec("DELETE FROM TRANSMITTAL_TEMPLATE_MAPPING; DELETE FROM TRANSMITTAL_TEMPLATE; DELETE FROM TRANS_TEMP_MAPP_ORDER");
            string sPath = MakeWorkbook();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransTempMapping>();
                Assert.Equal("Transmittal", Ui.Field<ComboBox>(f, "cboModule").Text);
                Ui.Field<TextBox>(f, "txttemplateName").Text = "Cover sheet";

                // Saving without a file is refused.
                Ui.Click(f, "btnOk");
                Assert.Equal("Please select the template file.", Ui.Messages.Last());

                // The file dialog's answer is set before the click that opens it, and loading the
                // file fills the sheet combo with the workbook's sheet names.
                Ui.WhenFileDialog(sPath);
                Ui.Click(f, "btnSelect");
                Assert.Equal(new[] { "Cover", "Docs" }, Ui.Field<ComboBox>(f, "cboSheetName").Items.Cast<object>().Select(o => o.ToString()));

                MoveIn(f, "xtlHeaderItems", "btnHeaderIn", "TRANS_REF_NO");
                MoveIn(f, "xtlHeaderItems", "btnHeaderIn", "REMARKS");
                MoveIn(f, "xtlDetailItems", "btnDetailIn", "DOC_NO");
                var sel = Ui.Field<TreeList>(f, "xtlSelHeaderItems");
                Assert.Equal(2, sel.Nodes.Count);
                // Target cells are set directly on the selected nodes. The detail tree holds only
                // DOC_NO, so its node 0 is that field.
                sel.FindNodeByFieldValue("FIELD_NAME", "TRANS_REF_NO")["TARGET_LOCATION"] = "B2";
                sel.FindNodeByFieldValue("FIELD_NAME", "REMARKS")["TARGET_LOCATION"] = "B3";
                Ui.Field<TreeList>(f, "xtlSelDetailItems").Nodes[0]["TARGET_LOCATION"] = "A10";

                // A field taken out again is not saved.
                Select(sel, sel.FindNodeByFieldValue("FIELD_NAME", "REMARKS"));
                Ui.Click(f, "btnHeaderOut");
                Assert.Equal(1, sel.Nodes.Count);

                Ui.Click(f, "btnOk");
                Assert.Equal("Report template saved successfully.", Ui.Messages.Last());
            });
            var tmpl = Ui.Query("SELECT TEMPLATE_ID, TEMPLATE_NAME, TEMPLATE_FILE_ID FROM TRANSMITTAL_TEMPLATE");
            Assert.Single(tmpl.Rows);
            Assert.Equal("Cover sheet", tmpl.Rows[0]["TEMPLATE_NAME"].ToString());
            // Ordered by DETAIL_SECTION, the header row (0) comes before the detail row (1). Both
            // carry sheet Cover, the first sheet, because no sheet was picked, and REMARKS is
            // absent because it was moved out.
            var map = Ui.Query("SELECT FIELD_NAME, TARGET_LOCATION, SHEET_NAME_XL, DETAIL_SECTION FROM TRANSMITTAL_TEMPLATE_MAPPING ORDER BY DETAIL_SECTION");
            Assert.Equal(2, map.Rows.Count);
            Assert.Equal("TRANS_REF_NO|B2|Cover|0", string.Join("|", map.Rows[0].ItemArray));
            Assert.Equal("DOC_NO|A10|Cover|1", string.Join("|", map.Rows[1].ItemArray));

            // Editing with a new workbook whose sheet name is refused keeps the stored file.
            string sBad = Path.Combine(Path.GetTempPath(), "j11_bad.xlsx");
            using (var oBook = new XLWorkbook())
            {
                oBook.AddWorksheet("Q1, Q2");
                oBook.SaveAs(sBad);
            }
            Ui.Run(() =>
            {
                var oTools = Ui.Tools;
                var oDs = new System.Data.DataSet();
                // Opens the form on the saved template by its id rather than through a list.
                var f = new frmTransTempMapping(ref oTools, ref oDs, System.Convert.ToInt32(tmpl.Rows[0]["TEMPLATE_ID"]), 13);
                f.Show();
                Application.DoEvents();
                Ui.WhenFileDialog(sBad);
                Ui.Click(f, "btnSelect");
                MoveIn(f, "xtlHeaderItems", "btnHeaderIn", "REMARKS");
                // Earlier messages are dropped, so the check counts only the reply to this save, a
                // single message.
                Ui.Messages.Clear();
                Ui.Click(f, "btnOk");
                Assert.Single(Ui.Messages);
                f.Close();
            });
            // The file index still names the first workbook, so the refused save stored no new
            // file.
            Assert.Equal("j11_cover.xlsx", Ui.Query("SELECT ORIGINAL_F_NAME FROM FILE_INDEX WHERE FILE_ID = " + tmpl.Rows[0]["TEMPLATE_FILE_ID"]).Rows[0][0].ToString());
        }

        [Fact]
        public void SortMoveUpTakesTheFieldsSheetAlong()
        {
            Ui.Reset();
            Ui.Run(() =>
            {
                // Two selected detail fields with their sheets, DOC_NO on Cover first and
                // DOC_TITLE on Docs second; a copy is passed as the original set.
                var oDsAll = new System.Data.DataSet();
                var t = oDsAll.Tables.Add();
                foreach (string c in new[] { "FIELD_NAME", "FIELD_DESC", "CHAR_ID", "SHEET_NAME_XL", "CHAR_OBJ_TYPE", "PARENT_ID", "ID" })
                    t.Columns.Add(c);
                t.Rows.Add("DOC_NO", "Document No", "", "Cover", "", "0", "0");
                t.Rows.Add("DOC_TITLE", "Title", "", "Docs", "", "0", "1");
                var oDsOriginal = oDsAll.Copy();
                var oTools = Ui.Tools;
                var f = new frmDetailMapSort(ref oTools, ref oDsAll, ref oDsOriginal);
                f.Show();
                Application.DoEvents();
                var gv = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelected");
                // Focuses and selects only the second row, so the move-up acts on DOC_TITLE.
                gv.FocusedRowHandle = 1;
                gv.ClearSelection();
                gv.SelectRow(1);
                Ui.Click(f, "btnMoveUp");
                Ui.Click(f, "btnOk");
                var r = f.SortedDataset.Tables[0].Rows;
                // After the move, DOC_TITLE comes first and still reads Docs, while DOC_NO moves
                // down with Cover.
                Assert.Equal("DOC_TITLE|Docs|DOC_NO|Cover", r[0]["FIELD_NAME"] + "|" + r[0]["SHEET_NAME_XL"] + "|" + r[1]["FIELD_NAME"] + "|" + r[1]["SHEET_NAME_XL"]);
            });
        }
    }
}
