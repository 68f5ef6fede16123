/*
 * Lists the distribution lists in a tree and lets the user search, add, edit and remove them.
 * FillTreeList runs the query, replaces oDs with the result and binds its first table to the tree,
 * keyed by DIST_LIST_ID. Add, Edit and Remove first pass Allowed, the security check for this
 * master, and Edit and Remove also need the focused row that SelectedRow returns. Add and Edit
 * open the entry dialog through ShowEntry. Each dialog, removal or search ends with a reload so
 * the tree shows what is stored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    /// <summary>
    /// List of the distribution lists (DISTRIBUTION_LIST_MSTR), shown in the navigator. Add and
    /// Edit open frmDistributionListMaster, which edits one list with its users and groups;
    /// Remove deletes a list with its users and groups and clears it from the transmittal types
    /// and document levels that named it.
    /// </summary>
    public partial class frmDistributionList : Form
    {
        /// <summary>
        /// Shared tools passed in by reference, used for queries, messages, the login name and the
        /// application name.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Holds the last loaded list table. FillTreeList replaces it on each successful load and
        /// ShowEntry clones its schema, so Add and Edit rely on a load having succeeded.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Created on the first security check and kept for later ones.
        /// </summary>
        private WSecurity.CSecurity oCSecurity = null;

        public frmDistributionList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            // The Close button is shown only in the "Classic" view.
            btnClose.Visible = sView == "Classic";
        }

        private void frmDistributionList_Load(object sender, EventArgs e)
        {
            Shared.WidowsXP.XPVisualize(this);
            // Searching starts by code (index 0); index 1 searches the description.
            tsSearchcryteria.SelectedIndex = 0;
            string sErr = string.Empty;
            // FillTreeList has already shown the query error, and this adds the general load
            // message on top of it.
            if (FillTreeList(ref sErr) != 1)
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Reads the lists matching the search text and shows them.</summary>
        public int FillTreeList(ref string rsErr)
        {
            string sWhere = string.Empty;
            // A blank search box means no WHERE clause, so every list is read.
            string sFind = tsSearch.Text.Trim();
            if (sFind != string.Empty)
                sWhere = (tsSearchcryteria.SelectedIndex == 1 ? " WHERE DIST_LIST_DESC LIKE $1::citext" : " WHERE DIST_LIST_CODE LIKE $1::citext");
            DataTable oDt = null;
            // The match is a case-insensitive prefix: typing "ab" binds "ab%", which finds codes
            // "AB1" and "abc".
            int iRet = oTools.RunParameterised("SELECT DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR" + sWhere + " ORDER BY DIST_LIST_CODE", ref oDt, ref rsErr,
                sFind != string.Empty ? new object[] { sFind + "%" } : new object[0]);
            // On failure the tree keeps its previous data and the query's return code is handed
            // back.
            if (iRet != 1)
            {
                MessageBox.Show(rsErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return iRet;
            }
            oDs = new DataSet();
            oDs.Tables.Add(oDt);
            // The key field lets ShowEntry find a list again by its id with FindNodeByKeyID after
            // reloading.
            xtlDistList.KeyFieldName = "DIST_LIST_ID";
            xtlDistList.DataSource = oDs.Tables[0].DefaultView;
            // Focusing the first node gives Edit and Remove a target right after a load; an empty
            // result leaves no focused node.
            if (xtlDistList.Nodes.Count > 0)
                xtlDistList.FocusedNode = xtlDistList.Nodes[0];
            return 1;
        }

        private bool Allowed(WSecurity.CSecurity.SecurityAccess eAccess)
        {
            string sErrMsg = string.Empty;
            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
            if (oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Code_Master, (int)Shared.Enumerators.MastersDetails.DISTRIBUTIONLIST, oTools.LoginName, eAccess, ref sErrMsg))
                return true;
            // A denial without error text is silent; only an error text from the check is shown.
            if (sErrMsg != string.Empty)
                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>The focused list's row, or null (with a message) when none is focused.</summary>
        private DataRow SelectedRow()
        {
            if (xtlDistList.FocusedNode == null)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2039"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            // The tree is bound to the table's DefaultView, so each node's record is a DataRowView
            // whose Row is the row in oDs.
            return ((DataRowView)xtlDistList.GetDataRecordByNode(xtlDistList.FocusedNode)).Row;
        }

        private void ShowEntry(DataRow oRow)
        {
            frmDistributionListMaster oEntry = new frmDistributionListMaster(ref oTools);
            // A null row opens the dialog for a new list, and sModify and oDsDistList are not set
            // here.
            if (oRow != null)
            {
                // Edit mode: the entry form reads DIST_LIST_ID from the first row.
                oEntry.sModify = "Y";
                oEntry.oDsDistList = new DataSet();
                // Clone copies the columns only, so ImportRow is needed to put the chosen row into
                // the dialog's table.
                oEntry.oDsDistList.Tables.Add(oDs.Tables[0].Clone());
                oEntry.oDsDistList.Tables[0].ImportRow(oRow);
            }
            oEntry.StartPosition = FormStartPosition.CenterParent;
            oEntry.ShowDialog(this);
            string sErr = string.Empty;
            // The list is reloaded whatever the dialog's result, so a saved or added list appears;
            // the search text still applies.
            FillTreeList(ref sErr);
            if (oRow != null)
            {
                // The reload replaced the rows, so the node is looked up by id. If the list no
                // longer matches the search, focus stays on the first node.
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlDistList.FindNodeByKeyID(oRow["DIST_LIST_ID"]);
                if (oNode != null) xtlDistList.FocusedNode = oNode;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Allowed(WSecurity.CSecurity.SecurityAccess.ADD)) return;
            ShowEntry(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow oRow = SelectedRow();
            // The focused row is checked before the permission, so with nothing focused the user
            // sees the selection message and no security check runs.
            if (oRow == null || !Allowed(WSecurity.CSecurity.SecurityAccess.EDIT)) return;
            ShowEntry(oRow);
        }

        private void xtlDistList_DoubleClick(object sender, EventArgs e)
        {
            // With no focused node, a double-click does nothing instead of showing the selection
            // message.
            if (xtlDistList.FocusedNode != null) btnEdit_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow oRow = SelectedRow();
            if (oRow == null || !Allowed(WSecurity.CSecurity.SecurityAccess.DELETE)) return;
            // Nothing is removed unless the user answers Yes.
            if (MessageBox.Show("Remove the distribution list '" + oRow["DIST_LIST_CODE"] + "'?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The id is bound as $1 in every part of the statement: transmittal types and document
            // levels that named the list get DIST_LIST_ID 0, its users and groups are deleted, and
            // then the list row is deleted.
            int iId = Convert.ToInt32(oRow["DIST_LIST_ID"]);
            string sErr = string.Empty;
            DataTable oRows = null;
            // One statement, so the removal is whole or not at all; projects keep the copies they
            // took of the list.
            if (oTools.RunParameterised("WITH T AS (UPDATE TRANSMITTAL_TYPE_MSTR SET DIST_LIST_ID = 0 WHERE DIST_LIST_ID = $1), "
                + "L AS (UPDATE DP_LEVEL_DOC SET DIST_LIST_ID = 0 WHERE DIST_LIST_ID = $1), "
                + "U AS (DELETE FROM DISTRIBUTION_LIST_USERS WHERE DIST_LIST_ID = $1), "
                + "G AS (DELETE FROM DISTRIBUTION_LIST_GROUP WHERE DIST_LIST_ID = $1) "
                + "DELETE FROM DISTRIBUTION_LIST_MSTR WHERE DIST_LIST_ID = $1", ref oRows, ref sErr, iId) != 1)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // The list is reloaded even when the removal failed, after its error was shown.
            FillTreeList(ref sErr);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            FillTreeList(ref sErr);
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            tsSearch.Text = string.Empty;
            // Clearing the text and searching again reloads every list.
            btnSearch_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
