/*
 * Fills the shared list form's grid with every INT_STAT_MSTR row, ordered by code, when the form
 * loads. When it closes, it copies the picked row into coDs. If the read fails, the error is shown
 * and the grid is built on an empty table that has only the two displayed columns, so SetRows
 * still finds the columns it is told to show. coDs is written only in FormClosing, so callers read
 * it after the dialog has closed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Picks one internal approval status code (INT_STAT_MSTR). After OK coDs.Tables[0] holds the
    /// picked row (INTR_STAT_ID, INTR_STAT_CODE, INTR_STAT_DESC); otherwise coDs is null.
    /// </summary>
    public class frmSelectInternalStatusCode : frmSearchList
    {
        private Shared.Tools oTools;
        /// <summary>
        /// Stays null after Cancel, after any close other than OK, and after OK with nothing
        /// picked, so callers must check it before using Tables[0].
        /// </summary>
        public DataSet coDs = null;

        public frmSelectInternalStatusCode(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Load += new EventHandler(frmSelectInternalStatusCode_Load);
            FormClosing += new FormClosingEventHandler(frmSelectInternalStatusCode_FormClosing);
        }

        private void frmSelectInternalStatusCode_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable dtCodes = new CommomSearch(ref oTools).Read("*, SELECT INTR_STAT_ID, INTR_STAT_CODE, INTR_STAT_DESC FROM INT_STAT_MSTR ORDER BY INTR_STAT_CODE", ref sErr);
            if (dtCodes == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtCodes = new DataTable();
                dtCodes.Columns.Add("INTR_STAT_CODE");
                dtCodes.Columns.Add("INTR_STAT_DESC");
            }
            SetRows("Internal Approval Status Codes", dtCodes, new string[] { "INTR_STAT_CODE", "INTR_STAT_DESC" },
                new string[] { "Code", "Description" }, false, null, null);
        }

        private void frmSelectInternalStatusCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable dtPicked = GetSelectedTable();
            if (dtPicked.Rows.Count == 0) return;
            coDs = new DataSet();
            coDs.Tables.Add(dtPicked);
        }
    }
}
