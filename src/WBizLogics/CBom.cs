using System;
using System.Data;

namespace WBizLogics
{
    /// <summary>
    /// Product-structure masters: BOM groups (BOM_GROUP_MSTR) and BOM usages (BOM_USAGE_MSTR).
    /// </summary>
    public class CBom
    {
        private Shared.Tools oTools = CAccessGateway.CreateTools();

        /// <summary>
        /// All BOM groups (BOM_GROUP_ID, BOM_GROUP, BOM_GROUP_DESC, IS_CONFIG) into table 0 of oDs,
        /// by code. sCriteria, when given, is an extra condition on them; on failure it returns the error.
        /// </summary>
        public CEnum.ReturnCodes GetBOMGroup(ref DataSet oDs, ref string sCriteria)
        {
            string sSql = "SELECT BOM_GROUP_ID, BOM_GROUP, BOM_GROUP_DESC, IS_CONFIG FROM BOM_GROUP_MSTR"
                + (string.IsNullOrWhiteSpace(sCriteria) ? string.Empty : " WHERE " + sCriteria) + " ORDER BY BOM_GROUP";
            return CAccessGateway.Select(oTools, ref oDs, ref sCriteria, sSql) == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>
        /// Saves row 0 of table 0 (BOM_GROUP, BOM_GROUP_DESC, IS_CONFIG) as a new BOM group and
        /// puts its new BOM_GROUP_ID in the row. A code in use already fails with "Duplicate value".
        /// Returns 1, or -1 with sMessage.
        /// </summary>
        public int CreateBOMGroup(ref DataSet oDs, ref string sMessage)
        {
            try
            {
                DataRow oRow = oDs.Tables[0].Rows[0];
                if (Exists("SELECT COUNT(*) AS CNT FROM BOM_GROUP_MSTR WHERE UPPER(BOM_GROUP) = UPPER($1)", ref sMessage, CAccessGateway.TextValue(oRow["BOM_GROUP"])))
                {
                    sMessage = "Duplicate value: the BOM group " + oRow["BOM_GROUP"] + " exists already.";
                    return -1;
                }
                if (sMessage.Length > 0)
                    return -1;
                int iID = -1;
                if (oTools.GetNextID("NEXT_BOM_GROUP_ID", "SYS_COUNTERS", ref iID, ref sMessage) != 1)
                    return -1;
                if (CAccessGateway.Execute(oTools, ref sMessage, CAccessGateway.Sql("INSERT INTO BOM_GROUP_MSTR(BOM_GROUP_ID, BOM_GROUP, BOM_GROUP_DESC, IS_CONFIG) VALUES ($1, $2, $3, $4)",
                    iID, CAccessGateway.TextValue(oRow["BOM_GROUP"]), CAccessGateway.TextValue(oRow["BOM_GROUP_DESC"]), Flag(oRow["IS_CONFIG"]))) != 1)
                    return -1;
                oRow["BOM_GROUP_ID"] = iID;
                oDs.AcceptChanges();
                return 1;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>Saves row 0 of table 0 over BOM group BOM_GROUP_ID. Returns 1, or -1 with sMessage ("Duplicate value" for a code in use).</summary>
        public int UpdateBOMGroup(DataSet oDs, ref string sMessage)
        {
            try
            {
                DataRow oRow = oDs.Tables[0].Rows[0];
                int iID = Convert.ToInt32(oRow["BOM_GROUP_ID"]);
                if (Exists("SELECT COUNT(*) AS CNT FROM BOM_GROUP_MSTR WHERE UPPER(BOM_GROUP) = UPPER($1) AND BOM_GROUP_ID <> $2", ref sMessage, CAccessGateway.TextValue(oRow["BOM_GROUP"]), iID))
                {
                    sMessage = "Duplicate value: the BOM group " + oRow["BOM_GROUP"] + " exists already.";
                    return -1;
                }
                if (sMessage.Length > 0)
                    return -1;
                return CAccessGateway.Execute(oTools, ref sMessage, CAccessGateway.Sql("UPDATE BOM_GROUP_MSTR SET BOM_GROUP = $1, BOM_GROUP_DESC = $2, IS_CONFIG = $3 WHERE BOM_GROUP_ID = $4",
                    CAccessGateway.TextValue(oRow["BOM_GROUP"]), CAccessGateway.TextValue(oRow["BOM_GROUP_DESC"]), Flag(oRow["IS_CONFIG"]), iID));
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>Deletes BOM group iBOMGroupID.</summary>
        public CEnum.ReturnCodes RemoveBOMGroup(int iBOMGroupID, ref string sMessage)
        {
            return CAccessGateway.Execute(oTools, ref sMessage, "DELETE FROM BOM_GROUP_MSTR WHERE BOM_GROUP_ID = " + iBOMGroupID.ToString()) == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>All BOM usages (BOM_USAGE_ID, BOM_USAGE, BOM_USAGE_DESC) into table 0 of oDs, by code.</summary>
        public CEnum.ReturnCodes GetBOMUsages(ref DataSet oDs, ref string sErr)
        {
            return CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT BOM_USAGE_ID, BOM_USAGE, BOM_USAGE_DESC FROM BOM_USAGE_MSTR ORDER BY BOM_USAGE") == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>
        /// Saves row 0 of table 0 (BOM_USAGE, BOM_USAGE_DESC): a new usage when BOM_USAGE_ID is 0 (the
        /// new id is put in the row), else over that usage. Returns 1, or -1 with sMessage
        /// ("Duplicate value" for a code in use).
        /// </summary>
        public int SaveBOMUsage(ref DataSet oDs, ref string sMessage)
        {
            try
            {
                DataRow oRow = oDs.Tables[0].Rows[0];
                int iID = oTools.ConvertToInt(oRow["BOM_USAGE_ID"].ToString());
                string sCode = oRow["BOM_USAGE"].ToString().Trim();
                string sDesc = oRow["BOM_USAGE_DESC"].ToString().Trim();
                if (Exists("SELECT COUNT(*) AS CNT FROM BOM_USAGE_MSTR WHERE UPPER(BOM_USAGE) = UPPER($1) AND BOM_USAGE_ID <> $2", ref sMessage, sCode, iID))
                {
                    sMessage = "Duplicate value: the BOM usage " + oRow["BOM_USAGE"] + " exists already.";
                    return -1;
                }
                if (sMessage.Length > 0)
                    return -1;
                if (iID > 0)
                    return CAccessGateway.Execute(oTools, ref sMessage, CAccessGateway.Sql("UPDATE BOM_USAGE_MSTR SET BOM_USAGE = $1, BOM_USAGE_DESC = $2 WHERE BOM_USAGE_ID = $3",
                        sCode, sDesc, iID));
                if (oTools.GetNextID("NEXT_BOM_USAGE_ID", "SYS_COUNTERS", ref iID, ref sMessage) != 1)
                    return -1;
                if (CAccessGateway.Execute(oTools, ref sMessage, CAccessGateway.Sql("INSERT INTO BOM_USAGE_MSTR(BOM_USAGE_ID, BOM_USAGE, BOM_USAGE_DESC) VALUES ($1, $2, $3)",
                    iID, sCode, sDesc)) != 1)
                    return -1;
                oRow["BOM_USAGE_ID"] = iID;
                return 1;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>Deletes BOM usage iBOMUsageID.</summary>
        public CEnum.ReturnCodes RemoveBOMUSage(int iBOMUsageID, ref string sMessage)
        {
            return CAccessGateway.Execute(oTools, ref sMessage, "DELETE FROM BOM_USAGE_MSTR WHERE BOM_USAGE_ID = " + iBOMUsageID.ToString()) == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        private bool Exists(string sPgSql, ref string sErr, params object[] aValues)
        {
            DataSet oDs = null;
            sErr = string.Empty;
            return CAccessGateway.Query(oTools, ref oDs, ref sErr, sPgSql, aValues) == 1 && oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0;
        }

        private static int Flag(object oValue)
        {
            return oValue != null && oValue != DBNull.Value && oValue.ToString() == "1" ? 1 : 0;
        }
    }
}
