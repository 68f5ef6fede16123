/*
 * Edits the description of one ORDER_TYPE_MSTR row, either a new one or an existing one found by
 * its ID. On load the text box is filled from the matching row of the caller's DataSet. On OK the
 * text is checked for blank and for a case-insensitive duplicate in the database, then inserted or
 * updated. Only after the database write succeeds is the same change made in the caller's DataSet
 * and accepted. A failure shows its message, is logged and keeps the form open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    /// <summary>
    /// Entry form of one project (order) type, opened by frmProjectTypeList for Add and Edit. It saves to
    /// ORDER_TYPE_MSTR and keeps the list's DataSet (shared by ref) in step, so that the list shows the change.
    /// </summary>
    public partial class frmProjectTypeEntry : Form
    {
        private Tools oTools;
        private string sOrderTypeId;
        /// <summary>
        /// The caller's DataSet object itself, so rows added or edited here appear in the caller's
        /// data.
        /// </summary>
        private DataSet oDsView;
        private NumberGenerator.NumberGen.DBOperation dbOper;

        public frmProjectTypeEntry(ref Tools roTools, string srOrderTypeId, ref DataSet roDsView, NumberGenerator.NumberGen.DBOperation rdbOper)
        {
            InitializeComponent();
            oTools = roTools;
            // A null ID becomes "", so the Trim in FindRow cannot fail and Add mode, which has no
            // ID, finds no row.
            sOrderTypeId = srOrderTypeId ?? "";
            oDsView = roDsView;
            dbOper = rdbOper;
        }

        private void frmProjectTypeEntry_Load(object sender, EventArgs e)
        {
            // In Add mode FindRow returns null and the box stays empty.
            DataRow drow = FindRow(sOrderTypeId);
            if (drow != null)
                txtDesc.Text = drow["ORDER_TYPE_DESC"].ToString();
        }

        private DataRow FindRow(string sId)
        {
            if (sId.Trim() == "" || oDsView == null || oDsView.Tables.Count == 0)
                return null;
            foreach (DataRow dr in oDsView.Tables[0].Rows)
                if (dr.RowState != DataRowState.Deleted && dr["ORDER_TYPE_ID"].ToString() == sId.Trim())
                    return dr;
            return null;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sDesc = txtDesc.Text.Trim();
            string sErr = "";
            DataTable oRows = null;
            try
            {
                if (sDesc == "")
                {
                    MessageBox.Show(oTools.GetMessage("Please enter the project type.", 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDesc.Focus();
                    return;
                }
                bool bAdd = dbOper == NumberGenerator.NumberGen.DBOperation.Add;
                // Add uses 0, so the duplicate check below excludes only rows with ID 0. Edit
                // excludes its own row, so saving an unchanged description passes. A non-numeric
                // ID makes int.Parse throw, which the catch below reports.
                int iId = bAdd ? 0 : int.Parse(sOrderTypeId);
                // The stored text is trimmed and upper-cased and the input is already trimmed, so
                // a stored " Civil " and an entered "civil" both give "CIVIL" and count as a
                // duplicate.
                if (oTools.RunParameterised("SELECT 1 FROM ORDER_TYPE_MSTR WHERE UPPER(TRIM(ORDER_TYPE_DESC)) = UPPER($1) AND ORDER_TYPE_ID <> $2",
                        ref oRows, ref sErr, sDesc, iId) != 1)
                    throw new Exception(sErr);
                if (oRows.Rows.Count > 0)
                {
                    MessageBox.Show(oTools.GetMessage("This project type already exists.", 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDesc.Focus();
                    return;
                }
                if (bAdd)
                {
                    // The new ID is written into iId. The INSERT runs only if that call returned
                    // 1, and either failure throws with sErr.
                    if (oTools.GetNextMasterID(65, ref iId, ref sErr) != 1
                        || oTools.RunParameterised("INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES ($1, $2)", ref oRows, ref sErr, iId, sDesc) != 1)
                        throw new Exception(sErr);
                    // The caller's DataSet may have no table or lack these columns, so they are
                    // created before the row is added.
                    if (oDsView.Tables.Count == 0)
                        oDsView.Tables.Add(new DataTable());
                    DataTable oTable = oDsView.Tables[0];
                    if (!oTable.Columns.Contains("ORDER_TYPE_ID")) oTable.Columns.Add("ORDER_TYPE_ID", typeof(int));
                    if (!oTable.Columns.Contains("ORDER_TYPE_DESC")) oTable.Columns.Add("ORDER_TYPE_DESC", typeof(string));
                    DataRow drNew = oTable.NewRow();
                    drNew["ORDER_TYPE_ID"] = iId;
                    drNew["ORDER_TYPE_DESC"] = sDesc;
                    oTable.Rows.Add(drNew);
                }
                else
                {
                    if (oTools.RunParameterised("UPDATE ORDER_TYPE_MSTR SET ORDER_TYPE_DESC = $1 WHERE ORDER_TYPE_ID = $2", ref oRows, ref sErr, sDesc, iId) != 1)
                        throw new Exception(sErr);
                    DataRow drow = FindRow(sOrderTypeId);
                    if (drow != null)
                        drow["ORDER_TYPE_DESC"] = sDesc;
                }
                // Marks the added or edited row Unchanged, so the DataSet does not hold it as a
                // pending change.
                oDsView.AcceptChanges();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A failure to log is swallowed, so the message above is all the user sees and the
                // form stays open for another try.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
