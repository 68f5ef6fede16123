/*
 * Runs the bulk disable or delete of selected users for the user list form, along with a few
 * helpers on the same form. DisableUserBulk works on a copy of the selected-user table. It uses
 * ValidateBulkDisableUsers to find users held by active workflows or assigned to workflow stages,
 * drops those users from the copy and marks them Failed in the original table. The remaining users
 * go to Disable_User or Delete_User, which post one batch request to the web API, post once more
 * after a relogin when the returned token is empty, and write DISABLE_STATUS and REASON back per
 * row. The form-level flag bCalledforDelete picks delete over disable, and it is reset after every
 * run. The other helpers build a caption-to-column mapping table, load user lookup data, check
 * digit strings and open the disabled-users dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using NumberGenerator;

namespace Masters
{
	public partial class frmUsersList : System.Windows.Forms.Form
	{
        /**
        Purpose :   FillWrenchDefaultFieldsforUpdation function to bind grid column name and real column name.
        **/
        private int FillWrenchDefaultFieldsforUpdation(ref DataSet oDs, ref string rsErr)
        {
            // The table pairs a grid caption (FIELD) with the database column it stands for
            // (ORGINAL). LINK is an integer flag set on every row.
            DataTable oDt = new DataTable();
            DataColumn DC = new DataColumn("FIELD", typeof(System.String));
            DataColumn DC1 = new DataColumn("LINK", typeof(System.Int32));
            DataColumn DC2 = new DataColumn("ORGINAL", typeof(System.String));
            try
            {
                DataRow DR;

                // Each inner pair is caption then column name. Captions are copied exactly, so the
                // ":*" markers and trailing spaces end up in FIELD unchanged.
                string[,] sUserMasterFields = { {"Login Id","LOGIN_ID"},{"Login Name:*","LOGIN_NAME"},{"User Name:*","USER_NAME"}, 
                    { "Designation:*","DESIGNATION"} ,{"Origin:*","ORIGIN_NAME"},
					{"Discipline/Customer/Other Unit/Vendor:*","DISCIPLINE"} ,{"Primary Group:*","PRIMARY_GROUP"},
                    { "Staff Code","STAFF_CODE"} , {"Initial ","INITIAL"} ,{"Nationality ","NATIONALITY"}, 
                    { "Email Id","EMAIL_ID"} , {"Internal Cost/Hour","COST_PER_HR"} , {"City ","CITY"}, {"Pin ","PIN"},
                    { "Phone ","PHONE"}, {"Country Code ","COUNTRY_CODE"} , {"Mobile ","MOBILE"} ,{"Fax ","FAX"} ,
                    { "Address1","ADDRESS1"}, { "Address2","ADDRESS2"}, { "Address3","ADDRESS3"}, { "Address4","ADDRESS4"},
                    {"User Valid From","USER_VALID_FROM"} ,{"User Valid To","USER_VALID_TO"},
                    { "With Efect From","WITH_EFFECT_FROM"} ,{"Notification Calendar","NOTIFICATION_CALENDAR"},
                    {"Default Check out Path","DEFAULT_CHECKOUT_PATH"},{"Default Server","DEFAULT_SERVER"},
                    { "VIP User","VIP_USER"} ,{"Disabled User","USERDISABLED"} ,{"Deny External Mail","DENY_EXTERNAL_MAIL"},
                    {"Deny External URL Access","DENY_EXTERNAL_URL_ACCESS"} ,
                    { "Enable Project Security","ENABLE_PROJECT_SECURITY"} ,
                    { "Show Project Independent Documents","SHOW_PROJECT_INDEPENDENT_DOCUMENTS"},
                    { "Show Smart Folder only","SHOW_PERSONNEL_FOLDER_ONLY"} ,
                    { "Access to Default Server Only","ACCESS_TO_DEFAULT_SERVER_ONLY"} ,
                    { "Show Message When User Logs In","SHOW_MESSAGE_WHEN_USER_LOGS_IN"} , { "Message to Pop Up","MESSAGE_TO_POP_UP"} ,
                    { "Signature File Path","SIGNATURE_FILE_PATH"} , { "Show Wrench Enterprise","SHOW_WRENCH_ENTERPRISE"} ,
                    { "Show Smart Folder","SHOW_PERSONNEL_FOLDER"} , { "Show Workspace","SHOW_WORKSPACE"} ,
                    {"Show Transmittal","SHOW_TRANSMITTAL"} , { "Show Document Search","SHOW_DOCUMENT_SEARCH"} ,
                    { "Show Custom Report","SHOW_CUSTOM_REPORT"} , { "Show Part Search","SHOW_PART_SEARCH"} ,
                    { "Show Bom Search","SHOW_BOM_SEARCH"} , {"Created by","CREATED_BY"} , {"Created on","CREATED_ON"} ,
                    { "Windows User Name","WINDOWS_USER_NAME"} , {"Domain/MAC ID","DOMAIN_MACID"} };

                // Any exception while the table is built or attached is swallowed here, so the
                // method still returns 1 in that case and the caller's DataSet may get no table.
                try
                {
                    oDt.Columns.Add(DC);
                    oDt.Columns.Add(DC1);
                    oDt.Columns.Add(DC2);
                    // Length counts every element of the 2D array and Rank is 2, so this gives the
                    // row count only because each row has exactly two entries. For example, 10
                    // pairs hold 20 elements, and 20 / 2 = 10 rows.
                    int iSize = sUserMasterFields.Length / sUserMasterFields.Rank;
                    for (int iCount = 0; iCount < iSize; iCount++)
                    {
                        DR = oDt.NewRow();
                        DR["FIELD"] = sUserMasterFields[iCount, 0];
                        DR["ORGINAL"] = sUserMasterFields[iCount, 1];
                        DR["LINK"] = 1;
                        oDt.Rows.Add(DR);
                    }

                    oDt.AcceptChanges();

                    // The new table is appended to the caller's DataSet, which is why it comes in
                    // by ref. Nothing already in it is removed.
                    oDs.Tables.Add(oDt);
                    oDs.AcceptChanges();

                }
                catch
                {
                }
                return 1;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillWrenchDefaultFields", this.Name, "Masters");
                }
                catch
                {
                }
                // Failures reach the caller as -1 plus the message in rsErr, after a best-effort
                // log that swallows its own errors.
                rsErr = ex.Message;
                return -1;
            }
            finally
            {

            }
        }
        #region GetUserDetails
        /// <summary>
        /// Fills the form's oDsUserDetails in one GetData call with login-option settings, the user
        /// list with its disabled flag, and the SMS setting.
        /// </summary>
        private void GetUserDetails()
        {
            string[] sTableNames = new string[3];
            int iReturn = -1;
            string sErr = string.Empty;
            try
            {
                // Each entry is handed to GetData exactly as written, and the array order is the
                // order the three queries are passed in.
                sTableNames[0] = "*, SELECT ALLOW_LOGIN_WITH_EMAIL,ALLOW_LOGIN_WITH_MOBILE_NO FROM SYS_CONFIG";

                sTableNames[1] = "*, SELECT LOGIN_NAME,USER_NAME,EXT_MAIL_ID,MOBILE,USERDISABLED,USER_ID FROM USER_MSTR";
                // WBSS_674
                sTableNames[2] = "*, SELECT ALLOW_SMS FROM CONFIG_MAIL";

                iReturn = oTools.GetData(oTools.Native, sTableNames, ref oDsUserDetails, ref sErr);

                // A failed call with an empty sErr is silent. Only a non-empty error text is
                // raised, logged and shown to the user.
                if (iReturn != 1)
                {
                    if (sErr != string.Empty && sErr.Length > 0)
                        throw new Exception(sErr);
                }
                
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, 
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
        /// <summary>
        /// Returns true when every character of the trimmed value counts as a digit, and false
        /// otherwise or when any step throws.
        /// </summary>
        private bool IsDigit(string sValue)
        {
            string strRes = string.Empty;
            try
            {
                // An empty string counts as all digits. A null value throws here, and the catch
                // then shows the error and returns false.
                if (sValue.Length == 0)
                    return true;

                // Trimming happens after the empty check, so a value made only of spaces trims to
                // empty, skips the loop and returns true.
                sValue = sValue.Trim();

                for (int i = 0; i < sValue.Length; i++)
                {
                    strRes = sValue.Substring(i, 1);
                    // Spaces and "0" are accepted outright because the check below treats a
                    // ConvertToInt result of 0 as "not a digit", which would otherwise reject a
                    // real zero.
                    if (strRes.Trim().Length == 0 || strRes.Trim().Equals("0"))
                    {
                        //Do Nothing					
                    }
                    else
                    {
                        // Any character that ConvertToInt turns into 0 stops the scan with false.
                        // For "12x5", '1' and '2' pass, and if 'x' converts to 0 the method
                        // returns false without reaching '5'.
                        if (oTools.ConvertToInt(strRes) == 0)
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), 
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }

                return false;
            }
            return true;//string is all digits
        }
		#region btnShowDisabledUsr_Click
		/// <summary>
		/// Opens the disabled-users dialog modally and passes on the email-mandatory and
		/// origin-administration settings. The user grid is reloaded only when the dialog leaves
		/// oTools.BUserEnabled set.
		/// </summary>
		private void btnShowDisabledUsr_Click(object sender, System.EventArgs e)
		{
			int iRes = -1;
            frmDisabledUsers oFrmDisabledUsers = new frmDisabledUsers(ref this.oTools, ref bDeleteVisible);
            oFrmDisabledUsers.bEmailMandatory = this.bEmailMandatory;
            oFrmDisabledUsers.iEnableOriginAdministration = iEnableOriginAdministration;
			oFrmDisabledUsers.ShowDialog();
			if (oTools.BUserEnabled)
				 {
                iRes = FillGridUsers(gvUserMaster);
					if (iRes == -1)
					{	
						return;
					}
			}
		}
		#endregion btnShowDisabledUsr_Click
        #region Disable_User
        /// <summary>
        /// Sends every row of the first table as one disable batch and records the per-user outcome
        /// in that row's DISABLE_STATUS and REASON. Returns 1 if at least one user succeeded and -1
        /// if none did or an exception occurred.
        /// </summary>
        public int Disable_User(ref DataSet oDsSelectedUsers, ref string rsErr)
        {
            int iRes = -1;
            Nucleus_GateWay.cWebAPI oWebAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
            Nucleus_GateWay.Masters.DisableUserRequest oRequestJson = new Nucleus_GateWay.Masters.DisableUserRequest();
            DataSet oDsWarnings = new DataSet();
            DataSet oDsErrors = new DataSet();
            try
            {
                oRequestJson.disableUser = new List<Nucleus_GateWay.Masters.DisableUser>();
                for (int i = 0; i < oDsSelectedUsers.Tables[0].Rows.Count; i++)
                {
                    // PROCESS_ID is the 1-based row position, so the first selected row goes out
                    // as 1. USER_ID is parsed from text, so a value that does not parse throws and
                    // sends the whole batch to the catch.
                    oRequestJson.disableUser.Add(new Nucleus_GateWay.Masters.DisableUser()
                    {
                        PROCESS_ID = (i + 1),
                        USER_ID = Convert.ToInt32(oDsSelectedUsers.Tables[0].Rows[i]["USER_ID"].ToString()),
                        OPERATION_ID = 0
                    });
                }
                oRequestJson.Token = oTools.sToken;
                Nucleus_GateWay.Utilities.ProcessResponse oResponseJson = new Nucleus_GateWay.Utilities.ProcessResponse();
                oResponseJson = oWebAPI.Post<Nucleus_GateWay.Masters.DisableUserRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/DisableUser", oRequestJson);

                // An empty token in the reply is treated as an expired session. After a successful
                // Relogin the same request is posted once more with the new token. If the relogin
                // fails, the first reply is kept.
                if (oResponseJson != null && oResponseJson.Token.ToString().Length == 0)
                {
                    string sValErr = string.Empty;
                    if (oTools.Relogin(ref sValErr) == 1)
                    {
                        oRequestJson.Token = oTools.sToken;//set New Token here
                        oResponseJson = oWebAPI.Post<Nucleus_GateWay.Masters.DisableUserRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/DisableUser", oRequestJson);//Call once again
                    }
                }
                // Reply entry j is written to the j-th row that has a USER_ID. This matching
                // relies on the reply listing the users in the same order they were sent.
                var dr = oDsSelectedUsers.Tables[0].Select("USER_ID IS NOT NULL");
                for (int j = 0; j < oResponseJson.ProcessDetails.Count; j++)
                {
                    // All error messages of one entry are joined with no separator, so "A" and "B"
                    // become "AB". After the loop, rsErr holds the text of the last entry that
                    // failed.
                    if (oResponseJson != null && oResponseJson.ProcessDetails != null && oResponseJson.ProcessDetails[j].ErrorDetails != null && oResponseJson.ProcessDetails[j].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponseJson.ProcessDetails[j].ErrorDetails[0].ErrorMsg))//Check Error
                    {
                        rsErr = string.Empty;
                        for (int k = 0; k < oResponseJson.ProcessDetails[j].ErrorDetails.Count; k++)
                        {
                            rsErr = rsErr + oResponseJson.ProcessDetails[j].ErrorDetails[k].ErrorMsg;
                        }
                        dr[j]["DISABLE_STATUS"] = "Failed";
                        dr[j]["REASON"] = rsErr;
                    }
                    // A ProcessStatus of 1 marks the row Success. A row already marked Failed
                    // above is switched to Success but keeps its REASON text.
                    if (oResponseJson.ProcessDetails[j].ProcessStatus == 1)
                    {
                        iRes = 1;
                        dr[j]["DISABLE_STATUS"] = "Success";
                    }
                }
                // AcceptChanges commits the status edits so the table shows no pending changes
                // when the caller merges it.
                oDsSelectedUsers.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");

                    // On an exception every row with a USER_ID is marked Failed, using whatever
                    // rsErr holds at that moment as the reason.
                    DataRow[] oDrSelUsr = oDsSelectedUsers.Tables[0].Select("USER_ID IS NOT NULL");
                    foreach (DataRow oRow in oDrSelUsr)
                    {
                        oRow["DISABLE_STATUS"] = "Failed";
                        oRow["REASON"] = rsErr;
                    }
                    oDsSelectedUsers.AcceptChanges();

                }
                catch
                {
                }
                return -1;
            }
            return iRes;
        }
        #endregion Disable_User
        #region Delete_User
        /// <summary>
        /// Works the same way as Disable_User but posts a remove request to Master/RemoveUser.
        /// Results still go into DISABLE_STATUS and REASON so that both operations feed the same
        /// result grid.
        /// </summary>
        public int Delete_User(ref DataSet oDsSelectedUsers, ref string rsErr)
        {
            int iRes = -1;
            Nucleus_GateWay.cWebAPI oWebAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
            Nucleus_GateWay.Masters.UserRequest oRequestJson = new Nucleus_GateWay.Masters.UserRequest();
            DataSet oDsWarnings = new DataSet();
            DataSet oDsErrors = new DataSet();
            try
            {
                oRequestJson.oUser = new List<Nucleus_GateWay.Masters.User>();
                for (int i = 0; i < oDsSelectedUsers.Tables[0].Rows.Count; i++)
                {
                    // Each user is wrapped in a UserInfo carrying only USER_ID, with the same
                    // 1-based PROCESS_ID numbering as the disable request.
                    oRequestJson.oUser.Add(new Nucleus_GateWay.Masters.User()
                    {
                        PROCESS_ID = (i + 1),
                        userInfo = new Nucleus_GateWay.Masters.UserInfo() { USER_ID = Convert.ToInt32(oDsSelectedUsers.Tables[0].Rows[i]["USER_ID"].ToString()) }
                    });
                }
                oRequestJson.Token = oTools.sToken;
                Nucleus_GateWay.Utilities.ProcessResponse oResponseJson = new Nucleus_GateWay.Utilities.ProcessResponse();
                oResponseJson = oWebAPI.Post<Nucleus_GateWay.Masters.UserRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/RemoveUser", oRequestJson);

                if (oResponseJson != null && oResponseJson.Token.ToString().Length == 0)
                {
                    string sValErr = string.Empty;
                    if (oTools.Relogin(ref sValErr) == 1)
                    {
                        oRequestJson.Token = oTools.sToken;//set New Token here
                        oResponseJson = oWebAPI.Post<Nucleus_GateWay.Masters.UserRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/RemoveUser", oRequestJson);//Call once again
                    }
                }

                // If the reply or its ProcessDetails list is null, no row is touched and the
                // method returns -1 without raising an error.
                if (oResponseJson != null && oResponseJson.ProcessDetails != null)
                {
                    var dr = oDsSelectedUsers.Tables[0].Select("USER_ID IS NOT NULL");
                    for (int j = 0; j < oResponseJson.ProcessDetails.Count; j++)
                    {
                        if (oResponseJson != null && oResponseJson.ProcessDetails != null && oResponseJson.ProcessDetails[j].ErrorDetails != null && oResponseJson.ProcessDetails[j].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponseJson.ProcessDetails[j].ErrorDetails[0].ErrorMsg))//Check Error
                        {
                            rsErr = string.Empty;
                            for (int k = 0; k < oResponseJson.ProcessDetails[j].ErrorDetails.Count; k++)
                            {
                                rsErr = rsErr + oResponseJson.ProcessDetails[j].ErrorDetails[k].ErrorMsg;
                            }
                            // The failure is recorded in the disable status column as well, since
                            // the caller reads one status column for both operations.
                            dr[j]["DISABLE_STATUS"] = "Failed";
                            dr[j]["REASON"] = rsErr;
                        }
                        if (oResponseJson.ProcessDetails[j].ProcessStatus == 1)
                        {
                            iRes = 1;
                            dr[j]["DISABLE_STATUS"] = "Success";
                        }
                    }
                }
                oDsSelectedUsers.AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");

                    // Marks every row with a USER_ID as Failed after a delete exception, in the
                    // same way as the disable path.
                    DataRow[] oDrSelUsr = oDsSelectedUsers.Tables[0].Select("USER_ID IS NOT NULL");
                    foreach (DataRow oRow in oDrSelUsr)
                    {
                        oRow["DISABLE_STATUS"] = "Failed";
                        oRow["REASON"] = rsErr;
                    }
                    oDsSelectedUsers.AcceptChanges();
                }
                catch
                {
                }
                return -1;
            }
            return iRes;
        }
        #endregion Delete_User
        #region DisableUserBulk
        /// <summary>
        /// Expects a first table named USERS with LOGIN_NAME, USER_ID and DISABLE_STATUS columns.
        /// It removes blocked users, disables or deletes the rest, and reports the result for each
        /// user. The original table collects every status, while the copy holds only the users
        /// actually sent.
        /// </summary>
        private void DisableUserBulk(DataSet oDsUserstoDisable)
        {
            DataSet oDs = new DataSet();
            int iRowCount = oDsUserstoDisable.Tables[0].Rows.Count;
            int iLogin = 0;
            int iError = 0;
            DataSet dsunwantedLoggedinUsrs = new DataSet();
            DataRow[] foundrows;
            string strErr = string.Empty;
            int iDisableSuccess = -1;
            DataSet oDsUserstoDisableClone = new DataSet();
            // The flag is cleared before the warning dialog opens, so only a choice made in this
            // run can let stage-assigned users through.
            oTools.BIgnoreDisableWarning = false;
            try
            {
                // REASON is added before the copy is taken so that both tables share the same
                // columns. If the column already exists, Add throws and the outer catch shows the
                // message.
                oDsUserstoDisable.Tables[0].Columns.Add("REASON");
                oDsUserstoDisableClone = oDsUserstoDisable.Copy();
                for (int i = 0; i < iRowCount; i++)
                {
                    // ValidateBulkDisableUsers is called once per login name and builds up results
                    // across calls. Going by how they are read below, oDs table 0 lists users held
                    // by active workflows (counted in iLogin) and dsunwantedLoggedinUsrs table
                    // USERS lists users assigned to stages (counted in iError).
                    ValidateBulkDisableUsers(oDsUserstoDisableClone.Tables[0].Rows[i]["LOGIN_NAME"].ToString(), ref iLogin, ref iError, ref dsunwantedLoggedinUsrs, ref oDs);
                }

                // LOGIN_NAME becomes the key so that Rows.Find can locate users and the later
                // Merge can match rows by login. If a login name appears twice, setting the key
                // throws.
                oDsUserstoDisableClone.Tables[0].PrimaryKey = new DataColumn[] { oDsUserstoDisableClone.Tables[0].Columns["LOGIN_NAME"] };
                oDsUserstoDisable.Tables[0].PrimaryKey = new DataColumn[] { oDsUserstoDisable.Tables[0].Columns["LOGIN_NAME"] };
                oDsUserstoDisableClone.Tables[0].AcceptChanges();



                // When every selected user is held by an active workflow, one message is shown and
                // nothing is sent. For example, 3 selected users with iLogin = 3 ends here.
                if (iRowCount == iLogin)
                {
                    if (bCalledforDelete)
                        MessageBox.Show("This user is part of active workflows. Hence cannot be deleted. You may reassign the user with another before deleting ", oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    else
                        MessageBox.Show("This user is part of active workflows. Hence cannot be disabled. You may reassign the user with another before disabling ", oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
              else if (iError > 0 || iLogin > 0)
                {

					if (iLogin > 0)
                    {
                        // Each user held by a workflow is removed from the copy, which is also
                        // reached by the name USERS, and marked Failed in the original table.
                        foundrows = oDs.Tables[0].Select("[Login Name] is not null");
                        foreach (DataRow row in foundrows)
                        {
                            string sReassignUserName = row["Login Name"].ToString();
                            DataRow oRowToBeDeleted = oDsUserstoDisableClone.Tables[0].Rows.Find(sReassignUserName);
                            oDsUserstoDisableClone.Tables["USERS"].Rows.Remove(oRowToBeDeleted);
                            // Single quotes are doubled for the Select filter, so O'Neil becomes
                            // 'O''Neil'.
                            DataRow[] drrows = oDsUserstoDisable.Tables[0].Select("LOGIN_NAME = '" + sReassignUserName.Replace("'", "''") + "'");
                            drrows[0]["DISABLE_STATUS"] = "Failed";
                            drrows[0]["REASON"] = "The selected users are part of active workflows. You may reassign them with another before disabling/deleting.";
                        }
                    }
                    oDsUserstoDisableClone.AcceptChanges();
                    oDsUserstoDisable.AcceptChanges();
                    // Users assigned to stages are listed in a confirmation dialog. The dialog may
                    // set oTools.BIgnoreDisableWarning to let them through.
                    if (iError > 0)
                    {
                        Utilities.frmMessageDetails oFrmMessageDetails = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);

                        if (bCalledforDelete)
                            oFrmMessageDetails.sShowMessage = "This user is assigned to some workflow stages. You may want to\r\n consider reassigining with some other user\r\n Do you want to ignore this and delete the user?";
                        else
                            oFrmMessageDetails.sShowMessage = "This user is assigned to some workflow stages. You may want to\r\n consider reassigining with some other user\r\n Do you want to ignore this and disable the user?";
                        oFrmMessageDetails.UIFrom = "Bulk User Disable";
                        oFrmMessageDetails.oDsDetails = dsunwantedLoggedinUsrs;
                        oFrmMessageDetails.ShowDialog();
                        // If the warning was not overridden, the listed users are removed from the
                        // copy and marked Failed in the same way as the workflow-held users above.
                        if (oTools.BIgnoreDisableWarning == false)
                        {
                            foundrows = dsunwantedLoggedinUsrs.Tables["USERS"].Select("[Login Name] is not null");
                            foreach (DataRow row in foundrows)
                            {
                                string sReassignUserName = row["Login Name"].ToString();
                                DataRow oRowToBeDeleted = oDsUserstoDisableClone.Tables[0].Rows.Find(sReassignUserName);
                                oDsUserstoDisableClone.Tables["USERS"].Rows.Remove(oRowToBeDeleted);
                                DataRow[] drrows = oDsUserstoDisable.Tables[0].Select("LOGIN_NAME = '" + sReassignUserName.Replace("'", "''") + "'");
                                drrows[0]["DISABLE_STATUS"] = "Failed";
                                drrows[0]["REASON"] = "This user is assigned to some workflow stages. You may want to\r\n consider reassigining with some other user";
                            }
                            oDsUserstoDisableClone.AcceptChanges();
                            oDsUserstoDisable.AcceptChanges();
                        }
                    }
                }

                // The web API is called only if at least one user is still in the copy after both
                // filters.
                if (oDsUserstoDisableClone.Tables["USERS"].Rows.Count > 0)
                {
                    if (!bCalledforDelete)
                        iDisableSuccess = Disable_User(ref oDsUserstoDisableClone, ref strErr);
                    else
                        iDisableSuccess = Delete_User(ref oDsUserstoDisableClone, ref strErr);
                    // The copy's rows, now carrying their API outcome, are merged into the
                    // original. The LOGIN_NAME key makes the merge update the existing rows rather
                    // than add new ones.
                    DataTable oDtDisableFail=oDsUserstoDisableClone.Tables[0].DefaultView.ToTable();
                    oDsUserstoDisable.Tables[0].Merge(oDtDisableFail);
                }
                string strErrMsg=string.Empty;

                // The original table now holds a status for every selected user, including those
                // filtered out before the API call.
                if (oDsUserstoDisable != null && oDsUserstoDisable.Tables.Count > 0 && oDsUserstoDisable.Tables[0].Rows.Count > 0)
                {
                    if (bCalledforDelete)
                    {                        
                        strErrMsg = "Please see the Error Description column of the following users to view the errors / warnings of the user delete operation.";
                    }
                    else
                    {                        
                        strErrMsg = "Please see the Error Description column of the following users to view the errors / warnings of the user disable operation.";
                    }

                    // With exactly one selected user and a definite outcome, a simple message is
                    // shown: the error text if one came back, otherwise a success note.
                    if (oDsUserstoDisable.Tables[0].Rows.Count == 1 && (strErr != string.Empty || iDisableSuccess == 1))
                    {
                        if (bCalledforDelete)
                        {                            
                            if (strErr != string.Empty)
                            {
                                MessageBox.Show(strErr, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                MessageBox.Show("User deleted successfully.", oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {                            
                            if (strErr != string.Empty)
                            {
                                MessageBox.Show(strErr, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                                    MessageBox.Show("User disabled successfully.", oTools.ApplicationName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // In every other case the full table is shown in a grid, where each user's
                        // status and reason can be read.
                        Utilities.frmHelpGrid oFrmHelpGrid = new Utilities.frmHelpGrid(strErrMsg, oDsUserstoDisable);
                        oFrmHelpGrid.sCalledFrom = "Bulk Disable User";
                        oFrmHelpGrid.ShowDialog();
                    }

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The delete flag is cleared whatever happens, so a caller must set
                // bCalledforDelete again before each delete run.
                bCalledforDelete = false;
            }
        }
        #endregion
	}
}
