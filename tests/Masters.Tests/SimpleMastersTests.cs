using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Issue 8: the simple masters, each added (after an empty-field warning), edited and removed through its list.</summary>
    public class SimpleMastersTests
    {
        static long Count(string sql) => Convert.ToInt64(Ui.Query(sql).Rows[0][0]);

        static void Focus(TreeList tree, int i)
        {
            tree.FocusedNode = tree.Nodes[i];
            tree.Nodes[i].Selected = true;
        }

        /// <summary>Fills the entry's fields (code field, when given, from the first letters) and clicks OK.</summary>
        internal static Action<Form, string> Filler(string sText, string sOk, string sCode = null) => (e, s) =>
        {
            if (sCode != null && Ui.Field<TextBox>(e, sCode).Enabled && !Ui.Field<TextBox>(e, sCode).ReadOnly)
                Ui.Field<TextBox>(e, sCode).Text = s.Length >= 3 ? s.Substring(0, 3).ToUpper() : s;
            Ui.Field<TextBox>(e, sText).Text = s;
            Ui.Click(e, sOk);
        };

        /// <summary>Add (empty first: warned), edit, remove; returns the open list for more checks before it closes.</summary>
        internal static void Crud<TList, TEntry>(string sGrid, string sAdd, string sEdit, string sRemove, Action<Form, string> fill,
            string sTable, string sColumn, string sAdded, string sEdited, Action<TList, TreeList> inUse = null)
            where TList : Form where TEntry : Form
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM " + sTable);
            Ui.Run(() =>
            {
                var f = Ui.Open<TList>();
                var tree = Ui.Field<TreeList>(f, sGrid);
                Ui.When<TEntry>(e =>
                {
                    fill(e, "");
                    Assert.NotEmpty(Ui.Messages);
                    fill(e, sAdded);
                });
                Ui.Click(f, sAdd);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable + " WHERE " + sColumn + " = '" + sAdded + "'"));
                Assert.Equal(1, tree.Nodes.Count);

                Focus(tree, 0);
                Ui.When<TEntry>(e => fill(e, sEdited));
                Ui.Click(f, sEdit);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable + " WHERE " + sColumn + " = '" + sEdited + "'"));

                if (inUse != null)
                {
                    Focus(tree, 0);
                    inUse(f, tree);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable));
                }
                Focus(tree, 0);
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, sRemove);
                Assert.Equal(0, Count("SELECT COUNT(*) FROM " + sTable));
                f.Close();
            });
        }

        [Fact]
        public void ActionTypes()
        {
            Ui.Exec("DELETE FROM MOM_DETAILS");
            Crud<frmTypeofActionList, frmTypeofActionentry>("xtlTA", "btnAdd", "btnProperties", "btnRemove", Filler("txtDes", "btnOK", "txtCode"),
                "MOM_ACTION_TYPE_MASTER", "DESCR", "Review", "Review meeting", (f, tree) =>
                {
                    Ui.Exec("INSERT INTO MOM_DETAILS (ACTION_TYPE_ID) SELECT ACTION_TYPE_ID FROM MOM_ACTION_TYPE_MASTER");
                    Ui.Click(f, "btnRemove");
                    Ui.Exec("DELETE FROM MOM_DETAILS");
                });
        }

        [Fact]
        public void PrintPurposes()
        {
            Crud<frmPrintPurposeList, frmPrintPurposeEntry>("xtlPrintPurpose", "btnAdd", "btnProperties", "btnRemove", Filler("txtPurpose", "bttnOK"),
                "PRINT_PURPOSE_MSTR", "PURPOSE_DESC", "For approval", "For information");
        }

        [Fact]
        public void Comments()
        {
            Crud<frmCommentMasterList, frmCommentMasterEntry>("xtlCM", "btnAdd", "btnProperties", "btnRemove", Filler("txtComments", "bttnOK"),
                "COMMENT_MSTR", "DESCR", "Noted", "Noted, thanks");
        }

        [Fact]
        public void ActionPoints()
        {
            Ui.Exec("DELETE FROM MOM_DETAILS");
            Crud<frmActionPointList, frmActionPointEntry>("xtlActionPoint", "btnAdd", "btnProperties", "btnRemove", Filler("txtDes", "btnOk"),
                "ACTION_POINT_MASTER", "ACTION_POINT_DESC", "Send drawings", "Send drawings now", (f, tree) =>
                {
                    Ui.Exec("INSERT INTO MOM_DETAILS (ACT_REQ) VALUES ('Send drawings now')");
                    Ui.Click(f, "btnRemove");
                    Ui.Exec("DELETE FROM MOM_DETAILS");
                });
        }

        [Fact]
        public void ProjectPositions()
        {
            Crud<frmProjectPositionMasterList, frmProjectPositionMasterEntry>("xtlProjectPosition", "btnAdd", "btnProperties", "btnRemove",
                Filler("txtPosition", "btnOK", "txtCode"), "PROJECT_POSITION", "POSITION_NAME", "Engineer", "Senior engineer");
        }

        [Fact]
        public void Systems()
        {
            Crud<frmSystemMasterList, frmSystemMasterEntry>("xtlPGM", "tbtnNew", "tbtnEdit", "tbtnRemove", Filler("txtDesc", "btnOk", "txtCode"),
                "PART_GROUP_MSTR", "GROUP_DESC", "Cooling water", "Cooling water system");
        }

        [Fact]
        public void ProjectTypes()
        {
            Crud<frmProjectTypeList, frmProjectTypeEntry>("xtlProjectType", "btnAdd", "btnProperties", "btnRemove", Filler("txtDesc", "btnOK"),
                "ORDER_TYPE_MSTR", "ORDER_TYPE_DESC", "Turnkey", "Turnkey plant");
        }
    }
}
