using System.Data;
using System.Linq;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Checklist pickers other screens open: the rule-wise checklist filter.</summary>
    public class ChecklistPickerTests
    {
        [Fact]
        public void FilterShowsChecklistAndReturnsTickedItems()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM CHKL_MST_HDR; DELETE FROM CHKL_MST_DTL; DELETE FROM CHECK_POINT_MASTER");
            Ui.Exec("INSERT INTO CHKL_MST_HDR (CHKL_ID, PARENT_GROUP_ID, DESCR, LEVEL, SLNO) VALUES (9400, NULL, 'CL1', 0, 1), (9401, 9400, 'Drawing checks', 1, 1)");
            Ui.Exec("INSERT INTO CHECK_POINT_MASTER (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION) VALUES (9402, 'Scale shown')");
            Ui.Exec("INSERT INTO CHKL_MST_DTL (CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, SLNO) VALUES (9403, 9401, 9402, 1)");
            Ui.Run(() =>
            {
                var oTools = Ui.Tools;
                var f = new frmChklFilter(ref oTools, 9400, 5);
                var t = f.oDsSel.Tables;
                t.Add(); t.Add();
                t.Add().Columns.AddRange(new[] { new DataColumn("CHECKLIST_ID", typeof(int)), new DataColumn("RULE_ID", typeof(int)), new DataColumn("CHECKLIST_ITEM_ID", typeof(int)) });
                f.Show();
                System.Windows.Forms.Application.DoEvents();
                var tree = Ui.Field<TreeList>(f, "tl_ChklList");
                var oItems = Ui.Field<DataSet>(f, "odsChklList").Tables[0];
                Assert.Equal(3, oItems.Rows.Count);
                Assert.NotNull(tree.FindNodeByFieldValue("ITEM_DESCRIPTION", "Scale shown"));
                oItems.Select("ITEM_DESCRIPTION = 'Drawing checks'")[0]["ICHK"] = 1;
                Ui.Click(f, "btnOk");
                Assert.True(f.bClickOk);
                Assert.Equal("Drawing checks", f.oDsSel.Tables[2].Rows.Cast<DataRow>().Single()["ITEM_DESCRIPTION"]);
                f.Close();
            });
        }
    }
}
