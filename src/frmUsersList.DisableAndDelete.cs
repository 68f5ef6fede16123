/*
 * Disables, deletes and resets passwords for users on the user list form. disableUser asks for
 * confirmation and then searches the user's meetings and workflow stage assignments. It either
 * blocks the disable, lists the pending work in a dialog, or sets USERDISABLED in USER_MSTR and
 * reloads the grid through FillGridUsers. btndelete_Click walks the tree-list selection and calls
 * fRemoveUser for each login; fRemoveUser shares the signature file id with it through the form
 * field iSField, calls fUserDeletion, removes that file and bumps the USER_MASTER cache version.
 * fUserDetailsUpdation writes a pending password change held in the bPwdChange, sPwd and sDetails
 * fields, mails a notice built from message templates and writes a log entry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.LookAndFeel;
namespace Masters
{
    /// <summary>
    /// Contains methods that enable deletion,updation of  User details  and displays list of User.
    /// </summary>
    public partial class frmUsersList : System.Windows.Forms.Form
    {

        #region " UDFS "
        /// <summary>
        /// This function disables selected user.
        /// </summary>
        /// <param name="sLginName"></param>
        private void disableUser(string sLginName)
        {
            // Any exception raised below is caught by the empty catch at the end of the method, so
            // the method ends without a message in that case.
            try
            {
                string[] sSql = new string[2];
                string[] sErrMsg = new string[2];
                string sMessage = string.Empty;
                // Holds the ExecuteSQL result first and then the FillGridUsers result; it starts
                // at -1 so that no path reads an unset value.
                int iRetVal =  - 1;
                // The default button is Button2, so pressing Enter answers No; the whole
                // check-and-disable flow runs only when Yes is chosen.
                if (System.Windows.Forms.MessageBox.Show("Do you want to disable the selected user ? ", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Both gateway objects take oTools by ref, so they work with the same shared
                    // tools object that the form uses for its own SQL calls.
                    Nucleus_GateWay.cWorkFlow oNucleus_WorkFlow = new Nucleus_GateWay.cWorkFlow(ref oTools);
                    Nucleus_GateWay.cSearch oServicesSearch = new Nucleus_GateWay.cSearch(ref oTools);
                    // GetSchemaSearch fills the form-level oDsInput with the input tables that the
                    // rows below go into; INPUT_MAIN and INPUT_CRITERIA_DETAILS must exist after
                    // this call. A -1 result shows sMessage and stops before anything is searched.
                    if ((int)oServicesSearch.GetSchemaSearch(ref this.oDsInput, Shared.NucleusEnumerators.Search.SearchableObject.Meeting, ref sMessage) == - 1)
                    {
                        System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The main row sets ROW_COUNT 1000 and PAGE_NUMBER 1; this row and every
                    // criteria row added below use the same PROCESS_ID, 1.
                    DataRow oDr = this.oDsInput.Tables["INPUT_MAIN"].NewRow();
                    oDr["ROW_COUNT"] = 1000;
                    oDr["PROCESS_ID"] = 1;
                    oDr["PAGE_NUMBER"] = 1;
                    this.oDsInput.Tables["INPUT_MAIN"].Rows.Add(oDr);
                    // The first criterion matches meetings on this login name; the USER_TYPE value
                    // and the two MINUTES_STATUS values below are passed to the search exactly as
                    // given.
                    DataRow oDr1 = this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    oDr1["PROCESS_ID"] = 1;
                    oDr1["FIELD_NAME"] = "LOGIN_NAME";
                    oDr1["FIELD_VALUE"] = sLginName;
                    this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(oDr1);
                    DataRow oDr2 = this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    oDr2["PROCESS_ID"] = 1;
                    oDr2["FIELD_NAME"] = "USER_TYPE";
                    oDr2["FIELD_VALUE"] = 4;
                    this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(oDr2);
                    DataRow oDr5 = this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    oDr5["PROCESS_ID"] = 1;
                    oDr5["FIELD_NAME"] = "MINUTES_STATUS";
                    oDr5["FIELD_VALUE"] = 5;
                    this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(oDr5);
                    // MINUTES_STATUS is added a second time with another value; how the two
                    // criteria on the same field combine is left to ObjectSearch.
                    DataRow oDr7 = this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    oDr7["PROCESS_ID"] = 1;
                    oDr7["FIELD_NAME"] = "MINUTES_STATUS";
                    oDr7["FIELD_VALUE"] = 8;
                    this.oDsInput.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(oDr7);
                    // AcceptChanges marks the new input rows as unchanged before the dataset is
                    // handed to the search.
                    this.oDsInput.AcceptChanges();
                    DataSet oDsPendingWork = new DataSet();
                    DataSet oDsOutMeeting = new DataSet();
                    // ObjectSearch fills oDsOutMeeting, and its result is not checked; failure
                    // shows up only as text in sMessage, so any non-empty message aborts the
                    // disable.
                    oServicesSearch.ObjectSearch(ref this.oDsInput, Shared.NucleusEnumerators.Search.SearchableObject.Meeting, Shared.NucleusEnumerators.Search.SearchResultMode.Both, "", ref oDsOutMeeting, ref sMessage);
                    if (sMessage.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    //Check whether user will be associated with Process/tasks as an user or delegatee... 
                    oNucleus_WorkFlow.GetUserWiseStageInfo(sLginName, ref oDsUserWiseStageDtls, ref sMessage);
                    if (sMessage.Length > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Because && binds tighter than ||, the branch is entered when the stage table
                    // has rows or the meeting result has rows. When both are empty, the else-if
                    // further down disables the user straight away.
                    if (oDsUserWiseStageDtls != null && oDsUserWiseStageDtls.Tables[0].Rows.Count > 0 || oDsOutMeeting.Tables[0].Rows.Count > 0)
                    {
                        // check for user is assigned to any  current workflow stages...
                        DataRow[] odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =1 AND RESOURCE_STATUS=0 AND ((APPROVAL_OF_STAGE=0 AND USER_COUNT =1) OR APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2)");
                        // The filter picks stages that are active with RESOURCE_STATUS 0 where the
                        // user is the only resource of an APPROVAL_OF_STAGE 0 stage, or where
                        // APPROVAL_OF_STAGE is 1 or 2. Any match shows message M_17477, and no
                        // update is run on this path.
                        if (odr != null && odr.Length != 0)
                        {
                            // case : user is assigned for some workflow stage(s) and is single stage resource...
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17477"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            iRetVal =  - 1;
                        }
                        else
                        {
                            // Inside this else, odr is always null or empty, so the DOC filter
                            // always runs; it selects rows that are neither active nor processed,
                            // with APPROVAL_OF_STAGE 1 or 2.
                            if (odr == null || odr.Length == 0)
                            {
                                //check for multiresource stages ...
                                odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DOC'");
                            }
                            // Each match adds one row to a DOCUMENT table that holds the name,
                            // description and workflow team. Tables[0] refers to DOCUMENT because
                            // this block adds the first table. An object type with no matches adds
                            // no table at all.
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("DOCUMENT");
                                oDsPendingWork.Tables[0].Columns.Add("Document", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables[0].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables[0].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                // Rows.Add() appends a blank row, and index i addresses it because
                                // the table was empty before the loop; for example, three matches
                                // fill rows 0, 1 and 2.
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["DOCUMENT"].Rows.Add();
                                    oDsPendingWork.Tables["DOCUMENT"].Rows[i]["Document"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["DOCUMENT"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["DOCUMENT"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // The same filter is reused with OBJECT_TYPE 'TSK'. Its rows go into a
                            // TASK table whose first column is named Task.
                            odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='TSK'");
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("TASK");
                                oDsPendingWork.Tables["TASK"].Columns.Add("Task", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["TASK"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["TASK"].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["TASK"].Rows.Add();
                                    oDsPendingWork.Tables["TASK"].Rows[i]["Task"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["TASK"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["TASK"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // This is the same pattern for OBJECT_TYPE 'DCR', which fills a CR
                            // table whose first column is also CR.
                            odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DCR'");
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("CR");
                                oDsPendingWork.Tables["CR"].Columns.Add("CR", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["CR"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["CR"].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["CR"].Rows.Add();
                                    oDsPendingWork.Tables["CR"].Rows[i]["CR"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["CR"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["CR"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // This is the same pattern for OBJECT_TYPE 'DCN', which fills a CN
                            // table.
                            odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DCN'");
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("CN");
                                oDsPendingWork.Tables["CN"].Columns.Add("CN", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["CN"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["CN"].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["CN"].Rows.Add();
                                    oDsPendingWork.Tables["CN"].Rows[i]["CN"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["CN"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["CN"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // This is the same pattern for OBJECT_TYPE 'PRT', which fills a PART
                            // table.
                            odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='PRT'");
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("PART");
                                oDsPendingWork.Tables["PART"].Columns.Add("PART", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["PART"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["PART"].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["PART"].Rows.Add();
                                    oDsPendingWork.Tables["PART"].Rows[i]["PART"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["PART"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["PART"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // This is the same pattern for OBJECT_TYPE 'BOM', which fills a BOM
                            // table; this is the last workflow object type checked.
                            odr = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='BOM'");
                            if (odr != null && odr.Length != 0)
                            {
                                oDsPendingWork.Tables.Add("BOM");
                                oDsPendingWork.Tables["BOM"].Columns.Add("BOM", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["BOM"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["BOM"].Columns.Add("Workflow Team", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= odr.Length - 1; i++)
                                {
                                    oDsPendingWork.Tables["BOM"].Rows.Add();
                                    oDsPendingWork.Tables["BOM"].Rows[i]["BOM"] = odr[i]["OBJECT_NAME"].ToString();
                                    oDsPendingWork.Tables["BOM"].Rows[i]["Description"] = odr[i]["OBJECT_DESCRIPTION"].ToString();
                                    oDsPendingWork.Tables["BOM"].Rows[i]["Workflow Team"] = odr[i]["WF_TEAM_NAME"].ToString();
                                }
                            }
                            // Meetings are read from the SEARCH_RESULT table rather than from
                            // Tables[0], which the branch test used. Each meeting adds a MEETING
                            // row with its reference number and description, and this table has no
                            // workflow team column.
                            if (oDsOutMeeting.Tables["SEARCH_RESULT"].Rows.Count > 0)
                            {
                                oDsPendingWork.Tables.Add("MEETING");
                                oDsPendingWork.Tables["MEETING"].Columns.Add("Meetings", System.Type.GetType("System.String"));
                                oDsPendingWork.Tables["MEETING"].Columns.Add("Description", System.Type.GetType("System.String"));
                                oDsPendingWork.AcceptChanges();
                                for (int i = 0; i <= oDsOutMeeting.Tables["SEARCH_RESULT"].Rows.Count - 1; i++)
                                {
                                    oDsPendingWork.Tables["MEETING"].Rows.Add();
                                    oDsPendingWork.Tables["MEETING"].Rows[i]["Meetings"] = oDsOutMeeting.Tables["SEARCH_RESULT"].Rows[i]["MEETING_REF_NO"].ToString();
                                    oDsPendingWork.Tables["MEETING"].Rows[i]["Description"] = oDsOutMeeting.Tables["SEARCH_RESULT"].Rows[i]["DESCRIPTION"].ToString();
                                }
                            }
                            // The final AcceptChanges leaves every pending-work row unchanged
                            // before the dataset is handed to the details dialog.
                            oDsPendingWork.AcceptChanges();
                            // If at least one pending table was added, frmMessageDetails is shown
                            // modally with the tables, the login and the "User disable" context.
                            // This method then returns and writes nothing, whatever the user
                            // answers in that dialog.
                            if (oDsPendingWork.Tables.Count > 0)
                            {
                                Utilities.frmMessageDetails oMsgDetails = new Utilities.frmMessageDetails(System.Windows.Forms.MessageBoxIcon.Question, ref oTools);
                                oMsgDetails.sShowMessage = "This user is assigned to some workflow stages. You may want to\r\n" + " consider reassigining with some other user\r\n" + " Do you want to ignore this and disable the user?";

                                oMsgDetails.UIFrom = "User disable";
                                oMsgDetails.LoginName = sLginName;                                
                                oMsgDetails.oDsDetails = oDsPendingWork;
                                oMsgDetails.ShowDialog();
                                return;
                            }
                            else
                            {
                                // Carry out user diable operation...
                                iRetVal = oTools.ExecuteSQL(oTools.Native, new string[]{"UPDATE USER_MSTR SET USERDISABLED = 1 " + "WHERE LOGIN_NAME =N'" + oTools.CompileSQL(sLginName.ToString()).Trim() + "'"}, ref sErrMsg, ref sMessage);
                                // This point is reached when stage rows existed but matched no
                                // filter and no meetings were found. The login is passed through
                                // CompileSQL and trimmed before it is placed in the N'' literal,
                                // and any result other than 1 is treated as failure.
                                if (iRetVal != 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    return;
                                }
                                // After a successful update the grid is reloaded. A -1 result from
                                // FillGridUsers shows message M_1032 passed through
                                // oTools.GetMessage.
                                if (iRetVal == 1)
                                {
                                    System.Windows.Forms.MessageBox.Show("User disabled successfully.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    iRetVal = FillGridUsers(this.gvUserMaster);
                                    if (iRetVal ==  - 1)
                                    {
                                        System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1032"), 1100632, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else if (oDsUserWiseStageDtls.Tables[0].Rows.Count == 0 && oDsOutMeeting.Tables[0].Rows.Count == 0)
                    {
                        // Carry out user diable operation...
                        iRetVal = oTools.ExecuteSQL(oTools.Native, new string[]{"UPDATE USER_MSTR SET USERDISABLED = 1 " + "WHERE LOGIN_NAME =N'" + oTools.CompileSQL(sLginName.ToString()).Trim() + "'"}, ref sErrMsg, ref sMessage);
                        // This path runs when neither stage rows nor meeting rows exist, and it
                        // uses the same UPDATE, failure check and grid reload as the branch above.
                        if (iRetVal != 1)
                        {
                            System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (iRetVal == 1)
                        {
                            System.Windows.Forms.MessageBox.Show("User disabled successfully.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            iRetVal = FillGridUsers(this.gvUserMaster);
                            if (iRetVal ==  - 1)
                            {
                                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1032"), 1100632, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region " private void btnDisableUser_Click(object sender, System.EventArgs e)"
        /// <summary>
        /// Copies the selected grid rows into an in-memory USERS table, passes that table to
        /// DisableUserBulk and then reloads the grid. This handler itself asks for no confirmation
        /// and runs no workflow or meeting check.
        /// </summary>
        private void btnDisableUser_Click(object sender, System.EventArgs e)
        {
            int i =  - 1;
            Cursor.Current = Cursors.WaitCursor;

            string[] sSQL = new string[2];
            string[] sErrmsg = new string[2];
            string sMessage = string.Empty;

            DataSet oDs = new DataSet();

            try
            {
                string sReturnvalue=string.Empty;
                string Toemails=string.Empty;
                // The row handles come from the focused grid view, and each handle is resolved
                // back through GetDataRow on that same view inside the loop.
                int[] iSelectedRows = (this.gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();
                // With nothing selected, message M_2714 is shown and the method returns before any
                // table is built.
                if (this.gvUserMaster.SelectedRowsCount == 0)
                { 
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2714"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // USER_ID is typed Int32, so the string produced by ToString is converted to that
                // type when it is assigned. DISABLE_STATUS starts as DBNull for every row.
                oDs.Tables.Add("USERS");
                oDs.Tables[0].Columns.Add("USER_ID", System.Type.GetType("System.Int32"));
                oDs.Tables[0].Columns.Add("LOGIN_NAME", System.Type.GetType("System.String"));
                oDs.Tables[0].Columns.Add("DISABLE_STATUS", System.Type.GetType("System.String"));
                // Index j always equals the index of the row just added, because the table is
                // empty before the loop; for example, two selections fill rows 0 and 1.
                for (int j = 0; j < iSelectedRows.Length; j++)
                {
                    oDs.Tables[0].Rows.Add();
                    oDs.Tables[0].Rows[j]["USER_ID"] = (this.gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(iSelectedRows[j])["USER_ID"].ToString();
                    oDs.Tables[0].Rows[j]["LOGIN_NAME"] = (this.gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(iSelectedRows[j])["LOGIN_NAME"].ToString();
                    oDs.Tables[0].Rows[j]["DISABLE_STATUS"] = DBNull.Value;
                }
                // AcceptChanges leaves every row in the unchanged state before the table goes to
                // DisableUserBulk.
                oDs.AcceptChanges();
                DisableUserBulk(oDs);
                i = FillGridUsers(this.gvUserMaster);
                if (i ==  - 1)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the table, from the bulk call or from the reload is
                // shown with its bare message and no caption.
                MessageBox.Show(ex.Message.ToString());
            }
            return;
        }
        #endregion

        #region " private void tsbtnSearch_Click(object sender, System.EventArgs e) "
        /// <summary>
        /// When iAdvancedSearch is 1, the detailed search runs; any other value runs the simple
        /// search.
        /// </summary>
        private void tsbtnSearch_Click(object sender, System.EventArgs e)
        {
            if(iAdvancedSearch==1)
            {
                SearchUserDetails();
            }
            else
            {
                SearchUser();
            }
        }
        #endregion

        #region " private void btndelete_Click(object sender, System.EventArgs e) "
        /// <summary>
        /// This function Delete Selected Users.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndelete_Click(object sender, System.EventArgs e)
        {
            int iRetVal =  - 1;

            // The status text set here is cleared by oTools.Msg() in the finally block, which runs
            // on every exit.
            oTools.Msg("Saving class details...");
            Cursor.Current = Cursors.WaitCursor;

            string sMessage = "";

            // bflag stays false unless at least one node was selected, and it is set to true only
            // after every selected login has been processed.
            bflag = false;
            try
            {
                // Every selected tree node is handled in turn. A node whose LOGIN_NAME is blank or
                // null is skipped, because Convert.ToString gives an empty string for null.
                if (xtlUsers.Selection.Count > 0)
                {
                    foreach (TreeListNode oNode in xtlUsers.Selection)
                    {
                        string sLoginName = Convert.ToString(oNode.GetValue("LOGIN_NAME"));
                        if (sLoginName.Trim().Length == 0) continue;
                        // iSField is reset before each call because fRemoveUser overwrites it only
                        // when a signature id is found; without the reset, a user with no
                        // signature would have the previous user's file removed.
                        this.iSField = 0;
                        fRemoveUser(sLoginName);
                    }
                    // fRemoveUser removes each user's signature file with the user.
                    this.iSField = 0;

                    if (xtlUsers.Selection.Count > 0)
                    {
                        // Clearing the selection leaves nothing for update or delete to act on,
                        // which is why both buttons are disabled next.
                        xtlUsers.Selection.Clear();
                    }

                    this.btnUpdate.Enabled = false;
                    this.btndelete.Enabled = false;
                    this.bflag = true;
                }
                // The USER_MASTER cache version is bumped here even when nothing was selected, in
                // addition to the bump inside each fRemoveUser call.
                oCacheManager = new Shared.CacheManager(ref oTools);
                iRetVal = oCacheManager.UpdateCacheVersion("USER_MASTER", ref sMessage);
                if (iRetVal ==  - 1)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1021"), 1100641, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    // Logging has its own try block, so a failure while writing the error log
                    // cannot escape the handler after the message has been shown.
                    oTools.ErrorLog(er.ToString(), er.Message, "btndelete_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }



        /// <summary>
        /// This function Deletes Users and Removes Users associated with User.
        /// </summary>
        /// <param name="sLoginame"></param>
        /// <returns>
        /// Returns 1 on successful deletion of User;
        /// else Returns (-1).
        /// </returns>
        private int fRemoveUser(string sLoginame)
        {
            // The query text is passed exactly as built to GetData, which fills oDs; only the
            // first result table is read.
            string[] sSelectSQL = new string[1];
            string sMessage = string.Empty;
            string sErrMsg = string.Empty;

            int iRetVal =  - 1;
            // iReturn stays -1 unless the deletion succeeds and any signature file is removed;
            // iRetVal only holds the results of intermediate calls.
            int iReturn = -1;
            int iDocReturn=-1;
            DataSet oDs = new DataSet();

            try
            {
                sSelectSQL[0] = "*,SELECT SIGN_FILE_ID FROM USER_MSTR WHERE LOGIN_NAME = N'" + oTools.CompileSQL(sLoginame.ToString()) + "'";
                // A -1 result from GetData returns -1 at once, before any deletion is tried.
                iRetVal = oTools.GetData(oTools.Native, sSelectSQL, ref oDs, ref sMessage);
                if (iRetVal ==  - 1)
                {
                    iReturn = iRetVal;
                    return iReturn;
                }
                // iSField is set only when a row exists and SIGN_FILE_ID is non-empty. For
                // example, "57" gives 57, while DBNull or "" leaves the value that the caller set.
                // Non-numeric text throws and lands in the catch below.
                if (oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Contains("SIGN_FILE_ID") == true)
                {
                    if (oDs.Tables[0].Rows[0]["SIGN_FILE_ID"].ToString() != "")
                    {
                        iSField = Convert.ToInt32(oDs.Tables[0].Rows[0]["SIGN_FILE_ID"].ToString());
                    }
                }

                //Deletion of USER & Associated records for that User
                if (this.fUserDeletion(sLoginame) != -1)
                {
                    // Only when fUserDeletion does not return -1 is the signature file removed and
                    // the result set to 1. When iSField is 0 there is no file, and the method
                    // still reports 1.
                    Utilities.DocumentTools oDocumentTools = new Utilities.DocumentTools(ref oTools);
                    if (iSField != 0)
                    {
                        // If Remove_File fails, its message is shown and -1 is returned, although
                        // fUserDeletion has already run.
                        iDocReturn = oDocumentTools.Remove_File(iSField, ref sMessage);
                        if (iDocReturn ==  - 1)
                        {
                            System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return iReturn;
                        }
                    }
                    iReturn = 1;
                }
                //Update the Cache version Stamp
                oCacheManager = new Shared.CacheManager(ref oTools);
                // The cache version is bumped whether or not the deletion succeeded. A failed bump
                // shows M_1021 but returns the result already reached, so 1 can still come back.
                iRetVal = oCacheManager.UpdateCacheVersion("USER_MASTER", ref sMessage);
                if (iRetVal ==  - 1)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1021"), 1100642, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return iReturn;
                }
            }
            catch (Exception ex)
            {
                // An exception, including a failed Convert.ToInt32 above, is shown and logged, and
                // iReturn keeps its value at that point, usually -1.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "fRemoveUser", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                // The finally block clears the status text and restores the default cursor after
                // every call, so the cursor also changes back after each user inside
                // btndelete_Click's loop.
                oTools.Msg();

                Cursor.Current = Cursors.Default;
            }

            return iReturn;
        }
        #endregion

        #region : " private string fGetDate() "

        /// <summary>
        /// Returns the local clock time, not a value read from a database, formatted as yyyy/MM/dd
        /// HH:mm:ss. On an exception it shows and logs the error and returns the literal text
        /// "Error".
        /// </summary>
        public string fGetDate()
        {
            int iRetVal =  - 1;
            string sSQL = "";
            string sDbDate = "";
            string sMessage = "Error";

            try
            {
                // The en-US culture matters because "/" in a .NET format string is replaced by the
                // culture's date separator, and HH gives 24-hour digits whatever the user's
                // settings are.
                sDbDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "fGetDate", this.Name, "Masters");
                }
                catch
                {
                }
                return sMessage;
            }
            return sDbDate;
        }
        #endregion

        #region " private int fUserDetailsUpdation() "

        /// <summary>
        /// Does work only when bPwdChange is true. It writes sPwd as both PASSWORD and
        /// TEMP_PASSWORD for the login in sDetails, sends a mail notice and logs a password reset.
        /// It returns iRetVal, which is -1 when nothing ran and the ExecuteSQL result after the
        /// update, unless Decrypt_String runs and replaces that result.
        /// </summary>
        private int fUserDetailsUpdation()
        {
            int iRetVal =  - 1;
            int iReturn =  - 1;
            string sDateTime;
            string strMailDeliveryTime;
            string sMessage = "";
            string sProcessRes = string.Empty;
            string[] sSelectSQL = new string[1];
            string[] sErrMsg = new string[1];
            int iMessageBox = 0;
            System.Collections.ArrayList SQLInfo = new System.Collections.ArrayList();
            DataSet oDsMessage = new DataSet();
            int iMailID = 0;
            try
            {
                // The single timestamp from fGetDate fills LAST_EDITED_ON and PWD_LAST_EDITED_ON,
                // and it is reused as the reset time shown in the mail.
                sDateTime = fGetDate();
                if (bPwdChange == true)
                {
                    // The editor name comes from oTools.LoginName, and the target login is
                    // sDetails trimmed; the same stored sPwd is decrypted later for the mail body.
                    sSelectSQL[0] = "UPDATE USER_MSTR SET PASSWORD =N'" + oTools.CompileSQL(sPwd) + "' ,TEMP_PASSWORD=N'" + oTools.CompileSQL(sPwd) + "' , LAST_EDITED_BY =N'" + oTools.LoginName + "', LAST_EDITED_ON = N'" + sDateTime + "',PWD_LAST_EDITED_ON = N'" + sDateTime + "' WHERE LOGIN_NAME = N'" + oTools.CompileSQL(this.sDetails.ToString().Trim()) + "'";
                    SQLInfo.Add(sSelectSQL[0]);

                    sMessage = string.Empty;
                    // The statement list is rebuilt from SQLInfo with arrays sized to its count,
                    // which here is one statement with one error slot.
                    sSelectSQL = null;
                    if (SQLInfo.Count > 0)
                    {
                        sSelectSQL = new string[SQLInfo.Count];
                        sErrMsg = new string[SQLInfo.Count];
                        SQLInfo.CopyTo(sSelectSQL);

                        // If the update fails, its result is returned at once, with bPwdChange
                        // still true and no mail sent.
                        iRetVal = oTools.ExecuteSQL(oTools.Native, sSelectSQL, ref sErrMsg, ref sMessage);
                        if (iRetVal != 1)
                        {
                            return iRetVal;
                        }
                        DataSet Ds = new DataSet();
                        string[] sErrorMsg = null;
                        string strPwd=string.Empty;
                        string sMsg=string.Empty;
                        string strMsg = string.Empty;
                        string sTimeZone = string.Empty;
                        Nucleus_GateWay.cMail oMail = new Nucleus_GateWay.cMail(ref oTools);
                        // The fGetDate text is parsed with the current culture and reformatted
                        // using a 12-hour clock and an AM/PM designator; for example, 14:05
                        // becomes "02:05:PM". If the text is "Error", the parse throws and the
                        // catch reports it.
                        strMailDeliveryTime = Convert.ToDateTime(sDateTime).ToString("dd/MM/yyyy hh:mm:tt");
                        TimeZone tz = TimeZone.CurrentTimeZone;
                        // StandardName gives the zone's standard-time name even while daylight
                        // saving time is in effect.
                        sTimeZone = tz.StandardName;
                        if (iRetVal != 1)
                        {
                            throw (new System.Exception(sMessage));
                        }
                        string decrypt = string.Empty;
                        // Decryption runs only for a non-blank sPwd, and its result replaces
                        // iRetVal; an empty sPwd leaves decrypt empty.
                        if (sPwd.Trim().Length > 0) iRetVal = Shared.Cryptography.Decrypt_String(sPwd, ref decrypt, ref sMessage);
                        // remove trailing null characters left over by decryption
                        decrypt = decrypt.Replace("\0", "");
                        // GetSchema must supply the INPUT_MAIN and INPUT_MAIL_RECIPIENTS_INTERNAL
                        // tables. If it fails, M_1006 is shown and the method returns after the
                        // password row has already been written, with bPwdChange still true.
                        if (oMail.GetSchema(Shared.NucleusEnumerators.Mail.Operations.MailOut, ref Ds, ref sErrorMsg) != (Shared.NucleusEnumerators.ReturnCode_Nucleus)1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1006"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return iRetVal;
                        }
                        // An empty decrypted password selects template M_9453, which carries no
                        // password. Otherwise M_9452 is used, and its <<Password>> placeholder
                        // receives the trimmed decrypted text.
                        if (decrypt.Trim().Length == 0)
                        {
                            strMsg = WMsg.MsgManager.GetMessage("M_9453");
                            // Replace is exact and case-sensitive, so a placeholder spelled
                            // differently in the template stays in the mail unchanged.
                            strMsg = strMsg.Replace("<<Login Name>>", this.sDetails);
                            strMsg = strMsg.Replace("<<User Name>>", sUsername);
                            strMsg = strMsg.Replace("<<Login User>>", oTools.LoginName);
                            strMsg = strMsg.Replace("<<Login User Name>>", oTools.UserName);
                            strMsg = strMsg.Replace("<<Reset Date>>", strMailDeliveryTime);
                            strMsg = strMsg.Replace("<<TimeZone>>", sTimeZone);                            
                        }
                        else
                        {
                            strMsg = WMsg.MsgManager.GetMessage("M_9452");
                            strMsg = strMsg.Replace("<<Login Name>>", this.sDetails);
                            strMsg = strMsg.Replace("<<User Name>>", sUsername);
                            strMsg = strMsg.Replace("<<Login User>>", oTools.LoginName);
                            strMsg = strMsg.Replace("<<Login User Name>>", oTools.UserName);
                            strMsg = strMsg.Replace("<<Reset Date>>", strMailDeliveryTime);
                            strMsg = strMsg.Replace("<<Password>>", decrypt.Trim());
                            strMsg = strMsg.Replace("<<TimeZone>>", sTimeZone);                            
                        }
                        // The mail subject comes from M_9454, and the object type and operation
                        // codes are fixed. The only recipient is the user whose password changed,
                        // given by LOGIN_NAME sDetails with MAIL_MODE 0.
                        DataRow oDr = Ds.Tables["INPUT_MAIN"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        oDr["SUBJECT"] = WMsg.MsgManager.GetMessage("M_9454");
                        oDr["MESSAGE"] = strMsg;
                        oDr["OBJECT_ID"] = 0;
                        oDr["OBJECT_TYPE"] = 24;
                        oDr["PRIORITY"] = 1;
                        oDr["OPERATION_ID"] = 66;
                        Ds.Tables["INPUT_MAIN"].Rows.Add(oDr);
                        oDr = Ds.Tables["INPUT_MAIL_RECIPIENTS_INTERNAL"].NewRow();
                        oDr["PROCESS_ID"] = 1;
                        oDr["LOGIN_NAME"] = this.sDetails.Trim();
                        oDr["MAIL_MODE"] = 0;
                        Ds.Tables["INPUT_MAIL_RECIPIENTS_INTERNAL"].Rows.Add(oDr);
                        Shared.NucleusEnumerators.ReturnCode_Nucleus iReturnCode = ((Shared.NucleusEnumerators.ReturnCode_Nucleus)( - 1));
                        iReturnCode = oMail.MailOperations(Shared.NucleusEnumerators.Mail.Operations.MailOut, ref Ds, ref sErrorMsg);
                        // A -1 return stops the method only when sErrorMsg holds at least one
                        // message; with no messages the flow continues as if the mail was sent.
                        if ((int)iReturnCode == - 1)
                        {
                            if (sErrorMsg != null && sErrorMsg.Length > 0)
                            {
                                MessageBox.Show(sErrorMsg[0].ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return  - 1;
                            }
                        }
                        // bPwdChange is cleared only after the mail attempt, so a later call does
                        // not write the same password again.
                        bPwdChange = false;
                        // External mail is tried only when INPUT_MAIN has a MAIL_ID column and
                        // ValidateSendingExternalMail returns 1 for this sender, this recipient
                        // and operation 66.
                        if (Ds.Tables["INPUT_MAIN"].Columns.Contains("MAIL_ID") == true)
                        {
                            Utilities.DocumentTools oUtilities = new Utilities.DocumentTools(ref oTools);
                            if (oUtilities.ValidateSendingExternalMail(oTools.LoginName, this.sDetails.ToString().ToString(), 66, true, ref sMessage) == 1)
                            {
                                DataSet oDsInput_Main = new DataSet();
                                int iMail_ID = 0;
                                oMail.GetSchema(Shared.NucleusEnumerators.Mail.Operations.MailOutAsync, ref oDsInput_Main, ref sErrorMsg);
                                if (oDsInput_Main != null && oDsInput_Main.Tables.Count > 0)
                                {
                                    // If MAIL_ID is empty, no request row is added, but
                                    // MailOperationsAsync is still called. TryParse leaves
                                    // iMail_ID at 0 when the text is not numeric.
                                    if (Ds.Tables["INPUT_MAIN"].Rows[0]["MAIL_ID"].ToString().Trim().Length > 0)
                                    {
                                        Int32.TryParse(Ds.Tables["INPUT_MAIN"].Rows[0]["MAIL_ID"].ToString(), out iMail_ID);
                                        DataRow dr_ = oDsInput_Main.Tables["INPUT_MAIN"].NewRow();
                                        dr_["PROCESS_ID"] = 1;
                                        dr_["MAIL_ID"] = iMail_ID;
                                        dr_["EXT_MAIL_TYPE"] = 1;
                                        dr_["SEND_RECEIVE"] = 0;
                                        oDsInput_Main.Tables["INPUT_MAIN"].Rows.Add(dr_);
                                    }
                                    oMail.MailOperationsAsync(Shared.NucleusEnumerators.Mail.Operations.MailOutAsync, ref oDsInput_Main, ref sErrorMsg);
                                }
                            }
                        }

                        // valUserId is always empty at this point, so the LOGIN_ID lookup runs
                        // whenever sDetails is non-blank.
                        string valUserId = "";
                        if (sDetails.Trim().Length > 0 && valUserId.Trim().Length == 0)
                        {
                            oTools.GetFieldValue("SELECT LOGIN_ID FROM USER_MSTR WHERE LOGIN_NAME=N'" + oTools.CompileSQL(sDetails) + "'", ref valUserId, ref sMessage);
                        }
                        // The log entry records an Edit on a User object, using the LOGIN_ID found
                        // above converted by ConvertToInt, with the Password detail and the text
                        // "Password Reset".
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Edit, Shared.Enumerators.Objects.User, oTools.ConvertToInt(valUserId.ToString()), 0, 0, Convert.ToInt32(Shared.Enumerators.MastersDetails.Password, System.Globalization.CultureInfo.CurrentCulture), "Password Reset", ref sMessage);
                    }
                }
            }
            catch (Exception er)
            {
                // Errors are shown and logged, and the method then returns the current iRetVal,
                // which can already be 1 if the failure came after the update.
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "fUserDetailsUpdation", this.Name, "Masters");
                }
                catch
                {
                }
            }
            return iRetVal;
        }
        #endregion

    }
}
