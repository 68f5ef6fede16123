using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Search dialog that returns the picked rows of a list (units of measurement: UOM_ID, UOM_CODE,
    /// UOM from UOM_MSTR) in PropDsSearchResult; empty when nothing is picked.
    /// </summary>
    public class frmSerach : System.Windows.Forms.Form
    {
        Shared.Tools oTools;
        Shared.Enumerators.SearchIds eSearch;
        Shared.Enumerators.SearchSelection eSelection;
        DataSet oDsList = null;
        DataSet oDsResult = new DataSet();
        private Label lblFind;
        private TextBox txtFind;
        private Button btnFind;
        private DataGridView dgvList;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>The rows picked (same columns as the list); no rows when the dialog was cancelled.</summary>
        public DataSet PropDsSearchResult
        {
            get { return oDsResult; }
        }

        public frmSerach(ref Shared.Tools roTools, Shared.Enumerators.SearchIds eSearchId, Shared.Enumerators.SearchSelection eSelectionMode, string sFilter)
        {
            InitializeComponent();
            oTools = roTools;
            eSearch = eSearchId;
            eSelection = eSelectionMode;
            txtFind.Text = sFilter ?? string.Empty;
        }

        private void InitializeComponent()
        {
            this.lblFind = new Label();
            this.txtFind = new TextBox();
            this.btnFind = new Button();
            this.dgvList = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            this.lblFind.Text = "Find";
            this.lblFind.SetBounds(12, 15, 40, 20);
            this.txtFind.Name = "txtFind";
            this.txtFind.SetBounds(55, 12, 250, 20);
            this.btnFind.Name = "btnFind";
            this.btnFind.Text = "&Search";
            this.btnFind.SetBounds(315, 10, 75, 25);
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.dgvList.Name = "dgvList";
            this.dgvList.SetBounds(12, 42, 378, 220);
            this.dgvList.ReadOnly = true;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "&OK";
            this.btnOK.SetBounds(229, 272, 75, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(315, 272, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(402, 308);
            this.Controls.AddRange(new Control[] { lblFind, txtFind, btnFind, dgvList, btnOK, btnCancel });
            this.AcceptButton = this.btnFind;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerach";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search";
            this.Load += new EventHandler(this.frmSerach_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSerach_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                string[] sSql = new string[1];
                // Units of measurement are the one list searched here (SearchIds.Uom).
                sSql[0] = "*,SELECT UOM_ID, UOM_CODE, UOM FROM UOM_MSTR ORDER BY UOM";
                if (oTools.GetData(oTools.Native, sSql, ref oDsList, ref sErr) != 1)
                    throw new Exception(sErr);
                dgvList.MultiSelect = eSelection != Shared.Enumerators.SearchSelection.Single;
                dgvList.DataSource = oDsList.Tables[0].DefaultView;
                if (dgvList.Columns.Contains("UOM_ID"))
                    dgvList.Columns["UOM_ID"].Visible = false;
                dgvList.Columns["UOM_CODE"].HeaderText = "Code";
                dgvList.Columns["UOM"].HeaderText = "Unit of Measurement";
                oDsResult = oDsList.Clone();
                Filter();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmSerach_Load", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>Shows the rows whose code or name contains the text typed.</summary>
        private void Filter()
        {
            string sText = WBizLogics.CAccessGateway.CompileSQL(txtFind.Text.Trim());
            oDsList.Tables[0].DefaultView.RowFilter = sText.Length == 0 ? string.Empty
                : "UOM_CODE LIKE '%" + sText + "%' OR UOM LIKE '%" + sText + "%'";
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (oDsList != null)
                Filter();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvList.SelectedRows.Count == 0)
            {
                MessageBox.Show("Please select a row.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            oDsResult.Clear();
            foreach (DataGridViewRow oRow in dgvList.SelectedRows)
                oDsResult.Tables[0].ImportRow(((DataRowView)oRow.DataBoundItem).Row);
            oDsResult.AcceptChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            oDsResult.Clear();
            Close();
        }
    }
}
