/*
 * Keeps the timesheet activity master and its three link tables (disciplines, project types,
 * workflow stages) in step with the DataSets a form shows. Reads go through CAccessGateway.Select
 * or Query, with $n placeholders bound to the values that follow. Writes are built up as a list of
 * statements and passed to a single CAccessGateway.Execute call. The form's DataSet or row is
 * changed only after that call returns 1. The oTools instance from the constructor serves every
 * call: gateway access, the ID counter and int conversion.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WBizLogics
{
    /// <summary>
    /// Timesheet activities (TSHT_ACTIVITY_MASTER) with the disciplines, project types and
    /// workflow stages they apply to.
    /// </summary>
    public class CTimesheet
    {
        /// <summary>
        /// GetList and SearchActivity share this select, so both tables have the same columns;
        /// SetRow writes the CODE and DESCR aliases, and SELECTS starts at 0 for each row.
        /// </summary>
        private const string LIST_SQL = "SELECT ACTIVITY_ID, ACTIVITY_CODE AS CODE, ACTIVITY_DESC AS DESCR, RELATED_ITEM_REQURIED, 0 AS SELECTS FROM TSHT_ACTIVITY_MASTER";

        /// <summary>
        /// The caller's Tools object, held by reference, is used for every database call, for
        /// GetNextID and for ConvertToInt.
        /// </summary>
        private Shared.Tools oTools;

        public CTimesheet(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>All activities (ACTIVITY_ID, CODE, DESCR, RELATED_ITEM_REQURIED, SELECTS 0) into table 0 of oDs, by code, keyed by ACTIVITY_ID.</summary>
        public CEnum.ReturnCodes GetList(ref DataSet oDs, ref string sErr)
        {
            // The gateway's int result goes to Keyed, which adds the primary key only when the
            // result is 1.
            return Keyed(CAccessGateway.Select(oTools, ref oDs, ref sErr, LIST_SQL + " ORDER BY ACTIVITY_CODE"), oDs);
        }

        /// <summary>
        /// Activities whose code (iSearchBy 1), or description (otherwise; with -1 code or
        /// description), starts with sText, without regard to case; they replace oDs, keyed by ACTIVITY_ID.
        /// </summary>
        public CEnum.ReturnCodes SearchActivity(int iSearchBy, string sText, ref DataSet oDs, ref string sErr)
        {
            // 1 searches the code, -1 the code or the description, and any other value only the
            // description; $1 appears twice in the -1 case and binds the same pattern both times.
            string sWhere = iSearchBy == 1 ? "UPPER(ACTIVITY_CODE) LIKE $1"
                : iSearchBy == -1 ? "(UPPER(ACTIVITY_CODE) LIKE $1 OR UPPER(ACTIVITY_DESC) LIKE $1)"
                : "UPPER(ACTIVITY_DESC) LIKE $1";
            // The text is trimmed, upper-cased and given a trailing "%", so " ab " becomes "AB%"
            // and matches codes starting with AB; null becomes "%" and matches every activity.
            return Keyed(CAccessGateway.Query(oTools, ref oDs, ref sErr, LIST_SQL + " WHERE " + sWhere + " ORDER BY ACTIVITY_CODE",
                (sText ?? string.Empty).Trim().ToUpper() + "%"), oDs);
        }

        /// <summary>Whether timesheet entries (TSHT_TIMESHEET_DETAILS) were booked on the activity.</summary>
        public CEnum.ReturnCodes CheckIDExistInTimeSheet(int iActivityID, ref bool bIDExist)
        {
            DataSet oDs = null;
            string sErr = string.Empty;
            // On any result other than 1, bIDExist is left as the caller passed it.
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM TSHT_TIMESHEET_DETAILS WHERE ACTIVITY_ID = " + iActivityID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            bIDExist = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Creates an activity with its disciplines (DISPLN_CODE), project types (ORDER_TYPE_ID)
        /// and workflow stages (WF_TEAM_ID, STAGE_ID) and adds its row to table 0 of oDsView.
        /// A code in use already fails with a message.
        /// </summary>
        public CEnum.ReturnCodes AddActivity(string sCode, string sDescription, int iRelatedItemRequired, ref DataSet oDsView,
            DataSet oDsDiscipline, DataSet oDsProjectType, DataSet oDsWorkFlow, ref string sMsg)
        {
            // Passing -1 as the excluded ID makes every stored activity count in the check; a
            // failed check query also stops the add, and sMsg then holds the gateway's error.
            if (CodeInUse(sCode, -1, ref sMsg))
                return CEnum.ReturnCodes.FAILED;
            int iID = -1;
            // The new ID comes from the NEXT_ACTIVITY_ID counter in SYS_COUNTERS before anything
            // is inserted.
            if (oTools.GetNextID("NEXT_ACTIVITY_ID", "SYS_COUNTERS", ref iID, ref sMsg) != 1)
                return CEnum.ReturnCodes.FAILED;
            // The master insert is added first and the link inserts after it, and all of them go
            // to the one Execute call.
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
            oSql.Add(CAccessGateway.Sql("INSERT INTO TSHT_ACTIVITY_MASTER(ACTIVITY_ID, ACTIVITY_CODE, ACTIVITY_DESC, RELATED_ITEM_REQURIED) VALUES ($1, $2, $3, $4)",
                iID, sCode.Trim(), sDescription.Trim(), iRelatedItemRequired));
            AddLinks(oSql, iID, oDsDiscipline, oDsProjectType, oDsWorkFlow);
            if (CAccessGateway.Execute(oTools, ref sMsg, oSql.ToArray()) != 1)
                return CEnum.ReturnCodes.FAILED;
            // The view is touched only after the database write succeeded; AcceptChanges keeps the
            // new row from being left in the Added state.
            if (oDsView != null && oDsView.Tables.Count > 0)
            {
                DataRow oRow = oDsView.Tables[0].NewRow();
                oRow["ACTIVITY_ID"] = iID;
                SetRow(oRow, sCode, sDescription, iRelatedItemRequired);
                oDsView.Tables[0].Rows.Add(oRow);
                oDsView.AcceptChanges();
            }
            // Success has the same value as SUCCESS (1).
            return CEnum.ReturnCodes.Success;
        }

        /// <summary>Saves the activity of oDrActivity (ACTIVITY_ID) with new values and links, and updates the row.</summary>
        public CEnum.ReturnCodes EditActivity(string sCode, string sDescription, int iRelatedItemRequired, ref DataRow oDrActivity,
            DataSet oDsDiscipline, DataSet oDsProjectType, DataSet oDsWorkFlow, ref string sMsg)
        {
            // Convert.ToInt32 throws if the row has no ACTIVITY_ID value.
            int iID = Convert.ToInt32(oDrActivity["ACTIVITY_ID"]);
            // Passing the activity's own ID means that keeping its current code does not count as
            // a clash.
            if (CodeInUse(sCode, iID, ref sMsg))
                return CEnum.ReturnCodes.FAILED;
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
            oSql.Add(CAccessGateway.Sql("UPDATE TSHT_ACTIVITY_MASTER SET ACTIVITY_CODE = $1, ACTIVITY_DESC = $2, RELATED_ITEM_REQURIED = $3 WHERE ACTIVITY_ID = $4",
                sCode.Trim(), sDescription.Trim(), iRelatedItemRequired, iID));
            // Links are replaced rather than merged: all three link tables are cleared for the ID,
            // then refilled from the given sets, so a link missing from them is dropped.
            oSql.AddRange(DeleteLinks(iID));
            AddLinks(oSql, iID, oDsDiscipline, oDsProjectType, oDsWorkFlow);
            if (CAccessGateway.Execute(oTools, ref sMsg, oSql.ToArray()) != 1)
                return CEnum.ReturnCodes.FAILED;
            SetRow(oDrActivity, sCode, sDescription, iRelatedItemRequired);
            oDrActivity.AcceptChanges();
            return CEnum.ReturnCodes.Success;
        }

        /// <summary>Deletes the activity and its links, and takes its row out of table 0 of oDs.</summary>
        public CEnum.ReturnCodes RemoveActivity(int iActivityID, ref DataSet oDs, ref string sErr)
        {
            // The link deletes come before the master delete within the batch.
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>(DeleteLinks(iActivityID));
            oSql.Add(CAccessGateway.Sql("DELETE FROM TSHT_ACTIVITY_MASTER WHERE ACTIVITY_ID = $1", iActivityID));
            if (CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray()) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oDs != null && oDs.Tables.Count > 0)
            {
                // The row is deleted and then accepted, so it leaves the table instead of staying
                // in the Deleted state.
                foreach (DataRow oRow in oDs.Tables[0].Select("ACTIVITY_ID = " + iActivityID.ToString()))
                    oRow.Delete();
                oDs.AcceptChanges();
            }
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>
        /// Returns true whenever the save must stop, both on a case-insensitive match of the
        /// trimmed code and on a failed query.
        /// </summary>
        private bool CodeInUse(string sCode, int iExceptID, ref string sMsg)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sMsg, "SELECT COUNT(*) AS CNT FROM TSHT_ACTIVITY_MASTER WHERE UPPER(ACTIVITY_CODE) = UPPER($1) AND ACTIVITY_ID <> $2",
                sCode.Trim(), iExceptID) != 1)
                return true;
            if (oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) == 0)
                return false;
            sMsg = "The activity code " + sCode.Trim() + " exists already.";
            return true;
        }

        /// <summary>
        /// Yields one DELETE per link table, three in all, each bound to the same ID.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, object[]>> DeleteLinks(int iID)
        {
            foreach (string sTable in new[] { "TSHT_ACTIVITY_DISCIPLINE", "TSHT_ACTIVITY_ORDER_TYPE", "TSHT_ACTIVITY_WORKFLOW" })
                yield return CAccessGateway.Sql("DELETE FROM " + sTable + " WHERE ACTIVITY_ID = $1", iID);
        }

        /// <summary>
        /// Appends one insert per usable row of each set; the form's DISPLN_CODE column is written
        /// to DISCPLINE_CODE.
        /// </summary>
        private void AddLinks(List<KeyValuePair<string, object[]>> oSql, int iID, DataSet oDsDiscipline, DataSet oDsProjectType, DataSet oDsWorkFlow)
        {
            foreach (DataRow oRow in Rows(oDsDiscipline))
                oSql.Add(CAccessGateway.Sql("INSERT INTO TSHT_ACTIVITY_DISCIPLINE(ACTIVITY_ID, DISCPLINE_CODE) VALUES ($1, $2)", iID, CAccessGateway.TextValue(oRow["DISPLN_CODE"])));
            foreach (DataRow oRow in Rows(oDsProjectType))
                oSql.Add(CAccessGateway.Sql("INSERT INTO TSHT_ACTIVITY_ORDER_TYPE(ACTIVITY_ID, ORDER_TYPE_ID) VALUES ($1, $2)", iID, CAccessGateway.NumberValue(oRow["ORDER_TYPE_ID"])));
            foreach (DataRow oRow in Rows(oDsWorkFlow))
                oSql.Add(CAccessGateway.Sql("INSERT INTO TSHT_ACTIVITY_WORKFLOW(ACTIVITY_ID, WF_TEAM_ID, STAGE_ID) VALUES ($1, $2, $3)", iID,
                    CAccessGateway.NumberValue(oRow["WF_TEAM_ID"]), CAccessGateway.NumberValue(oRow["STAGE_ID"])));
        }

        /// <summary>
        /// Skips rows marked Deleted, since reading a field of a deleted DataRow throws; a null set
        /// or a set without tables yields nothing.
        /// </summary>
        private static IEnumerable<DataRow> Rows(DataSet oDs)
        {
            if (oDs == null || oDs.Tables.Count == 0)
                yield break;
            foreach (DataRow oRow in oDs.Tables[0].Rows)
                if (oRow.RowState != DataRowState.Deleted)
                    yield return oRow;
        }

        /// <summary>
        /// The columns are checked first because the row may come from a table without them;
        /// SELECTS is set only when null, so an existing tick stays.
        /// </summary>
        private static void SetRow(DataRow oRow, string sCode, string sDescription, int iRelatedItemRequired)
        {
            oRow["CODE"] = sCode.Trim();
            oRow["DESCR"] = sDescription.Trim();
            if (oRow.Table.Columns.Contains("RELATED_ITEM_REQURIED"))
                oRow["RELATED_ITEM_REQURIED"] = iRelatedItemRequired;
            if (oRow.Table.Columns.Contains("SELECTS") && oRow["SELECTS"] == DBNull.Value)
                oRow["SELECTS"] = 0;
        }

        /// <summary>
        /// The list finds an activity's row by ACTIVITY_ID (Rows.Find) and merges the ticks of
        /// the shown rows onto a search result by it.
        /// </summary>
        private static CEnum.ReturnCodes Keyed(int iRet, DataSet oDs)
        {
            // The key is set on table 0 only after a successful load; this needs the ACTIVITY_ID
            // column, which LIST_SQL returns.
            if (iRet == 1)
                oDs.Tables[0].PrimaryKey = new[] { oDs.Tables[0].Columns["ACTIVITY_ID"] };
            return Result(iRet);
        }

        private static CEnum.ReturnCodes Result(int iRet)
        {
            // Every result other than 1, including 0, maps to FAILED.
            return iRet == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }
    }
}
