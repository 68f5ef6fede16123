using System;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Utility services of the product's gateway: the module default view
    /// (VIEW_HEADER.IS_MODULE_DEFAULT; GetSchemaUpdateView gives the empty input table,
    /// UpdateView stores the rows filled in) and the cached options of an application
    /// (USER_CACHE_DETAILS, GetCacheDetails).
    /// </summary>
    public class cUtilities
    {
        private Shared.Tools oTools;

        public cUtilities(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>INPUT_MAIN (PROCESS_ID, VIEW_ID, IS_MODULE_DEFAULT, USAGE), empty.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetSchemaUpdateView(ref DataSet roDs, ref string rsErr)
        {
            DataSet oDs = new DataSet();
            DataTable oMain = oDs.Tables.Add("INPUT_MAIN");
            oMain.Columns.Add("PROCESS_ID", typeof(int));
            oMain.Columns.Add("VIEW_ID", typeof(int));
            oMain.Columns.Add("IS_MODULE_DEFAULT", typeof(int));
            oMain.Columns.Add("USAGE", typeof(int));
            roDs = oDs;
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }

        /// <summary>
        /// For each INPUT_MAIN row: with IS_MODULE_DEFAULT 1 the view becomes the only module
        /// default among the views of its object type and module, otherwise it stops being one; its
        /// USAGE is set. A VIEW_ID that names no stored view (the built-in default view) leaves the
        /// stored views as they are. Error with rsErr when the database refuses.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus UpdateView(ref DataSet roDs, ref string rsErr)
        {
            if (roDs == null || !roDs.Tables.Contains("INPUT_MAIN"))
            {
                rsErr = "There is no view to update.";
                return NucleusEnumerators.ReturnCode_Nucleus.Error;
            }
            DataTable oRows = null;
            foreach (DataRow oRow in roDs.Tables["INPUT_MAIN"].Rows)
            {
                int iViewId = Convert.ToInt32(oRow["VIEW_ID"]);
                int iDefault = oRow["IS_MODULE_DEFAULT"] == DBNull.Value ? 0 : Convert.ToInt32(oRow["IS_MODULE_DEFAULT"]);
                int iUsage = oRow["USAGE"] == DBNull.Value ? 0 : Convert.ToInt32(oRow["USAGE"]);
                string sSql = iDefault == 1
                    ? "UPDATE VIEW_HEADER V SET IS_MODULE_DEFAULT = CASE WHEN V.VIEW_ID = $1 THEN 1 ELSE 0 END, "
                        + "USAGE = CASE WHEN V.VIEW_ID = $1 THEN $2 ELSE V.USAGE END "
                        + "FROM (SELECT OBJECT_TYPE, MODULE FROM VIEW_HEADER WHERE VIEW_ID = $1) S "
                        + "WHERE V.OBJECT_TYPE = S.OBJECT_TYPE AND V.MODULE IS NOT DISTINCT FROM S.MODULE"
                    : "UPDATE VIEW_HEADER SET IS_MODULE_DEFAULT = 0, USAGE = $2 WHERE VIEW_ID = $1";
                if (oTools.RunParameterised(sSql, ref oRows, ref rsErr, iViewId, iUsage) != 1)
                    return NucleusEnumerators.ReturnCode_Nucleus.Error;
            }
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }

        /// <summary>
        /// The cached options of an application for a user (USER_CACHE_DETAILS: CACHE_NAME,
        /// CACHE_VALUE), the user's own rows before the common ones (USER_ID 0); sCacheName, when
        /// given, picks one option. Failure with rsErr when the database refuses.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetCacheDetails(ref DataSet roDs, int iApplicationId, int iUserId, string sCacheName, ref string rsErr)
        {
            DataTable oRows = null;
            if (oTools.RunParameterised("SELECT CACHE_NAME, CACHE_VALUE FROM USER_CACHE_DETAILS WHERE APPLICATION_ID = $1 AND USER_ID IN ($2, 0) "
                + "AND ($3 = '' OR CACHE_NAME = $3) ORDER BY CASE WHEN USER_ID = $2 THEN 0 ELSE 1 END", ref oRows, ref rsErr,
                iApplicationId, iUserId, sCacheName ?? string.Empty) != 1)
                return NucleusEnumerators.ReturnCode_Nucleus.Failure;
            roDs = new DataSet();
            roDs.Tables.Add(oRows);
            return NucleusEnumerators.ReturnCode_Nucleus.Success;
        }
    }
}
