using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WBizLogics;

namespace Utilities
{
    /// <summary>
    /// Document helpers of the master forms: files kept in the file store (stamp files, templates,
    /// signatures, saved layouts), viewing and opening files, grid row helpers, the bulk user import
    /// and the external-mail rule.
    /// </summary>
    public class DocumentTools
    {
        private Shared.Tools oTools;
        private FileManager.FileManager oFileManager;

        /// <summary>Set by the forms before View to say which viewer to use (see iUser_Viewer).</summary>
        public bool IsviewerSet { get; set; }

        /// <summary>The viewer for View when IsviewerSet: 1 = the program's internal viewer, otherwise the system's program for the file.</summary>
        public int iUser_Viewer { get; set; }

        public DocumentTools(ref Shared.Tools roTools)
        {
            oTools = roTools;
            oFileManager = new FileManager.FileManager(ref roTools);
        }

        #region File store

        /// <summary>
        /// Adding and checking in a document: stores the file sFile as a new document of type
        /// eDocType. Sets iFileID to the new FILE_ID and returns 1; on failure iFileID is -1, the
        /// reason is in sMessage and -1 is returned.
        /// </summary>
        public int Add_File(ref int iFileID, string sFile, ref string sMessage, Shared.NucleusEnumerators.Document.DocumentType eDocType)
        {
            iFileID = oFileManager.Store(sFile, (int)eDocType, ref sMessage);
            return iFileID > 0 ? 1 : -1;
        }

        /// <summary>Replaces the content of stored file iFileID by sFile. Returns 1, or -1 (also when there is no such file).</summary>
        public int Replace_File(int iFileID, string sFile, ref string sMessage)
        {
            return oFileManager.Replace(iFileID, sFile, ref sMessage);
        }

        /// <summary>Removes stored file iFileID from the store. Returns 1, or -1 with the reason.</summary>
        public int Remove_File(int iFileID, ref string sMessage)
        {
            return oFileManager.Remove(iFileID, ref sMessage);
        }

        /// <summary>
        /// Copies stored file iFileID out of the store. sPath may name the target file, or a folder
        /// (or be empty for the temp folder), in which case the file keeps its original name there;
        /// sPath returns the full path written. Returns 1, or -1 with the reason in sMessage.
        /// </summary>
        public int Copy_File(int iFileID, ref string sPath, ref string sMessage)
        {
            DataRow oRow = oFileManager.GetIndexRow(iFileID, ref sMessage);
            if (oRow == null)
                return -1;
            string sTarget = sPath ?? string.Empty;
            if (sTarget.Trim().Length == 0)
                sTarget = Path.GetTempPath();
            if (Directory.Exists(sTarget) || sTarget.EndsWith("\\") || sTarget.EndsWith("/"))
                sTarget = Path.Combine(sTarget.TrimEnd('\\', '/'), oRow["ORIGINAL_F_NAME"].ToString());
            if (oFileManager.Copy(iFileID, sTarget, ref sMessage, 0) != 1)
                return -1;
            sPath = sTarget;
            return 1;
        }

        /// <summary>Copies stored file iFileID to the temp folder and shows it. Returns 1, or -1 with the reason.</summary>
        public int View_File(int iFileID, ref string sMessage)
        {
            string sPath = Path.Combine(Path.GetTempPath(), "Masters", iFileID.ToString()) + Path.DirectorySeparatorChar;
            if (Copy_File(iFileID, ref sPath, ref sMessage) != 1)
                return -1;
            return View(sPath, ref sMessage);
        }

        #endregion

        #region Viewing and opening

        /// <summary>
        /// Shows the file sPath: in the internal viewer when IsviewerSet and iUser_Viewer is 1 and
        /// the file is text or a picture, otherwise in the system's program for it. Returns 1, or
        /// -1 with the reason in sMessage.
        /// </summary>
        public int View(string sPath, ref string sMessage)
        {
            if (string.IsNullOrEmpty(sPath) || !File.Exists(sPath))
            {
                sMessage = "The file " + sPath + " does not exist.";
                return -1;
            }
            try
            {
                if (IsviewerSet && iUser_Viewer == 1 && ShowInternal(sPath))
                    return 1;
                return StartShell(sPath, ref sMessage);
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                return -1;
            }
        }

