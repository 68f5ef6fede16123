/*
 * Drives the older checklist header list and its entry form against CHKL_HDR_MSTR and
 * CHKL_DTL_MSTR. Repeated OK presses reveal each missing field in turn, after which a CR header
 * and a document header tied to a genealogy level are saved. Checkpoint 9501 is then linked to the
 * document header through the Check Points dialog. A header is refused a description that another
 * header already uses, ignoring case, but it may keep its own.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>The older checklist headers (frmCheckListHdrNew with its entry form).</summary>
    public class ChecklistHeaderTests
    {
        [Fact]
        public void AddHeaderWarnsOnMissingValuesAndRefusesExistingDescription()
        {
            Ui.Reset();
            // Checkpoint 9501 is deleted before it is inserted, so a row left by an earlier run
            // cannot clash with the insert.
            Ui.Exec("DELETE FROM CHKL_HDR_MSTR; DELETE FROM CHKL_DTL_MSTR; DELETE FROM CHECK_POINT_MASTER WHERE CHECK_POINT_ID = 9501");
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION) VALUES (9501, 'Scale shown')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCheckListHdrNew>();
                Ui.When<frmCheckListHdrEntry>(e =>
                {
                    // Each OK press reports the first field still missing: the description, then
                    // the object, then the object type.
                    Ui.Click(e, "btnOK");
                    Assert.Contains("Please enter the checklist description.", Ui.Messages);
                    Ui.Field<TextBox>(e, "txtItemDescr").Text = "Change checks";
                    Ui.Click(e, "btnOK");
                    Assert.Contains("Please select the object.", Ui.Messages);
                    // A document needs its object type picked; CR fills it in itself.
                    var cmb = Ui.Field<ComboBox>(e, "cmbObject");
                    cmb.SelectedIndex = 0;
                    Ui.Click(e, "btnOK");
                    Assert.Contains("Please enter the object type.", Ui.Messages);
                    // Index 2 is the CR object; choosing it fills the object type with "CR", and
                    // the saved row holds OBJ_TYPE 3 and OBJ_SUBTYPE "CR".
                    cmb.SelectedIndex = 2;
                    Assert.Equal("CR", Ui.Field<TextBox>(e, "txtObjectType").Text);
                    Ui.Click(e, "btnOK");
                    Assert.Contains("Record saved successfully.", Ui.Messages);
                    // After a successful save the entry form is hidden.
                    Assert.False(e.Visible);
                });
                Ui.Click(f, "btnAdd");
                Assert.Single(Ui.Query("SELECT * FROM CHKL_HDR_MSTR WHERE DESCR = 'Change checks' AND OBJ_TYPE = 3 AND OBJ_SUBTYPE = 'CR'").Rows);
                var tree = Ui.Field<TreeList>(f, "xtlCLHM");
                Assert.NotNull(tree.FindNodeByFieldValue("DESCR", "Change checks"));

                // A document header takes its object type from the document genealogy: the seeded levels.
                Ui.When<frmCheckListHdrEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtItemDescr").Text = "Document checks";
                    Ui.Field<ComboBox>(e, "cmbObject").SelectedIndex = 0;
                    // For a document the object type comes from the search list; picking the "Area
                    // 1" level stores GENO_KEY 3 with OBJ_TYPE 1.
                    Ui.When<Search.frmSearchList>(p =>
                    {
                        var g = Ui.Field<DataGridView>(p, "grdRows");
                        g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["LEVEL_DESCRIPTION"].Value == "Area 1").Cells["LEVEL_DESCRIPTION"];
                        Ui.Click(p, "btnOK");
                    });
                    Ui.Click(e, "btnSearch");
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                Assert.Single(Ui.Query("SELECT * FROM CHKL_HDR_MSTR WHERE DESCR = 'Document checks' AND OBJ_TYPE = 1 AND GENO_KEY = 3").Rows);

                // Its Check Points offer the List of Checkpoints; a ticked one is linked to the header.
                var d = tree.FindNodeByFieldValue("DESCR", "Document checks");
                // The selection is cleared first so that only "Document checks" is selected when
                // Check Points opens.
                tree.Selection.Clear();
                d.Selected = true;
                tree.FocusedNode = d;
                Ui.When<frmCheckPoints>(c =>
                {
                    var l = Ui.Field<CheckedListBox>(c, "clbPoints");
                    // The checkpoint is found by its text, so the list must show "Scale shown" as
                    // an item.
                    l.SetItemChecked(l.Items.IndexOf("Scale shown"), true);
                    Ui.Click(c, "btnOK");
                });
                Ui.Click(f, "tsCheckPoints");
                Assert.Single(Ui.Query("SELECT * FROM CHKL_DTL_MSTR D JOIN CHKL_HDR_MSTR H ON H.CHK_ID = D.CHK_ID WHERE H.DESCR = 'Document checks' AND D.CHK_DET_ID = 9501").Rows);

                // Header 9500 is inserted straight into the table, and Refresh loads it into the
                // tree.
                Ui.Exec("INSERT INTO CHKL_HDR_MSTR (CHK_ID, OBJ_TYPE, DESCR, OBJ_SUBTYPE) VALUES (9500, 4, 'Notice checks', 'CN')");
                Ui.Click(f, "tsRefresh");
                var n = tree.FindNodeByFieldValue("DESCR", "Notice checks");
                tree.Selection.Clear();
                n.Selected = true;
                tree.FocusedNode = n;
                Ui.When<frmCheckListHdrEntry>(e =>
                {
                    // "change checks" differs only in case from the CR header's description and is
                    // refused for this other header.
                    Ui.Field<TextBox>(e, "txtItemDescr").Text = "change checks";
                    Ui.Click(e, "btnOK");
                    Assert.Contains("Description already exists", Ui.Messages);
                    e.Close();
                });
                Ui.Click(f, "btnProperties");
                // The refused edit leaves header 9500's description unchanged.
                Assert.Single(Ui.Query("SELECT * FROM CHKL_HDR_MSTR WHERE CHK_ID = 9500 AND DESCR = 'Notice checks'").Rows);
                // Saved again with its own description unchanged, it is not refused as a duplicate.
                Ui.Messages.Clear();
                Ui.When<frmCheckListHdrEntry>(e => Ui.Click(e, "btnOK"));
                Ui.Click(f, "btnProperties");
                Assert.Contains("Record updated successfully.", Ui.Messages);
                Assert.DoesNotContain("Description already exists", Ui.Messages);
                f.Close();
            });
        }
    }
}
