using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Values into the SQL of the gateway classes (the data layer takes SQL text only): text through
    /// Tools.CompileSQL inside N'...', numbers invariant, null as NULL; placeholders {0}, {1}, ...
    /// </summary>
    internal static class GatewaySql
    {
        internal static string Bind(Tools oTools, string sSql, params object[] oValues)
        {
            object[] sLit = new object[oValues.Length];
            for (int i = 0; i < oValues.Length; i++)
            {
                object o = oValues[i];
                if (o == null || o is DBNull) sLit[i] = "NULL";
                else if (o is string) sLit[i] = "N'" + oTools.CompileSQL((string)o) + "'";
                else if (o is bool) sLit[i] = ((bool)o) ? "1" : "0";
                else if (o is Enum) sLit[i] = Convert.ToInt64(o).ToString(CultureInfo.InvariantCulture);
                else sLit[i] = Convert.ToString(Convert.ToDecimal(o, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }
            return string.Format(CultureInfo.InvariantCulture, sSql, sLit);
        }

        internal static DataTable Table(string sName, params string[] aColumns)
        {
            DataTable oDt = new DataTable(sName);
            foreach (string s in aColumns) oDt.Columns.Add(s);
            return oDt;
        }
    }

    /// <summary>
    /// Access control: the licence details the product keeps (table LICENSE_DETAILS: licence type
    /// and total number of licences). Nothing here makes or grants a licence; without a row the
    /// callers' own rule applies.
    /// </summary>
    public class cAccessControl
    {
        private Tools oTools;

        public cAccessControl(ref Tools roTools)
        {
            oTools = roTools;
        }

        public NucleusEnumerators.ReturnCode_Nucleus GetLicenseDetails(ref DataSet roDs, ref string rsErr)
        {
            string[] aSql = { "*,SELECT LICENSE_TYPE, TOTAL_NO_OF_LICENSE FROM LICENSE_DETAILS" };
            roDs = new DataSet();
            if (oTools.GetData(oTools.Native, aSql, ref roDs, ref rsErr) != 1)
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }
    }

    /// <summary>
    /// Mail service: GetSchema gives the empty input tables of an operation; MailOperations puts
    /// each INPUT_MAIN mail with its internal recipients into the outgoing mail queue (MAIL_QUEUE,
    /// MAIL_QUEUE_RECIPIENTS) and writes the new MAIL_ID back into INPUT_MAIN; MailOperationsAsync
    /// marks queued mails for sending. Errors come back in rsMessage[0].
    /// </summary>
    public class cMail
    {
        private Tools oTools;

        public cMail(ref Tools roTools)
        {
            oTools = roTools;
        }

        public NucleusEnumerators.ReturnCode_Nucleus GetSchema(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDs, ref string[] rsMessage)
        {
            roDs = new DataSet();
            if (eOperation == NucleusEnumerators.Mail.Operations.MailOutAsync)
            {
                roDs.Tables.Add(GatewaySql.Table("INPUT_MAIN", "PROCESS_ID", "MAIL_ID", "EXT_MAIL_TYPE", "SEND_RECEIVE"));
                return NucleusEnumerators.ReturnCode_Nucleus.Success;
            }
            roDs.Tables.Add(GatewaySql.Table("INPUT_MAIN", "PROCESS_ID", "SUBJECT", "MESSAGE", "OBJECT_ID", "OBJECT_TYPE",
                "PRIORITY", "OPERATION_ID", "EXT_MAIL_TYPE", "MAIL_ID"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_MAIL_RECIPIENTS_INTERNAL", "PROCESS_ID", "LOGIN_NAME", "MAIL_MODE"));
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }

        public NucleusEnumerators.ReturnCode_Nucleus MailOperations(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDs, ref string[] rsMessage)
        {
            string sErr = string.Empty;
            string[] aOut = null;
            try
            {
                DataTable oMain = roDs.Tables["INPUT_MAIN"];
                DataTable oRecipients = roDs.Tables["INPUT_MAIL_RECIPIENTS_INTERNAL"];
                foreach (DataRow oRow in oMain.Rows)
                {
                    int iMailId = 0;
                    if (oTools.GetNextID("MAIL_ID", "MAIL_QUEUE", ref iMailId, ref sErr) != 1)
                        throw new Exception(sErr);
                    List<string> aSql = new List<string>();
                    aSql.Add(GatewaySql.Bind(oTools, "*,INSERT INTO MAIL_QUEUE (MAIL_ID, SUBJECT, MESSAGE, OBJECT_ID, OBJECT_TYPE, PRIORITY, OPERATION_ID, EXT_MAIL_TYPE, STATUS, CREATED_BY, CREATED_ON) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, 0, {8}, GETDATE())",
                        iMailId, Convert.ToString(oRow["SUBJECT"]), Convert.ToString(oRow["MESSAGE"]), Num(oRow["OBJECT_ID"]), Num(oRow["OBJECT_TYPE"]),
                        Num(oRow["PRIORITY"]), Num(oRow["OPERATION_ID"]), Num(oRow["EXT_MAIL_TYPE"]), oTools.LoginName));
                    if (oRecipients != null)
                        foreach (DataRow oRec in oRecipients.Select("PROCESS_ID = '" + Convert.ToString(oRow["PROCESS_ID"]) + "'"))
                            aSql.Add(GatewaySql.Bind(oTools, "*,INSERT INTO MAIL_QUEUE_RECIPIENTS (MAIL_ID, LOGIN_NAME, MAIL_MODE) VALUES ({0}, {1}, {2})",
                                iMailId, Convert.ToString(oRec["LOGIN_NAME"]), Num(oRec["MAIL_MODE"])));
                    if (oTools.ExecuteSQL(oTools.Native, aSql.ToArray(), ref aOut, ref sErr) != 1)
                        throw new Exception(sErr);
                    oRow["MAIL_ID"] = iMailId;
                }
                return NucleusEnumerators.ReturnCode_Nucleus.Success;
            }
            catch (Exception ex)
            {
                rsMessage = new string[] { ex.Message };
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
        }

        public void MailOperationsAsync(NucleusEnumerators.Mail.Operations eOperation, ref DataSet roDs, ref string[] rsMessage)
        {
            string sErr = string.Empty;
            string[] aOut = null;
            List<string> aSql = new List<string>();
            foreach (DataRow oRow in roDs.Tables["INPUT_MAIN"].Rows)
                aSql.Add(GatewaySql.Bind(oTools, "*,UPDATE MAIL_QUEUE SET STATUS = 1, EXT_MAIL_TYPE = {1} WHERE MAIL_ID = {0}",
                    Num(oRow["MAIL_ID"]), Num(oRow["EXT_MAIL_TYPE"])));
            if (aSql.Count > 0 && oTools.ExecuteSQL(oTools.Native, aSql.ToArray(), ref aOut, ref sErr) != 1)
                rsMessage = new string[] { sErr };
        }

        private static int Num(object o)
        {
            int i;
            return int.TryParse(Convert.ToString(o), out i) ? i : 0;
        }
    }

    /// <summary>
    /// Search service: GetSchemaSearch gives the input tables (INPUT_MAIN: paging; INPUT_CRITERIA_DETAILS:
    /// FIELD_NAME / FIELD_VALUE pairs, pairs of one field are OR-ed, different fields AND-ed);
    /// ObjectSearch returns table SEARCH_RESULT of the users or of the meetings the criteria pick.
    /// </summary>
    public class cSearch
    {
        private Tools oTools;

        public cSearch(ref Tools roTools)
        {
            oTools = roTools;
        }

        public int GetSchemaSearch(ref DataSet roDs, NucleusEnumerators.Search.SearchableObject eObject, ref string rsMessage)
        {
            roDs = new DataSet();
            roDs.Tables.Add(GatewaySql.Table("INPUT_MAIN", "PROCESS_ID", "ROW_COUNT", "PAGE_NUMBER"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_CRITERIA_DETAILS", "PROCESS_ID", "FIELD_NAME", "FIELD_VALUE"));
            return 1;
        }

        public void ObjectSearch(ref DataSet roInput, NucleusEnumerators.Search.SearchableObject eObject, NucleusEnumerators.Search.SearchResultMode eMode, string sExtra, ref DataSet roResult, ref string rsMessage)
        {
            string sErr = string.Empty;
            string[] aOut = null;
            int iRows = 1000;
            if (roInput.Tables["INPUT_MAIN"].Rows.Count > 0)
                int.TryParse(Convert.ToString(roInput.Tables["INPUT_MAIN"].Rows[0]["ROW_COUNT"]), out iRows);
            Dictionary<string, List<string>> oCriteria = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow oRow in roInput.Tables["INPUT_CRITERIA_DETAILS"].Rows)
            {
                string sField = Convert.ToString(oRow["FIELD_NAME"]).Trim();
                if (!oCriteria.ContainsKey(sField)) oCriteria[sField] = new List<string>();
                oCriteria[sField].Add(Convert.ToString(oRow["FIELD_VALUE"]));
            }
            string sSql;
            Dictionary<string, string> oColumns;
            // The users list asks the user search for the meetings a login sits on (muster type and minutes states):
            // criteria on the minutes make it a meeting search whatever the object.
            if (eObject == NucleusEnumerators.Search.SearchableObject.Meeting || oCriteria.ContainsKey("MINUTES_STATUS"))
            {
                // A meeting is open for a login while the login is on its muster (USER_TYPE) with the minutes in one of the given states.
                sSql = "*,SELECT DISTINCT MH.MEETING_ID, MH.MEETING_REF_NO, MM.DESCRIPTION FROM MEETING_HEADER MH INNER JOIN MOM_MASTER MM ON MM.MEETING_ID = MH.MEETING_ID INNER JOIN MOM_MUSTER MU ON MU.MOM_ID = MM.MOM_ID WHERE 1 = 1";
                oColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "LOGIN_NAME", "MU.LOGIN_NAME" }, { "USER_TYPE", "MU.USER_TYPE" }, { "MINUTES_STATUS", "MM.STATUS" } };
            }
            else
            {
                sSql = "*,SELECT USER_ID, LOGIN_NAME, USER_NAME, DESIGNATION, USERDISABLED FROM USER_MSTR WHERE 1 = 1";
                oColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "LOGIN_NAME", "LOGIN_NAME" }, { "USER_NAME", "USER_NAME" }, { "USER_ID", "USER_ID" } };
            }
            foreach (KeyValuePair<string, List<string>> oPair in oCriteria)
            {
                if (!oColumns.ContainsKey(oPair.Key))
                {
                    rsMessage = "The search cannot filter on " + oPair.Key + ".";
                    return;
                }
                List<string> aOr = new List<string>();
                foreach (string sValue in oPair.Value)
                    aOr.Add(GatewaySql.Bind(oTools, "CAST(" + oColumns[oPair.Key] + " AS TEXT) = {0}", sValue));
                sSql += " AND (" + string.Join(" OR ", aOr.ToArray()) + ")";
            }
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new string[] { sSql }, ref oDs, ref sErr) != 1)
            {
                rsMessage = sErr;
                return;
            }
            DataTable oDt = oDs.Tables[0].Copy();
            while (oDt.Rows.Count > iRows && iRows > 0) oDt.Rows.RemoveAt(oDt.Rows.Count - 1);
            oDt.TableName = "SEARCH_RESULT";
            roResult = new DataSet();
            roResult.Tables.Add(oDt);
        }
    }

    /// <summary>
    /// Workflow service: the workflow stages a login stands on (WF_RUN_ROUTING_HISTORY rows sent to
    /// the login), one row per stage with what the disable checks read: IS_ACTIVE (the routing is
    /// open), IS_PROCESSED, RESOURCE_STATUS, APPROVAL_OF_STAGE, USER_COUNT (logins on that stage),
    /// OBJECT_TYPE, OBJECT_NAME, OBJECT_DESCRIPTION and WF_TEAM_NAME.
    /// </summary>
    public class cWorkFlow
    {
        private Tools oTools;

        public cWorkFlow(ref Tools roTools)
        {
            oTools = roTools;
        }

        public void GetUserWiseStageInfo(string sLoginName, ref DataSet roDs, ref string rsMessage)
        {
            string sErr = string.Empty;
            string[] aOut = null;
            string[] aSql = { GatewaySql.Bind(oTools,
                "*,SELECT H.RUN_ID, H.SENT_TO_STAGE_ID, CASE WHEN H.STATUS = 0 THEN 1 ELSE 0 END AS IS_ACTIVE, " +
                "CASE WHEN H.STATUS = 0 THEN 0 ELSE 1 END AS IS_PROCESSED, 0 AS RESOURCE_STATUS, ISNULL(S.APPROVAL_OF_STAGE, 0) AS APPROVAL_OF_STAGE, " +
                "(SELECT COUNT(DISTINCT H2.SENT_TO) FROM WF_RUN_ROUTING_HISTORY H2 WHERE H2.RUN_ID = H.RUN_ID AND H2.SENT_TO_STAGE_ID = H.SENT_TO_STAGE_ID) AS USER_COUNT, " +
                "'DOC' AS OBJECT_TYPE, CAST(H.RUN_ID AS VARCHAR(20)) AS OBJECT_NAME, S.STAGE_NAME AS OBJECT_DESCRIPTION, T.WF_TEAM_NAME " +
                "FROM WF_RUN_ROUTING_HISTORY H INNER JOIN WF_RUN R ON R.RUN_ID = H.RUN_ID LEFT JOIN WF_TEAM_MST T ON T.WF_TEAM_ID = R.WF_TEAM_ID " +
                "LEFT JOIN WF_TEAM_STAGE_DET S ON S.WF_TEAM_ID = R.WF_TEAM_ID AND S.STAGE_ID = H.SENT_TO_STAGE_ID WHERE UPPER(H.SENT_TO) = UPPER({0})", sLoginName) };
            roDs = new DataSet();
            if (oTools.GetData(oTools.Native, aSql, ref roDs, ref sErr) != 1)
                rsMessage = sErr;
        }
    }

    /// <summary>
    /// Custom properties service: the input tables for saving custom characteristic values
    /// (INPUT_MAIN per object, INPUT_PROPERTIES per value) and their check: each value must fit the
    /// characteristic's data type and size and a mandatory one must be given; a failing object gets
    /// _NUCLEUS_ERROR_MESSAGE_ in its INPUT_MAIN row.
    /// </summary>
    public class cCustomProperties
    {
        private Tools oTools;

        public cCustomProperties(ref Tools roTools)
        {
            oTools = roTools;
        }

        public NucleusEnumerators.ReturnCode_Nucleus GetSchemaSaveCustomProperties(ref DataSet roDs, ref string rsMessage)
        {
            roDs = new DataSet();
            roDs.Tables.Add(GatewaySql.Table("INPUT_MAIN", "PROCESS_ID", "OBJECT_ID", "OBJECT_TYPE", "OBJECT_REV_NO", "_NUCLEUS_ERROR_MESSAGE_"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_PROPERTIES", "PROCESS_ID", "OBJECT_ID", "OBJECT_TYPE", "CHAR_FIELD", "CHAR_VALUE", "LOV_ID"));
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }

        public NucleusEnumerators.ReturnCode_Nucleus ValidateSaveCustomProperties(ref DataSet roDs, ref string rsMessage)
        {
            string sErr = string.Empty;
            string[] aOut = null;
            DataSet oDefs = new DataSet();
            string[] aSql = { "*,SELECT COT.FIELD_NAME, CM.CHAR_NAME, CM.DATA_TYPE, CM.FIELD_SIZE, CM.IS_MANDATORY FROM CUSTOM_CHAR_MSTR CM INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CM.CHAR_ID" };
            if (oTools.GetData(oTools.Native, aSql, ref oDefs, ref sErr) != 1)
            {
                rsMessage = sErr;
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            }
            NucleusEnumerators.ReturnCode_Nucleus eResult = NucleusEnumerators.ReturnCode_Nucleus.Success;
            foreach (DataRow oMain in roDs.Tables["INPUT_MAIN"].Rows)
            {
                List<string> aErrors = new List<string>();
                foreach (DataRow oProp in roDs.Tables["INPUT_PROPERTIES"].Select("PROCESS_ID = '" + Convert.ToString(oMain["PROCESS_ID"]) + "'"))
                {
                    string sField = Convert.ToString(oProp["CHAR_FIELD"]);
                    string sValue = Convert.ToString(oProp["CHAR_VALUE"]);
                    DataRow[] aDef = oDefs.Tables[0].Select("FIELD_NAME = '" + sField.Replace("'", "''") + "'");
                    if (aDef.Length == 0) continue;
                    string sName = Convert.ToString(aDef[0]["CHAR_NAME"]);
                    int iSize, iType;
                    int.TryParse(Convert.ToString(aDef[0]["FIELD_SIZE"]), out iSize);
                    int.TryParse(Convert.ToString(aDef[0]["DATA_TYPE"]), out iType);
                    if (sValue.Trim().Length == 0 && Convert.ToString(aDef[0]["IS_MANDATORY"]) == "1")
                        aErrors.Add(sName + " is mandatory");
                    else if (iSize > 0 && sValue.Length > iSize)
                        aErrors.Add(sName + " is longer than " + iSize);
                    else if (sValue.Trim().Length > 0 && iType == 2 && !decimal.TryParse(sValue, out decimal d))
                        aErrors.Add(sName + " must be a number");
                    else if (sValue.Trim().Length > 0 && iType == 3 && !DateTime.TryParse(sValue, out DateTime dt))
                        aErrors.Add(sName + " must be a date");
                }
                if (aErrors.Count > 0)
                {
                    oMain["_NUCLEUS_ERROR_MESSAGE_"] = string.Join(", ", aErrors.ToArray());
                    eResult = NucleusEnumerators.ReturnCode_Nucleus.Failure;
                }
            }
            return eResult;
        }
    }

    /// <summary>
    /// Utility service: the cached options of an application for a user (USER_CACHE_DETAILS:
    /// APPLICATION_ID, USER_ID, CACHE_NAME, CACHE_VALUE), the user's own rows before the common
    /// ones (USER_ID 0); sCacheName, when given, picks one option.
    /// </summary>
    public class cUtilities
    {
        private Tools oTools;

        public cUtilities(ref Tools roTools)
        {
            oTools = roTools;
        }

        public NucleusEnumerators.ReturnCode_Nucleus GetCacheDetails(ref DataSet roDs, int iApplicationId, int iUserId, string sCacheName, ref string rsErr)
        {
            string[] aSql = { GatewaySql.Bind(oTools, "*,SELECT CACHE_NAME, CACHE_VALUE FROM USER_CACHE_DETAILS WHERE APPLICATION_ID = {0} AND USER_ID IN ({1}, 0) AND ({2} = '' OR CACHE_NAME = {2}) ORDER BY CASE WHEN USER_ID = {1} THEN 0 ELSE 1 END",
                iApplicationId, iUserId, sCacheName ?? string.Empty) };
            roDs = new DataSet();
            return oTools.GetData(oTools.Native, aSql, ref roDs, ref rsErr) == 1 ? NucleusEnumerators.ReturnCode_Nucleus.Success : NucleusEnumerators.ReturnCode_Nucleus.Failure;
        }
    }
}