        /// <summary>Opens the file in the system's program for it; a failure is returned in sMessage.</summary>
        public void OpenFile(string sPath, ref string sMessage)
        {
            if (!File.Exists(sPath))
            {
                sMessage = "The file " + sPath + " does not exist.";
                return;
            }
            StartShell(sPath, ref sMessage);
        }

        /// <summary>Opens the folder sPath (or the folder holding the file sPath) in the file manager.</summary>
        public void OpenFolder(string sPath)
        {
            string sFolder = Directory.Exists(sPath) ? sPath : Path.GetDirectoryName(sPath);
            string sMessage = string.Empty;
            if (!string.IsNullOrEmpty(sFolder) && Directory.Exists(sFolder))
                StartShell(sFolder, ref sMessage);
        }

        private int StartShell(string sPath, ref string sMessage)
        {
            try
            {
                Process.Start(new ProcessStartInfo(sPath) { UseShellExecute = true });
                return 1;
            }
            catch (Exception ex)
            {
                sMessage = "No program could open " + sPath + ": " + ex.Message;
                return -1;
            }
        }

        /// <summary>The internal viewer: text files in a read-only text box, pictures in a picture box.</summary>
        private bool ShowInternal(string sPath)
        {
            string sExt = Path.GetExtension(sPath).ToLowerInvariant();
            Control oView;
            if (Array.IndexOf(new[] { ".txt", ".log", ".xml", ".csv", ".ini", ".sql", ".htm", ".html" }, sExt) >= 0)
            {
                oView = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                    Font = new Font(FontFamily.GenericMonospace, 9f), Text = File.ReadAllText(sPath) };
            }
            else if (Array.IndexOf(new[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico" }, sExt) >= 0)
            {
                using (FileStream oStream = File.OpenRead(sPath))
                    oView = new PictureBox { Image = new Bitmap(Image.FromStream(oStream)), SizeMode = PictureBoxSizeMode.Zoom };
            }
            else
                return false;
            oView.Dock = DockStyle.Fill;
            Form oViewer = new Form { Text = Path.GetFileName(sPath), Size = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen };
            oViewer.Controls.Add(oView);
            oViewer.Show();
            return true;
        }

        #endregion

        #region Grid helpers

        /// <summary>
        /// Collects the values of field sFieldName of the selected rows of the grid (rows of a
        /// selected group row included, once each) into table 0 of oDs, one column sFieldName.
        /// sFilter, when given, is a row filter the rows must also match.
        /// </summary>
        public void GetGridsSelectedObjectsAndGroupedObjects(GridView oView, string sFieldName, ref DataSet oDs, string sFilter)
        {
            oDs = new DataSet();
            DataTable oTable = oDs.Tables.Add("SELECTED");
            oTable.Columns.Add(sFieldName, typeof(string));
            HashSet<string> oSeen = new HashSet<string>();
            foreach (int iHandle in oView.GetSelectedRows())
            {
                DataRow oRow = oView.GetDataRow(iHandle);
                if (oRow == null || oRow.RowState == DataRowState.Deleted)
                    continue;
                if (!string.IsNullOrEmpty(sFilter) && Array.IndexOf(oRow.Table.Select(sFilter), oRow) < 0)
                    continue;
                string sValue = oRow[sFieldName].ToString();
                if (oSeen.Add(sValue))
                    oTable.Rows.Add(sValue);
            }
            oDs.AcceptChanges();
        }

        /// <summary>
        /// The handle of the first row from iStartRow on whose cells in oColumns equal oValues
        /// (compared as text), or int.MinValue (the invalid row handle) when none does.
        /// </summary>
        public int LocateRowByMultipleValues(ColumnView oView, GridColumn[] oColumns, object[] oValues, int iStartRow)
        {
            GridView oGrid = oView as GridView;
            int iCount = oGrid != null ? oGrid.RowCount : 0;
            for (int iHandle = Math.Max(0, iStartRow); iHandle < iCount; iHandle++)
            {
                DataRow oRow = oView.GetDataRow(iHandle);
                if (oRow == null)
                    continue;
                bool bMatch = true;
                for (int i = 0; i < oColumns.Length && bMatch; i++)
                {
                    if (oColumns[i] == null)
                        continue;
                    string sCell = oRow[oColumns[i].FieldName] == DBNull.Value ? string.Empty : oRow[oColumns[i].FieldName].ToString();
                    string sValue = i < oValues.Length && oValues[i] != null ? oValues[i].ToString() : string.Empty;
                    bMatch = string.Equals(sCell, sValue, StringComparison.OrdinalIgnoreCase);
                }
                if (bMatch)
                    return iHandle;
            }
            return int.MinValue;
        }

        #endregion

        #region Users

        /// <summary>
        /// Saves the users of the bulk import: each row of table 0 (columns named after the
        /// USER_MSTR fields, as mapped by the import) becomes a USER_MSTR row with a new LOGIN_ID
        /// (SYS_COUNTERS.NEXT_LOGIN_ID), its USER_ID from the table's identity as the entry form's
        /// users get theirs, and a primary-group row in USERS_IN_GROUP (GROUP_ID).
        /// Rows without a password get sDefaultPassword. A row whose login already exists updates
        /// that user instead: its LOGIN_ID, USER_ID and CREATED_* stay, and so does each value the
        /// row leaves blank (the password too); GROUP_ID becomes its primary group.
        /// Each row's LOGIN_ID is set to its user's. All rows are saved in one call; on
        /// failure sMessage holds the reason (it stays empty on success).
        /// </summary>
        public void AddUsers(DataSet oDsUsers, string sDefaultPassword, ref string sMessage)
        {
            sMessage = string.Empty;
            try
            {
                if (oDsUsers == null || oDsUsers.Tables.Count == 0 || oDsUsers.Tables[0].Rows.Count == 0)
                    return;
                DataTable oTable = oDsUsers.Tables[0];
                string sDate = string.Empty;
                if (oTools.GetDate(ref sDate, ref sMessage) != 1)
                    return;
                List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>>();
                foreach (DataRow oRow in oTable.Rows)
                {
                    string sLogin = Value(oRow, "LOGIN_NAME");
                    if (sLogin.Length == 0)
                        continue;
                    int iLoginID = -1;
                    DataSet oDsOld = null;
                    if (CAccessGateway.Query(oTools, ref oDsOld, ref sMessage, "SELECT LOGIN_ID FROM USER_MSTR WHERE LOGIN_NAME = $1::citext", sLogin) != 1)
                        return;
                    bool bOld = oDsOld.Tables[0].Rows.Count > 0;
                    if (bOld)
                        iLoginID = oTools.ConvertToInt(oDsOld.Tables[0].Rows[0][0].ToString());
                    else if (oTools.GetNextID("NEXT_LOGIN_ID", "SYS_COUNTERS", ref iLoginID, ref sMessage) != 1 || iLoginID < 1)
                        return;
                    string sPassword = Value(oRow, "PASSWORD");
                    if (sPassword.Length == 0)
                        sPassword = sDefaultPassword ?? string.Empty;

                    Dictionary<string, object> oCols = new Dictionary<string, object>();
                    oCols["LOGIN_ID"] = iLoginID;
                    if (oTable.Columns.Contains("LOGIN_ID"))
                        oRow["LOGIN_ID"] = iLoginID;
                    oCols["LOGIN_NAME"] = sLogin;
                    oCols["PASSWORD"] = sPassword;
                    // The import keeps the origin kind letter (C/V/I/O) in ORIGIN_ID and the origin's
                    // code in ORIGIN_NAME; USER_MSTR holds them as ORIGIN_CODE and DISPLN_CODE.
                    oCols["ORIGIN_CODE"] = Value(oRow, "ORIGIN_ID");
                    oCols["DISPLN_CODE"] = Value(oRow, "ORIGIN_NAME");
                    if (Value(oRow, "ORIGIN_ID_INT").Length > 0)
                        oCols["ORIGIN_ID"] = CAccessGateway.NumberValue(Value(oRow, "ORIGIN_ID_INT"));
                    foreach (string sCol in new[] { "USER_NAME", "DESIGNATION", "STAFF_CODE", "INITIAL", "NATIONALITY", "EXT_MAIL_ID",
                        "CITY", "PIN", "PHONE", "MOBILE", "FAX", "ADD1", "ADD2", "ADD3", "ADD4", "DEFAULT_CHECK_OUT_PATH", "MESSAGE_TO_POP" })
                    {
                        if (oTable.Columns.Contains(sCol))
                            oCols[sCol] = Value(oRow, sCol);
                    }
                    foreach (string sCol in new[] { "IS_VIP_USER", "USERDISABLED", "DENY_EXT_MAIL", "ENABLE_PROJ_SECURITY", "POP_MSG" })
                    {
                        if (oTable.Columns.Contains(sCol))
                            oCols[sCol] = YesNo(Value(oRow, sCol));
                    }
                    if (Value(oRow, "COST_PER_HR").Length > 0)
                        oCols["COST_PER_HR"] = CAccessGateway.NumberValue(Value(oRow, "COST_PER_HR"));
                    if (Value(oRow, "CALENDAR_ID").Length > 0 && oTools.ConvertToInt(Value(oRow, "CALENDAR_ID")) > 0)
                        oCols["CALENDAR_ID"] = oTools.ConvertToInt(Value(oRow, "CALENDAR_ID"));
                    if (Value(oRow, "SERVER_ID").Length > 0 && oTools.ConvertToInt(Value(oRow, "SERVER_ID")) > 0)
                        oCols["DEFAULT_SERVER_ID"] = oTools.ConvertToInt(Value(oRow, "SERVER_ID"));
                    oCols["VALID_FROM"] = DateValue(Value(oRow, "VALID_FROM"));
                    oCols["VALID_TO"] = DateValue(Value(oRow, "VALID_TO"));
                    oCols["SRV_ID"] = oTools.ServerID;
                    oCols["CREATED_BY"] = oTools.LoginName;
                    oCols["CREATED_ON"] = sDate;
                    oCols["PWD_LAST_EDITED_ON"] = sDate;

                    // The server date comes as text; the date columns take it through a cast.
                    if (bOld)
                    {
                        bool bPassword = Value(oRow, "PASSWORD").Length > 0;
                        List<string> oSet = oCols.Keys.Where(k => k != "LOGIN_ID" && k != "LOGIN_NAME" && k != "CREATED_BY" && k != "CREATED_ON"
                            && (k == "PASSWORD" || k == "PWD_LAST_EDITED_ON" ? bPassword : !oTable.Columns.Contains(k) || Value(oRow, k).Length > 0)).ToList();
                        oSql.Add(CAccessGateway.Sql("UPDATE USER_MSTR SET " + string.Join(",", oSet.Select((k, i) => k + " = $" + (i + 4) + (k == "PWD_LAST_EDITED_ON" ? "::timestamp" : "")))
                            + ", LAST_EDITED_BY = $2, LAST_EDITED_ON = $3::timestamp WHERE LOGIN_NAME = $1::citext",
                            new object[] { sLogin, oTools.LoginName, sDate }.Concat(oSet.Select(k => oCols[k])).ToArray()));
                    }
                    else
                        oSql.Add(CAccessGateway.Sql("INSERT INTO USER_MSTR(" + string.Join(",", oCols.Keys) + ") VALUES ("
                            + string.Join(",", oCols.Keys.Select((k, i) => "$" + (i + 1) + (k == "CREATED_ON" || k == "PWD_LAST_EDITED_ON" ? "::timestamp" : ""))) + ")",
                            oCols.Values.ToArray()));
                    if (bOld && Value(oRow, "GROUP_ID").Length > 0)
                        oSql.Add(CAccessGateway.Sql("UPDATE USERS_IN_GROUP SET IS_PRIMARY = CASE WHEN GROUP_CODE = $1 THEN 1 ELSE 0 END WHERE LOGIN_NAME = $2::citext",
                            oTools.ConvertToInt(Value(oRow, "GROUP_ID")), sLogin));
                    if (Value(oRow, "GROUP_ID").Length > 0)
                        oSql.Add(CAccessGateway.Sql("INSERT INTO USERS_IN_GROUP(GROUP_CODE,LOGIN_NAME,IS_PRIMARY,USER_ID) SELECT $1, LOGIN_NAME, 1, USER_ID FROM USER_MSTR WHERE LOGIN_NAME = $2::citext"
                            + " AND NOT EXISTS (SELECT 1 FROM USERS_IN_GROUP WHERE GROUP_CODE = $1 AND LOGIN_NAME = $2::citext)",
                            oTools.ConvertToInt(Value(oRow, "GROUP_ID")), sLogin));
                }
                if (oSql.Count > 0 && CAccessGateway.Execute(oTools, ref sMessage, oSql.ToArray()) != 1 && sMessage.Length == 0)
                    sMessage = "The users could not be saved.";
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "AddUsers", "DocumentTools", "Utilities"); } catch { }
            }
        }

