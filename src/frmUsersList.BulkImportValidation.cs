/*
 * Checks an imported user table row by row before a bulk save, writing each row's problems into
 * its ERROR cell. Reference data is loaded once up front: login and SMS settings, custom attribute
 * definitions with their LOV entries, groups, origins, calendars, servers, existing initials and
 * Windows logins, and the NVARCHAR limits of USER_MSTR. For non-ADMIN users with origin
 * administration on, it also loads the origins they may use. The loop then reads each known column
 * into a local and runs the checks in a fixed order, because later steps read ids resolved
 * earlier. It writes resolved ids back into the row and passes the row's custom attributes to
 * cCustomProperties for validation. Form state such as oDsUserDetails, iStrongPwd,
 * bEmailMandatory, iEnableOriginAdministration and bUserNeedsUpdation is read or set along the
 * way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using Shared;
using WBizLogics;
using WMsg;
using System.IO.Compression;
using System.Drawing;
using System.Drawing.Imaging;
using WrenchBlog;
using System.Text.RegularExpressions;
using Nucleus_GateWay;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Validates every row of the imported user table (oDsCommon.Tables[0]) and writes the
        /// row's errors, joined by commas, into its ERROR column. It also fills the lookup columns
        /// LOGIN_ID, ORIGIN_ID, GROUP_ID, SERVER_ID, CALENDAR_ID and ORIGIN_ID_INT for use by the
        /// later save. The table must already have an ERROR column, since each failing row writes
        /// to it. If a step throws, the exception is logged and thrown on to the caller, so a
        /// partly validated table is not imported. sError is never written here.
        /// </summary>
        private void ValidateDataForBulkImportUsers(int iLicenseType, ref DataSet oDsCommon, ref string sError)
        {
            // Holds the current row's error text. The text is emptied after being written to
            // ERROR, which happens whenever it is non-empty, so each row starts with no errors
            // from the row before it.
            string tMessage = string.Empty;
            // Receives the message text from each data call and from ValidateOriginWiselicence.
            // Every call overwrites it, so it only reflects the latest call and is never collected
            // on its own.
            string sMessage = string.Empty;
            int iRow = 0;
            int i = 0;
            // Stays -1 until some row's origin type resolves. For example, if the first row's type
            // is unknown, that row's origin-name lookup filters on ORIGIN_TYPE = -1 instead of a
            // real type id.
            int iOriginType = -1;
            // Reset to -1 for every row. It becomes positive only when the row's login already
            // exists and updating is allowed. The custom-attribute step uses it to choose between
            // the user's own record and the origin category definition.
            int iLoginId = 0;
            // Origin code of the matched existing login. It is not reset per row, but it is only
            // compared when iLoginId is positive. Both values are set together in the same row, so
            // a value left over from another row is never compared.
            string sOriginCode = string.Empty;
            // This is local to the call, so each import asks the update question again and
            // overwrites the form field bUserNeedsUpdation with the new answer.
            bool bUserNeedsUpdationMsgPresented = false;
            // Stays a DataSet with no tables unless the origin list call succeeds. The origin
            // checks below test Tables.Count first, so with no tables no origin-wise restriction
            // applies.
            DataSet DsOriginWise = new DataSet();
            // Set to -1 before each parse of the cost text. TryParse puts 0 in it when the text
            // cannot be read as a decimal.
            decimal dCost = Decimal.MinusOne;
            string Col7 = string.Empty;
            string col8 = string.Empty;
            string col10 = string.Empty;
            int iProcessId = 1;
            string col4 = string.Empty;
            string col5 = string.Empty;
            string col6 = string.Empty;
            string col9 = string.Empty;
            string col11 = string.Empty;
            string colIP = string.Empty;
            string colCal = string.Empty;
            string colDS = string.Empty;
            string colSDD = string.Empty;
            string colCT = string.Empty;
            string colWF = string.Empty;
            string colVIP = string.Empty;
            string colUD = string.Empty;
            string colAEM = string.Empty;
            string colAUA = string.Empty;
            string colEPS = string.Empty;
            string colSPF = string.Empty;
            string colLSD = string.Empty;
            string colDCOP = string.Empty;
            string colWUN = string.Empty;
            string colDMI = string.Empty;
            string colSFI = string.Empty;
            string colPwd = string.Empty;
            string colDSMS = string.Empty;
            // Sized in the try block to the number of sheet rows, so there is one slot for each
            // row that carries an initial.
            string[] AllInitials;
            string countryCode = string.Empty;
            string mobile = string.Empty;

            Regex regEmail;
            Match mEmail;

            // Both receive parsed dates only to prove that the text converts. The parsed values
            // are not written back into the row.
            DateTime dtWithFrom; DateTime dt;
            DataSet DsOrigins = new DataSet();
            DataSet DsIP = new DataSet();
            DataSet DsWindowsAuth = new DataSet();
            // Shared result of most DataTable.Select lookups. Each check sets it to null before
            // querying, so a match left by an earlier check is not mistaken for its own.
            DataRow[] rows = null;
            // Holds matches from the DsOrigins LOGIN table for the row's login name. When the row
            // becomes an update, the first match supplies LOGIN_ID and ORIGIN_CODE.
            DataRow[] drLogin = null;

            DataSet DsUsers = new DataSet();
            // Holds matches from the initials lookup in DsIP for the current row.
            DataRow[] drCostCentre = null;

            // Holds the INFORMATION_SCHEMA row for one USER_MSTR column while that column's length
            // limit is checked. It is reset to null before each lookup.
            DataRow[] drCstm = null;
            // Reused by every length check. Each check parses it again from its own schema row
            // before comparing, so one column's limit is never applied to another column.
            int iMaxlen = 0;
            // Both login flags start at 0 and only become 1 from the stored user details. Without
            // those details, the e-mail and mobile uniqueness checks for login do not run.
            int iEnableLoginWithEmail;
            int iEnableLoginWithMobile;
            iEnableLoginWithEmail = 0;
            iEnableLoginWithMobile = 0;
            // Left at 0 when the setting is absent, which skips the SMS mobile uniqueness checks
            // for every row.
            int iSMSEnabled;
            iSMSEnabled = 0;

            try
            {
                // oDsUserDetails is read right after this call. Its Tables[1] later serves as the
                // list of existing users for the e-mail and mobile uniqueness checks.
                GetUserDetails();
                GetStrongPasswordDetails();
                // Tables[2] is read once Table[0] has rows, so GetUserDetails is expected to
                // return at least three tables. If the SMS table is missing, this throws before
                // any row is checked.
                if (oDsUserDetails != null && oDsUserDetails.Tables.Count > 0 && oDsUserDetails.Tables[0].Rows.Count > 0)
                {
                    // TryParse leaves the flag at 0 when the stored value is not a whole number,
                    // which switches that login option off for the checks below.
                    int.TryParse(oDsUserDetails.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_EMAIL"].ToString(), out iEnableLoginWithEmail);
                    int.TryParse(oDsUserDetails.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_MOBILE_NO"].ToString(), out iEnableLoginWithMobile);
                    int.TryParse(oDsUserDetails.Tables[2].Rows[0]["ALLOW_SMS"].ToString(), out iSMSEnabled);
                }
                string sLogList = string.Empty;
                DataSet dsSave = new DataSet();
                // One cCustomProperties instance is used for two jobs: first to get the schema of
                // the save tables, then once per row to validate that row's custom attributes.
                cCustomProperties oCustomObject = new cCustomProperties(ref oTools);
                NucleusEnumerators.ReturnCode_Nucleus retCode = (NucleusEnumerators.ReturnCode_Nucleus)(-1);
                // dsSave receives the tables INPUT_MAIN and INPUT_PROPERTIES. Each row fills them,
                // has them validated, and clears them again before the next row.
                retCode = oCustomObject.GetSchemaSaveCustomProperties(ref dsSave, ref sLogList);

                // Each array element holds one query, and the tables of DsUsers come back in the
                // same order as the queries.
                string[] params1 = new string[2];
                // Only attributes with a FIELD_NAME are kept, because FIELD_NAME is the key each
                // property row is later sent under as CHAR_FIELD.
                params1[0] = "*,SELECT DISTINCT DOM.CODE,OBJ_TYPE_ID,CHAR_NAME ,CM.CHAR_ID, CM.DATA_TYPE,CM.FIELD_SIZE, CM.DECIMAL_SIZE, CM.IS_MANDATORY, CM.LOV_TYPE, CM.DEFAULT_VALUE,COT.FIELD_NAME ,CL.CLASS_ID  FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL  " +
"INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CL.OBJ_TYPE_ID  " +
"INNER JOIN CUSTOM_CLASS_CHAR_MSTR CLC  ON CL.CLASS_ID=CLC.CLASS_ID " +
"INNER JOIN CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID=CM.CHAR_ID " +
"INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 " +
" WHERE CL.OBJ_TYPE=20" +
" AND COT.FIELD_NAME IS NOT NULL " +
" ORDER BY DOM.CODE,CHAR_NAME";
                params1[1] = "*,SELECT LOGIN_ID,LOGIN_NAME FROM USER_MSTR";
                // The first query returns the custom attributes linked to user-master object type
                // 20, keyed by origin code (CODE). The second returns existing logins into
                // DsUsers.Tables[1]. Later code only reads Tables[0].
                int retVal = oTools.GetData(oTools.Native, params1, ref DsUsers, ref sMessage);

                // When these queries fail, the user sees M_5866 and the method returns before any
                // row is checked, so no ERROR value is written at all.
                if (retVal != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.ReturnCodeSuccess)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_5866"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // These columns are added when missing so that resolved ids can be written back
                // into each row for the save step.
                if (!oDsCommon.Tables[0].Columns.Contains("LOGIN_ID"))
                    oDsCommon.Tables[0].Columns.Add("LOGIN_ID", typeof(int));
                // ORIGIN_ID is added as a string because it later receives a one-letter type code.
                // The other added columns hold integer ids.
                if (!oDsCommon.Tables[0].Columns.Contains("ORIGIN_ID"))
                    oDsCommon.Tables[0].Columns.Add("ORIGIN_ID", typeof(string));
                if (!oDsCommon.Tables[0].Columns.Contains("GROUP_ID"))
                    oDsCommon.Tables[0].Columns.Add("GROUP_ID", typeof(int));
                if (!oDsCommon.Tables[0].Columns.Contains("SERVER_ID"))
                    oDsCommon.Tables[0].Columns.Add("SERVER_ID", typeof(int));
                if (!oDsCommon.Tables[0].Columns.Contains("CALENDAR_ID"))
                    oDsCommon.Tables[0].Columns.Add("CALENDAR_ID", typeof(int));
                if (!oDsCommon.Tables[0].Columns.Contains("ORIGIN_ID_INT"))
                    oDsCommon.Tables[0].Columns.Add("ORIGIN_ID_INT", typeof(int));

                // GetMasterDetails fills DsOrigins with the named tables read later: LOGIN for
                // existing logins, IP for groups, IN for origin types, IO for origin names, IM for
                // calendars and IL for servers.
                GetMasterDetails(ref DsOrigins, ref sMessage, false);
                // DsIP.Tables[0] lists existing INITIAL values with their LOGIN_NAME. It is used
                // to refuse an initial that another user already holds.
                GetInitials(ref DsIP, ref sMessage);
                // DsWindowsAuth.Tables[0] holds existing WINDOWS_USER_NAME and DOMAIN_MACID pairs
                // per LOGIN_NAME. The Windows-authentication clash check near the end of the loop
                // reads it.
                GetWindowAuthenticationList(ref DsWindowsAuth, ref sMessage);
                // This array collects the initials used within the sheet so that duplicates across
                // rows can be detected.
                AllInitials = new string[oDsCommon.Tables[0].Rows.Count];

                string[] paramsBulk = new string[1];
                DataSet dsBulkCustomAttributesList = new DataSet();
                // Loads every LOV entry of every custom class and attribute at once. The per-row
                // lookup can then match a typed display text to its LOV_ID without another query.
                paramsBulk[0] = "*,SELECT CLM.LOV_ID,CCM.CLASS_ID,CLM.CHAR_ID,CLM.LOV_VALUE, CLM.LOV_DISPLAY" +
                    " FROM CUSTOM_LOV_MSTR CLM INNER JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID=CLM.CHAR_ID" +
                    " INNER JOIN CUSTOM_CLASS_MSTR CCM ON CCM.CLASS_ID=CLM.CLASS_ID ";
                retVal = oTools.GetData(oTools.Native, paramsBulk, ref dsBulkCustomAttributesList, ref sMessage);
                // A failed LOV query throws here. The outer catch logs it and throws it on, so the
                // import stops before any row is checked.
                if (retVal == (int)NucleusEnumerators.ReturnCode_Nucleus.ReturnCodeFailure) throw (new Exception(sMessage));
                string[] paramsTblFields = new string[1];
                DataSet dsTabTblFields = new DataSet();
                // Fetches the maximum lengths of the NVARCHAR columns in USER_MSTR, used by the
                // length checks below. The check for a column is skipped when that column has no
                // entry, or when this query returns nothing.
                paramsTblFields[0] = " *, SELECT COLUMN_NAME,CHARACTER_MAXIMUM_LENGTH FROM " +
                      " INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'USER_MSTR'" +
                      " AND DATA_TYPE = 'NVARCHAR'";
                retVal = oTools.GetData(oTools.Native, paramsTblFields, ref dsTabTblFields, ref sMessage);

                // Origin-wise filtering is skipped for ADMIN. For other users, the origins they
                // may use are fetched so that rows outside them can be refused.
                if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
                {
                    cWebAPI oAPI = new cWebAPI(ref oTools);
                    cUtilities oUtility = new cUtilities(ref oTools);
                    Nucleus_GateWay.Utilities.DataRequest dataRequest = new Nucleus_GateWay.Utilities.DataRequest();
                    Nucleus_GateWay.Utilities.DataResponse dataResponse = new Nucleus_GateWay.Utilities.DataResponse();
                    // The request carries the session token and two properties: whether
                    // origin-wise filtering applies, with the current setting as its value, and
                    // the module whose origins are wanted. The property names are sent exactly as
                    // spelled.
                    dataRequest.Token = oTools.sToken;
                    dataRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();
                    dataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty { PROPERTY = "ORGIN_WISE_FILTER_REQUIRED", PROPERTY_VALUE = iEnableOriginAdministration });
                    dataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty { PROPERTY = "ORIGIN_PROPERTIES", PROPERTY_VALUE = (int)Shared.NucleusEnumerators.Nucleus_Module.MASTERS });
                    // Posts the request to the Master/GetOriginList endpoint and reads the reply
                    // as a DataResponse.
                    dataResponse = oAPI.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", dataRequest);

                    if (dataResponse != null)
                    {
                        // An empty token in the reply means the session has expired. The client
                        // logs in again and repeats the request once.
                        if (dataResponse.Token.ToString().Length == 0)
                        {
                            string sReloginMessage = string.Empty;
                            // If logging in again fails, the reply with the empty token is kept
                            // and is judged by the status check that follows.
                            if (oTools.Relogin(ref sReloginMessage) == (int)NucleusEnumerators.ReturnCode_Nucleus.ReturnCodeSuccess)
                            {
                                dataRequest.Token = oTools.sToken;
                                dataResponse = oAPI.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", dataRequest);
                            }
                        }
                    }
                    // A missing reply is taken like a failed one: the rows are still checked.
                    if (dataResponse != null && dataResponse.ProcessDetails[0].ProcessStatus == (int)NucleusEnumerators.ProcessStatus.Succeed)
                    {
                        // The converted set is expected to supply Tables[0] with ORIGIN_CODE for
                        // origin names and Tables[1] with ORIGIN_DESCRIPTION for origin types, as
                        // the checks below read them.
                        DsOriginWise = oAPI.ConvertDataListToDataSet(dataResponse.DataList);
                    }
                }

                // Every per-row field is reset at the start of the loop, so values from the
                // previous row never leak into this one.
                for (iRow = 0; iRow < oDsCommon.Tables[0].Rows.Count; iRow++)
                {
                    // Per-row flags showing whether the origin type and the origin name were found
                    // in the allowed lists. Both start false for every row.
                    bool bInOriginWise = false;
                    bool bIOriginWise = false;
                    Col7 = string.Empty;
                    col8 = string.Empty;
                    col9 = string.Empty;
                    col10 = string.Empty;
                    col4 = string.Empty;
                    col5 = string.Empty;
                    col6 = string.Empty;
                    col11 = string.Empty;
                    colIP = string.Empty;
                    colCal = string.Empty;
                    colDS = string.Empty;
                    colSDD = string.Empty;
                    colCT = string.Empty;
                    colWF = string.Empty;
                    colVIP = string.Empty;
                    colUD = string.Empty;
                    colAEM = string.Empty;
                    colAUA = string.Empty;
                    colEPS = string.Empty;
                    colSPF = string.Empty;
                    colLSD = string.Empty;
                    colDCOP = string.Empty;
                    mobile = string.Empty;
                    countryCode = string.Empty;
                    iLoginId = -1;
                    rows = null;

                    colWUN = string.Empty;
                    colDMI = string.Empty;
                    colDSMS = string.Empty;
                    colSFI = string.Empty;
                    colPwd = string.Empty;

                    drCostCentre = null;

                    // Every input column is optional. A missing column leaves its local empty, and
                    // the required-field checks below then report it.
                    // DataColumnCollection.Contains ignores case, so the header Mobile also
                    // matches a sheet column named MOBILE.
                    if (oDsCommon.Tables[0].Columns.Contains("ORIGIN_CODE"))
                    {
                        col4 = oDsCommon.Tables[0].Rows[iRow]["ORIGIN_CODE"].ToString();
                    }
                    if (oDsCommon.Tables[0].Columns.Contains("ORIGIN_NAME"))
                        col5 = oDsCommon.Tables[0].Rows[iRow]["ORIGIN_NAME"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("GROUP_CODE"))
                        col6 = oDsCommon.Tables[0].Rows[iRow]["GROUP_CODE"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("LOGIN_NAME"))
                        Col7 = oDsCommon.Tables[0].Rows[iRow]["LOGIN_NAME"].ToString().Trim();
                    if (oDsCommon.Tables[0].Columns.Contains("USER_NAME"))
                        col8 = oDsCommon.Tables[0].Rows[iRow]["USER_NAME"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DESIGNATION"))
                        col9 = oDsCommon.Tables[0].Rows[iRow]["DESIGNATION"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("INITIAL"))
                        colIP = oDsCommon.Tables[0].Rows[iRow]["INITIAL"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("EXT_MAIL_ID"))
                        col10 = oDsCommon.Tables[0].Rows[iRow]["EXT_MAIL_ID"].ToString();
                    // When both columns exist, EMAIL_ID wins over EXT_MAIL_ID because it is read
                    // last.
                    if (oDsCommon.Tables[0].Columns.Contains("EMAIL_ID"))
                        col10 = oDsCommon.Tables[0].Rows[iRow]["EMAIL_ID"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("Mobile"))
                        mobile = oDsCommon.Tables[0].Rows[iRow]["Mobile"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("COUNTRY_CODE"))
                        countryCode = oDsCommon.Tables[0].Rows[iRow]["COUNTRY_CODE"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("CALENDAR_ID"))
                        colCal = oDsCommon.Tables[0].Rows[iRow]["CALENDAR_ID"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DEFAULT_SERVER_ID"))
                        colDS = oDsCommon.Tables[0].Rows[iRow]["DEFAULT_SERVER_ID"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("COST_PER_HR"))
                    {
                        col11 = oDsCommon.Tables[0].Rows[iRow]["COST_PER_HR"].ToString();
                        // Parsed as a double only for the ceiling test. The later decimal parse
                        // uses col11, which was read before any capping.
                        double iValue = 0;
                        double.TryParse(col11, out iValue);
                        // A cost above this ceiling is capped at it in the row. Text that cannot
                        // be parsed reads as 0 and is left as it is.
                        if (iValue > 9999999999999.99999d)
                            oDsCommon.Tables[0].Rows[iRow]["COST_PER_HR"] = 9999999999999.99999;
                        // AcceptChanges on the whole table commits every pending edit, including
                        // the id columns written for earlier rows.
                        oDsCommon.Tables[0].AcceptChanges();
                    }
                    if (oDsCommon.Tables[0].Columns.Contains("VALID_FROM"))
                        colSDD = oDsCommon.Tables[0].Rows[iRow]["VALID_FROM"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("VALID_TO"))
                        colCT = oDsCommon.Tables[0].Rows[iRow]["VALID_TO"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("WITH_VALID_FROM"))
                        colWF = oDsCommon.Tables[0].Rows[iRow]["WITH_VALID_FROM"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("IS_VIP_USER"))
                        colVIP = oDsCommon.Tables[0].Rows[iRow]["IS_VIP_USER"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("USERDISABLED"))
                        colUD = oDsCommon.Tables[0].Rows[iRow]["USERDISABLED"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DENY_EXT_MAIL"))
                        colAEM = oDsCommon.Tables[0].Rows[iRow]["DENY_EXT_MAIL"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DENY_EXT_URL_ACCESS"))
                        colAUA = oDsCommon.Tables[0].Rows[iRow]["DENY_EXT_URL_ACCESS"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("Deny SMS Notification"))
                        colDSMS = oDsCommon.Tables[0].Rows[iRow]["Deny SMS Notification"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("ENABLE_PROJ_SECURITY"))
                        colEPS = oDsCommon.Tables[0].Rows[iRow]["ENABLE_PROJ_SECURITY"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("SHOW_PERSONAL_FOLDER_ONLY"))
                        colSPF = oDsCommon.Tables[0].Rows[iRow]["SHOW_PERSONAL_FOLDER_ONLY"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("LOG_ON_DEF_SVR_ONLY"))
                        colLSD = oDsCommon.Tables[0].Rows[iRow]["LOG_ON_DEF_SVR_ONLY"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DEFAULT_CHECK_OUT_PATH"))
                        colDCOP = oDsCommon.Tables[0].Rows[iRow]["DEFAULT_CHECK_OUT_PATH"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("SIGN_FILE_ID"))
                        colSFI = oDsCommon.Tables[0].Rows[iRow]["SIGN_FILE_ID"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("WINDOWS_USER_NAME"))
                        colWUN = oDsCommon.Tables[0].Rows[iRow]["WINDOWS_USER_NAME"].ToString();
                    if (oDsCommon.Tables[0].Columns.Contains("DOMAIN_MACID"))
                        colDMI = oDsCommon.Tables[0].Rows[iRow]["DOMAIN_MACID"].ToString().Trim();
                    if (oDsCommon.Tables[0].Columns.Contains("PASSWORD"))
                        colPwd = oDsCommon.Tables[0].Rows[iRow]["PASSWORD"].ToString().Trim();

                    // A return of -1 means the origin-wise licence check refused the row, and
                    // sMessage carries the reason that is added to the row's errors.
                    retVal = ValidateOriginWiselicence(Col7, col5, col4, iLicenseType, ref sMessage);
                    if (retVal == -1)
                    {
                        // Errors add up across all checks in a row. The first one starts the text
                        // and each later one is added after a comma.
                        if (tMessage.Length <= 0) tMessage = sMessage;
                        else tMessage = tMessage += "," + sMessage;
                    }

                    // The login-name checks form one if/else chain, so a row reports at most one
                    // login-name error: the first one that applies.
                    if (Col7.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9119");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9119");
                    }
                    else if (!(!Col7.Contains("@") && !Col7.Contains("\\") && Col7.Equals(oTools.CompileSQL(Col7))) || Col7.Contains(";"))
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_1871");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_1871");
                    }
                    else if (Col7.Length > 16)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9165");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9165");
                    }
                    else if (Col7.ToUpper().Trim() == ("WRENCH"))
                    {
                        // The reserved name WRENCH is refused whatever its case. If errors were
                        // already collected, the text added is M_9165 instead of this sentence.
                        if (tMessage.Length <= 0) tMessage =
                                "A user cannot be created with login name "+
                                "WRENCH. " +
                                "";
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9165");
                    }
                    else
                    {
                        // A login name that is found among the existing logins makes this row an
                        // update of that user rather than a new one. Col7 goes into the filter
                        // without CompileSQL, but the earlier branch has already rejected any name
                        // that CompileSQL would change.
                        drLogin = DsOrigins.Tables["LOGIN"].Select("LOGIN_NAME = '" + Col7 + "'");
                        if (drLogin.Length >= 1)
                        {
                            bool bDontAsk = false;
                            // A status equal to M_17665 or M_17666 marks this login as one that
                            // import may not update. It is refused without asking the user.
                            if (GetUserStatus(Col7) == MsgManager.GetMessage("M_17665") ||
                                GetUserStatus(Col7) == MsgManager.GetMessage("M_17666")) {
                                bDontAsk = true;
                            }
                            // The question about updating existing users is asked at most once per
                            // import. The answer stored in bUserNeedsUpdation then applies to
                            // every later row whose login already exists. Users whose status
                            // matches M_17665 or M_17666 skip the question and are refused for
                            // their own row only.
                            if (!bUserNeedsUpdationMsgPresented && !bDontAsk)
                            {
                                int iAddUserRight = 0;
                                WSecurity.CSecurity oSec = new WSecurity.CSecurity(ref oTools);
                                // Only a user who passes this Add-access security check is shown
                                // the question. For everyone else bUserNeedsUpdation becomes
                                // false, so existing logins are refused.
                                if (oSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.SECURITY, 88, oTools.LoginName,
                                     WSecurity.CSecurity.SecurityAccess.Add, ref sMessage)) iAddUserRight = 1;
                                if (iAddUserRight == 1)
                                {
                                    // Yes turns on updating existing users for the rest of this
                                    // import. No refuses every later row whose login already
                                    // exists.
                                    if (MessageBox.Show(MsgManager.GetMessage("M_9178"), oTools.ApplicationName,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        bUserNeedsUpdation = true;
                                    }
                                    else
                                    {
                                        bUserNeedsUpdation = false;
                                    }
                                }
                                else
                                {
                                    bUserNeedsUpdation = false;
                                }
                                bUserNeedsUpdationMsgPresented = true;
                            }

                            // Without permission or agreement to update, the existing user's
                            // status text becomes this row's error, so the row is not imported.
                            if (!bUserNeedsUpdation || bDontAsk)
                            {
                                string sMsgForUser = GetUserStatus(Col7);
                                if (tMessage.Length <= 0) tMessage = sMsgForUser;
                                else tMessage = tMessage += "," + sMsgForUser;
                            }
                            else
                            {
                                /* Checking for the unique values for each login Id*/
                                if (oDsUserDetails != null && oDsUserDetails.Tables.Count > 1 &&
                                    oDsUserDetails.Tables[1].Rows.Count > 0)
                                {
                                    if (iEnableLoginWithEmail == 1)
                                    {
                                        if (col10 != string.Empty && col10 != "")
                                        {
                                            rows = null;
                                            // For an update, duplicate checks leave out the user's
                                            // own login, so keeping the same e-mail does not count
                                            // as a clash.
                                            rows = oDsUserDetails.Tables[1].Select("EXT_MAIL_ID = '" + oTools.CompileSQL(col10.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "'");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9576"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9576");
                                            }
                                            rows = null;
                                            // This check is against other rows in the same sheet.
                                            rows = oDsCommon.Tables[0].Select((oDsCommon.Tables[0].Columns.Contains("EMAIL_ID") ? "EMAIL_ID" : "EXT_MAIL_ID") + " = '" + oTools.CompileSQL(col10.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "'");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9583"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9583");
                                            }
                                        }
                                    }
                                    // With mobile login on, the mobile must not be used by another
                                    // enabled user, must not be another user's login name, and
                                    // must not repeat in another row of the sheet.
                                    if (iEnableLoginWithMobile == 1)
                                    {
                                        if (mobile.Trim() != "")
                                        {
                                            rows = null;
                                            // Disabled users are left out, so their mobiles can be
                                            // reused. The database table stores the disabled flag
                                            // as 1, while the sheet stores it as the text 'Yes'.
                                            rows = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>1");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9577"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9577");
                                            }
                                            rows = null;
                                            // A mobile number equal to someone else's login name
                                            // is refused, because with mobile login enabled the
                                            // two could be confused at sign-in.
                                            rows = oDsUserDetails.Tables[1].Select("LOGIN_NAME = '" + oTools.CompileSQL(mobile) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>1");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9578"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9578");
                                            }
                                            rows = null;
                                            // This filter needs MOBILE, LOGIN_NAME and
                                            // USERDISABLED columns in the sheet. Without
                                            // USERDISABLED, Select throws and the outer catch ends
                                            // validation for all rows.
                                            rows = oDsCommon.Tables[0].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>'Yes'");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9584"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9584");
                                            }
                                        }
                                    }
                                    else if (iSMSEnabled == 1)
                                    {
                                        if (mobile != "")
                                        {
                                            rows = null;
                                            rows = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>1");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9577"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9577");
                                            }
                                            rows = null;
                                            rows = oDsCommon.Tables[0].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>'Yes'");
                                            if (rows != null && rows.Length != 0)
                                            {
                                                if (tMessage == string.Empty || tMessage.Length == 0)
                                                    tMessage = MsgManager.GetMessage("M_9584"); else
                                                    tMessage = tMessage + "," + MsgManager.GetMessage("M_9584");
                                            }
                                        }
                                    }
                                }
                                /*  Checking for unique values is ended here. */
                                iLoginId = oTools.ConvertToInt(drLogin[0]["LOGIN_ID"].ToString());
                                sOriginCode = drLogin[0]["ORIGIN_CODE"].ToString();
                                // A positive LOGIN_ID marks the row as an update of that existing
                                // user for the later save.
                                oDsCommon.Tables[0].Rows[iRow]["LOGIN_ID"] = iLoginId;
                            }
                        }
                        else
                        {
                            if (oDsUserDetails != null && oDsUserDetails.Tables.Count > 1 &&
                                 oDsUserDetails.Tables[1].Rows.Count > 0)
                            {
                                if (iEnableLoginWithEmail == 1)
                                {
                                    if (col10 != string.Empty && col10 != "")
                                    {
                                        rows = null;
                                        // A new user has no own record to leave out, so any
                                        // existing user with this e-mail, disabled or not, adds
                                        // M_9576.
                                        rows = oDsUserDetails.Tables[1].Select("EXT_MAIL_ID = '" + oTools.CompileSQL(col10.Trim()) + "'");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9576"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9576");
                                        }
                                        rows = null;
                                        // This in-sheet check only looks at an EXT_MAIL_ID column.
                                        // When the sheet has only EMAIL_ID, rows stays null and
                                        // nothing is added here.
                                        if (oDsCommon.Tables[0].Columns.Contains("EXT_MAIL_ID"))
                                            rows = oDsCommon.Tables[0].Select("EXT_MAIL_ID = '" + oTools.CompileSQL(col10.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "'");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9583"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9583");
                                        }
                                    }
                                }
                                if (iEnableLoginWithMobile == 1)
                                {
                                    if (mobile.Trim() != "")
                                    {
                                        rows = null;
                                        // A new user's mobile clashes only with enabled users, so
                                        // the numbers of disabled users can be reused.
                                        rows = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND USERDISABLED<>1");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9577"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9577");
                                        }
                                        rows = null;
                                        // An enabled user whose login name equals this mobile adds
                                        // M_9578, matching the same rule as on the update path.
                                        rows = oDsUserDetails.Tables[1].Select("LOGIN_NAME = '" + oTools.CompileSQL(mobile) + "' AND USERDISABLED<>1");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9578"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9578");
                                        }
                                        rows = null;
                                        if (oDsCommon.Tables[0].Columns.Contains("MOBILE"))
                                            rows = oDsCommon.Tables[0].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED <> 'Yes'");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9584"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9584");
                                        }
                                    }
                                    // This check sits outside the mobile test and runs even when
                                    // the row has no mobile, because it tests the login name and
                                    // not the mobile.
                                    rows = null;
                                    // For a new user, the login name must not equal an enabled
                                    // user's mobile, which is the reverse of the check above.
                                    rows = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(Col7) + "' AND USERDISABLED<>1");
                                    if (rows != null && rows.Length != 0)
                                    {
                                        if (tMessage == string.Empty || tMessage.Length == 0)
                                            tMessage = MsgManager.GetMessage("M_9579"); else
                                            tMessage = tMessage + "," + MsgManager.GetMessage("M_9579");
                                    }
                                }
                                // On the new-user path the SMS block is a separate if rather than
                                // an else-if, so it runs whether mobile login is on or off.
                                if (iSMSEnabled == 1)
                                {
                                    if (mobile != "")
                                    {
                                        rows = null;
                                        rows = oDsUserDetails.Tables[1].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>1");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9577"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9577");
                                        }
                                        rows = null;
                                        rows = oDsCommon.Tables[0].Select("MOBILE = '" + oTools.CompileSQL(mobile.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.ToString()) + "' AND USERDISABLED<>'Yes'");
                                        if (rows != null && rows.Length != 0)
                                        {
                                            if (tMessage == string.Empty || tMessage.Length == 0)
                                                tMessage = MsgManager.GetMessage("M_9584"); else
                                                tMessage = tMessage + "," + MsgManager.GetMessage("M_9584");
                                        }
                                    }
                                }
                            }
                            // LOGIN_ID 0 marks the row as a new user for the later save.
                            oDsCommon.Tables[0].Rows[iRow]["LOGIN_ID"] = 0;
                        }
                    }

                    // With strong passwords in force, a row needs either an e-mail or a password.
                    if (iStrongPwd == 1)
                    {
                        // For example, a blank e-mail with a blank password adds M6_37191, an
                        // e-mail with no password gets a generated one below, and a password that
                        // is given is left as it is.
                        if (col10 == "" && colPwd == "")
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_37191");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M6_37191");
                        }
                        else if (col10.ToString().Length > 0 && colPwd == "")
                        {
                            // When a strong password is required and an e-mail is given, a missing
                            // password is replaced with 8 characters taken from a random file
                            // name. A dot is turned into "a" so the value keeps the same length.
                            // The generated value only lives in this local variable, because
                            // nothing here writes it back into the row.
                            colPwd = Path.GetRandomFileName();
                            colPwd = colPwd.Substring(0, 8);
                            if (colPwd.Contains("."))
                            {
                                colPwd = colPwd.Replace(".", "a");
                            }
                        }
                    }

                    // User name is required and may not contain a semicolon. Only a name that
                    // passes both is compared with the USER_MSTR length limit.
                    if (col8.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9120");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9120");
                    }
                    else if (col8.Contains(";"))
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_1901");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_1901");
                    }
                    else
                    {
                        drCstm = null;
                        if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                            drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='USER_NAME'");
                        if (drCstm != null && drCstm.Length != 0)
                        {
                            // The length limit applies only when the schema reports one for the
                            // column.
                            if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                            {
                                int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                                if (col8.Length > iMaxlen)
                                {
                                    // With a limit of 100, a 101-character name adds "User Name "
                                    // followed by the M_9508 text and "(100)".
                                    if (tMessage.Length <= 0) tMessage = "User Name " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "User Name " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }


                    // A group is required. The sheet gives the group's description, not its code,
                    // which is why the lookup below matches on GROUP_DESC.
                    if (col6.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9123");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9123");
                    }
                    else
                    {
                        rows = null;
                        // The group must match a GROUP_DESC in DsOrigins "IP", and its GROUP_CODE
                        // is stored as GROUP_ID.
                        rows = DsOrigins.Tables["IP"].Select("GROUP_DESC = '" + oTools.CompileSQL(col6) + "'");
                        if (rows.Length < 1)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9124");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9124");
                        }
                        else
                        {
                            // GROUP_CODE of the first matching group is converted to an int and
                            // stored as the row's GROUP_ID.
                            oDsCommon.Tables[0].Rows[iRow]["GROUP_ID"] = oTools.ConvertToInt(rows[0]["GROUP_CODE"].ToString());
                        }
                    }

                    // Designation is required and is checked against the DESIGNATION column limit.
                    if (col9.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9125");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9125");
                    }
                    else
                    {
                        drCstm = null;
                        if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                            drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='DESIGNATION'");
                        if (drCstm != null && drCstm.Length != 0)
                        {
                            if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                            {
                                int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                                if (col9.Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Designation " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Designation " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }


                    // The ORIGIN_CODE column carries the origin type's description, such as
                    // Customer, which is matched against DESCR in table IN.
                    if (col4.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9126");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M_9126");
                    }
                    else
                    {
                        rows = null;
                        // The origin type is looked up by its description. Its ID becomes
                        // iOriginType, which the origin-name lookup below uses.
                        rows = DsOrigins.Tables["IN"].Select("DESCR = '" + oTools.CompileSQL(col4) + "'");
                        if (rows.Length < 1)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9127");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9127");
                        }
                        // Only a type that was found reaches this branch, so rows[0] is always
                        // present inside it.
                        if (rows.Length != 0)
                        {
                            // When origin-wise filtering is active, the type must also appear in
                            // the allowed list in Tables[1]. When the list is empty or missing,
                            // any known type is accepted.
                            if (DsOriginWise != null && DsOriginWise.Tables.Count > 0 && DsOriginWise.Tables[1].Rows.Count > 0)
                            {
                                for (int k = 0; k < DsOriginWise.Tables[1].Rows.Count; k++)
                                {
                                    // The comparison is exact and case-sensitive, so a sheet value
                                    // of internal does not match an allowed type of Internal.
                                    if (DsOriginWise.Tables[1].Rows[k]["ORIGIN_DESCRIPTION"].ToString() == col4)
                                    {
                                        bInOriginWise = true;
                                        break;
                                    }
                                }
                                if (!bInOriginWise)
                                {
                                    if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3716");
                                    else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3716");
                                }
                                else
                                {
                                    // iOriginType is declared outside the loop and only changes
                                    // when a type resolves. A row whose type fails keeps the
                                    // previous row's type for the name lookup.
                                    int.TryParse(rows[0]["ID"].ToString(), out iOriginType);
                                }
                            }
                            else
                            {
                                int.TryParse(rows[0]["ID"].ToString(), out iOriginType);
                            }

                        }
                    }

                    // Origin name is required. The same M6_3717 text is used both when the name is
                    // blank and when it lies outside the allowed origins.
                    if (col5.Length <= 0)
                    {
                        if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3717");
                        else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3717");
                    }
                    else
                    {
                        rows = null;
                        // The origin name must exist under the resolved origin type, so the same
                        // name under a different type does not match.
                        rows = DsOrigins.Tables["IO"].Select("ORIGIN_NAME = '" + oTools.CompileSQL(col5) + "' AND ORIGIN_TYPE = " + iOriginType.ToString());
                        if (rows.Length < 1)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9122");//Checking for proper origin name for specified origin.
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9122");
                        }
                        if (rows.Length != 0)
                        {
                            // Names are checked against Tables[0] of the allowed list. When that
                            // table is empty, any name found under the type is accepted.
                            if (DsOriginWise != null && DsOriginWise.Tables.Count > 0 && DsOriginWise.Tables[0].Rows.Count > 0)
                            {
                                for (int k = 0; k < DsOriginWise.Tables[0].Rows.Count; k++)
                                {
                                    // The allowed-origins table is compared on ORIGIN_CODE against
                                    // the sheet's origin name.
                                    if (DsOriginWise.Tables[0].Rows[k]["ORIGIN_CODE"].ToString() == col5)
                                    {
                                        bIOriginWise = true;
                                        break;
                                    }
                                }
                                if (!bIOriginWise)
                                {
                                    if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3717");
                                    else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3717");
                                }
                                else
                                {
                                    // ORIGIN_ID of the matching origin goes to ORIGIN_ID_INT. The
                                    // ORIGIN_ID column itself later receives the one-letter type
                                    // code.
                                    oDsCommon.Tables[0].Rows[iRow]["ORIGIN_ID_INT"] = oTools.ConvertToInt(rows[0]["ORIGIN_ID"].ToString());
                                }
                            }
                            else
                            {
                                oDsCommon.Tables[0].Rows[iRow]["ORIGIN_ID_INT"] = oTools.ConvertToInt(rows[0]["ORIGIN_ID"].ToString());
                            }

                        }
                    }
                    // Calendar is optional. The sheet's CALENDAR_ID column carries the calendar
                    // name. On a match the same cell is overwritten with the numeric id, which the
                    // save then reads.
                    if (colCal.Length > 0)
                    {
                        rows = null;
                        rows = DsOrigins.Tables["IM"].Select("CALENDAR_NAME = '" + oTools.CompileSQL(colCal) + "'");
                        if (rows.Length < 1)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9128");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9128");
                        }
                        else
                            oDsCommon.Tables[0].Rows[iRow]["CALENDAR_ID"] = oTools.ConvertToInt(rows[0]["CALENDAR_ID"].ToString());
                    }
                    // Default server is optional. Its description is read from DEFAULT_SERVER_ID,
                    // and the id of the matching server is stored in SERVER_ID.
                    if (colDS.Length > 0)
                    {
                        rows = null;
                        rows = DsOrigins.Tables["IL"].Select("SERVER_DESC = '" + oTools.CompileSQL(colDS) + "'");
                        if (rows.Length < 1)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9129");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9129");
                        }
                        else oDsCommon.Tables[0].Rows[iRow]["SERVER_ID"] = oTools.ConvertToInt(rows[0]["SERVER_ID"].ToString());
                    }
                    if (col10.Length > 0)
                    {
                        regEmail = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                        mEmail = regEmail.Match(col10);
                        // Regex.Match searches anywhere in the text, so any text containing
                        // something shaped like an e-mail passes. The check fails only when no
                        // such part is found at all.
                        if (!mEmail.Success && !mEmail.Value.Equals(col10))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_1845");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_1845");
                        }
                    }
                    // bEmailMandatory is form state. When it is set, every row needs an e-mail
                    // that is unique in the sheet and not held by an enabled, undeleted user.
                    if (bEmailMandatory)
                    {
                        if (col10.Length == 0)
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3721");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3721");
                        }
                        else
                        {
                            DataRow[] drEmailCheck = null;
                            // The e-mail must be unique within the sheet. A count above 1 means
                            // another row has the same address, because this row matches itself.
                            drEmailCheck = oDsCommon.Tables[0].Select((oDsCommon.Tables[0].Columns.Contains("EMAIL_ID") ? "EMAIL_ID" : "EXT_MAIL_ID") + "='" + oTools.CompileSQL(col10) + "'");
                            if (drEmailCheck != null && drEmailCheck.Length > 1)
                            {
                                if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3722");
                                else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3722");
                            }
                            else
                            {
                                string[] param2 = new string[1];
                                string tMsg = string.Empty;
                                DataSet DsExistMail = new DataSet();
                                // An enabled user who is not deleted and already has this e-mail
                                // causes the row to be refused.
                                param2[0] = string.Format("*, SELECT 1 FROM USER_MSTR WHERE (EXT_MAIL_ID ='" + oTools.CompileSQL(col10) + "' AND USERDISABLED =0) AND (EXT_MAIL_ID = '" + oTools.CompileSQL(col10) + "' AND IS_DELETED =0)");
                                // If this query fails, DsExistMail has no rows and no error is
                                // added for the e-mail.
                                retVal = oTools.GetData(oTools.Native, param2, ref DsExistMail, ref tMsg);

                                if (DsExistMail != null && DsExistMail.Tables.Count > 0 && DsExistMail.Tables[0].Rows.Count > 0)
                                {
                                    if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M6_3722"); //To chk Email if it is Existed in user Master
                                    else tMessage = tMessage += "," + MsgManager.GetMessage("M6_3722");
                                }
                            }
                        }
                    }

                    if (col11.Length > 0)
                    {
                        dCost = Decimal.MinusOne;
                        try
                        {
                            // TryParse does not throw, so this catch never adds M_9130. Cost text
                            // that cannot be parsed is accepted without an error.
                            decimal.TryParse(col11, out dCost);
                        }
                        catch
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9130");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9130");
                        }

                    }
                    // Convert.ToDateTime uses the current culture, so whether a given day/month
                    // order is accepted depends on the machine. Text it cannot read adds M_9131.
                    if (colSDD.Length > 0)
                    {
                        dt = default(DateTime);
                        try
                        {
                            dt = Convert.ToDateTime(colSDD);

                        }
                        catch
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9131");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9131");
                        }
                    }
                    // The end date follows the same rule and adds M_9132 when it cannot be read.
                    if (colCT.Length > 0)
                    {
                        dt = default(DateTime);
                        try
                        {
                            dt = Convert.ToDateTime(colCT);
                        }
                        catch
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9132");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9132");
                        }
                    }
                    // With Effect From only has to be readable. It is not compared with the start
                    // or end date.
                    if (colWF.Length > 0)
                    {
                        dtWithFrom = default(DateTime);
                        try
                        {
                            dtWithFrom = Convert.ToDateTime(colWF);
                        }
                        catch
                        {
                            if (tMessage.Length <= 0) tMessage = "Invalid Entry for 'With Effect From'";
                            else tMessage += ", Invalid Entry for 'With Effect From'";
                        }
                    }
                    // TryParse leaves DateTime.MinValue for unreadable text. So an unreadable
                    // start with a valid end passes this comparison, while a valid start with an
                    // unreadable end adds M_4421 as well as M_9132.
                    if (colSDD.Length > 0 && colCT.Length > 0)
                    {
                        DateTime dtStart, dtEnd;
                        dtStart = default(DateTime);
                        dtEnd = default(DateTime);
                        DateTime.TryParse(colSDD.ToString(), out dtStart);
                        DateTime.TryParse(colCT.ToString(), out dtEnd);

                        // Both dates are rewritten in a fixed en-US "yyyy/MM/dd HH:mm" form. This
                        // only changes the local copies, and an end date earlier than the start
                        // date is refused.
                        if (dtEnd >= dtStart)
                        {
                            colSDD = Convert.ToDateTime(dtStart.ToString()).ToString("yyyy/MM/dd HH:mm",
                                System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                            colCT = Convert.ToDateTime(dtEnd.ToString()).ToString("yyyy/MM/dd HH:mm",
                                System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                        }
                        else
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_4421");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_4421");
                        }
                    }
                    if (colVIP.Length > 0)
                    {
                        // Flag columns accept YES, NO, Yes and No exactly. Other spellings such as
                        // "yes" are refused.
                        if (!colVIP.Equals("YES") && !colVIP.Equals("NO") && !colVIP.Equals("Yes") && !colVIP.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9133");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9133");
                        }
                    }
                    // To disable a user who is the sole pending recipient of a workflow routing,
                    // the row's error text is replaced by M_17477, which drops any earlier errors
                    // for the row. A failed query adds no error. params1 is reused here, so its
                    // second query also runs again.
                    if (colUD == "Yes")
                    {
                        DataSet dsWFValidations = new DataSet();
                        // The query finds pending routings (STATUS 0, ROUTE_SUB_TYPE 2) sent to
                        // this login, joins them to enabled users, and keeps routing groups with
                        // at most one ROUTING_SUB_ID. Only the exact text Yes in USERDISABLED
                        // starts this check.
                        params1[0] = "*,SELECT WFRH.ROUTING_ID FROM WF_RUN_ROUTING_HISTORY WFRH" +
                            " INNER JOIN (SELECT WFRH.ROUTING_ID FROM WF_RUN_ROUTING_HISTORY WFRH WHERE" +
                            " WFRH.STATUS =0 AND WFRH.SENT_TO =N'" + oTools.CompileSQL(Col7) + "'" +
                            "AND WFRH.ROUTE_SUB_TYPE =2) WFRH1 ON WFRH1.ROUTING_ID =WFRH.ROUTING_ID" +
                            " INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = WFRH.SENT_TO AND UM.USERDISABLED" +
                            "  =0 GROUP BY WFRH.RUN_ID,WFRH.ROUTING_ID HAVING COUNT(WFRH.ROUTING_SUB_ID)<=1 ";
                        retVal = oTools.GetData(oTools.Native, params1, ref dsWFValidations, ref sMessage);
                        if (retVal == (int)NucleusEnumerators.ReturnCode_Nucleus.ReturnCodeSuccess)
                        {
                            if (dsWFValidations != null && dsWFValidations.Tables.Count > 0 && dsWFValidations.Tables[0].Rows.Count > 0)
                            {
                                // Errors from checks after this point are still added after
                                // M_17477.
                                tMessage = MsgManager.GetMessage("M_17477").ToString();
                            }
                        }
                    }
                    // Deny external mail and deny external URL access share the same YES/NO rule
                    // and the same M_9135 message.
                    if (colAEM.Length > 0)
                    {
                        if (!colAEM.Equals("YES") && !colAEM.Equals("NO") && !colAEM.Equals("Yes") && !colAEM.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9135");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9135");
                        }
                    }
                    if (colAUA.Length > 0)
                    {
                        if (!colAUA.Equals("YES") && !colAUA.Equals("NO") && !colAUA.Equals("Yes") && !colAUA.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9135");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9135");
                        }
                    }
                    // The Deny SMS Notification header contains spaces and is read as it stands.
                    if (colDSMS.Length > 0)
                    {
                        if (!colDSMS.Equals("YES") && !colDSMS.Equals("NO") && !colDSMS.Equals("Yes") && !colDSMS.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M1_9140");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9135");
                        }
                    }
                    // Enable project security follows the same YES/NO rule and is reported as
                    // M_9136.
                    if (colEPS.Length > 0)
                    {
                        if (!colEPS.Equals("YES") && !colEPS.Equals("NO") && !colEPS.Equals("Yes") && !colEPS.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9136");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9136");
                        }
                    }
                    if (colSPF.Length > 0)
                    {
                        // "Personal folder only" turns on the personal folder and turns off every
                        // other module column that is present. The match is case-sensitive, so
                        // only "YES" triggers this. Any other value goes to the else branch.
                        if (colSPF.Equals("YES"))
                        {
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_PERSONAL_FOLDER"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_PERSONAL_FOLDER"] = "YES";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_WRENCH_ENTERPRISE"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_WRENCH_ENTERPRISE"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_WS"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_WS"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_TRANSMITTAL"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_TRANSMITTAL"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_DOC_SEARCH"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_DOC_SEARCH"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_PART_SEARCH"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_PART_SEARCH"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_BOM_SEARCH"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_BOM_SEARCH"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_DASH_BOARD"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_DASH_BOARD"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_CUSTOM_REPORT"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_CUSTOM_REPORT"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_CONTROL_PANEL"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_CONTROL_PANEL"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_GENEALOGY"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_GENEALOGY"] = "NO";
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_UTILITIES"))
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_UTILITIES"] = "NO";
                        }
                        else
                        {
                            /*Personal Folder Only is not selected: when neither the enterprise vault nor the personal folder is shown, the personal folder is shown*/
                            if (oDsCommon.Tables[0].Columns.Contains("SHOW_WRENCH_ENTERPRISE") && oDsCommon.Tables[0].Columns.Contains("SHOW_PERSONAL_FOLDER") &&
                                (oDsCommon.Tables[0].Rows[iRow]["SHOW_WRENCH_ENTERPRISE"].ToString() == "No" ||
                                    oDsCommon.Tables[0].Rows[iRow]["SHOW_WRENCH_ENTERPRISE"].ToString() == "NO")
                                && (oDsCommon.Tables[0].Rows[iRow]["SHOW_PERSONAL_FOLDER"].ToString() == "No" ||
                                    oDsCommon.Tables[0].Rows[iRow]["SHOW_PERSONAL_FOLDER"].ToString() == "NO"))
                            {
                                // For example, SHOW_WRENCH_ENTERPRISE No and SHOW_PERSONAL_FOLDER
                                // NO make the row's personal folder YES, so the user keeps at
                                // least one of the two.
                                oDsCommon.Tables[0].Rows[iRow]["SHOW_PERSONAL_FOLDER"] = "YES";
                            }
                        }
                    }
                    // Log on to default server only follows the same YES/NO rule and is reported
                    // as M_9139.
                    if (colLSD.Length > 0)
                    {
                        if (!colLSD.Equals("YES") && !colLSD.Equals("NO") && !colLSD.Equals("Yes") && !colLSD.Equals("No"))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9139");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9139");
                        }
                    }

                    if (colIP.Length > 0)
                    {
                        drCostCentre = null;
                        // When DsIP has no rows, the initial is still stored in AllInitials and
                        // still length-checked below.
                        if (DsIP != null && DsIP.Tables.Count > 0 && DsIP.Tables[0].Rows.Count > 0)
                        {
                            // An initial must not belong to another existing user. If the initials
                            // list is empty, the in-sheet duplicate check is skipped as well.
                            drCostCentre = DsIP.Tables[0].Select("INITIAL ='" + oTools.CompileSQL(colIP) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7) + "'");
                            if (drCostCentre.Length != 0)
                            {
                                if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_4404");
                                else tMessage = tMessage += "," + MsgManager.GetMessage("M_4404");
                            }
                            else if (AllInitials.Contains(colIP))
                            {
                                if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_4404");
                                else tMessage = tMessage += "," + MsgManager.GetMessage("M_4404");

                            }
                        }
                        // Only rows that have an initial are stored here, so i counts filled
                        // slots, not rows. AllInitials.Contains therefore compares against
                        // initials from earlier rows only. The first row that uses a given initial
                        // passes, and each later duplicate is flagged. The array is sized to the
                        // row count, so it cannot overflow.
                        AllInitials[i] = colIP;
                        i++;
                        drCstm = null;
                        if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                            drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='INITIAL'");
                        if (drCstm != null && drCstm.Length != 0)
                        {
                            if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                            {
                                int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                                if (colIP.Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Initial " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Initial " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }
                    if (colDCOP.Length > 0)
                    {
                        // Replace returns a new string that is discarded, so the path is checked
                        // exactly as it was entered.
                        colDCOP.Replace("''", @"'\'");
                        // The default checkout path must exist as a directory on this machine at
                        // the time of import.
                        if (!Directory.Exists(colDCOP))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9140");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9140");
                        }
                        else
                        {
                            // The length limit is checked only for a path that exists, because a
                            // missing directory has already added M_9140.
                            drCstm = null;
                            if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                                drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='DEFAULT_CHECK_OUT_PATH'");
                            if (drCstm != null && drCstm.Length != 0)
                            {
                                if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                                {
                                    int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                                    if (colDCOP.Length > iMaxlen)
                                    {
                                        if (tMessage.Length <= 0) tMessage = "Default Checkout Path " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                        else tMessage = tMessage + "," + "Default Checkout Path " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    }
                                }
                            }
                        }
                    }
                    if (colSFI.Length > 0)
                    {
                        colSFI.Replace("''", @"'\'");
                        // The signature file must exist on this machine at import time. Otherwise
                        // M_9415 is added and no size check runs.
                        if (!File.Exists(colSFI))
                        {
                            if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_9415");
                            else tMessage = tMessage += "," + MsgManager.GetMessage("M_9415");
                        }
                        else
                        {
                            Image signFileBig = null;
                            // The stream is opened only to read the byte size, which the size
                            // limit below needs. It is closed before Image.FromFile runs. If
                            // opening it throws, the outer catch handles the error and the
                            // remaining rows are not validated.
                            FileStream fsByte = new FileStream(colSFI, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            long iReqByte = fsByte.Length;
                            fsByte.Close();
                            int imgWidth, imgHeight;

                            try
                            {
                                // A file that GDI+ cannot load as an image adds M_2759, the same
                                // text used for an image that is too large.
                                signFileBig = Image.FromFile(colSFI);
                            }
                            catch (Exception)
                            {
                                if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_2759");
                                else tMessage = tMessage += "," + MsgManager.GetMessage("M_2759");
                            }
                            if (signFileBig != null)
                            {
                                imgWidth = signFileBig.Width;
                                imgHeight = signFileBig.Height;
                                // The image is disposed right after its size is read, which
                                // releases the lock that Image.FromFile holds on the file.
                                signFileBig.Dispose();
                                // A signature image is accepted only when its size in whole KB
                                // (integer division) is at most 30, and it is no wider than 230
                                // pixels and no taller than 50. Because of the integer division, a
                                // file of 31,743 bytes still counts as 30 KB and passes.
                                if (!(iReqByte / 1024 <= 30 && imgWidth <= 230 && imgHeight <= 50))
                                {
                                    if (tMessage.Length <= 0) tMessage = MsgManager.GetMessage("M_2759");
                                    else tMessage = tMessage += "," + MsgManager.GetMessage("M_2759");
                                }
                            }
                        }
                    }
                    // Windows authentication needs the Windows user name, the domain/MAC id and
                    // the default server together. Supplying only some of them is refused.
                    if ((colWUN.Length > 0 || colDMI.Length > 0) && colDS.Length == 0)
                    {
                        if (tMessage.Length <= 0) tMessage = "Windows User name or Domain/MAC ID or Default server is not supplied.";
                        else tMessage += ",Windows User name or Domain/MAC ID or Default server is not supplied.";
                    }
                    else if ((colWUN.Length == 0 || colDMI.Length == 0) && colDS.Length > 0)
                    {
                        if (tMessage.Length <= 0) tMessage = "Windows User name or Domain/MAC ID or Default server is supplied.";
                        else tMessage += ",Windows User name or Domain/MAC ID or Default server is not supplied.";
                    }
                    else if (colWUN.Length > 0 && colDMI.Length > 0 && colDS.Length > 0)
                    {
                        // The pair of Windows user and domain/MAC must not already belong to
                        // another login. These values are escaped for the filter.
                        DataRow[] dr = DsWindowsAuth.Tables[0].Select("WINDOWS_USER_NAME ='" + oTools.CompileSQL(colWUN.Trim()) + "'" +
                                    " AND DOMAIN_MACID = '" + oTools.CompileSQL(colDMI.Trim()) + "' AND LOGIN_NAME <> '" + oTools.CompileSQL(Col7.Trim()) + "'");
                        if (dr.Length != 0)
                        {
                            if (tMessage.Length <= 0) tMessage = "The specified windows authentication details already exist.";
                            else tMessage += ",The specified windows authentication details already exist.";
                        }
                    }

                    // Origin type names are mapped to their one-letter codes, and a blank type
                    // defaults to "I". This runs after the lookups above because they match on the
                    // full name.
                    switch (col4)
                    {
                        case "Customer":
                            col4 = "C";
                            break;
                        case "Vendor":
                            col4 = "V";
                            break;
                        case "Internal":
                            col4 = "I";
                            break;
                        case "Other Unit":
                            col4 = "O";
                            break;
                    }
                    // A type name outside the four cases, such as Partner, is stored exactly as
                    // typed.
                    if (col4.Equals(string.Empty))
                        col4 = "I";
                    // ORIGIN_ID holds the letter code, or the unmapped text, for the later save.
                    oDsCommon.Tables[0].Rows[iRow]["ORIGIN_ID"] = col4;

                    // Only an origin made solely of spaces skips the attribute step, because a
                    // blank value has already been set to I.
                    if (col4.Trim().Length > 0)
                    {
                        if (DsUsers != null && DsUsers.Tables.Count > 0 && DsUsers.Tables[0].Rows.Count > 0)
                        {
                            // Picks the custom attributes defined for this origin code. A row
                            // whose origin code has none skips the custom-property validation.
                            rows = DsUsers.Tables[0].Select(" CODE='" + col4 + "'");
                            DataRow dr = null;
                            string sLookUpId = string.Empty;
                            string tId = string.Empty;
                            string tValue = string.Empty;
                            if (rows.Length != 0)
                            {
                                dr = null;
                                // One INPUT_MAIN row describes the object whose attributes are
                                // validated. PROCESS_ID links it to the property rows added below.
                                dr = dsSave.Tables["INPUT_MAIN"].NewRow();
                                dr["PROCESS_ID"] = iProcessId;
                                // An existing user who stays in the same origin is validated
                                // against their own record. A new user, or one moving origin, is
                                // validated against the origin category's definition.
                                if (iLoginId > 0 && col4.Trim().ToUpper().Equals(sOriginCode.Trim().ToUpper()))
                                {
                                    dr["OBJECT_TYPE"] = (int)NucleusEnumerators.Nucleus_Global_Objects.UserMaster;
                                    dr["OBJECT_ID"] = iLoginId;
                                }
                                else if (iLoginId <= 0 || col4.Trim().ToUpper() != sOriginCode.Trim().ToUpper())
                                {
                                    dr["OBJECT_TYPE"] = (int)Shared.NucleusEnumerators.Nucleus_Global_Objects.Category;
                                    dr["OBJECT_ID"] = oTools.ConvertToInt(rows[0]["OBJ_TYPE_ID"].ToString());
                                }
                                // Revision 0 is sent for both user and category objects.
                                dr["OBJECT_REV_NO"] = 0;
                                dsSave.Tables["INPUT_MAIN"].Rows.Add(dr);
                                dr = null;
                                dr = dsSave.Tables["INPUT_PROPERTIES"].NewRow();
                                int icount = 0;
                                // Each definition row for this origin code names one attribute.
                                // FIELD_NAME is sent as CHAR_FIELD, and CHAR_NAME is the sheet
                                // header that holds the value.
                                while (icount < rows.Length)
                                {
                                    tId = string.Empty;
                                    tValue = string.Empty;
                                    tId = rows[icount]["FIELD_NAME"].ToString();
                                    tValue = rows[icount]["CHAR_NAME"].ToString();

                                    // An attribute whose header is missing from the sheet is not
                                    // sent at all, even for a new user.
                                    if (oDsCommon.Tables[0].Columns.Contains(tValue))
                                    {
                                        string sValue = oDsCommon.Tables[0].Rows[iRow][tValue].ToString();//getting that char_name column value

                                        // Date attributes are recognised by DATA_TYPE and
                                        // reformatted. All other types go through the LOV lookup.
                                        if (oTools.ConvertToInt(rows[icount]["DATA_TYPE"].ToString()) == (int)Shared.CInt_Enums.CSDataType.Date)
                                        {
                                            try
                                            {
                                                // For updates, a blank attribute is skipped so that
                                                // the stored value stays unchanged. For new users,
                                                // blanks are still sent so that mandatory-field
                                                // checks can fire.
                                                if (iLoginId > 0 && sValue.Trim().Length == 0)
                                                {
                                                    icount++;
                                                    continue;
                                                }
                                                dr = dsSave.Tables["INPUT_PROPERTIES"].NewRow();
                                                dr["PROCESS_ID"] = iProcessId;
                                                dr["CHAR_FIELD"] = tId;
                                                // A date attribute is normalized to en-US
                                                // "yyyy/MM/dd HH:mm". A date that cannot be parsed
                                                // is dropped silently through the empty catch, with
                                                // no error added.
                                                sValue = Convert.ToDateTime(sValue).ToString("yyyy/MM/dd HH:mm",
                                               System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                                                dr["CHAR_VALUE"] = sValue;
                                                dsSave.Tables["INPUT_PROPERTIES"].Rows.Add(dr);
                                            }
                                            catch { }
                                        }
                                        else
                                        {
                                            tId = rows[icount]["FIELD_NAME"].ToString();
                                            tValue = rows[icount]["CHAR_NAME"].ToString();

                                            if (iLoginId > 0 && sValue.Trim().Length == 0)
                                            {
                                                icount++;
                                                continue;
                                            }
                                            dr = dsSave.Tables["INPUT_PROPERTIES"].NewRow();
                                            dr["PROCESS_ID"] = iProcessId;
                                            dr["CHAR_FIELD"] = tId;

                                            // A value that matches an LOV display entry for this
                                            // class and attribute is saved with that LOV_ID.
                                            // Values that do not match are passed as they are for
                                            // the validator to judge.
                                            DataRow[] selectedRows = dsBulkCustomAttributesList.Tables[0].Select("CLASS_ID='" + rows[icount]["CLASS_ID"]?.ToString() + "' AND CHAR_ID='" + rows[icount]["CHAR_ID"]?.ToString()
                                                + "'AND LOV_DISPLAY='" + oTools.CompileSQL(sValue) + "'");
                                            if (selectedRows.Length != 0)
                                            {
                                                // DataTable string comparison ignores case by
                                                // default, so a typed red matches a stored Red, and
                                                // the stored spelling is what gets sent.
                                                sValue = selectedRows[0]["LOV_DISPLAY"].ToString();
                                                dr["LOV_ID"] = selectedRows[0]["LOV_ID"].ToString();
                                            }
                                            dr["CHAR_VALUE"] = sValue;
                                            dsSave.Tables["INPUT_PROPERTIES"].Rows.Add(dr);
                                        }
                                    }
                                    icount++;
                                }
                                // The validator checks this row's whole input set. On failure, its
                                // message is read from the first INPUT_MAIN row.
                                retCode = oCustomObject.ValidateSaveCustomProperties(ref dsSave, ref sLogList);

                                if (retCode == NucleusEnumerators.ReturnCode_Nucleus.ReturnCodeFailure)
                                {
                                    // This separator adds a space after the comma, unlike the
                                    // other checks in the loop.
                                    if (tMessage.Length <= 0)
                                        tMessage = dsSave.Tables["INPUT_MAIN"].Rows[0]["_NUCLEUS_ERROR_MESSAGE_"].ToString();
                                    else
                                        tMessage = tMessage + ", " + dsSave.Tables["INPUT_MAIN"].Rows[0]["_NUCLEUS_ERROR_MESSAGE_"].ToString();
                                }
                                // iProcessId ties the INPUT_MAIN row to its INPUT_PROPERTIES rows,
                                // and it goes up by one for each validated row.
                                iProcessId++;
                            }
                        }
                    }

                    // Both input tables are cleared after each row, so the validator only ever
                    // sees the current row and Rows[0] is always that row.
                    dsSave.Tables["INPUT_MAIN"].Clear();
                    dsSave.Tables["INPUT_PROPERTIES"].Clear();

                    // The staff code and the address, city, PIN, nationality and e-mail fields
                    // below are only checked for length. Each check runs only when both the schema
                    // limit and the sheet column exist.
                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='STAFF_CODE'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("STAFF_CODE"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["STAFF_CODE"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Staff Code " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Staff Code " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    // Schema names ADD1 to ADD4 are matched to the sheet headers Address 1 to
                    // Address 4.
                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='ADD1'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("Address 1"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["Address 1"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Address 1 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Address 1 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='ADD2'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("Address 2"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["Address 2"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Address 2 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Address 2 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='ADD3'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("Address 3"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["Address 3"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Address 3 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Address 3 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='ADD4'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("Address 4"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["Address 4"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Address 4 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Address 4 " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    // City, PIN and nationality use the same name in the schema and in the sheet.
                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='CITY'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("CITY"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["CITY"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "City " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "City " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='PIN'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("PIN"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["PIN"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Pin " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Pin " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='NATIONALITY'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            if (oDsCommon.Tables[0].Columns.Contains("NATIONALITY"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["NATIONALITY"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Nationality " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Nationality " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    drCstm = null;
                    if (dsTabTblFields != null && dsTabTblFields.Tables.Count > 0 && dsTabTblFields.Tables[0].Rows.Count > 0)
                        drCstm = dsTabTblFields.Tables[0].Select("COLUMN_NAME='EXT_MAIL_ID'");
                    if (drCstm != null && drCstm.Length != 0)
                    {
                        if (drCstm[0]["CHARACTER_MAXIMUM_LENGTH"] != null && drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() != "")
                        {
                            int.TryParse(drCstm[0]["CHARACTER_MAXIMUM_LENGTH"].ToString(), out iMaxlen);
                            // The EXT_MAIL_ID database limit is checked against the sheet's
                            // EMAIL_ID column.
                            if (oDsCommon.Tables[0].Columns.Contains("EMAIL_ID"))
                            {
                                if (oDsCommon.Tables[0].Rows[iRow]["EMAIL_ID"].ToString().Length > iMaxlen)
                                {
                                    if (tMessage.Length <= 0) tMessage = "Email Id " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                    else tMessage = tMessage + "," + "Email Id " + MsgManager.GetMessage("M_9508") + "(" + iMaxlen.ToString() + ")";
                                }
                            }
                        }
                    }

                    // A country code without a mobile is refused, while a mobile without a country
                    // code is accepted.
                    if (mobile.Length == 0 && countryCode.Length > 0)
                    {
                        if (tMessage.Length <= 0) tMessage = "Please enter a mobile number along with country code.";
                        else tMessage += ",Please enter a mobile number along with country code.";
                    }
                    if (mobile.Length > 0)
                    {
                        // The mobile must be at most 27 characters, a single number, digits only,
                        // and must not carry its own country prefix.
                        if (mobile.Length > 27)
                        {
                            if (tMessage.Length <= 0) tMessage = "Mobile number exceeds the limit.";
                            else tMessage += ",Mobile number exceeds the limit.";
                        }
                        // A comma or semicolon suggests more than one number, so the value is
                        // refused.
                        if (mobile.Trim().Contains(",") || mobile.Trim().Contains(";"))
                        {
                            if (tMessage.Length <= 0) tMessage = "Please enter a valid single mobile number.";
                            else tMessage += ",Please enter a valid single mobile number.";
                        }
                        // The prefix checks run on the trimmed value, and only when it is long
                        // enough for each check.
                        if (mobile.Trim().Length > 0 && (mobile.Trim().Substring(0, 1).Equals("+") || (mobile.Trim().Length > 1 && mobile.Trim().Substring(0, 2).Equals("00"))))
                        {
                            if (tMessage.Length <= 0) tMessage = "Please enter country code and mobile number separately.";
                            else tMessage += ",Please enter country code and mobile number separately.";
                        }
                        if (mobile.Trim().Length > 0 && !IsDigit(mobile.Trim()))
                        {
                            if (tMessage.Length <= 0) tMessage = "Please enter a valid mobile number.";
                            else tMessage += ",Please enter a valid mobile number.";
                        }
                    }
                    if (countryCode.Length > 0)
                    {
                        // The country code can be up to 5 characters, and it may start with "+"
                        // followed by digits.
                        if (countryCode.Length > 5)
                        {
                            if (tMessage.Length <= 0) tMessage = "Country code exceeds the limit.";
                            else tMessage += ",Country code exceeds the limit.";
                        }

                        string count = string.Empty;
                        if (countryCode.Trim().Length > 0 && (countryCode.Trim().Substring(0, 1).Equals("+")))
                        {
                            // The digits after the "+" are taken from the trimmed country code.
                            count = countryCode.Trim().Substring(1, countryCode.Trim().Length - 1);
                        }
                        else
                        {
                            count = countryCode.Trim();
                        }

                        if (count.Length > 0 && !IsDigit(count))
                        {
                            if (tMessage.Length <= 0) tMessage = "Please enter a valid country code.";
                            else tMessage += ",Please enter a valid country code.";
                        }
                    }

                    if (tMessage.Length > 0)
                    {
                        // The collected errors are written to the row and tMessage is reset. Rows
                        // with no errors keep whatever ERROR value they already had.
                        oDsCommon.Tables[0].Rows[iRow]["ERROR"] = tMessage;
                        // Accepting changes on the whole DataSet commits this row's ERROR value
                        // together with the id columns written above.
                        oDsCommon.AcceptChanges();
                        tMessage = string.Empty;
                    }
                }
                // This final commit covers rows without errors, whose id columns were written but
                // not yet accepted.
                oDsCommon.AcceptChanges();
            }
            catch (Exception ex)
            {
                // The logging is wrapped in its own try so that a failure while logging cannot
                // take the place of the exception, which the caller reports.
                try
                {
                    // The log entry records the message together with the method name, the form
                    // name and the module.
                    oTools.ErrorLog(ex.Message.ToString(), "", "ValidateDataForBulkImportUsers", this.Name, "Masters");
                }
                catch
                {
                }
                // A throw without an operand keeps the original stack trace for the caller.
                throw;
            }
        }
    }

}
