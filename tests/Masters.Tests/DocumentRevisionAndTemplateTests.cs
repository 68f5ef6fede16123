/*
 * Windows Forms tests for the document master screens, run against a live database. Each test
 * resets, seeds or empties its tables with SQL, then opens a list form inside Ui.Run. For each
 * entry form, the test hands a callback to Ui.When before clicking the button that opens it. Each
 * test then checks table rows, tree node counts and the count or text of Ui.Messages. The small
 * helpers keep these checks short, and their failure text includes the messages shown so far.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Document masters: life-cycle statuses, revision series, document templates, link file types.</summary>
    public class DocumentRevisionAndTemplateTests
    {
        /// <summary>
        /// Reads the first column of the first row as an int, so it serves both COUNT(*) queries
        /// and single-value selects such as STATUS_TYPE or IS_WIN_SETTING.
        /// </summary>
        static int Count(string sSql) => System.Convert.ToInt32(Ui.Query(sSql).Rows[0][0]);

        /// <summary>
        /// An entry that refused its input stays visible; the failure text then lists the messages
        /// that explain why.
        /// </summary>
        static void Closed(Form e) => Assert.False(e.Visible, "still open: " + string.Join("|", Ui.Messages));

        /// <summary>
        /// Checks an exact count, not a minimum, so an unexpected extra message fails the test as
        /// well.
        /// </summary>
        static void Msgs(int n) => Assert.True(Ui.Messages.Count == n, string.Join("|", Ui.Messages));

        /// <summary>Picks the row with the given text in the next pick list (a plain dialog) that opens.</summary>
        static void PickNext(string sTitle, string sText)
        {
            // The pick list is a dialog, so the click that opens it does not return until it
            // closes; a timer started beforehand is what lets the test act on it meanwhile.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Each 100 ms tick looks for a visible form whose caption equals sTitle, and does
                // nothing until it appears.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == sTitle);
                if (f == null)
                    return;
                // The timer stops on the first match, so it handles only one dialog and does not
                // reopen a later one.
                t.Stop();
                var g = f.Controls.OfType<DataGridView>().First();
                // The row is matched on the text of any cell; First throws if no row holds sText.
                var row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.Value ?? "").ToString() == sText));
                // The current cell is set to a visible cell, because a hidden column's cell cannot
                // be made current.
                g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // Setting DialogResult closes the dialog and lets the blocked click return with
                // OK.
                f.DialogResult = DialogResult.OK;
            };
            t.Start();
        }

        [Fact]
        public void LifeCycleStatuses()
        {
            Ui.Reset();
            // All three tables are emptied so that counts and the single tree node depend only on
            // this test.
            Ui.Exec("DELETE FROM LIFECYCLE_STATUS_MASTER; DELETE FROM TRANSMITTAL_MST; DELETE FROM REV_SERIES_HDR_MST");
            // Series 901 is the 'Numeric' row that PickNext selects later, and REV_SERIES_ID is
            // expected to be 901 after the save.
            Ui.Exec("INSERT INTO REV_SERIES_HDR_MST (REV_SERIES_ID, DESCR, USE_MINOR, IS_DOC_SERIES) VALUES (901, 'Numeric', 0, 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmLifeCycleStatusMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlLifeCycleList");
                Ui.When<frmLifeCycleStatusEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtStatusDesc").Text = "Issued for construction";
                    // The first OK comes before any code is typed, and the second after the
                    // description is cleared; both are expected to be refused.
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtStatusCode").Text = "IFC";
                    Ui.Field<TextBox>(e, "txtStatusDesc").Text = "";
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtStatusDesc").Text = "Issued for construction";
                    Ui.Field<RadioButton>(e, "rdbRel").Checked = true;
                    // PickNext is started before btnRevSer is clicked, since that click blocks
                    // until the pick list closes.
                    PickNext("Revision Series", "Numeric");
                    Ui.Click(e, "btnRevSer");
                    Assert.Equal("Numeric", Ui.Field<TextBox>(e, "txtRevSeries").Text);
                    // An empty code after a series was picked keeps the entry open.
                    Ui.Field<TextBox>(e, "txtStatusCode").Text = "";
                    Ui.Click(e, "btnOk");
                    Assert.True(e.Visible);
                    Ui.Field<TextBox>(e, "txtStatusCode").Text = "IFC";
                    Ui.Click(e, "btnOk");
                    Closed(e);
                });
                Ui.Click(f, "tbtnNew");
                // Three messages are expected, matching the three OK clicks that were made while a
                // field was empty.
                Msgs(3);
                var r = Ui.Query("SELECT STATUS_DESC, STATUS_TYPE, REV_SERIES_ID FROM LIFECYCLE_STATUS_MASTER WHERE STATUS_CODE = 'IFC'").Rows[0];
                Assert.Equal("Issued for construction", r[0]);
                // Choosing rdbRel is expected to store STATUS_TYPE 1.
                Assert.Equal(1, System.Convert.ToInt32(r[1]));
                Assert.Equal(901, System.Convert.ToInt32(r[2]));
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmLifeCycleStatusEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtStatusDesc").Text = "Issued for construction (final)";
                    Ui.Field<RadioButton>(e, "rdbFinalRel").Checked = true;
                    Ui.Click(e, "btnOk");
                    Closed(e);
                });
                Ui.Click(f, "tbtnEdit");
                // After rdbFinalRel is chosen, the stored STATUS_TYPE is expected to be 2, and
                // Count returns that value for the renamed row.
                Assert.Equal(2, Count("SELECT STATUS_TYPE FROM LIFECYCLE_STATUS_MASTER WHERE STATUS_DESC = 'Issued for construction (final)'"));

                // A transmittal that uses code IFC is expected to block the removal that follows,
                // so the row count stays at 1.
                Ui.Exec("INSERT INTO TRANSMITTAL_MST (LCS_CODE) VALUES ('IFC')");
                // Messages are cleared so that Msgs(2) counts only the messages shown during this
                // removal.
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM LIFECYCLE_STATUS_MASTER"));
                Msgs(2);
                // Once the transmittal row is gone, the same removal is expected to succeed and
                // leave the table empty.
                Ui.Exec("DELETE FROM TRANSMITTAL_MST");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM LIFECYCLE_STATUS_MASTER"));
                f.Close();
            });
        }

        static void AddNumber(frmRevisionSeriesDetailsEntry e, string sMajor, string sMinor)
        {
            Ui.Field<TextBox>(e, "txtMajor").Text = sMajor;
            Ui.Field<TextBox>(e, "txtMinor").Text = sMinor;
            Ui.Click(e, "btnAdd");
        }

        [Fact]
        public void RevisionSeries()
        {
            Ui.Reset();
            // The DOC_INFO tables are emptied as well, so no revision number is in use when the
            // test starts.
            Ui.Exec("DELETE FROM REV_SERIES_HDR_MST; DELETE FROM REV_SERIES_DTL_MSTR; DELETE FROM LIFECYCLE_STATUS_MASTER; DELETE FROM DOC_INFO_REV; DELETE FROM DOC_INFO");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmRevisionSeriesList>();
                var tree = Ui.Field<TreeList>(f, "xtlRSM1");
                Ui.When<frmRevisionSeriesEntry>(e =>
                {
                    Ui.Field<CheckBox>(e, "chkDOCSeries").Checked = true;
                    // OK without a code is expected to be refused; that is the one message Msgs(1)
                    // checks.
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtCode").Text = "RS1";
                    Ui.Field<CheckBox>(e, "chkUseMinorRevisionSeries").Checked = true;
                    Ui.Click(e, "btnOk");
                    Closed(e);
                });
                Ui.Click(f, "tbtnNew");
                Msgs(1);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM REV_SERIES_HDR_MST WHERE DESCR = 'RS1' AND USE_MINOR = 1"));
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmRevisionSeriesDetails>(d =>
                {
                    var numbers = Ui.Field<TreeList>(d, "xtlRSM2");
                    Ui.When<frmRevisionSeriesDetailsEntry>(e =>
                    {
                        AddNumber(e, "", "1");
                        AddNumber(e, "A", "");
                        AddNumber(e, "A", "1");
                        Closed(e);
                    });
                    Ui.Click(d, "tsbtnNew");
                    Ui.When<frmRevisionSeriesDetailsEntry>(e =>
                    {
                        AddNumber(e, "A", "2");
                        AddNumber(e, "B", "1");
                        AddNumber(e, "B", "2");
                        Closed(e);
                    });
                    Ui.Click(d, "tsbtnNew");
                    // Messages are not cleared after the series entry, so the five expected
                    // include the one from it.
                    Msgs(5);
                    // Only two numbers are expected to be stored from the six attempts made in the
                    // two entries.
                    Assert.Equal(2, Count("SELECT COUNT(*) FROM REV_SERIES_DTL_MSTR"));
                    Assert.Equal(2, numbers.Nodes.Count);

                    // A number in use is not removed.
                    Ui.Exec("INSERT INTO DOC_INFO_REV (REV_SERIES_ID, REV_NO_INDEX) SELECT REV_SERIES_ID, INTERNAL_REV_NO FROM REV_SERIES_DTL_MSTR WHERE EXTERNAL_REV_NO = 'B'");
                    Ui.Messages.Clear();
                    numbers.FocusedNode = numbers.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n["EXTERNAL_REV_NO"].ToString() == "B");
                    Ui.Click(d, "tsbnDelete");
                    // The count is still 2, so the number in use was kept.
                    Assert.Equal(2, Count("SELECT COUNT(*) FROM REV_SERIES_DTL_MSTR"));
                    Msgs(2);
                    Ui.Exec("DELETE FROM DOC_INFO_REV");
                    numbers.FocusedNode = numbers.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n["EXTERNAL_REV_NO"].ToString() == "B");
                    Ui.Click(d, "tsbnDelete");
                    // With the reference deleted, the same delete is expected to remove 'B'.
                    Assert.Equal(0, Count("SELECT COUNT(*) FROM REV_SERIES_DTL_MSTR WHERE EXTERNAL_REV_NO = 'B'"));
                    d.Close();
                });
                Ui.Click(f, "tsbtnSeries");
                f.Close();
            });
        }

        [Fact]
        public void DocumentTemplates()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM TEMPLATE_HDR; DELETE FROM ORDER_DOC_TEMPLATES; DELETE FROM ORDER_MASTER; DELETE FROM MAPPING_FILE_EXTENTIONS");
            // A real file is written under the temp folder so that Add_File has something to
            // store; its id then becomes FILE_ID for both templates.
            string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "masters-test-templates");
            System.IO.Directory.CreateDirectory(sDir);
            string sFile = System.IO.Path.Combine(sDir, "Title block.doc");
            System.IO.File.WriteAllText(sFile, "title block");
            var oTools = Ui.Tools;
            int iFileID = -1;
            string sMsg = "";
            // Add_File is expected to return 1 and to set iFileID through its ref parameter.
            Assert.Equal(1, new Utilities.DocumentTools(ref oTools).Add_File(ref iFileID, sFile, ref sMsg, Shared.NucleusEnumerators.Document.DocumentType.TEMPLATE));
            Ui.Exec("INSERT INTO TEMPLATE_HDR (TEMPLATE_ID, TEMPLATE_NAME, FILE_ID, TEMPLATE_TYPE, FILE_NAMING_LOGIC, TEMPLALATE_TO_INSERT, PROJECT_DEPENDENT) VALUES "
                + "(1, 'Title block', " + iFileID + ", 'DOC', 0, 1, 0), (2, 'Transmittal sheet', " + iFileID + ", 'DOC', 1, 0, 0)");
            // This extension row maps 'doc' files; the details form is later expected to report
            // the type as "DOC".
            Ui.Exec("INSERT INTO MAPPING_FILE_EXTENTIONS (FILE_EXTETION, FILE_TYPE) VALUES ('doc', 1)");
            // Order 5 is the project whose id the form is opened with next.
            Ui.Exec("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_SHORT_DESCRIPTION) VALUES (5, 5005, 'Tower block', 'Tower')");
            Ui.Run(() =>
            {
                // Selecting for a project: the form as a project opens it, with the project's id.
                var p = new frmTemplateMaster(ref oTools, 5);
                p.Show();
                Application.DoEvents();
                var pt = Ui.Field<TreeList>(p, "xtlTemplate");
                Assert.Equal(2, pt.Nodes.Count);
                // Ticking SEL on the first node, then btnSelect, is expected to link template 1 to
                // order 5 and to set its PROJECT_DEPENDENT from 0 to 1.
                pt.Nodes[0]["SEL"] = 1;
                Ui.Click(p, "btnSelect");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ORDER_DOC_TEMPLATES WHERE ORDER_ID = 5 AND TEMPLATE_ID = 1"));
                Assert.Equal(1, Count("SELECT PROJECT_DEPENDENT FROM TEMPLATE_HDR WHERE TEMPLATE_ID = 1"));
                p.Close();

                var f = Ui.Open<frmTemplateMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlTemplate");
                Assert.Equal(2, tree.Nodes.Count);
                // 'Trans' matches only 'Transmittal sheet', so one node is expected to remain;
                // tsbClear restores both nodes.
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "Trans";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);
                Ui.Click(f, "tsbClear");
                Assert.Equal(2, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmSelectedProjects>(s =>
                {
                    // Only order 5 has been linked to a template, so the projects list is expected
                    // to hold one row.
                    Assert.Equal(1, Ui.Field<TreeList>(s, "xtlProjects").Nodes.Count);
                    s.Close();
                });
                Ui.Click(f, "btnShowProjects");

                Ui.When<Document.frmTemplateCharMapDetails>(d =>
                {
                    Assert.Equal("DOC", d.TemplateFileType);
                    Assert.True(System.IO.File.Exists(d.TempleFileTempLocation));
                    Assert.Same(f, d.Owner);
                    foreach (string s in new[] { "lvDetails", "btnOpen", "btnClose" })
                        Assert.True(d.ClientRectangle.Contains(Ui.Field<Control>(d, s).Bounds), s);
                    Ui.Click(d, "btnClose");
                });
                Ui.Click(f, "btnDetails");

                string sCopy = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Title block.doc");
                // The earlier copy is deleted first, so the existence check proves that this click
                // wrote the file.
                System.IO.File.Delete(sCopy);
                Ui.Messages.Clear();
                Ui.Click(f, "btnCopyOut");
                Assert.True(System.IO.File.Exists(sCopy), string.Join("|", Ui.Messages));
                Assert.Contains("copied", Ui.Messages.Last());

                Ui.Click(f, "btnPriview");
                // The preview is expected to place the file under Masters, in a folder named by
                // the file id, inside the temp path.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Masters", iFileID.ToString(), "Title block.doc")));

                Ui.Messages.Clear();
                Ui.Click(f, "btnAdd");
                Ui.Click(f, "btnEdit");
                Ui.Click(f, "btnDelete");
                // All three edit buttons are expected to show the same message, and no edit form
                // is handled here.
                Assert.Equal(new[] { "Facility available in web", "Facility available in web", "Facility available in web" }, Ui.Messages.Take(3));
                f.Close();
            });
        }

        /// <summary>A field declared on the form's class or one of its base classes.</summary>
        static T Base<T>(object o, string sName)
        {
            // The walk climbs the base types because GetField does not return private fields that
            // a base class declares.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(sName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new System.MissingFieldException(sName);
        }

        static void AddType(frmFileTypeMasterEntry e, string sType, bool bViewer)
        {
            Ui.Field<TextBox>(e, "txtFileType").Text = sType;
            // Besides the type text, the only other setting is whether IS_WIN_SETTING is set.
            Ui.Field<CheckBox>(e, "chkIsWinSetting").Checked = bViewer;
            Ui.Click(e, "btnOK");
        }

        [Fact]
        public void LinkFileTypes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM FILE_TYPE_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmLinkFileTypes>();
                var tree = Base<TreeList>(f, "xtlFileType");
                Ui.When<frmFileTypeMasterEntry>(e =>
                {
                    // The empty type is expected to be refused before 'dwg' is saved and the entry
                    // closes.
                    AddType(e, "", false);
                    AddType(e, "dwg", false);
                    Closed(e);
                });
                Base<ToolStripButton>(f, "btnAdd").PerformClick();
                Msgs(2);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM FILE_TYPE_MASTER WHERE FILE_TYPE = 'dwg' AND IS_WIN_SETTING = 0"));
                Assert.Equal(1, tree.Nodes.Count);

                Ui.When<frmFileTypeMasterEntry>(e =>
                {
                    // Types are compared without case: 'DWG' clashes with 'dwg', so the third
                    // message is expected to say it already exists, and Cancel closes the entry.
                    AddType(e, "DWG", false);
                    Ui.Click(e, "btnCancel");
                    Closed(e);
                });
                Base<ToolStripButton>(f, "btnAdd").PerformClick();
                Assert.Equal(1, Count("SELECT COUNT(*) FROM FILE_TYPE_MASTER"));
                Msgs(3);
                Assert.Contains("already exists", Ui.Messages[2]);

                // The value is set on the tree node and saved with btnSave, not through the entry
                // form.
                tree.Nodes[0]["IS_WIN_SETTING"] = 1;
                Base<ToolStripButton>(f, "btnSave").PerformClick();
                Assert.Equal(1, Count("SELECT IS_WIN_SETTING FROM FILE_TYPE_MASTER WHERE FILE_TYPE = 'dwg'"));

                // A failed id generation is shown, not swallowed.
                int iNext = Count("SELECT NEXT_FILE_TYPE_ID FROM SYS_COUNTERS");
                // With the counter at the largest int, the next file type id cannot be made, and
                // an "out of range" message is expected.
                Ui.Exec("UPDATE SYS_COUNTERS SET NEXT_FILE_TYPE_ID = 2147483647");
                Ui.When<frmFileTypeMasterEntry>(e => { AddType(e, "pdf", false); e.Close(); });
                Base<ToolStripButton>(f, "btnAdd").PerformClick();
                // The counter is restored before the assertion, so a failure here does not leave
                // the counter broken for other tests.
                Ui.Exec("UPDATE SYS_COUNTERS SET NEXT_FILE_TYPE_ID = " + iNext);
                Assert.Contains(Ui.Messages, s => s.Contains("out of range"));
                f.Close();
            });
        }
    }
}
