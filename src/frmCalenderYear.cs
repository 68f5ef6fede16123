/*
 * Lets the user pick a starting and an ending year and hands them back through the Fromyear and
 * ToYear properties once the dialog closes. The OK button reads both pickers, keeps the dialog
 * open while the start year is after the end year, and otherwise closes it. FormClosing reads the
 * pickers again, so the properties are set however the dialog is closed.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Masters
{
    public class frmCalenderYear : System.Windows.Forms.Form
    {

        Shared.Tools oTools;
        private GroupBox groupBox1;
        private Label lblTo;
        private Label lblFrom;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnOk;
        /// <summary>
        /// Both stay -1 until the pickers are first read; when the text is not a whole number,
        /// TryParse sets the value to 0.
        /// </summary>
        private int iYearFrom = -1, iYearTo = -1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Constructors, Destructors

        public frmCalenderYear(ref Shared.Tools roTools)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
        }

        #endregion

        /// <summary>
        /// Read by the caller after the dialog closes; before any read of the pickers it returns
        /// -1.
        /// </summary>
        public int Fromyear
        {
            get { return (iYearFrom); }
        }
        public int ToYear
        {
            get { return (iYearTo); }
        }


        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Text is the picker's formatted text, so it parses only when the custom format
                // shows a bare number, e.g. "2014" gives 2014.
                int.TryParse(this.dtpFrom.Text.ToString(), out iYearFrom);
                int.TryParse(this.dtpTo.Text.ToString(), out iYearTo);
                // For example, 2015 to 2014 shows the message and returns, which leaves the dialog
                // open for a correction.
                if (iYearFrom > iYearTo)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17262"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOk_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        private void frmCalenderYear_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on every close, including the title-bar close that skips the OK check, so
                // the properties may then hold a start year after the end year.
                int.TryParse(this.dtpFrom.Text.ToString(), out iYearFrom);
                int.TryParse(this.dtpTo.Text.ToString(), out iYearTo);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmCalenderYear_FormClosing", this.Name, "Masters"); }
                catch { }
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(frmCalenderYear));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.lblFrom);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.dtpTo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // dtpFrom
            // 
            resources.ApplyResources(this.dtpFrom, "dtpFrom");
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // dtpTo
            // 
            resources.ApplyResources(this.dtpTo, "dtpTo");
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmCalenderYear
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalenderYear";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCalenderYear_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
