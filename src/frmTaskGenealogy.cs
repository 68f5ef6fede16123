using System;
using System.Collections.Generic;
using System.Data;

namespace Masters
{
    /// <summary>
    /// Task genealogy: the tree of levels tasks are filed under (GENEALOGY rows of object TASK). Each level has a code,
    /// a description and a parent (0: none, as the genealogy trees take it); its level number and path strings follow
    /// from the parent. A level with sub-levels or tasks is not removed. Changes mark the genealogy cache stale
    /// (CONFIG_GENO.CACHE_DIRTY).
    /// </summary>
    public class frmTaskGenealogy : frmPlainMasterList
    {
        public frmTaskGenealogy(ref Shared.Tools roTools)
            : base(ref roTools, "Task Genealogy", "GENEALOGY", "GENO_KEY",
                new PlainField("LEVEL_CODE", "Level Code", PlainField.Kinds.Text, true),
                new PlainField("LEVEL_DESCRIPTION", "Description", PlainField.Kinds.Text, true),
                new PlainField("PARENT_GENO_KEY", "Parent Level", PlainField.Kinds.List, false, false,
                    "SELECT 0, '' UNION ALL SELECT GENO_KEY, GEN_STR_DISP_STYLE_CODE FROM GENEALOGY WHERE OBJECT = $1 ORDER BY 2") { ListValues = new object[] { (int)Shared.enumObject.TASK } })
        {
            oFixed["OBJECT"] = (int)Shared.enumObject.TASK;
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM GENEALOGY WHERE PARENT_GENO_KEY = $1", "This level has sub-levels and cannot be removed."));
            oInUse.Add(new KeyValuePair<string, string>("SELECT COUNT(*) FROM DP_LEVEL_TASK WHERE GENO_KEY = $1", "Tasks are filed under this level; it cannot be removed."));
            oAfterChange.Add("UPDATE CONFIG_GENO SET CACHE_DIRTY = CACHE_DIRTY + 1");
        }

        protected override string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            string sCode = oValues["LEVEL_CODE"].ToString();
            string sDesc = oValues["LEVEL_DESCRIPTION"].ToString();
            int iLevel = 0;
            object oParent = oValues["PARENT_GENO_KEY"] = oValues["PARENT_GENO_KEY"] ?? 0;
            if (oOld != null && Convert.ToInt32(oParent) == Convert.ToInt32(oOld["GENO_KEY"]))
                return "A level cannot be its own parent.";
            DataTable oRows = null;
            string sErr = string.Empty;
            if (oTools.RunParameterised("SELECT LEVEL_NUMBER, GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR FROM GENEALOGY WHERE GENO_KEY = $1",
                ref oRows, ref sErr, Convert.ToInt32(oParent)) != 1)
                return sErr;
            if (oRows.Rows.Count == 1)
            {
                DataRow p = oRows.Rows[0];
                iLevel = Convert.ToInt32(p["LEVEL_NUMBER"]) + 1;
                sCode = p["GEN_STR_DISP_STYLE_CODE"] + "/" + sCode;
                sDesc = p["GEN_STR_DISP_STYLE_DESCR"] + "/" + sDesc;
            }
            // The same code may occur once under one parent.
            DataTable oSame = null;
            string sError = string.Empty;
            if (oTools.RunParameterised("SELECT COUNT(*) FROM GENEALOGY WHERE OBJECT = $1 AND GEN_STR_DISP_STYLE_CODE = $2::citext AND GENO_KEY <> $3",
                ref oSame, ref sError, (int)Shared.enumObject.TASK, sCode, oOld == null ? -1 : Convert.ToInt32(oOld["GENO_KEY"])) != 1)
                return sError;
            if (Convert.ToInt32(oSame.Rows[0][0]) > 0)
                return "Level " + sCode + " already exists.";
            oValues["LEVEL_NUMBER"] = iLevel;
            oValues["GEN_STR_DISP_STYLE_CODE"] = sCode;
            oValues["GEN_STR_DISP_STYLE_DESCR"] = sDesc;
            oValues["GENEALOGY_STRING"] = sCode;
            oValues["LVL_CODE_DISP_STRING"] = oValues["LEVEL_CODE"];
            return null;
        }
    }
}
