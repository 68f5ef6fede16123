/*
 * A modal dialog that creates, edits or views one activity: a code, a description, a related-item
 * flag, and three linked lists of disciplines, order types and workflow team/stage pairs. On load
 * it fills the fields from the passed row, loads the linked lists from the database when that row
 * has an ACTIVITY_ID, applies UI customisation, and reads every existing activity code for
 * duplicate checks. The pick buttons replace or extend the form-level DataSets oDsDiscipline,
 * oDsProjectType and oDsWorkFlow. OK validates the inputs, then hands the text fields, the flag
 * and those same DataSets to CTimesheet to add or edit. The form closes itself only after a save
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Shared;
using Search;
using WMsg;
using WBizLogics;
using Workflow;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
namespace Masters
{
    public partial class frmActivityListEntry : Form
    {
        /// <summary>
        /// Shared helper used here for database reads, error logging and the application name shown
        /// as the message box caption.
        /// </summary>
        private Tools oTools;


        /// <summary>
        /// Row of the activity being edited or viewed; FillDetails reads RELATED_ITEM_REQURIED,
        /// DESCR, CODE and ACTIVITY_ID from it, and EditActivity passes it by ref to CTimesheet.
        /// Nothing in this form reads it in New mode.
        /// </summary>
        System.Data.DataRow oDrActivity = null;
        /// <summary>
        /// Selects the mode: New and Edit each have a save path in btnOK_Click, and View has none,
        /// so OK does nothing in View mode.
        /// </summary>
        Enumerators.Actions dbOpr;

        /// <summary>
        /// Caller's DataSet, handed by ref to CTimesheet.AddActivity when a new activity is saved.
        /// </summary>
        DataSet oDSView = null;
        /// <summary>
        /// The three linked-list sets start empty; the Fill methods load them from the database,
        /// the pick buttons replace or extend them, and both save paths send them to CTimesheet in
        /// their current state.
        /// </summary>
        DataSet oDsDiscipline = new DataSet();
        DataSet oDsProjectType = new DataSet();
        /// <summary>
        /// Every ACTIVITY_CODE in the master table, read once at load; Validation checks typed
        /// codes against it.
        /// </summary>
        DataSet oDsActCodes = new DataSet();
        DataSet oDsWorkFlow = new DataSet();
        /// <summary>
        /// Created anew for each save in AddActivity or EditActivity.
        /// </summary>
        CTimesheet ocTimesheet;
        /// <summary>
        /// True when the loaded row already has a code; the code box is then read-only and
        /// Validation skips both duplicate-code checks.
        /// </summary>
        bool bEditClicked = false;
        /// <summary>
        /// Only keeps the passed references; all loading waits for the Load event, which needs the
        /// controls created by InitializeComponent.
        /// </summary>
        public frmActivityListEntry(ref Tools roTools, ref DataSet roDsView, ref DataRow roDrActivity, Enumerators.Actions oAct)
        {
            InitializeComponent();
            oTools = roTools;
            oDSView = roDsView;
            oDrActivity = roDrActivity;
            dbOpr = oAct;
        }
        /// <summary>
        /// FillDetails and GetAllActivityCodes log their own errors and do not rethrow, and
        /// Localise ignores all errors, so an exception reaching this catch most likely comes from
        /// CWEIManager.
        /// </summary>
        private void frmActivityListEntry_Load(object sender, EventArgs e)
        {
            try
            {

                FillDetails();
                Localise();
                GetAllActivityCodes();

                //Integrate WEI
                CWEIManager oWEIManager = new CWEIManager(ref oTools);
                object MyForm = this;
                string sErrDescription = "";

                // A non-success code from Initialise is ignored because the if body is empty, so
                // the form keeps loading.
                if (oWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref MyForm, ref sErrDescription) != (int)CWEIManager.ErrorCodes.NoErrors)
                {
                }
                
            }
            catch (Exception err)
            {
                // A failure while logging is swallowed so that the original exception is the one
                // rethrown.
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters");
                }
                catch { }
                throw;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation shows its own message and returns 0 on any failure, or 1 when every
                // check passes.
                int iRet = 0;
                iRet = Validation();
                if (iRet == 0)
                    return;
                if (dbOpr == Enumerators.Actions.New)
                {
                    // AddActivity logs and rethrows its exceptions, so they are logged a second
                    // time in the catch below.
                    AddActivity();
                }
                else if (dbOpr == Enumerators.Actions.Edit)
                {
                    // EditActivity handles its own exceptions and never rethrows.
                    EditActivity();

                   
                }
              
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters");
                }
                catch { }
                throw;
            }
            finally
            {
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Checks run in this order: code present, code not already used, description present, then
        /// the code is checked again through a DataTable filter. The first failure shows its
        /// message, focuses a box and returns 0. Example: with "A1" in oDsActCodes and bEditClicked
        /// false, typing "A1" stops at the first duplicate check with M_17348 skipped and M_17387
        /// shown.
        /// </summary>
        private int Validation()
        {
            int iRet = 0;
            try
            {
                // Trim makes a whitespace-only code count as empty.
                if (txtActivityCode.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17348"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtActivityCode.Focus();
                    return iRet; ;
                }
                if (bEditClicked != true)
                {
                    // These guards skip the duplicate check entirely when the code list failed to
                    // load or is empty.
                    if (oDsActCodes != null && oDsActCodes.Tables.Count > 0 && oDsActCodes.Tables[0].Rows.Count > 0)
                    {

                        // Compares the trimmed text with each stored code by exact, case-sensitive
                        // string equality; a null stored code never matches.
                        if (oDsActCodes.Tables[0].AsEnumerable().Any(row => txtActivityCode.Text.Trim() == row.Field<string>("ACTIVITY_CODE")) )
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17387"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtActivityCode.Focus();

                            return iRet;
                        }
                    }
                }

                if (txtActivity.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2963"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtActivity.Focus();
                    return iRet; ;
                }
                if (bEditClicked != true)
                {
                    if (oDsActCodes != null && oDsActCodes.Tables.Count > 0 && oDsActCodes.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] dr = null;
                        // The typed code is put between quotes in a DataTable filter expression
                        // after passing through oTools.CompileSQL.
                        dr = oDsActCodes.Tables[0].Select("ACTIVITY_CODE = '" + oTools.CompileSQL(txtActivityCode.Text.ToString()) + "'");
                        if (dr != null && dr.Length > 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17387"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtActivity.Focus();

                            return iRet;
                        }
                    }
                }
                // Reached only when every check above has passed.
                iRet = 1;
                return iRet;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters");
                }
                catch { }
                // An exception returns 0, so no save happens.
                return iRet;
            }
            finally
            {
            }
        }
        private void GetAllActivityCodes()
        {
            string[] sSQL = new string[1];
            string sErrMessage = string.Empty;
            int iRet = -1;
            try
            {
                // The return code from GetData is not checked; if the read fails, oDsActCodes
                // stays empty and Validation's guards then skip the duplicate checks.
                sSQL[0] = "*,SELECT ACTIVITY_CODE  FROM TSHT_ACTIVITY_MASTER";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsActCodes, ref sErrMessage);

            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "GetAllActivityCodes", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Maps the checkbox to 0 for Unchecked and 1 for Checked; an Indeterminate state leaves
        /// the 0 set at the start.
        /// </summary>
        private void AddActivity()
        {
            int iRet = 0;

            if (chkRelateditem.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                iRet = 0;
            }
            if (chkRelateditem.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                iRet = 1;
            }
            string sMsg = string.Empty;
            ocTimesheet = new CTimesheet(ref oTools);
            try
            {
                // On success M_108 is shown and the dialog closes; on failure the returned sMsg is
                // shown and the form stays open so the user can correct the input and press OK
                // again.
                if (ocTimesheet.AddActivity(this.txtActivityCode.Text, this.txtActivity.Text, iRet, ref oDSView, oDsDiscipline, oDsProjectType,oDsWorkFlow, ref sMsg) == CEnum.ReturnCodes.Success)
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_108"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.Close();
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "AddActivity", this.Name, "Masters");
                }
                catch { }
                // Rethrown to btnOK_Click, which logs the exception again and rethrows it.
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Same flag mapping and save flow as AddActivity, but the edited row is passed by ref
        /// instead of the caller's DataSet, and M_113 is shown on success.
        /// </summary>
        private void EditActivity()
        {
            int iRet = 0;

            if (chkRelateditem.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                iRet = 0;
            }
            if (chkRelateditem.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                iRet = 1;
            }
            string sMsg = string.Empty;
            ocTimesheet = new CTimesheet(ref oTools);
            try
            {
                if (ocTimesheet.EditActivity(this.txtActivityCode.Text, this.txtActivity.Text, iRet, ref oDrActivity, oDsDiscipline, oDsProjectType, oDsWorkFlow, ref sMsg) == CEnum.ReturnCodes.Success)
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_113"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                this.Close();

            }
            catch (Exception Err)
            {
                // Exceptions are shown to the user and logged but not rethrown, so the form stays
                // open.
                MessageBox.Show(Err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "EditActivity", this.Name, "Masters");
                }
                catch { }
            }

        }

        

        /// <summary>
        /// New clears both text boxes. Edit and View copy the row's values into the controls and
        /// load the three linked lists. View then disables further changes.
        /// </summary>
        private void FillDetails()
        {
            try
            {
                if (dbOpr == Enumerators.Actions.New)
                {
                    txtActivity.Focus();
                    txtActivity.Text = string.Empty;
                    txtActivityCode.Text = string.Empty;
                   
               

                }
                if (dbOpr == Enumerators.Actions.Edit || dbOpr== Enumerators.Actions.View)
                {
                    // Convert.ToInt32 throws on DBNull, and the catch below then shows the
                    // message, leaving later fields unfilled.
                    if ( Convert.ToInt32(oDrActivity["RELATED_ITEM_REQURIED"]) == 1)
                    {
                        chkRelateditem.Checked = true;
                    }
                    else {
                        chkRelateditem.Checked = false;

                    }
                    txtActivity.Text = oDrActivity["DESCR"].ToString();
                    txtActivityCode.Text = oDrActivity["CODE"].ToString();
                    // An empty stored code keeps the code box editable and turns the duplicate
                    // checks on; any stored code locks the box and turns them off.
                    if (txtActivityCode.Text.Length < 1)
                    {
                        txtActivityCode.ReadOnly = false;
                        bEditClicked = false;
                    }
                    else
                    {
                        txtActivityCode.ReadOnly = true;
                        bEditClicked = true;

                    }
                    txtActivity.Focus();
                    // Without an ACTIVITY_ID the three linked sets stay empty DataSets and the
                    // lists stay unbound.
                    if (oDrActivity["ACTIVITY_ID"].ToString() != string.Empty)
                    {
                        FillDiscipline();
                        FillProjectType();
                        FillWorkFlow();
                    }

                    // View mode locks the description and the three pick buttons.
                    if (dbOpr == Enumerators.Actions.View)
                    {
                        txtActivity.ReadOnly = true;
                        btnDiscipline.Enabled = false;
                        btnProjectType.Enabled = false;
                        btnWFStage.Enabled = false;

                    }
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "FillDetails", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void FillDiscipline()
        {
            string[] sSQL = new string[1];
            string sErrMessage = string.Empty;
            int iRet = -1;
            try
            {
                // The query aliases DISCPLINE_CODE as DISPLN_CODE to match the FieldName of
                // tlcDiscCode. ACTIVITY_ID passes through Convert.ToInt64, so it goes into the SQL
                // text as a plain number.
                sSQL[0] = "*,SELECT TA.DISCPLINE_CODE as DISPLN_CODE,DISPLN_NAME FROM TSHT_ACTIVITY_DISCIPLINE TA INNER JOIN DISCIPLINE_MSTR DM ON TA.DISCPLINE_CODE=DM.DISPLN_CODE WHERE TA.ACTIVITY_ID=" + Convert.ToInt64(oDrActivity["ACTIVITY_ID"]).ToString() + "";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsDiscipline, ref sErrMessage);
                // GetData returning -1 leaves the tree unbound.
                if (iRet != -1)
                {
                    if (oDsDiscipline != null && oDsDiscipline.Tables.Count > 0)
                    {

                        xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                        xtlDiscipline.DataSource = oDsDiscipline.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "FillDiscipline", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void FillProjectType()
        {
            string[] sSQL = new string[1];
            string sErrMessage = string.Empty;
            int iRet = -1;
            try
            {
                // ORDER_TYPE_ID and ORDER_TYPE_DESC match the FieldNames of the two project-type
                // tree columns.
                sSQL[0] = "*,SELECT TA.ORDER_TYPE_ID ,ORDER_TYPE_DESC FROM TSHT_ACTIVITY_ORDER_TYPE TA INNER JOIN ORDER_TYPE_MSTR OTM ON TA.ORDER_TYPE_ID=OTM.ORDER_TYPE_ID WHERE TA.ACTIVITY_ID=" + Convert.ToInt64(oDrActivity["ACTIVITY_ID"]).ToString() + "";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsProjectType, ref sErrMessage);
                if (iRet != -1)
                {
                    if (oDsProjectType != null && oDsProjectType.Tables.Count > 0)
                    {

                        xtlProject_Type.KeyFieldName = "ORDER_TYPE_ID";
                        xtlProject_Type.DataSource = oDsProjectType.Tables[0].DefaultView;

                    }
                }
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "FillProjectType", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void FillWorkFlow()
        {

            string[] sSQL = new string[1];
            string sErrMessage = string.Empty;
            int iRet = -1;
            try
            {
                // Each row joins the activity's team to its workflow, then takes the stage with
                // the same STAGE_ID in that workflow. The selected names match the FieldNames of
                // the four grid columns.
                sSQL[0] = @"*,  SELECT TAW.ACTIVITY_ID,WSD.STAGE_ID,WSD.STAGE_NAME, WTM.WF_TEAM_ID,WTM.WF_TEAM_NAME 
                                FROM TSHT_ACTIVITY_WORKFLOW TAW INNER JOIN 
                                WF_TEAM_MST WTM ON TAW.WF_TEAM_ID=WTM.WF_TEAM_ID
                                INNER JOIN WF_STAGE_DET WSD ON WTM.WF_ID=WSD.WF_ID AND WSD.STAGE_ID=TAW.STAGE_ID  WHERE TAW.ACTIVITY_ID=" + Convert.ToInt64(oDrActivity["ACTIVITY_ID"]).ToString() + "";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsWorkFlow, ref sErrMessage);
                if (iRet != -1)
                {
                    // The grid is bound only when at least one row came back; otherwise it stays
                    // unbound while oDsWorkFlow holds an empty table.
                    if (oDsWorkFlow != null && oDsWorkFlow.Tables.Count > 0 && oDsWorkFlow.Tables[0].Rows.Count > 0)
                    {
                        grdWorkFlow.DataSource = oDsWorkFlow.Tables[0].DefaultView;                        
                    }
                }
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "FillProjectType", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// The picker gets the current discipline set. OK with no tables returned empties the list,
        /// and OK with tables replaces its rows; any other dialog result leaves the list unchanged.
        /// </summary>
        private void btnDiscipline_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectActivityDiscipline frm = new frmSelectActivityDiscipline(ref oTools, oDsDiscipline);

                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (frm.coDs == null || !(frm.coDs.Tables.Count > 0))
                    {
                        if (oDsDiscipline != null)
                        {
                            // Clone copies tables and columns without rows, so the list becomes
                            // empty but keeps the columns the tree binds to.
                            oDsDiscipline = oDsDiscipline.Clone();

                            xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                            xtlDiscipline.DataSource = oDsDiscipline.Tables[0].DefaultView;
                        }

                    }
                    else
                    {
                        // Clear removes the rows but keeps the schema, then Merge adds the
                        // picker's rows, along with any tables or columns not already present.
                        if (oDsDiscipline != null)
                            oDsDiscipline.Clear();
                        oDsDiscipline.Merge(frm.coDs);

                        xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                        xtlDiscipline.DataSource = oDsDiscipline.Tables[0].DefaultView;
                    }

                }
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "btnDiscipline_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs CustomiseUI on this form. Its error code and any exception are ignored, so the form
        /// still opens without customisation.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi();
            System.Windows.Forms.Form oFrm = null;
            string sErrorMsg = string.Empty;
         
            try
            {
                oFrm = this;
                if (oGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oFrm, ref sErrorMsg) != (int)CServerDBInterface.ErrorCodes.NoErrors)
                {
                    //Support the error because not required to pop up here.
                }
            }
            catch
            {
            }
        }

        private void btnProjectType_Click(object sender, EventArgs e)
        {
            DataSet TmpDs = new DataSet();
            string sErrMsg = string.Empty;
            string sApplSQL = string.Empty;
            int iResult = -1;
            try
            {
                CommomSearch OCom = new CommomSearch(ref oTools);
                // Builds the current selection as a comma-separated id list for the search; rows
                // with ORDER_TYPE_ID 3 and 7 give "3,7". Field<int> needs an int column, or it
                // throws and the error is logged.
                if (oDsProjectType != null && oDsProjectType.Tables.Count > 0 && oDsProjectType.Tables[0].Rows.Count > 0)
                    sApplSQL = string.Join(",", oDsProjectType.Tables[0].AsEnumerable().Select(r => r.Field<int>("ORDER_TYPE_ID")));

                iResult = OCom.Get_OrderType(ref TmpDs, ref sApplSQL, ref sErrMsg, true);
                // Only confirmation through the search's OK button replaces the set; Copy gives
                // oDsProjectType its own data apart from TmpDs.
                if (OCom.bOKButton)
                {
                    oDsProjectType = TmpDs.Copy();
                    xtlProject_Type.KeyFieldName = "ORDER_TYPE_ID";
                    xtlProject_Type.DataSource = oDsProjectType.Tables[0].DefaultView;
                }
            }
            catch (Exception Err)
            {
                try
                {
                    oTools.ErrorLog(Err.ToString(), Err.Message, "btnProjectType_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnWFStage_Click(object sender, EventArgs e)
        {
            DataSet TmpDs = new DataSet();
            string sErrMsg = string.Empty;
            int iResult = 0;
            string sFilterSQL = string.Empty;
            try
            {
                // iResult and sFilterSQL, 0 and empty, go in as the team id and stage name, with
                // both modes 0. A result below 1 becomes an exception whose message is shown by
                // the catch.
                if (Get_SelectWFStages(ref TmpDs, iResult, sFilterSQL, 0, 0, ref sErrMsg) < 1)
                    throw (new ApplicationException(sErrMsg));
                if (TmpDs != null && TmpDs.Tables.Count > 0 && TmpDs.Tables[0].Rows.Count > 0)
                {
                    // With no existing rows, the picked set simply replaces oDsWorkFlow.
                    if (oDsWorkFlow != null && oDsWorkFlow.Tables.Count > 0 && oDsWorkFlow.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] drAdd = TmpDs.Tables[0].Select("1=1");
                        // The check uses the first picked row. Picking team 5, stage 2 while
                        // oDsWorkFlow already has WF_TEAM_ID=5 AND STAGE_ID=2 shows the message
                        // and merges nothing.
                        DataRow[] drTemp = oDsWorkFlow.Tables[0].Select("WF_TEAM_ID=" + drAdd[0]["WF_TEAM_ID"]?.ToString() + " AND STAGE_ID=" + drAdd[0]["STAGE_ID"]?.ToString() + "");
                        if (drTemp.Length > 0)
                            throw new ApplicationException(@"Workflow team and stage already exist.");
                        // Merge with a row array adds the rows to the table of the same name in
                        // oDsWorkFlow.
                        oDsWorkFlow.Merge(drAdd);

                    }
                    else
                        oDsWorkFlow = TmpDs.Copy();
                    grdWorkFlow.DataSource = oDsWorkFlow.Tables[0].DefaultView;
                }
            }
            catch (Exception Err)
            {
                // Errors here are only shown, with a fixed caption, and are not logged.
                MessageBox.Show(Err.Message.ToString(), "Activity Master", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Opens frmSelectWFStages modally in entry mode 1, then sets roDs to its oDsSelectedStages
        /// however the dialog was closed, which may be null. Returns 1 after the dialog closes, or
        /// -1 with rsErr set if anything throws.
        /// </summary>
        public int Get_SelectWFStages(ref DataSet roDs, int iWFTeamID, string sStageName, int iSMode, int iApplyOn, ref string rsErr)
        {
            int iRet = -1;
            frmSelectWFStages frmName = null;
            int iEntryMode = 1;
            try
            {
                frmName = new frmSelectWFStages(ref oTools, iWFTeamID, sStageName, iSMode, iApplyOn, ref roDs, iEntryMode);
                frmName.ShowDialog();

                roDs = frmName.oDsSelectedStages;
                frmName.Close();
                iRet = 1;
                return iRet;
            }
            catch (Exception eErr)
            {
                rsErr = eErr.Message;
                return iRet;
            }
            finally
            {
                frmName = null;
            }
        }

        private void btnTriggerRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The view allows multi-select, so several team/stage rows can be removed at once.
                GridView View = grdWorkFlow.DefaultView as GridView;
                int[] selectedRows = View.GetSelectedRows();

                if (View.RowCount == 0 || View.SelectedRowsCount == 0)
                    return;
                // Walking from the last selected handle to the first means that, for handles in
                // ascending order, each removal shifts only rows already handled.
                for (int iRowCount = selectedRows.Length - 1; iRowCount >= 0; iRowCount--)
                {
                    int iRowNo = selectedRows[iRowCount];
                    // Negative handles are group rows in the grid and have no DataRow behind them.
                    if (iRowNo < 0)
                        continue;
                    try
                    {
                        DataRow[] drSelectedRow = new DataRow[1];
                        drSelectedRow[0] = (grdWorkFlow.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(iRowNo);
                        if (drSelectedRow.Length >= 1)
                        {
                            // Rows.Remove takes the row out of oDsWorkFlow at once, so it is not
                            // in the set passed to CTimesheet on save. Failures for a row and for
                            // the whole click are swallowed without any message.
                            oDsWorkFlow.Tables[0].Rows.Remove(drSelectedRow[0]);
                        }
                    }
                    catch { }
                }                                     
             }
            catch { }
        }      
    }
}
