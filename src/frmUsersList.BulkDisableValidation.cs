/*
 * Checks, one login at a time, whether a user can be disabled in a bulk run, and records the
 * outcome in DataSets and counters owned by the caller. For each login it runs a user search and
 * fetches the login's workflow stage details. An active, unresolved stage row marks the user as
 * failed. Otherwise, pending DOC, TSK, DCR, DCN, PRT and BOM stage rows and any search-result rows
 * are copied into per-type warning tables. The caller passes the same DataSets and counters by ref
 * on every call, so each table is created the first time it is needed and then keeps collecting
 * rows across logins; deleting users sets a form flag and reuses the disable handler before
 * refilling the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using WMsg;
using WSecurity;
using DevExpress.XtraGrid.Views.Base;


namespace Masters
{
    public partial class frmUsersList : Form
    {
        /// <summary>
        /// Classifies one login as failed, warned or neither. A failed login adds one row to
        /// oDsDisableFail's USERS table and increments iFailed by one. A warned login increments
        /// iWarning by one and adds one USERS row, no matter how many pending items it has. Because
        /// the DataSets are by ref and only appended to, one validation pass over many logins ends
        /// with every login's results together in two DataSets.
        /// </summary>
        private void ValidateBulkDisableUsers(string sLginName, ref int iFailed, ref int iWarning, ref DataSet oDsWarningBulk, ref DataSet oDsDisableFail)
        {
            // Any exception is reported in a message box and swallowed. Counters and tables
            // already changed for this login stay changed, so a login can be half recorded when an
            // error occurs.
            try
            {
                string[] arrUserFilter = new string[2];
                string[] arrWFSearchFilter = new string[2];

                string sMessage = string.Empty;
                int iResult = -1;

                // Both gateway objects get the form's oTools by ref. oDsInput and
                // oDsUserWiseStageDtls are form fields, not locals, so each call overwrites or
                // adds to state that other methods of the form can also see.
                Nucleus_GateWay.cWorkFlow oWf = new Nucleus_GateWay.cWorkFlow(ref oTools);
                Nucleus_GateWay.cSearch oSearch = new Nucleus_GateWay.cSearch(ref oTools);
                // A return of -1 shows the message and leaves without touching any counter or
                // table, so this login ends up counted as neither failed nor warned.
                if (oSearch.GetSchemaSearch(ref oDsInput, NucleusEnumerators.Search.SearchableObject.USER_MASTER, ref sMessage) == -1)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The single INPUT_MAIN row asks for page 1 with a row count of 1000 under
                // PROCESS_ID 1. Every criteria row below also uses PROCESS_ID 1, which ties the
                // criteria to this main row.
                DataRow odrInput_Main = oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_MAIN.ToString()].NewRow();
                odrInput_Main[NucleusEnumerators.Search.SearchInputTables.ROW_COUNT.ToString()] = 1000;
                odrInput_Main[NucleusEnumerators.Search.SearchInputTables.PROCESS_ID.ToString()] = 1;
                odrInput_Main[NucleusEnumerators.Search.SearchInputTables.PAGE_NUMBER.ToString()] = 1;
                oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_MAIN.ToString()].Rows.Add(odrInput_Main);

                // Criteria rows are added as field-name and value pairs. Here the login name is
                // matched, and the next row adds USER_TYPE 4 as a second condition.
                DataRow odrInput_SearchCriteria = oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].NewRow();
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.PROCESS_ID.ToString()] = 1;
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.FIELD_NAME.ToString()] = "LOGIN_NAME";
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.FIELD_VALUE.ToString()] = sLginName;
                oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].Rows.Add(odrInput_SearchCriteria);

                odrInput_SearchCriteria = oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].NewRow();
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.PROCESS_ID.ToString()] = 1;
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.FIELD_NAME.ToString()] = "USER_TYPE";
                odrInput_SearchCriteria[NucleusEnumerators.Search.SearchInputTables.FIELD_VALUE.ToString()] = 4;
                oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].Rows.Add(odrInput_SearchCriteria);

                // MINUTES_STATUS is supplied twice, once with 5 and once with 8, as two separate
                // criteria rows under the same field name.
                DataRow odrInput = oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].NewRow();
                odrInput[NucleusEnumerators.Search.SearchInputTables.PROCESS_ID.ToString()] = 1;
                odrInput[NucleusEnumerators.Search.SearchInputTables.FIELD_NAME.ToString()] = "MINUTES_STATUS";
                odrInput[NucleusEnumerators.Search.SearchInputTables.FIELD_VALUE.ToString()] = 5;
                oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].Rows.Add(odrInput);

                odrInput = oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].NewRow();
                odrInput[NucleusEnumerators.Search.SearchInputTables.PROCESS_ID.ToString()] = 1;
                odrInput[NucleusEnumerators.Search.SearchInputTables.FIELD_NAME.ToString()] = "MINUTES_STATUS";
                odrInput[NucleusEnumerators.Search.SearchInputTables.FIELD_VALUE.ToString()] = 8;
                oDsInput.Tables[NucleusEnumerators.Search.SearchInputTables.INPUT_CRITERIA_DETAILS.ToString()].Rows.Add(odrInput);
                // Commits every row just added to oDsInput, so the search receives rows whose
                // RowState is Unchanged rather than Added.
                oDsInput.AcceptChanges();

                DataRow[] odrWarningTreeView;

                DataSet odsMeetings = new DataSet();
                Boolean bWarning = false;

                // Unlike the other warning tables, which are created lazily, DOCUMENT is created
                // up front for every validated login. On later calls the Contains check skips it,
                // so the column setup runs only once per DataSet.
                if (!oDsWarningBulk.Tables.Contains("DOCUMENT"))
                {
                    oDsWarningBulk.Tables.Add("DOCUMENT");
                    oDsWarningBulk.Tables["DOCUMENT"].Columns.Add("Document", typeof(string));
                    oDsWarningBulk.Tables["DOCUMENT"].Columns.Add("Description", typeof(string));
                    oDsWarningBulk.Tables["DOCUMENT"].Columns.Add("Workflow Team", typeof(string));
                    oDsWarningBulk.Tables["DOCUMENT"].Columns.Add("Login Name", typeof(string));
                    oDsWarningBulk.AcceptChanges();
                }

                // ObjectSearch's return value is not used here. A failure is detected only through
                // sMessage, which is the same string used by the earlier call, so any text left in
                // it also stops validation.
                oSearch.ObjectSearch(ref oDsInput, NucleusEnumerators.Search.SearchableObject.USER_MASTER, NucleusEnumerators.Search.SearchResultMode.SEARCH_RESULT_VIEW, string.Empty, ref odsMeetings, ref sMessage);
                if (sMessage.Length > 0)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The stage details for the login are loaded into the form-level
                // oDsUserWiseStageDtls, and the same non-empty-message rule ends the method early.
                oWf.GetUserWiseStageInfo(sLginName, ref oDsUserWiseStageDtls, ref sMessage);
                if (sMessage.Length > 0)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Work is done only when the user has stage rows or the search returned rows. If
                // both are empty, the login is neither failed nor warned.
                if ((oDsUserWiseStageDtls != null && oDsUserWiseStageDtls.Tables[0].Rows.Count > 0) || odsMeetings.Tables[0].Rows.Count > 0)
                {
                    #region From POM
                    // This filter decides the hard failure. A row counts only if IS_ACTIVE is 1
                    // and RESOURCE_STATUS is 0, and it also has either APPROVAL_OF_STAGE 1 or 2,
                    // or APPROVAL_OF_STAGE 0 with USER_COUNT exactly 1. For example, a row with
                    // APPROVAL_OF_STAGE 0 and USER_COUNT 2 does not match.
                    odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =1 AND RESOURCE_STATUS=0 AND ((APPROVAL_OF_STAGE=0 AND USER_COUNT =1) OR APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2)");
                    // Failure and warnings are exclusive. A failed login never has its pending
                    // items added to oDsWarningBulk, even if it also has some.
                    if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                    {
                        // The failure USERS table holds only login names, one row per failed
                        // login.
                        if (!oDsDisableFail.Tables.Contains("USERS"))
                        {
                            oDsDisableFail.Tables.Add("USERS");
                            oDsDisableFail.Tables["USERS"].Columns.Add("Login Name", typeof(string));
                        }
                        DataRow dr = oDsDisableFail.Tables["USERS"].NewRow();
                        dr["Login Name"] = sLginName;
                        oDsDisableFail.Tables["USERS"].Rows.Add(dr);

                        iFailed = iFailed + 1;
                        iResult = -1;
                    }
                    else
                    {
                        #region Other Pending Work
                        // Inside this else branch the failure filter returned no rows, so this
                        // step always replaces that empty result with the pending DOC rows.
                        if (odrWarningTreeView == null || odrWarningTreeView.Length == 0)
                        {
                            odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DOC'");
                        }

                        // Every category below follows the same rule. Stage rows with IS_ACTIVE 0,
                        // IS_PROCESSED 0 and APPROVAL_OF_STAGE 1 or 2, filtered by one
                        // OBJECT_TYPE, are copied as name, description and workflow team plus the
                        // login, and setting bWarning marks the login as warned.
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;
                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                // Rows.Add() with no arguments creates and appends an empty row,
                                // which is then filled column by column.
                                DataRow drWarning = oDsWarningBulk.Tables["DOCUMENT"].Rows.Add();
                                drWarning["Document"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // TSK rows go to the TASK table. For example, a login with 3 DOC rows and
                        // 1 TSK row adds 3 DOCUMENT rows and 1 TASK row, but iWarning still rises
                        // by only 1.
                        odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='TSK'");
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;

                            // Category tables other than DOCUMENT are created only when their
                            // first matching row appears, so the caller cannot assume TASK, CR,
                            // CN, PART, BOM or MEETING exists afterwards.
                            if (!oDsWarningBulk.Tables.Contains("TASK"))
                            {
                                oDsWarningBulk.Tables.Add("TASK");
                                oDsWarningBulk.Tables["TASK"].Columns.Add("Task", typeof(string));
                                oDsWarningBulk.Tables["TASK"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["TASK"].Columns.Add("Workflow Team", typeof(string));
                                oDsWarningBulk.Tables["TASK"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["TASK"].Rows.Add();
                                drWarning["Task"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // DCR rows go to a table named CR, whose first column is also named CR.
                        odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DCR'");
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;
                            if (!oDsWarningBulk.Tables.Contains("CR"))
                            {
                                oDsWarningBulk.Tables.Add("CR");
                                oDsWarningBulk.Tables["CR"].Columns.Add("CR", typeof(string));
                                oDsWarningBulk.Tables["CR"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["CR"].Columns.Add("Workflow Team", typeof(string));
                                oDsWarningBulk.Tables["CR"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["CR"].Rows.Add();
                                drWarning["CR"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // DCN rows go to a table named CN, whose first column is also named CN.
                        odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='DCN'");
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;
                            if (!oDsWarningBulk.Tables.Contains("CN"))
                            {
                                oDsWarningBulk.Tables.Add("CN");
                                oDsWarningBulk.Tables["CN"].Columns.Add("CN", typeof(string));
                                oDsWarningBulk.Tables["CN"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["CN"].Columns.Add("Workflow Team", typeof(string));
                                oDsWarningBulk.Tables["CN"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["CN"].Rows.Add();
                                drWarning["CN"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // PRT rows go to the PART table.
                        odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='PRT'");
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;
                            if (!oDsWarningBulk.Tables.Contains("PART"))
                            {
                                oDsWarningBulk.Tables.Add("PART");
                                oDsWarningBulk.Tables["PART"].Columns.Add("PART", typeof(string));
                                oDsWarningBulk.Tables["PART"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["PART"].Columns.Add("Workflow Team", typeof(string));
                                oDsWarningBulk.Tables["PART"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["PART"].Rows.Add();
                                drWarning["PART"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // BOM rows go to the BOM table, whose first column is also named BOM.
                        odrWarningTreeView = oDsUserWiseStageDtls.Tables[0].Select("IS_ACTIVE =0 AND IS_PROCESSED=0 AND (APPROVAL_OF_STAGE=1 OR APPROVAL_OF_STAGE=2) AND OBJECT_TYPE='BOM'");
                        if (odrWarningTreeView != null && odrWarningTreeView.Length > 0)
                        {
                            bWarning = true;
                            if (!oDsWarningBulk.Tables.Contains("BOM"))
                            {
                                oDsWarningBulk.Tables.Add("BOM");
                                oDsWarningBulk.Tables["BOM"].Columns.Add("BOM", typeof(string));
                                oDsWarningBulk.Tables["BOM"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["BOM"].Columns.Add("Workflow Team", typeof(string));
                                oDsWarningBulk.Tables["BOM"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            for (int i = 0; i < odrWarningTreeView.Length; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["BOM"].Rows.Add();
                                drWarning["BOM"] = odrWarningTreeView[i]["OBJECT_NAME"].ToString();
                                drWarning["Description"] = odrWarningTreeView[i]["OBJECT_DESCRIPTION"].ToString();
                                drWarning["Workflow Team"] = odrWarningTreeView[i]["WF_TEAM_NAME"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // The search result is read from the table named SEARCH_RESULT, while the
                        // check at the top of the branch looked at the first table by index.
                        if (odsMeetings.Tables["SEARCH_RESULT"].Rows.Count > 0)
                        {
                            bWarning = true;
                            if (!oDsWarningBulk.Tables.Contains("MEETING"))
                            {
                                oDsWarningBulk.Tables.Add("MEETING");
                                oDsWarningBulk.Tables["MEETING"].Columns.Add("Meetings", typeof(string));
                                oDsWarningBulk.Tables["MEETING"].Columns.Add("Description", typeof(string));
                                oDsWarningBulk.Tables["MEETING"].Columns.Add("Login Name", typeof(string));
                                oDsWarningBulk.AcceptChanges();
                            }

                            // MEETING rows take MEETING_REF_NO and DESCRIPTION from each
                            // search-result row. This table has no workflow-team column, unlike
                            // the stage-based tables.
                            for (int i = 0; i < odsMeetings.Tables["SEARCH_RESULT"].Rows.Count; i++)
                            {
                                DataRow drWarning = oDsWarningBulk.Tables["MEETING"].Rows.Add();
                                drWarning["Meetings"] = odsMeetings.Tables["SEARCH_RESULT"].Rows[i]["MEETING_REF_NO"].ToString();
                                drWarning["Description"] = odsMeetings.Tables["SEARCH_RESULT"].Rows[i]["DESCRIPTION"].ToString();
                                drWarning["Login Name"] = sLginName;
                            }
                        }

                        // The login is counted at most once, however many categories and rows it
                        // added.
                        if (bWarning)
                        {
                            iWarning = iWarning + 1;
                            if (!oDsWarningBulk.Tables.Contains("USERS"))
                            {
                                oDsWarningBulk.Tables.Add("USERS");
                                oDsWarningBulk.Tables["USERS"].Columns.Add("Login Name", typeof(string));
                            }
                            DataRow dr = oDsWarningBulk.Tables["USERS"].NewRow();
                            dr["Login Name"] = sLginName;
                            oDsWarningBulk.Tables["USERS"].Rows.Add(dr);
                        }
                        // Commits every warning row added for this login, so the whole warning
                        // DataSet has no pending changes when control returns.
                        oDsWarningBulk.AcceptChanges();
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with an Information icon, not the Warning icon used for the
                // earlier service messages.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletion is built on the disable flow, not on a separate path. After a Yes answer it
        /// sets a form flag, runs the disable click handler, and then reloads the user grid.
        /// </summary>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            try
            {
                int[] iRowHandles = null;

                string sMessage = string.Empty;
                int iResult = -1;

                // The selected row handles are read from the grid control's focused view, which is
                // cast to GridView.
                int[] iListRows = (gcUserMaster.FocusedView as GridView).GetSelectedRows();
                iRowHandles = new int[iListRows.Length];

                // The default button is No (Button2), so pressing Enter on the prompt cancels the
                // deletion.
                if (MessageBox.Show("Do you want to delete the selected users ? ", oTools.ApplicationName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The form-level flag is set before the disable handler is called, so the flag
                    // is already in place while that handler runs.
                    bCalledforDelete = true;
                    btnDisableUser_Click(sender, e);

                    // The grid is refilled after the disable handler returns, whatever that
                    // handler did. A result of -1 shows the M_1032 message and stops.
                    iResult = FillGridUsers(gvUserMaster);
                    if (iResult == -1)
                    {
                        // The message text is resolved through MsgManager and oTools.GetMessage,
                        // using the code 1100632.
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1032"), 1100632, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is disposed only on an explicit
        /// Dispose call when it exists, and the base Form always releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
