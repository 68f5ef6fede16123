using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WSecurity;

namespace Search
{
    /// <summary>
    /// Common search of the list forms: keeps each user's recent search texts per list (a small
    /// file per list under the user's local application data), and the look-ups that let the user
    /// pick rows of a master table (customers, vendors, users, genealogy levels, ...).
    /// A look-up returns 1 with the picked rows in Tables[0] of the data set (an empty table when
    /// cancelled, and bOKButton false), or -1 with the error text when the rows cannot be read.
    /// </summary>
    public class CommomSearch
    {
        /// <summary>Lists whose search texts are kept; the value names the history file.</summary>
        public enum SearhModule
        {
            ACTIONPOINT = 1, ACTIVITY, APP_REQ_CODEs, ASSOCIATION_PURPOSE, BOARD, BOM_GROUP, BOM_USAGE, CALENDER,
            CHANGEREQUEST, CHECKLIST, CLASS, COMMENTMASTER, CONFIGURABLE_REPORT_TEMPLATE, CONVERSION_TYPES,
            CRCATEGORY, CUSTOM_REPORT_TEMPLATE, CauseCodeLIST, Customer, DISCIPLINE, FILE_TYPE,
            Internal_Status_Codes, LifeCycleStatusMaster, MANUFACTURER, MASTERSTYPEOFACTION, MS_SUB_DOC_TYPE_LIST,
            PARTTYPE, PROJECT_TYPE, ProjectPosition, REV_SERIES, SERVER, SOURCEMASTER, SYSTEM, TEMPLATE_MASTER,
            TransmittalTemaplateSearch, UNITOFMEASUREMENTMASTER, USER, Vendor, WAttribute_Master, eChecklistSearch,
            ePrintPurpose, frmApprovalList
        }

        /// <summary>Further lists, cast to SearhModule by their callers.</summary>
        public enum SearhModuleType
        {
            SHAPEMASTER = 101
        }

        private const int MAX_SEARCH_ENTRIES = 10;

        private Shared.Tools oTools;

        /// <summary>True when the last look-up was closed with OK.</summary>
        public bool bOKButton = false;

        /// <summary>Genealogy look-ups: true lets any level be picked, false only the lowest levels.</summary>
        public bool bShowAllGen = false;

        public CommomSearch(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        #region Search history

        /// <summary>Puts the saved search texts of the list into the combo's drop-down.</summary>
        public void FillSearchCombo(ToolStripComboBox tsCombo, SearhModule eModule)
        {
            try
            {
                string sText = tsCombo.Text;
                int iStart = tsCombo.SelectionStart, iLength = tsCombo.SelectionLength;
                tsCombo.Items.Clear();
                foreach (string sEntry in ReadHistory(eModule))
                    tsCombo.Items.Add(sEntry);
                tsCombo.Text = sText;
                // Setting the text selects all of it; the caret goes back where it was, so that
                // lists refilling the history while the user types keep the typed text.
                tsCombo.Select(iStart, iLength);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "FillSearchCombo", "CommomSearch", "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// Saves the combo's text at the top of the list's search history (once, newest first, at
        /// most MAX_SEARCH_ENTRIES) and refills the drop-down. Empty text is not saved.
        /// </summary>
        public void SaveSearchCombo(ToolStripComboBox tsCombo, SearhModule eModule)
        {
            try
            {
                string sText = tsCombo.Text.Trim();
                if (sText.Length == 0) return;
                List<string> oEntries = ReadHistory(eModule);
                oEntries.RemoveAll(s => string.Equals(s, sText, StringComparison.OrdinalIgnoreCase));
                oEntries.Insert(0, sText);
                if (oEntries.Count > MAX_SEARCH_ENTRIES)
                    oEntries.RemoveRange(MAX_SEARCH_ENTRIES, oEntries.Count - MAX_SEARCH_ENTRIES);
                string sFile = HistoryFile(eModule);
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                File.WriteAllLines(sFile, oEntries.ToArray(), Encoding.UTF8);
                FillSearchCombo(tsCombo, eModule);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "SaveSearchCombo", "CommomSearch", "Search"); }
                catch { }
            }
        }

        private List<string> ReadHistory(SearhModule eModule)
        {
            List<string> oEntries = new List<string>();
            string sFile = HistoryFile(eModule);
            if (File.Exists(sFile))
            {
                foreach (string sLine in File.ReadAllLines(sFile, Encoding.UTF8))
                    if (sLine.Trim().Length > 0) oEntries.Add(sLine);
            }
            return oEntries;
        }

        private string HistoryFile(SearhModule eModule)
        {
            string sLogin = Convert.ToString(oTools.LoginName);
            foreach (char c in Path.GetInvalidFileNameChars())
                sLogin = sLogin.Replace(c, '_');
            return Path.Combine(Path.Combine(Path.Combine(Convert.ToString(oTools.LocalUserAppDataPath), "SearchHistory"), sLogin),
                ((int)eModule).ToString() + ".txt");
        }

        #endregion

        #region Look-ups of master tables

        public int Get_Customer(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Customers", "*, SELECT ORIGIN_ID, ORIGIN_CODE AS CUSTOMER_CODE, ORIGIN_NAME AS NAME FROM ORIGIN WHERE ORIGIN = 0 AND ORIGIN_CODE <> '##@#@' ORDER BY ORIGIN_CODE",
                new string[] { "CUSTOMER_CODE", "NAME" }, new string[] { "Code", "Name" }, false, null, null, ref rDs, ref rsErr);
        }

