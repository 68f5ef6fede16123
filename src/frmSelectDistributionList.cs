using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Picks one distribution list (DISTRIBUTION_LIST_MSTR). After OK SelectedData holds the
    /// chosen row (DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC); after Cancel it is null.
    /// </summary>
    public class frmSelectDistributionList : Search.frmSearchList
    {
        private Shared.Tools oTools;
        /// <summary>
        /// This is null unless the dialog closed with OK and a row was picked.
        /// </summary>
        public DataSet SelectedData = null;

        public frmSelectDistributionList(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Load += new EventHandler(frmSelectDistributionList_Load);
            FormClosing += new FormClosingEventHandler(frmSelectDistributionList_FormClosing);
        }

        private void frmSelectDistributionList_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDsLists = new DataSet();
            string[] sSQL = { "*, SELECT DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR ORDER BY DIST_LIST_CODE" };
            if (oTools.GetData(oTools.Native, sSQL, ref oDsLists, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            // Only code and description are shown. DIST_LIST_ID stays in the table so the picked
            // row carries it.
            SetRows("Distribution Lists", oDsLists.Tables[0], new string[] { "DIST_LIST_CODE", "DIST_LIST_DESC" }, new string[] { "Code", "Description" }, false, null, null);
        }

        private void frmSelectDistributionList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable oDtPicked = GetSelectedTable();
            // If nothing was picked, SelectedData stays null even after OK.
            if (oDtPicked.Rows.Count == 0) return;
            SelectedData = new DataSet();
            SelectedData.Tables.Add(oDtPicked);
        }
    }
}
