/*
 * Shows the CHG_REASON_MSTR reasons in a tree list and lets the user search by prefix, add, edit
 * and delete them. FillTreelist reloads the rows from the database into a fresh DataSet keyed on
 * REASON_ID. SelectedRow uses that key to map the focused node back to its DataRow. New, Edit and
 * Remove each pass a security check first. After the entry dialog closes or a delete runs, the
 * list is reloaded in full.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using WMsg;

namespace Masters
{
    /// <summary>
    /// List of the reasons for change (CHG_REASON_MSTR), navigator item 24: search, new, edit and remove.
    /// New and edit go through frmReasonForChangeEntry, which fills the row it is given.
    /// </summary>
    public partial class frmReasonForChangeList : Form
    {
        private Tools oTools;
        private DataSet oDs = new DataSet();

        public frmReasonForChangeList(string sView, ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            // The Close button is shown only when the view is "Classic".
            tbtnClose.Visible = sView == "Classic";
        }

        private void frmReasonForChangeList_Load(object sender, EventArgs e)
        {
            FillTreelist("");
        }

        /// <summary>Loads the reasons whose description starts with sLookFor (all for "").</summary>
        private int FillTreelist(string sLookFor)
        {
            string sErr = "";
            DataTable oRows = null;
            // Backslash, % and _ in the search text are escaped so they match literally, and the
            // backslash goes first so the escapes added for % and _ are not doubled. For example
            // "50%_off" is sent as "50\%\_off" and finds descriptions starting with exactly
            // "50%_off".
            int iRet = oTools.RunParameterised("SELECT REASON_ID, REASON_DESCR FROM CHG_REASON_MSTR WHERE REASON_DESCR LIKE $1 || '%' ORDER BY REASON_DESCR",
                ref oRows, ref sErr, sLookFor.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_"));
            // On failure the previous DataSet and grid stay as they were.
            if (iRet != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return iRet;
            }
            oDs = new DataSet();
            oDs.Tables.Add(oRows);
            // The primary key is what lets Rows.Find in SelectedRow look a row up by REASON_ID.
            oRows.PrimaryKey = new DataColumn[] { oRows.Columns["REASON_ID"] };
            xtlRFC.KeyFieldName = "REASON_ID";
            xtlRFC.DataSource = oRows.DefaultView;
            if (xtlRFC.Nodes.Count > 0)
                xtlRFC.FocusedNode = xtlRFC.Nodes.FirstNode;
            return iRet;
        }

        private bool Allowed(WSecurity.CSecurity.SecurityAccess eAccess)
        {
            string sErr = "";
            // A message is shown only when sErr has text. A denial with no text just returns
            // false.
            if (new WSecurity.CSecurity(ref oTools).SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters, 24, oTools.LoginName, eAccess, ref sErr))
                return true;
            if (sErr.Length > 0)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private DataRow SelectedRow()
        {
            if (xtlRFC.FocusedNode == null)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1100198, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // Find returns null if no row has this key, and callers then stop.
            return oDs.Tables[0].Rows.Find(xtlRFC.FocusedNode["REASON_ID"]);
        }

        private void tbtnNew_Click(object sender, EventArgs e)
        {
            if (!Allowed(WSecurity.CSecurity.SecurityAccess.New))
                return;
            // NewRow gives a detached row with the table's columns. The entry form receives it by
            // ref together with a copy of the DataSet.
            DataRow drNew = oDs.Tables[0].NewRow();
            using (var ofrm = new frmReasonForChangeEntry(ref oTools, oDs.Copy(), ref drNew, "ADD"))
                ofrm.ShowDialog();
            // The list is reloaded in full however the dialog closed, which drops any search
            // filter.
            FillTreelist("");
        }

        private void tbtnEdit_Click(object sender, EventArgs e)
        {
            if (!Allowed(WSecurity.CSecurity.SecurityAccess.Modify))
                return;
            DataRow drEdit = SelectedRow();
            if (drEdit == null)
                return;
            using (var ofrm = new frmReasonForChangeEntry(ref oTools, oDs.Copy(), ref drEdit, "EDIT"))
                ofrm.ShowDialog();
            FillTreelist("");
        }

        private void tbtnRemove_Click(object sender, EventArgs e)
        {
            if (!Allowed(WSecurity.CSecurity.SecurityAccess.Delete))
                return;
            DataRow drDel = SelectedRow();
            if (drDel == null)
                return;
            // Button2 makes No the default answer.
            if (MessageBox.Show(oTools.GetMessage("Do you want to delete the selected reason for change?", 1100199, false), oTools.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            string sErr = "";
            DataTable oRows = null;
            // A failure is reported, but the list is still reloaded.
            if (oTools.RunParameterised("DELETE FROM CHG_REASON_MSTR WHERE REASON_ID = $1", ref oRows, ref sErr, Convert.ToInt32(drDel["REASON_ID"])) != 1)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            FillTreelist("");
        }

        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            FillTreelist(tsCbSearch.Text.Trim());
        }

        private void tsCbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the Search button.
            if (e.KeyCode == Keys.Return)
                tbtnSearch_Click(sender, e);
        }

        private void tbtnClear_Click(object sender, EventArgs e)
        {
            tsCbSearch.Text = "";
            FillTreelist("");
        }

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
