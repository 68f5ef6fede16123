using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// A message with details. sShowMessage is the message, shown beside the icon given. With
    /// oDsDetails the Details button shows sDetailedMsg and the rows of its first table below;
    /// without them Details closes the dialog with DialogResult "ShowDetails", so the caller
    /// shows its own details. For UIFrom "User disable" the message is a question: Yes disables
    /// the user LoginName, No leaves it. DialogResult is "OK", "Yes", "No" or "ShowDetails".
    /// </summary>
    public class frmMessageDetails : Form
    {
        private Shared.Tools oTools;
        private PictureBox picIcon;
        private Label lblMessage;
        private Label lblDetails;
        private DataGridView grdDetails;
        private Button btnOK;
        private Button btnNo;
        private Button btnDetails;

        public string sShowMessage = string.Empty;
        public string sDetailedMsg = string.Empty;
        public string UIFrom = string.Empty;
        public string LoginName = string.Empty;
        public DataSet oDsDetails = null;
        public new string DialogResult = string.Empty;

        public frmMessageDetails(MessageBoxIcon eIcon, ref Shared.Tools roTools)
        {
            oTools = roTools;
            picIcon = new PictureBox();
            lblMessage = new Label();
            lblDetails = new Label();
            grdDetails = new DataGridView();
            btnOK = new Button();
            btnNo = new Button();
            btnDetails = new Button();
            Icon oIcon = eIcon == MessageBoxIcon.Question ? SystemIcons.Question : eIcon == MessageBoxIcon.Exclamation ? SystemIcons.Exclamation
                : eIcon == MessageBoxIcon.Error ? SystemIcons.Error : SystemIcons.Information;
            picIcon.Image = oIcon.ToBitmap();
            picIcon.SetBounds(12, 12, 32, 32);
            lblMessage.SetBounds(56, 12, 420, 70);
            lblDetails.SetBounds(12, 126, 464, 20);
            lblDetails.Visible = false;
            grdDetails.SetBounds(12, 148, 464, 200);
            grdDetails.ReadOnly = true;
            grdDetails.AllowUserToAddRows = false;
            grdDetails.RowHeadersVisible = false;
            grdDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdDetails.Visible = false;
            btnDetails.Text = "Details >>";
            btnDetails.SetBounds(12, 90, 90, 26);
            btnOK.Text = "OK";
            btnOK.SetBounds(300, 90, 84, 26);
            btnNo.Text = "No";
            btnNo.SetBounds(392, 90, 84, 26);
            btnDetails.Click += new EventHandler(btnDetails_Click);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnNo.Click += new EventHandler(btnNo_Click);
            Controls.AddRange(new Control[] { picIcon, lblMessage, lblDetails, grdDetails, btnDetails, btnOK, btnNo });
            ClientSize = new Size(488, 126);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(frmMessageDetails_Load);
        }

        private bool IsQuestion
        {
            get { return UIFrom == "User disable"; }
        }

        private void frmMessageDetails_Load(object sender, EventArgs e)
        {
            Text = oTools.ApplicationName;
            lblMessage.Text = sShowMessage.Trim();
            lblDetails.Text = sDetailedMsg;
            btnOK.Text = IsQuestion ? "Yes" : "OK";
            btnNo.Visible = IsQuestion;
            if (!IsQuestion) btnOK.Left = btnNo.Left;
            AcceptButton = btnOK;
            if (oDsDetails != null && oDsDetails.Tables.Count > 0)
                grdDetails.DataSource = oDsDetails.Tables[0];
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (oDsDetails == null || oDsDetails.Tables.Count == 0)
            {
                DialogResult = "ShowDetails";
                Close();
                return;
            }
            bool bShow = !grdDetails.Visible;
            lblDetails.Visible = grdDetails.Visible = bShow;
            btnDetails.Text = bShow ? "<< Details" : "Details >>";
            ClientSize = new Size(488, bShow ? 360 : 126);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = IsQuestion ? "Yes" : "OK";
            if (IsQuestion)
            {
                string sErr = string.Empty;
                DataTable oRows = null;
                if (oTools.RunParameterised("UPDATE USER_MSTR SET USERDISABLED = 1 WHERE LOGIN_NAME = $1", ref oRows, ref sErr, LoginName.Trim()) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = "No";
            Close();
        }
    }
}
