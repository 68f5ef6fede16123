/*
 * Adds or renames one attachment purpose in ASSOCIATION_PURPOSE and mirrors the change in the
 * first table of the caller's DataSet. Any operation other than Modify is treated as an add. OK
 * rejects a name another purpose already has, ignoring case. It then either draws a new id from
 * the master counter PurposeMasterID and inserts, or updates the row that iPointID names. FindRow
 * links an id to its row in the caller's table, both for loading and for updating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NumberGenerator;
using Shared;

namespace Masters
{
    /// <summary>
    /// Adds or edits one attachment purpose (ASSOCIATION_PURPOSE) for the attachment purpose list. The
    /// list's DataSet comes by ref: a saved purpose is added to or changed in its first table, and
    /// iPointID gives the saved PURPOSE_ID so the list can focus it.
    /// </summary>
    public partial class frmAssociationPurposeEntry : Form
    {
        /// <summary>MASTER_MST row whose counter gives new purpose ids (the navigator id of the list).</summary>
        private const int PurposeMasterID = 38;
        private Tools oTools;
        private DataSet oDs;
        private NumberGen.DBOperation eOperation;
        public int iPointID;

        /// <summary>
        /// Creates the controls only; the dialog needs the other constructor for its tools, DataSet
        /// and operation.
        /// </summary>
        public frmAssociationPurposeEntry()
        {
            InitializeComponent();
        }

        public frmAssociationPurposeEntry(ref Tools roTools, int iPurposeID, ref DataSet roDs, NumberGen.DBOperation eOper)
        {
            InitializeComponent();
            oTools = roTools;
            oDs = roDs;
            iPointID = iPurposeID;
            eOperation = eOper;
        }

        /// <summary>
        /// Returns the first row of table 0 whose PURPOSE_ID equals iID. It returns null when there
        /// is no DataSet, no table or no such row. Deleted rows are skipped because reading their
        /// fields throws.
        /// </summary>
        private DataRow FindRow(int iID)
        {
            if (oDs == null || oDs.Tables.Count == 0)
                return null;
            foreach (DataRow oDr in oDs.Tables[0].Rows)
                if (oDr.RowState != DataRowState.Deleted && Convert.ToInt32(oDr["PURPOSE_ID"]) == iID)
                    return oDr;
            return null;
        }

        private void frmAssociationPurposeEntry_Load(object sender, EventArgs e)
        {
            // Only Modify preloads the text; when the id is not in the list, the box stays empty.
            DataRow oDr = eOperation == NumberGen.DBOperation.Modify ? FindRow(iPointID) : null;
            if (oDr != null)
                txtPurpose.Text = oDr["ASSOC_PURPOSE"].ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves iPointID at the id the dialog was opened with.
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sPurpose = txtPurpose.Text.Trim();
            string sErr = string.Empty;
            DataTable oRows = null;
            if (sPurpose == string.Empty)
            {
                MessageBox.Show(oTools.GetMessage("Please enter the attachment purpose.", 1100386, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPurpose.Focus();
                return;
            }
            bool bAdd = eOperation != NumberGen.DBOperation.Modify;
            // When editing, the purpose's own id is left out of the count, so renaming "abc" to
            // "ABC" is allowed; in add mode -1 is passed in place of an own id.
            int iRet = oTools.RunParameterised("SELECT COUNT(*) FROM ASSOCIATION_PURPOSE WHERE ASSOC_PURPOSE = $1::citext AND PURPOSE_ID <> $2",
                ref oRows, ref sErr, sPurpose, bAdd ? -1 : iPointID);
            if (iRet == 1 && Convert.ToInt32(oRows.Rows[0][0]) > 0)
            {
                MessageBox.Show(oTools.GetMessage("This attachment purpose already exists.", 1100387, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPurpose.Focus();
                return;
            }
            // A failed duplicate count leaves iRet at its error and skips both saving branches, so
            // the message below reports it.
            if (iRet == 1 && bAdd)
            {
                int iID = 0;
                iRet = oTools.GetNextMasterID(PurposeMasterID, ref iID, ref sErr);
                if (iRet == 1)
                    iRet = oTools.RunParameterised("INSERT INTO ASSOCIATION_PURPOSE (PURPOSE_ID, ASSOC_PURPOSE) VALUES ($1, $2)", ref oRows, ref sErr, iID, sPurpose);
                if (iRet == 1)
                {
                    iPointID = iID;
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        DataRow oDr = oDs.Tables[0].NewRow();
                        oDr["PURPOSE_ID"] = iID;
                        oDr["ASSOC_PURPOSE"] = sPurpose;
                        oDs.Tables[0].Rows.Add(oDr);
                        // AcceptChanges leaves the appended row Unchanged, since it is already in
                        // the database.
                        oDs.Tables[0].AcceptChanges();
                    }
                }
            }
            else if (iRet == 1)
            {
                iRet = oTools.RunParameterised("UPDATE ASSOCIATION_PURPOSE SET ASSOC_PURPOSE = $2 WHERE PURPOSE_ID = $1", ref oRows, ref sErr, iPointID, sPurpose);
                // The list row is looked up after the update and changed only when the update
                // worked; a purpose missing from the list leaves the DataSet untouched.
                DataRow oDr = FindRow(iPointID);
                if (iRet == 1 && oDr != null)
                {
                    oDr["ASSOC_PURPOSE"] = sPurpose;
                    oDs.Tables[0].AcceptChanges();
                }
            }
            if (iRet != 1)
            {
                MessageBox.Show(oTools.GetMessage(sErr, bAdd ? 1100044 : 1100045, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.Close();
        }
    }
}
