using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WBizLogics;

namespace CustomProperties
{
    /// <summary>
    /// Custom properties (characteristics) of objects: search conditions, picked list values and
    /// dependent values. Values are kept per object in CUSTOM_USER_CHAR_DETAILS (one column per
    /// property, named by FIELD_NAME) and list values in CUSTOM_OBJECT_CHAR_LOV_VALUES.
    /// </summary>
    public class Custom
    {
        /// <summary>Forms that custom properties are attached to; the value is the object type the form lists.</summary>
        public enum eAttachedFormType
        {
            frmUsersList = 20
        }

        /// <summary>CUSTOM_CHAR_MSTR.DATA_TYPE of a date property.</summary>
        private const int DATA_TYPE_DATE = 3;

        private Shared.Tools oTools;

        public Custom(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Turns the filled custom rows (IS_CUSTOM 1, FIELD_NAME, CHAR_ID, DATA_TYPE, LOV_TYPE, VALUE)
        /// of table 0 of oDsSearch into SQL for the object list of form iFormType: sInnerJoins joins
        /// the value table, sWhere holds the conditions, each starting " And ", and sJoinLov the
        /// conditions on list values (also part of sWhere). Returns the number of conditions, or -1.
        /// </summary>
        public int GetSearchString(int iFormType, ref DataSet oDsSearch, ref string sInnerJoins, ref string sWhere, ref string sJoinLov, ref string sErr)
        {
            try
            {
                sInnerJoins = string.Empty;
                sWhere = string.Empty;
                sJoinLov = string.Empty;
                if (oDsSearch == null || oDsSearch.Tables.Count == 0 || !oDsSearch.Tables[0].Columns.Contains("IS_CUSTOM"))
                    return 0;
                string sObjectType = iFormType.ToString();
                int iCount = 0;
                foreach (DataRow oRow in oDsSearch.Tables[0].Rows)
                {
                    string sValue = oRow["VALUE"].ToString().Trim();
                    if (oTools.ConvertToInt(oRow["IS_CUSTOM"].ToString()) != 1 || sValue.Length == 0)
                        continue;
                    string sField = oRow["FIELD_NAME"].ToString().Trim();
                    int iCharID = oTools.ConvertToInt(oRow["CHAR_ID"].ToString());
                    if (oRow.Table.Columns.Contains("LOV_TYPE") && oTools.ConvertToInt(oRow["LOV_TYPE"].ToString()) > 0)
                    {
                        string sValues = string.Join(", ", sValue.Split(',').Select(s => CAccessGateway.Text(oTools, s.Trim())));
                        string sCond = " And USER_MSTR.LOGIN_ID IN (SELECT V.OBJECT_ID FROM CUSTOM_OBJECT_CHAR_LOV_VALUES V INNER JOIN CUSTOM_LOV_MSTR L ON L.LOV_ID = V.LOV_ID"
                            + " WHERE V.OBJECT_TYPE = " + sObjectType + " AND V.CHAR_ID = " + iCharID.ToString() + " AND L.LOV_VALUE IN (" + sValues + "))";
                        sJoinLov += sCond;
                        sWhere += sCond;
                    }
                    else
                    {
                        if (oRow.Table.Columns.Contains("DATA_TYPE") && oTools.ConvertToInt(oRow["DATA_TYPE"].ToString()) == DATA_TYPE_DATE)
                        {
                            DateTime dt;
                            if (!DateTime.TryParse(sValue, out dt))
                                continue;
                            sWhere += " And CAST(CUCD." + sField + " AS DATE) = N'" + dt.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + "'";
                        }
                        else
                            sWhere += " And CUCD." + sField + " LIKE " + CAccessGateway.Text(oTools, sValue + "%");
                        if (sInnerJoins.Length == 0)
                            sInnerJoins = " INNER JOIN CUSTOM_USER_CHAR_DETAILS CUCD ON CUCD.OBJECT_ID = USER_MSTR.LOGIN_ID AND CUCD.OBJECT_TYPE = " + sObjectType + " ";
                    }
                    iCount++;
                }
                return iCount;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Keeps the list values picked for property iCharID (table 0 of oDsPicked: LOV_VALUE, and
        /// LOV_ID when known) in oDsCustomLov (one table CHAR_ID, LOV_ID, LOV_VALUE, OBJECT_ID).
        /// The property's earlier values are replaced, or kept besides the new ones with bAppend.
        /// Returns 1, or -1 with sErr.
        /// </summary>
        public int CollectingCustomLovs(ref DataSet oDsCustomLov, DataSet oDsPicked, int iCharID, bool bAppend, ref string sErr, int iObjectID)
        {
            try
            {
                if (oDsCustomLov == null)
                    oDsCustomLov = new DataSet();
                if (oDsCustomLov.Tables.Count == 0)
                {
                    DataTable oNew = oDsCustomLov.Tables.Add("CUSTOM_LOVS");
                    oNew.Columns.Add("CHAR_ID", typeof(int));
                    oNew.Columns.Add("LOV_ID", typeof(int));
                    oNew.Columns.Add("LOV_VALUE", typeof(string));
                    oNew.Columns.Add("OBJECT_ID", typeof(int));
                }
                DataTable oLovs = oDsCustomLov.Tables[0];
                if (!bAppend)
                    foreach (DataRow oOld in oLovs.Select("CHAR_ID = " + iCharID.ToString() + " AND OBJECT_ID = " + iObjectID.ToString()))
                        oLovs.Rows.Remove(oOld);
                if (oDsPicked != null && oDsPicked.Tables.Count > 0)
                {
                    DataTable oPicked = oDsPicked.Tables[0];
                    foreach (DataRow oRow in oPicked.Rows)
                    {
                        object oLovID = oPicked.Columns.Contains("LOV_ID") && oRow["LOV_ID"] != DBNull.Value ? (object)oTools.ConvertToInt(oRow["LOV_ID"].ToString()) : DBNull.Value;
                        string sValue = oRow["LOV_VALUE"].ToString();
                        if (oLovs.Select("CHAR_ID = " + iCharID.ToString() + " AND OBJECT_ID = " + iObjectID.ToString()
                            + " AND LOV_VALUE = '" + sValue.Replace("'", "''") + "'").Length == 0)
                            oLovs.Rows.Add(iCharID, oLovID, sValue, iObjectID);
                    }
                }
                oDsCustomLov.AcceptChanges();
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Applies the dependency rules of property iCharID of class iClassID (CLASS_CHAR_DEPENDENCIES
        /// and their targets) to table 0 of oDsProperties (rows with CHAR_ID and VALUE): each target
        /// property that has no value yet takes the rule's target value. Returns 1, or -1 with sErr.
        /// </summary>
        public int Apply_Dependant_CustomProperty(int iClassID, int iCharID, ref DataSet oDsProperties, ref string sErr)
        {
            DataSet oDsRules = null;
            if (CAccessGateway.Select(oTools, ref oDsRules, ref sErr,
                "SELECT T.TARGET_CHAR_ID, T.TARGET_VALUE FROM CLASS_CHAR_DEPENDENCIES D INNER JOIN CLASS_CHAR_DEPENDENCIES_TARGET T ON T.RELATION_ID = D.RELATION_ID"
                + " WHERE D.CLASS_ID = " + iClassID.ToString() + " AND D.CHAR_ID = " + iCharID.ToString()) != 1)
                return -1;
            if (oDsProperties == null || oDsProperties.Tables.Count == 0 || !oDsProperties.Tables[0].Columns.Contains("CHAR_ID"))
                return 1;
            DataTable oProps = oDsProperties.Tables[0];
            foreach (DataRow oRule in oDsRules.Tables[0].Rows)
            {
                int iTarget = oTools.ConvertToInt(oRule["TARGET_CHAR_ID"].ToString());
                foreach (DataRow oRow in oProps.Rows)
                {
                    if (oRow["CHAR_ID"] != DBNull.Value && oTools.ConvertToInt(oRow["CHAR_ID"].ToString()) == iTarget
                        && oRow["VALUE"].ToString().Trim().Length == 0)
                        oRow["VALUE"] = oRule["TARGET_VALUE"].ToString();
                }
            }
            return 1;
        }
    }
}
