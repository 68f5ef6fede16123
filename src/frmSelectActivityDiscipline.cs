using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Ticks the disciplines (DISCIPLINE_MSTR) an activity applies to. The disciplines chosen so
    /// far (DISPLN_CODE) start ticked; after OK coDs holds the ticked ones (DISPLN_CODE,
    /// DISPLN_NAME), or is null when none is ticked.
    /// </summary>
    public class frmSelectActivityDiscipline : Search.frmSearchList
    {
        private Shared.Tools oTools;
        private DataSet oDsChosen;
        public DataSet coDs = null;

        public frmSelectActivityDiscipline(ref Shared.Tools roTools, DataSet roDsChosen)
        {
            oTools = roTools;
            oDsChosen = roDsChosen;
            Load += new EventHandler(frmSelectActivityDiscipline_Load);
            FormClosing += new FormClosingEventHandler(frmSelectActivityDiscipline_FormClosing);
        }

        private void frmSelectActivityDiscipline_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new string[] { "*, SELECT DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR ORDER BY DISPLN_NAME" }, ref oDs, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            List<string> oCodes = new List<string>();
            // Codes are trimmed so they match the master's codes. Deleted rows are skipped because
            // their fields cannot be read.
            if (oDsChosen != null && oDsChosen.Tables.Count > 0 && oDsChosen.Tables[0].Columns.Contains("DISPLN_CODE"))
                foreach (DataRow oDr in oDsChosen.Tables[0].Rows)
                    if (oDr.RowState != DataRowState.Deleted) oCodes.Add(Convert.ToString(oDr["DISPLN_CODE"]).Trim());
            // oCodes gives the disciplines that start ticked.
            SetRows("Disciplines", oDs.Tables[0], new string[] { "DISPLN_CODE", "DISPLN_NAME" }, new string[] { "Code", "Discipline" }, true, "DISPLN_CODE", oCodes);
        }

        private void frmSelectActivityDiscipline_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK fills coDs. After Cancel it stays null.
            if (DialogResult != DialogResult.OK) return;
            DataTable oDtPicked = GetSelectedTable();
            // With nothing ticked coDs stays null, so callers must check for null rather than an
            // empty table.
            if (oDtPicked.Rows.Count == 0) return;
            coDs = new DataSet();
            coDs.Tables.Add(oDtPicked);
        }
    }
}
