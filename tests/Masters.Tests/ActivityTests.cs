/*
 * Drives the activity list and its dialogs against the database, checking both the stored rows and
 * the messages shown. Each test resets, clears the activity tables with Setup, then runs its form
 * actions inside Ui.Run. Every dialog handler is registered with Ui.When before the click that
 * opens that dialog, and nested pickers are handled the same way from inside the outer handler.
 * The list's toolbar actions work on the row ticked by Tick, so each action is preceded by a fresh
 * Tick.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Timesheet activities: added with a discipline, a project type and a workflow stage, described, limited, removed; input checks.</summary>
    public class ActivityTests
    {
        /// <summary>
        /// Empties the activity master and its three link tables, then recreates discipline MEC and
        /// order type 901 so the pickers offer them by name; 901 is later checked back by id in the
        /// order-type link.
        /// </summary>
        const string Setup = "DELETE FROM TSHT_ACTIVITY_MASTER; DELETE FROM TSHT_ACTIVITY_DISCIPLINE; DELETE FROM TSHT_ACTIVITY_ORDER_TYPE; DELETE FROM TSHT_ACTIVITY_WORKFLOW; "
            + "DELETE FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'MEC'; INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME) VALUES ('MEC', 'Mechanical'); "
            + "DELETE FROM ORDER_TYPE_MSTR WHERE ORDER_TYPE_ID = 901; INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES (901, 'EPC')";

        /// <summary>Picks the first stage the picker offers: the seeded team's "Review" (db/seed.sql).</summary>
        static void PickStage(Form e)
        {
            // The handler is registered before btnWFStage is clicked, and focusing row 0 makes the
            // stage chosen depend on the picker's row order.
            Ui.When<frmSelectWFStages>(s =>
            {
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(s, "gridView1");
                Assert.True(view.DataRowCount > 0, "the stage picker offers no stage");
                view.FocusedRowHandle = 0;
                Ui.Click(s, "btnOk");
            });
            Ui.Click(e, "btnWFStage");
        }

        static void Tick(TreeList tree)
        {
            // Ticks the first node through its SELECTS cell; PostEditor pushes the value into the
            // tree's data before a toolbar button reads it. Callers have exactly one node shown,
            // so the first node is the activity under test.
            tree.Nodes[0]["SELECTS"] = 1;
            tree.PostEditor();
        }

        [Fact]
        public void AddDescribeLimitRemove()
        {
            Ui.Reset();
            Ui.Exec(Setup);
            Ui.Run(() =>
            {
                var f = Ui.Open<frmActivityList>();
                var tree = Ui.Field<TreeList>(f, "xtlAct");
                Ui.When<frmActivityListEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtActivityCode").Text = "ACT1";
                    Ui.Field<TextBox>(e, "txtActivity").Text = "Drafting";
                    Ui.When<frmSelectActivityDiscipline>(d =>
                    {
                        // Ticks the discipline row where any cell shows either the code or the
                        // name, so the match holds whichever column the picker displays; First
                        // throws and fails the test if MEC is not offered.
                        Ui.Field<DataGridView>(d, "grdRows").Rows.Cast<DataGridViewRow>()
                            .First(r => r.Cells.Cast<DataGridViewCell>().Any(c => (c.FormattedValue as string) == "MEC" || (c.FormattedValue as string) == "Mechanical")).Cells["__SELECTED"].Value = true;
                        Ui.Click(d, "btnOK");
                    });
                    Ui.Click(e, "btnDiscipline");
                    Ui.When<Search.frmSearchList>(p =>
                    {
                        Ui.Field<DataGridView>(p, "grdRows").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ORDER_TYPE_DESC"].Value == "EPC").Cells["__SELECTED"].Value = true;
                        Ui.Click(p, "btnOK");
                    });
                    Ui.Click(e, "btnProjectType");
                    PickStage(e);
                    // The same team and stage again is refused.
                    PickStage(e);
                    // The second pick of the same team and stage ends in this refusal, and the
                    // first pick is kept, as the single workflow row checked below shows.
                    Assert.Equal("Workflow team and stage already exist.", Ui.Messages.Last());
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                // The new activity's id is read back by code and description and reused in every
                // link-table query that follows.
                var id = Ui.Query("SELECT ACTIVITY_ID FROM TSHT_ACTIVITY_MASTER WHERE ACTIVITY_CODE = 'ACT1' AND ACTIVITY_DESC = 'Drafting'").Rows[0][0];
                Assert.Equal("MEC", Ui.Query("SELECT DISCPLINE_CODE FROM TSHT_ACTIVITY_DISCIPLINE WHERE ACTIVITY_ID = " + id).Rows[0][0]);
                Assert.Equal(901, Ui.Query("SELECT ORDER_TYPE_ID FROM TSHT_ACTIVITY_ORDER_TYPE WHERE ACTIVITY_ID = " + id).Rows[0][0]);
                // Exactly one workflow link is stored although the stage was picked twice.
                Assert.Equal(1, Ui.Query("SELECT * FROM TSHT_ACTIVITY_WORKFLOW WHERE WF_TEAM_ID = 2 AND STAGE_ID = 1 AND ACTIVITY_ID = " + id).Rows.Count);
                Assert.Equal(1, tree.Nodes.Count);

                Tick(tree);
                Ui.When<Timesheet.frmActivityDesc>(d =>
                {
                    Ui.Field<TextBox>(d, "txtDescription").Text = "Drawing work on the board or in CAD.";
                    Ui.Click(d, "btnOK");
                });
                Ui.Click(f, "tsbSetActDesc");
                Assert.Equal("Drawing work on the board or in CAD.", Ui.Query("SELECT ACTIVITY_LONG_DESC FROM TSHT_ACTIVITY_MASTER WHERE ACTIVITY_ID = " + id).Rows[0][0]);

                Tick(tree);
                Ui.When<frmActivityTimeLogLimit>(d =>
                {
                    // Day 10 against week 8 is refused with the message checked below, and the
                    // same dialog takes the second try.
                    Ui.Field<NumericUpDown>(d, "nudDay").Text = "10";
                    Ui.Field<NumericUpDown>(d, "nudWeek").Text = "8";
                    Ui.Click(d, "btnOK");
                    Assert.Equal("The hours a day cannot be more than the hours a week.", Ui.Messages.Last());
                    // Numbers typed after the refusal are taken as typed.
                    Ui.Field<NumericUpDown>(d, "nudDay").Text = "6";
                    Ui.Field<NumericUpDown>(d, "nudWeek").Text = "40";
                    Ui.Click(d, "btnOK");
                    // Closes the dialog only if OK left it open, so the handler ends the same way
                    // whether or not the save closed it.
                    if (d.Visible) d.Close();
                });
                Ui.Click(f, "tsbTimeLogLimits");
                var r = Ui.Query("SELECT MAX_HOURS_PER_DAY, MAX_HOURS_PER_WEEK FROM TSHT_ACTIVITY_MASTER WHERE ACTIVITY_ID = " + id).Rows[0];
                // The limits come back as decimals, hence 6m and 40m rather than int values.
                Assert.Equal(6m, r[0]);
                Assert.Equal(40m, r[1]);

                Tick(tree);
                Ui.Click(f, "btnRemove");
                // Removing the ticked activity also clears its discipline links.
                Assert.Equal(0, Ui.Query("SELECT * FROM TSHT_ACTIVITY_MASTER").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM TSHT_ACTIVITY_DISCIPLINE").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void SearchListsRowsThatEditFinds()
        {
            Ui.Reset();
            // Two activities, where only DRW has a d in its code.
            Ui.Exec(Setup + "; INSERT INTO TSHT_ACTIVITY_MASTER (ACTIVITY_ID, ACTIVITY_CODE, ACTIVITY_DESC, RELATED_ITEM_REQURIED) VALUES (801, 'DRW', 'Drafting', 0), (802, 'CHK', 'Checking', 0)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmActivityList>();
                var tree = Ui.Field<TreeList>(f, "xtlAct");
                // Searching the CODE column for lowercase d is expected to list only DRW, so the
                // match ignores case.
                Assert.Equal(new[] { "DRW" }, SimpleMastersTests.Search(f, tree, "CODE", "d", "tsbSearchIn", 0, "btnSearch", "tsbCmbLookFor"));
                Tick(tree);
                Ui.When<frmActivityListEntry>(e =>
                {
                    Assert.Equal("DRW", Ui.Field<TextBox>(e, "txtActivityCode").Text);
                    e.Close();
                });
                Ui.Click(f, "btnProperties");
                // No message means Properties found the ticked row and opened it with its code.
                Assert.Empty(Ui.Messages);
                f.Close();
            });
        }

        [Fact]
        public void EmptyCodeOrNameWarned()
        {
            Ui.Reset();
            Ui.Exec(Setup);
            Ui.Run(() =>
            {
                var f = Ui.Open<frmActivityList>();
                Ui.When<frmActivityListEntry>(e =>
                {
                    // The first OK with both fields empty warns only of the code; after the code
                    // is filled, the second OK warns of the activity, so checks stop at the first
                    // empty field, code first.
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtActivityCode").Text = "ACT2";
                    Ui.Click(e, "btnOK");
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(new[] { "Please enter the activity code.", "Please enter the activity." }, Ui.Messages.ToArray());
                // Neither refused OK stored a row.
                Assert.Equal(0, Ui.Query("SELECT * FROM TSHT_ACTIVITY_MASTER").Rows.Count);
                f.Close();
            });
        }
    }
}
