/*
 * Lists PLANT_MASTER in a read-only grid with a filter box, and edits one plant at a time in a
 * panel docked at the bottom. iEditPlantID carries the mode between the toolbar and Save: -1 while
 * the panel is idle, 0 for a new plant, or the PLANT_ID being edited. New, Edit and Remove each
 * check the user's right with CSecurity before acting. Save checks that the code is unused, runs
 * an INSERT with an id from oTools.GetNextID or an UPDATE, and reloads the list. Failures are
 * shown and passed to oTools.ErrorLog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WSecurity;

namespace Masters
{
    /// <summary>
    /// Plant master (PLANT_MASTER: plant code and name): list, search, add, edit and remove plants.
    /// Shown inside the navigator (navigator entry 82, rights checked on that id).
    /// </summary>
    public class frmPlantList : System.Windows.Forms.Form
    {
        private const int PLANT_MASTER_ID = 82;
        Shared.Tools oTools;
        DataSet oDsPlants = null;
        /// <summary>
        /// Also used in the duplicate check: on insert, PLANT_ID &lt;&gt; 0 compares with every
        /// plant, while on edit the plant itself is skipped.
        /// </summary>
        int iEditPlantID = -1;
        private ToolStrip tsPlant;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbRemove;
        private ToolStripLabel tslSearch;
        private ToolStripComboBox tsSearch;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbClear;
        private DataGridView dgvPlants;
        private Panel pnlEntry;
        private Label lblCode;
        private Label lblName;
        private TextBox txtCode;
        private TextBox txtName;
        private Button btnSave;
        private Button btnCancel;

        public frmPlantList(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void InitializeComponent()
        {
            this.tsPlant = new ToolStrip();
            this.tsbNew = new ToolStripButton("New");
            this.tsbEdit = new ToolStripButton("Edit");
            this.tsbRemove = new ToolStripButton("Remove");
            this.tslSearch = new ToolStripLabel("Search");
            this.tsSearch = new ToolStripComboBox();
            this.tsbSearch = new ToolStripButton("Go");
            this.tsbClear = new ToolStripButton("Clear");
            this.dgvPlants = new DataGridView();
            this.pnlEntry = new Panel();
            this.lblCode = new Label();
            this.lblName = new Label();
            this.txtCode = new TextBox();
            this.txtName = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlants)).BeginInit();
            this.SuspendLayout();
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Click += new EventHandler(this.tsbNew_Click);
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Click += new EventHandler(this.tsbEdit_Click);
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Click += new EventHandler(this.tsbRemove_Click);
            this.tsSearch.Name = "tsSearch";
            this.tsSearch.Size = new System.Drawing.Size(160, 25);
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Click += new EventHandler(this.tsbSearch_Click);
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            this.tsPlant.Items.AddRange(new ToolStripItem[] { tsbNew, tsbEdit, tsbRemove, new ToolStripSeparator(), tslSearch, tsSearch, tsbSearch, tsbClear });
            this.tsPlant.Name = "tsPlant";
            this.dgvPlants.Name = "dgvPlants";
            this.dgvPlants.Dock = DockStyle.Fill;
            this.dgvPlants.ReadOnly = true;
            this.dgvPlants.AllowUserToAddRows = false;
            this.dgvPlants.AllowUserToDeleteRows = false;
            this.dgvPlants.RowHeadersVisible = false;
            this.dgvPlants.MultiSelect = false;
            this.dgvPlants.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlants.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPlants.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPlants_CellDoubleClick);
            this.lblCode.Text = "Plant Code";
            this.lblCode.SetBounds(10, 12, 70, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.MaxLength = 20;
            this.txtCode.SetBounds(85, 9, 120, 20);
            this.lblName.Text = "Plant Name";
            this.lblName.SetBounds(220, 12, 70, 20);
            this.txtName.Name = "txtName";
            this.txtName.MaxLength = 100;
            this.txtName.SetBounds(295, 9, 250, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.SetBounds(555, 7, 75, 25);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.SetBounds(635, 7, 75, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Dock = DockStyle.Bottom;
            this.pnlEntry.Height = 40;
            this.pnlEntry.Enabled = false;
            this.pnlEntry.Controls.AddRange(new Control[] { lblCode, txtCode, lblName, txtName, btnSave, btnCancel });
            this.ClientSize = new System.Drawing.Size(720, 450);
            this.Controls.Add(this.dgvPlants);
            this.Controls.Add(this.pnlEntry);
            this.Controls.Add(this.tsPlant);
            this.Name = "frmPlantList";
            this.Text = "Plant Master";
            this.Load += new EventHandler(this.frmPlantList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlants)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Errors are shown and logged rather than thrown, so the form still opens, with an empty
        /// grid if the first load failed.
        /// </summary>
        private void frmPlantList_Load(object sender, EventArgs e)
        {
            try
            {
                Shared.WidowsXP.XPVisualize(this);
                FillPlants();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmPlantList_Load", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>Lists every plant by code, then applies the search text.</summary>
        private void FillPlants()
        {
            // Reloads oDsPlants and binds the grid to the first table's DefaultView, which
            // ApplySearch filters. PLANT_ID is hidden but stays in the row for SelectedPlant. A
            // failure is thrown for the caller to show and log.
            string sErr = string.Empty;
            string[] sSql = { "*,SELECT PLANT_ID, PLANT_CODE, PLANT_NAME FROM PLANT_MASTER ORDER BY PLANT_CODE" };
            if (oTools.GetData(oTools.Native, sSql, ref oDsPlants, ref sErr) != 1)
                throw new Exception(sErr);
            dgvPlants.DataSource = oDsPlants.Tables[0].DefaultView;
            dgvPlants.Columns["PLANT_ID"].Visible = false;
            dgvPlants.Columns["PLANT_CODE"].HeaderText = "Plant Code";
            dgvPlants.Columns["PLANT_NAME"].HeaderText = "Plant Name";
            ApplySearch();
        }

        private void ApplySearch()
        {
            // The text goes through WBizLogics.CAccessGateway.CompileSQL before it is placed in
            // the RowFilter expression. An empty text clears the filter; otherwise a row is kept
            // when its code or name contains the text anywhere, for example "01" keeps both P01
            // and 010.
            string sText = WBizLogics.CAccessGateway.CompileSQL(tsSearch.Text.Trim());
            oDsPlants.Tables[0].DefaultView.RowFilter = sText.Length == 0 ? string.Empty
                : "PLANT_CODE LIKE '%" + sText + "%' OR PLANT_NAME LIKE '%" + sText + "%'";
        }

        /// <summary>
        /// Asks CSecurity for eAccess on the Masters object under PLANT_MASTER_ID for the logged-in
        /// user. On refusal it shows the message the check filled in and returns false.
        /// </summary>
        private bool Allowed(CSecurity.SecurityAccess eAccess)
        {
            string sMessage = string.Empty;
            if (new CSecurity(ref oTools).SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, PLANT_MASTER_ID, oTools.LoginName, eAccess, ref sMessage))
                return true;
            MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private DataRow SelectedPlant()
        {
            // CurrentRow is null in an empty grid. The row is read through its DataRowView, which
            // points at the underlying DataRow under any filter or sort.
            if (dgvPlants.CurrentRow == null || dgvPlants.CurrentRow.Index < 0)
            {
                MessageBox.Show("Please select a plant.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return ((DataRowView)dgvPlants.CurrentRow.DataBoundItem).Row;
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            if (!Allowed(CSecurity.SecurityAccess.Add))
                return;
            // 0 marks a new plant, so Save gets a new id and its duplicate check compares with
            // every plant.
            iEditPlantID = 0;
            txtCode.Text = string.Empty;
            txtName.Text = string.Empty;
            pnlEntry.Enabled = true;
            txtCode.Focus();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            DataRow oRow = SelectedPlant();
            if (oRow == null || !Allowed(CSecurity.SecurityAccess.Modify))
                return;
            iEditPlantID = Convert.ToInt32(oRow["PLANT_ID"]);
            txtCode.Text = oRow["PLANT_CODE"].ToString();
            txtName.Text = oRow["PLANT_NAME"].ToString();
            pnlEntry.Enabled = true;
            txtName.Focus();
        }

        private void dgvPlants_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                tsbEdit_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            string sValue = string.Empty;
            try
            {
                if (txtCode.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the plant code.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                if (txtName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show("Please enter the plant name.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Focus();
                    return;
                }
                // Both values go through oTools.CompileSQL and are written as N'...' literals into
                // the SQL text.
                string sCode = "N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "'";
                string sName = "N'" + oTools.CompileSQL(txtName.Text.Trim()) + "'";
                // The code must be unique ignoring case: with UPPER on both sides, P01 and p01
                // clash, and a message from WMsg.MsgManager is shown.
                if (oTools.GetFieldValue("*,SELECT COUNT(*) FROM PLANT_MASTER WHERE UPPER(PLANT_CODE) = UPPER(" + sCode + ") AND PLANT_ID <> " + iEditPlantID, ref sValue, ref sErr) != 1)
                    throw new Exception(sErr);
                if (oTools.ConvertToInt(sValue) > 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_889"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                    return;
                }
                string[] sSql = new string[1];
                // An iEditPlantID above 0 updates. 0 inserts with an id from GetNextID, called
                // with NEXT_PLANT_ID and SYS_COUNTERS.
                if (iEditPlantID > 0)
                    sSql[0] = "UPDATE PLANT_MASTER SET PLANT_CODE = " + sCode + ", PLANT_NAME = " + sName + " WHERE PLANT_ID = " + iEditPlantID;
                else
                {
                    int iID = -1;
                    if (oTools.GetNextID("NEXT_PLANT_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                        throw new Exception(sErr);
                    sSql[0] = "INSERT INTO PLANT_MASTER (PLANT_ID, PLANT_CODE, PLANT_NAME) VALUES (" + iID + ", " + sCode + ", " + sName + ")";
                }
                string[] sOut = new string[1];
                if (oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErr) != 1)
                    throw new Exception(sErr);
                // Resetting first returns iEditPlantID to -1 and disables the panel; the list is
                // then reloaded with the current filter applied again.
                btnCancel_Click(sender, e);
                FillPlants();
                MessageBox.Show("The plant is saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSave_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // -1 is the idle state. The panel is disabled, so Save cannot be clicked until New or
            // Edit sets a mode.
            iEditPlantID = -1;
            txtCode.Text = string.Empty;
            txtName.Text = string.Empty;
            pnlEntry.Enabled = false;
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRow oRow = SelectedPlant();
                if (oRow == null || !Allowed(CSecurity.SecurityAccess.Delete))
                    return;
                if (MessageBox.Show("Do you want to delete the selected plant?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                // The id comes from the selected row, so the DELETE matches only that plant.
                string[] sSql = { "DELETE FROM PLANT_MASTER WHERE PLANT_ID = " + oRow["PLANT_ID"] };
                string[] sOut = new string[1];
                if (oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErr) != 1)
                    throw new Exception(sErr);
                FillPlants();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "tsbRemove_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // oDsPlants stays null until a load succeeds, so before then there is no view to
            // filter.
            if (oDsPlants != null)
                ApplySearch();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            tsSearch.Text = string.Empty;
            if (oDsPlants != null)
                ApplySearch();
        }
    }
}
