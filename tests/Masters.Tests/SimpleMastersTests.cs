/*
 * Runs one add, edit, search and remove cycle against each simple master list and checks each step
 * in its database table, plus an admin-rights check for print purposes and a repeated add for
 * systems. Crud drives the cycle: it empties the table, opens the list form TList, and passes to
 * Ui.When the code for the TEntry form before each click that opens it, then counts matching rows
 * with Count. Filler builds that entry code from field and button names, and Search sets the
 * look-for text, clicks search and reads back the column shown. Each test passes its own form,
 * control, table and column names and texts, and optional search and in-use steps that run between
 * the edit and the remove.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>The simple masters, each added (after an empty-field warning), edited, searched for and removed through its list.</summary>
    public class SimpleMastersTests
    {
        /// <summary>
        /// Reads the first column of the first row as a number, for example 1 when SELECT COUNT(*)
        /// finds the one added row; the query must return at least one row.
        /// </summary>
        static long Count(string sql) => Convert.ToInt64(Ui.Query(sql).Rows[0][0]);

        /// <summary>
        /// Sets both focus and selection on node i before a list button is clicked; i must be below
        /// tree.Nodes.Count, and after a search that count covers only the rows shown.
        /// </summary>
        static void Focus(TreeList tree, int i)
        {
            tree.FocusedNode = tree.Nodes[i];
            tree.Nodes[i].Selected = true;
        }

        /// <summary>Fills the entry's fields (code field, when given, from the first letters) and clicks OK.</summary>
        internal static Action<Form, string> Filler(string sText, string sOk, string sCode = null) => (e, s) =>
        {
            // The code field is filled only when one is named and it can be typed in. Its value is
            // the first three letters upper-cased, so "Cooling water" gives COO and "Fire water"
            // gives FIR, while a text under three letters, such as the empty one, is copied as it
            // is.
            if (sCode != null && Ui.Field<TextBox>(e, sCode).Enabled && !Ui.Field<TextBox>(e, sCode).ReadOnly)
                Ui.Field<TextBox>(e, sCode).Text = s.Length >= 3 ? s.Substring(0, 3).ToUpper() : s;
            Ui.Field<TextBox>(e, sText).Text = s;
            Ui.Click(e, sOk);
        };

        /// <summary>
        /// Sets the look-for text (and the criterion, when the list has one), clicks search and returns the values of
        /// column sField in the rows shown.
        /// </summary>
        internal static string[] Search(Form f, TreeList tree, string sField, string sText, string sCriterion = null, int iCriterion = 0,
            string sButton = "btnSearch", string sLookFor = "tsbCmbLookFor")
        {
            // The criterion is set before the text and the click, so the search runs on it;
            // without sCriterion the combo keeps its current choice.
            if (sCriterion != null)
                Ui.Field<ToolStripComboBox>(f, sCriterion).SelectedIndex = iCriterion;
            Ui.Field<ToolStripComboBox>(f, sLookFor).Text = sText;
            Ui.Click(f, sButton);
            // Reads the column from every root node after the click, in tree order, so the result
            // is empty when nothing matched.
            return tree.Nodes.Select(n => Convert.ToString(n.GetValue(sField))).ToArray();
        }

        /// <summary>Add (empty first: warned), edit, search (with the row shown at its end), in-use check, remove.</summary>
        internal static void Crud<TList, TEntry>(string sGrid, string sAdd, string sEdit, string sRemove, Action<Form, string> fill,
            string sTable, string sColumn, string sAdded, string sEdited, Action<TList, TreeList> inUse = null,
            Action<TList, TreeList> search = null)
            where TList : Form where TEntry : Form
        {
            // Each cycle starts from an empty table, so the counts below see only the rows this
            // cycle adds.
            Ui.Reset();
            Ui.Exec("DELETE FROM " + sTable);
            Ui.Run(() =>
            {
                var f = Ui.Open<TList>();
                var tree = Ui.Field<TreeList>(f, sGrid);
                // The entry code is given before sAdd is clicked. The first fill, with empty text,
                // must leave a warning, and the second fill, with sAdded on the same form, saves.
                Ui.When<TEntry>(e =>
                {
                    fill(e, "");
                    Assert.NotEmpty(Ui.Messages);
                    fill(e, sAdded);
                });
                Ui.Click(f, sAdd);
                // Exactly one row carries the added text, and the list shows it as its only node.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable + " WHERE " + sColumn + " = '" + sAdded + "'"));
                Assert.Equal(1, tree.Nodes.Count);

                // The edit acts on the single row, and afterwards exactly one row must hold
                // sEdited.
                Focus(tree, 0);
                Ui.When<TEntry>(e => fill(e, sEdited));
                Ui.Click(f, sEdit);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable + " WHERE " + sColumn + " = '" + sEdited + "'"));

                // The search step runs after the edit, so it sees only the edited text. It must
                // end on a search that shows that row, because the next Focus takes node 0.
                search?.Invoke(f, tree);
                // While a row refers to the master, the remove click must leave the table with its
                // one row.
                if (inUse != null)
                {
                    Focus(tree, 0);
                    inUse(f, tree);
                    Assert.Equal(1, Count("SELECT COUNT(*) FROM " + sTable));
                }
                Focus(tree, 0);
                // A Yes answer is queued before the remove click so its confirmation goes through
                // and the table ends up empty.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, sRemove);
                Assert.Equal(0, Count("SELECT COUNT(*) FROM " + sTable));
                f.Close();
            });
        }

        [Fact]
        public void ActionTypes()
        {
            // Detail rows are cleared, so only the in-use step links any detail to the type.
            Ui.Exec("DELETE FROM MOM_DETAILS");
            Crud<frmTypeofActionList, frmTypeofActionentry>("xtlTA", "btnAdd", "btnProperties", "btnRemove", Filler("txtDes", "btnOK", "txtCode"),
                "MOM_ACTION_TYPE_MASTER", "DESCR", "Review", "Review meeting", search: (f, tree) =>
                {
                    // The expected results show matching from the start of the description,
                    // ignoring case: "meeting" finds nothing in "Review meeting", while "review m"
                    // finds it.
                    Assert.Empty(Search(f, tree, "DESCR", "meeting"));
                    Assert.Equal(new[] { "Review meeting" }, Search(f, tree, "DESCR", "review m"));
                }, inUse: (f, tree) =>
                {
                    // Links a detail row to every action type, so the remove click must keep the
                    // type. The detail is deleted again so that Crud's last remove can empty the
                    // table.
                    Ui.Exec("INSERT INTO MOM_DETAILS (ACTION_TYPE_ID) SELECT ACTION_TYPE_ID FROM MOM_ACTION_TYPE_MASTER");
                    Ui.Click(f, "btnRemove");
                    Ui.Exec("DELETE FROM MOM_DETAILS");
                });
        }

        [Fact]
        public void PrintPurposes()
        {
            Crud<frmPrintPurposeList, frmPrintPurposeEntry>("xtlPrintPurpose", "btnAdd", "btnProperties", "btnRemove", Filler("txtPurpose", "bttnOK"),
                "PRINT_PURPOSE_MSTR", "PURPOSE_DESC", "For approval", "For information", search: (f, tree) =>
                {
                    Assert.Empty(Search(f, tree, "PURPOSE_DESC", "information"));
                    Assert.Equal(new[] { "For information" }, Search(f, tree, "PURPOSE_DESC", "for i"));
                });
        }

        [Fact]
        public void Comments()
        {
            Crud<frmCommentMasterList, frmCommentMasterEntry>("xtlCM", "btnAdd", "btnProperties", "btnRemove", Filler("txtComments", "bttnOK"),
                "COMMENT_MSTR", "DESCR", "Noted", "Noted, thanks", search: (f, tree) =>
                {
                    Assert.Empty(Search(f, tree, "DESCR", "thanks"));
                    Assert.Equal(new[] { "Noted, thanks" }, Search(f, tree, "DESCR", "noted"));
                });
        }

        [Fact]
        public void ActionPoints()
        {
            Ui.Exec("DELETE FROM MOM_DETAILS");
            Crud<frmActionPointList, frmActionPointEntry>("xtlActionPoint", "btnAdd", "btnProperties", "btnRemove", Filler("txtDes", "btnOk"),
                "ACTION_POINT_MASTER", "ACTION_POINT_DESC", "Send drawings", "Send drawings now", search: (f, tree) =>
                {
                    Assert.Empty(Search(f, tree, "ACTION_POINT_DESC", "drawings"));
                    Assert.Equal(new[] { "Send drawings now" }, Search(f, tree, "ACTION_POINT_DESC", "send"));
                }, inUse: (f, tree) =>
                {
                    // The detail refers to the action point by its edited text, "Send drawings
                    // now", not by an id. The remove must keep the action point, and the detail is
                    // cleared afterwards.
                    Ui.Exec("INSERT INTO MOM_DETAILS (ACT_REQ) VALUES ('Send drawings now')");
                    Ui.Click(f, "btnRemove");
                    Ui.Exec("DELETE FROM MOM_DETAILS");
                });
        }

        [Fact]
        public void ProjectPositions()
        {
            Crud<frmProjectPositionMasterList, frmProjectPositionMasterEntry>("xtlProjectPosition", "btnAdd", "btnProperties", "btnRemove",
                Filler("txtPosition", "btnOK", "txtCode"), "PROJECT_POSITION", "POSITION_NAME", "Engineer", "Senior engineer", search: (f, tree) =>
                {
                    // Code ENG (from the first name), position "Senior engineer".
                    Assert.Empty(Search(f, tree, "POSITION_NAME", "senior", "tsbCmbStatus", 0));
                    // Index 0 of tsbCmbStatus looks in the code and index 1 in the position name.
                    // "eng" matches the code ENG but not the start of "Senior engineer", and
                    // "senior" matches the name but not the code.
                    Assert.Equal(new[] { "Senior engineer" }, Search(f, tree, "POSITION_NAME", "eng", "tsbCmbStatus", 0));
                    Assert.Empty(Search(f, tree, "POSITION_NAME", "eng", "tsbCmbStatus", 1));
                    Assert.Equal(new[] { "Senior engineer" }, Search(f, tree, "POSITION_NAME", "senior", "tsbCmbStatus", 1));
                });
        }

        [Fact]
        public void PrintPurposesLeftToAdministrators()
        {
            Ui.Reset();
            // Sets the admin flag of every group the logged-in user belongs to; {0} takes 0 here
            // and 1 in the finally block.
            string sGroups = "UPDATE USER_GROUP_MSTR SET IS_ADMIN = {0} WHERE GROUP_CODE IN (SELECT GROUP_CODE FROM USERS_IN_GROUP WHERE LOGIN_NAME = '" + Ui.Tools.LoginName + "')";
            Ui.Exec(string.Format(sGroups, 0));
            try
            {
                Ui.Run(() =>
                {
                    var f = Ui.Open<frmPrintPurposeList>();
                    // Without admin rights the list offers neither adding nor removing.
                    Assert.False(Ui.Field<ToolStripButton>(f, "btnAdd").Enabled);
                    Assert.False(Ui.Field<ToolStripButton>(f, "btnRemove").Enabled);
                    f.Close();
                });
            }
            finally
            {
                // Runs even when an assertion fails and sets the flag back to 1, so other tests
                // see those groups as admin again.
                Ui.Exec(string.Format(sGroups, 1));
            }
        }

        [Fact]
        public void Systems()
        {
            Crud<frmSystemMasterList, frmSystemMasterEntry>("xtlPGM", "tbtnNew", "tbtnEdit", "tbtnRemove", Filler("txtDesc", "btnOk", "txtCode"),
                "PART_GROUP_MSTR", "GROUP_DESC", "Cooling water", "Cooling water system", search: (f, tree) =>
                {
                    // Code COO, description "Cooling water system".
                    Assert.Empty(Search(f, tree, "GROUP_DESC", "cooling", "tsCmbSearch", 0, "tbtnSearch", "tsCmbLookFor"));
                    // Index 0 of tsCmbSearch looks in the code (COO) and index 1 in the
                    // description. This list uses its own names for the search button and the
                    // look-for box.
                    Assert.Equal(new[] { "Cooling water system" }, Search(f, tree, "GROUP_DESC", "coo", "tsCmbSearch", 0, "tbtnSearch", "tsCmbLookFor"));
                    Assert.Empty(Search(f, tree, "GROUP_DESC", "water", "tsCmbSearch", 1, "tbtnSearch", "tsCmbLookFor"));
                    Assert.Equal(new[] { "Cooling water system" }, Search(f, tree, "GROUP_DESC", "cooling w", "tsCmbSearch", 1, "tbtnSearch", "tsCmbLookFor"));
                    // Each key searches and refills the search history; the typed text stays.
                    var look = Ui.Field<ToolStripComboBox>(f, "tsCmbLookFor");
                    look.Text = "";
                    // Types "coo" one character at a time by replacing the selected text of the
                    // look-for box each time.
                    foreach (char c in "coo")
                        look.ComboBox.SelectedText = c.ToString();
                    Assert.Equal("coo", look.Text);
                });
        }

        [Fact]
        public void SystemAddedAfterCancelledAdd()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM PART_GROUP_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSystemMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlPGM");
                Ui.When<frmSystemMasterEntry>(e => Filler("txtDesc", "btnOk", "txtCode")(e, "Cooling water"));
                // The first add saves "Cooling water" with code COO.
                Ui.Click(f, "tbtnNew");
                Ui.When<frmSystemMasterEntry>(e => Ui.Click(e, "btnExit"));
                // The second add is left through Exit, so it saves nothing.
                Ui.Click(f, "tbtnNew");
                // Messages from the earlier adds are dropped, so the single-message check counts
                // only the third add.
                Ui.Messages.Clear();
                Ui.When<frmSystemMasterEntry>(e => Filler("txtDesc", "btnOk", "txtCode")(e, "Fire water"));
                Ui.Click(f, "tbtnNew");
                // Only the save message; the new row is focused.
                Assert.Single(Ui.Messages);
                // "Fire water" gets code FIR through Filler, and that row has the focus rather
                // than the earlier COO row.
                Assert.Equal("FIR", tree.FocusedNode["GROUP_CODE"].ToString());
                f.Close();
            });
        }

        [Fact]
        public void ProjectTypes()
        {
            Crud<frmProjectTypeList, frmProjectTypeEntry>("xtlProjectType", "btnAdd", "btnProperties", "btnRemove", Filler("txtDesc", "btnOK"),
                "ORDER_TYPE_MSTR", "ORDER_TYPE_DESC", "Turnkey", "Turnkey plant", search: (f, tree) =>
                {
                    Assert.Empty(Search(f, tree, "ORDER_TYPE_DESC", "plant"));
                    Assert.Equal(new[] { "Turnkey plant" }, Search(f, tree, "ORDER_TYPE_DESC", "turnkey"));
                });
        }
    }
}
