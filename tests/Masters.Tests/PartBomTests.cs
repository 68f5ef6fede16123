/*
 * Tests the part and BOM masters: part types, shapes, sources with their vendors, plants, plant
 * attributes, BOM groups and usages, conversion types and sub-item series. Most list forms open an
 * entry dialog that a Ui.When handler answers, and it is set up before the list's button is
 * clicked. Inside the dialog, each refused OK adds one message, so the handler counts messages to
 * prove each rule. Scalar reads a single value back as a string. Search types into the form's
 * tsSearch box and clicks whichever button that form uses. Removals that ask for confirmation get
 * a "Yes" queued in Ui.Answers first.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Part and BOM masters: part types, shapes, sources, plants, plant attributes, BOM groups and usages, conversion types, sub-item series.</summary>
    public class PartBomTests
    {
        /// <summary>
        /// Returns null when the query gives no rows. Otherwise the first cell goes through
        /// ToString, so counts are compared as strings such as "1", and a database NULL comes back
        /// as "".
        /// </summary>
        static string Scalar(string sSql)
        {
            var t = Ui.Query(sSql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        /// <summary>
        /// The search box is shared, but the button name varies by form (btnSearch, tbtnSearch,
        /// tsbSearch), so the caller passes it.
        /// </summary>
        static void Search(Form f, string sText, string sButton)
        {
            Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = sText;
            Ui.Click(f, sButton);
        }

        [Fact]
        public void BomGroupsAddEditSearchRemoveWithChecks()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM BOM_GROUP_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmBOMGroupMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlBOMGroup");
                // Messages pile up across OKs. A missing code gives the first, an empty
                // description the second, and the third OK, with both filled, saves without a
                // message.
                Ui.When<frmBOMGroupMasterEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Group 1";
                    Ui.Click(e, "btnOK");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtCode").Text = "G1";
                    Ui.Field<TextBox>(e, "txtDesc").Text = "";
                    Ui.Click(e, "btnOK");
                    Assert.Equal(2, Ui.Messages.Count);
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Group 1";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Group 1", Scalar("SELECT BOM_GROUP_DESC FROM BOM_GROUP_MSTR WHERE BOM_GROUP = 'G1'"));
                Assert.Equal(1, tree.Nodes.Count);

                // Cleared so the duplicate check below sees only the messages of this dialog.
                Ui.Messages.Clear();
                Ui.When<frmBOMGroupMasterEntry>(e =>
                {
                    // 'g1' differs from the saved 'G1' only in case and is refused as existing;
                    // Cancel then leaves the count at "1".
                    Ui.Field<TextBox>(e, "txtCode").Text = "g1";
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Again";
                    Ui.Click(e, "btnOK");
                    Assert.Contains(Ui.Messages, m => m.Contains("exists"));
                    Ui.Click(e, "btnCancel");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM BOM_GROUP_MSTR"));

                // Only FocusedNode is set here; the edit works from the focus alone.
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmBOMGroupMasterEntry>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Group one"; Ui.Click(e, "btnOK"); });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Group one", Scalar("SELECT BOM_GROUP_DESC FROM BOM_GROUP_MSTR WHERE BOM_GROUP = 'G1'"));

                // "ZZ" matches nothing and empties the list. "G" matches G1 and brings the one
                // node back.
                Search(f, "ZZ", "btnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Search(f, "G", "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                // The "Yes" is queued before the click so it answers the delete confirmation.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnDelete");
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM BOM_GROUP_MSTR"));
                f.Close();
            });
        }

        [Fact]
        public void PartTypesAddEditSearchRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM PART_TYPE_MASTER; DELETE FROM PART_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmPartTypeMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlPartTypeList");
                Ui.When<frmPartTypeMaster>(e =>
                {
                    // A code without a description gives exactly one message; the second save has
                    // both and the assembly box ticked.
                    Ui.Field<TextBox>(e, "txtCode").Text = "PT1";
                    Ui.Click(e, "btnSave");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Plate";
                    Ui.Field<CheckBox>(e, "chkIsAssembly").Checked = true;
                    Ui.Click(e, "btnSave");
                });
                Ui.Click(f, "tbtnNew");
                // The ticked box is stored as the text "YES".
                Assert.Equal("YES", Scalar("SELECT IS_ASSEMBLY FROM PART_TYPE_MASTER WHERE PART_TYPE_CODE = 'PT1'"));
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.When<frmPartTypeMaster>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Steel plate"; Ui.Click(e, "btnSave"); });
                Ui.Click(f, "tbtnEdit");
                // No WHERE clause is needed, since the table holds only the one part type.
                Assert.Equal("Steel plate", Scalar("SELECT PART_TYPE_DESC FROM PART_TYPE_MASTER"));

                Search(f, "QQ", "tbtnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Search(f, "PT", "tbtnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                // A part now refers to the type, which must block its removal.
                Ui.Exec("INSERT INTO PART_MASTER (PART_TYPE_ID) SELECT PART_TYPE_ID FROM PART_TYPE_MASTER");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Messages.Clear();
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tbtnRemove");
                // With the part in place, the remove leaves the count at "1". A second "Yes" is
                // queued for the attempt after the part is deleted.
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM PART_TYPE_MASTER"));
                Ui.Exec("DELETE FROM PART_MASTER");
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tbtnRemove");
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PART_TYPE_MASTER"));
                f.Close();
            });
        }

        [Fact]
        public void BomUsagesAddEditSearchRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM BOM_USAGE_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmBOMUSageMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlBOMUsage");
                Ui.When<frmBOMUsageEntry>(e =>
                {
                    // A code alone gives one message; the description completes the usage.
                    Ui.Field<TextBox>(e, "txtCode").Text = "U1";
                    Ui.Click(e, "btnOK");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Production";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Production", Scalar("SELECT BOM_USAGE_DESC FROM BOM_USAGE_MSTR WHERE BOM_USAGE = 'U1'"));
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.When<frmBOMUsageEntry>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Engineering"; Ui.Click(e, "btnOK"); });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Engineering", Scalar("SELECT BOM_USAGE_DESC FROM BOM_USAGE_MSTR"));

                // "QQ" matches no usage, and "U" brings back U1.
                Search(f, "QQ", "btnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Search(f, "U", "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnDelete");
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM BOM_USAGE_MSTR"));
                f.Close();
            });
        }

        [Fact]
        public void SubItemSeriesAddEditRemoveWithChecks()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM SUB_ITEM_SERIES_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSubItemMaster>();
                // The sub-item master must list more than one node without any setup, since this
                // test empties only the series table.
                Assert.True(Ui.Field<TreeList>(f, "xtlSubItem").Nodes.Count > 1);
                f.Close();
                // The constructor takes its tools by ref, and a property cannot be passed by ref
                // in C#, so the value is copied to a local first.
                var tools = Ui.Tools;
                // The second argument chooses the sub-item value. The query below reads the series
                // saved with SUB_ITEM_VAL = 1.
                var s = new frmSubItemSeries(ref tools, 1);
                s.Show();
                Application.DoEvents();
                var tree = Ui.Field<TreeList>(s, "xtlSubItemSeries");
                Ui.When<frmSubItemSeriesEntry>(e =>
                {
                    // An empty OK gives one message before S1 is entered.
                    Ui.Click(e, "btnOk");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtExternalSeries").Text = "S1";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(s, "btnAdd");
                Assert.Equal("S1", Scalar("SELECT EXTERNAL_SERIES_ID FROM SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_VAL = 1"));
                Assert.Equal(1, tree.Nodes.Count);
                // The series list must be enabled again once the entry dialog has closed.
                Assert.True(s.Enabled, "the series list stays disabled after the entry dialog");

                Ui.Messages.Clear();
                Ui.When<frmSubItemSeriesEntry>(e =>
                {
                    // S1 already exists for this value, so it is refused; btnExit leaves the
                    // dialog and the count stays at "1".
                    Ui.Field<TextBox>(e, "txtExternalSeries").Text = "S1";
                    Ui.Click(e, "btnOk");
                    Assert.NotEmpty(Ui.Messages);
                    Ui.Click(e, "btnExit");
                });
                Ui.Click(s, "btnAdd");
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM SUB_ITEM_SERIES_MASTER"));

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                // The focused series is edited from S1 to S2 in place.
                Ui.When<frmSubItemSeriesEntry>(e => { Ui.Field<TextBox>(e, "txtExternalSeries").Text = "S2"; Ui.Click(e, "btnOk"); });
                Ui.Click(s, "btnEdit");
                Assert.Equal("S2", Scalar("SELECT EXTERNAL_SERIES_ID FROM SUB_ITEM_SERIES_MASTER"));

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Answers.Enqueue("Yes");
                Ui.Click(s, "btnDelete");
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM SUB_ITEM_SERIES_MASTER"));
                s.Close();
            });
        }

        [Fact]
        public void PlantsAddEditSearchRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM PLANT_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmPlantList>();
                var grid = Ui.Field<DataGridView>(f, "dgvPlants");
                // The plant fields live on the list form itself: a new plant with a code but no
                // name gives one message, and the save after the name stores it.
                Ui.Click(f, "tsbNew");
                Ui.Field<TextBox>(f, "txtCode").Text = "P1";
                Ui.Click(f, "btnSave");
                Assert.Single(Ui.Messages);
                Ui.Field<TextBox>(f, "txtName").Text = "North plant";
                Ui.Click(f, "btnSave");
                Assert.Equal("North plant", Scalar("SELECT PLANT_NAME FROM PLANT_MASTER WHERE PLANT_CODE = 'P1'"));
                Assert.Equal(1, grid.Rows.Count);

                Ui.Messages.Clear();
                Ui.Click(f, "tsbNew");
                // 'p1' differs from P1 only in case and is refused; Cancel ends the new entry.
                Ui.Field<TextBox>(f, "txtCode").Text = "p1";
                Ui.Field<TextBox>(f, "txtName").Text = "Other";
                Ui.Click(f, "btnSave");
                Assert.Contains(Ui.Messages, m => m.Contains("exists"));
                Ui.Click(f, "btnCancel");

                // Setting CurrentCell makes row 0 the current row, which the edit and remove act
                // on.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Click(f, "tsbEdit");
                Ui.Field<TextBox>(f, "txtName").Text = "North works";
                Ui.Click(f, "btnSave");
                Assert.Equal("North works", Scalar("SELECT PLANT_NAME FROM PLANT_MASTER"));

                // "south" matches no plant, and tsbClear brings the full list back.
                Search(f, "south", "tsbSearch");
                Assert.Equal(0, grid.Rows.Count);
                Ui.Click(f, "tsbClear");
                Assert.Equal(1, grid.Rows.Count);

                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tsbRemove");
                Assert.Equal("0", Scalar("SELECT COUNT(*) FROM PLANT_MASTER"));
                f.Close();
            });
        }
            [Fact]
        public void ShapeWithFormulaEvaluatedAndSavedEmptyFormulaWarned()
        {
            Ui.Reset();
            // Conversion types carry a SHAPE_ID, so they are removed before the shapes.
            Ui.Exec("DELETE FROM CONVERSION_TYPE_MSTR");
            Ui.Exec("DELETE FROM SHAPE_MASTER");
            // The error text is read inside the dialog but checked only after Ui.Run returns.
            string sValid = null;
            Ui.Run(() =>
            {
                var f = Ui.Open<frmShapeMasterList>();
                Ui.When<frmShapeMaster>(s =>
                {
                    Ui.Field<TextBox>(s, "txtCode").Text = "RECT";
                    Ui.Field<TextBox>(s, "txtdesc").Text = "Rectangle";
                    Ui.Field<TextBox>(s, "txtDim1").Text = "L";
                    Ui.Field<TextBox>(s, "txtDim2").Text = "W";
                    // The shape is saved first; applying with no formula then gives a message that
                    // mentions the formula.
                    Ui.Click(s, "btnSave");
                    Ui.Messages.Clear();
                    Ui.Click(s, "btnApply");
                    Assert.Contains("formula", Ui.Messages[0]);
                    Ui.Field<TextBox>(s, "txtFormula").Text = "L * W";
                    Ui.Click(s, "btnEvaluate");
                    // After Evaluate, the error provider holds the result text for the formula
                    // box; a formula the code accepts reads "Valid Formula.".
                    sValid = Ui.Field<ErrorProvider>(s, "errorProvider2").GetError(Ui.Field<TextBox>(s, "txtFormula"));
                    Ui.Click(s, "btnApply");
                    s.Close();
                });
                Ui.Click(f, "tbtnNew");
                Assert.Equal(1, Ui.Field<TreeList>(f, "xtlShapeMasterList").Nodes.Count);
                f.Close();
            });
            Assert.Equal("Valid Formula.", sValid);
            // The row joins description, dimensions and formula with '|'. The formula typed as "L
            // * W" is stored as "L*W", without spaces.
            Assert.Equal("Rectangle|L|W|L*W", Scalar("SELECT SHAPE_DESC || '|' || DIMENSION1 || '|' || DIMENSION2 || '|' || FORMULA FROM SHAPE_MASTER WHERE SHAPE_CODE = 'RECT'"));
        }

        [Fact]
        public void SourceAddedVendorsLinkedAndUnlinkedRemoved()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM SOURCE_DETAILS");
            Ui.Exec("DELETE FROM SOURCE_MASTER");
            // The two test vendors and their origins are removed first so the inserts with ids
            // 9101 and 9102 cannot collide with an earlier run.
            Ui.Exec("DELETE FROM ORIGIN WHERE ORIGIN_ID IN (9101, 9102)");
            Ui.Exec("DELETE FROM VENDOR_HDR_MST WHERE VENDOR_CODE IN ('V1', 'V2')");
            Ui.Exec("INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN, ORIGIN_CODE, ORIGIN_NAME) VALUES (9101, 1, 'V1', 'Vendor One'), (9102, 1, 'V2', 'Vendor Two')");
            Ui.Exec("INSERT INTO VENDOR_HDR_MST (ORIGIN_ID, ORIGIN_CODE, VENDOR_CODE, VENDOR_NAME) VALUES (9101, 'V1', 'V1', 'Vendor One'), (9102, 'V2', 'V2', 'Vendor Two')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSourceMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlSourceMasterList");
                Ui.When<frmSourceMaster>(s =>
                {
                    // The source dialog keeps its inputs in a TextBox array; the first three are
                    // filled.
                    var t = Ui.Field<TextBox[]>(s, "txtFields");
                    t[0].Text = "S1"; t[1].Text = "Steel Mill"; t[2].Text = "Pune";
                    Ui.Click(s, "btnSave");
                });
                Ui.Click(f, "btnNew");
                Assert.Equal(1, tree.Nodes.Count);
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                // The search list handler is set up inside the add-vendors handler, because the
                // search list only opens from btnListofVendors.
                Ui.When<frmAddVendrs>(a =>
                {
                    Ui.When<Search.frmSearchList>(p =>
                    {
                        // Every row is marked in __SELECTED, so both vendors are added and the
                        // vendor tree holds 2 nodes.
                        foreach (DataRow r in Ui.Field<DataTable>(p, "oDtRows").Rows)
                            r["__SELECTED"] = true;
                        Ui.Click(p, "btnOK");
                    });
                    Ui.Click(a, "btnListofVendors");
                    var list = Ui.Field<TreeList>(a, "xtlVendrList");
                    Assert.Equal(2, list.Nodes.Count);
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode n in list.Nodes)
                        n.Selected = n["VENDOR_CODE"].ToString() == "V1";
                    Ui.Click(a, "btnDeleVendor");
                    a.Close();
                });
                Ui.Click(f, "tsbtnAddVendors");
                Assert.Equal("V2", Scalar("SELECT string_agg(VENDOR_CODE, ',') FROM SOURCE_DETAILS"));
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Click(f, "tbtnRemove");
                f.Close();
            });
            // The count is read after the run: the source is gone even though V2 was still linked
            // to it.
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM SOURCE_MASTER"));
        }

        [Fact]
        public void PlantAttributeEditedWithItsChecks()
        {
            Ui.Reset();
            // Every attribute is reset to a known state: label 'Attribute ' plus its id, type 1,
            // size 50 and decimals 0.
            Ui.Exec("UPDATE ATTRIBUTE_MASTER SET ATTRIBUTE_LABEL = 'Attribute ' || ATTRIBUTE_ID, DATA_TYPE = 1, FIELD_SIZE = 50, DECIMAL_SIZE = 0");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmAttributeMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlAttrDetails");
                // FindNodeByFieldValue gives null when no node has that ATTRIBUTE_ID, so attribute
                // 1 must exist.
                var node = tree.FindNodeByFieldValue("ATTRIBUTE_ID", 1);
                tree.FocusedNode = node;
                node.Selected = true;
                Ui.When<frmAttributeEntry>(e =>
                {
                    var label = Ui.Field<TextBox>(e, "txtLabel");
                    var type = Ui.Field<ComboBox>(e, "cboDataType");
                    // Each refused OK adds one message: empty label (1), no data type (2), and
                    // Number with width 10 and decimals 7 (3). Decimals of 2 then pass.
                    label.Text = "";
                    Ui.Click(e, "btnOk");
                    Assert.Single(Ui.Messages);
                    label.Text = "Grade";
                    type.SelectedIndex = -1;
                    Ui.Click(e, "btnOk");
                    Assert.Equal(2, Ui.Messages.Count);
                    type.SelectedIndex = type.Items.IndexOf("Number");
                    Ui.Field<TextBox>(e, "txtWidth").Text = "10";
                    Ui.Field<TextBox>(e, "txtDecimal").Text = "7";
                    Ui.Click(e, "btnOk");
                    Assert.Equal(3, Ui.Messages.Count);
                    Ui.Field<TextBox>(e, "txtDecimal").Text = "2";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "tsbEdit");
                f.Close();
            });
            // "Number" is stored as DATA_TYPE 2, with width 10 and 2 decimals.
            Assert.Equal("Grade|2|10|2", Scalar("SELECT ATTRIBUTE_LABEL || '|' || DATA_TYPE || '|' || FIELD_SIZE || '|' || DECIMAL_SIZE FROM ATTRIBUTE_MASTER WHERE ATTRIBUTE_ID = 1"));
        }

        [Fact]
        public void ConversionTypeAddedWithAValidFormulaAndRemoved()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CONVERSION_TYPE_MSTR");
            Ui.Exec("DELETE FROM SHAPE_MASTER");
            Ui.Exec("INSERT INTO SHAPE_MASTER (SHAPE_ID, SHAPE_CODE, SHAPE_DESC, DIMENSION1, DIMENSION2) VALUES (9201, 'RECT', 'Rectangle', 'L', 'W')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmConversionTypeMaster>();
                Ui.When<frmConversionTypeEntry>(e =>
                {
                    // The shape table holds only RECT, so index 0 picks it.
                    Ui.Field<ComboBox>(e, "cboShape").SelectedIndex = 0;
                    Ui.Field<TextBox>(e, "txtType").Text = "Area";
                    Ui.Field<TextBox>(e, "txtUOM").Text = "m2";
                    // H is not a dimension of RECT, which has L and W, so the formula gives one
                    // message; "L * W" then passes.
                    Ui.Field<TextBox>(e, "txtFormula").Text = "L * H";
                    Ui.Click(e, "btnOK");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtFormula").Text = "L * W";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                // The formula is stored as typed, spaces kept, and the type links to shape 9201.
                Assert.Equal("Area|m2|L * W|9201", Scalar("SELECT CON_TYPE || '|' || CON_UOM || '|' || CON_FORMULA || '|' || SHAPE_ID FROM CONVERSION_TYPE_MSTR"));
                var tree = Ui.Field<TreeList>(f, "xtlConversionType");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                // Edit and delete find the row of the list by its id.
                Ui.When<frmConversionTypeEntry>(e =>
                {
                    // The edit dialog opens filled from the focused row.
                    Assert.Equal("Area", Ui.Field<TextBox>(e, "txtType").Text);
                    Ui.Field<TextBox>(e, "txtUOM").Text = "sqm";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("sqm", Scalar("SELECT CON_UOM FROM CONVERSION_TYPE_MSTR"));
                Assert.Equal(1, tree.Nodes.Count);
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, tree.Nodes.Count);
                // Deleting the row must not raise a message about the primary key.
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("primary key"));
                f.Close();
            });
            Assert.Equal("0", Scalar("SELECT COUNT(*) FROM CONVERSION_TYPE_MSTR"));
        }
    }
}
