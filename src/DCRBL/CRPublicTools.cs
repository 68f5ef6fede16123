using System.Data;
using WBizLogics;

namespace DCRBL
{
    /// <summary>
    /// Checks of the change-request module that the masters run before deleting.
    /// </summary>
    public class CRPublicTools
    {
        /// <summary>Request tables that the narration check can look in (combinable).</summary>
        private const int CHANGE_REQUESTS = 1, DCN_REQUESTS = 2;

        private Shared.Tools oTools;

        public CRPublicTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>1 when no change request or DCN request has the cause code, 0 when one has, null on error.</summary>
        public int? Can_DeleteCauseCode(int iCauseCode)
        {
            return NoneFound(iCauseCode, "SELECT COUNT(*) AS CNT FROM CR_REQUESTS WHERE CAUSE_CODE = $1",
                "SELECT COUNT(*) AS CNT FROM DCN_REQUEST_DET WHERE CAUSE_CODE = $1");
        }

        /// <summary>
        /// 1 when the change narration is not used by the requests of the tables in iRequestTables
        /// (1 change requests, 2 DCN requests), 0 when used, null on error. With iMatchMode 2 the
        /// text is compared without case and surrounding blanks, otherwise exactly.
        /// </summary>
        public int? Can_DeleteChangeNarator(int iRequestTables, int iMatchMode, string sNarration)
        {
            string sValue = iMatchMode == 2 ? sNarration.Trim().ToUpper() : sNarration;
            string sCr = iMatchMode == 2 ? "UPPER(LTRIM(RTRIM(CHANGE_DESCRIPTION)))" : "CHANGE_DESCRIPTION";
            string sDcn = iMatchMode == 2 ? "UPPER(LTRIM(RTRIM(DESC_OF_CHANGE_NEEDED)))" : "DESC_OF_CHANGE_NEEDED";
            var oSql = new System.Collections.Generic.List<string>();
            if ((iRequestTables & CHANGE_REQUESTS) != 0)
                oSql.Add("SELECT COUNT(*) AS CNT FROM CR_REQUESTS WHERE " + sCr + " = $1::citext");
            if ((iRequestTables & DCN_REQUESTS) != 0)
                oSql.Add("SELECT COUNT(*) AS CNT FROM DCN_REQUEST_DET WHERE " + sDcn + " = $1::citext");
            return oSql.Count == 0 ? 1 : NoneFound(sValue, oSql.ToArray());
        }

        /// <summary>Runs the counting SELECTs (PostgreSQL, the value as $1): 1 when all count 0, 0 when any does not, null on error.</summary>
        private int? NoneFound(object oValue, params string[] saPgSql)
        {
            string sErr = string.Empty;
            foreach (string sSql in saPgSql)
            {
                DataSet oDs = null;
                if (CAccessGateway.Query(oTools, ref oDs, ref sErr, sSql, oValue) != 1)
                    return null;
                DataTable oTable = oDs.Tables[0];
                if (oTable.Rows.Count > 0 && oTools.ConvertToInt(oTable.Rows[0]["CNT"].ToString()) > 0)
                    return 0;
            }
            return 1;
        }
    }
}
