/*
 * Edits the day and week hour limits of one timesheet activity in a dialog built in code. The
 * constructor lays out the controls. Load reads the current limits by the ACTIVITY_ID of oDrAct
 * and fills the boxes. OK re-reads the typed text and checks the day limit against the week limit.
 * It then writes both limits to TSHT_ACTIVITY_MASTER and copies them into the caller's row before
 * closing with DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The time-log limits of one timesheet activity (the row oDrAct of the activity list): the
    /// most hours a person may book on it in a day and in a week (TSHT_ACTIVITY_MASTER
    /// MAX_HOURS_PER_DAY, MAX_HOURS_PER_WEEK; 0 = no limit). A day limit above the week limit is
    /// refused. eAction View shows them read-only.
    /// </summary>
    public class frmActivityTimeLogLimit : Form
    {
        private Shared.Tools oTools;
        private DataSet oDsActivities;
        private DataRow oDrAct;
        private Shared.Enumerators.Actions eAction;
        private Label lblActivity;
        private NumericUpDown nudDay;
        private NumericUpDown nudWeek;
        private Button btnOK;
        private Button btnCancel;

        public frmActivityTimeLogLimit(ref Shared.Tools roTools, ref DataSet roDsActivities, ref DataRow roDrAct, Shared.Enumerators.Actions reAction)
        {
            oTools = roTools;
            oDsActivities = roDsActivities;
            oDrAct = roDrAct;
            eAction = reAction;
            lblActivity = new Label();
            lblActivity.SetBounds(12, 10, 330, 20);
            // The box maxima are the hours in a day and in a week, 24 and 168. Neither box sets a
            // minimum, so both keep the NumericUpDown default of 0.
            nudDay = Hours("Hours a day (0 = no limit)", 40, 24);
            nudWeek = Hours("Hours a week (0 = no limit)", 70, 168);
            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(166, 106, 84, 26);
            // OK gets no DialogResult of its own, so the form stays open until btnOK_Click has
            // validated and saved; Cancel closes the form through its DialogResult.
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(258, 106, 84, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblActivity, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(354, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Time Log Limits";
            Load += new EventHandler(frmActivityTimeLogLimit_Load);
        }

        /// <summary>
        /// Adds a caption label and a two-decimal hours box on the row at iTop, caption on the left
        /// and box on the right, and returns the box so the caller can keep it as a field.
        /// </summary>
        private NumericUpDown Hours(string sCaption, int iTop, int iMax)
        {
            Label oLabel = new Label();
            oLabel.Text = sCaption;
            oLabel.SetBounds(12, iTop + 3, 220, 20);
            NumericUpDown oHours = new NumericUpDown();
            oHours.DecimalPlaces = 2;
            oHours.Maximum = iMax;
            oHours.SetBounds(242, iTop, 100, 22);
            Controls.Add(oLabel);
            Controls.Add(oHours);
            return oHours;
        }

        private void frmActivityTimeLogLimit_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            // COALESCE turns a missing limit into 0, which the boxes show as no limit.
            if (oTools.RunParameterised("SELECT ACTIVITY_CODE, ACTIVITY_DESC, COALESCE(MAX_HOURS_PER_DAY, 0) AS DAY_LIMIT, COALESCE(MAX_HOURS_PER_WEEK, 0) AS WEEK_LIMIT "
                + "FROM TSHT_ACTIVITY_MASTER WHERE ACTIVITY_ID = $1", ref oRows, ref sErr, Convert.ToInt32(oDrAct["ACTIVITY_ID"])) != 1 || oRows.Rows.Count == 0)
            {
                MessageBox.Show(sErr.Length > 0 ? sErr : WMsg.MsgManager.GetMessage("M_17628"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Close is queued with BeginInvoke so that it runs after Load has returned, not
                // from inside the Load handler.
                BeginInvoke((Action)Close);
                return;
            }
            DataRow oDr = oRows.Rows[0];
            lblActivity.Text = oDr["ACTIVITY_CODE"] + " - " + oDr["ACTIVITY_DESC"];
            // A stored value above the box maximum, such as 30 hours a day, is cut to 24, because
            // NumericUpDown throws when Value is set beyond Maximum.
            nudDay.Value = Math.Min(nudDay.Maximum, Convert.ToDecimal(oDr["DAY_LIMIT"]));
            nudWeek.Value = Math.Min(nudWeek.Maximum, Convert.ToDecimal(oDr["WEEK_LIMIT"]));
            bool bView = eAction == Shared.Enumerators.Actions.VIEW;
            // In view mode both boxes are disabled and OK is hidden, so the dialog can only be
            // cancelled.
            nudDay.Enabled = nudWeek.Enabled = btnOK.Visible = !bView;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A number typed into a box does not always reach its Value by the time OK is clicked
            // (after the box was validated once, a one-digit entry is lost); the typed text is taken here.
            foreach (NumericUpDown oNumber in new NumericUpDown[] { nudDay, nudWeek })
            {
                decimal dTyped;
                // Typed text outside the range is clamped into it, so 200 in the week box becomes
                // 168; text that does not parse leaves Value as it was.
                if (decimal.TryParse(oNumber.Text, out dTyped))
                    oNumber.Value = Math.Max(oNumber.Minimum, Math.Min(oNumber.Maximum, dTyped));
            }
            // The limits are compared only when both are set. A day limit of 10 with a week limit
            // of 8 is refused, while 10 with a week limit of 0 (no limit) is kept.
            if (nudDay.Value > 0 && nudWeek.Value > 0 && nudDay.Value > nudWeek.Value)
            {
                MessageBox.Show("The hours a day cannot be more than the hours a week.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                nudDay.Focus();
                return;
            }
            string sErr = string.Empty;
            DataTable oRows = null;
            if (oTools.RunParameterised("UPDATE TSHT_ACTIVITY_MASTER SET MAX_HOURS_PER_DAY = $2, MAX_HOURS_PER_WEEK = $3 WHERE ACTIVITY_ID = $1",
                ref oRows, ref sErr, Convert.ToInt32(oDrAct["ACTIVITY_ID"]), nudDay.Value, nudWeek.Value) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The list's row shows the limits when its table has them.
            if (oDrAct.Table.Columns.Contains("MAX_HOURS_PER_DAY")) oDrAct["MAX_HOURS_PER_DAY"] = nudDay.Value;
            if (oDrAct.Table.Columns.Contains("MAX_HOURS_PER_WEEK")) oDrAct["MAX_HOURS_PER_WEEK"] = nudWeek.Value;
            // AcceptChanges keeps the limits just saved from marking the list's row as modified.
            oDrAct.AcceptChanges();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