        /// <summary>
        /// Whether sFromLogin may send an external (internet) mail to sToLogin about an object of
        /// type iObjectType: not when the sender is denied external mail, nor, when
        /// bCheckRecipientAddress, when the recipient has no external mail address. Returns 1 when
        /// allowed, 0 when not (reason in sMessage), -1 on error.
        /// </summary>
        public int ValidateSendingExternalMail(string sFromLogin, string sToLogin, int iObjectType, bool bCheckRecipientAddress, ref string sMessage)
        {
            DataSet oDs = null;
            if (CAccessGateway.Query(oTools, ref oDs, ref sMessage,
                "SELECT LOGIN_NAME, DENY_EXT_MAIL, EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME IN ($1::citext, $2::citext)", sFromLogin ?? string.Empty, sToLogin ?? string.Empty) != 1)
                return -1;
            foreach (DataRow oRow in oDs.Tables[0].Rows)
            {
                bool bSender = string.Equals(oRow["LOGIN_NAME"].ToString(), sFromLogin, StringComparison.OrdinalIgnoreCase);
                bool bRecipient = string.Equals(oRow["LOGIN_NAME"].ToString(), sToLogin, StringComparison.OrdinalIgnoreCase);
                if (bSender && oRow["DENY_EXT_MAIL"] != DBNull.Value && oTools.ConvertToInt(oRow["DENY_EXT_MAIL"].ToString()) == 1)
                {
                    sMessage = "External mail is not allowed for " + sFromLogin + " (object type " + iObjectType.ToString() + ").";
                    return 0;
                }
                if (bRecipient && bCheckRecipientAddress && oRow["EXT_MAIL_ID"].ToString().Trim().Length == 0)
                {
                    sMessage = sToLogin + " has no external mail address.";
                    return 0;
                }
            }
            if (bCheckRecipientAddress && oDs.Tables[0].Select("LOGIN_NAME=" + "'" + (sToLogin ?? string.Empty).Replace("'", "''") + "'").Length == 0)
            {
                sMessage = "There is no user " + sToLogin + ".";
                return 0;
            }
            return 1;
        }

        private static string Value(DataRow oRow, string sColumn)
        {
            if (!oRow.Table.Columns.Contains(sColumn) || oRow[sColumn] == DBNull.Value)
                return string.Empty;
            return oRow[sColumn].ToString().Trim();
        }

        private static int YesNo(string sValue)
        {
            string s = sValue.Trim().ToUpperInvariant();
            return (s == "YES" || s == "Y" || s == "1" || s == "TRUE") ? 1 : 0;
        }

        private static object DateValue(string sValue)
        {
            DateTime dt;
            if (sValue.Length > 0 && (DateTime.TryParse(sValue, out dt) || DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)))
                return dt.Date;
            return null;
        }

        #endregion
    }
}
