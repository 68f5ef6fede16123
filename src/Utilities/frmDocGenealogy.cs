using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Ticks document genealogies (GENEALOGY: GENO_KEY, GENEALOGY_STRING): the levels of the object type
    /// iObject names (GENEALOGY.OBJECT, 0 = documents) that have a DP_LEVEL_DOC row, which a list is
    /// saved to. sGeno comes in and goes out as the comma-separated GENO_KEYs of the ticked
    /// genealogies; after Cancel it keeps the keys given.
    /// </summary>
    public class frmDocGenealogy : Search.frmSearchList
    {
        private Shared.Tools oTools;
        public string sGeno = string.Empty;
        public string sGenoString = string.Empty;
        public int iObject = 0;

        public frmDocGenealogy(ref Shared.Tools roTools, ref string rsGeno, ref string rsGenoString, int iGenoKey, bool bSingle)
        {
            oTools = roTools;
            sGeno = rsGeno ?? string.Empty;
            sGenoString = rsGenoString ?? string.Empty;
            Load += new EventHandler(frmDocGenealogy_Load);
            FormClosing += new FormClosingEventHandler(frmDocGenealogy_FormClosing);
        }

        private void frmDocGenealogy_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable oDt = null;
            if (oTools.RunParameterised("SELECT GENO_KEY, GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT = $1 AND GENO_KEY IN (SELECT GENO_KEY FROM DP_LEVEL_DOC)"
                + " ORDER BY GENEALOGY_STRING", ref oDt, ref sErr, iObject) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            List<string> oChosen = new List<string>();
            foreach (string sKey in sGeno.Split(','))
                if (sKey.Trim().Length > 0) oChosen.Add(sKey.Trim());
            SetRows("Document Genealogy", oDt, new string[] { "GENEALOGY_STRING" }, new string[] { "Genealogy" }, true, "GENO_KEY", oChosen);
        }

        private void frmDocGenealogy_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable oDtPicked = GetSelectedTable();
            List<string> oKeys = new List<string>();
            List<string> oStrings = new List<string>();
            foreach (DataRow oDr in oDtPicked.Rows)
            {
                oKeys.Add(Convert.ToString(oDr["GENO_KEY"]));
                oStrings.Add(Convert.ToString(oDr["GENEALOGY_STRING"]));
            }
            sGeno = string.Join(",", oKeys.ToArray());
            sGenoString = string.Join(",", oStrings.ToArray());
        }
    }
}
