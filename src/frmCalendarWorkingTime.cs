/*
 * Shows and edits the working time of one calendar chosen by its id. Every database call goes
 * through Run, which shows any error and returns null so that callers simply stop. Load shows the
 * calendar's hours and fills the year list and the holidays; choosing a year loads that year's
 * days into oDtDays, the table bound to the day grid. Adding days, adding or removing a holiday,
 * and saving each write to the database first and then reload the affected grids from it. Save
 * writes only the day rows the user modified since the last load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Working time of one calendar (CALENDAR_MASTER): its hours, its days of a year
    /// (CALENDAR_DETAILS: working or not, and the sessions of a working day) and its holidays
    /// (HOLIDAY_CALENDER). Years opens frmCalenderYear and adds the days of the chosen years
    /// (Monday to Friday working 09:00-13:00 and 14:00-18:00, week-ends and holidays off); a
    /// holiday added makes its day a day off; Save writes the changed days.
    /// </summary>
    public class frmCalendarWorkingTime : Form
    {
        private Shared.Tools oTools;
        /// <summary>
        /// Id of the calendar that every query filters by; set once by the constructor.
        /// </summary>
        private int iCalendarId;
        /// <summary>
        /// Days of the selected year, bound to the day grid; its changes since the last load are
        /// what Save writes.
        /// </summary>
        private DataTable oDtDays;
        /// <summary>
        /// Holidays of the calendar, bound to the holiday grid; null when its query failed.
        /// </summary>
        private DataTable oDtHolidays;

        private Label lblCalendar;
        private Label lblYear;
        private ComboBox cmbYear;
        private Button btnYears;
        private DataGridView grdDays;
        private DataGridView grdHolidays;
        private Label lblHoliday;
        private DateTimePicker dtpHoliday;
        private TextBox txtHoliday;
        private Button btnAddHoliday;
        private Button btnRemoveHoliday;
        private Button btnSave;
        private Button btnClose;

        public frmCalendarWorkingTime(ref Shared.Tools roTools, int iCalendarID)
        {
            oTools = roTools;
            iCalendarId = iCalendarID;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblCalendar = new Label();
            lblYear = new Label();
            cmbYear = new ComboBox();
            btnYears = new Button();
            grdDays = new DataGridView();
            grdHolidays = new DataGridView();
            lblHoliday = new Label();
            dtpHoliday = new DateTimePicker();
            txtHoliday = new TextBox();
            btnAddHoliday = new Button();
            btnRemoveHoliday = new Button();
            btnSave = new Button();
            btnClose = new Button();
            lblCalendar.SetBounds(12, 10, 760, 20);
            lblYear.Text = "Year";
            lblYear.SetBounds(12, 40, 40, 20);
            cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbYear.SetBounds(56, 37, 90, 22);
            cmbYear.SelectedIndexChanged += new EventHandler(cmbYear_SelectedIndexChanged);
            btnYears.Text = "Add years...";
            btnYears.SetBounds(154, 36, 100, 24);
            btnYears.Click += new EventHandler(btnYears_Click);
            grdDays.SetBounds(12, 68, 480, 420);
            grdDays.AllowUserToAddRows = false;
            grdDays.AllowUserToDeleteRows = false;
            grdDays.RowHeadersVisible = false;
            grdDays.AutoGenerateColumns = false;
            AddColumn(grdDays, "CALENDAR_DATE", "Date", true, 80);
            AddColumn(grdDays, "WEEK_DAY", "Day", true, 45);
            DataGridViewCheckBoxColumn oWorking = new DataGridViewCheckBoxColumn();
            oWorking.DataPropertyName = "WORKING";
            oWorking.Name = "WORKING";
            oWorking.HeaderText = "Working";
            oWorking.Width = 55;
            grdDays.Columns.Add(oWorking);
            AddColumn(grdDays, "FROM1", "From", false, 50);
            AddColumn(grdDays, "TO1", "To", false, 50);
            AddColumn(grdDays, "FROM2", "From", false, 50);
            AddColumn(grdDays, "TO2", "To", false, 50);
            grdHolidays.SetBounds(504, 68, 270, 330);
            grdHolidays.AllowUserToAddRows = false;
            grdHolidays.AllowUserToDeleteRows = false;
            grdHolidays.ReadOnly = true;
            grdHolidays.RowHeadersVisible = false;
            grdHolidays.AutoGenerateColumns = false;
            grdHolidays.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AddColumn(grdHolidays, "DATE", "Holiday", true, 80);
            AddColumn(grdHolidays, "DESCRIPTION", "Description", true, 170);
            lblHoliday.Text = "Holiday";
            lblHoliday.SetBounds(504, 406, 60, 20);
            dtpHoliday.Format = DateTimePickerFormat.Short;
            dtpHoliday.SetBounds(566, 404, 110, 22);
            txtHoliday.SetBounds(504, 432, 270, 22);
            btnAddHoliday.Text = "Add";
            btnAddHoliday.SetBounds(604, 460, 80, 26);
            btnAddHoliday.Click += new EventHandler(btnAddHoliday_Click);
            btnRemoveHoliday.Text = "Remove";
            btnRemoveHoliday.SetBounds(694, 460, 80, 26);
            btnRemoveHoliday.Click += new EventHandler(btnRemoveHoliday_Click);
            btnSave.Text = "Save";
            btnSave.SetBounds(604, 500, 80, 26);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnClose.Text = "Close";
            btnClose.SetBounds(694, 500, 80, 26);
            btnClose.Click += new EventHandler(btnClose_Click);
            Controls.AddRange(new Control[] { lblCalendar, lblYear, cmbYear, btnYears, grdDays, grdHolidays, lblHoliday, dtpHoliday, txtHoliday,
                btnAddHoliday, btnRemoveHoliday, btnSave, btnClose });
            ClientSize = new Size(786, 536);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCalendarWorkingTime";
            Text = "Calendar Working Time";
            Load += new EventHandler(frmCalendarWorkingTime_Load);
        }

        /// <summary>
        /// Binds a text column to a field of the same name. Both grids turn off automatic columns,
        /// so only the fields added here and the Working check box are shown.
        /// </summary>
        private static void AddColumn(DataGridView oGrid, string sField, string sCaption, bool bReadOnly, int iWidth)
        {
            DataGridViewTextBoxColumn oColumn = new DataGridViewTextBoxColumn();
            oColumn.DataPropertyName = sField;
            oColumn.Name = sField;
            oColumn.HeaderText = sCaption;
            oColumn.ReadOnly = bReadOnly;
            oColumn.Width = iWidth;
            oGrid.Columns.Add(oColumn);
        }

        /// <summary>Runs one statement with its values; shows the error and returns null when it fails.</summary>
        private DataTable Run(string sSql, params object[] aValues)
        {
            // RunParameterised returns 1 on success. Any other result shows sErr and yields null,
            // which each caller treats as a reason to stop.
            string sErr = string.Empty;
            DataTable oRows = null;
            if (oTools.RunParameterised(sSql, ref oRows, ref sErr, aValues) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            return oRows;
        }

        private void frmCalendarWorkingTime_Load(object sender, EventArgs e)
        {
            DataTable oDt = Run("SELECT CALENDAR_NAME, HOURS_DAY, HOURS_WEEK, HOURS_MONTH FROM CALENDAR_MASTER WHERE CALENDAR_ID = $1", iCalendarId);
            if (oDt == null || oDt.Rows.Count == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2039"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Closing is posted with BeginInvoke, so it runs after Load has returned rather
                // than inside it.
                BeginInvoke((Action)Close);
                return;
            }
            DataRow oDr = oDt.Rows[0];
            lblCalendar.Text = string.Format("Calendar: {0}    Hours a day: {1}    a week: {2}    a month: {3}", oDr["CALENDAR_NAME"], oDr["HOURS_DAY"], oDr["HOURS_WEEK"], oDr["HOURS_MONTH"]);
            // Prefers the current year; FillYears falls back to the last year that has days.
            FillYears(DateTime.Today.Year);
            FillHolidays();
        }

        /// <summary>Lists the years that have days and selects iYear (or the last one).</summary>
        private void FillYears(int iYear)
        {
            // Reads the distinct years that have day rows, in ascending order.
            DataTable oDt = Run("SELECT DISTINCT EXTRACT(YEAR FROM CALENDAR_DATE)::int AS YR FROM CALENDAR_DETAILS WHERE CALENDAR_ID = $1 ORDER BY 1", iCalendarId);
            if (oDt == null) return;
            // Clearing the items resets the selection; the change handler then sees no selected
            // item and returns.
            cmbYear.Items.Clear();
            foreach (DataRow oDr in oDt.Rows)
                cmbYear.Items.Add(Convert.ToInt32(oDr["YR"]));
            // With no years there are no days to show, so the day grid is unbound.
            if (cmbYear.Items.Count == 0)
            {
                grdDays.DataSource = null;
                return;
            }
            // Setting the selection raises SelectedIndexChanged, which loads that year's days. For
            // example, with days in two years and a requested year outside both, the later year is
            // chosen.
            cmbYear.SelectedItem = cmbYear.Items.Contains(iYear) ? (object)iYear : cmbYear.Items[cmbYear.Items.Count - 1];
        }

        private void FillHolidays()
        {
            // DATE is cast to date so the grid shows the day without a time.
            oDtHolidays = Run("SELECT DATE::date AS DATE, DESCRIPTION FROM HOLIDAY_CALENDER WHERE CALENDER_ID = $1 ORDER BY DATE", iCalendarId);
            grdHolidays.DataSource = oDtHolidays;
        }

        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbYear.SelectedItem == null) return;
            // Times come back as HH24:MI text and WORKING as a boolean from DAY_STATUS = 1, so the
            // grid edits them as strings and a check box. On Save, At turns the text back into
            // timestamps.
            oDtDays = Run("SELECT CALENDAR_DATE::date AS CALENDAR_DATE, to_char(CALENDAR_DATE, 'Dy') AS WEEK_DAY, (DAY_STATUS = 1) AS WORKING, "
                + "to_char(SESSION1_FROM, 'HH24:MI') AS FROM1, to_char(SESSION1_TO, 'HH24:MI') AS TO1, "
                + "to_char(SESSION2_FROM, 'HH24:MI') AS FROM2, to_char(SESSION2_TO, 'HH24:MI') AS TO2 "
                + "FROM CALENDAR_DETAILS WHERE CALENDAR_ID = $1 AND EXTRACT(YEAR FROM CALENDAR_DATE) = $2 ORDER BY CALENDAR_DATE", iCalendarId, (int)cmbYear.SelectedItem);
            if (oDtDays == null) return;
            // Marks the loaded rows as unchanged, so GetChanges in Save finds only the rows the
            // user edited.
            oDtDays.AcceptChanges();
            grdDays.DataSource = oDtDays;
        }

        private void btnYears_Click(object sender, EventArgs e)
        {
            frmCalenderYear oYears = new frmCalenderYear(ref oTools);
            oYears.StartPosition = FormStartPosition.CenterParent;
            oYears.ShowDialog(this);
            // Nothing is added when the dialog gives a year before 1900 or a range that ends
            // before it starts. Otherwise generate_series yields one row per day from the first
            // January of the first year to the last December day of the last year. Saturdays and
            // Sundays (ISODOW 6 and 7) and this calendar's holidays get status 0 and null
            // sessions.
            if (oYears.Fromyear < 1900 || oYears.ToYear < oYears.Fromyear) return;
            // Days already there keep their settings.
            if (Run("INSERT INTO CALENDAR_DETAILS (CALENDAR_ID, CALENDAR_DATE, DAY_STATUS, SESSION1_FROM, SESSION1_TO, SESSION2_FROM, SESSION2_TO) "
                + "SELECT $1, D, W, CASE WHEN W = 1 THEN D + time '09:00' END, CASE WHEN W = 1 THEN D + time '13:00' END, "
                + "CASE WHEN W = 1 THEN D + time '14:00' END, CASE WHEN W = 1 THEN D + time '18:00' END "
                + "FROM (SELECT D, CASE WHEN EXTRACT(ISODOW FROM D) IN (6, 7) OR EXISTS (SELECT 1 FROM HOLIDAY_CALENDER H WHERE H.CALENDER_ID = $1 AND H.DATE::date = D::date) "
                + "THEN 0 ELSE 1 END AS W FROM generate_series(make_date($2, 1, 1)::timestamp, make_date($3, 12, 31)::timestamp, interval '1 day') AS D) AS G "
                + "WHERE NOT EXISTS (SELECT 1 FROM CALENDAR_DETAILS C WHERE C.CALENDAR_ID = $1 AND C.CALENDAR_DATE::date = G.D::date)",
                iCalendarId, oYears.Fromyear, oYears.ToYear) == null) return;
            // Reloads the year list and selects the first year of the range.
            FillYears(oYears.Fromyear);
        }

        private void btnAddHoliday_Click(object sender, EventArgs e)
        {
            // Only the date part is used, so the picker's time cannot affect matching against
            // stored days.
            DateTime dtDay = dtpHoliday.Value.Date;
            if (txtHoliday.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please enter the description of the holiday.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtHoliday.Focus();
                return;
            }
            // Stops when the calendar already has a holiday on that day, compared by date only.
            DataTable oDt = Run("SELECT COUNT(*) AS ICOUNT FROM HOLIDAY_CALENDER WHERE CALENDER_ID = $1 AND DATE::date = $2::date", iCalendarId, dtDay);
            if (oDt == null) return;
            if (Convert.ToInt32(oDt.Rows[0]["ICOUNT"]) > 0)
            {
                MessageBox.Show("This day is already a holiday.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Weeks start on Monday, and week 1 is the first week with four days in the year. So
            // days early in January can fall in week 52 or 53.
            int iWeek = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(dtDay, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            // The insert and the update run as one statement. The holiday row stores year, month
            // and week as text. The matching day, if the calendar already has it, becomes a day
            // off with all four sessions cleared.
            if (Run("WITH H AS (INSERT INTO HOLIDAY_CALENDER (CALENDER_ID, YEAR, MONTH, WEEK, DATE, DESCRIPTION) VALUES ($1, $2, $3, $4, $5, $6)) "
                + "UPDATE CALENDAR_DETAILS SET DAY_STATUS = 0, SESSION1_FROM = NULL, SESSION1_TO = NULL, SESSION2_FROM = NULL, SESSION2_TO = NULL "
                + "WHERE CALENDAR_ID = $1 AND CALENDAR_DATE::date = $5::date",
                iCalendarId, dtDay.Year.ToString(), dtDay.Month.ToString(), iWeek.ToString(), dtDay, txtHoliday.Text.Trim()) == null) return;
            txtHoliday.Text = string.Empty;
            FillHolidays();
            // Reloads the selected year so the day grid shows the day switched off.
            cmbYear_SelectedIndexChanged(sender, e);
        }

        private void btnRemoveHoliday_Click(object sender, EventArgs e)
        {
            if (grdHolidays.CurrentRow == null)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2039"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The date is read from the row bound to the current holiday line. The restored
            // sessions are the defaults 09:00-13:00 and 14:00-18:00, not any times the day had
            // before it became a holiday.
            DateTime dtDay = Convert.ToDateTime(((DataRowView)grdHolidays.CurrentRow.DataBoundItem)["DATE"]);
            // The day becomes a working day again unless it falls on a week-end.
            if (Run("WITH H AS (DELETE FROM HOLIDAY_CALENDER WHERE CALENDER_ID = $1 AND DATE::date = $2::date) "
                + "UPDATE CALENDAR_DETAILS SET DAY_STATUS = 1, SESSION1_FROM = CALENDAR_DATE::date + time '09:00', SESSION1_TO = CALENDAR_DATE::date + time '13:00', "
                + "SESSION2_FROM = CALENDAR_DATE::date + time '14:00', SESSION2_TO = CALENDAR_DATE::date + time '18:00' "
                + "WHERE CALENDAR_ID = $1 AND CALENDAR_DATE::date = $2::date AND EXTRACT(ISODOW FROM CALENDAR_DATE) < 6", iCalendarId, dtDay) == null) return;
            // Reloads both grids so the removed holiday and the day switched back on are shown.
            FillHolidays();
            cmbYear_SelectedIndexChanged(sender, e);
        }

        /// <summary>A session time typed as HH:mm on that day; null when empty.</summary>
        private static object At(DateTime dtDay, object oTime)
        {
            // Accepts one or two hour digits, so "9:00" and "09:00" both give nine o'clock on that
            // day. Text such as "9.00" throws FormatException, which Save catches.
            string sTime = Convert.ToString(oTime).Trim();
            if (sTime == string.Empty) return DBNull.Value;
            return dtDay.Date + TimeSpan.ParseExact(sTime, new string[] { @"h\:mm", @"hh\:mm" }, CultureInfo.InvariantCulture);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value reaches oDtDays before the changes
            // are read.
            grdDays.EndEdit();
            if (oDtDays == null) return;
            // Only rows modified since the last load are written; when there are none, nothing
            // happens.
            DataTable oDtChanged = oDtDays.GetChanges(DataRowState.Modified);
            if (oDtChanged == null) return;
            foreach (DataRow oDr in oDtChanged.Rows)
            {
                DateTime dtDay = Convert.ToDateTime(oDr["CALENDAR_DATE"]);
                // An empty WORKING cell counts as not working.
                bool bWorking = oDr["WORKING"] is bool && (bool)oDr["WORKING"];
                object[] aTimes;
                try
                {
                    aTimes = new object[] { At(dtDay, oDr["FROM1"]), At(dtDay, oDr["TO1"]), At(dtDay, oDr["FROM2"]), At(dtDay, oDr["TO2"]) };
                }
                catch (FormatException)
                {
                    MessageBox.Show("Please enter the session times of " + dtDay.ToShortDateString() + " as hours and minutes, e.g. 09:00.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A working day needs at least its first start time; the other three times may
                // stay empty.
                if (bWorking && aTimes[0] == DBNull.Value)
                {
                    MessageBox.Show("Please enter the working time of " + dtDay.ToShortDateString() + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A day off stores no sessions, whatever times were typed.
                if (!bWorking) aTimes = new object[] { DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value };
                // Each day is written by its own statement. A failure stops the loop, and the days
                // written before it stay saved.
                if (Run("UPDATE CALENDAR_DETAILS SET DAY_STATUS = $3, SESSION1_FROM = $4, SESSION1_TO = $5, SESSION2_FROM = $6, SESSION2_TO = $7 "
                    + "WHERE CALENDAR_ID = $1 AND CALENDAR_DATE::date = $2::date", iCalendarId, dtDay, bWorking ? 1 : 0, aTimes[0], aTimes[1], aTimes[2], aTimes[3]) == null)
                    return;
            }
            // Reloading replaces the edits with the stored values and restarts change tracking.
            cmbYear_SelectedIndexChanged(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