        public int Get_Vendor(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Vendors", "*, SELECT ORIGIN_ID, ORIGIN_CODE AS VENDOR_CODE, ORIGIN_NAME AS VENDOR_NAME FROM ORIGIN WHERE ORIGIN = 1 AND ORIGIN_CODE <> '##@#@' ORDER BY ORIGIN_CODE",
                new string[] { "VENDOR_CODE", "VENDOR_NAME" }, new string[] { "Code", "Name" }, true, null, null, ref rDs, ref rsErr);
        }

        public int Get_OtherUnit(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Other Units", "*, SELECT ORIGIN_ID, OTHER_UNIT_CODE, OTHER_UNIT_NAME FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE <> '##@#@' ORDER BY OTHER_UNIT_CODE",
                new string[] { "OTHER_UNIT_CODE", "OTHER_UNIT_NAME" }, new string[] { "Code", "Name" }, false, null, null, ref rDs, ref rsErr);
        }

        /// <summary>iFindType 1 picks one discipline, any other value several.</summary>
        public int Get_Discipline(ref DataSet rDs, int iFindType, ref string rsErr)
        {
            return Pick("Disciplines", "*, SELECT ORIGIN_ID, DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR WHERE DISPLN_CODE <> '##@#@' ORDER BY DISPLN_CODE",
                new string[] { "DISPLN_CODE", "DISPLN_NAME" }, new string[] { "Code", "Name" }, iFindType != 1, null, null, ref rDs, ref rsErr);
        }

        public int Get_ApprovalRequest(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Approval Requirement Codes", "*, SELECT APR_REQ_CODE, APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_CODE",
                new string[] { "APR_REQ_CODE", "APR_REQ_DESC" }, new string[] { "Code", "Description" }, false, null, null, ref rDs, ref rsErr);
        }

        public int Get_ApprovalStatus(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Approval Status Codes", "*, SELECT APP_STAT_ID, APP_STAT_CODE, DESCRIPTION FROM APPROV_STAT_MSTR ORDER BY APP_STAT_CODE",
                new string[] { "APP_STAT_CODE", "DESCRIPTION" }, new string[] { "Code", "Description" }, false, null, null, ref rDs, ref rsErr);
        }

        public int Get_Part_Group(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Systems", "*, SELECT GROUP_ID, GROUP_CODE, GROUP_DESC FROM PART_GROUP_MSTR ORDER BY GROUP_CODE",
                new string[] { "GROUP_CODE", "GROUP_DESC" }, new string[] { "Code", "Description" }, false, null, null, ref rDs, ref rsErr);
        }

        public int Get_ProjectArea(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Project Areas", "*, SELECT ORD_AREA_ID, AREA_CODE, AREA_DESCRIPTION FROM ORDER_AREA ORDER BY AREA_CODE",
                new string[] { "AREA_CODE", "AREA_DESCRIPTION" }, new string[] { "Code", "Description" }, false, null, null, ref rDs, ref rsErr);
        }

        /// <summary>Picks user groups (several).</summary>
        public int Get_SelectGroups(ref DataSet rDs, ref string rsErr)
        {
            return Pick("User Groups", "*, SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC",
                new string[] { "GROUP_CODE", "GROUP_DESC" }, new string[] { "Group Code", "Group" }, true, null, null, ref rDs, ref rsErr);
        }

        /// <summary>Picks one member of a user group (LOGIN_NAME, USER_NAME, GROUP_CODE, GROUP_DESC).</summary>
        public int Get_GroupUsers(ref DataSet rDs, ref string rsErr)
        {
            return Pick("Users", "*, SELECT UM.LOGIN_NAME, UM.USER_NAME, UG.GROUP_CODE, GM.GROUP_DESC FROM USERS_IN_GROUP UG " +
                "INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = UG.LOGIN_NAME LEFT JOIN USER_GROUP_MSTR GM ON GM.GROUP_CODE = UG.GROUP_CODE " +
                "WHERE COALESCE(UM.USERDISABLED, 0) = 0 ORDER BY UM.USER_NAME, GM.GROUP_DESC",
                new string[] { "USER_NAME", "LOGIN_NAME", "GROUP_DESC" }, new string[] { "User Name", "Login Name", "Group" }, false, null, null, ref rDs, ref rsErr);
        }

        /// <summary>
        /// Picks projects. With bIsFiltered only the ORDER_IDs in sFilterIDs (comma list) are
        /// offered.
        /// </summary>
        public int Get_Order(ref DataSet rDs, bool bIsFiltered, ref string rsErr, string sFilterIDs, bool bMultiSelect)
        {
            string sSql = "*, SELECT ORDER_ID, ORDER_NO, ORDER_DESCRIPTION FROM ORDER_MASTER";
            if (bIsFiltered)
                sSql += " WHERE ORDER_ID IN (" + SqlText.IntList(sFilterIDs) + ")";
            return Pick("Projects", sSql + " ORDER BY ORDER_NO",
                new string[] { "ORDER_NO", "ORDER_DESCRIPTION" }, new string[] { "Project No", "Description" }, bMultiSelect, null, null, ref rDs, ref rsErr);
        }

        /// <summary>
        /// Picks project types. rsSelectedIDs (comma list of ORDER_TYPE_IDs) is ticked at the
        /// start and holds the picked ids after OK.
        /// </summary>
        public int Get_OrderType(ref DataSet rDs, ref string rsSelectedIDs, ref string rsErr, bool bMultiSelect)
        {
            int iRet = Pick("Project Types", "*, SELECT ORDER_TYPE_ID, ORDER_TYPE_DESC FROM ORDER_TYPE_MSTR ORDER BY ORDER_TYPE_DESC",
                new string[] { "ORDER_TYPE_DESC" }, new string[] { "Project Type" }, bMultiSelect, "ORDER_TYPE_ID", SplitKeys(rsSelectedIDs), ref rDs, ref rsErr);
            if (iRet == 1 && bOKButton)
                rsSelectedIDs = JoinColumn(rDs.Tables[0], "ORDER_TYPE_ID", false);
            return iRet;
        }

        /// <summary>
        /// Picks transmittal types. rsTransTypeIDs ('TR','SB') is ticked at the start and holds
        /// the picked codes after OK. sCategories is a comma list of CATEGORY values to offer; a
        /// negative value offers every category. On cancel rDs is set to null.
        /// </summary>
        public int Get_TransType(ref DataSet rDs, ref string rsTransTypeIDs, ref string rsErr, bool bMultiSelect, string sCategories)
        {
            string sSql = "*, SELECT TRANS_TYPE_ID, TRANS_CODE, TRANS_DESC FROM TRANSMITTAL_TYPE_MSTR";
            int iCategory;
            if (!(int.TryParse(sCategories, out iCategory) && iCategory < 0))
                sSql += " WHERE CATEGORY IN (" + SqlText.IntList(sCategories) + ")";
            List<string> oKeys = new List<string>();
            foreach (string sKey in SplitKeys(rsTransTypeIDs))
                oKeys.Add(sKey.Trim('\''));
            int iRet = Pick("Transmittal Types", sSql + " ORDER BY TRANS_CODE",
                new string[] { "TRANS_CODE", "TRANS_DESC" }, new string[] { "Code", "Description" }, bMultiSelect, "TRANS_CODE", oKeys, ref rDs, ref rsErr);
            if (iRet == 1 && !bOKButton)
                rDs = null;
            else if (iRet == 1)
                rsTransTypeIDs = JoinColumn(rDs.Tables[0], "TRANS_CODE", true);
            return iRet;
        }

        /// <summary>
        /// Picks life cycle statuses. iRevSeriesID and iStatusType narrow the list (-1 for any);
        /// life cycle statuses serve every object type, so iObjectType does not narrow it.
        /// </summary>
        public int Get_LifeCycleStatus(int iRevSeriesID, int iObjectType, int iStatusType, ref DataSet rDs, ref string rsErr, bool bMultiSelect)
        {
            rsErr = string.Empty;
            DataTable dtRows = ReadParameterised("SELECT STATUS_ID, STATUS_CODE, STATUS_DESC FROM LIFECYCLE_STATUS_MASTER "
                + "WHERE ($1 < 0 OR REV_SERIES_ID = $1) AND ($2 < 0 OR STATUS_TYPE = $2) ORDER BY STATUS_CODE", ref rsErr, iRevSeriesID, iStatusType);
            return Pick("Life Cycle Status", dtRows, new string[] { "STATUS_CODE", "STATUS_DESC" }, new string[] { "Code", "Description" },
                bMultiSelect, null, null, ref rDs);
        }

        #endregion

        #region Genealogy

        /// <summary>
        /// Picks a genealogy level of the object. riGenoKey is the level shown first and the
        /// picked level after OK; rdtGenealogy holds that level's row. 1 = picked, 0 = cancelled,
        /// -1 = error.
        /// </summary>
        public int Get_Genealogy(Shared.Enumerators.Objects eObject, ref int riGenoKey, ref DataTable rdtGenealogy, ref string rsErr, bool bMultiSelect)
        {
            string sKeys = string.Empty;
            return PickGenealogy(eObject, false, ref riGenoKey, ref sKeys, ref rdtGenealogy, ref rsErr, bMultiSelect);
        }

        /// <summary>
        /// As above; with bIsFiltered only the GENO_KEYs in rsGenKeys (comma list) are offered.
        /// After OK rsGenKeys holds the picked key.
        /// </summary>
        public int Get_Genealogy(Shared.Enumerators.Objects eObject, bool bIsFiltered, ref int riGenoKey, ref string rsGenKeys, ref DataTable rdtGenealogy, ref string rsErr)
        {
            return PickGenealogy(eObject, bIsFiltered, ref riGenoKey, ref rsGenKeys, ref rdtGenealogy, ref rsErr, false);
        }

        private int PickGenealogy(Shared.Enumerators.Objects eObject, bool bIsFiltered, ref int riGenoKey, ref string rsGenKeys, ref DataTable rdtGenealogy, ref string rsErr, bool bMultiSelect)
        {
            rsErr = string.Empty;
            bOKButton = false;
            string sSql = "SELECT GENO_KEY, PARENT_GENO_KEY, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, GENEALOGY_STRING, GEN_STR_DISP_STYLE_CODE "
                + "FROM GENEALOGY WHERE OBJECT = $1 AND LEVEL_NUMBER >= 0" + (bIsFiltered ? " AND GENO_KEY = ANY($2)" : string.Empty);
            DataTable dtLevels = bIsFiltered ? ReadParameterised(sSql + " ORDER BY GENEALOGY_STRING", ref rsErr, (int)eObject, SqlText.IntArray(rsGenKeys))
                : ReadParameterised(sSql + " ORDER BY GENEALOGY_STRING", ref rsErr, (int)eObject);
            if (dtLevels == null) return -1;

            DataTable dtOffered = dtLevels;
            if (!bShowAllGen)
            {
                HashSet<string> oParents = new HashSet<string>();
                foreach (DataRow oRow in dtLevels.Rows)
                    oParents.Add(Convert.ToString(oRow["PARENT_GENO_KEY"]));
                dtOffered = dtLevels.Clone();
                foreach (DataRow oRow in dtLevels.Rows)
                    if (!oParents.Contains(Convert.ToString(oRow["GENO_KEY"]))) dtOffered.ImportRow(oRow);
            }

            List<string> oPreselected = new List<string>();
            if (riGenoKey > 0) oPreselected.Add(riGenoKey.ToString());
            DataTable dtPicked = ShowPicker("Genealogy", dtOffered, new string[] { "GENEALOGY_STRING", "LEVEL_DESCRIPTION" },
                new string[] { "Genealogy", "Level" }, bMultiSelect, "GENO_KEY", oPreselected);

            if (dtPicked != null && dtPicked.Rows.Count > 0)
            {
                riGenoKey = Convert.ToInt32(dtPicked.Rows[0]["GENO_KEY"]);
                rsGenKeys = JoinColumn(dtPicked, "GENO_KEY", false);
                rdtGenealogy = dtPicked;
                return 1;
            }
            // Cancelled: the table holds the level the caller already had, if any.
            rdtGenealogy = dtLevels.Clone();
            foreach (DataRow oRow in dtLevels.Select("GENO_KEY = " + riGenoKey.ToString()))
                rdtGenealogy.ImportRow(oRow);
            return 0;
        }

        #endregion

        #region Users

        /// <summary>
        /// Ticks users in and out of the set in rDs.Tables[0] (LOGIN_NAME rows). After OK the
        /// table holds every row with ROW_STATUS: A added, D removed, and the rows kept with
        /// their status ('O' when they had none). Only enabled users are offered unless
        /// bShowDisabledUsers; with sGroupCode only that group's members. 1 = OK, 0 = cancelled
        /// (rDs is then null), -1 = error.
        /// </summary>
        public int Get_SelectUsers(ref DataSet rDs, ref string rsErr, bool bShowDisabledUsers, string sGroupCode)
        {
            int iRet = SelectUsers(ref rDs, ref rsErr, bShowDisabledUsers, sGroupCode);
            if (iRet == 0) rDs = null;
            return iRet;
        }

        /// <summary>
        /// As above for the recipients of a message: riSelectionType 1 picks users. On cancel
        /// rDs is left as it was and 0 is returned.
        /// </summary>
        public int Get_SelectUsers(ref DataSet rDs, ref string rsErr, ref int riSelectionType)
        {
            if (riSelectionType != 1)
            {
                rsErr = "Selection type " + riSelectionType.ToString() + " is not supported.";
                return -1;
            }
            return SelectUsers(ref rDs, ref rsErr, false, null);
        }

        private int SelectUsers(ref DataSet rDs, ref string rsErr, bool bShowDisabledUsers, string sGroupCode)
        {
            rsErr = string.Empty;
            bOKButton = false;
            string sSql = "SELECT UM.LOGIN_NAME, UM.USER_NAME FROM USER_MSTR UM WHERE COALESCE(UM.IS_DELETED, 0) = 0";
            if (!bShowDisabledUsers)
                sSql += " AND COALESCE(UM.USERDISABLED, 0) = 0";
            if (sGroupCode != null)
                sSql += " AND UM.LOGIN_NAME IN (SELECT UG.LOGIN_NAME FROM USERS_IN_GROUP UG WHERE UG.GROUP_CODE = $1::integer)";
            DataTable dtUsers = sGroupCode != null ? ReadParameterised(sSql + " ORDER BY UM.USER_NAME", ref rsErr, sGroupCode)
                : ReadParameterised(sSql + " ORDER BY UM.USER_NAME", ref rsErr);
            if (dtUsers == null) return -1;

            DataTable dtCurrent = (rDs != null && rDs.Tables.Count > 0) ? rDs.Tables[0] : null;
            List<string> oChosen = new List<string>();
            if (dtCurrent != null && dtCurrent.Columns.Contains("LOGIN_NAME"))
            {
                foreach (DataRow oRow in dtCurrent.Rows)
                    if (!dtCurrent.Columns.Contains("ROW_STATUS") || Convert.ToString(oRow["ROW_STATUS"]) != "D")
                        oChosen.Add(Convert.ToString(oRow["LOGIN_NAME"]).Trim());
            }

            DataTable dtPicked = ShowPicker("Select Users", dtUsers, new string[] { "USER_NAME", "LOGIN_NAME" },
                new string[] { "User Name", "Login Name" }, true, "LOGIN_NAME", oChosen);
            if (dtPicked == null) return 0;

            DataSet oDsResult = new DataSet();
            DataTable dtResult = dtCurrent != null ? dtCurrent.Copy() : new DataTable();
            oDsResult.Tables.Add(dtResult);
            ApplyUserSelection(dtResult, dtPicked, -1);
            rDs = oDsResult;
            return 1;
        }

        /// <summary>
        /// Marks dtUsers against the picked users: rows no longer picked become 'D' (rows that
        /// were only added are dropped), picked rows marked 'D' come back with ROW_STATUS_ORG (or
        /// 'O'), newly picked users are added as 'A' with USER_TYPE iUserType when iUserType >= 0.
        /// </summary>
        internal static void ApplyUserSelection(DataTable dtUsers, DataTable dtPicked, int iUserType)
        {
            if (!dtUsers.Columns.Contains("LOGIN_NAME")) dtUsers.Columns.Add("LOGIN_NAME", typeof(string));
            if (!dtUsers.Columns.Contains("USER_NAME")) dtUsers.Columns.Add("USER_NAME", typeof(string));
            if (!dtUsers.Columns.Contains("ROW_STATUS")) dtUsers.Columns.Add("ROW_STATUS", typeof(string));

            Dictionary<string, DataRow> oPicked = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow oRow in dtPicked.Rows)
                oPicked[Convert.ToString(oRow["LOGIN_NAME"]).Trim()] = oRow;

            HashSet<string> oPresent = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = dtUsers.Rows.Count - 1; i >= 0; i--)
            {
                DataRow oRow = dtUsers.Rows[i];
                string sLogin = Convert.ToString(oRow["LOGIN_NAME"]).Trim();
                string sStatus = Convert.ToString(oRow["ROW_STATUS"]);
                oPresent.Add(sLogin);
                if (oPicked.ContainsKey(sLogin))
                {
                    if (sStatus == "D")
                    {
                        string sOriginal = dtUsers.Columns.Contains("ROW_STATUS_ORG") ? Convert.ToString(oRow["ROW_STATUS_ORG"]) : string.Empty;
                        oRow["ROW_STATUS"] = sOriginal.Length > 0 ? sOriginal : "O";
                    }
                    else if (sStatus.Length == 0)
                        oRow["ROW_STATUS"] = "O";
                }
                else if (sStatus == "A")
                    dtUsers.Rows.RemoveAt(i);
                else
                    oRow["ROW_STATUS"] = "D";
            }

            foreach (KeyValuePair<string, DataRow> oPair in oPicked)
            {
                if (oPresent.Contains(oPair.Key)) continue;
                DataRow oNew = dtUsers.NewRow();
                oNew["LOGIN_NAME"] = oPair.Key;
                oNew["USER_NAME"] = oPair.Value["USER_NAME"];
                oNew["ROW_STATUS"] = "A";
                if (iUserType >= 0 && dtUsers.Columns.Contains("USER_TYPE"))
                    oNew["USER_TYPE"] = iUserType;
                dtUsers.Rows.Add(oNew);
            }
        }

        #endregion

        #region Helpers

        /// <summary>Runs one SELECT (with the "*," prefix); null and rsErr on failure.</summary>
        internal DataTable Read(string sSql, ref string rsErr)
        {
            DataSet oDs = new DataSet();
            string[] sSQLs = new string[] { sSql };
            if (oTools.GetData(oTools.Native, sSQLs, ref oDs, ref rsErr) != 1 || oDs == null || oDs.Tables.Count == 0)
            {
                if (rsErr == null || rsErr.Length == 0) rsErr = "The list could not be read.";
                return null;
            }
            return oDs.Tables[0];
        }

        /// <summary>Runs a PostgreSQL SELECT with its values as parameters; its rows, or null with the error.</summary>
        internal DataTable ReadParameterised(string sPgSql, ref string rsErr, params object[] aValues)
        {
            DataTable dtRows = null;
            if (oTools.RunParameterised(sPgSql, ref dtRows, ref rsErr, aValues) != 1 || dtRows == null)
            {
                if (rsErr == null || rsErr.Length == 0) rsErr = "The list could not be read.";
                return null;
            }
            return dtRows;
        }

        private int Pick(string sTitle, string sSql, string[] sColumns, string[] sCaptions, bool bMultiSelect, string sKeyColumn,
            ICollection<string> oPreselected, ref DataSet rDs, ref string rsErr)
        {
            rsErr = string.Empty;
            return Pick(sTitle, Read(sSql, ref rsErr), sColumns, sCaptions, bMultiSelect, sKeyColumn, oPreselected, ref rDs);
        }

        /// <summary>Offers the rows read (null: reading failed, -1) in the picker; rDs gets the picked rows.</summary>
        private int Pick(string sTitle, DataTable dtRows, string[] sColumns, string[] sCaptions, bool bMultiSelect, string sKeyColumn,
            ICollection<string> oPreselected, ref DataSet rDs)
        {
            bOKButton = false;
            if (dtRows == null) return -1;
            DataTable dtPicked = ShowPicker(sTitle, dtRows, sColumns, sCaptions, bMultiSelect, sKeyColumn, oPreselected);
            rDs = new DataSet();
            rDs.Tables.Add(dtPicked ?? dtRows.Clone());
            return 1;
        }

        /// <summary>Shows the picker; the picked rows after OK, null when cancelled.</summary>
        private DataTable ShowPicker(string sTitle, DataTable dtRows, string[] sColumns, string[] sCaptions, bool bMultiSelect,
            string sKeyColumn, ICollection<string> oPreselected)
        {
            using (frmSearchList oForm = new frmSearchList())
            {
                oForm.SetRows(sTitle, dtRows, sColumns, sCaptions, bMultiSelect, sKeyColumn, oPreselected);
                bOKButton = oForm.ShowDialog() == DialogResult.OK;
                return bOKButton ? oForm.GetSelectedTable() : null;
            }
        }

        private static List<string> SplitKeys(string sKeys)
        {
            List<string> oKeys = new List<string>();
            foreach (string sKey in (sKeys ?? string.Empty).Split(','))
                if (sKey.Trim().Length > 0) oKeys.Add(sKey.Trim());
            return oKeys;
        }

        private static string JoinColumn(DataTable dt, string sColumn, bool bQuoted)
        {
            List<string> oValues = new List<string>();
            foreach (DataRow oRow in dt.Rows)
            {
                string sValue = Convert.ToString(oRow[sColumn]);
                oValues.Add(bQuoted ? "'" + sValue.Replace("'", "''") + "'" : sValue);
            }
            return string.Join(",", oValues.ToArray());
        }

        #endregion
    }
}
