/*
 * Drives the calendar screens against a database cleared of every calendar but calendar 1, which
 * both tests use as the source calendar and as the name "Standard" that is already taken. The
 * first test creates a calendar from calendar 1 in the creation dialog, finds it in the master
 * list tree, searches for it, and gives it a year of days and a holiday in the working-time form,
 * checking the stored rows by SQL. The second test presses OK on the same dialog with an empty
 * name, a duplicate name and no source calendar, and expects the three refusals in that order with
 * nothing saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Calendars: created from the standard one, listed and searched, years and a holiday added in its working time.</summary>
    public class CalendarTests
    {
        /// <summary>
        /// Builds a row that is never added to its table, with just the ID and name columns, for
        /// the creation form to take by ref.
        /// </summary>
        static DataRow NewRow()
        {
            var t = new DataTable();
            t.Columns.Add("CALENDAR_ID", typeof(int));
            t.Columns.Add("CALENDAR_NAME");
            return t.NewRow();
        }

        /// <summary>
        /// A ref argument needs a variable, so the shared tools object is copied into a local
        /// first.
        /// </summary>
        static frmCalendarNewCreation Creation(DataRow r)
        {
            var tools = Ui.Tools;
            return new frmCalendarNewCreation(ref tools, ref r, true);
        }

        [Fact]
        public void CreateListAndWorkingTime()
        {
            Ui.Reset();
            // Clearing every calendar except 1 means the list later holds exactly two nodes, the
            // standard calendar and the new one.
            Ui.Exec("DELETE FROM CALENDAR_MASTER WHERE CALENDAR_ID <> 1; DELETE FROM CALENDAR_DETAILS; DELETE FROM HOLIDAY_CALENDER");
            Ui.Run(() =>
            {
                var c = Creation(NewRow());
                // The handler is registered before ShowDialog, because ShowDialog does not return
                // until the dialog closes.
                Ui.When<frmCalendarNewCreation>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCalendarName").Text = "Plant 2027";
                    // A SelectedValue of 1 picks calendar 1 as the source; the 8 hours a day
                    // asserted below are read back from the new row.
                    Ui.Field<ComboBox>(e, "cmbCreateFrom").SelectedValue = 1;
                    Ui.Field<CheckBox>(e, "chkWtime").Checked = true;
                    Ui.Click(e, "btnOk");
                });
                c.ShowDialog();
                var id = Convert.ToInt32(Ui.Query("SELECT CALENDAR_ID FROM CALENDAR_MASTER WHERE CALENDAR_NAME = 'Plant 2027'").Rows[0][0]);
                Assert.Equal(8m, Ui.Query("SELECT HOURS_DAY FROM CALENDAR_MASTER WHERE CALENDAR_ID = " + id).Rows[0][0]);

                var f = Ui.Open<frmCalendarMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlCalenderMaster");
                // The two nodes are calendar 1 and "Plant 2027"; the search for "Plant" then
                // leaves only the new calendar.
                Assert.Equal(2, tree.Nodes.Count);
                Ui.Field<ToolStripComboBox>(f, "CalCmbSearch").Text = "Plant";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);
                // Add in this list only shows a message and opens no form.
                Ui.Click(f, "btnAdd");
                Assert.Equal("Facility available in web", Ui.Messages.Last());

                // After the search the only node is "Plant 2027", so node 0 is the calendar whose
                // details are opened.
                tree.FocusedNode = tree.Nodes[0];
                tree.Nodes[0].Selected = true;
                Ui.When<frmCalendarWorkingTime>(w =>
                {
                    Ui.When<frmCalenderYear>(y =>
                    {
                        // From and To are both 1 January 2027, yet 365 day rows are expected, so
                        // the whole of 2027 (not a leap year) is generated.
                        Ui.Field<DateTimePicker>(y, "dtpFrom").Value = new DateTime(2027, 1, 1);
                        Ui.Field<DateTimePicker>(y, "dtpTo").Value = new DateTime(2027, 1, 1);
                        Ui.Click(y, "btnOk");
                    });
                    Ui.Click(w, "btnYears");
                    Ui.Field<DateTimePicker>(w, "dtpHoliday").Value = new DateTime(2027, 1, 1);
                    Ui.Field<TextBox>(w, "txtHoliday").Text = "New Year";
                    Ui.Click(w, "btnAddHoliday");
                    Assert.Equal(365, Ui.Field<DataGridView>(w, "grdDays").Rows.Count);
                    w.Close();
                });
                // The working-time handler registered above runs when this click opens that form.
                Ui.Click(f, "btnCalendarDetails");
                Assert.Equal(365, Ui.Query("SELECT * FROM CALENDAR_DETAILS WHERE CALENDAR_ID = " + id).Rows.Count);
                // 2027-01-01 is the holiday added above and must have status 0; 2027-01-04 is a
                // Monday and must have status 1.
                Assert.Equal(0, Ui.Query("SELECT DAY_STATUS FROM CALENDAR_DETAILS WHERE CALENDAR_ID = " + id + " AND CALENDAR_DATE = '2027-01-01'").Rows[0][0]);
                Assert.Equal(1, Ui.Query("SELECT DAY_STATUS FROM CALENDAR_DETAILS WHERE CALENDAR_ID = " + id + " AND CALENDAR_DATE = '2027-01-04'").Rows[0][0]);
                Assert.Equal("New Year", Ui.Query("SELECT DESCRIPTION FROM HOLIDAY_CALENDER WHERE CALENDER_ID = " + id).Rows[0][0]);
                f.Close();
            });
        }

        [Fact]
        public void EmptyOrDuplicateNameRefused()
        {
            Ui.Reset();
            // With only calendar 1 left, a final count of 1 shows that none of the three attempts
            // saved a row.
            Ui.Exec("DELETE FROM CALENDAR_MASTER WHERE CALENDAR_ID <> 1");
            Ui.Run(() =>
            {
                var c = Creation(NewRow());
                Ui.When<frmCalendarNewCreation>(e =>
                {
                    // Each OK press fixes the previous fault and exposes the next: first an empty
                    // name, then the taken name "Standard", then a source value of 0, which counts
                    // as no source selected.
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtCalendarName").Text = "Standard";
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtCalendarName").Text = "Second";
                    Ui.Field<ComboBox>(e, "cmbCreateFrom").SelectedValue = 0;
                    Ui.Click(e, "btnOk");
                    // No attempt succeeds, so the dialog is still open and must be closed here for
                    // ShowDialog to return.
                    e.Close();
                });
                c.ShowDialog();
                // The whole message list is compared, so the messages must be exactly these three,
                // in this order.
                Assert.Equal(new[] { "Please enter the calendar name.", "This name already exists. Please enter another one.",
                    "Please select the calendar to create from." }, Ui.Messages.ToArray());
                Assert.Equal(1, Ui.Query("SELECT * FROM CALENDAR_MASTER").Rows.Count);
            });
        }
    }
}
