/*
 * Builds an Excel template for adding users in bulk and reads a filled copy back to create those
 * users. GenerateExcelTemplate loads lookup tables through GetMasterDetails and custom properties
 * through GetUserOriginCustomProperty, then assembles the header list and passes it all to the
 * Excel interface. OpenFile_FolderOptions then acts on the generated file according to the login's
 * stored copy option. ImportUsersFromExcelFile reads the workbook, checks the required headers,
 * removes duplicate and blank rows, restores column names and validates each row. It then splits
 * the rows into valid and error sets, adds the valid users and finally sends their hourly costs
 * through AddUserCost. All methods share the form's oTools, bBasic, bEmailMandatory, sFilePath and
 * oSelectExcel fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Shared;
using System.Data.SqlClient;
using System.Data;
using DCRBL;
using System.IO;
using WMsg;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 1 on success. On failure it shows the message, logs it, copies it to rsErr and
        /// returns -1. bBasic and bEmailMandatory together decide which column layout is generated.
        /// </summary>
        private int GenerateExcelTemplate(ref string rsErr)
        {
            int iRetVal = -1;
            DataSet oDsMasters = null;
            DataSet oDsExcel = new DataSet();
            DataSet oDsCustomProperty = new DataSet();
            string sMsg = string.Empty;
            string sColumnNames = string.Empty;
            string sMandatoryFields = string.Empty;

            System.Text.StringBuilder oSBMandatoryFields = new System.Text.StringBuilder();
            AppLink.Excel_Interface oAppExcel = new AppLink.Excel_Interface();

            try
            {
                // The finally block restores the default cursor, so the wait cursor is cleared on
                // every exit path, including the throws below.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Master data must load first because table index 5 of the result supplies the
                // custom-property columns appended later. Passing bBasic limits those columns to
                // mandatory ones.
                iRetVal = GetMasterDetails(ref oDsMasters, ref sMsg, bBasic);
                if (iRetVal != 1) throw new ApplicationException(sMsg);

                iRetVal = GetUserOriginCustomProperty(ref oDsCustomProperty, ref sMsg);
                if (iRetVal != 1) throw new ApplicationException(sMsg);

                // A header ending in ":*" marks a required column. The importer looks for the six
                // starred names exactly as written, so changing their text breaks import. In the
                // basic email-optional layout "Email Id:" keeps its colon but has no star.
                if (bBasic && bEmailMandatory)
                {
                    sColumnNames = "Login Name:*,User Name:*,Designation:*,Origin:*,Origin Name:*,Group:*,Email Id:*,Password";
                    // In the basic layouts the mandatory list is the same string as the column
                    // list, passed as a separate argument.
                    sMandatoryFields = sColumnNames;
                }
                else if (bBasic && !bEmailMandatory)
                {
                    sColumnNames = "Login Name:*,User Name:*,Designation:*,Origin:*,Origin Name:*,Group:*,Email Id:,Password";
                    sMandatoryFields = sColumnNames;
                }
                else
                {
                    // In the full layout, when email is optional, Email Id moves after Nationality
                    // and has no marker.
                    if (bEmailMandatory)
                        sColumnNames = "Login Name:*,User Name:*,Designation:*,Origin:*,Origin Name:*,Group:*,Email Id:*,Password,Staff Code,Initial,Nationality,Internal Cost/Hour,City,Pin,Phone,Country Code,Mobile,Fax,Address1,Address2,Address3,Address4,User Valid From,User Valid To,With Efect From,Notification Calendar,Default Check out Path,Default Server,VIP User,Deny External Mail,Deny External URL Access,Enable Project Security,Access to Default Server Only,Disabled User,Show Project Independent Documents,Show Message When User Logs In,Message to Pop Up,Signature File Path,Show Smart Folder Only,Show Wrench Enterprise,Show Smart Folder,Show Workspace,Show Transmittal,Show Document Search,Show Custom Report,Show Control Panel,Show Genealogy,Show Utilities,Windows User Name,Domain/MAC ID,Deny SMS Notification";
                    else
                        sColumnNames = "Login Name:*,User Name:*,Designation:*,Origin:*,Origin Name:*,Group:*,Staff Code,Initial,Nationality,Email Id,Password,Internal Cost/Hour,City,Pin,Phone,Country Code,Mobile,Fax,Address1,Address2,Address3,Address4,User Valid From,User Valid To,With Efect From,Notification Calendar,Default Check out Path,Default Server,VIP User,Deny External Mail,Deny External URL Access,Enable Project Security,Access to Default Server Only,Disabled User,Show Project Independent Documents,Show Message When User Logs In,Message to Pop Up,Signature File Path,Show Smart Folder Only,Show Wrench Enterprise,Show Smart Folder,Show Workspace,Show Transmittal,Show Document Search,Show Custom Report,Show Control Panel,Show Genealogy,Show Utilities,Windows User Name,Domain/MAC ID,Deny SMS Notification";

                    // Each optional column is added only when its integration flag on oTools
                    // equals 1. Because this happens before sMandatoryFields is copied, the
                    // optional columns appear in both lists.
                    if (oTools.IntegrateDashboard == 1) sColumnNames += ",Show Dashboard";
                    if (oTools.IntegratePart == 1) sColumnNames += ",Show Part Search";
                    if (oTools.IntegrateBOM == 1) sColumnNames += ",Show BOM Search";

                    // The mandatory list is captured here, before custom-property names are
                    // appended below, so custom columns appear only in sColumnNames.
                    sMandatoryFields = sColumnNames;
                }


                // Custom columns are added only when exactly seven tables came back, matching the
                // seven queries in GetMasterDetails. Blank CHAR_NAME values are skipped so no
                // empty header is produced. Example: names "Dept", "" and "Site" append
                // ",Dept,Site".
                if (oDsMasters != null && oDsMasters.Tables.Count == 7 && oDsMasters.Tables[5].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsMasters.Tables[5].Rows.Count; i++)
                    {
                        if (oDsMasters.Tables[5].Rows[i]["CHAR_NAME"].ToString().Trim().Length > 0)
                        {
                            sColumnNames += "," + oDsMasters.Tables[5].Rows[i]["CHAR_NAME"].ToString().Trim();
                        }
                    }
                }


                oDsExcel = new DataSet();

                AppLink.ExcelInterface oAppLink = new AppLink.ExcelInterface(ref oTools);
                // The callee fills sFilePath, which is a form field. Any returned message longer
                // than one character counts as failure, even when iRetVal is 1.
                iRetVal = oAppLink.GenerateExcelTemplateforBulkUserSSG(oDsMasters, oDsCustomProperty, sColumnNames, sMandatoryFields, 0, ref sFilePath, ref sMsg);
                if (sMsg.Length > 1) throw new ApplicationException(sMsg);

                // The file is opened or offered only when the generator returned 1; otherwise the
                // method still returns 1 without opening anything.
                if (iRetVal == 1)
                {
                    OpenFile_FolderOptions(sFilePath);
                }

                return 1;
            }
            catch (Exception Ex)
            {

                // The user sees the message before logging is attempted. A failure while logging
                // is swallowed, so rsErr is still set below.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "GenerateExcelTemplate", this.Name, " Document");
                }
                catch { }

                rsErr = Ex.Message;
                // Resets iRetVal and returns -1 in a single statement.
                return iRetVal = -1;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the current login's S_COPY_OPT value and opens the file, opens its folder, shows a
        /// dialog or does nothing, depending on that value. Exceptions are only logged, never shown
        /// to the user.
        /// </summary>
        public void OpenFile_FolderOptions(string sTargetPath)
        {
            // 0 Copy complete dialog
            // 1 OpenFile
            // 2 OpenContainingFolder
            // 3 DoNothing
            DataSet oDsOptions = new DataSet();
            string[] arrQuery = new string[1];

            int iCopyOption = 0;
            int iRetval = -1;
            int iProgressCount = 0;
            string sCheckInDate = "";

            string[] arrClientControls = new string[1];
            string sRetVal = string.Empty;
            try
            {
                string sDate = string.Empty;
                // GetDate fills sDate for the insert below. If it fails, the method returns before
                // touching the database.
                if (oTools.GetDate(ref sDate, ref sCheckInDate) != 1)
                {
                    return;
                }
                // A row is inserted only when the login has none, with S_COPY_OPT set to 0, so a
                // first-time user gets the copy-complete dialog. The date is formatted as
                // yyyy/MMM/dd under en-US culture, so the month abbreviation is English whatever
                // the machine's culture.
                arrQuery[0] = "If not exists (Select S_COPY_OPT from USER_MSTR  Where LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "') INSERT INTO USER_MSTR(LOGIN_NAME,S_COPY_OPT,PWD_LAST_EDITED_ON) values(N'" + oTools.CompileSQL(oTools.LoginName) + "'," + (0).ToString() + ", N'" + Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "')";
                iRetval = oTools.ExecuteSQL(oTools.Native, arrQuery, ref arrClientControls, ref sRetVal);

                arrQuery[0] = "*,Select S_COPY_OPT from USER_MSTR where LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName.Trim()) + " '";
                // The result lands in oDsOptions; when no row comes back, the switch is skipped
                // and nothing happens.
                iRetval = oTools.GetData(oTools.Native, arrQuery, ref oDsOptions, ref sCheckInDate);

                if (oDsOptions != null && oDsOptions.Tables.Count > 0 && oDsOptions.Tables[0].Rows.Count > 0)
                {
                    // An empty stored value leaves iCopyOption at 0. A non-numeric value throws
                    // into the catch, so nothing is opened.
                    if (oDsOptions.Tables[0].Rows[0]["S_COPY_OPT"].ToString() != "") iCopyOption = Convert.ToInt32(oDsOptions.Tables[0].Rows[0]["S_COPY_OPT"].ToString());
                    Utilities.DocumentTools oDocTool = new Utilities.DocumentTools(ref oTools);
                    // Values 0 to 3 follow the mapping in the comments above. Any other value
                    // shows the same dialog as 0, but with bCalledForGenerateTemplate set to true
                    // instead of false.
                    switch (iCopyOption)
                    {
                        case 0:
                            Utilities.frmCopyComplete oCopy = new Utilities.frmCopyComplete(ref oTools, iProgressCount, sTargetPath);
                            oCopy.bCalledForGenerateTemplate = false;
                            oCopy.ShowDialog();
                            break;

                        case 1:
                            oDocTool.OpenFile(sTargetPath, ref sRetVal);
                            break;

                        case 2:
                            oDocTool.OpenFolder(sTargetPath);
                            break;

                        case 3:
                            break;

                        default:
                            // oCopy was declared in case 0. All switch sections share one scope,
                            // so the variable can be assigned here.
                            oCopy = new Utilities.frmCopyComplete(ref oTools, iProgressCount, sTargetPath);
                            oCopy.bCalledForGenerateTemplate = true;
                            oCopy.ShowDialog();
                            break;
                    }
                }
            }
            catch (Exception excep)
            {
                try
                {
                    oTools.ErrorLog(excep.Message.ToString(), excep.Message.ToString(), "OpenFile_FolderOptions", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs seven queries in one GetData call and names the resulting tables by position.
        /// GenerateExcelTemplate relies on both the count of seven and on table index 5 holding the
        /// custom characteristics. Returns 1, or -1 with rsErr set.
        /// </summary>
        public int GetMasterDetails(ref DataSet oDsMasters, ref string rsErr, bool bBasic = false)
        {
            int iRetVal = -1;

            string sMsg = string.Empty;

            string[] arrQuery = new string[7];
            try
            {
                // A fresh DataSet replaces whatever the caller passed in.
                oDsMasters = new DataSet();

                // user groups
                arrQuery[0] = "*, SELECT GROUP_DESC,GROUP_CODE FROM USER_GROUP_MSTR ORDER BY GROUP_DESC ASC ";

                // Origins from four master tables are stacked with UNION ALL. Each row is tagged
                // with a constant ORIGIN_TYPE: customer 0, vendor 1, other unit 2, discipline 3.
                arrQuery[1] = "*, SELECT CUSTOMER_CODE AS ORIGIN_NAME,0 AS ORIGIN_TYPE,ORIGIN_ID FROM   CUSTOMER_MSTR  UNION ALL  SELECT DISPLN_CODE AS ORIGIN_NAME,3 AS ORIGIN_TYPE,ORIGIN_ID FROM   DISCIPLINE_MSTR  UNION ALL  SELECT OTHER_UNIT_CODE AS ORIGIN_NAME,2 AS ORIGIN_TYPE,ORIGIN_ID FROM   OTHUNIT_HDR_MSTR  UNION ALL  SELECT VENDOR_CODE AS ORIGIN_NAME,1 AS ORIGIN_TYPE,ORIGIN_ID FROM   VENDOR_HDR_MST ";

                // Document Origion
                arrQuery[2] = "*, SELECT  DESCR,ID FROM DOC_ORG_MSTR";

                // Calendar
                arrQuery[3] = "*,SELECT CALENDAR_NAME,CALENDAR_ID FROM CALENDAR_MASTER";


                // server

                arrQuery[4] = "*, SELECT SERVER_DESC,SERVER_ID FROM SERVER_MST WHERE DISABLED = 0";

                // Selects the characteristics linked to object type 20 through both the character
                // link and the class link, joined to DOC_ORG_MSTR. DISTINCT removes repeats that
                // the joins produce when a characteristic belongs to several classes.
                arrQuery[5] = "*, SELECT DISTINCT   CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME, CUSTOM_CHAR_MSTR.TABLE_ID " +
                    " FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20" +
                    " INNER JOIN  CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID INNER JOIN " +
                    " CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID" +
                                    " WHERE  CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=20 ";

                // The basic layout keeps only characteristics marked mandatory in their class.
                if (bBasic)
                    arrQuery[5] = arrQuery[5] + " AND CUSTOM_CLASS_CHAR_MSTR.IS_MANDATORY=1";


                arrQuery[6] = "*, SELECT LOGIN_ID, LOGIN_NAME,ORIGIN_CODE FROM USER_MSTR ORDER BY LOGIN_NAME DESC";

                // GetData returns one table per query, in array order, which the naming below
                // depends on.
                iRetVal = oTools.GetData(oTools.Native, arrQuery, ref oDsMasters, ref rsErr);
                if (iRetVal != 1) throw new ApplicationException(rsErr);

                // Names are assigned by index. If fewer tables came back, the indexing throws and
                // the catch returns -1.
                oDsMasters.Tables[0].TableName = "IP";
                oDsMasters.Tables[1].TableName = "IO";
                oDsMasters.Tables[2].TableName = "IN";
                oDsMasters.Tables[3].TableName = "IM";
                oDsMasters.Tables[4].TableName = "IL";
                oDsMasters.Tables[5].TableName = "CH";



                oDsMasters.Tables[6].TableName = "LOGIN";

                return 1;
            }
            catch (Exception excep)
            {
                rsErr = excep.Message;
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, " ", "Document Tool class", " Document");
                }
                catch { }
                return -1;
            }
        }



        /// <summary>
        /// Runs the same characteristic query as arrQuery[5] but without the DOC_ORG_MSTR join or
        /// the mandatory filter. The method returns nothing, so callers learn of failure only
        /// through rsErr.
        /// </summary>
        public void GetCustomProperties(ref DataSet oDsCustom, ref string rsErr)
        {
            int iRetVal = -1;

            string sMsg = string.Empty;

            string[] arrQuery = new string[1];
            try
            {
                arrQuery[0] = "*, SELECT   DISTINCT   CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME, CUSTOM_CHAR_MSTR.TABLE_ID  FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 INNER JOIN  CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID INNER JOIN  CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID WHERE  CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=20  ";

                iRetVal = oTools.GetData(oTools.Native, arrQuery, ref oDsCustom, ref rsErr);
                if (iRetVal != 1) throw new ApplicationException(rsErr);
            }
            catch (Exception excep)
            {
                // rsErr is the only failure signal; oDsCustom may be partly filled or empty.
                rsErr = excep.Message.ToString();
            }
        }



        /// <summary>
        /// Returns 1 after the import runs, and 0 when the user declines to continue past the
        /// partial-error dialog. Otherwise it returns -1, usually with rsErr set.
        /// </summary>
        private int ImportUsersFromExcelFile(ref string rsErr)
        {
            int iRetVal = -1;
            DataSet oDsExcel = new DataSet();
            DataSet oDsWrenchDefaultFields = new DataSet();
            DataSet oDsCustomProperty = new DataSet();
            string sMsg = string.Empty;
            int iLicUsers = -1;

            AppLink.WrenchExcelLink oAppExcel = new AppLink.WrenchExcelLink();
            AppLink.ExcelInterface oAppLink = new AppLink.ExcelInterface(ref oTools);

            try
            {

                // Clears the previous selection so the dialog does not preselect the last file.
                oSelectExcel.FileName = string.Empty;

                if (oSelectExcel.ShowDialog() != DialogResult.Cancel)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The status message shown here is cleared by oTools.Msg() in the finally
                    // block.
                    oTools.Msg(WMsg.MsgManager.GetMessage("M_9115"));

                    string sExcelPath = oSelectExcel.FileName.ToString().Trim();

                    try
                    {
                        try
                        {
                            // Force garbage collector to run to release all previous connections
                            GC.Collect();
                            // Waiting lets finalizers of the objects just collected finish before
                            // the file is checked for write access.
                            GC.WaitForPendingFinalizers();
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Document");
                            }
                            catch { }

                        }
                        // If the file cannot be written, the method returns -1 with rsErr set. An
                        // exception thrown by the check itself is only logged, and the import goes
                        // on.
                        if (!oTools.CanWrite(sExcelPath, ref sMsg))
                        {
                            rsErr = WMsg.MsgManager.GetMessage("M_9440");
                            return -1;
                        }
                    }
                    catch (Exception exWrite)
                    {
                        try
                        {
                            oTools.ErrorLog(exWrite.ToString(), exWrite.Message, "", this.Name, "Document");
                        }
                        catch { }
                    }
                    string ExcelSheetName = String.Empty;
                    //get Sheet Names - start here
                    try
                    {
                        // The sheet names serve only to confirm that the workbook has at least one
                        // sheet. GetExcelDataToDataSetSSG then reads the data by path alone.
                        string[] sArrSheetName = oAppExcel.GetExcelSheetNamesSSG(sExcelPath);
                        if (sArrSheetName.Length < 1)
                        {
                            throw new ApplicationException("No sheets");
                        }
                        ExcelSheetName = sArrSheetName[0].ToString();
                        if (sArrSheetName.Length < 1)
                        {
                            throw new ApplicationException("No sheets");
                        }
                        int iSheetResult = -1;

                        iSheetResult = oAppLink.GetExcelDataToDataSetSSG(sExcelPath, ref oDsExcel);
                        // This failure returns -1 without changing rsErr. Any exception in this
                        // block returns -1 with the M_9161 message instead.
                        if (iSheetResult < 1)
                        {
                            return -1;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                        }
                        catch { }
                        rsErr = WMsg.MsgManager.GetMessage("M_9161");
                        return -1;
                    }
                    //get sheet names - end here
                    try
                    {
                        // Force garbage collector to run to release all previous connections
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Document");
                        }
                        catch { }
                    }

                    // An empty workbook is reported directly with a message box, and rsErr is left
                    // unchanged.
                    if (oDsExcel.Tables.Count == 0 || oDsExcel.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_4056"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        sMsg = MsgManager.GetMessage("M_4056");
                        return -1;
                    }

                    // A "Login Id" column causes rejection; that header is not in either of the
                    // template layouts.
                    if (oDsExcel.Tables[0].Columns.Contains("Login Id"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9116");
                        return -1;
                    }

                    // Each of the six required headers must be present exactly as written,
                    // including ":*", or the file is rejected with the same message.
                    if (!oDsExcel.Tables[0].Columns.Contains("Login Name:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }

                    if (!oDsExcel.Tables[0].Columns.Contains("User Name:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }
                    if (!oDsExcel.Tables[0].Columns.Contains("Designation:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }
                    if (!oDsExcel.Tables[0].Columns.Contains("Origin:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }
                    if (!oDsExcel.Tables[0].Columns.Contains("Origin Name:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }

                    if (!oDsExcel.Tables[0].Columns.Contains("Group:*"))
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_9442");
                        return -1;
                    }
                    // Remove Rows If Login Name is Duplicated - Start Here
                    if (oDsExcel != null && oDsExcel.Tables.Count > 0 && oDsExcel.Tables[0].Rows.Count > 0)
                    {

                        #region Remove Duplicate Data

                        // Collects each login name that occurs more than once. Doubling single
                        // quotes escapes them for the Select filter, so O'Neil becomes 'O''Neil'.
                        var DupRow = (from sLogin in oDsExcel.Tables[0].AsEnumerable().Select(dr => dr.Field<string>("Login Name:*"))
                                      group sLogin by sLogin into g
                                      where g.Count() > 1
                                      select g.Key).ToList();

                        foreach (string strDup in DupRow)
                        {
                            DataRow[] oDrDup = null;
                            oDrDup = oDsExcel.Tables[0].Select("[Login Name:*] ='" + (strDup ?? string.Empty).Replace("'", "''") + "'");
                            if (oDrDup.Length > 0 && oDrDup != null)
                            {
                                // The loop stops at Length - 1, so exactly one row per duplicated
                                // name survives: the last one Select returns. Example: three rows
                                // named "jdoe" lose the first two.
                                for (int dup = 0; dup < oDrDup.Length - 1; dup++)
                                {
                                    oDsExcel.Tables[0].Rows.Remove(oDrDup[dup]);
                                }
                            }
                        }
                        #endregion


                        #region Remove Blank Rows
                        DataRow[] oDr = null;
                        // A row is removed only when all six required columns are empty or null. A
                        // row with any required value filled stays and goes on to validation.
                        oDr = oDsExcel.Tables[0].Select("([Login Name:*] ='' OR [Login Name:*] is null) AND ([User Name:*] ='' OR [User Name:*] is null) AND ([Designation:*] ='' OR [Designation:*] is null) AND ([Origin:*] ='' OR [Origin:*] is null) AND ([Origin Name:*] ='' OR [Origin Name:*] is null) AND ([Group:*] ='' OR [Group:*] is null)");
                        if (oDr.Length > 0 && oDr != null)
                        {
                            for (int i = 0; i < oDr.Length; i++)
                            {
                                oDsExcel.Tables[0].Rows.Remove(oDr[i]);
                            }
                        }
                        #endregion
                    }
                    // Remove Rows If Login Name is Duplicated - End Here


                    if (oDsExcel.Tables[0].Columns.Contains(oAppLink.FormattedCustomCharOriginalColumnName) &&
                        oDsExcel.Tables[0].Columns.Contains(oAppLink.FormattedCustomCharsFormattedColumnName))
                    {
                        // ToTable(false, ...) copies only the two mapping columns from every row,
                        // because the pairs can sit on rows whose user data is blank.
                        DataTable oDtColMap = oDsExcel.Tables[0].DefaultView.ToTable(false, new string[] { 
                            oAppLink.FormattedCustomCharOriginalColumnName,
                            oAppLink.FormattedCustomCharsFormattedColumnName
                        });

                        oDsExcel.Tables[0].Columns.Remove(oAppLink.FormattedCustomCharOriginalColumnName);
                        oDsExcel.Tables[0].Columns.Remove(oAppLink.FormattedCustomCharsFormattedColumnName);

                        if (oDtColMap != null && oDtColMap.Rows.Count > 0)
                        {
                            for (int i = 0; i < oDtColMap.Rows.Count; i++)
                            {
                                // Map rows with an empty formatted name, or naming a column not in
                                // the sheet, are ignored.
                                if (oDtColMap.Rows[i][oAppLink.FormattedCustomCharsFormattedColumnName].ToString().Trim().Length > 0)
                                {
                                    if (oDsExcel.Tables[0].Columns.Contains(oDtColMap.Rows[i][oAppLink.FormattedCustomCharsFormattedColumnName].ToString()))
                                    {
                                        oDsExcel.Tables[0].Columns[oDtColMap.Rows[i][oAppLink.FormattedCustomCharsFormattedColumnName].ToString()].ColumnName = oDtColMap.Rows[i][oAppLink.FormattedCustomCharOriginalColumnName].ToString();
                                    }
                                }
                            }
                        }

                        // Remove Blank Rows BaseD On Login Column
                        oDsExcel.Tables[0].DefaultView.RowFilter = "[Login Name:*] <> ''";
                        // The filtered copy is taken while the RowFilter is still set. Clear
                        // followed by Merge then replaces the rows but keeps the same DataTable
                        // object.
                        oDtColMap = oDsExcel.Tables[0].DefaultView.ToTable();

                        oDsExcel.Tables[0].Clear();
                        oDsExcel.Tables[0].Merge(oDtColMap);
                    }

                    // Each row of the default-fields table pairs an Excel header (FIELD) with a
                    // stored name (ORGINAL).
                    iRetVal = FillWrenchDefaultFields(ref oDsWrenchDefaultFields, ref sMsg);
                    if (iRetVal != 1) throw new ApplicationException(sMsg);

                    if (oDsWrenchDefaultFields != null && oDsWrenchDefaultFields.Tables.Count > 0 && oDsWrenchDefaultFields.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow Dr in oDsWrenchDefaultFields.Tables[0].Rows)
                        {
                            if (oDsExcel != null && oDsExcel.Tables.Count > 0 && oDsExcel.Tables[0].Columns.Count > 0)
                            {
                                if (oDsExcel.Tables[0].Columns.Contains(Dr["FIELD"].ToString()))
                                {
                                    // A column is renamed only when its name does not already
                                    // contain ORGINAL and no column called ORGINAL exists. The
                                    // second check avoids a duplicate-name exception.
                                    if (!oDsExcel.Tables[0].Columns[Dr["FIELD"].ToString()].ColumnName.Contains(Dr["ORGINAL"].ToString()))
                                    {
                                        if (!oDsExcel.Tables[0].Columns.Contains(Dr["ORGINAL"].ToString()))
                                            oDsExcel.Tables[0].Columns[Dr["FIELD"].ToString()].ColumnName = Dr["ORGINAL"].ToString();
                                    }
                                }
                            }
                        }
                        oDsExcel.AcceptChanges();
                    }

                    if (!oDsExcel.Tables[0].Columns.Contains("ERROR"))
                    {
                        // Validation writes each row's problem into ERROR, and the split below
                        // filters on this column.
                        oDsExcel.Tables[0].Columns.Add("ERROR", typeof(string));
                        oDsExcel.AcceptChanges();
                    }
                    // Alert message in case the users exceed the licence - start
                    iRetVal = Validatelicence(ref iLicUsers, ref sMsg);
                    // When Validatelicence returns -1, its message is written into ERROR for every
                    // row whose USERDISABLED value is 'Yes'. If the table has no USERDISABLED
                    // column, Select throws and the outer catch returns -1.
                    if (iRetVal == -1)
                    {
                        DataRow[] drr = oDsExcel.Tables[0].Select("USERDISABLED='Yes'");
                        if (drr.Length > 0)
                        {
                            for (int i = 0; i < drr.Length; i++) drr[i]["Error"] = sMsg;
                            oDsExcel.AcceptChanges();
                        }
                    }
                    // Alert message in case the users exceed the licence - end

                    ValidateDataForBulkImportUsers(iLicUsers, ref oDsExcel, ref sMsg);

                    DataSet oDs = new DataSet();
                    DataSet oDsError = new DataSet();
                    DataTable dt = new DataTable();
                    // Rows with an empty or null ERROR go to oDs and the rest to oDsError.
                    // Clearing the RowFilter after each copy leaves the source view unfiltered for
                    // the row counts below.
                    oDsExcel.Tables[0].DefaultView.RowFilter = "ERROR ='' or ERROR is null ";
                    dt = oDsExcel.Tables[0].DefaultView.ToTable();
                    oDs.Tables.Add(dt);
                    oDs.AcceptChanges();

                    oDsExcel.Tables[0].DefaultView.RowFilter = "";

                    dt = new DataTable();
                    oDsExcel.Tables[0].DefaultView.RowFilter = "ERROR <> ''";
                    dt = oDsExcel.Tables[0].DefaultView.ToTable();
                    oDsError.Tables.Add(dt);

                    oDsExcel.Tables[0].DefaultView.RowFilter = "";

                    // When every row has an error, nothing is imported. The user may view the
                    // error list, and the method returns -1 either way. Example: three rows with
                    // three errors.
                    if (oDsError.Tables[0].Rows.Count == oDsExcel.Tables[0].Rows.Count)
                    {
                        if (MessageBox.Show(MsgManager.GetMessage("M_9118"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            CorrectErrorDataset(ref oDsError);

                            Utilities.frmHelpGrid frmErrorMsg = new Utilities.frmHelpGrid(WMsg.MsgManager.GetMessage("M_9192"), oDsError);
                            frmErrorMsg.ShowDialog();
                        }
                        return -1;
                    }

                    // With some rows in error, the details dialog asks whether to continue. Any
                    // result other than "OK" returns 0 and imports nothing. Here DialogResult is
                    // the form's own string property.
                    if (oDsError.Tables[0].Rows.Count > 0 && oDsError.Tables[0].Rows.Count != oDsExcel.Tables[0].Rows.Count)
                    {
                        CorrectErrorDataset(ref oDsError);

                        Utilities.frmMessageDetails frmmsg = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                        frmmsg.sShowMessage = WMsg.MsgManager.GetMessage("M_9191");
                        frmmsg.sDetailedMsg = WMsg.MsgManager.GetMessage("M_9192");
                        frmmsg.UIFrom = "Import user";
                        frmmsg.oDsDetails = oDsError;

                        frmmsg.ShowDialog();
                        if (frmmsg.DialogResult != "OK") { return 0; }
                    }
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        Utilities.DocumentTools odocumentTool = new Utilities.DocumentTools(ref oTools);
                        // AddUserCost reads LOGIN_ID and COST_PER_HR from these same rows, and
                        // runs only when AddUsers left sMsg empty.
                        odocumentTool.AddUsers(oDs, string.Empty, ref sMsg);
                        //call Web API
                        if (string.IsNullOrWhiteSpace(sMsg)) AddUserCost(oDs); else throw new ApplicationException(sMsg);
                    }

                    // Refreshes the grid. The method still returns 1 whatever this returns.
                    iRetVal = FillGridUsers(gvUserMaster);

                }
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6609");
                    return -1;
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_9160");
                // The caller receives the exception's own text in rsErr.
                rsErr = ex.Message;
                return -1;
            }
            finally
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                oDsExcel = null;
                oDsWrenchDefaultFields = null;

                // The form's shared Excel connection is closed on every exit path, including early
                // returns.
                if (oOledbExcelConnection != null)
                    oOledbExcelConnection.Close();
            }
        }

        /// <summary>
        /// Posts each row's hourly cost to the "Master/UpdateUser" endpoint, one user per request.
        /// Returns 1 once any post succeeds, and -1 when none do or the COST_PER_HR column is
        /// missing. An error stops the remaining rows.
        /// </summary>
        public int AddUserCost(DataSet oDsPerfect)
        {
            int iRetval = -1;

            Nucleus_GateWay.cWebAPI odocWebAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
            UserRequest oUserReq = new UserRequest();
            DataSet oDsResult = new DataSet();
            try
            {
                if (!oDsPerfect.Tables[0].Columns.Contains("COST_PER_HR")) { return -1; }
                oUserReq.oUser = new List<User>();
                int iProcessID = 0;

                for (var i = 0; i < oDsPerfect.Tables[0].Rows.Count; i++)
                {
                    // Rows with a blank cost are skipped, and iProcessID counts only the rows that
                    // are posted. Example: costs "", "12.5" and "8" get process ids 1 and 2.
                    if (string.IsNullOrWhiteSpace(oDsPerfect.Tables[0].Rows[i]["COST_PER_HR"].ToString())) { continue; }
                    iProcessID++;
                    var sCostHr = oDsPerfect.Tables[0].Rows[i]["COST_PER_HR"].ToString();
                    // LOGIN_ID must convert to an int and the cost to a decimal. A failed
                    // conversion jumps to the catch and ends the loop.
                    var iUserID = Convert.ToInt32(oDsPerfect.Tables[0].Rows[i]["LOGIN_ID"].ToString());

                    List<UserCostDetails> oCostDetails = new List<UserCostDetails>();

                    // Each cost has OPERATION_ID 0 and takes effect from the local clock's current
                    // time.
                    oCostDetails.Add(new UserCostDetails
                    {
                        OPERATION_ID = 0,
                        COST_INTERNAL = Convert.ToDecimal(sCostHr),
                        WITH_EEFECT_FROM = DateTime.Now
                    });
                    // The request holds only the current user, so each post sends just that one.
                    oUserReq.oUser.Clear();
                    oUserReq.oUser.Add(new User { PROCESS_ID = iProcessID, userInfo = new UserInfo { USER_ID = iUserID }, userCostDetails = oCostDetails });
                    oUserReq.Token = oTools.sToken;

                    ProcessResponse oProcessResponse = new ProcessResponse();
                    oProcessResponse = odocWebAPI.Post<UserRequest, ProcessResponse>("Master/UpdateUser", oUserReq);
                    // An empty Token in the response triggers one Relogin and a single retry with
                    // the new token. If Relogin fails, the first response is evaluated as it is.
                    if (oProcessResponse != null && oProcessResponse.Token.ToString().Length == 0)
                    {
                        string sMsg = string.Empty;
                        if (oTools.Relogin(ref sMsg) == 1)
                        {
                            oUserReq.Token = oTools.sToken;
                            oProcessResponse = odocWebAPI.Post<UserRequest, ProcessResponse>("Master/UpdateUser", oUserReq);
                        }
                    }
                    // A ProcessStatus of 1 on the first detail marks success. iRetval is never
                    // reset, so a later failure does not undo it.
                    if (oProcessResponse != null && oProcessResponse.ProcessDetails[0].ProcessStatus == 1)
                    {
                        iRetval = 1;
                    }
                    else if (oProcessResponse != null && oProcessResponse.ProcessDetails != null && oProcessResponse.ProcessDetails.Count > 0)
                    {
                        var processDetailpendingList = oProcessResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                        // Otherwise the first error message of the first detail is thrown, which
                        // stops the loop and is shown in the catch below.
                        if (oProcessResponse.ProcessDetails[0].ErrorDetails != null && oProcessResponse.ProcessDetails[0].ErrorDetails.Count > 0 &&
                            !string.IsNullOrWhiteSpace(oProcessResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            throw new Exception(oProcessResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }
                // Logging failures are swallowed, and only a non-blank message is shown to the
                // user.
                if (err.Message.ToString().Trim().Length > 0) MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iRetval;
        }
    }
}
