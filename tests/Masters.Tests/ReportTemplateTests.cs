/*
 * Drives the report template master list through one add, map, save and delete cycle against the
 * database. Workbook writes a throwaway Excel file, and the mapping form's file dialog is pointed
 * at it. MoveIn moves one field from the available-fields tree into the header or detail tree and
 * types its target cell. The Fact chains these inside Ui.Run, then checks the saved header and
 * detail rows by SQL. The setup statement first empties the template and report tables, so the
 * single-row query and the row counts see only what this run wrote.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Configurable report templates: added from an Excel file with header and detail fields mapped to cells, deleted; checks.</summary>
    public class ReportTemplateTests
    {
        static string Workbook()
        {
            // The GUID in "N" form (32 hex digits, no hyphens) keeps repeated or parallel runs
            // from sharing one file name.
            string sPath = Path.Combine(Path.GetTempPath(), "j6-report-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                // The sheet is named "Report" because the test later expects that name in
                // cboSheetName and in the saved SHEET_NAME.
                wb.AddWorksheet("Report").Cell("A1").Value = "Document register";
                wb.SaveAs(sPath);
            }
            return sPath;
        }

        // The stored-procedure report and its fields are the seeded ones (db/seed.sql).
        const string Setup = "DELETE FROM SPR_RPT_TEMPLATE_HDR; DELETE FROM SPR_RPT_TEMPLATE_DTLS; DELETE FROM SPR_CONFIG_REPORT";

        static void MoveIn(Form m, string sField, string sButton, string sTree, string sCell)
        {
            var fields = Ui.Field<TreeList>(m, "xtlReportFields");
            // Selection is cleared first so the move button carries only the field picked here,
            // not one left selected by an earlier call.
            fields.Selection.Clear();
            var n = fields.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(x => (string)x["FIELD_NAME"] == sField);
            fields.FocusedNode = n;
            n.Selected = true;
            Ui.Click(m, sButton);
            var target = Ui.Field<TreeList>(m, sTree);
            // First throws if the field never reached the target tree, so a failed move stops the
            // test here rather than at the save.
            target.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(x => (string)x["FIELD_NAME"] == sField)["TARGET_LOCATION"] = sCell;
        }

        [Fact]
        public void AddMapSaveDelete()
        {
            Ui.Reset();
            Ui.Exec(Setup);
            string sFile = Workbook();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmConfigurableReportTemplatesMasterList>();
                // These steps are set up before the btnAdd click below that opens the mapping
                // form.
                Ui.When<frmConfigurableReportTemplateMapping>(m =>
                {
                    Ui.Field<TextBox>(m, "txttemplateName").Text = "Register";
                    // The first save has no file and the second has no fields, and each must be
                    // refused with its own message before the third save succeeds.
                    Ui.Click(m, "btnSaveReport");
                    Ui.WhenFileDialog(sFile);
                    Ui.Click(m, "btnSelect");
                    Assert.Equal("Report", Ui.Field<ComboBox>(m, "cboSheetName").Text);
                    Ui.Click(m, "btnSaveReport");
                    Ui.Field<ComboBox>(m, "cboStoredProcedure").SelectedIndex = 1;
                    MoveIn(m, "PROJECT_NO", "btnHdrIn", "xtlSelHeaderItems", "B2");
                    MoveIn(m, "DOC_NO", "btnDetailIn", "xtlSelDetailItems", "A5");
                    Ui.Click(m, "btnSaveReport");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(new[] { "Please select the template file.", "Please select at least one header or detail field.", "Report template saved successfully." },
                    Ui.Messages.ToArray());
                var hdr = Ui.Query("SELECT REPORT_TEMPLATE_ID, SHEET_NAME, TEMPLATE_FILE_ID FROM SPR_RPT_TEMPLATE_HDR WHERE REPORT_TEMPLATE_NAME = 'Register'").Rows[0];
                Assert.Equal("Report", hdr["SHEET_NAME"]);
                var dtl = Ui.Query("SELECT FIELD_NAME, TARGET_LOCATION, DETAILS_SECTION FROM SPR_RPT_TEMPLATE_DTLS ORDER BY FIELD_NAME");
                // Sorted by field name, DOC_NO comes first. The trailing 1 and 0 are the
                // DETAILS_SECTION values for the detail and header trees the fields were moved
                // into.
                Assert.Equal(new[] { "DOC_NO:A5:1", "PROJECT_NO:B2:0" }, dtl.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]).ToArray());

                // A template a report uses stays; an unused one goes.
                var tree = Ui.Field<TreeList>(f, "xtlConfigurabletRepTemp");
                // A SPR_CONFIG_REPORT row pointing at the new template puts it in use, so the
                // first delete must leave the header row in place.
                Ui.Exec("INSERT INTO SPR_CONFIG_REPORT (REPORT_TEMPLATE_ID) VALUES (" + hdr["REPORT_TEMPLATE_ID"] + ")");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Ui.Query("SELECT * FROM SPR_RPT_TEMPLATE_HDR").Rows.Count);
                // With the reference gone, the same node is focused and selected again, and the
                // delete now removes the header.
                Ui.Exec("DELETE FROM SPR_CONFIG_REPORT");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM SPR_RPT_TEMPLATE_HDR").Rows.Count);
                f.Close();
            });
            File.Delete(sFile);
        }
    }
}
