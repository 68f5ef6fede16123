/*
 * Tests the two older discipline screens that keep DISCIPLINE_MSTR up to date with SQL. Each
 * screen is opened on its own, and every step is checked with a COUNT query on the table.
 * frmDisciplineMaster edits in fields under its list. frmDisciplineList does adds and updates
 * through the frmDisciplineMaintenance dialog, answered by a Ui.When handler set up before the
 * click that opens it. The tests check the code-required message, the department flag in
 * USED_IN_DOCCAT, and the refusal to delete a discipline a user refers to. They also check that an
 * update right after an add edits the row just added.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>The older discipline forms (DISCIPLINE_MSTR by SQL), each started on its own.</summary>
    public class OlderDisciplineTests
    {
        /// <summary>
        /// Reads the first column of the first row. COUNT(*) always returns one row, and
        /// Convert.ToInt64 accepts whichever integer type the provider returns for it.
        /// </summary>
        static long Count(string sql) => Convert.ToInt64(Ui.Query(sql).Rows[0][0]);

        /// <summary>
        /// Sets both the focus and the selection, as a click does, so the form finds node i
        /// whichever of the two it reads.
        /// </summary>
        static void Focus(TreeList tree, int i)
        {
            tree.FocusedNode = tree.Nodes[i];
            tree.Nodes[i].Selected = true;
        }

        [Fact]
        public void OlderDisciplineForms()
        {
            Ui.Reset();
            // The table and the test user start empty, so the counts below see only what this test
            // writes.
            Ui.Exec("DELETE FROM DISCIPLINE_MSTR");
            Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME = 'disc.user'");
            Ui.Run(() =>
            {
                // frmDisciplineMaster: fields under the list.
                var f = Ui.Open<frmDisciplineMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlDiscipline");
                Ui.Field<TextBox>(f, "txtName").Text = "Civil";
                Ui.Click(f, "btnAdd");
                // The exact list shows that an add with a name but no code raises just this one
                // message.
                Assert.Equal(new[] { "Please enter the code." }, Ui.Messages);
                Ui.Field<TextBox>(f, "txtCode").Text = "CIV";
                Ui.Click(f, "btnAdd");
                // The add writes code, name and a department flag of 1 into a single row, and the
                // tree shows it.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'CIV' AND DISPLN_NAME = 'Civil' AND USED_IN_DOCCAT = 1"));
                Assert.Equal(1, tree.Nodes.Count);

                // Selecting the discipline sets the Department box from it; the update keeps it.
                Ui.Field<CheckBox>(f, "chkDepartment").Checked = false;
                // Focusing comes after the box is cleared. The row's stored flag of 1 resets the
                // box, so the update below saves 1 again; focusing first would have saved the
                // cleared box as 0.
                Focus(tree, 0);
                Ui.Field<TextBox>(f, "txtName").Text = "Civil works";
                Ui.Click(f, "btnUpdate");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR WHERE DISPLN_NAME = 'Civil works' AND USED_IN_DOCCAT = 1"));

                // A discipline a user belongs to stays.
                Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, ORIGIN_CODE, DISPLN_CODE) VALUES ('disc.user', 'I', 'CIV')");
                Focus(tree, 0);
                Ui.Click(f, "btnDelete");
                // The refusal is the newest message, and the row count stays at 1.
                Assert.Contains("cannot be deleted", Ui.Messages[Ui.Messages.Count - 1]);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR"));
                Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME = 'disc.user'");
                // The node is still focused from the refused attempt, so the second delete needs
                // no new focus. With the user gone, it empties both the table and the tree.
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR"));
                Assert.Equal(0, tree.Nodes.Count);
                f.Close();

                // frmDisciplineList with the dialog frmDisciplineMaintenance.
                Ui.Messages.Clear();
                var l = Ui.Open<frmDisciplineList>();
                tree = Ui.Field<TreeList>(l, "xtlDiscipline");
                // The first OK has both fields empty and must stop at the code message; the second
                // OK has code and name filled and saves.
                Ui.When<frmDisciplineMaintenance>(e =>
                {
                    Ui.Click(e, "btnOk");
                    Assert.Equal(new[] { "Please enter the code." }, Ui.Messages);
                    Ui.Field<TextBox>(e, "txtCode").Text = "ELE";
                    Ui.Field<TextBox>(e, "txtName").Text = "Electrical";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(l, "btnAdd");
                // The department box was never ticked in the dialog, so the new row carries 0.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'ELE' AND DISPLN_NAME = 'Electrical' AND USED_IN_DOCCAT = 0"));
                Assert.Equal(1, tree.Nodes.Count);

                Focus(tree, 0);
                Ui.When<frmDisciplineMaintenance>(e =>
                {
                    // On update the code box is read-only and filled from the focused row; only
                    // the name and the department box change.
                    Assert.True(Ui.Field<TextBox>(e, "txtCode").ReadOnly);
                    Assert.Equal("ELE", Ui.Field<TextBox>(e, "txtCode").Text);
                    Ui.Field<TextBox>(e, "txtName").Text = "Electrical works";
                    Ui.Field<CheckBox>(e, "chkDepartment").Checked = true;
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(l, "btnUpdate");
                // Ticking the box turns the flag from 0 into 1 along with the new name.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR WHERE DISPLN_NAME = 'Electrical works' AND USED_IN_DOCCAT = 1"));

                Focus(tree, 0);
                Ui.Click(l, "btnDelete");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR"));
                l.Close();
            });
        }

        /// <summary>
        /// After an add, the update button must work on the added discipline even though the user
        /// never clicked it.
        /// </summary>
        [Fact]
        public void DisciplineListUpdateRightAfterAddEditsTheAddedRow()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM DISCIPLINE_MSTR");
            Ui.Exec("INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME, USED_IN_DOCCAT) VALUES ('CIV', 'Civil', 0)");
            Ui.Run(() =>
            {
                var l = Ui.Open<frmDisciplineList>();
                var tree = Ui.Field<TreeList>(l, "xtlDiscipline");
                // Clearing the focus first turns the move to node 0 into a real focus change,
                // whatever node the list focused when it loaded.
                tree.FocusedNode = null;
                Focus(tree, 0);
                Ui.When<frmDisciplineMaintenance>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "ELE";
                    Ui.Field<TextBox>(e, "txtName").Text = "Electrical";
                    Ui.Click(e, "btnOk");
                });
                // CIV is focused when ELE is added, so the update below would show CIV if the list
                // did not move to the new row.
                Ui.Click(l, "btnAdd");
                // Update straight away, without clicking a row: the added row is the selected one.
                Ui.When<frmDisciplineMaintenance>(e =>
                {
                    // The dialog opened by the update must show ELE, the row just added, not the
                    // CIV row focused before the add.
                    Assert.Equal("ELE", Ui.Field<TextBox>(e, "txtCode").Text);
                    Ui.Field<TextBox>(e, "txtName").Text = "Electrical works";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(l, "btnUpdate");
                // Only the ELE row carries the new name; CIV keeps 'Civil'.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'ELE' AND DISPLN_NAME = 'Electrical works'"));
                l.Close();
            });
        }
    }
}
