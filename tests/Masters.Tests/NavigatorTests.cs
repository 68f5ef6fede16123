/*
 * Tests the masters navigator: the grid lists master entries grouped by section, and focusing an
 * entry's row puts that master's list form, docked, in front in panel1. A group row, or an entry
 * the user may not view, leaves the section picture in front. Select and Front are the two shared
 * steps. Select focuses a row by its Name value the way a click would. Front reads which control
 * panel1 shows on top. Each test starts a fresh UI run with the web API started, so the
 * integration sections are present.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Masters.Tests
{
    /// <summary>The navigator: its entries by section, the form of a selected entry docked in its panel, the section picture.</summary>
    public class NavigatorTests
    {
        /// <summary>Selects the entry of that name as a click on its row does.</summary>
        static void Select(frmMasters f, string sName)
        {
            // The grid view is reached through its field, so the same focusing code serves every
            // test that picks an entry by name.
            var view = Ui.Field<GridView>(f, "gridView1");
            // Row handles from 0 to DataRowCount - 1 address the data rows in display order. First
            // throws InvalidOperationException when no row has that Name, so a misspelt entry
            // fails the test here rather than later.
            int h = Enumerable.Range(0, view.DataRowCount).First(i => (string)view.GetDataRow(i)["Name"] == sName);
            view.FocusedRowHandle = h;
            // Pumps the queued window messages so that the navigator's reaction to the focus
            // change has run before the caller inspects panel1.
            Application.DoEvents();
        }

        /// <summary>
        /// In WinForms, index 0 of a Controls collection is the top of the z-order, so this is the
        /// control the navigator has brought forward.
        /// </summary>
        static Control Front(frmMasters f)
        {
            return Ui.Field<Panel>(f, "panel1").Controls[0];
        }

        [Fact]
        public void ListsEntriesAndOpensTheSelectedOne()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMasters>();
                var view = Ui.Field<GridView>(f, "gridView1");
                // The grid's DataSource is read as a DataTable; the cast throws if the navigator
                // binds anything else.
                var rows = ((DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gridControl1").DataSource).Rows.Cast<DataRow>();
                // The seed turns the part, BOM, records and ideation integrations on: their sections are listed too.
                Assert.Equal(64, rows.Count());
                foreach (string s in new[] { "Resources", "Document", "Part", "Product Structure", "CRMS", "Ideation" })
                    Assert.Contains(rows, r => (string)r["Section"] == s);
                // Only the Name column may be visible. Section is present in each row (checked
                // above) but does not show as a column.
                Assert.Equal(new[] { "Name" }, view.Columns.Where(c => c.Visible).Select(c => c.FieldName));

                Select(f, "Customers");
                // A Form can only be added to another control's Controls when TopLevel is false,
                // and Fill makes it take the whole panel. The next assertions check both, and the
                // type of the embedded list.
                var oForm = Assert.IsAssignableFrom<Form>(Front(f));
                Assert.IsType<frmCustomerListNew>(oForm);
                Assert.False(oForm.TopLevel);
                Assert.Equal(DockStyle.Fill, oForm.Dock);
                // The caption is the navigator's title, " - ", and the selected entry's name.
                Assert.Equal("Masters - Customers", f.Text);

                // Switching entries must replace the front control each time, not leave the
                // earlier form on top.
                Select(f, "BOM Group Master");
                Assert.IsType<frmBOMGroupMasterList>(Front(f));
                Select(f, "Item Class Master");
                Assert.IsType<CertificationBreakdownStructure.frmItemClassMaster>(Front(f));

                // A section row brings its picture forward.
                view.FocusedRowHandle = -1;
                // In a DevExpress GridView, group rows have negative handles, so -1 is a section
                // row; the pump lets the navigator react before the picture check.
                Application.DoEvents();
                Assert.Same(Ui.Field<PictureBox>(f, "PBimages"), Front(f));
                // Nothing shown in this walk through the navigator may have raised a message.
                Assert.Empty(Ui.Messages);
                f.Close();
            });
        }

        /// <summary>The action point list in the navigator hands its picks to the navigator's table: no false warning.</summary>
        [Fact]
        public void ActionPointsWithoutFalseWarning()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // Both tables start empty, so the tree holds exactly the two action points added
            // below, which the count of 2 relies on.
            Ui.Exec("DELETE FROM MOM_DETAILS; DELETE FROM ACTION_POINT_MASTER");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMasters>();
                Select(f, "Action Point Master");
                var l = (frmActionPointList)Front(f);
                var tree = Ui.Field<DevExpress.XtraTreeList.TreeList>(l, "xtlActionPoint");
                foreach (string s in new[] { "Check drawings", "Issue minutes" })
                {
                    // Ui.When is set up before the click that opens the entry dialog. Since C# 5
                    // the foreach variable is fresh in each pass, so each handler types its own
                    // description.
                    Ui.When<frmActionPointEntry>(e => { Ui.Field<TextBox>(e, "txtDes").Text = s; Ui.Click(e, "btnOk"); });
                    Ui.Click(l, "btnAdd");
                }
                // Focus and selection are both set on the first node, as a click would leave them,
                // before the search and clear run against it.
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.Click(l, "btnSearch");
                Ui.Click(l, "tsbClear");
                // After the clear the list shows both added points again, and the list must not
                // have asked for a selection.
                Assert.Equal(2, tree.Nodes.Count);
                Assert.DoesNotContain("Please select a record from the list.", Ui.Messages);
                f.Close();
            });
        }

        /// <summary>
        /// A user whose only group is neither vendor nor admin and has no USER_GROUP_ACCESS rows
        /// must not get the Vendors form.
        /// </summary>
        [Fact]
        public void UserWithoutViewRightKeepsThePicture()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // Leftovers from an earlier run are removed first so the inserts do not collide on
            // GROUP_CODE 909 or the 'norights' login. No access rows are inserted, so the group
            // grants nothing.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'norights'; DELETE FROM USER_GROUP_ACCESS WHERE GROUP_CODE = 909; " +
                "DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE = 909; " +
                "INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND, IS_ADMIN) VALUES (909, 'No rights', 0, 0); " +
                "INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME, USER_ID, IS_PRIMARY) VALUES (909, 'norights', 909, 1)");
            Ui.Run(() =>
            {
                // The Tools object is built for the 'norights' login instead of going through
                // Ui.Open, so the navigator checks rights as that user.
                var oTools = new Shared.Tools(System.Configuration.ConfigurationManager.ConnectionStrings["Masters"].ConnectionString, "norights");
                var f = (frmMasters)Program.OpenForm("Masters.frmMasters", oTools);
                f.Show();
                Application.DoEvents();
                Select(f, "Vendors");
                var oPicture = Ui.Field<PictureBox>(f, "PBimages");
                // The picture stays in front and no Form at all is in panel1, so the refused
                // master was not opened behind it either.
                Assert.Same(oPicture, Front(f));
                Assert.DoesNotContain(Ui.Field<Panel>(f, "panel1").Controls.Cast<Control>(), c => c is Form);
                // The refusal is reported through a message that mentions the view right.
                Assert.Contains(Ui.Messages, m => m.Contains("view right"));
                f.Close();
            });
            // Cleanup runs after Ui.Run returns. Only the group membership and the group itself
            // were inserted, so only those are removed.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'norights'; DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE = 909");
        }
    }
}
