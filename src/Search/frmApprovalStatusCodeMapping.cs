/*
 * Lets the user tick which approval status codes from the master table apply to one customer, then
 * saves only the difference. On load the master codes are read and shown in the multi-select list
 * inherited from frmSearchList, with the codes already in the caller's data set ticked. When the
 * dialog closes with OK, the ticked codes are compared with those mapped codes. New codes become
 * inserts and dropped codes become deletes, all passed in one ExecuteParameterised call. The
 * caller's data set is rewritten to match only after that call succeeds, so a failed save leaves
 * both the data set and the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WSecurity;

namespace Search
{
    /// <summary>
    /// Maps approval status codes (APPROV_STAT_MSTR) to one customer (CUSTOMER_APPR_MAP). The
    /// codes already mapped (APP_STAT_CODE rows of the data set given) start ticked. OK adds a
    /// mapping row for each newly ticked code, copied from the master, removes the mapping of each
    /// code ticked off, and brings the given data set up to date.
    /// </summary>
    public class frmApprovalStatusCodeMapping : frmSearchList
    {
        private Shared.Tools oTools;
        /// <summary>
        /// Held by reference, not copied. UpdateMappedRows edits its first table in place, and that
        /// is how the caller sees the saved mapping.
        /// </summary>
        private DataSet oDsMapped;
        private string sCustomerCode;
        /// <summary>
        /// Master codes as read on load. SetRows works on its own copy, so this table is never
        /// ticked or filtered.
        /// </summary>
        private DataTable dtCodes;

        public frmApprovalStatusCodeMapping(ref Shared.Tools roTools, ref DataSet rDsMapped, ref string rsCustomerCode, ref string rsOriginID)
        {
            oTools = roTools;
            oDsMapped = rDsMapped;
            sCustomerCode = rsCustomerCode;
            Load += new EventHandler(frmApprovalStatusCodeMapping_Load);
            FormClosing += new FormClosingEventHandler(frmApprovalStatusCodeMapping_FormClosing);
        }

        private void frmApprovalStatusCodeMapping_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            dtCodes = new CommomSearch(ref oTools).Read("*, SELECT APP_STAT_ID, APP_STAT_CODE, DESCRIPTION, RESPONSE_VALUE, REVISION_REQUIRED " +
                "FROM APPROV_STAT_MSTR ORDER BY APP_STAT_CODE", ref sErr);
            // A failed read shows the error and swaps in an empty table with just the two listed
            // columns, so SetRows can still bind. OK is disabled so nothing can be saved from that
            // empty list.
            if (dtCodes == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dtCodes = new DataTable();
                dtCodes.Columns.Add("APP_STAT_CODE");
                dtCodes.Columns.Add("DESCRIPTION");
                btnOK.Enabled = false;
            }
            SetRows("Approval Status Codes - " + sCustomerCode, dtCodes, new string[] { "APP_STAT_CODE", "DESCRIPTION" },
                new string[] { "Code", "Description" }, true, "APP_STAT_CODE", MappedCodes());
        }

        /// <summary>
        /// Trimmed codes from the caller's first table, skipping rows marked deleted because their
        /// current values cannot be read. Returns an empty list when the data set, its table or the
        /// APP_STAT_CODE column is missing, and every ticked code then counts as new.
        /// </summary>
        private List<string> MappedCodes()
        {
            List<string> oCodes = new List<string>();
            if (oDsMapped != null && oDsMapped.Tables.Count > 0 && oDsMapped.Tables[0].Columns.Contains("APP_STAT_CODE"))
            {
                foreach (DataRow oRow in oDsMapped.Tables[0].Rows)
                    if (oRow.RowState != DataRowState.Deleted) oCodes.Add(Convert.ToString(oRow["APP_STAT_CODE"]).Trim());
            }
            return oCodes;
        }

        private void frmApprovalStatusCodeMapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, or any close other than OK, saves nothing.
            if (DialogResult != DialogResult.OK) return;
            string sErr = string.Empty;
            string sDate = string.Empty;
            List<string> oMapped = MappedCodes();
            DataTable dtPicked = GetSelectedTable();
            List<string> oPicked = new List<string>();
            List<KeyValuePair<string, object[]>> oSQL = new List<KeyValuePair<string, object[]>>();

            // GetDate supplies the LAST_EDITED_ON timestamp. Any result other than 1 cancels the
            // close and the dialog stays open.
            if (oTools.GetDate(ref sDate, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }
            // Example: with A and B mapped and B and C ticked, this loop inserts C, the loop below
            // deletes A, and B is left untouched.
            foreach (DataRow oRow in dtPicked.Rows)
            {
                string sCode = Convert.ToString(oRow["APP_STAT_CODE"]).Trim();
                oPicked.Add(sCode);
                if (oMapped.Contains(sCode)) continue;
                // CLIENT_CODE reuses $3, so it gets the status code itself. FIRST_ANTICIPATED is
                // always 0, and a null REVISION_REQUIRED is stored as 0.
                oSQL.Add(new KeyValuePair<string, object[]>("INSERT INTO CUSTOMER_APPR_MAP (CUSTOMER_CODE, APP_STAT_ID, APP_STAT_CODE, DESCRIPTION, CLIENT_CODE, " +
                    "RESPONSE_VALUE, FIRST_ANTICIPATED, REVISION_REQUIRED, LAST_EDITED_BY, LAST_EDITED_ON) VALUES ($1, $2, $3, $4, $3, $5, 0, $6, $7, $8::timestamp)",
                    new object[] { sCustomerCode, Convert.ToInt32(oRow["APP_STAT_ID"]), sCode, Convert.ToString(oRow["DESCRIPTION"]),
                    ResponseValue(oRow), Convert.ToInt32(oRow["REVISION_REQUIRED"] == DBNull.Value ? 0 : oRow["REVISION_REQUIRED"]),
                    Convert.ToString(oTools.LoginName), sDate }));
            }
            // Mapped codes that are no longer ticked are deleted, matched on customer and code
            // through citext casts, so the comparison ignores case.
            foreach (string sCode in oMapped)
            {
                if (!oPicked.Contains(sCode))
                    oSQL.Add(new KeyValuePair<string, object[]>("DELETE FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = $1::citext AND APP_STAT_CODE = $2::citext", new object[] { sCustomerCode, sCode }));
            }
            // With no change there is no database call and no data set update; the dialog simply
            // closes.
            if (oSQL.Count == 0) return;

            // Any result other than 1 counts as failure: the error is shown, the close is
            // cancelled and the caller's data set stays as it was.
            if (oTools.ExecuteParameterised(ref sErr, oSQL.ToArray()) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
                return;
            }
            UpdateMappedRows(dtPicked, oPicked);
        }

        /// <summary>The master's response value, or null when it has none.</summary>
        private static string ResponseValue(DataRow oRow)
        {
            // Convert.ToString turns DBNull into an empty string, so a null value and a blank
            // value both come back as null.
            string sValue = Convert.ToString(oRow["RESPONSE_VALUE"]).Trim();
            return sValue.Length > 0 ? sValue : null;
        }

        /// <summary>Makes the caller's data set show the mapping as saved.</summary>
        private void UpdateMappedRows(DataTable dtPicked, List<string> oPicked)
        {
            // Without a data set there is nothing to update. A missing table or missing columns
            // are created so the new rows have somewhere to go.
            if (oDsMapped == null) return;
            if (oDsMapped.Tables.Count == 0) oDsMapped.Tables.Add(new DataTable());
            DataTable dtMapped = oDsMapped.Tables[0];
            foreach (string sColumn in new string[] { "CUSTOMER_CODE", "APP_STAT_CODE", "DESCRIPTION" })
                if (!dtMapped.Columns.Contains(sColumn)) dtMapped.Columns.Add(sColumn);

            // Read before any row is removed, so it still lists the codes mapped before this save;
            // those codes are not added again below.
            List<string> oMapped = MappedCodes();
            // Walks backwards so that RemoveAt does not shift rows not yet visited.
            for (int i = dtMapped.Rows.Count - 1; i >= 0; i--)
                if (!oPicked.Contains(Convert.ToString(dtMapped.Rows[i]["APP_STAT_CODE"]).Trim())) dtMapped.Rows.RemoveAt(i);
            foreach (DataRow oRow in dtPicked.Rows)
            {
                string sCode = Convert.ToString(oRow["APP_STAT_CODE"]).Trim();
                if (oMapped.Contains(sCode)) continue;
                DataRow oNew = dtMapped.NewRow();
                oNew["CUSTOMER_CODE"] = sCustomerCode;
                oNew["APP_STAT_CODE"] = sCode;
                oNew["DESCRIPTION"] = oRow["DESCRIPTION"];
                // Optional columns are filled only when the caller's table has them. CAC and FAC
                // get the same values inserted for CLIENT_CODE and FIRST_ANTICIPATED, while REQ
                // copies the master value as read.
                if (dtMapped.Columns.Contains("APP_STAT_ID")) oNew["APP_STAT_ID"] = oRow["APP_STAT_ID"];
                if (dtMapped.Columns.Contains("RESPONSE_VALUE") && ResponseValue(oRow) != null) oNew["RESPONSE_VALUE"] = ResponseValue(oRow);
                if (dtMapped.Columns.Contains("CAC")) oNew["CAC"] = sCode;
                if (dtMapped.Columns.Contains("FAC")) oNew["FAC"] = 0;
                if (dtMapped.Columns.Contains("REQ")) oNew["REQ"] = oRow["REVISION_REQUIRED"];
                dtMapped.Rows.Add(oNew);
            }
            // Accepting changes leaves the rows unmodified, so the caller sees them as already
            // saved rather than as pending edits.
            dtMapped.AcceptChanges();
        }
    }
}
