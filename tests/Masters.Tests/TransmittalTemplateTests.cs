using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Transmittal templates: listed with their module and searched; New, Edit and Remove are made in the web.</summary>
    public class TransmittalTemplateTests
    {
        [Fact]
        public void ListedSearchedChangesInWeb()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM TRANSMITTAL_TEMPLATE; INSERT INTO TRANSMITTAL_TEMPLATE (TEMPLATE_ID, TEMPLATE_NAME, OBJECT_TYPE) VALUES "
                + "(1, 'Cover sheet', 9), (2, 'Letter', 13), (3, 'Memo', 5)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransmittalTemplate>();
                var tree = Ui.Field<DevExpress.XtraTreeList.TreeList>(f, "xtlTransTemplate");
                Assert.Equal(3, tree.Nodes.Count);
                // The list query passes object type 13 (transmittals) and 9 (meetings) through and
                // turns any other into -1; the module column names them.
                Assert.Equal(new[] { "Cover sheet:Meetings", "Letter:Transmittal", "Memo:Other" },
                    tree.Nodes.Select(n => n["TEMPLATE_NAME"] + ":" + n.GetDisplayText("OBJECT_TYPE")).OrderBy(x => x).ToArray());
                Ui.Click(f, "tbtnNew");
                Ui.Click(f, "tbtnEdit");
                Ui.Click(f, "tbtnRemove");
                Assert.Equal(3, Ui.Messages.Count(m => m == "Facility available in web"));
                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "cov";
                Ui.Click(f, "tbtnSearch");
                Assert.Equal(1, tree.Nodes.Count);
                Assert.Equal("Cover sheet", tree.Nodes[0]["TEMPLATE_NAME"]);
                f.Close();
            });
        }
    }
}
