using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>The input tables of the gateway classes.</summary>
    internal static class GatewaySql
    {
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
                sSql = "SELECT DISTINCT MH.MEETING_ID, MH.MEETING_REF_NO, MM.DESCRIPTION FROM MEETING_HEADER MH INNER JOIN MOM_MASTER MM ON MM.MEETING_ID = MH.MEETING_ID INNER JOIN MOM_MUSTER MU ON MU.MOM_ID = MM.MOM_ID WHERE 1 = 1";
                oColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "LOGIN_NAME", "MU.LOGIN_NAME" }, { "USER_TYPE", "MU.USER_TYPE" }, { "MINUTES_STATUS", "MM.STATUS" } };
            }
            else
            {
                sSql = "SELECT USER_ID, LOGIN_NAME, USER_NAME, DESIGNATION, USERDISABLED FROM USER_MSTR WHERE 1 = 1";
                oColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "LOGIN_NAME", "LOGIN_NAME" }, { "USER_NAME", "USER_NAME" }, { "USER_ID", "USER_ID" } };
            }
            List<object> aValues = new List<object>();
            foreach (KeyValuePair<string, List<string>> oPair in oCriteria)
            {
                if (!oColumns.ContainsKey(oPair.Key))
                {
                    rsMessage = "The search cannot filter on " + oPair.Key + ".";
                    return;
                }
                List<string> aOr = new List<string>();
                foreach (string sValue in oPair.Value)
                {
                    aValues.Add(sValue);
                    aOr.Add("CAST(" + oColumns[oPair.Key] + " AS TEXT) = $" + aValues.Count);
                }
                sSql += " AND (" + string.Join(" OR ", aOr.ToArray()) + ")";
            }
            DataTable oDt = null;
            if (oTools.RunParameterised(sSql, ref oDt, ref sErr, aValues.ToArray()) != 1)
            {
                rsMessage = sErr;
                return;
            }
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
            DataTable oRows = null;
            string sSql =
                "SELECT H.RUN_ID, H.SENT_TO_STAGE_ID, CASE WHEN H.STATUS = 0 THEN 1 ELSE 0 END AS IS_ACTIVE, " +
                "CASE WHEN H.STATUS = 0 THEN 0 ELSE 1 END AS IS_PROCESSED, 0 AS RESOURCE_STATUS, COALESCE(S.APPROVAL_OF_STAGE, 0) AS APPROVAL_OF_STAGE, " +
                "(SELECT COUNT(DISTINCT H2.SENT_TO) FROM WF_RUN_ROUTING_HISTORY H2 WHERE H2.RUN_ID = H.RUN_ID AND H2.SENT_TO_STAGE_ID = H.SENT_TO_STAGE_ID) AS USER_COUNT, " +
                "'DOC' AS OBJECT_TYPE, CAST(H.RUN_ID AS VARCHAR(20)) AS OBJECT_NAME, S.STAGE_NAME AS OBJECT_DESCRIPTION, T.WF_TEAM_NAME " +
                "FROM WF_RUN_ROUTING_HISTORY H INNER JOIN WF_RUN R ON R.RUN_ID = H.RUN_ID LEFT JOIN WF_TEAM_MST T ON T.WF_TEAM_ID = R.WF_TEAM_ID " +
                "LEFT JOIN WF_TEAM_STAGE_DET S ON S.WF_TEAM_ID = R.WF_TEAM_ID AND S.STAGE_ID = H.SENT_TO_STAGE_ID WHERE UPPER(H.SENT_TO) = UPPER($1)";
            roDs = new DataSet();
            if (oTools.RunParameterised(sSql, ref oRows, ref sErr, sLoginName) != 1)
                rsMessage = sErr;
            else
                roDs.Tables.Add(oRows);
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
}
