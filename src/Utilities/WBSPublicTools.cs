using System.Data;
using WBizLogics;

namespace Utilities
{
    /// <summary>
    /// Checks of the work-breakdown (project) side that the masters run before deleting.
    /// </summary>
    public class WBSPublicTools
    {
        private Shared.Tools oTools;

        public WBSPublicTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>1 when no WBS task uses the approval requirement code (WBS_DETAILS.APR_REQ_CODE), else 0; -1 on error.</summary>
        public int Can_DeleteAppReqCode(string sAprReqCode)
        {
            return Count("SELECT COUNT(*) AS CNT FROM WBS_DETAILS WHERE APR_REQ_CODE = $1::citext", sAprReqCode);
        }

        /// <summary>
        /// 1 when no user belongs to the origin (origin kind C customer, V vendor, O other unit,
        /// I internal discipline; sOriginCode its code), else 0; -1 on error.
        /// </summary>
        public int Can_DeleteOrginName(string sOriginKind, string sOriginCode)
        {
            return Count("SELECT COUNT(*) AS CNT FROM USER_MSTR WHERE ORIGIN_CODE = $1::citext AND DISPLN_CODE = $2::citext AND COALESCE(IS_DELETED, 0) = 0",
                sOriginKind, sOriginCode);
        }

        /// <summary>
        /// 1 when no project document comes from the customer (DOC_INFO.ORIGIN_CODE), else 0 with
        /// the reason in sMessage; -1 on error.
        /// </summary>
        public int CheckOriginExistsInProject(string sOriginName, string sOriginCode, ref string sMessage)
        {
            int iRet = Count("SELECT COUNT(*) AS CNT FROM DOC_INFO WHERE ORIGIN_CODE = $1::citext", sOriginCode);
            if (iRet == 0)
                sMessage = "'" + sOriginName + "' is the origin of documents in projects and cannot be deleted.";
            return iRet;
        }

        private int Count(string sPgSql, params object[] aValues)
        {
            string sErr = string.Empty;
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sErr, sPgSql, aValues) != 1)
                return -1;
            return oTools.ConvertToInt(oDs.Tables[0].Rows[0]["CNT"].ToString()) == 0 ? 1 : 0;
        }
    }
}
