using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WBizLogics;

namespace WMstLogics
{
    /// <summary>Keys of the material masters.</summary>
    public class Common
    {
        /// <summary>Security keys of Source Master (the navigator ID checked by SM_CheckSecurity).</summary>
        public enum MAT_SM_KeyIndex
        {
            Add = 59
        }
    }

    /// <summary>Part types (PART_TYPE_MASTER).</summary>
    public class CPartTypeMaster
    {
        private Shared.Tools oTools = CAccessGateway.CreateTools();

        /// <summary>All part types (PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY) into table 0 of oDs, by code.</summary>
        public CEnum.ReturnCodes GetPartTypeDetails(ref DataSet oDs, ref string sErr)
        {
            return CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY FROM PART_TYPE_MASTER ORDER BY PART_TYPE_CODE") == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>
        /// Saves row 0 of table 0 (PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY): a new part type when
        /// PART_TYPE_ID is 0 (the new id is put in the row), else over that part type. A code in use
        /// by another part type fails with ALREADY_EXISTS.
        /// </summary>
        public CEnum.ReturnCodes Save(ref DataSet oDs, ref string sErr)
        {
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(oRow["PART_TYPE_ID"].ToString());
            string sCode = oRow["PART_TYPE_CODE"].ToString().Trim();
            DataSet oDsCount = null;
            if (CAccessGateway.Query(oTools, ref oDsCount, ref sErr, "SELECT COUNT(*) AS CNT FROM PART_TYPE_MASTER WHERE UPPER(PART_TYPE_CODE) = UPPER($1) AND PART_TYPE_ID <> $2",
                sCode, iID) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oTools.ConvertToInt(oDsCount.Tables[0].Rows[0]["CNT"].ToString()) > 0)
            {
                sErr = "The part type code " + oRow["PART_TYPE_CODE"].ToString().Trim() + " exists already.";
                return CEnum.ReturnCodes.ALREADY_EXISTS;
            }
            string sDesc = oRow["PART_TYPE_DESC"].ToString().Trim();
            string sAssembly = oRow["IS_ASSEMBLY"].ToString() == "YES" ? "YES" : "NO";
            if (iID > 0)
                return CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE PART_TYPE_MASTER SET PART_TYPE_CODE = $1, PART_TYPE_DESC = $2, IS_ASSEMBLY = $3 WHERE PART_TYPE_ID = $4",
                    sCode, sDesc, sAssembly, iID)) == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
            if (oTools.GetNextID("NEXT_PART_TYPE_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO PART_TYPE_MASTER(PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY) VALUES ($1, $2, $3, $4)",
                iID, sCode, sDesc, sAssembly)) != 1)
                return CEnum.ReturnCodes.FAILED;
            oRow["PART_TYPE_ID"] = iID;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>Deletes a part type; one that parts (PART_MASTER) are of is refused with the reason in sErr.</summary>
        public CEnum.ReturnCodes Delete(int iPartTypeID, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM PART_MASTER WHERE PART_TYPE_ID = " + iPartTypeID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) > 0)
            {
                sErr = "Parts of this type exist; the part type cannot be deleted.";
                return CEnum.ReturnCodes.FAILED;
            }
            if (CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM PART_TYPE_MASTER WHERE PART_TYPE_ID = " + iPartTypeID.ToString()) != 1)
                return CEnum.ReturnCodes.FAILED;
            sErr = "The part type is deleted.";
            return CEnum.ReturnCodes.SUCCESS;
        }
    }

    /// <summary>Material sources (SOURCE_MASTER) and the vendors that supply them (SOURCE_DETAILS).</summary>
    public class CSourceMaster
    {
        private Shared.Tools oTools = CAccessGateway.CreateTools();

        /// <summary>The source whose vendors were listed last; DeleteVendor works on it.</summary>
        private int iSourceID = -1;

