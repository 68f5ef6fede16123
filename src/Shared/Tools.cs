using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// The session object every form receives: the login, the program's settings (the SYS_CONFIG
    /// row), message and number helpers, and file helpers. The data members (connection,
    /// GetData, ExecuteSQL, counters, logs) are in Tools.Data.cs.
    /// </summary>
    public partial class Tools
    {
        /// <summary>Return values of the tools' calls.</summary>
        public enum ReturnValues
        {
            sSucess = 1
        }

        private DataRow oSettings;
        private bool bSettingsRead;
        private int? iDecimalPlaceForPercentage;
        private int? iUseCommaNumericValues;
        private string sUserName;
        private bool? bAdminGroup;
        private string sSessionToken;
        private ShowObj oShowObj;

        /// <summary>A session for the login and database named in the program's settings.</summary>
        public Tools()
            : this(ConfigurationManager.ConnectionStrings["Masters"] != null ? ConfigurationManager.ConnectionStrings["Masters"].ConnectionString : string.Empty,
                   ConfigurationManager.AppSettings["LoginName"] ?? string.Empty)
        {
        }

        #region Settings

        /// <summary>
        /// The program's settings row (SYS_CONFIG), read once per session. Null when the table
        /// has no row or cannot be read; the failure is written to the error log.
        /// </summary>
        private DataRow Settings
        {
            get
            {
                if (!bSettingsRead)
                {
                    bSettingsRead = true;
                    DataSet oDs = new DataSet();
                    string sErr = string.Empty;
                    string[] saSQL = new string[] { "*, SELECT * FROM SYS_CONFIG" };
                    if (GetData(Native, saSQL, ref oDs, ref sErr) == 1 && oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                        oSettings = oDs.Tables[0].Rows[0];
                    else
                    {
                        try { ErrorLog(sErr, "The program settings (SYS_CONFIG) could not be read. " + sErr, "Settings", "Tools", "Shared"); }
                        catch { }
                    }
                }
                return oSettings;
            }
        }

        /// <summary>
        /// Runs one statement of the shared classes (PostgreSQL SQL) with its values as parameters
        /// $1, $2, ... on the program's connection: 1 with the rows (none for statements without a
        /// result), or -1 with the error.
        /// </summary>
        internal int RunParameterised(string sSql, ref DataTable roRows, ref string rsErr, params object[] aValues)
        {
            DataTable oRows = null;
            int iRet = Run(ref rsErr, () => oRows = db.QueryPg(sSql, aValues));
            if (iRet == 1)
                roRows = oRows ?? new DataTable();
            return iRet;
        }

        /// <summary>
        /// Runs several statements of the shared classes (PostgreSQL SQL, each with its values as
        /// parameters $1, $2, ...) in one transaction on the program's connection: 1, or -1 with the
        /// error when any failed (then none of them is kept).
        /// </summary>
        internal int ExecuteParameterised(ref string rsErr, params KeyValuePair<string, object[]>[] aStatements)
        {
            return Run(ref rsErr, () =>
            {
                db.BeginTransaction();
                foreach (KeyValuePair<string, object[]> oStatement in aStatements)
                    db.QueryPg(oStatement.Key, oStatement.Value ?? new object[0]);
                db.Commit();
            });
        }

        /// <summary>An integer setting; 0 when the row, the column or the value is missing.</summary>
        private int SettingInt(string sColumn)
        {
            DataRow oRow = Settings;
            if (oRow == null || !oRow.Table.Columns.Contains(sColumn))
                return 0;
            return ConvertToInt(oRow[sColumn].ToString());
        }

        private string SettingText(string sColumn)
        {
            DataRow oRow = Settings;
            if (oRow == null || !oRow.Table.Columns.Contains(sColumn))
                return string.Empty;
            return oRow[sColumn].ToString().Trim();
        }

        /// <summary>1 when parts are integrated (SYS_CONFIG.INTEGRATE_PART).</summary>
        public int IntegratePart { get { return SettingInt("INTEGRATE_PART"); } }

        /// <summary>1 when the product structure (BOM) is integrated.</summary>
        public int IntegrateBOM { get { return SettingInt("INTEGRATE_BOM"); } }

        /// <summary>1 when the certification records (CRMS) are integrated.</summary>
        public int IntegrateCertification { get { return SettingInt("INTEGRATE_CERTIFICATION"); } }

        /// <summary>1 when ideation (the blog) is integrated.</summary>
        public int IntegrateBlog { get { return SettingInt("INTEGRATE_BLOG"); } }

        /// <summary>1 when the dashboard is integrated.</summary>
        public int IntegrateDashboard { get { return SettingInt("INTEGRATE_DASHBOARD"); } }

        /// <summary>1 when factory orders are integrated.</summary>
        public int IntegrateFactoryOrder { get { return SettingInt("INTEGRATE_FACTORY_ORDER"); } }

        /// <summary>1 when the file-sync drive is integrated; user and group changes are then passed on to it.</summary>
        public int IntegrateWrenchDrive { get { return SettingInt("INTEGRATE_DRIVE"); } }

        /// <summary>Decimal places of percentage values; the general settings set it when saved.</summary>
        public int DecimalPlaceForPercentage
        {
            get { return iDecimalPlaceForPercentage ?? SettingInt("DECIMAL_FOR_PERCENTAG_VALUES"); }
            set { iDecimalPlaceForPercentage = value; }
        }

        /// <summary>1 when numbers are shown with thousands separators; the general settings set it when saved.</summary>
        public int UseCommaNumericValuesGlobal
        {
            get { return iUseCommaNumericValues ?? SettingInt("USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES"); }
            set { iUseCommaNumericValues = value; }
        }

        /// <summary>The SQL dialect of the database the statements are written in.</summary>
        public Enumerators.ControlData.DatabaseType DB_Type
        {
            get { return Enumerators.ControlData.DatabaseType.SqlServer; }
        }

        /// <summary>Date format of the user's culture.</summary>
        public string sLocalDateFormat
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }

        /// <summary>Date and time format of the user's culture.</summary>
        public string sLocalDateTimeFormat
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; }
        }

        /// <summary>Folder of the program.</summary>
        public string ApplicationPath
        {
            get { return Application.StartupPath; }
        }

        /// <summary>The user's local data folder of the program (icon cache and the like).</summary>
        public string LocalUserAppDataPath
        {
            get { return Application.LocalUserAppDataPath; }
        }

        #endregion

        #region Login

        /// <summary>The display name of the login (USER_MSTR.USER_NAME); the login name when it has none.</summary>
        public string UserName
        {
            get
            {
                if (sUserName == null)
                {
                    DataTable oRows = null;
                    string sErr = string.Empty;
                    if (RunParameterised("SELECT USER_NAME FROM USER_MSTR WHERE LOGIN_NAME = $1", ref oRows, ref sErr, LoginName ?? string.Empty) == 1
                        && oRows.Rows.Count > 0 && oRows.Rows[0]["USER_NAME"].ToString().Trim().Length > 0)
                        sUserName = oRows.Rows[0]["USER_NAME"].ToString().Trim();
                    else
                        return LoginName;
                }
                return sUserName;
            }
        }

        /// <summary>True when the login belongs to an administrators' group (USER_GROUP_MSTR.IS_ADMIN = 1).</summary>
        public bool bAdminGroupUser
        {
            get
            {
                if (bAdminGroup == null)
                {
                    DataTable oRows = null;
                    string sErr = string.Empty;
                    if (RunParameterised("SELECT COUNT(*) AS ICOUNT FROM USERS_IN_GROUP UG INNER JOIN USER_GROUP_MSTR GM ON GM.GROUP_CODE = UG.GROUP_CODE "
                        + "WHERE UPPER(UG.LOGIN_NAME) = UPPER($1) AND GM.IS_ADMIN = 1", ref oRows, ref sErr, LoginName ?? string.Empty) != 1 || oRows.Rows.Count == 0)
                        return false;
                    bAdminGroup = ConvertToInt(oRows.Rows[0]["ICOUNT"].ToString()) > 0;
                }
                return bAdminGroup.Value;
            }
        }

        /// <summary>Session token the web API requests carry.</summary>
        public string sToken
        {
            get
            {
                if (sSessionToken == null)
                    sSessionToken = LoginName + ":" + Guid.NewGuid().ToString("N");
                return sSessionToken;
            }
        }

        /// <summary>
        /// Starts a new session after the web API refused the token: a new token replaces the old
        /// one, and is also given back in rsToken. Returns 1.
        /// </summary>
        public int Relogin(ref string rsToken)
        {
            sSessionToken = LoginName + ":" + Guid.NewGuid().ToString("N");
            rsToken = sSessionToken;
            return (int)ReturnValues.sSucess;
        }

        /// <summary>Set by the enable-users dialog when it enabled at least one user.</summary>
        public bool BUserEnabled { get; set; }

        /// <summary>Set by the message dialog when the user chose to disable users despite the warning.</summary>
        public bool BIgnoreDisableWarning { get; set; }

        /// <summary>Passes user and cache changes on to the other parts of the product.</summary>
        public ShowObj oIShowObj
        {
            get
            {
                if (oShowObj == null)
                {
                    Tools oThis = this;
                    oShowObj = new ShowObj(ref oThis);
                }
                return oShowObj;
            }
        }

        #endregion

        #region Messages

        /// <summary>
        /// The text of a message in the user's language. The program ships one language, so the
        /// text given is the text shown; lMessageID and bIsError identify the message.
        /// </summary>
        public string GetMessage(string sMessage, long lMessageID, bool bIsError = false)
        {
            return sMessage ?? string.Empty;
        }

        /// <summary>GetMessage for messages identified by an enumeration value.</summary>
        public string GetMessage(string sMessage, Enum eMessageID, bool bIsError = false)
        {
            return GetMessage(sMessage, Convert.ToInt64(eMessageID, CultureInfo.InvariantCulture), bIsError);
        }

        /// <summary>Applies the texts of the user's language to a form (see CGuiApi.CustomiseUI).</summary>
        public void Localize(Form oForm, Enumerators.FormID eFormID)
        {
            string sErr = string.Empty;
            CGuiApi.ApplyLanguage(oForm, ref sErr);
        }

        /// <summary>
        /// Shows a progress text in the status bar of the active window and the wait cursor; with
        /// no text the status bar is cleared and the cursor restored.
        /// </summary>
        public void Msg(string sMessage)
        {
            Cursor.Current = Cursors.WaitCursor;
            SetStatusText(sMessage ?? string.Empty);
        }

        public void Msg()
        {
            SetStatusText(string.Empty);
            Cursor.Current = Cursors.Default;
        }

        private static void SetStatusText(string sText)
        {
            Form oForm = Form.ActiveForm;
            while (oForm != null && oForm.MdiParent != null)
                oForm = oForm.MdiParent;
            if (oForm == null)
                return;
            foreach (Control oControl in oForm.Controls)
            {
                StatusStrip oStatus = oControl as StatusStrip;
                if (oStatus != null && oStatus.Items.Count > 0)
                {
                    oStatus.Items[0].Text = sText;
                    oStatus.Refresh();
                    return;
                }
            }
        }

        /// <summary>Opens the program's help file (&lt;ApplicationName&gt;.chm in the program folder).</summary>
        public void ShowHelp_Event()
        {
            string sHelpFile = Path.Combine(ApplicationPath, ApplicationName + ".chm");
            if (File.Exists(sHelpFile))
                Help.ShowHelp(Form.ActiveForm, sHelpFile);
            else
                MessageBox.Show("The help file " + sHelpFile + " was not found.", ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Values

        /// <summary>The integer in the text: 0 for empty or non-numeric text, whole part of a decimal.</summary>
        public int ConvertToInt(string sValue)
        {
            if (sValue == null)
                return 0;
            int iValue;
            if (int.TryParse(sValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                return iValue;
            decimal dValue;
            if (decimal.TryParse(sValue.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dValue)
                && dValue >= int.MinValue && dValue <= int.MaxValue)
                return (int)decimal.Truncate(dValue);
            return 0;
        }

        /// <summary>The text repeated iCount times.</summary>
        public string GetString(string sText, int iCount)
        {
            if (string.IsNullOrEmpty(sText) || iCount <= 0)
                return string.Empty;
            return new System.Text.StringBuilder(sText.Length * iCount).Insert(0, sText, iCount).ToString();
        }

        /// <summary>True when the text is a number.</summary>
        public static bool IsNumeric(string sValue)
        {
            double dValue;
            return !string.IsNullOrWhiteSpace(sValue)
                && double.TryParse(sValue.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
        }

        /// <summary>
        /// KeyPress filter that lets through only digits, editing keys and, when bAllowDecimal is
        /// true, one decimal separator.
        /// </summary>
        public static void AllowOnlyNumbersOnKeyPress(object sender, KeyPressEventArgs e, bool bAllowDecimal)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            string sSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            TextBoxBase oBox = sender as TextBoxBase;
            if (bAllowDecimal && e.KeyChar.ToString() == sSeparator && (oBox == null || !oBox.Text.Contains(sSeparator)))
                return;
            e.Handled = true;
        }

        /// <summary>
        /// Adds the input check to every text box in the container: quote characters and control
        /// characters other than the editing keys are refused. The names of the boxes checked are
        /// appended to rsTracker, separated by ';'.
        /// </summary>
        public static void AddValidateKeyPressHandler(Control oContainer, ref string rsTracker)
        {
            if (oContainer == null)
                return;
            foreach (Control oControl in oContainer.Controls)
            {
                if (oControl is TextBoxBase)
                {
                    oControl.KeyPress -= ValidateKeyPress;
                    oControl.KeyPress += ValidateKeyPress;
                    rsTracker = (rsTracker ?? string.Empty) + oControl.Name + ";";
                }
                else if (oControl.HasChildren)
                    AddValidateKeyPressHandler(oControl, ref rsTracker);
            }
        }

        private static void ValidateKeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == '\'' || c == '"' || (char.IsControl(c) && c != '\b' && c != '\r' && c != (char)1 && c != (char)3 && c != (char)22 && c != (char)24 && c != (char)26))
                e.Handled = true;
        }

        #endregion

        #region Files

        /// <summary>True when the file can be opened for writing (it is not open in another program).</summary>
        public bool CanWrite(string sFileName, ref string rsErr)
        {
            try
            {
                using (FileStream oStream = new FileStream(sFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 1 when a file of lSize (bytes, or MB when bSizeInMB) is within the allowed upload size
        /// (SYS_CONFIG.MAXIMUM_ALLOWED_FILE_SIZE in MB, 48 MB when not set); -1 with the message
        /// otherwise.
        /// </summary>
        public int CheckFileSizeExceedsAllowedSize(long lSize, bool bSizeInMB, ref string rsMessage)
        {
            int iAllowedMB = SettingInt("MAXIMUM_ALLOWED_FILE_SIZE");
            if (iAllowedMB <= 0)
                iAllowedMB = 48;
            decimal dSizeMB = bSizeInMB ? lSize : lSize / (1024m * 1024m);
            if (dSizeMB > iAllowedMB)
            {
                rsMessage = "The file size (" + dSizeMB.ToString("0.##", CultureInfo.CurrentCulture) + " MB) exceeds the allowed size of " + iAllowedMB + " MB.";
                return -1;
            }
            return (int)ReturnValues.sSucess;
        }

        /// <summary>
        /// The server's shared setup folder (SYS_CONFIG.SERVER_SHARED_PATH) and the machine it is
        /// on. Returns 1, or -1 with the error when the folder is not configured.
        /// </summary>
        public int GetServerMachineName(ref string rsServerName, ref string rsPath, ref string rsErr)
        {
            string sPath = SettingText("SERVER_SHARED_PATH");
            if (sPath.Length == 0)
            {
                rsErr = "The server's shared folder (SERVER_SHARED_PATH) is not set in the program settings.";
                return -1;
            }
            rsPath = sPath.TrimEnd('\\', '/');
            if (rsPath.StartsWith("\\\\"))
            {
                string sHost = rsPath.Substring(2);
                int iEnd = sHost.IndexOfAny(new char[] { '\\', '/' });
                rsServerName = iEnd < 0 ? sHost : sHost.Substring(0, iEnd);
            }
            else
                rsServerName = Environment.MachineName;
            return (int)ReturnValues.sSucess;
        }

        /// <summary>The size of a file in bytes and as text (KB/MB). Returns 1, or -1 when it cannot be read.</summary>
        public int GetFileSizes(string sPath, ref long rlSize, ref string rsSize)
        {
            try
            {
                FileInfo oFile = new FileInfo(sPath);
                if (!oFile.Exists)
                {
                    rsSize = "The file " + sPath + " was not found.";
                    return -1;
                }
                rlSize = oFile.Length;
                rsSize = rlSize >= 1024 * 1024 ? (rlSize / (1024d * 1024d)).ToString("0.##", CultureInfo.CurrentCulture) + " MB"
                    : (rlSize / 1024d).ToString("0.##", CultureInfo.CurrentCulture) + " KB";
                return (int)ReturnValues.sSucess;
            }
            catch (Exception ex)
            {
                rsSize = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Copies a file from the server folder to the local path, replacing a local copy, and gives
        /// it the attributes in oFileAttributes when that is a FileAttributes value. 1, or -1 with the error.
        /// </summary>
        public int GetFile(string sSourcePath, string sTargetPath, object oFileAttributes, ref string rsErr)
        {
            try
            {
                File.Copy(sSourcePath, sTargetPath, true);
                if (oFileAttributes is FileAttributes)
                    File.SetAttributes(sTargetPath, (FileAttributes)oFileAttributes);
                return (int)ReturnValues.sSucess;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        #endregion
    }
}
