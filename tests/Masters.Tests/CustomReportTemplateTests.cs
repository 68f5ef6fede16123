/*
 * Drives the custom report template list from start to finish. It writes a workbook with one
 * sheet, Docs, to the temp folder and adds a template over the view V_DOCS using that file. It
 * maps the field DOC_NO to cell B3, checks the master and mapping rows in the database, then
 * deletes the template and the file. The dialog steps sit in a callback given to Ui.When before
 * the Add click, and the database checks come after that click.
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
    /// <summary>Custom report templates: added over a view's fields with an Excel file, fields mapped to cells, deleted.</summary>
    public class CustomReportTemplateTests
    {
        [Fact]
        public void AddMapDelete()
        {
            Ui.Reset();
            // The view V_DOCS and its fields are the seeded ones (db/seed.sql).
            Ui.Exec("DELETE FROM REPORT_TEMPLATE_MASTER; DELETE FROM REPORT_TEMPLATE_MAPPING");
            // A GUID in the name keeps the files of separate runs apart. The file is deleted only
            // after Ui.Run returns, so a failing assert leaves it in the temp folder.
            string sFile = Path.Combine(Path.GetTempPath(), "j6-custom-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                // The sheet name Docs is what the mapping row must carry in SHEET_NAME_XL, checked
                // below.
                wb.AddWorksheet("Docs");
                wb.SaveAs(sFile);
            }
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomReportTemplateMasterList>();
                Ui.When<frmCustomReportTemplateMapping>(m =>
                {
                    Ui.Field<TextBox>(m, "txttemplateName").Text = "Document list";
                    Ui.Field<RadioButton>(m, "optView").PerformClick();
                    Ui.When<Search.frmTableViewsSelection>(s => Ui.Click(s, "btnOK"));
                    Ui.Click(m, "btnSelTableView");
                    Assert.Equal("V_DOCS", Ui.Field<TextBox>(m, "txtTableView").Text);
                    Ui.WhenFileDialog(sFile);
                    Ui.Click(m, "btnSelect");
                    var fields = Ui.Field<TreeList>(m, "xtlHeaderItems");
                    // First throws if the seeded view has no DOC_NO field. The node is both
                    // focused and selected before the move button is clicked.
                    var n = fields.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(x => (string)x["FIELD_NAME"] == "DOC_NO");
                    fields.FocusedNode = n;
                    n.Selected = true;
                    Ui.Click(m, "btnHeaderIn");
                    // Only one field was moved, so it is node 0. The cell typed here, B3, is what
                    // TARGET_LOCATION must hold afterwards.
                    Ui.Field<TreeList>(m, "xtlSelHeaderItems").Nodes[0]["TARGET_LOCATION"] = "B3";
                    Ui.Click(m, "btnOk");
                    if (m.Visible) m.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Report template saved successfully.", Ui.Messages.Last());
                var t = Ui.Query("SELECT TEMPLATE_ID, TABLE_VIEW FROM REPORT_TEMPLATE_MASTER WHERE TEMPLATE_NAME = 'Document list'").Rows[0];
                Assert.Equal("V_DOCS", t["TABLE_VIEW"]);
                var map = Ui.Query("SELECT FIELD_NAME, TARGET_LOCATION, SHEET_NAME_XL FROM REPORT_TEMPLATE_MAPPING WHERE TEMPLATE_ID = " + t["TEMPLATE_ID"]).Rows[0];
                // The row is joined as field:cell:sheet, with the sheet trimmed. The next assert
                // compares the sheet untrimmed, so the stored name must carry no padding.
                Assert.Equal("DOC_NO:B3:Docs", map[0] + ":" + map[1] + ":" + map[2].ToString().Trim());
                Assert.Equal("Docs", map[2]); // the header sheet name as the workbook has it

                // Both template tables were emptied at the start, so node 0 is the template just
                // added.
                var tree = Ui.Field<TreeList>(f, "xtlCustRepTemp");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM REPORT_TEMPLATE_MASTER").Rows.Count);
                f.Close();
            });
            File.Delete(sFile);
        }
    }
}