        /// <summary>All sources (SOURCE_ID, SOURCE_CODE, SOURCE_NAME, CITY, PHONE, MOBILE, FAX, EMAIL) into table 0 of oDs.</summary>
        public CEnum.ReturnCodes GetSourceDetails(ref DataSet oDs, ref string sErr)
        {
            return CAccessGateway.Select(oTools, ref oDs, ref sErr,
                "SELECT SOURCE_ID, SOURCE_CODE, SOURCE_NAME, CITY, PHONE, MOBILE, FAX, EMAIL FROM SOURCE_MASTER ORDER BY SOURCE_CODE") == 1
                ? CEnum.ReturnCodes.er_Success : CEnum.ReturnCodes.Error;
        }

        /// <summary>
        /// Saves row 0 of table 0 (SOURCE_CODE, SOURCE_NAME, CITY, PHONE, MOBILE, FAX, EMAIL): a new
        /// source when SOURCE_ID is 0 (the new id is put in the row), else over that source. A code
        /// in use by another source fails with ALREADY_EXISTS.
        /// </summary>
        public CEnum.ReturnCodes SaveSourceEntry(ref DataSet oDs, ref string sErr)
        {
            string[] saCols = { "SOURCE_CODE", "SOURCE_NAME", "CITY", "PHONE", "MOBILE", "FAX", "EMAIL" };
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(oRow["SOURCE_ID"].ToString());
            List<object> oValues = new List<object>();
            foreach (string sCol in saCols)
                oValues.Add(oRow.Table.Columns.Contains(sCol) ? oRow[sCol].ToString().Trim() : string.Empty);
            DataSet oDsCount = null;
            if (CAccessGateway.Query(oTools, ref oDsCount, ref sErr, "SELECT COUNT(*) AS CNT FROM SOURCE_MASTER WHERE UPPER(SOURCE_CODE) = UPPER($1) AND SOURCE_ID <> $2",
                oValues[0], iID) != 1)
                return CEnum.ReturnCodes.FAILED;
            if (oTools.ConvertToInt(oDsCount.Tables[0].Rows[0]["CNT"].ToString()) > 0)
            {
                sErr = "The source code " + oRow["SOURCE_CODE"].ToString().Trim() + " exists already.";
                return CEnum.ReturnCodes.ALREADY_EXISTS;
            }
            if (iID > 0)
            {
                List<string> oSets = new List<string>();
                for (int i = 0; i < saCols.Length; i++)
                    oSets.Add(saCols[i] + " = $" + (i + 1));
                oValues.Add(iID);
                return CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE SOURCE_MASTER SET " + string.Join(", ", oSets) + " WHERE SOURCE_ID = $" + oValues.Count,
                    oValues.ToArray())) == 1
                    ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
            }
            if (oTools.GetNextID("NEXT_SOURCE_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return CEnum.ReturnCodes.FAILED;
            oValues.Insert(0, iID);
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO SOURCE_MASTER(SOURCE_ID, " + string.Join(", ", saCols) + ") VALUES ("
                + string.Join(", ", oValues.Select((v, i) => "$" + (i + 1))) + ")", oValues.ToArray())) != 1)
                return CEnum.ReturnCodes.FAILED;
            oRow["SOURCE_ID"] = iID;
            return CEnum.ReturnCodes.SUCCESS;
        }

        /// <summary>Deletes a source with its vendor links; sStatus returns what was done.</summary>
        public CEnum.ReturnCodes RemoveSourceEntry(int iSource, ref string sErr, ref string sStatus)
        {
            if (CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM SOURCE_DETAILS WHERE SOURCE_ID = " + iSource.ToString(),
                "DELETE FROM SOURCE_MASTER WHERE SOURCE_ID = " + iSource.ToString()) != 1)
                return CEnum.ReturnCodes.Error;
            sStatus = "The source is deleted.";
            return CEnum.ReturnCodes.er_Success;
        }

        /// <summary>All vendors (VENDOR_CODE, VENDOR_NAME) into table 0 of oDs, for choosing vendors of source iSource.</summary>
        public CEnum.ReturnCodes FillAllVendorList(int iSource, ref DataSet oDs, ref string sErr)
        {
            iSourceID = iSource;
            return CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT VENDOR_CODE, VENDOR_NAME FROM VENDOR_HDR_MST ORDER BY VENDOR_CODE") == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>The vendors of source iSource (VENDOR_CODE, VENDOR_NAME) into table 0 of oDs.</summary>
        public CEnum.ReturnCodes FillVendorList(ref DataSet oDs, int iSource, ref string sErr)
        {
            iSourceID = iSource;
            return CAccessGateway.Select(oTools, ref oDs, ref sErr, "SELECT D.VENDOR_CODE, V.VENDOR_NAME FROM SOURCE_DETAILS D"
                + " LEFT OUTER JOIN VENDOR_HDR_MST V ON V.VENDOR_CODE = D.VENDOR_CODE WHERE D.SOURCE_ID = " + iSource.ToString() + " ORDER BY D.VENDOR_CODE") == 1
                ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        /// <summary>
        /// Links the vendors of table 0 of oDsPicked (VENDOR_CODE) that are not linked yet to source
        /// iSource, then reloads oDsVendors with the source's vendors.
        /// </summary>
        public CEnum.ReturnCodes InsertToSource_Details(int iSource, ref DataSet oDsVendors, ref DataSet oDsPicked, ref string sErr)
        {
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
            if (oDsPicked != null && oDsPicked.Tables.Count > 0)
            {
                foreach (DataRow oRow in oDsPicked.Tables[0].Rows)
                    oSql.Add(CAccessGateway.Sql("INSERT INTO SOURCE_DETAILS(SOURCE_ID, VENDOR_CODE) SELECT $1, $2::citext"
                        + " WHERE NOT EXISTS (SELECT 1 FROM SOURCE_DETAILS WHERE SOURCE_ID = $1 AND VENDOR_CODE = $2::citext)", iSource, oRow["VENDOR_CODE"].ToString().Trim()));
            }
            if (oSql.Count > 0 && CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray()) != 1)
                return CEnum.ReturnCodes.FAILED;
            return FillVendorList(ref oDsVendors, iSource, ref sErr);
        }

        /// <summary>Unlinks the vendors of table 0 of oDs (first column: vendor code) from the source listed last.</summary>
        public CEnum.ReturnCodes DeleteVendor(ref DataSet oDs, ref string sErr)
        {
            if (iSourceID < 0)
            {
                sErr = "No source is chosen.";
                return CEnum.ReturnCodes.FAILED;
            }
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
            foreach (DataRow oRow in oDs.Tables[0].Rows)
                oSql.Add(CAccessGateway.Sql("DELETE FROM SOURCE_DETAILS WHERE SOURCE_ID = $1 AND VENDOR_CODE = $2::citext", iSourceID, oRow[0].ToString().Trim()));
            if (oSql.Count == 0)
                return CEnum.ReturnCodes.SUCCESS;
            return CAccessGateway.Execute(oTools, ref sErr, oSql.ToArray()) == 1 ? CEnum.ReturnCodes.SUCCESS : CEnum.ReturnCodes.FAILED;
        }
    }

    /// <summary>
    /// Sub-item series (SUB_ITEM_SERIES_MASTER): per item kind (SUB_ITEM_VAL, see CEnum.ItemIndicator)
    /// numbered internal series, each with the external series id the user gives.
    /// </summary>
    public class CSubItemMaster
    {
        private Shared.Tools oTools = CAccessGateway.CreateTools();

        /// <summary>
        /// Saves row 0 of table 0 (EXTERNAL_SERIES_ID) as the next series of item kind iSubItemVal;
        /// sets SUB_ITEM_ID, SUB_ITEM_VAL and INTERNAL_SERIES_ID in the row. An external id in use
        /// for the kind fails with "Duplicate value". Returns 1, or -1 with sErr.
        /// </summary>
        public int CreateSubItemSeries(ref DataSet oDs, int iSubItemVal, out string sErr)
        {
            sErr = string.Empty;
            DataRow oRow = oDs.Tables[0].Rows[0];
            string sExternal = oRow["EXTERNAL_SERIES_ID"].ToString().Trim();
            if (ExternalInUse(sExternal, iSubItemVal, -1, ref sErr))
                return -1;
            DataSet oDsNext = null;
            if (CAccessGateway.Select(oTools, ref oDsNext, ref sErr, "SELECT COALESCE(MAX(CAST(INTERNAL_SERIES_ID AS INT)), 0) + 1 AS NEXT_SERIES FROM SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_VAL = "
                + iSubItemVal.ToString()) != 1)
                return -1;
            int iInternal = oTools.ConvertToInt(oDsNext.Tables[0].Rows[0]["NEXT_SERIES"].ToString());
            int iID = -1;
            if (oTools.GetNextID("NEXT_SUB_ITEM_ID", "SYS_COUNTERS", ref iID, ref sErr) != 1)
                return -1;
            if (CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("INSERT INTO SUB_ITEM_SERIES_MASTER(SUB_ITEM_ID, SUB_ITEM_VAL, INTERNAL_SERIES_ID, EXTERNAL_SERIES_ID) VALUES ($1, $2, $3, $4)",
                iID, iSubItemVal, iInternal, sExternal)) != 1)
                return -1;
            oRow["SUB_ITEM_ID"] = iID;
            oRow["SUB_ITEM_VAL"] = iSubItemVal;
            if (oRow.Table.Columns.Contains("INTERNAL_SERIES_ID"))
                oRow["INTERNAL_SERIES_ID"] = iInternal;
            oDs.AcceptChanges();
            return 1;
        }

        /// <summary>Saves the external series id of row 0 of table 0 (SUB_ITEM_ID). Returns 1, or -1 with sErr ("Duplicate value" for an id in use).</summary>
        public int UpdateSubItemSeries(ref DataSet oDs, out string sErr)
        {
            sErr = string.Empty;
            DataRow oRow = oDs.Tables[0].Rows[0];
            int iID = oTools.ConvertToInt(oRow["SUB_ITEM_ID"].ToString());
            string sExternal = oRow["EXTERNAL_SERIES_ID"].ToString().Trim();
            if (ExternalInUse(sExternal, oTools.ConvertToInt(oRow["SUB_ITEM_VAL"].ToString()), iID, ref sErr))
                return -1;
            return CAccessGateway.Execute(oTools, ref sErr, CAccessGateway.Sql("UPDATE SUB_ITEM_SERIES_MASTER SET EXTERNAL_SERIES_ID = $1 WHERE SUB_ITEM_ID = $2", sExternal, iID));
        }

        /// <summary>Deletes a series.</summary>
        public CEnum.ReturnCodes DeleteSubItemSeries(int iSubItemID, ref string sErr)
        {
            return CAccessGateway.Execute(oTools, ref sErr, "DELETE FROM SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_ID = " + iSubItemID.ToString()) == 1
                ? CEnum.ReturnCodes.RETURN_SUCCESS : CEnum.ReturnCodes.FAILED;
        }

        private bool ExternalInUse(string sExternal, int iSubItemVal, int iExceptID, ref string sErr)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sErr, "SELECT COUNT(*) AS CNT FROM SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_VAL = $1"
                + " AND EXTERNAL_SERIES_ID = $2::citext AND SUB_ITEM_ID <> $3", iSubItemVal, sExternal, iExceptID) != 1)
                return true;
            if (oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) == 0)
                return false;
            sErr = "Duplicate value: the external series " + sExternal + " exists already.";
            return true;
        }
    }
}
