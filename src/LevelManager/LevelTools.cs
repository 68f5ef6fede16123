using System;
using System.Data;
using System.Linq;
using System.Text;
using WBizLogics;

namespace LevelManager
{
    /// <summary>
    /// Genealogy levels (GENEALOGY, LEVEL_MASTER): path strings and the level properties dialog.
    /// </summary>
    public class LevelTools
    {
        /// <summary>Tabs the level properties dialog shows (combinable).</summary>
        [Flags]
        public enum VisibleTabs
        {
            Properties = 1,
            LOV = 2
        }

        /// <summary>The tab the level properties dialog opens on.</summary>
        public enum PropertyTabs
        {
            Properties = 0,
            LOV = 1
        }

        private Shared.Tools oTools;

        public LevelTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>
        /// The display path of a picked genealogy: oDtGenealogy holds the chosen node (its
        /// GENEALOGY_STRING is taken when present) or the nodes from the root down, whose
        /// LEVEL_DESCRIPTION (else DETAILS) values are joined with " \ " in LEVEL_NUMBER order.
        /// Returns 1, 0 when the table is empty, -1 on error.
        /// </summary>
        public int Get_Genealogy_String(ref DataTable oDtGenealogy, ref string sGenoString, ref string sErr)
        {
            try
            {
                sGenoString = string.Empty;
                if (oDtGenealogy == null || oDtGenealogy.Rows.Count == 0)
                    return 0;
                DataTable oDt = oDtGenealogy;
                if (oDt.Columns.Contains("GENEALOGY_STRING"))
                {
                    string sPath = oDt.Rows[oDt.Rows.Count - 1]["GENEALOGY_STRING"].ToString();
                    if (sPath.Trim().Length > 0)
                    {
                        sGenoString = sPath;
                        return 1;
                    }
                }
                string sColumn = oDt.Columns.Contains("LEVEL_DESCRIPTION") ? "LEVEL_DESCRIPTION" : "DETAILS";
                if (!oDt.Columns.Contains(sColumn))
                {
                    sErr = "The genealogy has no level descriptions.";
                    return -1;
                }
                var oRows = oDt.Columns.Contains("LEVEL_NUMBER")
                    ? oDt.Rows.Cast<DataRow>().OrderBy(r => oTools.ConvertToInt(r["LEVEL_NUMBER"].ToString()))
                    : oDt.Rows.Cast<DataRow>();
                sGenoString = string.Join(" \\ ", oRows.Select(r => r[sColumn].ToString().Trim()).Where(s => s.Length > 0));
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Shows the properties of genealogy node iGenoKey of object type oObject: the Properties
        /// tab shows the node and its level (LEVEL_MASTER), the LOV tab the values defined under
        /// it (its child nodes). eTabs chooses the tabs, eStartTab the one shown first.
        /// </summary>
        public void ShowDefaultLevelProperties(Shared.Enumerators.Objects oObject, VisibleTabs eTabs, int iGenoKey, PropertyTabs eStartTab, ref string sErr)
        {
            DataTable oNodeRows = null, oValueRows = null;
            if (oTools.RunParameterised("SELECT G.GENO_KEY, G.LEVEL_NUMBER, G.LEVEL_DESCRIPTION, G.DETAILS, G.GENEALOGY_STRING, L.LEVEL_NAME FROM GENEALOGY G "
                + "LEFT OUTER JOIN LEVEL_MASTER L ON L.OBJECT = $1 AND L.LEVEL_NUMBER = G.LEVEL_NUMBER WHERE G.GENO_KEY = $2", ref oNodeRows, ref sErr, (int)oObject, iGenoKey) != 1
                || oTools.RunParameterised("SELECT DETAILS AS VALUE, LEVEL_DESCRIPTION AS DESCRIPTION FROM GENEALOGY WHERE PARENT_GENO_KEY = $1 ORDER BY DETAILS",
                    ref oValueRows, ref sErr, iGenoKey) != 1)
                return;
            if (oNodeRows.Rows.Count == 0)
            {
                sErr = "There is no genealogy node " + iGenoKey.ToString() + ".";
                return;
            }
            DataTable oProps = new DataTable("PROPERTIES");
            oProps.Columns.Add("PROPERTY", typeof(string));
            oProps.Columns.Add("VALUE", typeof(string));
            DataRow oNode = oNodeRows.Rows[0];
            oProps.Rows.Add("Level", oNode["LEVEL_NAME"].ToString());
            oProps.Rows.Add("Level number", oNode["LEVEL_NUMBER"].ToString());
            oProps.Rows.Add("Code", oNode["DETAILS"].ToString());
            oProps.Rows.Add("Description", oNode["LEVEL_DESCRIPTION"].ToString());
            oProps.Rows.Add("Genealogy", oNode["GENEALOGY_STRING"].ToString());

            var oTables = new System.Collections.Generic.List<DataTable>();
            var oCaptions = new System.Collections.Generic.List<string>();
            int iStart = 0;
            if ((eTabs & VisibleTabs.Properties) != 0)
            {
                oTables.Add(oProps);
                oCaptions.Add("Properties");
            }
            if ((eTabs & VisibleTabs.LOV) != 0)
            {
                if (eStartTab == PropertyTabs.LOV)
                    iStart = oTables.Count;
                oTables.Add(oValueRows);
                oCaptions.Add("LOV");
            }
            Utilities.GridDialog.ShowTabs("Level Properties - " + oNode["GENEALOGY_STRING"].ToString(), oTables.ToArray(), oCaptions.ToArray(), iStart);
        }
    }
}
