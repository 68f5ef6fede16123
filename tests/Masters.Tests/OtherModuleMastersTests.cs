/*
 * Tests masters from other modules that the navigator can open: number blocks and templates, task
 * genealogy levels, task driver types, records classes with their characteristics, and ideation
 * categories with rating criteria. Most of these forms add rows through frmPlainMasterEntry,
 * answered by a Ui.When handler set up before the click that opens it. Enter and the
 * three-argument Focus come from the static import of CustomCharacteristicsTests. Enter takes
 * control names and values in pairs. Each test empties its own tables first, then adds rows,
 * checks the stored values with SQL, and tries to remove a row that others still use.
 */
using System.Linq;
using DevExpress.XtraTreeList;
using Xunit;
using static Masters.Tests.CustomCharacteristicsTests;

namespace Masters.Tests
{
    /// <summary>Masters of other modules the navigator opens: numbering, task genealogy, work breakdown, records, ideation.</summary>
    public class OtherModuleMastersTests
    {
        [Fact]
        public void NumberBlocksAndTemplates()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM NUMBER_BLOCK_MSTR; DELETE FROM NUMBER_TEMPLATE_MSTR");
            Ui.Run(() =>
            {
                // The block master is opened by type name through Program.OpenForm and handled as
                // a frmPlainMasterList.
                var b = (frmPlainMasterList)Program.OpenForm("NumberGenerator.frmBlockMaster", Ui.Tools);
                b.Show();
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // An end number of 999 below a start of 1000 is refused. The message is
                    // checked right after Enter, so the check runs within that call.
                    Enter(e, "txtBLOCK_CODE", "DOC", "txtSTART_NO", "1000", "txtEND_NO", "999");
                    Assert.Equal("The end number must not be below the start number.", Ui.Messages.Last());
                    Enter(e, "txtEND_NO", "1999");
                });
                Ui.Click(b, "btnAdd");
                // NEXT_NO starts at START_NO, giving 1000, 1999 and 1000. The expected array holds
                // boxed ints, so the columns must come back as 32-bit integers for the
                // element-wise Equals to match.
                Assert.Equal(new object[] { 1000, 1999, 1000 }, Ui.Query("SELECT START_NO, END_NO, NEXT_NO FROM NUMBER_BLOCK_MSTR WHERE BLOCK_CODE = 'DOC'").Rows[0].ItemArray);

                var t = (NumberGenerator.frmTemplateMaster)Program.OpenForm("NumberGenerator.frmTemplateMaster", Ui.Tools);
                t.Show();
                t.FillTemplates();
                // The template's block is picked by its code, DOC, in cmbBLOCK_ID.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtTEMPLATE_CODE", "DRAWING", "txtPREFIX", "DWG", "txtSEPARATOR", "-", "cmbBLOCK_ID", "DOC"));
                Ui.Click(t, "btnAdd");
                // The join proves that the template was saved with the BLOCK_ID of the block added
                // above.
                Assert.Equal("DWG", Ui.Query("SELECT PREFIX FROM NUMBER_TEMPLATE_MSTR T JOIN NUMBER_BLOCK_MSTR B ON B.BLOCK_ID = T.BLOCK_ID WHERE B.BLOCK_CODE = 'DOC'").Rows[0][0]);
                t.Close();

