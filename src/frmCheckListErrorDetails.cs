/*
 * Shows table 0 of the DataSet handed in by the caller in a read-only grid, under a fixed message
 * that these rows were not imported. The grid is bound on Load, and nothing is bound when the
 * DataSet is null or holds no tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Lists the rows of a checklist import that were not imported, each with its error (table 0
    /// of the given DataSet: the template columns and Error), read-only.
    /// </summary>
    public class frmCheckListErrorDetails : Form
    {
        private Shared.Tools oTools;
        private readonly DataSet oDsErrors;
        private Label lblMessage;
        private DataGridView grdErrors;
        private Button btnClose;

        public frmCheckListErrorDetails(ref Shared.Tools roTools, DataSet oDs)
        {
            oTools = roTools;
            oDsErrors = oDs;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.grdErrors = new DataGridView();
            this.btnClose = new Button();
            this.lblMessage.Dock = DockStyle.Top;
            this.lblMessage.Height = 28;
            this.lblMessage.Padding = new Padding(6);
            this.lblMessage.Text = "The following rows were not imported.";
            this.lblMessage.Name = "lblMessage";
            this.grdErrors.Dock = DockStyle.Fill;
            this.grdErrors.ReadOnly = true;
            this.grdErrors.AllowUserToAddRows = false;
            this.grdErrors.AllowUserToDeleteRows = false;
            this.grdErrors.RowHeadersVisible = false;
            this.grdErrors.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grdErrors.Name = "grdErrors";
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Text = "&Close";
            this.btnClose.Name = "btnClose";
            this.btnClose.DialogResult = DialogResult.OK;
            this.Controls.Add(this.grdErrors);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(640, 360);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmCheckListErrorDetails";
            this.Text = "Checklist Import - Errors";
            this.Load += new EventHandler(this.frmCheckListErrorDetails_Load);
        }

        private void frmCheckListErrorDetails_Load(object sender, EventArgs e)
        {
            // With no table the grid stays empty and the dialog still opens; Close returns OK, and
            // so does Escape, through CancelButton.
            if (oDsErrors != null && oDsErrors.Tables.Count > 0)
            {
                grdErrors.DataSource = oDsErrors.Tables[0];
                // Mono does not size the columns of a grid bound after it was laid out: the reasons are shown whole.
                grdErrors.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
        }
    }
}
