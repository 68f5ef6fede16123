using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WBizLogics
{
    /// <summary>
    /// Checklists: a tree of checklists and checklist groups (CHKL_MST_HDR: CHKL_ID, PARENT_GROUP_ID
    /// null for a checklist) holding checkpoints of the checkpoint master (CHKL_MST_DTL rows, each
    /// with its own CHKL_ITEM_ID; CHECK_POINT_MASTER), the user groups a node is released to
    /// (CHKL_USER_GROUP_LINK) and the genealogy nodes a checklist applies to (CHKL_GENEALOGY_LINK).
    /// Node and item ids come from one counter (SYS_COUNTERS.NEXT_CHKL_ITEM_ID), so they never clash
    /// in the tree of GetList.
    /// </summary>
    public class CChecklist
    {
        /// <summary>Checklist types as the import template names them, in RECURRING_TYPE order (1, 2, 3).</summary>
        private static readonly string[] RecurringTypes = { "RecurringwithEditedCopy", "RecurringwithUnEditedCopy", "NonRecurring" };

        /// <summary>ITEM_TYPE of the tree rows.</summary>
        private const int TYPE_CHECKLIST = 1, TYPE_GROUP = 2, TYPE_CHECKPOINT = 3;

        private Shared.Tools oDefaultTools;

        private Shared.Tools Tools
        {
            get { return oDefaultTools ?? (oDefaultTools = CAccessGateway.CreateTools()); }
        }

        #region Reading

        /// <summary>
        /// The checklist tree into table 0 of oDs: CHECKLIST_ITEM_ID, PARENT_ITEM_ID (-1 for a
        /// checklist), CHECKLIST_ID (the node, or for a checkpoint the node holding it),
        /// CHECK_POINT_ID, ITEM_DESCRIPTION, ITEM_TYPE (1 checklist, 2 group, 3 checkpoint),
        /// ITEM_LEVEL, REFERENCE, SLNO. With bChecklistsOnly only the checklists and groups.
        /// </summary>
        public CEnum.ReturnCodes GetList(ref DataSet oDs, ref Shared.Tools oTools, ref string sErr, bool bChecklistsOnly)
        {
            string sNodes = "SELECT H.CHKL_ID AS CHECKLIST_ITEM_ID, COALESCE(H.PARENT_GROUP_ID, -1) AS PARENT_ITEM_ID, H.CHKL_ID AS CHECKLIST_ID,"
                + " CAST(NULL AS INT) AS CHECK_POINT_ID, H.DESCR AS ITEM_DESCRIPTION,"
                + " CASE WHEN H.PARENT_GROUP_ID IS NULL THEN " + TYPE_CHECKLIST + " ELSE " + TYPE_GROUP + " END AS ITEM_TYPE,"
                + " COALESCE(H.LEVEL, 0) AS ITEM_LEVEL, H.REFERENCE, H.SLNO FROM CHKL_MST_HDR H";
            string sPoints = "SELECT D.CHKL_ITEM_ID AS CHECKLIST_ITEM_ID, D.CHKL_ID AS PARENT_ITEM_ID, D.CHKL_ID AS CHECKLIST_ID,"
                + " D.CHK_PNT_ID AS CHECK_POINT_ID, P.CHECK_POINT_DESCRIPTION AS ITEM_DESCRIPTION, " + TYPE_CHECKPOINT + " AS ITEM_TYPE,"
                + " COALESCE(H.LEVEL, 0) + 1 AS ITEM_LEVEL, P.CHECK_POINT_REMARKS AS REFERENCE, D.SLNO FROM CHKL_MST_DTL D"
                + " INNER JOIN CHKL_MST_HDR H ON H.CHKL_ID = D.CHKL_ID LEFT OUTER JOIN CHECK_POINT_MASTER P ON P.CHECK_POINT_ID = D.CHK_PNT_ID";
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, (bChecklistsOnly ? sNodes : sNodes + " UNION ALL " + sPoints) + " ORDER BY ITEM_LEVEL, SLNO, ITEM_DESCRIPTION") != 1)
                return CEnum.ReturnCodes.FAILED;
            // The list finds the row of a node by its id (Rows.Find).
            oDs.Tables[0].PrimaryKey = new[] { oDs.Tables[0].Columns["CHECKLIST_ITEM_ID"] };
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// The checkpoint master (CHECK_POINT_ID, CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS; the
        /// id also as CHECKPOINT_ID, the name the checkpoint picker reads) into table 0 of oDs.
        /// </summary>
        public CEnum.ReturnCodes GetCheckpoints(ref Shared.Tools oTools, ref DataSet oDs, ref string sErr)
        {
            return Result(CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT CHECK_POINT_ID, CHECK_POINT_ID AS CHECKPOINT_ID, CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS FROM CHECK_POINT_MASTER ORDER BY CHECK_POINT_DESCRIPTION"));
        }

        /// <summary>
        /// The checkpoints picker's data: table MASTER_CHECKPOINTS (the checkpoints of the List of Checkpoints,
        /// CHECK_POINT_MASTER: CHK_PNT_ID, DESCR, WEIGHTAGE none, RECURRING_TYPE 1 "Non Recurring" until chosen) and
        /// table CHECKLIST_CHECKPOINTS (those of checklist iChecklistID with their WEIGHTAGE, RECURRING_TYPE,
        /// RECURRING_TYPE_DESCR and ROW_STATUS "O", keyed by CHK_PNT_ID).
        /// </summary>
        public CEnum.ReturnCodes GetChecklistCheckpoints(int iChecklistID, ref DataSet oDs, ref Shared.Tools oTools, ref string sErr)
        {
            const string sPoint = "P.CHECK_POINT_ID AS CHK_PNT_ID, P.CHECK_POINT_DESCRIPTION AS DESCR, ";
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT " + sPoint + "CAST(NULL AS NUMERIC) AS WEIGHTAGE, 1 AS RECURRING_TYPE, 'Non Recurring' AS RECURRING_TYPE_DESCR"
                + " FROM CHECK_POINT_MASTER P ORDER BY P.CHECK_POINT_DESCRIPTION",
                "SELECT " + sPoint + "D.WEIGHTAGE, D.RECURRING_TYPE, CASE D.RECURRING_TYPE WHEN 0 THEN 'Recurring' ELSE 'Non Recurring' END AS RECURRING_TYPE_DESCR"
                + ", 'O' AS ROW_STATUS FROM CHKL_MST_DTL D JOIN CHECK_POINT_MASTER P ON P.CHECK_POINT_ID = D.CHK_PNT_ID"
                + " WHERE D.CHKL_ID = " + iChecklistID.ToString() + " ORDER BY D.SLNO") != 1)
                return CEnum.ReturnCodes.FAILED;
            oDs.Tables[0].TableName = "MASTER_CHECKPOINTS";
            oDs.Tables[1].TableName = "CHECKLIST_CHECKPOINTS";
            oDs.Tables[1].PrimaryKey = new[] { oDs.Tables[1].Columns["CHK_PNT_ID"] };
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// The level picker's data for checklist iChecklistID: table GENEALOGIES (the genealogy tree: GENO_KEY,
        /// PARENT_GENO_KEY, LEVEL_NUMBER, OBJECT, LEVEL_CODE, LEVEL_DESCRIPTION, SELECTION 0, keyed by GENO_KEY) and
        /// table CHKL_LINKS (the GENO_KEY of each level the checklist is linked to).
        /// </summary>
        public CEnum.ReturnCodes GetLinks(int iChecklistID, ref DataSet oDs, ref Shared.Tools oTools, ref string sErr)
        {
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT GENO_KEY, PARENT_GENO_KEY, LEVEL_NUMBER, OBJECT, LEVEL_CODE, LEVEL_DESCRIPTION, 0 AS SELECTION FROM GENEALOGY"
                + " WHERE COALESCE(IS_HIDDEN_IN_TREE, 0) = 0 ORDER BY LEVEL_NUMBER, LEVEL_CODE",
                "SELECT GENO_KEY FROM CHKL_GENEALOGY_LINK WHERE CHKL_ID = " + iChecklistID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            oDs.Tables[0].TableName = "GENEALOGIES";
            oDs.Tables[1].TableName = "CHKL_LINKS";
            oDs.Tables[0].PrimaryKey = new[] { oDs.Tables[0].Columns["GENO_KEY"] };
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Details of a node: iMode 0 the checkpoints of node iChecklistID (CHECK_POINT_ID, also as
        /// CHECKPOINT_ID, CHECK_POINT_DESCRIPTION, CHECK_POINT_REMARKS, SELECTED 1),
        /// 1 the checklist iChecklistID (table CHECKLIST_HEADER), 2 the
        /// group iItemID (table CHECKLIST_ITEM_DETAILS), -1 the user groups the node (iItemID, or
        /// the checklist when 0) is released to (table 0: GROUP_CODE, GROUP_DESC, CHECKLIST_ITEM_ID,
        /// INHERITED_FROM_ITEM_ID - equal to CHECKLIST_ITEM_ID for the node's own links).
        /// </summary>
        public CEnum.ReturnCodes GetListDetails(int iChecklistID, int iItemID, int iMode, ref DataSet oDs, ref Shared.Tools oTools, ref string sErr)
        {
            if (iMode == -1)
            {
                int iNode = iItemID > 0 ? iItemID : iChecklistID;
                return Result(CAccessGateway.Select(oTools, ref oDs, ref sErr,
                    "SELECT L.GROUP_CODE, G.GROUP_DESC, L.CHKL_ID AS CHECKLIST_ITEM_ID,"
                    + " CASE WHEN L.IS_INHERITTED = 1 THEN L.CHKL_MAIN_ID ELSE L.CHKL_ID END AS INHERITED_FROM_ITEM_ID, L.IS_INHERITTED"
                    + " FROM CHKL_USER_GROUP_LINK L LEFT OUTER JOIN USER_GROUP_MSTR G ON G.GROUP_CODE = L.GROUP_CODE"
                    + " WHERE L.CHKL_ID = " + iNode.ToString() + " AND L.CHKL_PNT_ID = 0"));
            }
            if (iMode == 0)
                return Result(CAccessGateway.Select(oTools, ref oDs, ref sErr,
                    "SELECT D.CHK_PNT_ID AS CHECK_POINT_ID, D.CHK_PNT_ID AS CHECKPOINT_ID, P.CHECK_POINT_DESCRIPTION, P.CHECK_POINT_REMARKS, 1 AS SELECTED"
                    + " FROM CHKL_MST_DTL D LEFT OUTER JOIN CHECK_POINT_MASTER P ON P.CHECK_POINT_ID = D.CHK_PNT_ID WHERE D.CHKL_ID = " + iChecklistID.ToString() + " ORDER BY D.SLNO"));
            int iNodeID = iMode == 2 ? iItemID : iChecklistID;
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT CHKL_ID AS CHECKLIST_ID, CHKL_ID AS CHECKLIST_ITEM_ID, PARENT_GROUP_ID, DESCR AS ITEM_DESCRIPTION, CHECKLIST_HEADER,"
                + " CHECKLIST_FOOTER, RECURRING_TYPE, REFERENCE FROM CHKL_MST_HDR WHERE CHKL_ID = " + iNodeID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            oDs.Tables[0].TableName = iMode == 2 ? "CHECKLIST_ITEM_DETAILS" : "CHECKLIST_HEADER";
            if (oDs.Tables[0].Rows.Count == 0)
            {
                sErr = "The checklist item " + iNodeID.ToString() + " does not exist.";
                return CEnum.ReturnCodes.FAILED;
            }
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>All user groups (GROUP_CODE, GROUP_DESC) into table 0 of oDs.</summary>
        public int GetUserGroups(ref DataSet oDs, ref Shared.Tools oTools, ref string sErr)
        {
            return CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC");
        }

        #endregion

        #region Saving checklists and groups

        /// <summary>
        /// Creates a checklist from row 0 of table 0 (ITEM_DESCRIPTION, CHECKLIST_HEADER,
        /// CHECKLIST_FOOTER, RECURRING_TYPE) and returns its id in iChecklistItemID. A name in use
        /// by another checklist fails with "Duplicate value".
        /// </summary>
        public CEnum.ReturnCodes CreateChecklist(ref DataSet oDs, ref int iChecklistItemID, Shared.Tools oTools, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            if (NameInUse(oTools, oRow["ITEM_DESCRIPTION"].ToString(), null, -1, ref sErr))
                return CEnum.ReturnCodes.FAILED;
            int iID = -1;
            if (oTools.GetNextID("NEXT_CHKL_ITEM_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql(
                "INSERT INTO CHKL_MST_HDR(CHKL_ID, PARENT_GROUP_ID, DESCR, CHECKLIST_HEADER, CHECKLIST_FOOTER, RECURRING_TYPE, LEVEL, SLNO) VALUES ($1, NULL, $2, $3, $4, $5, 0, 1)",
                iID, oRow["ITEM_DESCRIPTION"].ToString().Trim(), Col(oRow, "CHECKLIST_HEADER"), Col(oRow, "CHECKLIST_FOOTER"),
                Math.Max(1, oTools.ConvertToInt(Col(oRow, "RECURRING_TYPE"))))) != 1)
                return CEnum.ReturnCodes.FAILED;
            iChecklistItemID = iID;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>Saves name, header, footer, type and reference of row 0 of table 0 (CHECKLIST_ITEM_ID) over the checklist.</summary>
        public CEnum.ReturnCodes UpdateChecklist(ref DataSet oDs, ref Shared.Tools oTools, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(Col(oRow, "CHECKLIST_ITEM_ID"));
            if (NameInUse(oTools, oRow["ITEM_DESCRIPTION"].ToString(), null, iID, ref sErr))
                return CEnum.ReturnCodes.FAILED;
            return Result(CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE CHKL_MST_HDR SET DESCR = $1, CHECKLIST_HEADER = $2, CHECKLIST_FOOTER = $3,"
                + " RECURRING_TYPE = $4, REFERENCE = $5 WHERE CHKL_ID = $6", oRow["ITEM_DESCRIPTION"].ToString().Trim(), Col(oRow, "CHECKLIST_HEADER"),
                Col(oRow, "CHECKLIST_FOOTER"), Math.Max(1, oTools.ConvertToInt(Col(oRow, "RECURRING_TYPE"))), Col(oRow, "REFERENCE"), iID)));
        }

        /// <summary>
        /// Creates a group under node iParentItemID (a checklist or group) from row 0 of table 0
        /// (ITEM_DESCRIPTION, REFERENCE), one level below it and after its other groups, and
        /// returns its id in iGroupID. A name used by a sibling group fails with "Duplicate value".
        /// </summary>
        public CEnum.ReturnCodes CreateChecklistGroup(ref DataSet oDs, int iParentItemID, ref int iGroupID, ref Shared.Tools oTools, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            if (Col(oRow, "ITEM_DESCRIPTION").Length == 0)
            {
                sErr = "Enter the group description.";
                return CEnum.ReturnCodes.FAILED;
            }
            DataSet oDsParent = null;
            if (CAccessGateway.Select(oTools, ref oDsParent, ref sErr, "SELECT COALESCE(H.LEVEL, 0) AS LEVEL, (SELECT COALESCE(MAX(G.SLNO), 0) FROM CHKL_MST_HDR G"
                + " WHERE G.PARENT_GROUP_ID = H.CHKL_ID) AS MAX_SLNO FROM CHKL_MST_HDR H WHERE H.CHKL_ID = " + iParentItemID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oDsParent.Tables[0].Rows.Count == 0)
            {
                sErr = "The checklist item " + iParentItemID.ToString() + " does not exist.";
                return CEnum.ReturnCodes.FAILED;
            }
            if (NameInUse(oTools, Col(oRow, "ITEM_DESCRIPTION"), iParentItemID.ToString(), -1, ref sErr))
                return CEnum.ReturnCodes.FAILED;
            int iID = -1;
            if (oTools.GetNextID("NEXT_CHKL_ITEM_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.FAILED;
            DataRow oParent = oDsParent.Tables[0].Rows[0];
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO CHKL_MST_HDR(CHKL_ID, PARENT_GROUP_ID, DESCR, REFERENCE, LEVEL, SLNO) VALUES ($1, $2, $3, $4, $5, $6)",
                iID, iParentItemID, Col(oRow, "ITEM_DESCRIPTION"), Col(oRow, "REFERENCE"), Convert.ToInt32(oParent["LEVEL"]) + 1, Convert.ToInt32(oParent["MAX_SLNO"]) + 1)) != 1)
                return CEnum.ReturnCodes.FAILED;
            iGroupID = iID;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Saves name and reference of the group in row 0 of table 0 (CHECKLIST_ITEM_ID). iMode 1
        /// updates; iSaveFlag returns 1 when the row was saved. A name used by a sibling group fails.
        /// </summary>
        public CEnum.ReturnCodes UpdateChecklistGroup(ref DataSet oDs, int iMode, ref Shared.Tools oTools, ref int iSaveFlag, ref string sErr)
        {
            iSaveFlag = 0;
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(Col(oRow, "CHECKLIST_ITEM_ID"));
            string sParent = Col(oRow, "PARENT_GROUP_ID");
            if (iMode != 1 || NameInUse(oTools, oRow["ITEM_DESCRIPTION"].ToString(), sParent.Length > 0 ? sParent : null, iID, ref sErr))
                return CEnum.ReturnCodes.FAILED;
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE CHKL_MST_HDR SET DESCR = $1, REFERENCE = $2 WHERE CHKL_ID = $3",
                oRow["ITEM_DESCRIPTION"].ToString().Trim(), Col(oRow, "REFERENCE"), iID)) != 1)
                return CEnum.ReturnCodes.FAILED;
            iSaveFlag = 1;
            return CEnum.ReturnCodes.SUCCESS;
        }

        #endregion

        #region Checkpoints of a node

        /// <summary>
        /// Adds (iMode 0) or removes (iMode 2) the checkpoints of table 0 (CHECKPOINT_ID) to or from
        /// node iChecklistID. iNewlyAssigned returns the tree id (CHECKLIST_ITEM_ID) of the last one
        /// added, 0 when none was. Returns 1, or -1 with sMsg.
        /// </summary>
        public int UpdateChecklistCheckPoint(ref DataSet oDs, int iChecklistID, int iParentItemID, int iMode, ref Shared.Tools oTools, ref int iNewlyAssigned, ref string sMsg)
        {
            iNewlyAssigned = 0;
            if (oDs == null || oDs.Tables.Count == 0)
                return 1;
            string sCol = oDs.Tables[0].Columns.Contains("CHECKPOINT_ID") ? "CHECKPOINT_ID" : "CHECK_POINT_ID";
            List<int> oPoints = oDs.Tables[0].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r[sCol] != DBNull.Value)
                .Select(r => Convert.ToInt32(r[sCol])).Distinct().ToList();
            List<string> oSql = new List<string>();
            if (iMode == 2)
            {
                foreach (int iPoint in oPoints)
                {
                    oSql.Add("DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID = " + iChecklistID.ToString() + " AND CHKL_PNT_ID = " + iPoint.ToString());
                    oSql.Add("DELETE FROM CHKL_MST_DTL WHERE CHKL_ID = " + iChecklistID.ToString() + " AND CHK_PNT_ID = " + iPoint.ToString());
                }
                return oSql.Count == 0 ? 1 : CAccessGateway.Execute(oTools, ref sMsg, oSql.ToArray());
            }
            DataSet oDsHave = null;
            if (CAccessGateway.Select(oTools, ref oDsHave, ref sMsg, "SELECT CHK_PNT_ID, SLNO FROM CHKL_MST_DTL WHERE CHKL_ID = " + iChecklistID.ToString()) != 1)
                return -1;
            HashSet<int> oHave = new HashSet<int>(oDsHave.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["CHK_PNT_ID"])));
            int iSlNo = oDsHave.Tables[0].Rows.Cast<DataRow>().Select(r => r["SLNO"] == DBNull.Value ? 0 : Convert.ToInt32(r["SLNO"])).DefaultIfEmpty(0).Max();
            int iLastItemID = 0;
            foreach (int iPoint in oPoints.Where(p => !oHave.Contains(p)))
            {
                int iItemID = -1;
                if (oTools.GetNextID("NEXT_CHKL_ITEM_ID", "SYS_COUNTERS", ref iItemID, ref sMsg) != 1)
                    return -1;
                oSql.Add("INSERT INTO CHKL_MST_DTL(CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, SLNO) VALUES (" + iItemID.ToString() + ", " + iChecklistID.ToString()
                    + ", " + iPoint.ToString() + ", " + (++iSlNo).ToString() + ")");
                iLastItemID = iItemID;
            }
            if (oSql.Count > 0 && CAccessGateway.Execute(oTools, ref sMsg, oSql.ToArray()) != 1)
                return -1;
            iNewlyAssigned = iLastItemID;
            return 1;
        }

        /// <summary>
        /// Applies the edits of table CHECKLIST_CHECKPOINTS (CHK_PNT_ID, RECURRING_TYPE, WEIGHTAGE,
        /// ROW_STATUS A added, U changed, D removed) to the checkpoints of node iChecklistID.
        /// Returns 1, or -1 with sMessage.
        /// </summary>
        public int UpdateChecklistCheckpoints(int iChecklistID, DataSet oDsCheckpoints, ref string sMessage)
        {
            Shared.Tools oTools = Tools;
            DataTable oTable = oDsCheckpoints.Tables.Contains("CHECKLIST_CHECKPOINTS") ? oDsCheckpoints.Tables["CHECKLIST_CHECKPOINTS"] : oDsCheckpoints.Tables[0];
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
            foreach (DataRow oRow in oTable.Rows)
            {
                if (oRow.RowState == DataRowState.Deleted)
                    continue;
                int iPoint = oTools.ConvertToInt(oRow["CHK_PNT_ID"].ToString());
                string sStatus = oRow["ROW_STATUS"].ToString();
                if (sStatus == "A")
                {
                    int iItemID = -1;
                    if (oTools.GetNextID("NEXT_CHKL_ITEM_ID", "SYS_COUNTERS", ref iItemID, ref sMessage) != 1)
                        return -1;
                    oSql.Add(CAccessGateway.Sql("INSERT INTO CHKL_MST_DTL(CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, RECURRING_TYPE, WEIGHTAGE, SLNO) VALUES ($1, $2, $3, $4, $5,"
                        + " (SELECT COALESCE(MAX(SLNO), 0) + 1 FROM CHKL_MST_DTL WHERE CHKL_ID = $2))", iItemID, iChecklistID, iPoint,
                        CAccessGateway.NumberValue(Col(oRow, "RECURRING_TYPE")), CAccessGateway.NumberValue(Col(oRow, "WEIGHTAGE"))));
                }
                else if (sStatus == "U")
                    oSql.Add(CAccessGateway.Sql("UPDATE CHKL_MST_DTL SET RECURRING_TYPE = $1, WEIGHTAGE = $2 WHERE CHKL_ID = $3 AND CHK_PNT_ID = $4",
                        CAccessGateway.NumberValue(Col(oRow, "RECURRING_TYPE")), CAccessGateway.NumberValue(Col(oRow, "WEIGHTAGE")), iChecklistID, iPoint));
                else if (sStatus == "D")
                {
                    oSql.Add(CAccessGateway.Sql("DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID = $1 AND CHKL_PNT_ID = $2", iChecklistID, iPoint));
                    oSql.Add(CAccessGateway.Sql("DELETE FROM CHKL_MST_DTL WHERE CHKL_ID = $1 AND CHK_PNT_ID = $2", iChecklistID, iPoint));
                }
            }
            return oSql.Count == 0 ? 1 : CAccessGateway.Execute(oTools, ref sMessage, oSql.ToArray());
        }

        #endregion

        #region Removing

        /// <summary>
        /// Removes a checklist with everything under it (bWholeChecklist), or item iItemID of it:
        /// a checkpoint item, or a group with everything under it. Returns 1, or -1 with sErr.
        /// </summary>
        public int DropChecklist(int iChecklistID, int iItemID, bool bWholeChecklist, ref Shared.Tools oTools, ref string sErr)
        {
            List<string> oSql = new List<string>();
            if (!DropStatements(oTools, bWholeChecklist ? iChecklistID : iItemID, oSql, ref sErr))
                return -1;
            return CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray());
        }

        /// <summary>
        /// Removes the tree rows of table 0 (CHECKLIST_ITEM_ID, ITEM_DESCRIPTION) one by one; the
        /// ones that could not be removed go to table 0 of oDsFailed (ITEM_DESCRIPTION, Error).
        /// Returns 1, or -1 when any failed (sErr holds the last reason).
        /// </summary>
        public int DropBulkChecklistItems(DataSet oDsItems, ref DataSet oDsFailed, ref Shared.Tools oTools, ref string sErr)
        {
            oDsFailed = new DataSet();
            DataTable oFailed = oDsFailed.Tables.Add("FAILED");
            oFailed.Columns.Add("ITEM_DESCRIPTION", typeof(string));
            oFailed.Columns.Add("Error", typeof(string));
            if (oDsItems == null || oDsItems.Tables.Count == 0)
                return 1;
            // Items under an item that is removed too go with it, so the deepest ones come first.
            Shared.Tools oDb = oTools;
            foreach (DataRow oRow in oDsItems.Tables[0].Rows.Cast<DataRow>().OrderByDescending(r => oDb.ConvertToInt(Col(r, "ITEM_LEVEL"))))
            {
                string sItemErr = string.Empty;
                List<string> oSql = new List<string>();
                if (!DropStatements(oTools, oTools.ConvertToInt(Col(oRow, "CHECKLIST_ITEM_ID")), oSql, ref sItemErr)
                    || CAccessGateway.Execute(oTools, ref sItemErr, oSql.ToArray()) != 1)
                {
                    oFailed.Rows.Add(Col(oRow, "ITEM_DESCRIPTION"), sItemErr);
                    sErr = sItemErr;
                }
            }
            return oFailed.Rows.Count == 0 ? 1 : -1;
        }

        /// <summary>The statements removing tree item iItemID: a checkpoint item, or a node with all nodes, items and links under it.</summary>
        private bool DropStatements(Shared.Tools oTools, int iItemID, List<string> oSql, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT CHKL_ID, PARENT_GROUP_ID FROM CHKL_MST_HDR",
                "SELECT CHKL_ID, CHK_PNT_ID FROM CHKL_MST_DTL WHERE CHKL_ITEM_ID = " + iItemID.ToString()) != 1)
                return false;
            if (oDs.Tables[1].Rows.Count > 0)
            {
                DataRow oPoint = oDs.Tables[1].Rows[0];
                oSql.Add("DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID = " + oPoint["CHKL_ID"] + " AND CHKL_PNT_ID = " + oPoint["CHK_PNT_ID"]);
                oSql.Add("DELETE FROM CHKL_MST_DTL WHERE CHKL_ITEM_ID = " + iItemID.ToString());
                return true;
            }
            List<int> oNodes = new List<int> { iItemID };
            for (int i = 0; i < oNodes.Count; i++)
                oNodes.AddRange(oDs.Tables[0].Rows.Cast<DataRow>().Where(r => r["PARENT_GROUP_ID"] != DBNull.Value
                    && Convert.ToInt32(r["PARENT_GROUP_ID"]) == oNodes[i]).Select(r => Convert.ToInt32(r["CHKL_ID"])));
            string sIn = string.Join(",", oNodes);
            oSql.Add("DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID IN (" + sIn + ")");
            oSql.Add("DELETE FROM CHKL_GENEALOGY_LINK WHERE CHKL_ID IN (" + sIn + ")");
            oSql.Add("DELETE FROM CHKL_MST_DTL WHERE CHKL_ID IN (" + sIn + ")");
            oSql.Add("DELETE FROM CHKL_MST_HDR WHERE CHKL_ID IN (" + sIn + ")");
            return true;
        }

        #endregion

        #region Import, user groups, genealogy links

        /// <summary>
        /// Creates the checklists, groups and checkpoints of the checked import rows (table 0:
        /// ITEM_TYPE "Checklist"/"Checkpoint"/other = group, ITEM_DESCRIPTION, REFERENCE, HEADER,
        /// FOOTER, CHECKLIST_TYPE (a name of RecurringTypes or its number), SLNO, PARENT_SLNO,
        /// CHECK_POINT_ID for checkpoints). Rows are saved
        /// parents first; a row that fails gets its reason in its Error column, and the failed
        /// rows are put in table 1 for the caller's error list.
        /// </summary>
        public void BulkImportCheckList(ref DataSet oDs, Shared.Tools oTools, ref string sErr)
        {
            DataTable oTable = oDs.Tables[0];
            if (!oTable.Columns.Contains("Error"))
                oTable.Columns.Add("Error", typeof(string));
            Dictionary<int, int> oNodeBySlNo = new Dictionary<int, int>();
            Dictionary<int, int> oLevelByNode = new Dictionary<int, int>();
            foreach (DataRow oRow in oTable.Rows.Cast<DataRow>().OrderBy(r => oTools.ConvertToInt(Col(r, "SLNO"))).ToList())
            {
                string sRowErr = string.Empty;
                string sType = Col(oRow, "ITEM_TYPE");
                string sParent = Col(oRow, "PARENT_SLNO");
                int iParent = -1;
                if (sParent.Length > 0 && !oNodeBySlNo.TryGetValue(oTools.ConvertToInt(sParent), out iParent))
                {
                    oRow["Error"] = "Parent does not exist";
                    continue;
                }
                int iID = -1;
                if (oTools.GetNextID("NEXT_CHKL_ITEM_ID", "SYS_COUNTERS", ref iID, ref sRowErr) != 1)
                {
                    oRow["Error"] = sErr = sRowErr;
                    continue;
                }
                KeyValuePair<string, object[]> oSql;
                if (sType.Equals("Checkpoint", StringComparison.OrdinalIgnoreCase))
                {
                    if (iParent < 0 || Col(oRow, "CHECK_POINT_ID").Length == 0)
                    {
                        oRow["Error"] = "A checkpoint needs a parent and a checkpoint of the master";
                        continue;
                    }
                    oSql = CAccessGateway.Sql("INSERT INTO CHKL_MST_DTL(CHKL_ITEM_ID, CHKL_ID, CHK_PNT_ID, SLNO) VALUES ($1, $2, $3, $4)", iID, iParent,
                        oTools.ConvertToInt(Col(oRow, "CHECK_POINT_ID")), oTools.ConvertToInt(Col(oRow, "SLNO")));
                }
                else
                {
                    bool bChecklist = sType.Equals("Checklist", StringComparison.OrdinalIgnoreCase) || iParent < 0;
                    string sRecurring = Col(oRow, "CHECKLIST_TYPE");
                    int iRecurring = Array.FindIndex(RecurringTypes, t => t.Equals(sRecurring, StringComparison.OrdinalIgnoreCase)) + 1;
                    if (iRecurring == 0)
                        iRecurring = Math.Max(1, oTools.ConvertToInt(sRecurring));
                    int iLevel = bChecklist ? 0 : oLevelByNode[iParent] + 1;
                    if (NameInUse(oTools, Col(oRow, "ITEM_DESCRIPTION"), bChecklist ? null : iParent.ToString(), -1, ref sRowErr))
                    {
                        oRow["Error"] = sErr = sRowErr;
                        continue;
                    }
                    oSql = CAccessGateway.Sql("INSERT INTO CHKL_MST_HDR(CHKL_ID, PARENT_GROUP_ID, DESCR, CHECKLIST_HEADER, CHECKLIST_FOOTER, RECURRING_TYPE, LEVEL, SLNO, REFERENCE)"
                        + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)", iID, bChecklist ? (object)null : iParent, Col(oRow, "ITEM_DESCRIPTION"),
                        Col(oRow, "HEADER"), Col(oRow, "FOOTER"), iRecurring, iLevel, oTools.ConvertToInt(Col(oRow, "SLNO")), Col(oRow, "REFERENCE"));
                    oLevelByNode[iID] = iLevel;
                }
                if (CAccessGateway.Execute(oTools, ref sRowErr, oSql) != 1)
                {
                    oRow["Error"] = sErr = sRowErr;
                    continue;
                }
                if (!sType.Equals("Checkpoint", StringComparison.OrdinalIgnoreCase))
                    oNodeBySlNo[oTools.ConvertToInt(Col(oRow, "SLNO"))] = iID;
            }
            DataTable oFailed = oTable.Clone();
            oFailed.TableName = "FAILED_ROWS";
            foreach (DataRow oRow in oTable.Select("Error <> ''"))
                oFailed.ImportRow(oRow);
            oDs.Tables.Add(oFailed);
        }

        /// <summary>
        /// Releases node iItemID to the user groups of table 0 (GROUP_CODE) with iMode 0, or takes
        /// the release back with iMode 2. Returns 1, or -1 with sErr.
        /// </summary>
        public int ManageChecklistGroupLink(ref DataSet oDsGroups, int iItemID, int iMode, ref Shared.Tools oTools, ref string sErr)
        {
            if (oDsGroups == null || oDsGroups.Tables.Count == 0)
                return 1;
            DataSet oDsRoot = null;
            if (CAccessGateway.Select(oTools, ref oDsRoot, ref sErr, "SELECT CHKL_ID, PARENT_GROUP_ID FROM CHKL_MST_HDR") != 1)
                return -1;
            int iMain = iItemID;
            for (int iGuard = 0; iGuard < 100; iGuard++)
            {
                DataRow[] oUp = oDsRoot.Tables[0].Select("CHKL_ID = " + iMain.ToString());
                if (oUp.Length == 0 || oUp[0]["PARENT_GROUP_ID"] == DBNull.Value)
                    break;
                iMain = Convert.ToInt32(oUp[0]["PARENT_GROUP_ID"]);
            }
            List<string> oSql = new List<string>();
            foreach (DataRow oRow in oDsGroups.Tables[0].Rows)
            {
                string sGroup = oTools.ConvertToInt(oRow["GROUP_CODE"].ToString()).ToString();
                oSql.Add("DELETE FROM CHKL_USER_GROUP_LINK WHERE CHKL_ID = " + iItemID.ToString() + " AND CHKL_PNT_ID = 0 AND GROUP_CODE = " + sGroup);
                if (iMode == 0)
                    oSql.Add("INSERT INTO CHKL_USER_GROUP_LINK(CHKL_ID, CHKL_PNT_ID, CHKL_MAIN_ID, GROUP_CODE, IS_INHERITTED) VALUES ("
                        + iItemID.ToString() + ", 0, " + iMain.ToString() + ", " + sGroup + ", 0)");
            }
            return oSql.Count == 0 ? 1 : CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray());
        }

        /// <summary>
        /// Saves which genealogy nodes checklist iChecklistID applies to: the GENEALOGIES rows with
        /// SELECTION 1. FAILURE (with sMessage) when no node is ticked, ALREADY_EXISTS when the
        /// links are unchanged, SAVE_EXCEPTION when the save failed, SUCCESS.
        /// </summary>
        public CEnum.ReturnCodes SaveLinks(int iChecklistID, ref DataSet oDsGenealogy, ref string sMessage)
        {
            try
            {
                Shared.Tools oTools = Tools;
                DataTable oGeno = oDsGenealogy.Tables["GENEALOGIES"];
                List<int> oKeys = oGeno.Rows.Cast<DataRow>().Where(r => r["SELECTION"] != DBNull.Value && oTools.ConvertToInt(r["SELECTION"].ToString()) == 1)
                    .Select(r => Convert.ToInt32(r["GENO_KEY"])).OrderBy(k => k).ToList();
                if (oKeys.Count == 0)
                {
                    sMessage = "Select the levels the checklist applies to.";
                    return CEnum.ReturnCodes.FAILURE;
                }
                DataSet oDs = null;
                string sErr = string.Empty;
                if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT GENO_KEY FROM CHKL_GENEALOGY_LINK WHERE CHKL_ID = " + iChecklistID.ToString() + " ORDER BY GENO_KEY") != 1)
                    return CEnum.ReturnCodes.SAVE_EXCEPTION;
                if (oDs.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["GENO_KEY"])).SequenceEqual(oKeys))
                    return CEnum.ReturnCodes.ALREADY_EXISTS;
                List<string> oSql = new List<string> { "DELETE FROM CHKL_GENEALOGY_LINK WHERE CHKL_ID = " + iChecklistID.ToString() };
                oSql.AddRange(oKeys.Select(k => "INSERT INTO CHKL_GENEALOGY_LINK(CHKL_ID, GENO_KEY) VALUES (" + iChecklistID.ToString() + ", " + k.ToString() + ")"));
                return CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray()) == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.SAVE_EXCEPTION;
            }
            catch (Exception)
            {
                return CEnum.ReturnCodes.SAVE_EXCEPTION;
            }
        }

        #endregion

        /// <summary>Whether another node of the same parent (a checklist when sParentID is null) has the name; sets "Duplicate value ..." then.</summary>
        private bool NameInUse(Shared.Tools oTools, string sName, string sParentID, int iExceptID, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM CHKL_MST_HDR WHERE UPPER(DESCR) = UPPER($1) AND "
                + (sParentID == null ? "PARENT_GROUP_ID IS NULL" : "PARENT_GROUP_ID = $3") + " AND CHKL_ID <> $2",
                sParentID == null ? new object[] { sName.Trim(), iExceptID } : new object[] { sName.Trim(), iExceptID, Convert.ToInt32(sParentID) }) != 1)
                return true;
            if (oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) == 0)
                return false;
            sErr = "Duplicate value: '" + sName.Trim() + "' exists already.";
            return true;
        }

        private static string Col(DataRow oRow, string sColumn)
        {
            return oRow.Table.Columns.Contains(sColumn) && oRow[sColumn] != DBNull.Value ? oRow[sColumn].ToString().Trim() : string.Empty;
        }

        private static CEnum.ReturnCodes Result(int iRet)
        {
            return iRet == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }
    }
}
