using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Security service of the security administration: the input tables of a security change
    /// (INPUT_MAIN per change: GENO_KEY of the document level and EXTEND_TO_CHILD; INPUT_GROUPS /
    /// INPUT_USERS: whom it is for; INPUT_SECURITY_DETAILS: SECURITY_ID and VALUE 1 yes, 0 no,
    /// 2 unspecified, tied by PROCESS_ID), and saving them as rows of USER_GROUP_ACCESS.
    /// </summary>
    public class cSecurity
    {
        /// <summary>Object type 2 in the callers: the rights of the document levels.</summary>
        private const int DOCUMENT_RIGHTS = 2;
        private Tools oTools;

        public cSecurity(ref Tools roTools)
        {
            oTools = roTools;
        }

        public NucleusEnumerators.ReturnCode_Nucleus GetSchemaManageSecurity(int iMode, ref DataSet roDs, ref string rsErr)
        {
            roDs = new DataSet();
            roDs.Tables.Add(GatewaySql.Table("INPUT_MAIN", "PROCESS_ID", "GENO_KEY", "EXTEND_TO_CHILD"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_GROUPS", "PROCESS_ID", "GROUP_ID"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_USERS", "PROCESS_ID", "LOGIN_NAME"));
            roDs.Tables.Add(GatewaySql.Table("INPUT_SECURITY_DETAILS", "PROCESS_ID", "SECURITY_ID", "VALUE"));
            return NucleusEnumerators.ReturnCode_Nucleus.Successful;
        }

        /// <summary>
        /// The rights that can be given on objects of iObjectType (OBJECT_USERSECURITY rows) into
        /// table SECURITY_FIELDS of roDs, their ids into rsAccessIds.
        /// </summary>
        public void GenerateSecDataSet(ref DataSet roDs, int iObjectType, int iObjectId, ref string[] rsAccessIds)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT SECURITY_ID, FIELD_NAME, FIELD_DESC FROM OBJECT_USERSECURITY WHERE OBJECT_TYPE = $1::citext ORDER BY SECURITY_ID", ref oRows, ref sErr, TypeCode(iObjectType)) != 1)
                return;
            DataSet oDs = new DataSet();
            oDs.Tables.Add(oRows);
            oDs.Tables[0].TableName = "SECURITY_FIELDS";
            roDs = oDs;
            rsAccessIds = new string[oDs.Tables[0].Rows.Count];
            for (int i = 0; i < rsAccessIds.Length; i++)
                rsAccessIds[i] = oDs.Tables[0].Rows[i]["SECURITY_ID"].ToString();
        }

        /// <summary>The SECURITY_ID of the right named sField (FIELD_NAME or caption); -1 when there is none.</summary>
        public int GetSecurityAccessFieldID(int iObjectType, int iObjectId, string sField)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT SECURITY_ID FROM OBJECT_USERSECURITY WHERE OBJECT_TYPE = $1::citext AND OBJECT_ID = $2 AND (FIELD_NAME = $3::citext OR FIELD_DESC = $3::citext)",
                ref oRows, ref sErr, TypeCode(iObjectType), iObjectId, (sField ?? string.Empty).Trim()) != 1 || oRows.Rows.Count == 0)
                return -1;
            return Convert.ToInt32(oRows.Rows[0]["SECURITY_ID"]);
        }

        /// <summary>
        /// Saves each change of roDs: for its groups and logins, the given rights on its document
        /// level (and every level below it when EXTEND_TO_CHILD is 1) replace the earlier ones; an
        /// unspecified right removes the earlier one. All or nothing.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus ManageSecurity(int iMode, ref DataSet roDs, ref string rsErr)
        {
            rsErr = string.Empty;
            try
            {
                List<KeyValuePair<string, object[]>> aSQL = new List<KeyValuePair<string, object[]>>();
                foreach (DataRow oMain in roDs.Tables["INPUT_MAIN"].Rows)
                {
                    string sProcess = Convert.ToString(oMain["PROCESS_ID"]);
                    List<int> aLevels = new List<int> { Convert.ToInt32(oMain["GENO_KEY"]) };
                    if (Convert.ToString(oMain["EXTEND_TO_CHILD"]) == "1")
                        AddChildLevels(aLevels);
                    // Whom the rights are for: a group (GROUP_CODE) or a login (LOGIN_NAME) with its value.
                    List<KeyValuePair<string, object>> aWho = new List<KeyValuePair<string, object>>();
                    foreach (DataRow oGroup in roDs.Tables["INPUT_GROUPS"].Select("PROCESS_ID = '" + sProcess + "'"))
                        aWho.Add(new KeyValuePair<string, object>("GROUP_CODE", Convert.ToInt32(oGroup["GROUP_ID"])));
                    foreach (DataRow oUser in roDs.Tables["INPUT_USERS"].Select("PROCESS_ID = '" + sProcess + "'"))
                        aWho.Add(new KeyValuePair<string, object>("LOGIN_NAME", Convert.ToString(oUser["LOGIN_NAME"])));
                    foreach (KeyValuePair<string, object> oWho in aWho)
                        foreach (int iLevel in aLevels)
                            foreach (DataRow oRight in roDs.Tables["INPUT_SECURITY_DETAILS"].Select("PROCESS_ID = '" + sProcess + "'"))
                            {
                                int iSecurity = Convert.ToInt32(oRight["SECURITY_ID"]);
                                int iValue = oRight["VALUE"] == DBNull.Value ? 2 : Convert.ToInt32(oRight["VALUE"]);
                                aSQL.Add(new KeyValuePair<string, object[]>("DELETE FROM USER_GROUP_ACCESS WHERE OBJECT_TYPE = 'DOC' AND OBJECT_ID = $1 AND SECURITY_ID = $2 AND "
                                    + oWho.Key + (oWho.Value is string ? " = $3::citext" : " = $3"), new object[] { iLevel, iSecurity, oWho.Value }));
                                if (iValue == 0 || iValue == 1)
                                    aSQL.Add(new KeyValuePair<string, object[]>("INSERT INTO USER_GROUP_ACCESS (OBJECT_TYPE, OBJECT_ID, SECURITY_ID, VALUE, " + oWho.Key
                                        + ") VALUES ('DOC', $1, $2, $3, $4)", new object[] { iLevel, iSecurity, iValue, oWho.Value }));
                            }
                }
                if (aSQL.Count == 0)
                {
                    rsErr = "There are no security settings to save.";
                    return NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful;
                }
                return oTools.ExecuteParameterised(ref rsErr, aSQL.ToArray()) == 1
                    ? NucleusEnumerators.ReturnCode_Nucleus.Successful : NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return NucleusEnumerators.ReturnCode_Nucleus.Unsuccessful;
            }
        }

        private void AddChildLevels(List<int> aLevels)
        {
            DataSet oDs = new DataSet();
            string sErr = string.Empty;
            if (oTools.GetData(oTools.Native, new[] { "*,SELECT GENO_KEY, PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY IS NOT NULL" }, ref oDs, ref sErr) != 1)
                throw new Exception(sErr);
            for (int i = 0; i < aLevels.Count; i++)
                foreach (DataRow oChild in oDs.Tables[0].Select("PARENT_GENO_KEY = " + aLevels[i]))
                {
                    int iChild = Convert.ToInt32(oChild["GENO_KEY"]);
                    if (!aLevels.Contains(iChild))
                        aLevels.Add(iChild);
                }
        }

        private static string TypeCode(int iObjectType)
        {
            return iObjectType == DOCUMENT_RIGHTS ? "DOC" : "FUN";
        }
    }
}
