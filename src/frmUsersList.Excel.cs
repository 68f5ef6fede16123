/*
 * Handles Excel export and bulk update for the users list, both built on one column table whose
 * column names are USER_MSTR fields and whose captions are sheet headings. The export reads the
 * chosen users with one query and writes a heading row plus one row per user to a time-stamped
 * workbook in the temp folder, then passes the path to a completion dialog. The update reads a
 * workbook the user picks and finds columns by heading. For each row it writes the filled-in text
 * fields to the user whose login matches, collects the failures into one message, and refills the
 * grid at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Masters
{
    /// <summary>
    /// The users list's Excel export and bulk update: the export columns, the masters the export
    /// resolves, the export of the chosen users and the update of users from a filled-in sheet.
    /// </summary>
    public partial class frmUsersList
    {
        /// <summary>Standard export columns: column name = USER_MSTR field, caption = sheet heading (":*" = mandatory).</summary>
        private void GetUserExportColumnsDetails(ref DataTable roColumns)
        {
            // This order is the column order of the sheet. A caption ending in ':*' marks a
            // required field, and ExcelValue drops that suffix when it matches headings back.
            string[,] aColumns = {
                { "LOGIN_NAME", "Login Name:*" }, { "USER_NAME", "User Name:*" }, { "DESIGNATION", "Designation:*" },
                { "ORIGIN_CODE", "Origin:*" }, { "DISPLN_CODE", "Discipline/Customer/Other Unit/Vendor:*" },
                { "PRIMARY_GROUP", "Primary Group:*" }, { "EXT_MAIL_ID", "E-mail" }, { "PHONE", "Phone" },
                { "MOBILE", "Mobile" }, { "STAFF_CODE", "Staff Code" }, { "USERDISABLED", "Disabled" } };
            roColumns = new DataTable("USER_EXPORT_COLUMNS");
            for (int i = 0; i < aColumns.GetLength(0); i++)
                roColumns.Columns.Add(aColumns[i, 0]).Caption = aColumns[i, 1];
        }

        /// <summary>The masters an export resolves codes against: origins (0), user groups (1), calendars (2).</summary>
        private void GetUserMasterDetails(ref DataSet roDs, ref string rsErr)
        {
            string[] aSql = {
                "*,SELECT ORIGIN_ID, ORIGIN_NAME FROM ORIGIN",
                "*,SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR",
                "*,SELECT CALENDAR_ID, CALENDAR_NAME FROM CALENDAR_MASTER" };
            roDs = new DataSet();
            // On any result other than 1 the set is replaced with an empty one, so callers see no
            // tables rather than whatever GetData left behind.
            if (oTools.GetData(oTools.Native, aSql, ref roDs, ref rsErr) != 1)
                roDs = new DataSet();
        }

        /// <summary>
        /// Writes the users whose LOGIN_IDs are in sLoginIds (comma list) to a new workbook with the
        /// export columns as headings and a row per user, then shows where it went.
        /// </summary>
        private void ExportToExcel(string sLoginIds, string sDisabledFlags)
        {
            string sErr = string.Empty;
            List<string> aIds = new List<string>();
            // Only pieces that parse as integers are kept, and they are rewritten from the parsed
            // number, so the IN list holds only integers. For example, " 12, x,7" gives 12,7. With
            // none left the method returns without a message.
            foreach (string s in (sLoginIds ?? string.Empty).Split(','))
                if (int.TryParse(s.Trim(), out int iId)) aIds.Add(iId.ToString());
            if (aIds.Count == 0)
                return;
            DataTable oColumns = new DataTable();
            GetUserExportColumnsDetails(ref oColumns);
            DataSet oDs = new DataSet();
            // PRIMARY_GROUP is the MIN of the user's group descriptions, or null when the user is
            // in no group. USERDISABLED becomes Yes/No text. Both aliases match the export column
            // names, so the write loop can look each field up by column name.
            string[] aSql = { "*,SELECT UM.LOGIN_NAME, UM.USER_NAME, UM.DESIGNATION, UM.ORIGIN_CODE, UM.DISPLN_CODE, " +
                "(SELECT MIN(GM.GROUP_DESC) FROM USERS_IN_GROUP UG INNER JOIN USER_GROUP_MSTR GM ON GM.GROUP_CODE = UG.GROUP_CODE WHERE UG.LOGIN_NAME = UM.LOGIN_NAME) AS PRIMARY_GROUP, " +
                "UM.EXT_MAIL_ID, UM.PHONE, UM.MOBILE, UM.STAFF_CODE, CASE WHEN UM.USERDISABLED = 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED " +
                "FROM USER_MSTR UM WHERE UM.LOGIN_ID IN (" + string.Join(",", aIds.ToArray()) + ") ORDER BY UM.LOGIN_NAME" };
            // On failure the message is shown and no file is written.
            if (oTools.GetData(oTools.Native, aSql, ref oDs, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The file goes to the user's temp folder under a name stamped to the second.
            string sPath = Path.Combine(Path.GetTempPath(), "Users_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx");
            using (XLWorkbook oBook = new XLWorkbook())
            {
                IXLWorksheet oSheet = oBook.Worksheets.Add("Users");
                for (int c = 0; c < oColumns.Columns.Count; c++)
                    oSheet.Cell(1, c + 1).Value = oColumns.Columns[c].Caption;
                // Row 1 holds the headings, so data row r goes to sheet row r + 2.
                // Convert.ToString turns DBNull into an empty string, so an empty field gives an
                // empty cell.
                for (int r = 0; r < oDs.Tables[0].Rows.Count; r++)
                    for (int c = 0; c < oColumns.Columns.Count; c++)
                        oSheet.Cell(r + 2, c + 1).Value = Convert.ToString(oDs.Tables[0].Rows[r][oColumns.Columns[c].ColumnName]);
                // Widths are fitted after all values are in, so they cover the data rows as well
                // as the headings.
                oSheet.Columns().AdjustToContents();
                oBook.SaveAs(sPath);
            }
            Utilities.frmCopyComplete oDone = new Utilities.frmCopyComplete(ref oTools, 0, sPath);
            oDone.ShowDialog();
        }

        /// <summary>
        /// Updates existing users from a sheet with the export headings: each row's login must exist;
        /// the other filled-in columns replace the stored values. Rows that fail are listed in rsErr.
        /// </summary>
        private void UpdateUsersFromExcelFile(ref string rsErr)
        {
            // Clearing the name stops the dialog from preselecting the previous pick.
            oSelectExcel.FileName = string.Empty;
            oSelectExcel.Filter = "Excel files (*.xlsx)|*.xlsx";
            if (oSelectExcel.ShowDialog() == DialogResult.Cancel)
                return;
            DataSet oDsExcel = new DataSet();
            AppLink.ExcelInterface oAppLink = new AppLink.ExcelInterface(ref oTools);
            // A read result other than 1, or a set with no table, ends the run with a single
            // message. Only table 0 is used after this.
            if (oAppLink.GetExcelDataToDataSetSSG(oSelectExcel.FileName, ref oDsExcel) != 1 || oDsExcel.Tables.Count == 0)
            {
                rsErr = "The sheet could not be read.";
                return;
            }
            DataTable oColumns = new DataTable();
            GetUserExportColumnsDetails(ref oColumns);
            List<string> aFailed = new List<string>();
            foreach (DataRow oRow in oDsExcel.Tables[0].Rows)
            {
                // Columns are found by heading, not by position, so reordered sheet columns still
                // work. A row with no login is skipped without a note.
                string sLogin = ExcelValue(oRow, oColumns.Columns["LOGIN_NAME"].Caption);
                if (sLogin.Length == 0)
                    continue;
                List<string> aSet = new List<string>();
                List<object> aValues = new List<object>();
                // Only these six text fields are updated; the origin, discipline, group and
                // disabled columns are ignored here. An empty cell keeps the stored value, so a
                // field cannot be cleared this way.
                foreach (string sField in new[] { "USER_NAME", "DESIGNATION", "EXT_MAIL_ID", "PHONE", "MOBILE", "STAFF_CODE" })
                {
                    string sValue = ExcelValue(oRow, oColumns.Columns[sField].Caption);
                    if (sValue.Length > 0)
                    {
                        aValues.Add(sValue);
                        // Placeholders are numbered as values are added. With USER_NAME and PHONE
                        // filled, aSet is USER_NAME = $1, PHONE = $2.
                        aSet.Add(sField + " = $" + aValues.Count);
                    }
                }
                // A row whose only filled cell is the login is skipped without a note and is not
                // checked for existence.
                if (aSet.Count == 0)
                    continue;
                DataTable oFound = null;
                string sErr = string.Empty;
                // The citext cast makes the login match case-insensitively, the same way the
                // update's WHERE clause matches it.
                oTools.RunParameterised("SELECT LOGIN_NAME FROM USER_MSTR WHERE LOGIN_NAME = $1::citext", ref oFound, ref sErr, sLogin);
                if (oFound == null || oFound.Rows.Count == 0)
                {
                    aFailed.Add(sLogin + ": no such login");
                    continue;
                }
                // Continuing the example, the editor's login becomes $3, LAST_EDITED_ON takes the
                // database's localtimestamp, and the sheet's login is $4 in the WHERE clause. That
                // leaves four values in aValues, in placeholder order.
                aValues.Add(oTools.LoginName);
                aSet.Add("LAST_EDITED_BY = $" + aValues.Count + ", LAST_EDITED_ON = localtimestamp");
                aValues.Add(sLogin);
                // A failed update records the login together with the error text, and the loop
                // goes on to the next row.
                if (oTools.ExecuteParameterised(ref sErr, new KeyValuePair<string, object[]>("UPDATE USER_MSTR SET " + string.Join(", ", aSet.ToArray())
                    + " WHERE LOGIN_NAME = $" + aValues.Count + "::citext", aValues.ToArray())) != 1)
                    aFailed.Add(sLogin + ": " + sErr);
            }
            // rsErr is set here only when some row failed; skipped rows do not count. The grid is
            // refilled in either case.
            if (aFailed.Count > 0)
                rsErr = "Some users were not updated:\r\n" + string.Join("\r\n", aFailed.ToArray());
            FillGridUsers(gvUserMaster);
        }

        /// <summary>
        /// Matches a sheet column to a caption after removing ':*' and surrounding spaces from
        /// both, ignoring case, so 'login name ' matches 'Login Name:*'. The first match wins. A
        /// missing column gives an empty string, just as an empty or DBNull cell does.
        /// </summary>
        private static string ExcelValue(DataRow oRow, string sCaption)
        {
            foreach (DataColumn oColumn in oRow.Table.Columns)
                if (string.Equals(oColumn.ColumnName.Replace(":*", "").Trim(), sCaption.Replace(":*", "").Trim(), StringComparison.OrdinalIgnoreCase))
                    return Convert.ToString(oRow[oColumn]).Trim();
            return string.Empty;
        }
    }
}
