/*
 * Shows users that are disabled and not deleted in a DevExpress grid, and lets the operator
 * enable, delete or edit the selected rows. On load the toolbar is adjusted from the delete flag
 * passed to the constructor, then FillDisabledUsers queries the database and binds the result.
 * Enabling runs through EnableUser, which first asks Validatelicence for a per-login table
 * carrying CAN_ENABLE and REMARKS, then applies optional e-mail checks and an update per login,
 * and reports the failures. Delete and Edit hand the selected rows to frmUsersList and
 * frmBasicDetails. The oTools instance from the caller is the only route to the database, messages
 * and the web API.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WMsg;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using Nucleus_GateWay;
using Nucleus_GateWay.Utilities;
namespace Masters
{
    public partial class frmDisabledUsers : Form
    {
        #region Variables

        /// <summary>
        /// Reference to Tools
        /// </summary>
        private Tools oTools = null;

        /// <summary>
        /// Dataset containing list of disabled users
        /// </summary>
        private DataSet oDsDisabledUsers = new DataSet();

        /// <summary>
        ///   * Pass True if need to make visible the**
        ///   * Delete functionality on this form
        ///   *                                     **
        /// </summary>
        private bool bDeleteVisible = false;

        /// <summary>
        /// Flag to represent if EmailId is mandatory or not.
        /// </summary>
        public bool bEmailMandatory = false;
        /// <summary>
        /// Starts at -1 and is only handed on to frmBasicDetails when a row is edited; the caller
        /// sets it after construction, as it does bEmailMandatory.
        /// </summary>
        public int iEnableOriginAdministration = -1;


        #endregion Variable

        #region Constructor

        /// <summary>
        /// Constructor to initialize all the necessary objects and memebers
        /// </summary>
        /// <param name="roTools">Reference to Tools</param>
        /// <param name="bDelVisible">Flag to handle the visibilty of Delete button</param>
        public frmDisabledUsers(ref Tools roTools, ref bool bDelVisible)
        {
            //Default forms initializer
            InitializeComponent();

            //initializing tools
            oTools = roTools;

            //assigning the delete visibility flag
            bDeleteVisible = bDelVisible;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Form Load event
        /// </summary>
        private void frmDisabledUsers_Load(object sender, EventArgs e)
        {
            // Any exception thrown in this block is caught and dropped, so the form still opens;
            // FillDisabledUsers reports its own errors before they reach here.
            try
            {
                // A false flag from the caller removes both actions that change accounts: Delete
                // is hidden and Enable stays visible but cannot be clicked, so only Edit and Close
                // remain usable.
                if(bDeleteVisible == false)
                    {
                    tsbDeleteUser.Visible = false;
                    tsbEnable.Enabled = false;
                   }             
                // Runs after the toolbar is set, so the grid is filled whether or not the delete
                // actions are shown.
                FillDisabledUsers();
            }
            catch (Exception)
            {
            }

        }

        #endregion Events

        #region Private Methods

        /// <summary>
        /// Method to get the disabled users
        /// </summary>
        private void FillDisabledUsers()
        {
            //to store the SQl reurn value
            int iRetVal = -1;

            //Contains the SQl script to be executed
            string[] sSQL = new string[1];

            //Contains the SQL error message
            string sErr = string.Empty;

            // Any failure below ends in the catch, which shows the full exception text and then
            // tries to write it to the error log.
            try
            {
                // Returns one row per user with USERDISABLED = 1 and IS_DELETED = 0. ORIGIN_CODE
                // 'V' and 'I' map to Vendor and Internal, and any other code gives NULL. Each
                // OUTER APPLY joins group descriptions with FOR XML PATH(''), and STUFF drops the
                // leading comma. '&' is swapped for '~-~' before the XML step, which would
                // otherwise escape it, and is swapped back for USER_GROUPS. For example, groups
                // "A&B" and "C" give ",A~-~B,C", then "A~-~B,C", then "A&B,C". The column aliases
                // must match the grid FieldName values, or that column shows empty.
                sSQL[0] = string.Format(@"*,SELECT UM.USER_ID, UM.LOGIN_NAME, UM.USER_NAME, CASE WHEN UM.ORIGIN_CODE = 'V' THEN 'Vendor' 
                            WHEN UM.ORIGIN_CODE = 'I' THEN 'Internal' END ORIGIN_TYPE, O.ORIGIN_NAME, REPLACE(GRPS.GROUP_NAME, '~-~', '&') USER_GROUPS
                            , PRMY.PRIMARY_GROUP, D.DISABLED_BY, DISABLED_ON  FROM USER_MSTR UM LEFT JOIN ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID 
                            OUTER APPLY
                            (
	                             SELECT STUFF((SELECT ','+ REPLACE(UGM.GROUP_DESC, '&', '~-~')  FROM USERS_IN_GROUP UIG
	                            INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = UIG.GROUP_CODE
	                            WHERE UIG.USER_ID = UM.USER_ID
	                            FOR XML PATH('')), 1, 1, '') AS GROUP_NAME
                            )GRPS 
                            OUTER APPLY
                            (
	                             SELECT STUFF((SELECT ','+ REPLACE(UGM.GROUP_DESC, '&', '~-~')  FROM USERS_IN_GROUP UIG
	                            INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE = UIG.GROUP_CODE
	                            WHERE UIG.USER_ID = UM.USER_ID AND UIG.IS_PRIMARY = 1
	                            FOR XML PATH('')), 1, 1, '') AS PRIMARY_GROUP
                            )PRMY
                            OUTER APPLY
                            (
                                SELECT USER_NAME DISABLED_BY FROM USER_MSTR UMD WHERE UMD.USER_ID = UM.DISABLED_BY
                            )D WHERE UM.USERDISABLED = 1 AND UM.IS_DELETED = 0 ");

                // Success is a return of 1; the rows come back through the oDsDisabledUsers field,
                // which is reused on every refresh.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsDisabledUsers, ref sErr);
                // Any result other than 1 is sent to the catch block as a generic exception.
                if (iRetVal != 1)
                    throw (new Exception());
                if (iRetVal != -1)
                {
                    if (oDsDisabledUsers != null && oDsDisabledUsers.Tables.Count > 0)
                    {
                        // Binds the first result table; each grid column takes its value by the
                        // FieldName set in the designer.
                        grdDisabledUsers.DataSource = oDsDisabledUsers.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type and stack trace, not only the message.
                MessageBox.Show(ex.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    // Wrapped in its own try so that a failure while logging cannot replace the
                    // message already shown.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Method to validatelicence
        /// </summary>
        /// <param name="oDsLogins">dataset of userinfo</param>
        /// <param name="sErr">error message</param>
        /// <returns></returns>
        private int Validatelicence(ref DataSet oDsLogins, ref string sErr)
        {
            // Builds, for the rows selected in the grid, a table of logins with REMARKS and
            // CAN_ENABLE and, under origin-wise licensing, checks the overall and per-origin user
            // limits. It returns 1 when it finishes, and -1 with the message in sErr when anything
            // throws. oDsLogins is replaced only when the license details are read successfully.
            DataSet oDsLicense = new DataSet();
            DataSet oDsWorkflowCnt = new DataSet();
            string sSQLErr = string.Empty;
            cAccessControl oAccess = new cAccessControl(ref oTools);
            string[] sSQL = new string[3];
            Int32 iLicense = -1;
            Int32 iTotal_Active_Users = -1;
            Int32 iTotal_Active_OriginwiseUsers = -1;
            Int32 iTotal_no_license = -1;
            Int32 iRetVal = -1;
            string[] sEditedLogins = null;
            string sLogins = string.Empty;
            Int32 iLicenseTypeId = -1;
            try
            {
                // The view allows multi-select (set in the designer), so this can return several
                // row handles.
                int[] iSelectedRows = ((grdDisabledUsers.FocusedView as GridView).GetSelectedRows());

                sEditedLogins = new string[iSelectedRows.Length];
                for (int iCount = 0; iCount < sEditedLogins.Length; iCount++)
                {
                    // Builds a quoted, comma-separated list for the IN clause and doubles single
                    // quotes. For example, logins O'Neil and abc become 'O''Neil','abc', after the
                    // trailing comma is trimmed. EnableUser returns before calling this method
                    // when nothing is selected.
                    sLogins = sLogins +"'"+ (grdDisabledUsers.FocusedView as GridView).GetDataRow(iSelectedRows[iCount])["LOGIN_NAME"].ToString().Replace("'", "''")+"'"+ ",";
                }
                sLogins = sLogins.TrimEnd(',');
                // The three queries fill result tables 0, 1 and 2 in this order; later code reads
                // them by that index.
                sSQL[0] = @"*,SELECT COUNT(1) Total_Active_Users FROM USER_MSTR WHERE USERDISABLED=0";
                // Per-origin counts of active users; looked up below by ORIGIN_ID for each
                // selected login.
                sSQL[1] = @"*,SELECT ORIGIN_ID,COUNT(1) Total_Active_OriginwiseUsers FROM USER_MSTR WHERE USERDISABLED=0 GROUP BY ORIGIN_ID";
                // The result rows start with REMARKS NULL and CAN_ENABLE 1, and the checks below
                // switch rows to 0. Because of the INNER JOIN, a login with no matching ORIGIN row
                // is left out, so it is never attempted.
                sSQL[2] = @"*,SELECT UM.LOGIN_NAME,UM.USER_NAME,UM.ORIGIN_ID,O.ORIGIN,O.ORIGIN_NAME,cast(NULL as nvarchar(1200)) AS REMARKS,1 as CAN_ENABLE
                                            FROM USER_MSTR UM
                                            INNER JOIN ORIGIN O ON O.ORIGIN_ID = UM.ORIGIN_ID
                                            WHERE LOGIN_NAME IN(" + sLogins + ")";
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsWorkflowCnt, ref sSQLErr);

                // Only -1 counts as failure here, unlike FillDisabledUsers, which requires exactly
                // 1.
                if (iRetVal == -1)
                    throw (new Exception(sSQLErr));

                if (oAccess.GetLicenseDetails(ref oDsLicense, ref sSQLErr) == NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    if (oDsLicense != null && oDsLicense.Tables.Count > 0 && oDsLicense.Tables[0].Rows.Count > 0)
                    {
                        // LICENSE_TYPE is compared as text with the numeric value of the
                        // OriginWise enum. Any other type skips every limit check, so all rows
                        // keep CAN_ENABLE 1.
                        if (oDsLicense.Tables[0].Rows[0]["LICENSE_TYPE"].ToString() == ((int)NucleusEnumerators.LicenseType.OriginWise).ToString())
                        {
                            // TryParse leaves 0 when the text does not parse, and with a limit of
                            // 0 the overall check below always throws.
                            Int32.TryParse(oDsLicense.Tables[0].Rows[0]["TOTAL_NO_OF_LICENSE"].ToString(), out iLicense);

                            if (oDsWorkflowCnt != null && oDsWorkflowCnt.Tables.Count > 0 && oDsWorkflowCnt.Tables[0].Rows.Count > 0)
                                Int32.TryParse(oDsWorkflowCnt.Tables[0].Rows[0]["Total_Active_Users"].ToString(), out iTotal_Active_Users);

                            Int32.TryParse(oDsLicense.Tables[0].Rows[0]["LICENSE_TYPE"].ToString(), out iLicenseTypeId);

                            // Compares the current active count with the license total, without
                            // adding the number of selected users. For example, with a limit of
                            // 50, 50 active users throws and 49 goes on to the per-origin checks.
                            // The throw ends validation, and EnableUser shows the message without
                            // enabling anyone.
                            if (iTotal_Active_Users >= iLicense)
                            {
                                //license exceeded please consider adding more users
                                throw new Exception(oTools.GetMessage(MsgManager.GetMessage("M_17694"), (int)NucleusEnumerators.Category.Masters));
                            }
                            else
                            {
                                try
                                {
                                    cWebAPI oWebApi = new cWebAPI(ref oTools);
                                    LicenseAllocatedOriginDetails sqt = new LicenseAllocatedOriginDetails();
                                    DataRequest objDataBaseConnection = new DataRequest();
                                    DataResponse objDataBaseConnectionResponse = new DataResponse();
                                    DataSet dtOriginDetails = new DataSet();

                                    Int32 iOrigin = -1;
                                    Int32 iOriginId = -1;

                                    // One pass, and one web call, for each selected login row in
                                    // result table 2.
                                    for (int iRows = 0; iRows < oDsWorkflowCnt.Tables[2].Rows.Count; iRows++)
                                    {
                                        int.TryParse(oDsWorkflowCnt.Tables[2].Rows[iRows]["ORIGIN"].ToString(), out iOrigin);
                                        int.TryParse(oDsWorkflowCnt.Tables[2].Rows[iRows]["ORIGIN_ID"].ToString(), out iOriginId);

                                        // Reset for each row so that an origin with no active
                                        // users, or no license entry, does not inherit the
                                        // previous row's numbers.
                                        iTotal_Active_OriginwiseUsers = -1;
                                        iTotal_no_license = -1;
                                        // If the origin has no active users, no row matches and
                                        // the count stays -1, which is always below any limit.
                                        DataRow[] drOriginUsers = oDsWorkflowCnt.Tables[1].Select("ORIGIN_ID=" + iOriginId.ToString());
                                        if (drOriginUsers.Length != 0)
                                            Int32.TryParse(drOriginUsers[0]["Total_Active_OriginwiseUsers"].ToString(), out iTotal_Active_OriginwiseUsers);

                                        // The request object is reused, but both lists are
                                        // recreated each pass, so properties and filters from
                                        // earlier rows do not accumulate.
                                        objDataBaseConnection.Token = oTools.sToken;
                                        objDataBaseConnection.objectProperties = new List<ObjectProperty>();
                                        objDataBaseConnection.filterCriteria = new List<FilterCriteria>();
                                        objDataBaseConnection.objectProperties.Add(new ObjectProperty()
                                        {
                                            PROPERTY = "ORIGIN_TYPE",
                                            PROPERTY_VALUE = iOrigin
                                        });
                                        objDataBaseConnection.objectProperties.Add(new ObjectProperty()
                                        {
                                            PROPERTY = "ORIGIN_PROPERTIES",
                                            PROPERTY_VALUE = 7
                                        });
                                        objDataBaseConnection.filterCriteria.Add(new FilterCriteria()
                                        {
                                            SL_NO = (int)NucleusEnumerators.CommonEnum.ONE,
                                            PROPERTY = "ORIGIN",
                                            OPERATOR = (int)NucleusEnumerators.TableOperator.Equal_To,
                                            PROPERTY_VALUE = iOriginId.ToString(),
                                            DATA_TYPE = (int)NucleusEnumerators.PropertyDataType.number
                                        });

                                        // Asks the web API for this origin's details, filtered on
                                        // ORIGIN equal to the row's ORIGIN_ID as a number.
                                        objDataBaseConnectionResponse = oWebApi.Post<DataRequest, DataResponse>("Master/GetOriginList", objDataBaseConnection);

                                        // The response is used only when it carries a non-blank
                                        // token and a DataList with an OriginList entry.
                                        if (objDataBaseConnectionResponse != null && !string.IsNullOrWhiteSpace(objDataBaseConnectionResponse.Token))
                                        {
                                            if (objDataBaseConnectionResponse.DataList != null && objDataBaseConnectionResponse.DataList.Count > 0 && objDataBaseConnectionResponse.DataList.ContainsKey("OriginList"))
                                                dtOriginDetails = oWebApi.ConvertDataListToDataSet(objDataBaseConnectionResponse.DataList);
                                        }

                                        if (dtOriginDetails != null && dtOriginDetails.Tables.Count > 0 && dtOriginDetails.Tables[0].Rows.Count > 0)
                                        {
                                            var originforlicense = dtOriginDetails.Tables[0].Select("ORIGIN_ID=" + iOriginId.ToString());
                                            if (originforlicense.Length != 0)
                                                Int32.TryParse(originforlicense[0]["NO_OF_LICENSE"].ToString(), out iTotal_no_license);

                                            // A limit of 0, or a missing or unparsable one (-1),
                                            // means no per-origin check. For example, a limit of
                                            // 10 with 10 active users in that origin marks the row
                                            // CAN_ENABLE 0 with a remark, while 9 active users
                                            // leaves it enabled.
                                            if (iTotal_Active_OriginwiseUsers >= iTotal_no_license && iTotal_no_license > 0)
                                            {
                                                //You have Exceeded Total No of User Limit.
                                                oDsWorkflowCnt.Tables[2].Rows[iRows]["REMARKS"] = oTools.GetMessage(MsgManager.GetMessage("M_17696"), (int)NucleusEnumerators.Category.Masters);
                                                oDsWorkflowCnt.Tables[2].Rows[iRows]["CAN_ENABLE"] = 0;
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rethrows with only the message; the outer catch copies it
                                    // into sErr and returns -1.
                                    throw new Exception(ex.Message);
                                }
                            }
                        }
                        else { iLicenseTypeId = (int)NucleusEnumerators.LicenseType.None; }
                    }
                    //Returning the logins with their enable status
                    oDsLogins.Tables.Clear();
                    // Leaves the caller's dataset with one table of per-login rows and their
                    // REMARKS and CAN_ENABLE values, which EnableUser reads as Tables[0].
                    oDsLogins.Merge(oDsWorkflowCnt.Tables[2]);
                }
                // Also returned when the license is not origin-wise or the license table is empty,
                // in which case no limit was checked.
                return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Method to enable the user
        /// </summary>
        private void EnableUser()
        {
            // Enables the selected users one login at a time, after the license checks and, when
            // bEmailMandatory is set, the e-mail checks. It then lists every login that was not
            // enabled, with its reason, and reloads the grid.
            string[] sSQL = new string[1];
            int iRetVal = -1;
            string[] sDeleteSQL = new string[1];
            string sErr = string.Empty;
            string[] sEditedLogins = null;
            bool bValidLogins = true;

            // Shared flag on oTools: it becomes true once at least one UPDATE in this run
            // succeeds, and stays false if none does.
            oTools.BUserEnabled = false;
            DataSet oDsLogins = new DataSet();
            string sLogins = string.Empty;
            try
            {
                int[] iSelectedRows = ((grdDisabledUsers.FocusedView as GridView).GetSelectedRows());

                sEditedLogins = new string[iSelectedRows.Length];

                // An empty selection stops here, before Validatelicence builds its IN list.
                if (iSelectedRows.Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2714"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Defaults to No, so pressing Enter cancels.
                if (MessageBox.Show("Do you want to enable the selected user(s) ? ", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                iRetVal = Validatelicence(ref oDsLogins, ref sErr);
                if (iRetVal == -1) throw (new Exception(sErr));

                // Only rows that passed the license checks are attempted; rows already at 0 go
                // straight to the failure list.
                DataRow[] dr = oDsLogins.Tables[0].Select("CAN_ENABLE=1");
                for (int i = 0; i < dr.Length; i++)
                {
                    sLogins = dr[i]["LOGIN_NAME"].ToString();

                    // Both e-mail checks run only when the caller set bEmailMandatory.
                    if (bEmailMandatory)
                    {
                        DataSet oDsEmailId = new DataSet();
                        sSQL[0] = string.Format(@"*, SELECT EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME ='" + sLogins.Replace("'", "''") + "'");
                        iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsEmailId, ref sErr);

                        // A user with a blank EXT_MAIL_ID is marked failed and skipped. DataRow
                        // lookup ignores case, so "Remarks" reaches the REMARKS column.
                        if ((oDsEmailId.Tables[0].Rows.Count > 0) && (oDsEmailId.Tables[0].Rows[0]["EXT_MAIL_ID"].ToString().Length == 0))
                        {
                            dr[i]["Remarks"] = oTools.GetMessage(MsgManager.GetMessage("M6_3725"), (int)NucleusEnumerators.Category.Admin);
                            dr[i]["CAN_ENABLE"] = 0;
                            oDsLogins.AcceptChanges();
                            continue;
                        }

                        DataSet oDsActiveEmailIdcount = new DataSet();
                        string sEmailId = oDsEmailId.Tables[0].Rows[0]["EXT_MAIL_ID"].ToString().Replace("'", "''");
                        // The bracketed conditions reduce to a matching EXT_MAIL_ID with
                        // USERDISABLED = 0 and IS_DELETED = 0. The login being enabled is still
                        // disabled, so it cannot match itself; any row returned means another
                        // active user already has that address.
                        sSQL[0] = string.Format("*, SELECT 1 FROM USER_MSTR WHERE (EXT_MAIL_ID ='" + sEmailId + "' AND USERDISABLED =0) AND (EXT_MAIL_ID = '" + sEmailId + "' AND IS_DELETED =0 )");
                        iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDsActiveEmailIdcount, ref sErr);
                        if ((oDsActiveEmailIdcount.Tables[0].Rows.Count > 0))
                        {
                            // Uses the same message key as the blank-address case, so the two
                            // reasons look alike in the failure list.
                            dr[i]["Remarks"] = oTools.GetMessage(MsgManager.GetMessage("M6_3725"), (int)NucleusEnumerators.Category.Admin);
                            dr[i]["CAN_ENABLE"] = 0;
                            oDsLogins.AcceptChanges();
                            continue;
                        }
                    }

                    // One UPDATE per login. The N prefix makes the literal Unicode, and the login
                    // passes through CompileSQL and Trim before it is inserted.
                    sSQL[0] = "UPDATE USER_MSTR SET USERDISABLED = 0 WHERE LOGIN_NAME =N'" + oTools.CompileSQL(sLogins.ToString()).Trim() + "'";
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sDeleteSQL, ref sErr);

                    // A failed update does not stop the loop; the database error text becomes that
                    // row's remark.
                    if (iRetVal != 1)
                    {
                        dr[i]["Remarks"] = sErr;
                        dr[i]["CAN_ENABLE"] = 0;
                        oDsLogins.AcceptChanges();
                    }
                    else
                        oTools.BUserEnabled = true;
                }

                DataSet oDsResult = new DataSet();
                // Collects every row at CAN_ENABLE 0: license limit, e-mail and update failures.
                // ToTable(true, ...) keeps distinct rows with only the listed columns.
                DataRow[] drFailed = oDsLogins.Tables[0].Select("CAN_ENABLE=0");
                if (drFailed.Length > 0)
                    oDsResult.Tables.Add(drFailed.CopyToDataTable().DefaultView.ToTable(true, new string[] { "LOGIN_NAME", "USER_NAME", "ORIGIN", "ORIGIN_NAME", "REMARKS" }));
                if (oDsResult != null && oDsResult.Tables.Count > 0 && oDsResult.Tables[0].Rows.Count > 0)
                {
                    // Shown as a modal dialog whenever at least one login failed, even if others
                    // succeeded; the success message appears only when none failed.
                    Utilities.frmHelpGrid frmhelpgrid = new Utilities.frmHelpGrid("Enabling of some of the User(s) failed", oDsResult);
                    frmhelpgrid.ShowDialog();
                }
                else
                {
                    MessageBox.Show("User(s) enabled successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Reloads so that newly enabled users drop out of the grid.
                FillDisabledUsers();
            }
            catch (Exception ex)
            {
                // Validation errors raised through sErr end up here.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        #endregion Private Methods

        /// <summary>
        /// Enable button click event
        /// </summary>
        private void tsbEnable_Click(object sender, EventArgs e)
        {
            int iRetVal = -1;
            // EnableUser catches its own exceptions, so the catch below handles only what escapes
            // it.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                EnableUser();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Closes this form.
            Close();
        }

        /// <summary>
        /// Deletes the selected users by passing their USER_IDs to frmUsersList.Delete_User. The
        /// grid reloads only when that call returns 1; otherwise its message is shown and the grid
        /// is left as it was.
        /// </summary>
        private void tsbDeleteUser_Click(object sender, EventArgs e)
        {
            try
            {
                int[] DRows = null;
                string strmsg = string.Empty;
                int iRetVal = -1;
                bool bResult = true;
                DataSet ds = new DataSet();
                // Table shape passed to Delete_User: only USER_ID is filled here, and
                // DISABLE_STATUS and REASON stay empty.
                ds.Tables.Add("USERS");
                ds.Tables[0].Columns.Add("USER_ID", typeof(string));
                ds.Tables[0].Columns.Add("DISABLE_STATUS", typeof(string));
                ds.Tables[0].Columns.Add("REASON", typeof(string));

                int[] iSelectedRows = ((grdDisabledUsers.FocusedView as GridView).GetSelectedRows());
                if (iSelectedRows.Length == 0)
                {
                    MessageBox.Show("Please select user to delete.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DRows = new int[iSelectedRows.Length];

                if (MessageBox.Show("Do you want to delete the selected users ? ", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;

                frmUsersList oUserList = new frmUsersList(ref oTools);
                // Set before Delete_User is called, on an instance created only to run the delete.
                oUserList.bCalledforDelete = true;
                for (int iCount = 0; iCount < iSelectedRows.Length; iCount++)
                {
                    DataRow DrTemp = ds.Tables[0].NewRow();
                    // The row handle is mapped back to its bound DataRow to read the hidden
                    // USER_ID column.
                    DrTemp["USER_ID"] = (grdDisabledUsers.FocusedView as GridView).GetDataRow(iSelectedRows[iCount])["USER_ID"].ToString();
                    ds.Tables[0].Rows.Add(DrTemp);
                    ds.Tables[0].AcceptChanges();
                }
                ds.AcceptChanges();

                iRetVal = oUserList.Delete_User(ref ds, ref strmsg);

                // Any return other than 1 counts as failure and shows strmsg with a Stop icon.
                if (iRetVal != 1)
                {
                    bResult = false;
                    MessageBox.Show(strmsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                if (bResult == true)
                {
                    MessageBox.Show("User(s) deleted successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FillDisabledUsers();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens the basic-details dialog for the first selected row only. The grid is not reloaded
        /// when the dialog closes.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string sLoginName = "";
                string sUserName = "";
                string sUserId = "";

                // gvDisabledUsers is the grid's only view, so it is also the FocusedView used
                // below.
                if (gvDisabledUsers.SelectedRowsCount > 0)
                {
                    int[] rowHandles = ((grdDisabledUsers.FocusedView as GridView).GetSelectedRows());
                    if (rowHandles == null)
                    {
                        return;
                    }
                    // Login name, user name and ID are read from the bound row, including the
                    // hidden USER_ID column.
                    sLoginName = (grdDisabledUsers.FocusedView as GridView).GetDataRow(rowHandles[0])["LOGIN_NAME"].ToString();
                    sUserName = (grdDisabledUsers.FocusedView as GridView).GetDataRow(rowHandles[0])["USER_NAME"].ToString();
                    sUserId = (grdDisabledUsers.FocusedView as GridView).GetDataRow(rowHandles[0])["USER_ID"].ToString();
                    int iFocusedRowHandle = gvDisabledUsers.FocusedRowHandle;
                    bool bDisabledUsers = false;

                    // Values are passed by ref, and bDisabledUsers is passed as false.
                    Utilities.frmBasicDetails frmUpdtUsrCntrFrm = new Utilities.frmBasicDetails(ref oTools, ref sLoginName, ref sUserName, ref sUserId, ref bDisabledUsers);
                    frmUpdtUsrCntrFrm.WindowState = FormWindowState.Normal;
                    // Passes on the settings the caller placed on this form, so the edit dialog
                    // follows the same origin and e-mail rules.
                    frmUpdtUsrCntrFrm.iEnableOriginAdministration = iEnableOriginAdministration;
                    frmUpdtUsrCntrFrm.bEmailMandatory = bEmailMandatory;

                    // Modal, so the flow resumes here only after the dialog is closed; any
                    // exception from this handler is caught and dropped.
                    frmUpdtUsrCntrFrm.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
