/*
 * Shows a fixed dialog with one text box for the organisation name, loaded from SYS_CONFIG when it
 * opens. The caller reads OranizationName and the dialog result after it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Organisation name dialog of the general settings (opened by its Configure button). Shows
    /// the stored SYS_CONFIG.ORGANISATION_NAME; OK hands the edited name back in
    /// OranizationName, which the general settings save. Cancel hands back an empty name.
    /// </summary>
    public class frmOrganization : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        public string OranizationName = string.Empty;
        private Label lblName;
        private TextBox txtName;
        private Button btnOk;
        private Button btnCancel;

        public frmOrganization(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.Text = "Organisation Name";
            this.lblName.SetBounds(12, 18, 110, 20);
            this.txtName.Name = "txtName";
            this.txtName.MaxLength = 100;
            this.txtName.SetBounds(125, 15, 280, 20);
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "&OK";
            this.btnOk.SetBounds(249, 50, 75, 25);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(330, 50, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 88);
            this.Controls.AddRange(new Control[] { lblName, txtName, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmOrganization";
            this.Text = "Organisation";
            this.Load += new EventHandler(this.frmOrganization_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmOrganization_Load(object sender, EventArgs e)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            // On a query error the message is shown and the box stays empty.
            if (oTools.RunParameterised("SELECT ORGANISATION_NAME FROM SYS_CONFIG", ref oRows, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only the first row is read; with no rows the box stays empty.
            if (oRows.Rows.Count > 0)
                txtName.Text = oRows.Rows[0][0].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed and may be empty.
            OranizationName = txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A modal dialog closed without setting DialogResult returns Cancel, so the caller
            // sees Cancel and an empty name.
            OranizationName = string.Empty;
            this.Close();
        }
    }
}
