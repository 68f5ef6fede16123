using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Part and BOM masters (issue 17): part types, shapes, sources, plants, plant attributes, BOM groups and usages, conversion types, sub-item series.</summary>
    public class PartBomTests
    {
        static string Scalar(string sSql)
        {
            var t = Ui.Query(sSql);
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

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

                Ui.Messages.Clear();
                Ui.When<frmBOMGroupMasterEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "g1";
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Again";
                    Ui.Click(e, "btnOK");
                    Assert.Contains(Ui.Messages, m => m.Contains("exists"));
                    Ui.Click(e, "btnCancel");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM BOM_GROUP_MSTR"));

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmBOMGroupMasterEntry>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Group one"; Ui.Click(e, "btnOK"); });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Group one", Scalar("SELECT BOM_GROUP_DESC FROM BOM_GROUP_MSTR WHERE BOM_GROUP = 'G1'"));

                Search(f, "ZZ", "btnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Search(f, "G", "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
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
                    Ui.Field<TextBox>(e, "txtCode").Text = "PT1";
                    Ui.Click(e, "btnSave");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtDesc").Text = "Plate";
                    Ui.Field<CheckBox>(e, "chkIsAssembly").Checked = true;
                    Ui.Click(e, "btnSave");
                });
                Ui.Click(f, "tbtnNew");
                Assert.Equal("YES", Scalar("SELECT IS_ASSEMBLY FROM PART_TYPE_MASTER WHERE PART_TYPE_CODE = 'PT1'"));
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.When<frmPartTypeMaster>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Steel plate"; Ui.Click(e, "btnSave"); });
                Ui.Click(f, "tbtnEdit");
                Assert.Equal("Steel plate", Scalar("SELECT PART_TYPE_DESC FROM PART_TYPE_MASTER"));

                Search(f, "QQ", "tbtnSearch");
                Assert.Equal(0, tree.Nodes.Count);
                Search(f, "PT", "tbtnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                Ui.Exec("INSERT INTO PART_MASTER (PART_TYPE_ID) SELECT PART_TYPE_ID FROM PART_TYPE_MASTER");
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Messages.Clear();
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "tbtnRemove");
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
                Assert.True(Ui.Field<TreeList>(f, "xtlSubItem").Nodes.Count > 1);
                f.Close();
                var tools = Ui.Tools;
                var s = new frmSubItemSeries(ref tools, 1);
                s.Show();
                Application.DoEvents();
                var tree = Ui.Field<TreeList>(s, "xtlSubItemSeries");
                Ui.When<frmSubItemSeriesEntry>(e =>
                {
                    Ui.Click(e, "btnOk");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(e, "txtExternalSeries").Text = "S1";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(s, "btnAdd");
                Assert.Equal("S1", Scalar("SELECT EXTERNAL_SERIES_ID FROM SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_VAL = 1"));
                Assert.Equal(1, tree.Nodes.Count);

                Ui.Messages.Clear();
                Ui.When<frmSubItemSeriesEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtExternalSeries").Text = "S1";
                    Ui.Click(e, "btnOk");
                    Assert.NotEmpty(Ui.Messages);
                    Ui.Click(e, "btnExit");
                });
                Ui.Click(s, "btnAdd");
                Assert.Equal("1", Scalar("SELECT COUNT(*) FROM SUB_ITEM_SERIES_MASTER"));

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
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
                Ui.Field<TextBox>(f, "txtCode").Text = "p1";
                Ui.Field<TextBox>(f, "txtName").Text = "Other";
                Ui.Click(f, "btnSave");
                Assert.Contains(Ui.Messages, m => m.Contains("exists"));
                Ui.Click(f, "btnCancel");

                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Click(f, "tsbEdit");
                Ui.Field<TextBox>(f, "txtName").Text = "North works";
                Ui.Click(f, "btnSave");
                Assert.Equal("North works", Scalar("SELECT PLANT_NAME FROM PLANT_MASTER"));

                Ui.Field<ToolStripTextBox>(f, "tsSearch").Text = "south";
                Ui.Click(f, "tsbSearch");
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
    }
}
