/*
 * Lists transmittal types in a read-only tree with a code or description search. FillTreeList
 * replaces oDs on every search, and that same DataSet is what the entry dialog receives, so after
 * the dialog closes the tree is refreshed rather than reloaded. Add, Edit and Remove each pass a
 * security check first. Remove deletes the mail template details before the type row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    /// <summary>
    /// List of the transmittal types (TRANSMITTAL_TYPE_MSTR), shown in the navigator. Add and Edit
    /// open frmTransmittalTypeEntry over the list's own DataSet, which the entry form updates in
    /// place; Remove deletes a type that no transmittal or submittal uses.
    /// </summary>
    public partial class frmTransmittalTypeList : Form
    {
        private Shared.Tools oTools;
        /// <summary>
        /// oDs is replaced on each fill, so the entry dialog always works on the table currently
        /// shown.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// The security object is created on the first check and reused after that.
        /// </summary>
        private WSecurity.CSecurity oCSecurity = null;

        public frmTransmittalTypeList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            // The Close button is shown only in the "Classic" view.
            btnClose.Visible = sView == "Classic";
        }

        private void frmTransmittalTypeList_Load(object sender, EventArgs e)
        {
            Shared.WidowsXP.XPVisualize(this);
            // Searching starts in the Code column.
            tsSearchcryteria.SelectedIndex = 0;
            string sErr = string.Empty;
            // When the fill fails, this generic message follows the error that FillTreeList has
            // already shown.
            if (FillTreeList(ref sErr) != 1)
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Reads the types matching the search text into oDs and shows them.</summary>
        public int FillTreeList(ref string rsErr)
        {
            string sWhere = string.Empty;
            string sFind = tsSearch.Text.Trim();
            // An empty search text adds no filter, so every type is listed.
            if (sFind != string.Empty)
                sWhere = (tsSearchcryteria.SelectedIndex == 1 ? " WHERE TRANS_DESC LIKE $1::citext" : " WHERE TRANS_CODE LIKE $1::citext");
            DataTable oDt = null;
            // No parameters are passed when there is no filter.
            int iRet = oTools.RunParameterised("SELECT * FROM TRANSMITTAL_TYPE_MSTR" + sWhere + " ORDER BY TRANS_CODE", ref oDt, ref rsErr,
                sFind != string.Empty ? new object[] { sFind + "%" } : new object[0]);
            if (iRet != 1)
            {
                MessageBox.Show(rsErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return iRet;
            }
            oDs = new DataSet();
            oDs.Tables.Add(oDt);
            // The key on TRANS_CODE lets the remove handler find a row by code, and lets the tree
            // find a node by code.
            oDt.PrimaryKey = new DataColumn[] { oDt.Columns["TRANS_CODE"] };
            if (!oDt.Columns.Contains("CATEGORY_NAME"))
                oDt.Columns.Add("CATEGORY_NAME", typeof(string), "IIF(CATEGORY = 1, 'Submittal', IIF(CATEGORY = 2, 'Other', 'Transmittal'))");
            xtlTransType.KeyFieldName = "TRANS_CODE";
            xtlTransType.DataSource = oDt.DefaultView;
            if (xtlTransType.Nodes.Count > 0)
                xtlTransType.FocusedNode = xtlTransType.Nodes[0];
            return 1;
        }

        private bool Allowed(WSecurity.CSecurity.SecurityAccess eAccess)
        {
            string sErrMsg = string.Empty;
            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
            // Returns true when access is granted. A refusal shows a message only when the check
            // returned one; otherwise it returns false silently.
            if (oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Code_Master, (int)Shared.Enumerators.MastersDetails.TRANSMITTALTYPE, oTools.LoginName, eAccess, ref sErrMsg))
                return true;
            if (sErrMsg != string.Empty)
                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        private string SelectedCode()
        {
            // With no focused row, a message is shown and null is returned, which makes every
            // caller stop.
            if (xtlTransType.FocusedNode == null)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2039"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            return Convert.ToString(xtlTransType.FocusedNode.GetValue("TRANS_CODE"));
        }

        private void ShowEntry(string sCode, NumberGenerator.NumberGen.DBOperation eOper)
        {
            // Only Modify passes true as the last argument.
            frmTransmittalTypeEntry oEntry = new frmTransmittalTypeEntry(ref oTools, sCode, ref oDs, eOper, eOper == NumberGenerator.NumberGen.DBOperation.Modify);
            oEntry.ShowDialog(this);
            xtlTransType.RefreshDataSource();
            // For Add the code is empty, so TreeListNodeFocus returns at once and the focus stays
            // where it was.
            TreeListNodeFocus(sCode);
        }

        private void TreeListNodeFocus(string sCode)
        {
            if (sCode == string.Empty) return;
            DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlTransType.FindNodeByKeyID(sCode);
            if (oNode != null) xtlTransType.FocusedNode = oNode;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Allowed(WSecurity.CSecurity.SecurityAccess.ADD)) return;
            ShowEntry(string.Empty, NumberGenerator.NumberGen.DBOperation.Add);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string sCode = SelectedCode();
            // The selection is checked before security, so no access check runs when nothing is
            // selected.
            if (sCode == null || !Allowed(WSecurity.CSecurity.SecurityAccess.EDIT)) return;
            ShowEntry(sCode, NumberGenerator.NumberGen.DBOperation.Modify);
        }

        private void xtlTransType_DoubleClick(object sender, EventArgs e)
        {
            if (xtlTransType.FocusedNode != null) btnEdit_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string sCode = SelectedCode();
            if (sCode == null || !Allowed(WSecurity.CSecurity.SecurityAccess.DELETE)) return;
            if (MessageBox.Show("Remove the transmittal type '" + sCode + "'?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string sErr = string.Empty;
            DataTable oRows = null;
            // A type used by a transmittal or a submittal stays.
            if (oTools.RunParameterised("SELECT (SELECT COUNT(*) FROM TRANSMITTAL_MST WHERE TRANS_TYPE_CODE = $1) + (SELECT COUNT(*) FROM SUBMITTAL_MST WHERE SUBMITTAL_TYPE = $1) AS ICOUNT",
                ref oRows, ref sErr, sCode) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Convert.ToInt32(oRows.Rows[0]["ICOUNT"]) > 0)
            {
                MessageBox.Show("The transmittal type '" + sCode + "' is in use and cannot be removed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The detail rows are deleted before the type row. Because || stops at the first
            // failure, the type row is deleted only if the first delete succeeded.
            if (oTools.RunParameterised("DELETE FROM TYPE_MAIL_TEMP_DTLS WHERE TRANS_TYPE_ID IN (SELECT TRANS_TYPE_ID FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = $1)", ref oRows, ref sErr, sCode) != 1
                || oTools.RunParameterised("DELETE FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = $1", ref oRows, ref sErr, sCode) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The row is also removed from oDs and the changes accepted, so the tree updates
            // without querying again.
            DataRow oRow = oDs.Tables[0].Rows.Find(sCode);
            if (oRow != null) oDs.Tables[0].Rows.Remove(oRow);
            oDs.AcceptChanges();
            xtlTransType.RefreshDataSource();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            FillTreeList(ref sErr);
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            tsSearch.Text = string.Empty;
            // Searching with the now-empty text lists every type again.
            btnSearch_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
