using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Timesheet
{
    /// <summary>
    /// Timesheet approvers: for each active user (USER_MSTR) the user who approves his or her
    /// timesheets (TSHT_APPROVER_SETTINGS, per project ORDER_ID; 0 = the approvers that hold for
    /// every project). Save writes the choices; a user approving his or her own timesheet is
    /// refused.
    /// </summary>
    public class frmApproverSetting : Form
    {
        private Shared.Tools oTools;
        private int iOrderId;
        private DataTable oDtUsers;
        private DataTable oDtApprovers;
        private ToolStrip tsMain;
        private ToolStripButton btnSave;
        private ToolStripButton btnReload;
        private DataGridView grdApprovers;

        public frmApproverSetting(int riOrderId, ref Shared.Tools roTools)
        {
            oTools = roTools;
            iOrderId = riOrderId;
            tsMain = new ToolStrip();
            btnSave = new ToolStripButton("Save");
            btnSave.Name = "btnSave";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnReload = new ToolStripButton("Reload");
            btnReload.Name = "btnReload";
            btnReload.Click += new EventHandler(btnReload_Click);
            tsMain.Items.AddRange(new ToolStripItem[] { btnSave, btnReload });
            grdApprovers = new DataGridView();
            grdApprovers.Dock = DockStyle.Fill;
            grdApprovers.AutoGenerateColumns = false;
            grdApprovers.AllowUserToAddRows = false;
            grdApprovers.AllowUserToDeleteRows = false;
            grdApprovers.RowHeadersVisible = false;
            grdApprovers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdApprovers.CellFormatting += new DataGridViewCellFormattingEventHandler(grdApprovers_CellFormatting);
            grdApprovers.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(grdApprovers_EditingControlShowing);
            Controls.Add(grdApprovers);
            Controls.Add(tsMain);
            ClientSize = new Size(700, 450);
            Text = "Timesheet Approvers";
            Load += new EventHandler(frmApproverSetting_Load);
        }

        private DataTable Run(string sSql, params object[] aValues)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            if (oTools.RunParameterised(sSql, ref oRows, ref sErr, aValues) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            return oRows;
        }

        private void frmApproverSetting_Load(object sender, EventArgs e)
        {
            Fill();
        }

        private void Fill()
        {
            oDtApprovers = Run("SELECT '' AS LOGIN_NAME, '' AS USER_NAME UNION ALL "
                + "SELECT LOGIN_NAME, USER_NAME || ' (' || LOGIN_NAME || ')' FROM USER_MSTR WHERE COALESCE(IS_DELETED, 0) = 0 AND COALESCE(USERDISABLED, 0) = 0 ORDER BY 2");
            oDtUsers = Run("SELECT U.LOGIN_NAME, U.USER_NAME, COALESCE(A.APPROVER, '') AS APPROVER FROM USER_MSTR U "
                + "LEFT JOIN TSHT_APPROVER_SETTINGS A ON A.LOGIN_NAME = U.LOGIN_NAME AND A.ORDER_ID = $1 "
                + "WHERE COALESCE(U.IS_DELETED, 0) = 0 AND COALESCE(U.USERDISABLED, 0) = 0 ORDER BY U.USER_NAME", iOrderId);
            if (oDtApprovers == null || oDtUsers == null) return;
            grdApprovers.Columns.Clear();
            DataGridViewTextBoxColumn oUser = new DataGridViewTextBoxColumn();
            oUser.DataPropertyName = "USER_NAME";
            oUser.HeaderText = "User";
            oUser.ReadOnly = true;
            DataGridViewTextBoxColumn oLogin = new DataGridViewTextBoxColumn();
            oLogin.DataPropertyName = "LOGIN_NAME";
            oLogin.HeaderText = "Login name";
            oLogin.ReadOnly = true;
            DataGridViewComboBoxColumn oApprover = new DataGridViewComboBoxColumn();
            oApprover.Name = "APPROVER";
            oApprover.DataPropertyName = "APPROVER";
            oApprover.HeaderText = "Approver";
            oApprover.DataSource = oDtApprovers;
            oApprover.ValueMember = "LOGIN_NAME";
            oApprover.DisplayMember = "USER_NAME";
            grdApprovers.Columns.AddRange(new DataGridViewColumn[] { oUser, oLogin, oApprover });
            oDtUsers.AcceptChanges();
            oDtUsers.ColumnChanging += new DataColumnChangeEventHandler(oDtUsers_ColumnChanging);
            grdApprovers.DataSource = oDtUsers;
        }

        /// <summary>
        /// The approver combo puts the text of the chosen entry ("Name (login)") into the cell;
        /// the approver is kept as that entry's login.
        /// </summary>
        private void oDtUsers_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName != "APPROVER") return;
            foreach (DataRow oDr in oDtApprovers.Rows)
                if (Convert.ToString(oDr["USER_NAME"]) == Convert.ToString(e.ProposedValue))
                {
                    e.ProposedValue = oDr["LOGIN_NAME"];
                    return;
                }
        }

        /// <summary>The approver cell shows the entry ("Name (login)") of the login it holds.</summary>
        private void grdApprovers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdApprovers.Columns[e.ColumnIndex].Name != "APPROVER" || oDtApprovers == null) return;
            foreach (DataRow oDr in oDtApprovers.Rows)
                if (Convert.ToString(oDr["LOGIN_NAME"]) == Convert.ToString(e.Value))
                {
                    e.Value = oDr["USER_NAME"];
                    e.FormattingApplied = true;
                    return;
                }
        }

        /// <summary>
        /// The approver drop-down is one combo shared by the rows; it opens on the approver of the
        /// cell being edited, so that leaving it without a pick writes that approver back unchanged.
        /// </summary>
        private void grdApprovers_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox oCombo = e.Control as ComboBox;
            if (oCombo != null)
                oCombo.SelectedValue = Convert.ToString(grdApprovers.CurrentCell.Value);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            grdApprovers.EndEdit();
            if (oDtUsers == null) return;
            // The row being edited takes the edit only when its row edit ends (otherwise when
            // another row is clicked), so that the change is among the changes saved.
            grdApprovers.BindingContext[oDtUsers].EndCurrentEdit();
            foreach (DataRow oDr in oDtUsers.Rows)
            {
                if (string.Equals(Convert.ToString(oDr["APPROVER"]), Convert.ToString(oDr["LOGIN_NAME"]), StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show(oDr["USER_NAME"] + " cannot approve his or her own timesheets.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            DataTable oDtChanged = oDtUsers.GetChanges(DataRowState.Modified);
            if (oDtChanged == null) return;
            foreach (DataRow oDr in oDtChanged.Rows)
            {
                string sApprover = Convert.ToString(oDr["APPROVER"]).Trim();
                if (Run("WITH D AS (DELETE FROM TSHT_APPROVER_SETTINGS WHERE ORDER_ID = $1 AND LOGIN_NAME = $2) "
                    + "INSERT INTO TSHT_APPROVER_SETTINGS (ORDER_ID, LOGIN_NAME, APPROVER) SELECT $1, $2, $3 WHERE $3 <> ''",
                    iOrderId, Convert.ToString(oDr["LOGIN_NAME"]), sApprover) == null)
                    return;
            }
            oDtUsers.AcceptChanges();
            MessageBox.Show("Timesheet approvers saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            Fill();
        }
    }
}
