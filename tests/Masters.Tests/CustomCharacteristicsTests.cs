using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Custom characteristics: classes, characteristics, links, security and dependencies.</summary>
    public class CustomCharacteristicsTests
    {
        static void Name(frmCustomClassMasterEntry e, string sName)
        {
            Ui.Field<TextBox>(e, "txtClassName").Text = sName;
            Ui.Click(e, "btnOK");
        }

        [Fact]
        public void ClassAddRenameSearchRemove()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM CUSTOM_CLASS_MSTR; DELETE FROM CUSTOM_CLASS_CHAR_MSTR; DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK");
            Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Valve')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomClassMaster>();
                var tree = Ui.Field<TreeList>(f, "xtlClassType");
                Assert.Equal(1, tree.Nodes.Count);

                Ui.When<frmCustomClassMasterEntry>(e =>
                {
                    Name(e, "");
                    Name(e, "valve");
                    Assert.Equal(2, Ui.Messages.Count);
                    Name(e, "Pump");
                });
                Ui.Click(f, "btnNewCLass");
                Assert.Equal(2, tree.Nodes.Count);
                Assert.Equal(2, Ui.Query("SELECT CLASS_ID FROM CUSTOM_CLASS_MSTR WHERE CLASS_NAME = 'Pump'").Rows[0][0]);

                tree.FocusedNode = tree.FindNodeByFieldValue("CLASS_NAME", "Pump");
                tree.FocusedNode.Selected = true;
                Ui.When<frmCustomClassMasterEntry>(e =>
                {
                    Assert.Equal("Pump", Ui.Field<TextBox>(e, "txtClassName").Text);
                    Name(e, "Pumps");
                });
                Ui.Click(f, "btnUpdateClass");
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_NAME = 'Pumps'").Rows.Count);

                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "pu";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                // A class with characteristics stays; one with only object links goes with its links.
                Ui.Exec("INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (2, 7); INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE) VALUES (2, 20)");
                tree.FocusedNode = tree.Nodes[0];
                tree.FocusedNode.Selected = true;
                Ui.Messages.Clear();
                Ui.Click(f, "btnRemoveClass");
                Assert.Equal(1, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 2").Rows.Count);
                Ui.Exec("DELETE FROM CUSTOM_CLASS_CHAR_MSTR");
                Ui.Click(f, "btnRemoveClass");
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 2").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOM_OBJ_TYPE_CLASS_LINK").Rows.Count);
                f.Close();
            });
        }
    }
}
