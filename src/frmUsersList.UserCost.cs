/*
 * Sends per-user hourly cost changes from a dataset to the web API and prepares an error dataset
 * for display. UpdateUserCost reads each row's COST_PER_HR and LOGIN_ID and looks up the stored
 * cost through oTools. It posts one request per changed user to the update endpoint, refreshing
 * the shared oTools token and retrying once when the response token comes back empty.
 * CorrectErrorDataset renames known columns of the first table to display headings and drops every
 * other column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        #region "Functions"

        /// <summary>
        /// Returns -1 when the cost column is missing, when nothing is posted, or when no post
        /// succeeds. Returns 1 once any post reports status 1 in its first process detail. An
        /// exception ends the loop and is logged and shown, and the value reached so far is
        /// returned.
        /// </summary>
        public int UpdateUserCost(DataSet oDsPerfect)
        {
            int functionReturnValue = -1;
            Nucleus_GateWay.cWebAPI webAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
            UserRequest request = new UserRequest();
            DataSet dsUser = new DataSet();
            int iProId = 0;

            try
            {
                if (!oDsPerfect.Tables[0].Columns.Contains("COST_PER_HR"))
                {
                    // Without the column no row can be read, so nothing is looked up or posted.
                    return -1;
                }
                request.oUser = new List<User>();
                iProId = 0;

                int iCounter = 0;
                for (iCounter = 0; iCounter < oDsPerfect.Tables[0].Rows.Count; iCounter++)
                {
                    // Rows with a blank or whitespace cost are skipped and are not compared with
                    // the stored value.
                    if (string.IsNullOrWhiteSpace(oDsPerfect.Tables[0].Rows[iCounter]["COST_PER_HR"].ToString()))
                    {
                        continue;
                    }

                    string sCostPHR = oDsPerfect.Tables[0].Rows[iCounter]["COST_PER_HR"].ToString();
                    // A non-numeric LOGIN_ID throws here, which jumps to the catch and abandons
                    // all remaining rows.
                    int iLoginId = Convert.ToInt32(oDsPerfect.Tables[0].Rows[iCounter]["LOGIN_ID"].ToString());
                    bool bIscorrect = true;

                    string[] _with4 = new string[1];
                    string sErrorMesg = string.Empty;
                    DataSet dsUserdetails = new DataSet();
                    // The query is built from the integer login id and passed to GetData as the
                    // single element of a string array.
                    _with4[0] = string.Format("*,SELECT COST_PER_HR FROM USER_MSTR WHERE LOGIN_ID={0}", iLoginId);
                    int iRet = oTools.GetData(oTools.Native, _with4, ref dsUserdetails, ref sErrorMesg);


                    if (dsUserdetails is not null && dsUserdetails.Tables.Count > 0 && dsUserdetails.Tables[0].Rows.Count > 0)
                    {
                        if (dsUserdetails.Tables[0].Rows[0]["COST_PER_HR"] != DBNull.Value)
                        {
                            decimal dOldCost = Convert.ToDecimal(dsUserdetails.Tables[0].Rows[0]["COST_PER_HR"].ToString());
                            // The comparison is on decimal values, so "50" and a stored 50.00
                            // count as equal and the row is skipped. A non-numeric new cost throws
                            // here and ends the loop.
                            if (Convert.ToDecimal(sCostPHR) == dOldCost)
                            {
                                bIscorrect = false;
                            }
                        }

                    }

                    // Only a row whose stored cost equals the new value is skipped; a user with no
                    // row in USER_MSTR or a null stored cost is sent as a change.
                    if (!bIscorrect)
                    {
                        continue;
                    }
                    // Counts only users that are actually sent, so the first sent user gets
                    // PROCESS_ID 1 even if earlier rows were skipped.
                    iProId++;

                    List<UserCostDetails> oCost = new List<UserCostDetails>();
                    oCost.Add(new UserCostDetails()
                    {
                        OPERATION_ID = 0,
                        COST_INTERNAL = Convert.ToDecimal(sCostPHR),
                        WITH_EEFECT_FROM = System.DateTime.Now
                    });

                    // The list is reused across iterations, so clearing it keeps earlier users out
                    // of this post.
                    request.oUser.Clear();
                    request.oUser.Add(new Nucleus_GateWay.Masters.User()
                    {
                        PROCESS_ID = iProId,
                        userInfo = new UserInfo { USER_ID = iLoginId },
                        userCostDetails = oCost
                    });
                    // The request list holds only the current user, so each post sends just
                    // that one changed user.
                    request.Token = oTools.sToken;

                    ProcessResponse response = new ProcessResponse();

                    // Send request to API
                    response = webAPI.Post<UserRequest, ProcessResponse>("Master/UpdateUser", request);
                    // An empty token in the response triggers a relogin and a single retry with
                    // the new token. If Relogin does not return 1, the first response is checked
                    // below.
                    if (response is not null && response.Token.ToString().Length == 0)
                    {
                        string sErrorMesg1 = string.Empty;
                        if (oTools.Relogin(ref sErrorMesg1) == 1)
                        {
                            request.Token = oTools.sToken;
                            // Send request to API again
                            response = webAPI.Post<UserRequest, ProcessResponse>("Master/UpdateUser", request);
                        }
                    }

                    // Check response
                    if (response is not null && response.ProcessDetails != null && response.ProcessDetails.Count > 0 && response.ProcessDetails[0].ProcessStatus == 1)
                    {
                        // Once set, this is never reset, so a later failed user still leaves the
                        // method returning 1.
                        functionReturnValue = 1;
                    }

                    // Check response
                    else if (response is not null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                    {
                        List<ProcessDetail> lstError= response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                        if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {

                            // Only the first error message of the first process detail is logged.
                            // A failed user does not stop the loop.
                            oTools.ErrorLog(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg, "Error occured in Bulk Update User.", MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                        }


                    }
                }
            }
            catch (Exception Exc)
            {
                // Log Error Message
                try
                {
                    // Logging is wrapped separately so that a logging failure cannot escape the
                    // catch block.
                    oTools.ErrorLog(Exc.ToString(), Exc.Message, MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }

                // The warning box appears only when the exception message is not blank.
                if (Exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(Exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            return functionReturnValue;
        }

        /// <summary>
        /// Acts on the first table of the passed dataset in place. Any exception is swallowed, so
        /// renames and removals made before it remain.
        /// </summary>
        private void CorrectErrorDataset(ref DataSet oDsErrors)
        {
            string sColName = string.Empty;
            try
            {
                // Iterates from the last column down because the default branch removes columns.
                // Going forward would shift the indices and skip the column after each removal.
                // Example: for [X, USER_NAME], i=1 renames to "User Name", then i=0 removes X.
                for (int i = oDsErrors.Tables[0].Columns.Count - 1; i >= 0; i--)
                {
                    sColName = oDsErrors.Tables[0].Columns[i].ColumnName;
                    switch (sColName)
                    {
                        case "USER_NAME":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "User Name";
                                break;
                            }

                        case "LOGIN_NAME":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "Login Name";
                                break;
                            }

                        case "GROUP_CODE":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "Group Name";
                                break;
                            }

                        case "DESIGNATION":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "Designation";
                                break;
                            }

                        case "INITIAL":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "Initial";
                                break;
                            }

                        case "ERROR":
                            {
                                oDsErrors.Tables[0].Columns[i].ColumnName = "Error";
                                break;
                            }

                        default:
                            {
                                // Any column not listed above is dropped, so only the renamed
                                // columns remain for display.
                                oDsErrors.Tables[0].Columns.Remove(sColName);
                                break;
                            }
                    }
                }

            }
            catch
            {
            }
        }
        #endregion
    }
}
