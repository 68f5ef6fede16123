/*
 * Tests the custom characteristics forms: classes, characteristics with their value lists,
 * class-characteristic links, object links, view and value security, and dependencies between
 * characteristic values. Each test resets the harness, empties the tables it touches and seeds the
 * rows it needs with Ui.Exec. It then drives the forms and checks the tables, trees and grids they
 * fill. Most entry dialogs are frmPlainMasterEntry, filled by Enter from pairs of control name and
 * value. A refused entry is checked through the last message, and the dialog is then filled again
 * or closed. PickDependency builds one source-to-target dependency through the relation dialog and
 * its two pickers.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Custom characteristics: classes, characteristics, links, security and dependencies.</summary>
    public class CustomCharacteristicsTests
    {
        /// <summary>
        /// Sets the class name and presses OK. The tests call it several times in one handler,
        /// relying on a refused name leaving the dialog open for the next try.
        /// </summary>
        static void Name(frmCustomClassMasterEntry e, string sName)
        {
            Ui.Field<TextBox>(e, "txtClassName").Text = sName;
            Ui.Click(e, "btnOK");
        }

        /// <summary>Fills the entry form of a plain master list (text, list by shown text, check) and presses OK.</summary>
        public static void Enter(Form e, params object[] oPairs)
        {
            // Pairs sit at even index (control name) and odd index (value). For example
            // ("txtFIELD_SIZE", "20", "chkLOV_TYPE", true) types 20 and checks the box. Check
            // boxes take a bool and every other control takes a string; a wrong type makes the
            // cast throw. Controls not named keep what earlier calls typed, so a retry names only
            // the fields that change.
            for (int i = 0; i < oPairs.Length; i += 2)
            {
                // Find searches nested controls. Single throws when the name is missing or found
                // twice, so the test fails at that name.
                Control c = e.Controls.Find((string)oPairs[i], true).Single();
                if (c is CheckBox chk) chk.Checked = (bool)oPairs[i + 1];
                else if (c is ComboBox cmb)
                {
                    // Resetting to -1 means text that matches no item leaves nothing selected
                    // instead of the earlier item. If several items show the same text, the last
                    // one wins.
                    cmb.SelectedIndex = -1;
                    for (int j = 0; j < cmb.Items.Count; j++)
                        if (cmb.GetItemText(cmb.Items[j]) == (string)oPairs[i + 1]) cmb.SelectedIndex = j;
                }
                else c.Text = (string)oPairs[i + 1];
            }
            ((Button)e.Controls.Find("btnOK", true).Single()).PerformClick();
        }

        public static void Focus(TreeList tree, string sField, object oValue)
        {
            // The value is compared as an object, so callers pass an int for CHAR_ID and a string
            // for names. The assertion stops the test when no node matches.
            tree.FocusedNode = tree.FindNodeByFieldValue(sField, oValue);
            Assert.NotNull(tree.FocusedNode);
        }

        [Fact]
        public void ClassAddRenameSearchRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK");
            // 'Valve' is seeded as CLASS_ID 1, so duplicates can be tried against it and the new
            // class takes id 2.
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Valve')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomClassMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlClassType");
                Assert.Equal(1, tree.Nodes.Count);

                Ui.When<frmCustomClassMasterEntry>(e =>
                {
                    // An empty name and then the case-different "valve" are each refused with one
                    // message, which gives the count of 2 before "Pump" is accepted.
                    Name(e, "");
                    Name(e, "valve");
                    Assert.Equal(2, Ui.Messages.Count);
                    Name(e, "Pump");
                });
                Ui.Click(f, "btnNewCLass");
                Assert.Equal(2, tree.Nodes.Count);
                // The new class gets CLASS_ID 2, one above the seeded id.
                Assert.Equal(2, Ui.Query("SELECT CLASS_ID FROM CUSTOM_CLASS_MSTR WHERE CLASS_NAME = 'Pump'").Rows[0][0]);

                // The node is both focused and selected before the update, and the entry dialog
                // opens showing the current name.
                tree.FocusedNode = tree.FindNodeByFieldValue("CLASS_NAME", "Pump");
                tree.FocusedNode.Selected = true;
                Ui.When<frmCustomClassMasterEntry>(e =>
                {
                    Assert.Equal("Pump", Ui.Field<TextBox>(e, "txtClassName").Text);
                    Name(e, "Pumps");
                });
                Ui.Click(f, "btnUpdateClass");
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_NAME = 'Pumps'").Rows.Count);

                // "pu" finds "Pumps" but not "Valve", so the search matches contained text and
                // ignores case.
                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "pu";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                // A class with characteristics stays; one with only object links goes with its links.
                Ui.Exec("INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (2, 7); INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE) VALUES (2, 20)");
                // After the search only the Pumps node (CLASS_ID 2) is shown, so Nodes[0] is that
                // class.
                tree.FocusedNode = tree.Nodes[0];
                tree.FocusedNode.Selected = true;
                Ui.Messages.Clear();
                Ui.Click(f, "btnRemoveClass");
                // The characteristic row for class 2 keeps the class from being removed.
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 2").Rows.Count);
                Ui.Exec("DELETE FROM CUSTOM_CLASS_CHAR_MSTR");
                Ui.Click(f, "btnRemoveClass");
                // With no characteristic rows left, the class is removed, and its object-type link
                // goes with it, as the next assertion shows.
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 2").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK").Rows.Count);
                f.Close();
            });
        }
        [Fact]
        public void ClassListStartingEmptyTakesEachNewClassOnce()
        {
            Ui.Reset();
            // Only classes are cleared, so the tree starts empty.
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomClassMaster>();
                Ui.When<frmCustomClassMasterEntry>(e => Name(e, "Pump"));
                Ui.Click(f, "btnNewCLass");
                Ui.When<frmCustomClassMasterEntry>(e => Name(e, "Valve"));
                Ui.Click(f, "btnNewCLass");
                // Two adds into an empty tree give exactly two nodes, with no new class listed
                // twice.
                Assert.Equal(2, Ui.Field<TreeList>(f, "xtlClassType").Nodes.Count);
                f.Close();
            });
        }

            [Fact]
        public void CharacteristicWithListOfValues()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_LOV_MSTR; DELETE FROM CUSTOM_OBJECT_CHAR_LOV_VALUES");
            // Class 'Pump' with id 1 is what the value list entries are filed under later.
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomCharMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlList");
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // The empty field name is refused first. Each later call names only what
                    // changes, and the name and other fields keep their text.
                    Enter(e, "txtCHAR_NAME", "Colour", "txtFIELD_NAME", "");
                    Assert.Equal("Please enter Field Name.", Ui.Messages.Last());
                    // "x" is not a number, so the size message is raised. The next call supplies
                    // 20 and the list-of-values box, and the entry is accepted.
                    Enter(e, "txtFIELD_NAME", "COLOUR", "cmbDATA_TYPE", "Text", "txtFIELD_SIZE", "x");
                    Assert.Equal("Please enter a number for Size.", Ui.Messages.Last());
                    Enter(e, "txtFIELD_SIZE", "20", "chkLOV_TYPE", true);
                });
                Ui.Click(f, "btnAdd");
                var r = Ui.Query("SELECT CHAR_ID, DATA_TYPE, FIELD_SIZE, LOV_TYPE FROM CUSTOM_CHAR_MSTR WHERE CHAR_NAME = 'Colour'").Rows[0];
                // The stored row is CHAR_ID 1, "Text" as DATA_TYPE 1, FIELD_SIZE 20, and the
                // checked box as LOV_TYPE 1.
                Assert.Equal(new object[] { 1, 1, 20, 1 }, r.ItemArray);
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // "colour" collides with "Colour" even though the field name C2 is new. The
                    // refusal names both fields, and the tree keeps one node.
                    Enter(e, "txtCHAR_NAME", "colour", "txtFIELD_NAME", "C2", "cmbDATA_TYPE", "Text", "txtFIELD_SIZE", "20");
                    Assert.Equal("Characteristic, Field Name already exists.", Ui.Messages.Last());
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(1, tree.Nodes.Count);

                // Values of the list belong to a class that has the characteristic.
                Ui.Exec("INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (1, 1)");
                // CHAR_ID 1 is the characteristic saved above, so the link row just inserted ties
                // it to Pump.
                Focus(tree, "CHAR_NAME", "Colour");
                Ui.When<frmCustomLOVMaster>(l =>
                {
                    // The values dialog opens from btnLOV of the characteristic form, so its
                    // handler is the outer one. Each value gets its own entry handler set up
                    // before btnAdd.
                    Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtLOV_VALUE", "R", "txtLOV_DISPLAY", "Red", "cmbCLASS_ID", "Pump"));
                    Ui.Click(l, "btnAdd");
                    // "r" collides with "R" under the same class and is refused, so the handler
                    // closes the entry itself. The values tree keeps one node.
                    Ui.When<frmPlainMasterEntry>(e => { Enter(e, "txtLOV_VALUE", "r", "txtLOV_DISPLAY", "Red again", "cmbCLASS_ID", "Pump"); e.Close(); });
                    Ui.Click(l, "btnAdd");
                    Assert.Equal(1, Ui.Field<TreeList>(l, "xtlList").Nodes.Count);
                    l.Close();
                });
                Ui.Click(f, "btnLOV");
                // The value is stored with both CHAR_ID 1 and CLASS_ID 1.
                Assert.Equal("Red", Ui.Query("SELECT LOV_DISPLAY FROM CUSTOM_LOV_MSTR WHERE CHAR_ID = 1 AND CLASS_ID = 1").Rows[0][0]);

                // Linked to a class: kept; unlinked: removed with its values.
                Ui.Click(f, "btnRemove");
                // While the characteristic is still linked to a class, removal keeps it. After the
                // link is deleted, the second removal takes the characteristic and its list
                // values.
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CHAR_MSTR").Rows.Count);
                Ui.Exec("DELETE FROM CUSTOM_CLASS_CHAR_MSTR");
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_CHAR_MSTR").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_LOV_MSTR").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void CharacteristicSizesAndFieldName()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CHAR_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomCharMaster>();
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    // The space in "flow rate" breaks the field name rule. The next call fixes
                    // only that field and reaches the size check that Decimal needs.
                    Enter(e, "txtCHAR_NAME", "Flow", "txtFIELD_NAME", "flow rate", "cmbDATA_TYPE", "Decimal");
                    Assert.Equal("Field Name must start with a letter and hold only letters, digits and _.", Ui.Messages.Last());
                    Enter(e, "txtFIELD_NAME", "FLOW");
                    Assert.Equal("Please enter Size.", Ui.Messages.Last());
                    // Decimal Size must lie from 1 to Size - 1, which is 1 to 5 for Size 6. So 6
                    // is refused and 2 is accepted.
                    Enter(e, "txtFIELD_SIZE", "6", "txtDECIMAL_SIZE", "6");
                    Assert.Equal("Please enter a Decimal Size from 1 to one less than Size.", Ui.Messages.Last());
                    Enter(e, "txtDECIMAL_SIZE", "2");
                });
                Ui.Click(f, "btnAdd");
                // A Text characteristic given decimal size 3 is still saved. The assertion below
                // shows it stored with DECIMAL_SIZE 0.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtCHAR_NAME", "Colour", "txtFIELD_NAME", "COLOUR", "cmbDATA_TYPE", "Text", "txtFIELD_SIZE", "20", "txtDECIMAL_SIZE", "3"));
                Ui.Click(f, "btnAdd");
                // Both rows get TABLE_ID 1 and keep the sizes typed.
                Assert.Equal(new object[] { 6, 2, 1 }, Ui.Query("SELECT FIELD_SIZE, DECIMAL_SIZE, TABLE_ID FROM CUSTOM_CHAR_MSTR WHERE FIELD_NAME = 'FLOW'").Rows[0].ItemArray);
                Assert.Equal(new object[] { 20, 0, 1 }, Ui.Query("SELECT FIELD_SIZE, DECIMAL_SIZE, TABLE_ID FROM CUSTOM_CHAR_MSTR WHERE FIELD_NAME = 'COLOUR'").Rows[0].ItemArray);
                f.Close();
            });
        }

        [Fact]
        public void FieldNamesReachTheUsersListAndTheReportMapping()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // Organisation HQ is seeded with ID 9 alongside class Pump. It is deleted by code
            // first so reruns start from the same rows.
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK; DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK; " +
                "DELETE FROM DOC_ORG_MSTR WHERE CODE = 'HQ'; INSERT INTO DOC_ORG_MSTR (ID, CODE, DESCR) VALUES (9, 'HQ', 'Head Office'); INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump')");
            // Genealogy level L9 with key 9701 and its DP_LEVEL_DOC row make L9 selectable for
            // Document links. Both are deleted first for reruns.
            Ui.Exec("DELETE FROM GENEALOGY WHERE GENO_KEY = 9701; DELETE FROM DP_LEVEL_DOC WHERE GENO_KEY = 9701; INSERT INTO DP_LEVEL_DOC (GENO_KEY) VALUES (9701); " +
                "INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, GENEALOGY_STRING) VALUES (9701, 0, 0, 0, 'L9', 'L9')");
            Ui.Run(() =>
            {
                var c = Ui.Open<frmCustomCharMaster>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "txtCHAR_NAME", "Colour", "txtFIELD_NAME", "COLOUR", "cmbDATA_TYPE", "Text", "txtFIELD_SIZE", "20"));
                Ui.Click(c, "btnAdd");
                var l = Ui.Open<frmClassCharLinkList>();
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbCLASS_ID", "Pump", "cmbCHAR_ID", "Colour"));
                Ui.Click(l, "btnAdd");
                var o = Ui.Open<frmObjectGenelogy>();
                // The class is linked to User for Head Office here, and to Document at level L9
                // just below.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbOBJ_TYPE", "User", "cmbOBJ_TYPE_ID", "Head Office", "cmbCLASS_ID", "Pump"));
                Ui.Click(o, "btnAdd");
                // Documents are linked at a leaf level they are filed under, as the checklist rules read the links.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbOBJ_TYPE", "Document", "cmbOBJ_TYPE_ID", "L9", "cmbCLASS_ID", "Pump"));
                Ui.Click(o, "btnAdd");
                // Both class links carry FIELD_OBJECT_TYPE equal to OBJ_TYPE. Each gives one
                // COLOUR characteristic link, hence 2 and 2.
                Assert.Equal(2, Ui.Query("SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE FIELD_OBJECT_TYPE = OBJ_TYPE").Rows.Count);
                Assert.Equal(2, Ui.Query("SELECT * FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE FIELD_NAME = 'COLOUR'").Rows.Count);

                var u = Ui.Open<frmUsersList>();
                // The advanced view adds a column captioned with the characteristic name and bound
                // to its field name.
                Ui.Field<ToolStripMenuItem>(u, "tsmAdvancedView").PerformClick();
                Assert.Contains(Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(u, "gvUserMaster").Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), x => x.Caption == "Colour" && x.FieldName == "COLOUR");
                u.Close();
                var m = Ui.Open<frmCustomReportTemplateMapping>();
                // The report mapping holds COLOUR exactly once among header items with PARENT_ID
                // 2.
                Assert.Single(Ui.Field<System.Data.DataSet>(m, "oDsHeaderItems").Tables[0].Select("FIELD_NAME = 'COLOUR' AND PARENT_ID = 2"));
                m.Close();
                var oTools = Ui.Tools;
                // Built directly with the shared Tools passed by ref. Show followed by DoEvents
                // lets it load before its dataset is read.
                var r = new frmCheckListAddPropertiesforRules(0, ref oTools, 1);
                r.Show();
                Application.DoEvents();
                // The rules property list holds COLOUR once with PROPERTY_TYPE 2.
                Assert.Single(Ui.Field<System.Data.DataSet>(r, "oDsProperty").Tables[0].Select("FIELD_NAME = 'COLOUR' AND PROPERTY_TYPE = 2"));
                r.Close();

                // Unlinked from the class, the characteristic leaves its readers.
                Focus(Ui.Field<TreeList>(l, "xtlList"), "CHAR_ID", 1);
                Ui.Click(l, "btnRemove");
                // Removing the class-characteristic link clears every object link for the
                // characteristic.
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_OBJECT_TYPE_CHAR_LINK").Rows.Count);
                // Deletes the rows this test added to shared tables, so other tests see them as
                // before.
                Ui.Exec("DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK; DELETE FROM GENEALOGY WHERE GENO_KEY = 9701; DELETE FROM DP_LEVEL_DOC WHERE GENO_KEY = 9701");
                c.Close(); l.Close(); o.Close();
            });
        }

        [Fact]
        public void ClassCharacteristicLinks()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR");
            // Class 1 and characteristic 5 are seeded so the entry combos can pick them by name.
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump'); INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME) VALUES (5, 'Colour')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmClassCharLinkList>();
                var tree = Ui.Field<TreeList>(f, "xtlList");
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbCLASS_ID", "Pump", "cmbCHAR_ID", "Colour"));
                Ui.Click(f, "btnAdd");
                // The same pair a second time is refused, so the handler closes the entry itself.
                Ui.When<frmPlainMasterEntry>(e => { Enter(e, "cmbCLASS_ID", "Pump", "cmbCHAR_ID", "Colour"); e.Close(); });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Class, Characteristic already exists.", Ui.Messages.Last());
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CLASS_CHAR_MSTR WHERE CLASS_ID = 1 AND CHAR_ID = 5").Rows.Count);
                // The tree shows the class name in TEXT_CLASS_ID, not the id.
                Assert.Equal("Pump", tree.Nodes[0]["TEXT_CLASS_ID"]);


                Focus(tree, "CHAR_ID", 5);
                // Only the obsolete box is named, and the class and characteristic keep their
                // shown values. The edited row gets IS_OBSOLETE 1.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "chkIS_OBSOLETE", true));
                Ui.Click(f, "btnEdit");
                Assert.Equal(1, Ui.Query("SELECT IS_OBSOLETE FROM CUSTOM_CLASS_CHAR_MSTR").Rows[0][0]);
                Focus(tree, "CHAR_ID", 5);
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_CLASS_CHAR_MSTR").Rows.Count);

                // Lists are read when the entry opens: a characteristic removed meanwhile is not offered.
                Ui.Exec("DELETE FROM CUSTOM_CHAR_MSTR");
                // Controls.Find returns an array. The combo has no items, because no
                // characteristic remains when the entry loads.
                Ui.When<frmPlainMasterEntry>(e => { Assert.Empty(((ComboBox)e.Controls.Find("cmbCHAR_ID", true)[0]).Items); e.Close(); });
                Ui.Click(f, "btnAdd");

                // "Look for" limits the shown class names.
                Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (2, 'Valve'); INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (1, 5), (2, 5)");
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "va";
                Ui.Click(f, "btnSearch");
                // Both classes link characteristic 5, but "va" leaves a single node, Valve.
                Assert.Equal("Valve", tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single()["TEXT_CLASS_ID"]);
                f.Close();
            });
        }

        [Fact]
        public void ObjectClassLinksAndSecurity()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK; DELETE FROM DOC_ORG_MSTR WHERE CODE = 'HQ'; DELETE FROM CUSTOM_CHAR_SECURITY; DELETE FROM CUSTOM_CHAR_LOV_SECURITY; DELETE FROM CUSTOM_LOV_MSTR");
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump'); INSERT INTO DOC_ORG_MSTR (ID, CODE, DESCR) VALUES (9, 'HQ', 'Head Office'); " +
                "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME) VALUES (5, 'Colour'); INSERT INTO CUSTOM_LOV_MSTR (LOV_ID, CHAR_ID, CLASS_ID, LOV_VALUE, LOV_DISPLAY) VALUES (9, 5, 1, 'R', 'Red')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmObjectGenelogy>();
                Ui.When<frmPlainMasterEntry>(e =>
                {
                    Enter(e, "cmbOBJ_TYPE", "User", "cmbCLASS_ID", "Pump");
                    // The User link is refused until an organisation or level is given. The next
                    // call adds only Head Office.
                    Assert.Equal("Please enter Organisation / Level.", Ui.Messages.Last());
                    Enter(e, "cmbOBJ_TYPE_ID", "Head Office");
                });
                Ui.Click(f, "btnAdd");
                // User is stored as OBJ_TYPE 20, with organisation ID 9 as OBJ_TYPE_ID.
                Assert.Equal(new object[] { 20, 9, 1 }, Ui.Query("SELECT OBJ_TYPE, OBJ_TYPE_ID, CLASS_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK").Rows[0].ItemArray);
                f.Close();

                var s = Ui.Open<frmCustomCharSecurity>();
                // Only view is checked, so CAN_EDIT is saved as 0. Administrators is stored as
                // GROUP_CODE 1.
                Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbCHAR_ID", "Colour", "cmbGROUP_CODE", "Administrators", "chkCAN_VIEW", true));
                Ui.Click(s, "btnAdd");
                Assert.Equal(new object[] { 1, 0 }, Ui.Query("SELECT CAN_VIEW, CAN_EDIT FROM CUSTOM_CHAR_SECURITY WHERE CHAR_ID = 5 AND GROUP_CODE = 1").Rows[0].ItemArray);
                Ui.When<frmCustomCharLOVSecurity>(l =>
                {
                    // Values are listed as characteristic and display text, here "Colour: Red" for
                    // LOV_ID 9.
                    Ui.When<frmPlainMasterEntry>(e => Enter(e, "cmbLOV_ID", "Colour: Red", "cmbGROUP_CODE", "Administrators"));
                    Ui.Click(l, "btnAdd");
                    l.Close();
                });
                Ui.Click(s, "btnLOVSecurity");
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CHAR_LOV_SECURITY WHERE LOV_ID = 9 AND GROUP_CODE = 1").Rows.Count);
                s.Close();
            });
        }
            /// <summary>
            /// Builds one dependency in the open relation dialog. The source picker checks the
            /// first characteristic of the first class, and that source row gets sSourceValue. The
            /// target picker checks TARGET_CHAR_ID 2, and its row gets sTargetValue. OK then saves.
            /// Each Select(...)[0] throws if nothing was checked, failing the test.
            /// </summary>
            static void PickDependency(frmDependencyRelation r, string sSourceValue, string sTargetValue)
        {
            Ui.When<frmDependencySource>(s =>
            {
                var cmb = Ui.Field<ComboBox>(s, "cmbClass");
                // With the seeded data this picks Pump and Type, as the later query on CHAR_ID 1
                // shows.
                cmb.SelectedIndex = 0;
                Ui.Field<CheckedListBox>(s, "clbChars").SetItemChecked(0, true);
                Ui.Click(s, "btnSelect");
            });
            Ui.Click(r, "btnSource");
            Ui.Field<System.Data.DataSet>(r, "oDsDependSource").Tables[0].Select("CHK=1")[0]["VALUE"] = sSourceValue;
            Ui.When<frmDependencyTarget>(t =>
            {
                t.Refresh();
                Ui.Field<System.Data.DataSet>(t, "oDsClassCharTargetMaster").Tables[0].Select("TARGET_CHAR_ID=2")[0]["CHK"] = 1;
                Ui.Click(t, "btnSelect");
            });
            Ui.Click(r, "btnTarget");
            Ui.Field<System.Data.DataSet>(r, "oDsDependTarget").Tables[0].Select("CHK=1")[0]["TARGET_VALUE"] = sTargetValue;
            Ui.Click(r, "btnOK");
        }

        [Fact]
        public void DependencyNewDuplicateRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_LOV_MSTR; " +
                "DELETE FROM CLASS_CHAR_DEPENDENCIES; DELETE FROM CLASS_CHAR_DEPENDENCIES_TARGET");
            // Type is a list characteristic with value C; Flow is plain. Both are linked to Pump.
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump'); " +
                "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, FIELD_NAME, DATA_TYPE, LOV_TYPE, FIELD_SIZE) VALUES (1, 'Type', 'PTYPE', 1, 1, 20), (2, 'Flow', 'FLOW', 1, 0, 20); " +
                "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (1, 1), (1, 2); " +
                "INSERT INTO CUSTOM_LOV_MSTR (LOV_ID, CHAR_ID, CLASS_ID, LOV_VALUE, LOV_DISPLAY) VALUES (1, 1, 1, 'C', 'Centrifugal')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmClassCharDependenciesMasterList>();
                Ui.When<frmDependencyRelation>(r => PickDependency(r, "C", "100"));
                Ui.Click(f, "tsbNew");
                // The source is shown as name:value, here "Type:C".
                Assert.Equal("Type:C", Ui.Query("SELECT CLASS_CHAR_DISPL_STRING FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID = 1 AND CHAR_ID = 1").Rows[0][0]);
                Assert.Equal("100", Ui.Query("SELECT TARGET_VALUE FROM CLASS_CHAR_DEPENDENCIES_TARGET WHERE TARGET_CHAR_ID = 2").Rows[0][0]);

                Ui.Messages.Clear();
                // The same source value C with target 200 is refused as an existing combination,
                // so one target row stays.
                Ui.When<frmDependencyRelation>(r => { PickDependency(r, "C", "200"); r.Close(); });
                Ui.Click(f, "tsbNew");
                Assert.Contains("Dependency combination already exists.", Ui.Messages);
                Assert.Equal(1, Ui.Query("SELECT * FROM CLASS_CHAR_DEPENDENCIES_TARGET").Rows.Count);

                var gv = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvClass_Char_MasterList");
                // The first grid row is focused and selected. Removing it deletes the dependency
                // and its target rows.
                gv.FocusedRowHandle = 0;
                gv.SelectRow(0);
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM CLASS_CHAR_DEPENDENCIES").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM CLASS_CHAR_DEPENDENCIES_TARGET").Rows.Count);
                f.Close();
            });
        }
            [Fact]
        public void OlderDependenciesFormShowsCombinations()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK; " +
                "DELETE FROM CLASS_CHAR_DEPENDENCIES; DELETE FROM CUSTOM_LOV_MSTR");
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump'); " +
                "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, DATA_TYPE, LOV_TYPE, FIELD_SIZE) VALUES (1, 'Type', 1, 0, 20), (2, 'Flow', 1, 0, 20); " +
                "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, FIELD_NAME, OBJECT_TYPE) VALUES (1, 'PTYPE', 20), (2, 'FLOW', 20); " +
                "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID, IS_OBSOLETE) VALUES (1, 1, 0), (1, 2, 0); " +
                "INSERT INTO CLASS_CHAR_DEPENDENCIES (ID, CLASS_ID, DEP_CHAR_IDS, CHAR_ID, VALUE, POSITION) VALUES (1, 1, '#1#2#', 1, 'C', 1), (2, 1, '#1#2#', 2, '100', 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmDependencies>();
                Ui.Field<ComboBox>(f, "cbClasses").SelectedValue = 1;
                // Picking class 1 and characteristics 1 and 2 shows the grid, with columns named
                // by each FIELD_NAME from the object links.
                Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(f, "ccbeDependents").EditValue = "1, 2";
                Assert.True(Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gcDependencies").Visible);
                var ds = Ui.Field<System.Data.DataSet>(f, "dsClassCharacteristicsValue");
                // Grid row 0 is the POSITION 1 combination, one column per characteristic.
                Assert.Equal("C", ds.Tables[0].Rows[0]["PTYPE"]);
                Assert.Equal("100", ds.Tables[0].Rows[0]["FLOW"]);
                // A combination typed into the new item row (GridControl.NewItemRowHandle), saved on leaving it.
                var gv = Ui.Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(f, "gvDependencies");
                const int iNewRow = int.MinValue + 1;
                gv.FocusedRowHandle = iNewRow;
                gv.SetRowCellValue(iNewRow, gv.Columns["PTYPE"], "D");
                gv.SetRowCellValue(iNewRow, gv.Columns["FLOW"], "200");
                gv.FocusedRowHandle = int.MinValue + 2; // the auto filter row
                // The new combination is saved as POSITION 2, one row per characteristic. Ordered
                // by CHAR_ID, that gives D then 200.
                Assert.Equal(new object[] { "D", "200" }, Ui.Query("SELECT VALUE FROM CLASS_CHAR_DEPENDENCIES WHERE CLASS_ID = 1 AND DEP_CHAR_IDS = '#1#2#' AND POSITION = 2 ORDER BY CHAR_ID")
                    .Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
                Assert.Contains("Dependency added successfully.", Ui.Messages);
                // The same combination again is refused and kept focused; Escape drops it and the form goes on.
                gv.FocusedRowHandle = iNewRow;
                gv.SetRowCellValue(iNewRow, gv.Columns["PTYPE"], "D");
                gv.SetRowCellValue(iNewRow, gv.Columns["FLOW"], "200");
                gv.FocusedRowHandle = int.MinValue + 2;
                // The duplicate is refused, and focus stays on the new row instead of moving.
                Assert.Equal(iNewRow, gv.FocusedRowHandle);
                var oGrid = Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gcDependencies").Controls.OfType<DataGridView>().Single();
                // ProcessDialogKey is protected, so reflection sends Escape to the grid's inner
                // DataGridView.
                typeof(Control).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(oGrid, new object[] { Keys.Escape });
                gv.FocusedRowHandle = int.MinValue + 2;
                // Once the row is dropped, focus can move again.
                Assert.Equal(int.MinValue + 2, gv.FocusedRowHandle);
                // 2 seeded rows plus 2 saved gives 4, so the refused duplicate added none.
                Assert.Equal(4, System.Convert.ToInt32(Ui.Query("SELECT COUNT(*) FROM CLASS_CHAR_DEPENDENCIES").Rows[0][0]));
                f.Close();
            });
        }
        [Fact]
        public void OlderDependenciesFormRemovesRowsSelectedOutOfOrder()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CHAR_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK; " +
                "DELETE FROM CLASS_CHAR_DEPENDENCIES; DELETE FROM CUSTOM_LOV_MSTR");
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Pump'); " +
                "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, DATA_TYPE, LOV_TYPE, FIELD_SIZE) VALUES (1, 'Type', 1, 0, 20); " +
                "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, FIELD_NAME, OBJECT_TYPE) VALUES (1, 'PTYPE', 20); " +
                "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID, IS_OBSOLETE) VALUES (1, 1, 0); " +
                "INSERT INTO CLASS_CHAR_DEPENDENCIES (ID, CLASS_ID, DEP_CHAR_IDS, CHAR_ID, VALUE, POSITION) VALUES (1, 1, '#1#', 1, 'A', 1), (2, 1, '#1#', 1, 'B', 2), (3, 1, '#1#', 1, 'C', 3)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmDependencies>();
                Ui.Field<ComboBox>(f, "cbClasses").SelectedValue = 1;
                Ui.Field<DevExpress.XtraEditors.CheckedComboBoxEdit>(f, "ccbeDependents").EditValue = "1";
                var gv = Ui.Field<DevExpress.XtraGrid.Views.BandedGrid.BandedGridView>(f, "gvDependencies");
                gv.ClearSelection();
                gv.SelectRow(2);
                // Row 2 (C) is selected before row 0 (A), so removal must not rely on selection
                // order.
                gv.SelectRow(0);
                Ui.Click(f, "btnRemove");
                var r = Ui.Query("SELECT VALUE, POSITION FROM CLASS_CHAR_DEPENDENCIES").Rows;
                // Only B is left, renumbered from position 2 to 1.
                Assert.Equal("B:1", string.Join(",", r.Cast<System.Data.DataRow>().Select(x => x[0] + ":" + x[1])));
                f.Close();
            });
        }
            [Fact]
        public void ListOfValuesPicker()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_LOV_MSTR");
            // Red and Blue are filed under class 1, and Green under class 2.
            Ui.Exec("INSERT INTO CUSTOM_LOV_MSTR (LOV_ID, CHAR_ID, CLASS_ID, LOV_VALUE, LOV_DISPLAY) VALUES (1, 1, 1, 'R', 'Red'), (2, 1, 1, 'B', 'Blue'), (3, 1, 2, 'G', 'Green')");
            Ui.Run(() =>
            {
                var oTools = Ui.Tools;
                // sLOVvalues "Red" starts with Red checked, and bDontAllowMultySelect makes the
                // checks exclusive.
                var p = new CustomProperties.frmSearchLOV(ref oTools, 1, 1, -1, -1, 0, new System.Data.DataTable(), false) { sLOVvalues = "Red", bDontAllowMultySelect = true };
                Ui.When<CustomProperties.frmSearchLOV>(s =>
                {
                    var clb = Ui.Field<CheckedListBox>(s, "clbValues");
                    // With these arguments only the class 1 values are listed, Blue before Red,
                    // and Green is absent.
                    Assert.Equal(new[] { "Blue", "Red" }, clb.Items.Cast<object>().Select(o => o.ToString()));
                    Assert.True(clb.GetItemChecked(1));
                    clb.SetItemChecked(0, true);
                    // Checking Blue unchecks Red, leaving one choice.
                    Assert.False(clb.GetItemChecked(1));
                    Ui.Click(s, "btnOK");
                });
                p.ShowDialog();
                // After OK, coDs holds just the chosen value, B.
                Assert.Equal("B", p.coDs.Tables[0].Rows.Cast<System.Data.DataRow>().Single()["LOV_VALUE"]);
            });
        }
    }
}
