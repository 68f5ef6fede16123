using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Ticks document genealogies (GENEALOGY: GENO_KEY, GENEALOGY_STRING). sGeno comes in and goes
    /// out as the comma-separated GENO_KEYs of the ticked genealogies; after Cancel it keeps the
    /// keys given. iObject names the object type the genealogy is chosen for (0 = documents).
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
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new string[] { "*, SELECT GENO_KEY, GENEALOGY_STRING FROM GENEALOGY ORDER BY GENEALOGY_STRING" }, ref oDs, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            List<string> oChosen = new List<string>();
            foreach (string sKey in sGeno.Split(','))
                if (sKey.Trim().Length > 0) oChosen.Add(sKey.Trim());
            SetRows("Document Genealogy", oDs.Tables[0], new string[] { "GENEALOGY_STRING" }, new string[] { "Genealogy" }, true, "GENO_KEY", oChosen);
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
