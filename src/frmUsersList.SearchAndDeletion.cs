/*
 * Handles searching, filtering and deleting user accounts on the user list form. A search either
 * reloads the grid through FillGridSearchUsers or narrows the rows already cached in the form's
 * DataSet oDs with a DataView RowFilter; the filter column is picked from the column name carried
 * in the text of the criteria combo item. Deletion runs through fUserDeletion: CanDeleteUser and a
 * workflow check come first, then the self-deletion and confirmation checks, then the statement
 * batch from GetUserDeleteQueries, and last the removal of the row from oDs. Double-clicking a row
 * opens a details dialog and reloads the grid when it is confirmed. Shared flags such as
 * bclicksearch, set by SearchUser, decide how that dialog is set up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using Search;
using WMsg;
using DevExpress.XtraScheduler.MonthView.Painting;

namespace Masters
{
    public partial class frmUsersList : Form
    {

        #region Events

        #region Trap Keydown
        /// <summary>
        /// Key handler for the search inputs. Only Return does anything: it reloads the grid
        /// through FillGridSearchUsers and warns when that returns -1. Other keys fall through
        /// untouched, and any exception is swallowed without a message.
        /// </summary>
        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int j = -1;
                if (e.KeyCode == Keys.Return)       //Search User  
                {
                    j = FillGridSearchUsers(gvUserMaster);
                    // FillGridSearchUsers signals an empty result with -1; any other value leaves
                    // the grid as filled.
                    if (j == -1) //No data found
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1032"), 1100643, true),
                          oTools.ApplicationName, MessageBoxButtons.OK,
                          MessageBoxIcon.Exclamation);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                // No message for this exception
            }
        }

        #endregion

        #region FillSearchCriteria
        /// <summary>
        /// Fills the criteria combo. Each item is a display label, then the result of
        /// oTools.GetString(" ", 1000), then a table-qualified column name. tsSearch_TextChanged
        /// later finds the filter column by searching the item text for that column name, so a new
        /// item needs a column name that the if-chain there recognises.
        /// </summary>
        private void FillSearchCriteria()
        {
            tsSearchcryteria.Items.Add("User Name" + oTools.GetString(" ", 1000) + "USER_MSTR.USER_NAME");
            tsSearchcryteria.Items.Add("Login Name" + oTools.GetString(" ", 1000) + "USER_MSTR.LOGIN_NAME");
            tsSearchcryteria.Items.Add("Designation" + oTools.GetString(" ", 1000) + "USER_MSTR.DESIGNATION");
            tsSearchcryteria.Items.Add("Discipline" + oTools.GetString(" ", 1000) + "DISCIPLINE");
            tsSearchcryteria.Items.Add("Nationality" + oTools.GetString(" ", 1000) + "USER_MSTR.NATIONALITY");
            tsSearchcryteria.Items.Add("User Groups" + oTools.GetString(" ", 1000) + "USER_GROUP_MSTR.GROUP_DESC");
            tsSearchcryteria.Items.Add("Initial" + oTools.GetString(" ", 1000) + "USER_MSTR.INITIAL");
            tsSearchcryteria.Items.Add("Email Id" + oTools.GetString(" ", 1000) + "USER_MSTR.EXT_MAIL_ID");
            tsSearchcryteria.Items.Add("Internal Cost/Hour" + oTools.GetString(" ", 1000) + "USER_MSTR.COST_PER_HR");
            tsSearchcryteria.Items.Add("City" + oTools.GetString(" ", 1000) + "USER_MSTR.CITY");
            tsSearchcryteria.Items.Add("Pin" + oTools.GetString(" ", 1000) + "USER_MSTR.PIN");
            tsSearchcryteria.Items.Add("Phone" + oTools.GetString(" ", 1000) + "USER_MSTR.PHONE");
            tsSearchcryteria.Items.Add("Mobile" + oTools.GetString(" ", 1000) + "USER_MSTR.MOBILE");
            tsSearchcryteria.Items.Add("Fax" + oTools.GetString(" ", 1000) + "USER_MSTR.FAX");
            tsSearchcryteria.Items.Add("Staff Code" + oTools.GetString(" ", 1000) + "USER_MSTR.STAFF_CODE");
            tsSearchcryteria.Items.Add("Address Line 1" + oTools.GetString(" ", 1000) + "USER_MSTR.ADD1");
            tsSearchcryteria.Items.Add("Address Line 2" + oTools.GetString(" ", 1000) + "USER_MSTR.ADD2");
            tsSearchcryteria.Items.Add("Address Line 3" + oTools.GetString(" ", 1000) + "USER_MSTR.ADD3");
            tsSearchcryteria.Items.Add("Address Line 4" + oTools.GetString(" ", 1000) + "USER_MSTR.ADD4");
            tsSearchcryteria.Items.Add("Default Server" + oTools.GetString(" ", 1000) + "SERVER_DESC");

            // Twenty items are added, so this selects index 19, "Default Server", as the starting
            // criterion; the -1 branch only matters if the list were empty.
            tsSearchcryteria.SelectedIndex = tsSearchcryteria.Items.Count > 0 ? tsSearchcryteria.Items.Count - 1 : -1;
        }
        #endregion

        #region USER DELETION
        /// <summary>
        /// Deletes the user with login sLName after a chain of checks, each of which can stop the
        /// deletion: order resource group use, workflow log presence, deleting oneself, and user
        /// confirmation. Returns 1 on success. On a refusal it returns -1, or whatever value the
        /// failing call left in iReturn. Every exit goes through the EndFunction label.
        /// </summary>
        public int fUserDeletion(string sLName)
        {
            int iReturn = -1;
            string sErrDesc = "";
            string sMessageDetails = "";
            bool bUserExist = false;
            int iCount = 0;
            string sLoginame="";
            string[] sStr1 = new string[11];
            string[] sStr= new string[11];
            try
            {
                // The count check is applied only when CanDeleteUser reports success (a positive
                // value). A -1 from the count query skips the check and the deletion goes on to
                // the workflow test.
                iReturn = CanDeleteUser(sLName, ref iCount);
                if (iReturn > 0)
                {
                    if (iCount > 0)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7906"), 1100994, true),
                            oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        iReturn = -1;
                        goto EndFunction;

                    }

                }
                Workflow.cWorkFlow cWorkFlow = new Workflow.cWorkFlow(ref oTools);
                sLoginame = sLName;
                // UserExists reports through bUserExist whether the login appears in the workflow
                // operations log; sMessageDetails carries the error text when the call itself
                // fails.
                iReturn = cWorkFlow.UserExists(sLoginame, ref bUserExist, ref sMessageDetails);
                // On failure the method returns the value UserExists gave, not a forced -1.
                if (iReturn != 1)
                {
                    MessageBox.Show(sMessageDetails, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto EndFunction;
                }
                if (bUserExist)
                {

                    MessageBox.Show(oTools.GetMessage("This user has carried out wrench operations and is listed in the operations log, hence this user cannot be deleted", 1100644, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    iReturn = -1;
                    goto EndFunction;
                }
                // Blocks deleting the account currently logged in. The comparison uses the
                // trimmed, upper-cased sLName, so it matches only when oTools.LoginName holds that
                // same upper-case form.
                if (oTools.LoginName == sLName.ToString().Trim().ToUpper())
                {

                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4637"), 1100645, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    iReturn = -1;
                    goto EndFunction;
                }

                // The confirmation defaults to the second button (No), so pressing Enter on the
                // dialog cancels the deletion.
                if (MessageBox.Show(MsgManager.GetMessage("M_9163") + sLName + "'s account?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    iReturn = -1;
                    goto EndFunction;
                }
                // GetUserDeleteQueries replaces the 11-slot array with its own 15-slot array, so
                // the size allocated above is not what ExecuteSQL receives.
                GetUserDeleteQueries(ref sStr, sLName);

                if (sStr != null && sStr.Length > 0)
                {
                    // Runs the whole delete batch in one ExecuteSQL call on the native connection;
                    // any result other than 1 shows sErrDesc and returns -1.
                    iReturn = oTools.ExecuteSQL(oTools.Native, sStr, ref sStr1, ref sErrDesc);
                    if (iReturn != 1)
                    {
                        MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK,
                         MessageBoxIcon.Exclamation);
                        iReturn = -1;
                        goto EndFunction;
                    }
                }
                // Keeps the grid in step with the database without a reload by dropping the
                // deleted row from the cached table.
                if ((oDs != null) && (oDs.Tables.Count > 0) && (oDs.Tables[0].Rows.Count > 0))
                {
                    // Setting LOGIN_NAME as the primary key lets Rows.Find look the row up; this
                    // requires the cached LOGIN_NAME values to be unique and non-null, otherwise
                    // setting the key throws and the catch below handles it.
                    this.oDs.Tables[0].PrimaryKey = new DataColumn[] { this.oDs.Tables[0].Columns["LOGIN_NAME"] };
                    DataRow Dr = this.oDs.Tables[0].Rows.Find(sLName);
                    this.oDs.Tables[0].Rows.Remove(Dr);
                    // AcceptChanges commits the removal so the DataSet holds no pending change for
                    // the deleted row.
                    this.oDs.AcceptChanges();
                }
            }

            catch (Exception e)
            {
                // On an exception it shows the message and logs it, then returns iReturn as it
                // stood, which can already be 1 if the failure came after ExecuteSQL succeeded.
                MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "fUserDeletion", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}
                goto EndFunction;

            }
            // Reached only when no check stopped the flow and no exception occurred.
            iReturn = 1;
        EndFunction:
            return iReturn;
        }

       
        #endregion

        #region filluserGroups
        /// <summary>
        /// Appends to SGroups the descriptions of every group the login p belongs to, joined with
        /// commas. For example, groups "Admin" and "Ops" with SGroups empty give "Admin,Ops,",
        /// which the trailing trim turns into "Admin,Ops". A non-empty incoming SGroups has the new
        /// names appended directly after its existing text.
        /// </summary>
        private void filluserGroups(string p, ref string SGroups, ref string rsErr)
        {
            int iReturn = -1;
            string sErrDesc = "";
            // This local DataSet hides the form's cached oDs field, so the query result never
            // touches the grid's data.
            System.Data.DataSet oDs = new System.Data.DataSet();
            string[] sSQL = new string[1];
            try
            {
                sSQL[0] = "*,SELECT "
                          + "USERS_IN_GROUP.GROUP_CODE"
                          + ",LOGIN_NAME"
                          + ",USER_GROUP_MSTR.GROUP_DESC "
                          + "FROM USERS_IN_GROUP "

                          + "INNER JOIN "
                          + "USER_GROUP_MSTR "
                          + "ON "
                          + "USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE "
                          + "where "
                          + "LOGIN_NAME"
                          + " =N'" + oTools.CompileSQL(p) + "'";
               
                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErrDesc);
                // An empty or missing result returns before iReturn is checked, so a user with no
                // groups leaves SGroups unchanged without any message.
                if (oDs == null || oDs.Tables.Count.Equals(0) || (oDs.Tables[0].Rows.Count <= 0))
                {
                    return;
                }
                if (iReturn != 1)
                {
                    MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                foreach (DataRow dr in oDs.Tables[0].Rows)
                {
                    SGroups = SGroups + dr["GROUP_DESC"].ToString() + ",";
                }

                // Removes the final comma that the loop leaves after the last description.
                if (SGroups != "")
                {
                    SGroups = SGroups.Remove(SGroups.Length - 1);
                }

            }


            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "filluserGroups", this.Name, "Masters");
                }
                catch { }

            }
        }
        #endregion
        #region SearchUser
        /// <summary>
        /// Reloads the grid from the database with the current search input, saves the search combo
        /// entry for the user module, and updates the edit and disable buttons. The status message
        /// and the cursor are reset at EndFunction on every path, including an empty result and an
        /// exception.
        /// </summary>
        private void SearchUser()
        {
            int j = -1;
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;
            WidowsXP.XPVisualize(this);
            // Set before the load: gvUserMaster_DoubleClick reads bclicksearch to choose how it
            // opens the details dialog.
            bclicksearch = true;
            try
            {
                // Unbinding first means that if the fill fails or returns nothing, the grid does
                // not keep showing the previous rows.
                gcUserMaster.DataSource = null;
                j = FillGridSearchUsers(gvUserMaster);
                if (j == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1032"), 1100639, true), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                    goto EndFunction;
                }
                CommomSearch csh = new CommomSearch(ref oTools);
                // The search entry is saved only after a fill that did not return -1; an empty
                // result jumps past this.
                csh.SaveSearchCombo(tsSearch,CommomSearch.SearhModule.USER);
                // With no rows there is nothing to edit or disable, so both buttons are turned off
                // and any stale selection is cleared.
                if (gvUserMaster.RowCount <= 0)
                {
                    gvUserMaster.ClearSelection();
                    btnEdit.Enabled = false;
                    btnDisableUser.Enabled = false;
                }
                bflag = true;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "tsbtnSearch_Click", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}
            }
        EndFunction:
            oTools.Msg();
            Cursor.Current = Cursors.Default;

        }
        #endregion

        #region Can Delete User
        /// <summary>
        /// Counts the rows in ORDER_RES_GROUP that hold sLoginName and reports the count through
        /// iCount; fUserDeletion refuses the deletion when it is above zero. Returns 1 when the
        /// query succeeded or returned any value other than -1, and -1 on a query failure. In the
        /// -1 case iCount is left as the caller passed it.
        /// </summary>
        private int CanDeleteUser(string sLoginName, ref int iCount)
        {
            string[] sSQL = new string[1];
            int iReturn = -1;
            System.Data.DataSet dsSql = new System.Data.DataSet();
            string sErrDesc = "";

            try
            {
                // The inner join counts only assignments whose USER_GROUP_ID has a matching group
                // in USER_GROUP_MSTR, so rows pointing at a missing group are not counted.
                sSQL[0] = "*,SELECT count(ORDER_RES_GROUP.LOGIN_NAME) AS ICOUNT "
                + "FROM ORDER_RES_GROUP "
                + "INNER JOIN "
                + "USER_GROUP_MSTR ON "
                + "ORDER_RES_GROUP.USER_GROUP_ID = USER_GROUP_MSTR.GROUP_CODE "
                + "WHERE ORDER_RES_GROUP.LOGIN_NAME = N'" + oTools.CompileSQL(sLoginName) + "'";
                iReturn = oTools.GetData(oTools.Native, sSQL, ref dsSql,
                 ref sErrDesc);
                if (iReturn == -1)
                {
                    goto EndFunction;
                }

                if (iReturn == 1)
                {
                    // Any GetData result other than 1 and -1 leaves iCount untouched but still
                    // reaches iReturn = 1 below.
                    iCount = Convert.ToInt32(dsSql.Tables[0].Rows[0]["ICOUNT"].ToString());
                }
            }
            catch (Exception)
            {

                // An exception forces iCount to 1 and returns iReturn unchanged. If the query had
                // already returned 1 (for example, ICOUNT failed to convert), the caller sees
                // success with a count of 1 and refuses the deletion. If the exception came before
                // that, -1 is returned and the count check is skipped.
                iCount = 1;
                goto EndFunction;
            }

            iReturn = 1;
        EndFunction:
            return (iReturn);
        }
        #endregion

        #region GetUserDeleteQueries
        /// <summary>
        /// Builds the delete batch for one login into a new array assigned to sStr; each statement
        /// is placed at Index++ in the order written. Every value is passed through
        /// oTools.CompileSQL and then trimmed. An exception is swallowed and leaves sStr as far as
        /// it was filled.
        /// </summary>
        private void GetUserDeleteQueries(ref string[] sStr, string sLName)
        { 
            try
            {
                int Index = 0;
                // Fourteen statements are written, so the fifteenth slot stays null.
                sStr = new string[15];
                sStr[Index++] = "DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = N'"
                               + oTools.CompileSQL(sLName).Trim() + "'";
                sStr[Index++] = "DELETE FROM MAIL_SETTINGS_USR WHERE LOGIN_NAME = N'"
                  + oTools.CompileSQL(sLName).Trim() + "'";
                sStr[Index++] = " DELETE FROM USER_PLANTS  WHERE LOGIN_NAME =  N'"
                + oTools.CompileSQL(sLName).Trim() + "'";
                sStr[Index++] = " DELETE FROM USER_GROUP_ACCESS  WHERE LOGIN_NAME = N'"
                  + oTools.CompileSQL(sLName).Trim() + "'";
                // This table is keyed by a user id, not the login name, so the id is resolved
                // through dbo.fnGetuserID from the user's row, which is deleted next.
                sStr[Index++] = "DELETE FROM  PERSONAL_FOLDER_PUBLISHED_USER where user_id=dbo.fnGetuserID(N'" + oTools.CompileSQL(sLName).Trim() + "')";
                // One slot carries two statements separated by a semicolon: the USER_MSTR row and
                // the USER_AUTHENTICATION_DETAILS row.
                sStr[Index++] = "DELETE FROM USER_MSTR WHERE LOGIN_NAME = N'"
                  + oTools.CompileSQL(sLName).Trim() + "' ; DELETE FROM USER_AUTHENTICATION_DETAILS WHERE LOGIN_NAME = N'"
                + oTools.CompileSQL(sLName).Trim() + "' ";

                // This table and the next are matched on a USER_ID column, but they are given the
                // login name as the value.
                sStr[Index++] = " DELETE FROM ORDER_TRANS_DISTRIBUTION WHERE USER_ID = N'"
                 + oTools.CompileSQL(sLName).Trim() + "' ";

                sStr[Index++] = " DELETE FROM TRANS_TO_CC_DL_DET WHERE USER_ID = N'"
                 + oTools.CompileSQL(sLName).Trim() + "' ";

                sStr[Index++] = " DELETE FROM USER_RECENT_PASSWORD WHERE LOGIN_NAME = N'"
                 + oTools.CompileSQL(sLName).Trim() + "' ";
                sStr[Index++] = " DELETE FROM SEARCH_SETTINGS WHERE LOGIN_NAME = N'"
                 + oTools.CompileSQL(sLName).Trim() + "' ";
                sStr[Index++] = " DELETE FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = N'"
                + oTools.CompileSQL(sLName).Trim() + "' ";
                sStr[Index++] = " DELETE FROM MOM_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = N'"
                + oTools.CompileSQL(sLName).Trim() + "' ";
                sStr[Index++] = " DELETE FROM EXPLORER_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = N'"
                + oTools.CompileSQL(sLName).Trim() + "' ";

                //Delete from distribution list
                sStr[Index++] = "DELETE FROM DISTRIBUTION_LIST_USERS WHERE LOGIN_NAME = N'" + oTools.CompileSQL(sLName).Trim() + "'";
            }
            catch
            {

            }
        }
        #endregion

        #region fRemoveContactUser
        /// <summary>
        /// Thin wrapper around fRemoveUser. It returns that call's result, or -1 after showing and
        /// logging an exception; the initial 0 is returned only if fRemoveUser itself returns 0.
        /// </summary>
        public int fRemoveContactUser(string sLoginame)
        {
            int iReturn = 0;

            try
            {
                iReturn = fRemoveUser(sLoginame);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "fRemoveContactUser", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}
                iReturn = -1;
            }
            return iReturn;
        }
        #endregion


        /// <summary>
        /// Live filter run on each text change. Once the form's cached table has rows, most
        /// criteria are applied in memory through oDs.Tables[0].DefaultView.RowFilter with no
        /// database round trip; only the group criterion queries the database. Clearing the text
        /// reloads the grid through SearchUser.
        /// </summary>
        private void tsSearch_TextChanged(object sender, EventArgs e)
        {
            string[] sSql = new string[1]; int iReturn = -1; string sErrDesc = string.Empty;
            System.Data.DataSet oDataset = new System.Data.DataSet();

            try
            {
                // With no cached rows the handler does nothing, so typing before a first search
                // has no effect.
                if ((oDs != null) && (oDs.Tables.Count > 0) && (oDs.Tables[0].Rows.Count > 0))
                {
                    string columnname = string.Empty;
                    // The chain tests the combo text for each column name in turn, and a later
                    // match overwrites an earlier one. For example, "Staff Code ...
                    // USER_MSTR.STAFF_CODE" yields STAFF_CODE. If nothing matches, columnname
                    // stays empty.
                    if (tsSearchcryteria.Text.Contains("LOGIN_NAME")) columnname = "LOGIN_NAME";
                    if (tsSearchcryteria.Text.Contains("USER_NAME")) columnname = "USER_NAME";
                    if (tsSearchcryteria.Text.Contains("DESIGNATION")) columnname = "DESIGNATION";
                    if (tsSearchcryteria.Text.Contains("DISCIPLINE")) columnname = "DISCIPLINE";
                    if (tsSearchcryteria.Text.Contains("NATIONALITY")) columnname = "NATIONALITY";
                    if (tsSearchcryteria.Text.Contains("GROUP_DESC")) columnname = "GROUP_DESC";
                    if (tsSearchcryteria.Text.Contains("AD_DOMAIN_NAME")) columnname = "AD_DOMAIN_NAME";
                    if (tsSearchcryteria.Text.Contains("AD_USER_NAME")) columnname = "AD_USER_NAME";
                    if (tsSearchcryteria.Text.Contains("INITIAL")) columnname = "INITIAL";
                    if (tsSearchcryteria.Text.Contains("EXT_MAIL_ID")) columnname = "EXT_MAIL_ID";
                    if (tsSearchcryteria.Text.Contains("COST_PER_HR")) columnname = "COST_PER_HR";
                    if (tsSearchcryteria.Text.Contains("CITY")) columnname = "CITY";
                    if (tsSearchcryteria.Text.Contains("PIN")) columnname = "PIN";
                    if (tsSearchcryteria.Text.Contains("PHONE")) columnname = "PHONE";
                    if (tsSearchcryteria.Text.Contains("FAX")) columnname = "FAX";
                    if (tsSearchcryteria.Text.Contains("MOBILE")) columnname = "MOBILE";
                    if (tsSearchcryteria.Text.Contains("STAFF_CODE")) columnname = "STAFF_CODE";
                    if (tsSearchcryteria.Text.Contains("ADD1")) columnname = "ADD1";
                    if (tsSearchcryteria.Text.Contains("ADD2")) columnname = "ADD2";
                    if (tsSearchcryteria.Text.Contains("ADD3")) columnname = "ADD3";
                    if (tsSearchcryteria.Text.Contains("ADD4")) columnname = "ADD4";
                    // This criterion is recognised by its display label rather than by its column
                    // name, and the filter is mapped to SERVER_DESC.
                    if (tsSearchcryteria.Text.Contains("Default Server")) columnname = "SERVER_DESC";
                

                    try
                   {

                       // Whitespace-only input counts as empty and triggers a full reload instead
                       // of a filter.
                       if (tsSearch.Text.Trim().Length > 0)
                   {
                    
                    // Group descriptions are not columns of the cached user table. The matching
                    // login names are therefore fetched and turned into an IN filter, for example
                    // " LOGIN_NAME IN ('ABC','XYZ')".
                    if (columnname == "GROUP_DESC")
                    {
                        sSql[0] = "*,SELECT DISTINCT LOGIN_NAME FROM USERS_IN_GROUP INNER JOIN USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE WHERE GROUP_DESC LIKE N'" + oTools.CompileSQL(tsSearch.Text.Trim()) + "%'";
                        iReturn = oTools.GetData(oTools.Native, sSql, ref oDataset, ref sErrDesc);
                        // A failed group query is only logged; the grid keeps whatever filter it
                        // already had.
                        if (iReturn != 1)
                        {
                            try
                            {
                                oTools.ErrorLog(sErrDesc, sErrDesc, "tsbtnSearch_Click", this.Name,
                                "Masters");
                            }
                            catch
                            {/*No messgae*/}
                        }
                        else if (iReturn == 1)
                        {
                            string strFilter = string.Empty;
                                if ((oDataset != null) && (oDataset.Tables.Count > 0) && (oDataset.Tables[0].Rows.Count > 0))
                                {
                                    strFilter = " LOGIN_NAME IN (";
                                    foreach (DataRow dr in oDataset.Tables[0].Rows)
                                    {
                                        // Each login name from the result is escaped with
                                        // CompileSQL and quoted, for example, giving " LOGIN_NAME
                                        // IN ('ABC','XYZ')" once the trailing comma is removed and
                                        // the bracket is closed.
                                        strFilter = strFilter + "'" + oTools.CompileSQL(dr["LOGIN_NAME"].ToString()) + "',";
                                    }
                                    strFilter = strFilter.Remove(strFilter.Length - 1);
                                    strFilter += ")";
                                }
                                if (strFilter.Length > 0)
                                {
                                    oDs.Tables[0].DefaultView.RowFilter = strFilter;
                                    gcUserMaster.DataSource = oDs.Tables[0].DefaultView;
                                }
                                else
                                {
                                    // When no group matches, this filter keeps only rows whose
                                    // LOGIN_NAME is null, which hides every row that has a login
                                    // name.
                                    oDs.Tables[0].DefaultView.RowFilter = " LOGIN_NAME IS NULL";
                                    gcUserMaster.DataSource = oDs.Tables[0].DefaultView;
                                }
                        }

                    }
                    else if (columnname == "COST_PER_HR")
                    {
                        // Cost is matched exactly rather than by prefix: typing 25 gives the
                        // filter "COST_PER_HR = 25".
                        oDs.Tables[0].DefaultView.RowFilter = columnname + " = " + oTools.CompileSQL(tsSearch.Text.Trim());
                        gcUserMaster.DataSource = oDs.Tables[0].DefaultView;
                        Cursor.Current = Cursors.WaitCursor;
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // Other columns match by prefix: typing Jo with the user name criterion
                        // gives "USER_NAME LIKE 'Jo%'".
                        oDs.Tables[0].DefaultView.RowFilter = columnname + " LIKE '" + oTools.CompileSQL(tsSearch.Text.Trim()) + "%'";
                        gcUserMaster.DataSource = oDs.Tables[0].DefaultView;
                        Cursor.Current = Cursors.WaitCursor;
                        Cursor.Current = Cursors.Default;
                    }
                   }
                  else SearchUser();
                    }
                    catch (Exception exp)
                    {
                        Cursor.Current = Cursors.Default;
                        // An invalid filter expression, such as one built with an empty column
                        // name, lands here: the cursor is restored, a message is shown and the
                        // error is logged.
                        MessageBox.Show(MsgManager.GetMessage("M_2418"), oTools.ApplicationName, MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                        try
                        {
                            oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                        }
                        catch
                        {/*No messgae*/}
                    }

                }
            }
            catch (Exception exp)
            {
                // Errors outside the filter block are only logged, with no message to the user.
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}
            }

        }

       
      

        #region Timer1_Tick
        /// <summary>
        /// Delayed type-ahead on the grid. Once at least one second has passed since dt, it stops
        /// the timer, runs TypeSearch on USER_NAME, clears cChar and resets dt, so the next
        /// interval counts from that moment.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                sTimeNow = System.DateTime.Now.TimeOfDay.ToString();
                // Converting the time-of-day string gives a DateTime with today's date and the
                // current time, which is then compared with dt.
                dTimeNow = System.Convert.ToDateTime(sTimeNow);
                tDiff = dTimeNow - dt;
                // Example: with dt at 10:00:00.2 and a tick at 10:00:01.3 the difference is 1.1
                // seconds, so the search fires; a tick at 10:00:00.9 does nothing and the timer
                // keeps running.
                if (tDiff.TotalSeconds >= 1)
                {
                    timer1.Stop();
                    TypeSearch(ref gvUserMaster, "USER_NAME");
                    cChar = "";
                    dt = System.DateTime.Now;
                    dTimeNow = dt;
                }
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}
            }
        }
        #endregion

        #region GRIDVIEW DOUBLE CLICK
        /// <summary>
        /// Opens the basic details dialog for the first selected row and reloads the grid when the
        /// dialog closes with OK. The row's LOGIN_NAME and USER_NAME are stored in the sDetails and
        /// sUsername fields, which are passed to the dialog by ref.
        /// </summary>
        private void gvUserMaster_DoubleClick(object sender, EventArgs e)
        {
            int iReturn = -1;
            try
            {
                int selRowHandle;
                if (gvUserMaster.GetSelectedRows() == null || gvUserMaster.GetSelectedRows().Length < 1)
                    return;
                // A row handle of int.MinValue is treated as no row; the later check on rows[0]
                // also rejects negative handles.
                if ((selRowHandle = gvUserMaster.GetSelectedRows()[0]) == int.MinValue)//No selected row
                    return;

                int[] rows = ((GridView)this.gcUserMaster.FocusedView).GetSelectedRows();

                if (rows == null || rows.Length == 0 || Convert.ToInt32(rows[0].ToString()) < 0)
                    return;
                this.sDetails = ((GridView)this.gcUserMaster.FocusedView).GetDataRow(rows[0])["LOGIN_NAME"].ToString();
                this.sUsername = ((GridView)this.gcUserMaster.FocusedView).GetDataRow(rows[0])["USER_NAME"].ToString();

                if (gvUserMaster.SelectedRowsCount == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2715"), 1100640, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto EndFunction;
                }
                if (gvUserMaster.SelectedRowsCount > 0)
                {
                    if (!bclicksearch)
                    {
                        // bclick_Property is set only when no explicit search has run on this
                        // form.
                        bclick_Property = true;
                    }
                    // Because bclick_User is set to false here, the first branch below reduces to
                    // bclicksearch being false, and the second to it being true.
                    bclick_User = false;

                    if (bclicksearch == false && bclick_User == false)
                    {
                        Utilities.frmBasicDetails frm = new Utilities.frmBasicDetails(ref oTools, ref sDetails, ref sUsername, ref bclick_User);
                        // Only the branch used before any search sets bEdit on the dialog; after a
                        // search the dialog is opened without it.
                        frm.bEdit = true;
                        frm.bEmailMandatory = bEmailMandatory;
                        frm.WindowState = FormWindowState.Normal;
                        frm.iEnableOriginAdministration = iEnableOriginAdministration;
                        frm.ShowDialog();
                        if (frm.bOkclick)
                        {
                            // After an OK the grid is reloaded with FillGridUsers and
                            // SearchUserDetails is run; a -1 from the reload skips
                            // SearchUserDetails.
                            iReturn = FillGridUsers(gvUserMaster);
                            if (iReturn == -1)
                                goto EndFunction;
                            SearchUserDetails();
                        }
                    }
                    else if (bclicksearch == true)
                    {
                        Utilities.frmBasicDetails frm = new Utilities.frmBasicDetails(ref oTools, ref sDetails, ref sUsername, ref bclick_User);
                        frm.WindowState = FormWindowState.Normal;
                        frm.iEnableOriginAdministration = iEnableOriginAdministration;
                        frm.bEmailMandatory = bEmailMandatory;
                        frm.ShowDialog();
                        if (frm.bOkclick)
                        {
                            iReturn = FillGridUsers(gvUserMaster);
                            if (iReturn == -1)
                                goto EndFunction;
                            SearchUserDetails();
                        }
                    }

                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "gvUserMaster_DoubleClick", this.Name, "Masters");
                }
                catch
                {/*No messgae*/}

            }

        EndFunction:
            return;

        }

        #endregion

        #endregion

    }

}
