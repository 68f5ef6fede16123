/*
 * Exercises the distribution list forms. One test builds a list from picked users, a user group
 * and document levels, edits it with the change pushed to a project that uses it, and deletes it.
 * A second test checks the empty-input messages and a duplicate code. Setup seeds two users, one
 * group holding both, and DP_LEVEL_DOC rows 3 and 4. Each picker dialog is answered by Tick, and
 * each entry form by a handler registered before the click that opens it. Results are read back
 * from the database and from the list tree.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Distribution lists: added with users and a group, edited and applied to projects, removed; input checks.</summary>
    public class DistributionListTests
    {
        /// <summary>
        /// Deletes come before inserts so each run starts from the same rows. User ids 901 and 902,
        /// group 901 and level keys 3 and 4 are relied on by the assertions and by the project row
        /// inserted later.
        /// </summary>
        const string Setup = "DELETE FROM DISTRIBUTION_LIST_MSTR; DELETE FROM DISTRIBUTION_LIST_USERS; DELETE FROM DISTRIBUTION_LIST_GROUP; "
            + "DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME IN ('dlu1', 'dlu2'); DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('dlu1', 'dlu2'); "
            + "DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE = 901; DELETE FROM DP_LEVEL_DOC WHERE GENO_KEY IN (3, 4); INSERT INTO DP_LEVEL_DOC (GENO_KEY) VALUES (3), (4); "
            + "INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME, USERDISABLED, IS_DELETED) VALUES (901, 'dlu1', 'Dora Lee', 0, 0), (902, 'dlu2', 'Dan Lund', 0, 0); "
            + "INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND) VALUES (901, 'Reviewers', 0); "
            + "INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME) VALUES (901, 'dlu1'), (901, 'dlu2')";

        /// <summary>
        /// Ticks the __SELECTED cell of every grid row in which any cell's formatted text equals
        /// one of the given texts, then confirms with OK. Matching on text finds a row whichever
        /// column shows the name. A text that matches no row ticks nothing, so a misspelt name
        /// shows up only in the later assertions.
        /// </summary>
        static void Tick(Form f, params string[] saTexts)
        {
            var grid = Ui.Field<DataGridView>(f, "grdRows");
            foreach (DataGridViewRow r in grid.Rows)
                if (r.Cells.Cast<DataGridViewCell>().Any(c => saTexts.Contains(c.FormattedValue as string)))
                    r.Cells["__SELECTED"].Value = true;
            Ui.Click(f, "btnOK");
        }

        [Fact]
        public void AddEditApplyRemove()
        {
            Ui.Reset();
            Ui.Exec(Setup);
            Ui.Run(() =>
            {
                var f = Ui.Open<frmDistributionList>();
                var tree = Ui.Field<TreeList>(f, "xtlDistList");

                Ui.When<frmDistributionListMaster>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "DL1";
                    Ui.Field<TextBox>(e, "txtDes").Text = "Design team";
                    // The picker handlers are registered inside the entry handler because the
                    // pickers open from buttons on the entry form, not on the list.
                    Ui.When<Search.frmUserList>(u => Tick(u, "Dora Lee", "Dan Lund"));
                    Ui.Click(e, "btnUser");
                    Ui.When<Utilities.frmGroupList>(g => Tick(g, "Reviewers"));
                    Ui.Click(e, "btnUserGroup");
                    // The genealogy picker offers the document levels a list is saved to (DP_LEVEL_DOC) only.
                    Ui.When<Utilities.frmDocGenealogy>(g =>
                    {
                        var rows = Ui.Field<DataGridView>(g, "grdRows").Rows.Cast<DataGridViewRow>().ToList();
                        // Only the two seeded levels are offered, in the order 3 then 4; both are
                        // then ticked by their genealogy text.
                        Assert.Equal("3,4", string.Join(",", rows.Select(r => ((System.Data.DataRowView)r.DataBoundItem)["GENO_KEY"])));
                        Tick(g, rows.Select(r => (string)r.Cells["GENEALOGY_STRING"].FormattedValue).ToArray());
                    });
                    Ui.Field<TabControl>(e, "tabControl1").SelectedIndex = 1;
                    Ui.Click(e, "btnGenoAdd");
                    Ui.Click(e, "btnOk");
                    // Each group needs its user type (To, Cc, ...), chosen in the group grid.
                    Assert.Equal("Please select the user type for every user and group.", Ui.Messages.Last());
                    // Setting USER_TYPE to 1 directly in the bound group table meets the user-type
                    // check, so this second OK saves.
                    Ui.Field<System.Data.DataSet>(e, "oDsGroups").Tables[0].Rows[0]["USER_TYPE"] = 1;
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(1, tree.Nodes.Count);
                // The list id is generated on save, so it is read back by code. It is then used to
                // check the rows saved under it: two users, group 901, and the two levels 3 and 4.
                var id = Ui.Query("SELECT DIST_LIST_ID FROM DISTRIBUTION_LIST_MSTR WHERE DIST_LIST_CODE = 'DL1'").Rows[0][0];
                Assert.Equal(2, Ui.Query("SELECT * FROM DISTRIBUTION_LIST_USERS WHERE DIST_LIST_ID = " + id).Rows.Count);
                Assert.Equal(901, Ui.Query("SELECT GROUP_CODE FROM DISTRIBUTION_LIST_GROUP WHERE DIST_LIST_ID = " + id).Rows[0][0]);
                Assert.Equal(2, Ui.Query("SELECT * FROM DP_LEVEL_DOC WHERE DIST_LIST_ID = " + id).Rows.Count);

                // A project took the list for its transmittal type TT1; the change is applied to it.
                Ui.Exec("DELETE FROM ORDER_MASTER WHERE ORDER_ID = 901; DELETE FROM DISTRIBUTION_LIST_ORDER_GROUP; "
                    + "INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_STATUS) VALUES (901, 901, 'Plant 1', 0); "
                    + "INSERT INTO DISTRIBUTION_LIST_ORDER_GROUP (ORDER_ID, TRANS_TYPE_CODE, DIST_LIST_ID, GROUP_CODE, USER_TYPE) VALUES (901, 'TT1', " + id + ", 901, 1)");
                // The edit form opens on the focused node; this list's Edit does not need the node
                // selected as well.
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmDistributionListMaster>(e =>
                {
                    // The group's user type goes from 1 to 0. With chkApplyChanges ticked, the
                    // save also rewrites the project's DISTRIBUTION_LIST_ORDER_GROUP row, which is
                    // asserted below to hold 0.
                    Ui.Field<System.Data.DataSet>(e, "oDsGroups").Tables[0].Rows[0]["USER_TYPE"] = 0;
                    // A saved list keeps its code, so the edit form shows the code box disabled.
                    Assert.False(Ui.Field<TextBox>(e, "txtCode").Enabled);
                    Ui.Field<TextBox>(e, "txtDes").Text = "Design and review team";
                    Ui.Field<CheckBox>(e, "chkApplyChanges").Checked = true;
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Design and review team", Ui.Query("SELECT DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR WHERE DIST_LIST_ID = " + id).Rows[0][0]);
                Assert.Equal(2, Ui.Query("SELECT * FROM DISTRIBUTION_LIST_USERS WHERE DIST_LIST_ID = " + id).Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT USER_TYPE FROM DISTRIBUTION_LIST_ORDER_GROUP WHERE ORDER_ID = 901").Rows[0][0]);
                // The project rows go first, so the delete below runs with no project using the
                // list.
                Ui.Exec("DELETE FROM ORDER_MASTER WHERE ORDER_ID = 901; DELETE FROM DISTRIBUTION_LIST_ORDER_GROUP");

                tree.FocusedNode = tree.Nodes[0];
                // No answer is queued here; the delete removes the list and also its user rows, as
                // the next checks show.
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM DISTRIBUTION_LIST_MSTR").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM DISTRIBUTION_LIST_USERS").Rows.Count);
                Assert.Equal(0, tree.Nodes.Count);
                f.Close();
            });
        }

        [Fact]
        public void EmptyInputWarnedAndDuplicateCodeRefused()
        {
            Ui.Reset();
            // List 950 already has code DL1, so entering DL1 again is the duplicate case.
            Ui.Exec(Setup + "; INSERT INTO DISTRIBUTION_LIST_MSTR (DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC) VALUES (950, 'DL1', 'First')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmDistributionList>();
                Ui.When<frmDistributionListMaster>(e =>
                {
                    // The OK clicks each fail one check in turn. First the code is empty, then the
                    // description is empty. Then, once a description and one user are given, DL1
                    // is a duplicate. e.Close leaves without saving, which gives exactly the three
                    // messages asserted below.
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtCode").Text = "DL1";
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtDes").Text = "Second";
                    Ui.When<Search.frmUserList>(u => Tick(u, "Dora Lee"));
                    Ui.Click(e, "btnUser");
                    Ui.Click(e, "btnOk");
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(new[] { "Please enter the distribution list code.", "Please enter the description.",
                    "This name already exists. Please enter another one." }, Ui.Messages.ToArray());
                // Only the seeded list remains, so none of the refused saves wrote a row.
                Assert.Equal(1, Ui.Query("SELECT * FROM DISTRIBUTION_LIST_MSTR").Rows.Count);
                f.Close();
            });
        }
    }
}
