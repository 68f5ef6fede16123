/*
 * Lists every CALENDAR_MASTER row by name, with its hours per day, week and month, and returns the
 * chosen calendar through public fields. Load fills the grid. Select, or a double-click on a data
 * row, copies the current row into CalenderId and Calendername and closes with OK. Cancel resets
 * them to -1 and an empty name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Picks a calendar (CALENDAR_MASTER) for the organisation or for users: lists the calendars
    /// with their working hours; Select (or a double-click) hands back CalenderId and
    /// Calendername, Cancel leaves -1 and an empty name.
    /// </summary>
    public class frmCalendarUserList : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        /// <summary>
        /// Stays -1 until Select copies a row, and Cancel sets it back, so -1 after the dialog
        /// means no calendar was chosen.
        /// </summary>
        public int CalenderId = -1;
        public string Calendername = string.Empty;
        private DataGridView dgvCalendars;
        private Panel pnlButtons;
        private Button btnSelect;
        private Button btnCancel;

        public frmCalendarUserList(ref Shared.Tools roTools)
        {
            InitializeComponent();
            // Load is only wired up in InitializeComponent and fires when the form is shown, so
            // oTools is set before the query uses it.
            oTools = roTools;
        }

        private void InitializeComponent()
        {
            this.dgvCalendars = new DataGridView();
            this.pnlButtons = new Panel();
            this.btnSelect = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendars)).BeginInit();
            this.SuspendLayout();
            this.dgvCalendars.Name = "dgvCalendars";
            this.dgvCalendars.Dock = DockStyle.Fill;
            this.dgvCalendars.ReadOnly = true;
            this.dgvCalendars.AllowUserToAddRows = false;
            this.dgvCalendars.AllowUserToDeleteRows = false;
            this.dgvCalendars.RowHeadersVisible = false;
            this.dgvCalendars.MultiSelect = false;
            this.dgvCalendars.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCalendars.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCalendars.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCalendars_CellDoubleClick);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "&Select";
            this.btnSelect.SetBounds(300, 7, 75, 25);
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(381, 7, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            this.pnlButtons.Controls.AddRange(new Control[] { btnSelect, btnCancel });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 300);
            this.Controls.Add(this.dgvCalendars);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmCalendarUserList";
            this.Text = "Select Calendar";
            this.Load += new EventHandler(this.frmCalendarUserList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendars)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmCalendarUserList_Load(object sender, EventArgs e)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT CALENDAR_ID, CALENDAR_NAME, HOURS_DAY, HOURS_WEEK, HOURS_MONTH FROM CALENDAR_MASTER ORDER BY CALENDAR_NAME",
                ref oRows, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On a failed query the grid stays unbound with no rows, so Select finds no
                // current row and only asks the user to pick one.
                return;
            }
            dgvCalendars.DataSource = oRows;
            // These name lookups depend on the column names in the SELECT above; CALENDAR_ID stays
            // in the bound table for Select to read while hidden.
            dgvCalendars.Columns["CALENDAR_ID"].Visible = false;
            dgvCalendars.Columns["CALENDAR_NAME"].HeaderText = "Calendar";
            dgvCalendars.Columns["HOURS_DAY"].HeaderText = "Hours / Day";
            dgvCalendars.Columns["HOURS_WEEK"].HeaderText = "Hours / Week";
            dgvCalendars.Columns["HOURS_MONTH"].HeaderText = "Hours / Month";
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvCalendars.CurrentRow == null)
            {
                MessageBox.Show("Select a calendar.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView over
            // that table's row.
            DataRowView oRow = (DataRowView)dgvCalendars.CurrentRow.DataBoundItem;
            CalenderId = Convert.ToInt32(oRow["CALENDAR_ID"]);
            Calendername = oRow["CALENDAR_NAME"].ToString();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void dgvCalendars_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked, and that must not count as a
            // choice.
            if (e.RowIndex >= 0)
                btnSelect_Click(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CalenderId = -1;
            Calendername = string.Empty;
            // No DialogResult is set here, so a modal caller sees Cancel.
            this.Close();
        }
    }
}
