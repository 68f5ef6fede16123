/*
 * Offers each distinct TABLE_VIEW name from REPORT_TABLE_VIEW_FIELDS, in name order, as a
 * one-column list. It stores the picked name in sView when the dialog closes with OK. If the read
 * fails, the error is shown and the grid is built on an empty one-column table.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Picks the table or view a custom report template reads (the TABLE_VIEW values of
    /// REPORT_TABLE_VIEW_FIELDS). After OK sView holds the picked name.
    /// </summary>
    public class frmTableViewsSelection : frmSearchList
    {
        private Shared.Tools oTools;
        /// <summary>
        /// Stays empty after Cancel, or after OK without a pick, so callers can test for an empty
        /// string before using it.
        /// </summary>
        public string sView = string.Empty;

        public frmTableViewsSelection(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Load += new EventHandler(frmTableViewsSelection_Load);
            FormClosing += new FormClosingEventHandler(frmTableViewsSelection_FormClosing);
        }

        private void frmTableViewsSelection_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable dtViews = new CommomSearch(ref oTools).Read("*, SELECT DISTINCT TABLE_VIEW FROM REPORT_TABLE_VIEW_FIELDS ORDER BY TABLE_VIEW", ref sErr);
            if (dtViews == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtViews = new DataTable();
                dtViews.Columns.Add("TABLE_VIEW");
            }
            SetRows("Tables and Views", dtViews, new string[] { "TABLE_VIEW" }, new string[] { "Table / View" }, false, null, null);
        }

        private void frmTableViewsSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable dtPicked = GetSelectedTable();
            // Only the first picked row is read. DISTINCT in the query makes each name appear once
            // in the list.
            if (dtPicked.Rows.Count > 0) sView = Convert.ToString(dtPicked.Rows[0]["TABLE_VIEW"]);
        }
    }
}
