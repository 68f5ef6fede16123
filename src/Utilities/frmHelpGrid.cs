/*
 * Shows a message above a read-only grid bound to table 0 of a given DataSet, with a single Close
 * button that returns OK. The constructor sets the label and keeps the DataSet. Load sets the
 * caption and binds the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Shows why some rows of a bulk operation failed: the message on top and table 0 of the
    /// given DataSet (an object name and its error per row) read-only below it.
    /// </summary>
    public class frmHelpGrid : Form
    {
        /// <summary>Names the caller ("Checkpoint", "ChecklistItem"), shown in the caption.</summary>
        public string sCalledFrom = string.Empty;

        private Label lblMessage;
        private DataGridView grdDetails;
        private Button btnClose;
        private readonly DataSet oDsDetails;

        public frmHelpGrid(string sMessage, DataSet oDs)
        {
            InitializeComponent();
            lblMessage.Text = sMessage;
            oDsDetails = oDs;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.grdDetails = new DataGridView();
            this.btnClose = new Button();
            this.lblMessage.Dock = DockStyle.Top;
            this.lblMessage.Height = 40;
            this.lblMessage.Padding = new Padding(6);
            this.lblMessage.Name = "lblMessage";
            this.grdDetails.Dock = DockStyle.Fill;
            this.grdDetails.ReadOnly = true;
            this.grdDetails.AllowUserToAddRows = false;
            this.grdDetails.AllowUserToDeleteRows = false;
            this.grdDetails.RowHeadersVisible = false;
            this.grdDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDetails.Name = "grdDetails";
            this.btnClose.Text = "Close";
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.OK;
            this.Controls.Add(this.grdDetails);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(560, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "frmHelpGrid";
            this.Text = "Details";
            this.Load += new EventHandler(this.frmHelpGrid_Load);
        }

        private void frmHelpGrid_Load(object sender, EventArgs e)
        {
            // sCalledFrom is read only at Load, so it must be set before the form is shown; if it
            // is empty, the caption stays "Details".
            if (sCalledFrom.Length > 0)
                this.Text = sCalledFrom + " - Details";
            if (oDsDetails != null && oDsDetails.Tables.Count > 0)
                grdDetails.DataSource = oDsDetails.Tables[0];
        }
    }
}
