using System.Data;
using WBizLogics;

namespace RevisionManagement
{
    /// <summary>
    /// Revision series (REV_SERIES_HDR_MST) as used by the other masters.
    /// </summary>
    public class RevisionManagement
    {
        private Shared.Tools oTools;

        public RevisionManagement(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// Lets the user pick a revision series from the list. On OK, table 0 of oDs holds the
        /// picked row (REV_SERIES_ID, DESCR, ...) and 1 is returned; 0 when the user cancels or
        /// there is no series, -1 with sErr on error.
        /// </summary>
        public int Get_RevisionSeries(ref DataSet oDs, ref string sErr)
        {
            DataSet oDsAll = null;
            if (CAccessGateway.Select(oTools, ref oDsAll, ref sErr,
                "SELECT REV_SERIES_ID, DESCR, USE_MINOR, IS_DOC_SERIES, IS_PROJECT_SERIES, IS_BOM_SERIES FROM REV_SERIES_HDR_MST ORDER BY DESCR") != 1)
                return -1;
            if (oDsAll.Tables[0].Rows.Count == 0)
            {
                sErr = "No revision series is defined.";
                return 0;
            }
            DataRow oPicked = Utilities.GridDialog.Pick("Revision Series", oDsAll.Tables[0], new[] { "DESCR" }, new[] { "Revision Series" });
            if (oPicked == null)
                return 0;
            oDs = new DataSet();
            DataTable oTable = oDsAll.Tables[0].Clone();
            oTable.ImportRow(oPicked);
            oDs.Tables.Add(oTable);
            return 1;
        }
    }
}
