/*
 * Shows a read-only grid of the first table of a DataSet the caller supplies, under a heading the
 * caller sets. The caller fills the public fields after construction and before showing, because
 * the Load handler reads them once. Later changes do not reach the grid. When grouping is on and
 * the table has MAIL_ID_OR_MOBILE, rows are sorted by that value so equal values sit together, and
 * the known columns get readable headings.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Lists users (LOGIN_NAME, USER_NAME, MAIL_ID_OR_MOBILE of table 0 of oDsUserDetails) under
    /// the heading sHeader, the last column captioned sColumnCaption. Users are grouped by that
    /// value (rows sharing it side by side) unless bNoGrouping.
    /// </summary>
    public class frmUserDetails : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        public string sHeader = string.Empty;
        public DataSet oDsUserDetails = null;
        public string sColumnCaption = string.Empty;
        public bool bNoGrouping = false;
        private Label lblHeader;
        private DataGridView dgvUsers;
        private Button btnClose;

        public frmUserDetails(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.dgvUsers = new DataGridView();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.SuspendLayout();
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Dock = DockStyle.Top;
            this.lblHeader.Height = 28;
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.Dock = DockStyle.Fill;
            this.dgvUsers.ReadOnly = true;
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Dock = DockStyle.Bottom;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(560, 320);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnClose);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmUserDetails";
            this.Text = "User Details";
            this.Load += new EventHandler(this.frmUserDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmUserDetails_Load(object sender, EventArgs e)
        {
            lblHeader.Text = sHeader;
            // A null set, or one without tables, leaves the grid empty, but the heading is still
            // shown.
            if (oDsUserDetails == null || oDsUserDetails.Tables.Count == 0)
                return;
            DataView oView = new DataView(oDsUserDetails.Tables[0]);
            // The login breaks ties: rows with values b, a, b come out as a, b, b. The sort is
            // skipped when grouping is off or the column is absent.
            if (!bNoGrouping && oView.Table.Columns.Contains("MAIL_ID_OR_MOBILE"))
                oView.Sort = "MAIL_ID_OR_MOBILE, LOGIN_NAME";
            dgvUsers.DataSource = oView;
            // This runs after binding because the grid generates its columns from the view only
            // once DataSource is set.
            foreach (DataGridViewColumn oColumn in dgvUsers.Columns)
            {
                if (oColumn.DataPropertyName == "LOGIN_NAME") oColumn.HeaderText = "Login Name";
                else if (oColumn.DataPropertyName == "USER_NAME") oColumn.HeaderText = "User Name";
                else if (oColumn.DataPropertyName == "MAIL_ID_OR_MOBILE") oColumn.HeaderText = sColumnCaption;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
