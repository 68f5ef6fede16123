/*
 * Runs the unit-of-measure list and entry forms through the shared create, edit and remove
 * routine, then checks the list's search against the saved record.
 */
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Units of measure, saved through the web API (Master/ManageMaster).</summary>
    public class UnitOfMeasureTests
    {
        [Fact]
        public void UnitsOfMeasure()
        {
            // Saving goes through the web API, so it must be listening first; repeat calls return
            // at once.
            Ui.StartWebApi();
            SimpleMastersTests.Crud<frmUOMMasterList, frmUOMMasterEntry>("xtlUOM", "btnAdd", "btnProperties", "btnRemove", (e, s) =>
                {
                    // The code box is set only while editable, and an empty s blanks it along with
                    // the name.
                    if (Ui.Field<TextBox>(e, "txtCode").Enabled && !Ui.Field<TextBox>(e, "txtCode").ReadOnly)
                        Ui.Field<TextBox>(e, "txtCode").Text = s == "" ? "" : "KG";
                    Ui.Field<TextBox>(e, "txtName").Text = s;
                    Ui.Click(e, "btnOK");
                }, "UOM_MSTR", "UOM", "Kilogram", "Kilogramme", search: (f, tree) =>
                {
                    // Code KG, description "Kilogramme".
                    Assert.Empty(SimpleMastersTests.Search(f, tree, "UOM", "kilo", "tsbCmbStatus", 0));
                    // With status index 0 "kg" matches and "kilo" does not, so index 0 searches
                    // the code; index 1 reverses this and searches the description.
                    Assert.Equal(new[] { "Kilogramme" }, SimpleMastersTests.Search(f, tree, "UOM", "kg", "tsbCmbStatus", 0));
                    Assert.Empty(SimpleMastersTests.Search(f, tree, "UOM", "kg", "tsbCmbStatus", 1));
                    Assert.Equal(new[] { "Kilogramme" }, SimpleMastersTests.Search(f, tree, "UOM", "kilo", "tsbCmbStatus", 1));
                });
        }
    }
}
