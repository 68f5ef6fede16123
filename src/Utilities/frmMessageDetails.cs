/*
 * Shows a message with an icon chosen at Load and reports the user's choice through the string
 * field DialogResult. The Load handler reads sShowMessage, and the Details handler reads the other
 * public fields, so callers set them before showing the form. OK closes the form with
 * DialogResult.OK and sets BIgnoreDisableWarning on the shared Tools. Show Details closes the form
 * with Yes when there are no details to show. Otherwise it enlarges the form once and adds a
 * read-only text box, plus a grid when oDsDetails has tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A message box with a details choice: shows sShowMessage beside the given icon with OK and
    /// Show Details. DialogResult (text) is "ShowDetails" when the user asked for the details, or
    /// "OK". Details handed in (sDetailedMsg, LoginName, the rows of oDsDetails) are shown in the
    /// dialog itself, which stays open; without them the dialog closes and the caller (named in
    /// UIFrom) shows its own. OK means going on: it sets Tools.BIgnoreDisableWarning.
    /// </summary>
    public class frmMessageDetails : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        MessageBoxIcon eIcon;
        public string sShowMessage = string.Empty;
        public string sDetailedMsg = string.Empty;
        public string UIFrom = string.Empty;
        public string LoginName = string.Empty;
        public DataSet oDsDetails = null;
        /// <summary>
        /// Hides Form.DialogResult, so the code sets base.DialogResult to actually close the modal
        /// form.
        /// </summary>
        public new string DialogResult = string.Empty;
        private PictureBox picIcon;
        private Label lblMessage;
        private Button btnOk;
        private Button btnDetails;
        private TextBox txtDetails;
        private DataGridView grdDetails;

        public frmMessageDetails(MessageBoxIcon eMessageIcon, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            eIcon = eMessageIcon;
        }

        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblMessage = new Label();
            this.btnOk = new Button();
            this.btnDetails = new Button();
            this.SuspendLayout();
            this.picIcon.SetBounds(12, 15, 32, 32);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.SetBounds(55, 10, 360, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "&OK";
            this.btnOk.SetBounds(225, 100, 85, 25);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Text = "Show &Details";
            this.btnDetails.SetBounds(316, 100, 100, 25);
            this.btnDetails.Click += new EventHandler(this.btnDetails_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(428, 137);
            this.Controls.AddRange(new Control[] { picIcon, lblMessage, btnOk, btnDetails });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmMessageDetails";
            this.Load += new EventHandler(this.frmMessageDetails_Load);
            this.ResumeLayout(false);
        }

        private void frmMessageDetails_Load(object sender, EventArgs e)
        {
            this.Text = oTools != null ? oTools.ApplicationName : string.Empty;
            lblMessage.Text = sShowMessage.Trim();
            // None gives no image, and any value not matched here falls through to the information
            // icon.
            Icon oIcon = eIcon == MessageBoxIcon.Question ? SystemIcons.Question : eIcon == MessageBoxIcon.Exclamation ? SystemIcons.Exclamation
                : eIcon == MessageBoxIcon.Error ? SystemIcons.Error : eIcon == MessageBoxIcon.None ? null : SystemIcons.Information;
            picIcon.Image = oIcon == null ? null : oIcon.ToBitmap();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = "OK";
            if (oTools != null)
                oTools.BIgnoreDisableWarning = true;
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            DialogResult = "ShowDetails";
            bool bRows = oDsDetails != null && oDsDetails.Tables.Count > 0;
            // A null oDsDetails, or one with no tables, counts as having no rows. With no text and
            // no login as well, the form closes with Yes and the caller shows the details itself.
            if (!bRows && sDetailedMsg.Length == 0 && LoginName.Length == 0)
            {
                base.DialogResult = System.Windows.Forms.DialogResult.Yes;
                return;
            }
            // On a second click the controls already exist, so the form is left unchanged.
            if (txtDetails != null)
                return;
            // 207 is the text box bottom (135 + 60) plus a 12 margin, and 387 is the grid bottom
            // (201 + 174) plus 12.
            ClientSize = new Size(428, bRows ? 387 : 207);
            txtDetails = new TextBox { Name = "txtDetails", Multiline = true, ReadOnly = true, Left = 12, Top = 135, Width = 404, Height = 60,
                Text = sDetailedMsg + (LoginName.Length > 0 ? "\r\nLogin: " + LoginName : string.Empty) };
            Controls.Add(txtDetails);
            if (!bRows)
                return;
            grdDetails = new DataGridView { Name = "grdDetails", Left = 12, Top = 201, Width = 404, Height = 174, ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            // Only table 0 is shown, even when the dataset holds more tables.
            grdDetails.DataSource = oDsDetails.Tables[0];
            Controls.Add(grdDetails);
        }
    }
}
