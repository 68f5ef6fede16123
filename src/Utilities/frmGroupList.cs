using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Ticks user groups (USER_GROUP_MSTR). Opened with (ref Tools, bool) by the distribution list:
    /// the groups already chosen come in oDsPubGroups (GROUP_CODE, ROW_STATUS; rows marked 'D' are
    /// removed), and after OK oDsGroups holds every group with CHK = 1 for the ticked ones. Opened
    /// with the user search's arguments: the previous choice comes in oDsGroups, and after OK
    /// bOkclick is true, oRow holds the ticked groups and oDsGroups the ticked groups only.
    /// </summary>
    public class frmGroupList : Search.frmSearchList
    {
        private Shared.Tools oTools;
        private bool bAllRows;
        private DataTable oDtAllGroups;
        public DataSet oDsGroups = null;
        public DataSet oDsPubGroups = null;
        public bool bOkclick = false;
        public DataRow[] oRow = new DataRow[0];

        public frmGroupList(ref Shared.Tools roTools, bool bMultiSelect)
        {
            oTools = roTools;
            bAllRows = true;
            Load += new EventHandler(frmGroupList_Load);
            FormClosing += new FormClosingEventHandler(frmGroupList_FormClosing);
        }

        public frmGroupList(ref Shared.Tools roTools, ref string sNewUser, ref string sOrigin, bool bIsUserInfo, int iFromUserSearch)
        {
            oTools = roTools;
            bAllRows = false;
            Load += new EventHandler(frmGroupList_Load);
            FormClosing += new FormClosingEventHandler(frmGroupList_FormClosing);
        }

        private void frmGroupList_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new string[] { "*, SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC" }, ref oDs, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            // The groups chosen before start ticked.
            List<string> oChosen = new List<string>();
            DataSet oDsBefore = bAllRows ? oDsPubGroups : oDsGroups;
            if (oDsBefore != null && oDsBefore.Tables.Count > 0 && oDsBefore.Tables[0].Columns.Contains("GROUP_CODE"))
            {
                foreach (DataRow oDr in oDsBefore.Tables[0].Rows)
                {
                    if (oDr.RowState == DataRowState.Deleted) continue;
                    if (oDr.Table.Columns.Contains("ROW_STATUS") && Convert.ToString(oDr["ROW_STATUS"]) == "D") continue;
                    oChosen.Add(Convert.ToString(oDr["GROUP_CODE"]).Trim());
                }
            }
            oDtAllGroups = oDs.Tables[0];
            SetRows("User Groups", oDs.Tables[0], new string[] { "GROUP_DESC" }, new string[] { "Group" }, true, "GROUP_CODE", oChosen);
        }

        private void frmGroupList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable oDtPicked = GetSelectedTable();
            if (bAllRows)
            {
                // Every group, with CHK telling whether it is ticked.
                List<string> oPicked = GetSelectedKeys("GROUP_CODE");
                DataTable oDtAll = oDtAllGroups.Copy();
                oDtAll.Columns.Add("CHK", typeof(int));
                foreach (DataRow oDr in oDtAll.Rows)
                    oDr["CHK"] = oPicked.Contains(Convert.ToString(oDr["GROUP_CODE"]).Trim()) ? 1 : 0;
                oDtAll.AcceptChanges();
                oDsGroups = new DataSet();
                oDsGroups.Tables.Add(oDtAll);
            }
            else
            {
                bOkclick = true;
                oDsGroups = new DataSet();
                oDsGroups.Tables.Add(oDtPicked);
                oRow = oDtPicked.Select();
            }
        }
    }
}
