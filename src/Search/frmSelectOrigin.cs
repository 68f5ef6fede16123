/*
 * Lists all ORIGIN rows (customers, vendors, other units and internal units together), sorted by
 * type number and then code. When the dialog closes with OK, it copies the picked row into the
 * four public fields. The query turns the numeric ORIGIN into a readable name for the Type column.
 * The number itself stays in the table, not shown in the grid, because FormClosing reads it. If
 * the read fails, the error is shown and the grid is built on an empty table with the three
 * displayed columns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Picks one origin (ORIGIN: customers, vendors, other units, internal units). After OK the
    /// properties hold the picked origin; iOriginType is its ORIGIN value (0 customer, 1 vendor,
    /// 2 other unit, 3 internal). Otherwise iOriginType is -1 and the texts are empty.
    /// </summary>
    public class frmSelectOrigin : frmSearchList
    {
        private Shared.Tools oTools;
        public int iOriginType = -1;
        public int iOriginID = -1;
        public string sOriginCode = string.Empty;
        public string sOriginName = string.Empty;

        public frmSelectOrigin(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Load += new EventHandler(frmSelectOrigin_Load);
            FormClosing += new FormClosingEventHandler(frmSelectOrigin_FormClosing);
        }

        private void frmSelectOrigin_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            // Rows whose ORIGIN_CODE equals the literal in the WHERE clause are left out. An
            // ORIGIN outside 0 to 3 gets a null ORIGIN_TYPE_NAME and shows an empty Type cell.
            DataTable dtOrigins = new CommomSearch(ref oTools).Read("*, SELECT ORIGIN_ID, ORIGIN_CODE, ORIGIN_NAME, ORIGIN, " +
                "CASE ORIGIN WHEN 0 THEN 'Customer' WHEN 1 THEN 'Vendor' WHEN 2 THEN 'Other Unit' WHEN 3 THEN 'Internal' END AS ORIGIN_TYPE_NAME " +
                "FROM ORIGIN WHERE ORIGIN_CODE <> '##@#@' ORDER BY ORIGIN, ORIGIN_CODE", ref sErr);
            if (dtOrigins == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtOrigins = new DataTable();
                dtOrigins.Columns.Add("ORIGIN_CODE");
                dtOrigins.Columns.Add("ORIGIN_NAME");
                dtOrigins.Columns.Add("ORIGIN_TYPE_NAME");
            }
            SetRows("Select Origin", dtOrigins, new string[] { "ORIGIN_CODE", "ORIGIN_NAME", "ORIGIN_TYPE_NAME" },
                new string[] { "Code", "Name", "Type" }, false, null, null);
        }

        private void frmSelectOrigin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            DataTable dtPicked = GetSelectedTable();
            if (dtPicked.Rows.Count == 0) return;
            DataRow oRow = dtPicked.Rows[0];
            // The fallback table has no ORIGIN or ORIGIN_ID column. It never reaches these reads
            // only because it has no rows, so the row-count check above returns first.
            iOriginType = Convert.ToInt32(oRow["ORIGIN"]);
            iOriginID = Convert.ToInt32(oRow["ORIGIN_ID"]);
            sOriginCode = Convert.ToString(oRow["ORIGIN_CODE"]);
            sOriginName = Convert.ToString(oRow["ORIGIN_NAME"]);
        }
    }
}
