/*
 * Drives the discipline list form against a running web API and the DISCIPLINE_MSTR table. A
 * discipline is added, renamed and removed, and after each step both the table and the list's tree
 * are checked. The handler given to Ui.When drives the entry form that the next button click on
 * the list opens. Fill types into that entry form and presses OK.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Disciplines saved through the web API (Master/ManageMaster), and the older discipline forms over SQL.</summary>
    public class DisciplineTests
    {
        static void Fill(frmDisciplineMasterEntry f, string sCode, string sName)
        {
            // A null code leaves the code box as it is; the edit step passes null so that only the
            // name changes.
            if (sCode != null)
                Ui.Field<TextBox>(f, "txtCode").Text = sCode;
            Ui.Field<TextBox>(f, "txtName").Text = sName;
            Ui.Click(f, "btnOK");
        }

        [Fact]
        public void AddEditRemoveThroughWebApi()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM DISCIPLINE_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmDisciplineMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlDiscipline");
                Ui.When<frmDisciplineMasterEntry>(e =>
                {
                    // An empty code is refused with exactly one message and the form stays open,
                    // so the second Fill on the same form can save CIV.
                    Fill(e, "", "Civil");
                    Assert.Equal(new[] { "Please enter the discipline code." }, Ui.Messages);
                    Fill(e, "CIV", "Civil");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Civil", Ui.Query("SELECT DISPLN_NAME FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'CIV'").Rows[0][0]);
                Assert.Equal(1, tree.Nodes.Count);

                // Properties and Remove both act on the focused and selected node, so both are set
                // before each click.
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.When<frmDisciplineMasterEntry>(e => Fill(e, null, "Civil works"));
                Ui.Click(f, "btnProperties");
                Assert.Equal("Civil works", Ui.Query("SELECT DISPLN_NAME FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'CIV'").Rows[0][0]);

                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                // The queued "Yes" answers the removal confirmation; without it the row is not
                // expected to go.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM DISCIPLINE_MSTR").Rows.Count);
                Assert.Equal(0, tree.Nodes.Count);
                f.Close();
            });
        }
    }
}
