using System.Data;
using WBizLogics;

namespace Workflow
{
    /// <summary>
    /// Workflow searches used by the masters.
    /// </summary>
    public class CommonSearch
    {
        private Shared.Tools oTools;

        public CommonSearch(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// The module the search serves (WF_MODULE_MANGER.MODULE_ID); teams linked to other
        /// modules only are not offered.
        /// </summary>
        public int ICalledFrom { get; set; }

        /// <summary>Lets the user pick an active workflow team; see the full overload.</summary>
        public int Get_WFTeam(ref DataSet oDs, ref string sErr)
        {
            bool bIncludeInactive = false;
            return Get_WFTeam(ref oDs, ref bIncludeInactive, ref sErr, -1);
        }

        /// <summary>
        /// Lets the user pick a workflow team (WF_TEAM_MST) of the module ICalledFrom, inactive
        /// teams too when bIncludeInactive, with iSelectedTeamID preselected. On OK, table 0 of
        /// oDs holds the picked row (WF_TEAM_ID, WF_TEAM_NAME, WF_ID, STATUS) and 1 is returned;
        /// 0 when cancelled or no team fits, -1 with sErr on error.
        /// </summary>
        public int Get_WFTeam(ref DataSet oDs, ref bool bIncludeInactive, ref string sErr, int iSelectedTeamID = -1)
        {
            DataSet oDsTeams = null;
            string sSql = "SELECT T.WF_TEAM_ID, T.WF_TEAM_NAME, T.WF_ID, T.STATUS FROM WF_TEAM_MST T WHERE "
                + "(EXISTS (SELECT 1 FROM WF_MODULE_MANGER M WHERE M.WF_TEAM_ID = T.WF_TEAM_ID AND M.MODULE_ID = " + ICalledFrom.ToString() + ") "
                + "OR NOT EXISTS (SELECT 1 FROM WF_MODULE_MANGER M WHERE M.WF_TEAM_ID = T.WF_TEAM_ID))";
            if (!bIncludeInactive)
                sSql += " AND T.STATUS = 1";
            if (CAccessGateway.Select(oTools, ref oDsTeams, ref sErr, sSql + " ORDER BY T.WF_TEAM_NAME") != 1)
                return -1;
            DataTable oTeams = oDsTeams.Tables[0];
            if (oTeams.Rows.Count == 0)
                return 0;
            if (iSelectedTeamID > 0)
            {
                // The current team is listed first, so it is the row the list opens on.
                DataRow[] oCurrent = oTeams.Select("WF_TEAM_ID = " + iSelectedTeamID.ToString());
                if (oCurrent.Length > 0)
                {
                    object[] oValues = oCurrent[0].ItemArray;
                    oTeams.Rows.Remove(oCurrent[0]);
                    DataRow oFirst = oTeams.NewRow();
                    oFirst.ItemArray = oValues;
                    oTeams.Rows.InsertAt(oFirst, 0);
                }
            }
            DataRow oPicked = Utilities.GridDialog.Pick("Workflow Teams", oTeams, new[] { "WF_TEAM_NAME" }, new[] { "Workflow Team" });
            if (oPicked == null)
                return 0;
            oDs = new DataSet();
            DataTable oResult = oTeams.Clone();
            oResult.ImportRow(oPicked);
            oDs.Tables.Add(oResult);
            return 1;
        }
    }

    /// <summary>
    /// Workflow facts about users.
    /// </summary>
    public class cWorkFlow
    {
        private Shared.Tools oTools;

        public cWorkFlow(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Whether the user has taken part in workflow runs (anything was routed to them in
        /// WF_RUN_ROUTING_HISTORY). Returns 1 with bUserExist set, or -1 with sErr.
        /// </summary>
        public int UserExists(string sLoginName, ref bool bUserExist, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sErr,
                "SELECT COUNT(*) AS CNT FROM WF_RUN_ROUTING_HISTORY WHERE SENT_TO = $1::citext", sLoginName) != 1)
                return -1;
            bUserExist = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0;
            return 1;
        }
    }
}
