/*
 * Covers three checklist pickers that other screens open, each backed by fixed rows inserted after
 * their tables are cleared. frmChklFilter is built by its two constructors and also opened by name
 * through Program.OpenForm; the caller's DataSet or DataTable receives what is ticked.
 * frmChecksinChecklist moves a checkpoint from the available tree to the selected tree and saves
 * it. frmChecklistLinking saves a genealogy level ticked for the checklist.
 */
using System.Data;
using System.Linq;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Checklist pickers other screens open: the rule-wise checklist filter, the checkpoints of a checklist, its levels.</summary>
    public class ChecklistPickerTests
    {
        [Fact]
        public void FilterShowsChecklistAndReturnsTickedItems()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // The fixture is a root checklist 9400 and its group 9401 at level 1, which holds
            // checkpoint 9402 through item 9403; the tree therefore has three rows: the root, the
            // group and the checkpoint.
            Ui.Exec("DELETE FROM CHKL_MST_HDR; DELETE FROM CHKL_MST_DTL; DELETE FROM CHECK_POINT_MASTER");
            Ui.Exec("INSERT INTO CHKL_MST_HDR (CHKL_ID, PARENT_GROUP_ID, DESCR, LEVEL, SLNO) VALUES (9400, NULL, 'CL1', 0, 1), (9401, 9400, 'Drawing checks', 1, 1)");
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION) VALUES (9402, 'Scale shown')");
            Ui.Exec("INSERT INTO CHKL_MST_DTL (CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, SLNO) VALUES (9403, 9401, 9402, 1)");
            Ui.Run(() =>
            {
                var oTools = Ui.Tools;
                var f = new frmChklFilter(ref oTools, 9400, 5);
                var t = f.oDsSel.Tables;
                // The caller supplies oDsSel with three tables, only the third having columns;
                // after OK that table holds the ticked items.
                t.Add(); t.Add();
                t.Add().Columns.AddRange(new[] { new DataColumn("CHECKLIST_ID", typeof(int)), new DataColumn("RULE_ID", typeof(int)), new DataColumn("CHECKLIST_ITEM_ID", typeof(int)) });
                f.Show();
                // DoEvents handles the messages queued by Show before the tree and its data are
                // read.
                System.Windows.Forms.Application.DoEvents();
                var tree = Ui.Field<TreeList>(f, "tl_ChklList");
                var oItems = Ui.Field<DataSet>(f, "odsChklList").Tables[0];
                Assert.Equal(3, oItems.Rows.Count);
                Assert.NotNull(tree.FindNodeByFieldValue("ITEM_DESCRIPTION", "Scale shown"));
                // Setting ICHK to 1 in the bound table ticks the group without clicking the tree.
                oItems.Select("ITEM_DESCRIPTION = 'Drawing checks'")[0]["ICHK"] = 1;
                Ui.Click(f, "btnOk");
                Assert.True(f.bClickOk);
                // Only the ticked group comes back; its checkpoint child is not added.
                Assert.Equal("Drawing checks", f.oDsSel.Tables[2].Rows.Cast<DataRow>().Single()["ITEM_DESCRIPTION"]);
                f.Close();
                // The stage and team form: the ticked checklist (a root) and its group reach the caller's table.
                var dt = new DataTable();
                // The six-argument constructor writes into the caller's table, which needs these
                // integer columns.
                foreach (var c in new[] { "CHKL_ID", "SL_NO", "CHKL_POINT_ID", "PARENT_GROUP_ID", "MAIN_CHKL_ID", "IS_CHECKED" })
                    dt.Columns.Add(c, typeof(int));
                var s = new frmChklFilter(ref oTools, 9400, 5, 7, 8, 9, ref dt);
                t = s.oDsSel.Tables;
                t.Add(); t.Add();
                t.Add().Columns.AddRange(new[] { new DataColumn("CHECKLIST_ID", typeof(int)), new DataColumn("RULE_ID", typeof(int)), new DataColumn("CHECKLIST_ITEM_ID", typeof(int)) });
                s.Show();
                System.Windows.Forms.Application.DoEvents();
                foreach (DataRow r in Ui.Field<DataSet>(s, "odsChklList").Tables[0].Select("CHECKLIST_ITEM_ID IN (9400, 9401)"))
                    r["ICHK"] = 1;
                Ui.Click(s, "btnOk");
                // Ticking both the root and the group puts both IDs in the caller's table; the
                // sort makes the comparison independent of row order.
                Assert.Equal(new[] { 9400, 9401 }, dt.Rows.Cast<DataRow>().Select(r => (int)r["CHKL_ID"]).OrderBy(i => i).ToArray());
                s.Close();
                // Started by name, it lists the first checklist.
                var g = (frmChklFilter)Program.OpenForm("frmChklFilter", oTools);
                g.Show();
                System.Windows.Forms.Application.DoEvents();
                Assert.Equal(3, Ui.Field<DataSet>(g, "odsChklList").Tables[0].Rows.Count);
                g.Close();
            });
        }
        /// <summary>
        /// Leaves a single root checklist, 9600, with no items, checkpoints or genealogy links.
        /// </summary>
        static void OneChecklist()
        {
            Ui.Exec("DELETE FROM CHKL_MST_HDR; DELETE FROM CHKL_MST_DTL; DELETE FROM CHECK_POINT_MASTER; DELETE FROM CHKL_GENEALOGY_LINK");
            Ui.Exec("INSERT INTO CHKL_MST_HDR (CHKL_ID, DESCR, LEVEL, SLNO) VALUES (9600, 'CL1', 0, 1)");
        }

        [Fact]
        public void CheckpointsPickerShowsAndSavesChoice()
        {
            Ui.Reset();
            OneChecklist();
            // The checkpoints of the List of Checkpoints.
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION) VALUES (9601, 'Scale shown'), (9602, 'Title block filled')");
            // Checkpoint 9602 is already in the checklist, so only 9601 is offered as available.
            Ui.Exec("INSERT INTO CHKL_MST_DTL (CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, WEIGHTAGE, RECURRING_TYPE, SLNO) VALUES (9603, 9600, 9602, 1, 1, 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChecksinChecklist>();
                var selected = Ui.Field<TreeList>(f, "xtlSelectedChecks");
                Assert.NotNull(selected.FindNodeByFieldValue("DESCR", "Title block filled"));
                var available = Ui.Field<TreeList>(f, "xtlAvailableChecks");
                var n = available.FindNodeByFieldValue("DESCR", "Scale shown");
                available.Selection.Clear();
                n.Selected = true;
                Ui.Click(f, "btnSelect");
                Assert.NotNull(selected.FindNodeByFieldValue("DESCR", "Scale shown"));
                Ui.Click(f, "btnOK");
                // OK saves and hides the form; the table checks run after Ui.Run returns.
                Assert.False(f.Visible);
            });
            // The added checkpoint must be saved with RECURRING_TYPE 1, beside the existing item,
            // for two rows in all.
            Assert.Single(Ui.Query("SELECT * FROM CHKL_MST_DTL WHERE CHKL_ID = 9600 AND CHK_PNT_ID = 9601 AND RECURRING_TYPE = 1").Rows);
            Assert.Equal(2, Ui.Query("SELECT * FROM CHKL_MST_DTL WHERE CHKL_ID = 9600").Rows.Count);
        }

        [Fact]
        public void LevelsPickerShowsAndSavesChoice()
        {
            Ui.Reset();
            OneChecklist();
            // Level 9601 is a root genealogy level; this ID is unrelated to checkpoint 9601, which
            // sits in another table.
            Ui.Exec("DELETE FROM GENEALOGY WHERE GENO_KEY = 9601; INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION) VALUES (9601, NULL, 0, 0, 'L1', 'Line 1')");
            var key = 9601;
            Ui.Run(() =>
            {
                var f = Ui.Open<frmChecklistLinking>();
                var tree = Ui.Field<TreeList>(f, "xtlExplorer");
                Assert.NotNull(tree.FindNodeByFieldValue("GENO_KEY", key));
                // Rows.Find needs a primary key on GENEALOGIES; setting SELECTION to 1 ticks the
                // level in the data.
                Ui.Field<DataSet>(f, "oDsGenealogy").Tables["GENEALOGIES"].Rows.Find(key)["SELECTION"] = 1;
                Ui.Click(f, "btnOK");
                Assert.False(f.Visible);
            });
            Assert.Single(Ui.Query("SELECT * FROM CHKL_GENEALOGY_LINK WHERE CHKL_ID = 9600 AND GENO_KEY = " + key).Rows);
        }
    }
}