                // A block in use stays.
                Focus(Ui.Field<TreeList>(b, "xtlList"), "BLOCK_CODE", "DOC");
                // The removal is refused because the DRAWING template refers to the block. The row
                // count shows the block is still there.
                Ui.Click(b, "btnRemove");
                Assert.Equal("This block is used by a numbering template and cannot be removed.", Ui.Messages.Last());
                Assert.Equal(1, Ui.Query("SELECT * FROM NUMBER_BLOCK_MSTR").Rows.Count);
                b.Close();
            });
        }

        [Fact]
        public void TaskGenealogyLevels()
        {
            Ui.Reset();
            // CACHE_DIRTY is reset to 0, so the value read at the end comes only from this test's
            // saves.
            Ui.Exec("DELETE FROM GENEALOGY WHERE OBJECT = 10; DELETE FROM DP_LEVEL_TASK; UPDATE CONFIG_GENO SET CACHE_DIRTY = 0");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTaskGenealogy>();
                var tree = Ui.Field<TreeList>(f, "xtlList");
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtLEVEL_CODE", "P1", "txtLEVEL_DESCRIPTION", "Plant"));
                Ui.Click(f, "btnAdd");
                // U1 is added under P1 through the parent combo.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtLEVEL_CODE", "U1", "txtLEVEL_DESCRIPTION", "Unit", "cmbPARENT_GENO_KEY", "P1"));
                Ui.Click(f, "btnAdd");
                // 'u1' differs from U1 only in case and must be refused. The handler closes the
                // dialog itself after the refusal.
                Ui.When<frmPlainMasterEntry>(e => { Enter(e, "txtLEVEL_CODE", "u1", "txtLEVEL_DESCRIPTION", "Unit again", "cmbPARENT_GENO_KEY", "P1"); e.Close(); });
                Ui.Click(f, "btnAdd");
                // The message quotes the code as typed: the parent's code, '/', then 'u1'.
                Assert.Equal("Level P1/u1 already exists.", Ui.Messages.Last());
                // The child's style code and description join the parent's values and its own with
                // '/': P1 + U1 gives 'P1/U1', and Plant + Unit gives 'Plant/Unit'.
                Assert.Equal(new object[] { 1, "P1/U1", "Plant/Unit", 10 },
                    Ui.Query("SELECT LEVEL_NUMBER, GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, OBJECT FROM GENEALOGY WHERE LEVEL_CODE = 'U1'").Rows[0].ItemArray);
                Assert.Equal(2, Ui.Query("SELECT CACHE_DIRTY FROM CONFIG_GENO").Rows[0][0]);

                Focus(tree, "LEVEL_CODE", "P1");
                // P1 still has U1 under it, so its removal is refused.
                Ui.Click(f, "btnRemove");
                Assert.Equal("This level has sub-levels and cannot be removed.", Ui.Messages.Last());
                Focus(tree, "LEVEL_CODE", "U1");
                Ui.Click(f, "btnRemove");
                // Only P1 is left among the rows for object 10 once U1 is removed.
                Assert.Equal(1, Ui.Query("SELECT * FROM GENEALOGY WHERE OBJECT = 10").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void TaskDriverTypes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM WBS_TASK_DRIVER_TYPE");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmWBSMasterMain>();
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // An empty description is refused with this message before the corrected value
                    // is entered.
                    Enter(e, "txtDRIVER_TYPE_CODE", "QTY", "txtDESCRIPTION", "");
                    Assert.Equal("Please enter Description.", Ui.Messages.Last());
                    Enter(e, "txtDESCRIPTION", "Quantity driven");
                });
                Ui.Click(f, "btnAdd");
                // The edit works on the focused QTY row and changes only its description.
                Focus(Ui.Field<TreeList>(f, "xtlList"), "DRIVER_TYPE_CODE", "QTY");
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtDESCRIPTION", "Quantity"));
                Ui.Click(f, "btnEdit");
                Assert.Equal("Quantity", Ui.Query("SELECT DESCRIPTION FROM WBS_TASK_DRIVER_TYPE WHERE DRIVER_TYPE_CODE = 'QTY'").Rows[0][0]);
                f.Close();
            });
        }

        [Fact]
        public void RecordsClassesAndCharacteristics()
        {
            Ui.Reset();
            // All four tables of the chain are emptied: class, characteristic,
            // class-characteristic link and record.
            Ui.Exec("DELETE FROM CRMS_ITEM_CLASS_MSTR; DELETE FROM CRMS_ITEM_CHAR_MSTR; DELETE FROM CRMS_CLASS_CHAR_LINK; DELETE FROM CRMS_RECORD_MSTR");
            Ui.Run(() =>
            {
                var c = Ui.Open<CertificationBreakdownStructure.frmItemClassMaster>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtCLASS_NAME", "Pressure Vessel"));
                Ui.Click(c, "btnAdd");
                var ch = Ui.Open<CertificationBreakdownStructure.frmItemCharList>();
                // A Decimal characteristic is stored with DATA_TYPE 2 and the ticked box with
                // IS_MANDATORY 1, as the join below requires.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtCHAR_NAME", "Test Pressure", "cmbDATA_TYPE", "Decimal", "chkIS_MANDATORY", true));
                Ui.Click(ch, "btnAdd");
                var l = Ui.Open<CertificationBreakdownStructure.frmCBSClassCharLinkList>();
                // The link is made by picking the class and the characteristic by their names.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbCLASS_ID", "Pressure Vessel", "cmbCHAR_ID", "Test Pressure"));
                Ui.Click(l, "btnAdd");
                var r = Ui.Open<CertificationBreakdownStructure.frmCertificationMaster>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtRECORD_CODE", "PV-001", "txtDESCRIPTION", "Hydro test certificate", "cmbITEM_CLASS_ID", "Pressure Vessel"));
                Ui.Click(r, "btnAdd");
                // The single row shows the record reaches the mandatory decimal characteristic
                // through its class's link.
                Assert.Equal(1, Ui.Query("SELECT * FROM CRMS_RECORD_MSTR R JOIN CRMS_CLASS_CHAR_LINK L ON L.CLASS_ID = R.ITEM_CLASS_ID " +
                    "JOIN CRMS_ITEM_CHAR_MSTR C ON C.CHAR_ID = L.CHAR_ID WHERE C.DATA_TYPE = 2 AND C.IS_MANDATORY = 1").Rows.Count);

                // A characteristic linked to a class stays.
                Focus(Ui.Field<TreeList>(ch, "xtlList"), "CHAR_NAME", "Test Pressure");
                // The removal leaves the linked characteristic in place.
                Ui.Click(ch, "btnRemove");
                Assert.Equal(1, Ui.Query("SELECT * FROM CRMS_ITEM_CHAR_MSTR").Rows.Count);
                // All four forms stay open until here, since the link and record dialogs pick from
                // what the others saved.
                foreach (var f in new System.Windows.Forms.Form[] { c, ch, l, r }) f.Close();
            });
        }

        [Fact]
        public void IdeationCategoriesAndRatingCriteria()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM BLOG_CATEGORY_MSTR; DELETE FROM BLOG_RATING_CRITERIA_GROUP; DELETE FROM BLOG_RATING_CRITERIA");
            Ui.Run(() =>
            {
                var c = Ui.Open<frmBlogDiscussionGroupList>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtCATEGORY_NAME", "Safety"));
                Ui.Click(c, "btnAdd");
                // 'safety' differs from 'Safety' only in case and is refused as an existing
                // category; the handler then closes the dialog.
                Ui.When<frmPlainMasterEntry>(e => { Enter(e, "txtCATEGORY_NAME", "safety"); e.Close(); });
                Ui.Click(c, "btnAdd");
                Assert.Equal("Category already exists.", Ui.Messages.Last());

                var g = Ui.Open<frmBlogRatigCriteriaGroupList>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtGROUP_NAME", "Value"));
                Ui.Click(g, "btnAdd");
                var r = Ui.Open<frmBlogRatingCriteriaList>();
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // A highest rating of 0 falls outside 1 to 10 and is refused; 5 is then
                    // accepted.
                    Enter(e, "txtCRITERIA_NAME", "Cost saving", "cmbGROUP_ID", "Value", "txtMAX_RATING", "0");
                    Assert.Equal("The highest rating must be between 1 and 10.", Ui.Messages.Last());
                    Enter(e, "txtMAX_RATING", "5");
                });
                Ui.Click(r, "btnAdd");
                Assert.Equal(5, Ui.Query("SELECT MAX_RATING FROM BLOG_RATING_CRITERIA WHERE CRITERIA_NAME = 'Cost saving'").Rows[0][0]);

                Focus(Ui.Field<TreeList>(g, "xtlList"), "GROUP_NAME", "Value");
                // The criterion added above belongs to the group, so the group's removal leaves it
                // in place.
                Ui.Click(g, "btnRemove");
                Assert.Equal(1, Ui.Query("SELECT * FROM BLOG_RATING_CRITERIA_GROUP").Rows.Count);
                foreach (var f in new System.Windows.Forms.Form[] { c, g, r }) f.Close();
            });
        }
    }
}
