/*
 * Loads the single PASSWORD_POLICY row into six number boxes, one per entry of asColumns. On OK it
 * checks that the required character counts fit within the minimum length. It then writes the row
 * back in one statement, which updates the row or inserts it when the table is empty. asColumns,
 * asCaptions and aNumbers share one index, so position i is the same setting in the SELECT, the
 * label, the box and the $1 to $6 parameters of the save. Cancel closes without writing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Strong-password policy of the organisation (PASSWORD_POLICY, one row), opened from the
    /// general settings next to "strong password": least length, least upper-case letters, digits
    /// and special characters, days after which a password expires (0: never) and the number of
    /// recent passwords that may not be used again. OK stores it.
    /// </summary>
    public class frmPasswordPolicy : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        /// <summary>
        /// The order matters: the load reads cells by position, the save binds $1 to $6 in this
        /// order, and the code refers to boxes by index (0 length, 1 to 3 required counts, 4 expiry
        /// days).
        /// </summary>
        private readonly string[] asColumns = { "MIN_LENGTH", "MIN_UPPER_CASE", "MIN_DIGITS", "MIN_SPECIAL_CHARS", "EXPIRY_DAYS", "RECENT_PWD_COUNT" };
        private readonly string[] asCaptions = { "Minimum length", "Minimum upper-case letters", "Minimum digits", "Minimum special characters",
            "Password expires after (days, 0 = never)", "Recent passwords not to be reused" };
        private NumericUpDown[] aNumbers;
        private Button btnOk;
        private Button btnCancel;

        public frmPasswordPolicy(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Builds one label and one box per column, each row 28 pixels below the last. Index 4
        /// (EXPIRY_DAYS) allows up to 3650 and the others up to 64, with the default minimum of 0.
        /// The buttons and the client height follow the row count, so adding a column grows the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            aNumbers = new NumericUpDown[asColumns.Length];
            for (int i = 0; i < asColumns.Length; i++)
            {
                Label oLabel = new Label();
                oLabel.Text = asCaptions[i];
                oLabel.SetBounds(12, 15 + i * 28, 240, 20);
                aNumbers[i] = new NumericUpDown();
                aNumbers[i].Name = "nud" + asColumns[i];
                aNumbers[i].Maximum = i == 4 ? 3650 : 64;
                aNumbers[i].SetBounds(260, 12 + i * 28, 70, 20);
                this.Controls.Add(oLabel);
                this.Controls.Add(aNumbers[i]);
            }
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "&OK";
            this.btnOk.SetBounds(174, 15 + asColumns.Length * 28, 75, 25);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(255, 15 + asColumns.Length * 28, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(345, 55 + asColumns.Length * 28);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmPasswordPolicy";
            this.Text = "Password Policy";
            this.Load += new EventHandler(this.frmPasswordPolicy_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// On a failed query it warns and leaves every box at 0. With no row the boxes also stay at
        /// 0, and OK then inserts one.
        /// </summary>
        private void frmPasswordPolicy_Load(object sender, EventArgs e)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT " + string.Join(", ", asColumns) + " FROM PASSWORD_POLICY", ref oRows, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (oRows.Rows.Count == 0)
                return;
            // Only the first row is read. A NULL cell keeps its box at 0. A stored value above the
            // box's maximum is cut to that maximum, because setting Value beyond Maximum throws;
            // for example, EXPIRY_DAYS 5000 shows as 3650.
            for (int i = 0; i < asColumns.Length; i++)
                if (oRows.Rows[0][i] != DBNull.Value)
                    aNumbers[i].Value = Math.Min(aNumbers[i].Maximum, Convert.ToDecimal(oRows.Rows[0][i]));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A number typed into a box reaches its Value only when the box is validated, which
            // does not happen when another box is clicked; the typed text is taken here.
            foreach (NumericUpDown oNumber in aNumbers)
            {
                decimal dTyped;
                // Typed text outside the range is clamped rather than refused: 100 in a box with
                // maximum 64 becomes 64. Text that does not parse leaves Value as it was.
                if (decimal.TryParse(oNumber.Text, out dTyped))
                    oNumber.Value = Math.Max(oNumber.Minimum, Math.Min(oNumber.Maximum, dTyped));
            }
            // The required characters must fit in the least length.
            if (aNumbers[1].Value + aNumbers[2].Value + aNumbers[3].Value > aNumbers[0].Value)
            {
                // For example, length 8 with 3 upper-case letters, 3 digits and 3 special
                // characters (9 in all) is refused, and the focus goes to the length box.
                MessageBox.Show("The minimum length must be at least the number of upper-case letters, digits and special characters required.",
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                aNumbers[0].Focus();
                return;
            }
            // The decimal values are cast to int for the parameters, which drops any fraction.
            object[] aValues = new object[asColumns.Length];
            for (int i = 0; i < asColumns.Length; i++)
                aValues[i] = (int)aNumbers[i].Value;
            DataTable oRows = null;
            string sErr = string.Empty;
            // The CTE U updates every existing row and returns one row per update. The INSERT adds
            // a row only when U returned none, that is, when the table was empty, so the table
            // keeps a single policy row.
            if (oTools.RunParameterised("WITH U AS (UPDATE PASSWORD_POLICY SET MIN_LENGTH = $1, MIN_UPPER_CASE = $2, MIN_DIGITS = $3, MIN_SPECIAL_CHARS = $4, "
                + "EXPIRY_DAYS = $5, RECENT_PWD_COUNT = $6 RETURNING 1) INSERT INTO PASSWORD_POLICY (" + string.Join(", ", asColumns) + ") "
                + "SELECT $1, $2, $3, $4, $5, $6 WHERE NOT EXISTS (SELECT 1 FROM U)", ref oRows, ref sErr, aValues) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // OK is set only after a successful write, so the caller can tell a saved policy from
            // a closed dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
