/*
 * Loads and binds the checklist rule editor, which shows assign rules and trigger rules as
 * master-detail grids of rules and their criteria. The Load handler runs the loaders in a fixed
 * order: criteria properties into oDsProperty, bracket choices into combo repository items, then
 * assign rules into oDsAssignRules and trigger rules into oDsTriggerRules. Each rule set is wired
 * as a parent table of rules and a child table of criteria, joined on RULE_ID by a relation named
 * CHECKLIST_RULE_DETAILS that is rebuilt whenever the data is refreshed. Most methods catch their
 * own exceptions, log them through oTools.ErrorLog and show the message, so one failing loader
 * does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Shared;
using Workflow;
using WorkBreakdown;
using Timesheet;
using WrenchDrive;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the open- and close-bracket drop-downs of both the assign grid and the trigger
        /// grid from one bracket query, then registers the four editors with grdRules.
        /// </summary>
        private void ConditionProperties()
        {

            // The first SELECT of the UNION adds a row with BRACKET_ID '-1' and an empty BRACKET,
            // so both bracket lists get a blank entry that clears a bracket.
            string[] sRequestType = { "*, SELECT '-1' BRACKET_ID, '' as BRACKET,Null as  IS_OPEN_BRACKET FROM PERSONAL_FOLDER_BRACKETS UNION " +
                     " SELECT BRACKET_ID,BRACKET,IS_OPEN_BRACKET FROM PERSONAL_FOLDER_BRACKETS " };
            int iReturn = -1;
            string message = string.Empty;
            Nucleus_GateWay.cWebAPI objWeb = new Nucleus_GateWay.cWebAPI(ref oTools);

            DataSet oDS = new DataSet();

            
            DataRow[] dr_open = null;
            DataRow[] dr_close = null;
            Nucleus_GateWay.Utilities.ObjectProperty objProperty = null;
          
            try
            {
                // The result arrives in oDS through the ref parameter; if the call returns
                // nothing, the combo items are left as they were.
                oTools.GetData(oTools.Native, sRequestType, ref oDS, ref message);

                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    dr_open = null;

                    // Open brackets are rows flagged IS_OPEN_BRACKET = 1 plus the blank row; the
                    // same list goes to the assign editor and the trigger editor so both grids
                    // offer identical choices.
                    dr_open = oDS.Tables[0].Select("IS_OPEN_BRACKET = 1 OR BRACKET_ID = -1");

                    if (dr_open != null && dr_open.Length != 0)
                    {
                        rp_OpenBracket.Items.Clear();
                        rp_trigg_OpenBracket.Items.Clear();
                        for (int i = 0; i < dr_open.Length; i++)
                        {
                            rp_OpenBracket.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(dr_open[i]["BRACKET"].ToString()));
                            rp_trigg_OpenBracket.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(dr_open[i]["BRACKET"].ToString()));
                        }

                    }

                    dr_close = null;
                    // Close brackets are rows flagged IS_OPEN_BRACKET = 0 plus the same blank row.
                    dr_close = oDS.Tables[0].Select("IS_OPEN_BRACKET = 0  OR BRACKET_ID = -1");

                    if (dr_close != null && dr_close.Length != 0)
                    {
                        rp_CloseBracket.Items.Clear();
                        rp_trigg_CloseBracket.Items.Clear();
                        for (int i = 0; i < dr_close.Length; i++)
                        {
                            rp_CloseBracket.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(dr_close[i]["BRACKET"].ToString()));
                            rp_trigg_CloseBracket.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(dr_close[i]["BRACKET"].ToString()));
                        }

                    }

                }
                //Add repository item
                grdRules.RepositoryItems.Add(rp_OpenBracket);
                // These registrations run whether or not the query returned rows; all four
                // editors, including the trigger ones, are added to grdRules.
                grdRules.RepositoryItems.Add(rp_CloseBracket);
                grdRules.RepositoryItems.Add(rp_trigg_OpenBracket);
                grdRules.RepositoryItems.Add(rp_trigg_CloseBracket);
                // PostEditor pushes any value still held by an open in-place editor into the bound
                // row.
                grdRules.MainView.PostEditor();


            }
            catch (System.Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {

                }
                // A message box appears only when the exception carries non-blank text; the error
                // is logged either way.
                if (Excep.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
            }
        }
        #region----LoadProperty ---
        /// <summary>
        /// Fetches the criteria property list and filters it to the properties allowed for the
        /// current mode. The result stays in oDsProperty, where LovFilling later reads table 1 for
        /// list-of-values entries.
        /// </summary>
        private void LoadProperty()
        {
            string sMessage = string.Empty;
            string[] sRequestType = { "" };
            int iReturn = -1;
            string sSql = string.Empty;
            string sErrMsg = string.Empty;
            Nucleus_GateWay.cWebAPI objWeb = new Nucleus_GateWay.cWebAPI(ref oTools);

            try
            {
                // oDsProperty is reset first, so after any failure it is an empty DataSet with no
                // tables rather than stale data.
                oDsProperty = new DataSet();

                Nucleus_GateWay.Utilities.DataRequest objRequest = new Nucleus_GateWay.Utilities.DataRequest();
                Nucleus_GateWay.Utilities.DataResponse objReponse = new Nucleus_GateWay.Utilities.DataResponse();
                objRequest.Token = oTools.sToken;
                objReponse = objWeb.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetCheckListCriteria", objRequest);

                // A status other than 1 is a failure; the server's error text, when present, is
                // raised as an exception.
                if (objReponse != null && objReponse.ProcessDetails != null && objReponse.ProcessDetails.Count > 0 && objReponse.ProcessDetails[0].ProcessStatus != 1)
                {

                    if (objReponse.ProcessDetails[0].ErrorDetails != null && objReponse.ProcessDetails[0].ErrorDetails.Count > 0 && objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg != null && !string.IsNullOrWhiteSpace(objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErrMsg = objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        // This exception and the one below end in the empty catch at the end of
                        // the method, so a failed property load is silent and the form keeps
                        // loading with an empty oDsProperty.
                        throw new System.Exception(objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
                else if (objReponse != null && objReponse.ProcessDetails != null && objReponse.ProcessDetails.Count > 0 && objReponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    // Status 1 is success; the service's DataList is converted into tables, and a
                    // result with no tables leaves the method quietly.
                    oDsProperty = objWeb.ConvertDataListToDataSet(objReponse.DataList);
                    if (oDsProperty == null || oDsProperty.Tables.Count == 0) return;

                    // ifromRule == 1 limits table 0's default view to properties usable in assign
                    // rules; any other value limits it to those usable for activation. The filter
                    // applies to the DefaultView only, so the rows themselves stay in the table.
                    if (ifromRule == 1)
                    {
                        oDsProperty.Tables[0].DefaultView.RowFilter = "APPLICABLE_FOR_ASSIGN = 1";
                    }
                    else
                    {
                        oDsProperty.Tables[0].DefaultView.RowFilter = "APPLICABLE_FOR_ACTIVATION = 1";

                    }
                }
                // Also reached when ProcessStatus is not 1 but no error text came back, turning
                // that case into a generic failure.
                if (oDsProperty == null || oDsProperty.Tables.Count == 0 || oDsProperty.Tables[0].Rows.Count == 0)
                    throw new System.Exception("Failed to read property details.");


            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        private void frmChecklistRuleandTriggerMaster_Load(object sender, EventArgs e)
        {
            // Order matters: properties and bracket editors must exist before rules are bound, and
            // oDtRemovedCriterias below relies on the rule datasets that the last two loaders
            // fill.
            try
            {
               
                //Loading Project Property
                 LoadProperty();
               
                //Loading ConditionProperty
                ConditionProperties();
                //FillCompboColumn
                FillCustomProp();
                //This will create Default Rules for system
                LoadRuleDefaults();
                //Load Assign Rule
                LoadCheckListAssignRule();
                //Load Trigger Rule
                LoadCheckListTriggerRule();

                if (oDsAssignRules != null && oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                {
                    // Clone copies the columns and constraints of the criteria table but no rows,
                    // giving an empty table with the same shape. The assign set is preferred and
                    // the trigger set is used only when the assign set lacks that table; if
                    // neither has it, oDtRemovedCriterias is unchanged.
                    oDtRemovedCriterias = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                }
                else if (oDsTriggerRules != null && oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                {
                    oDtRemovedCriterias = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                }

                // Opens every rule's criteria detail in both grids once the data is bound.
                ExpandAllRows(gvRules, gvCritriea);
                ExpandAllRows(gvTriggerRules, gvTriggerCriteria);
            }
            catch (System.Exception Excep)
            {
                if (Excep.Message.ToString() != "")
                {
                    System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "frmChecklistRuleandTriggerMaster_Load", this.Name, "Masters");
                }
                catch
                {

                }
            }
        }

        //XtraExpannd all the detail rows
        public void ExpandAllRows(GridView Mainview, GridView SubView)
        {
            // BeginUpdate suspends repainting while each row is expanded; EndUpdate sits in
            // finally so the view is unlocked even if an expansion throws.
            Mainview.BeginUpdate();
            try
            {
                // Data row handles run from 0 to DataRowCount - 1; group rows have negative
                // handles, so only data rows are expanded. With 3 rules, handles 0, 1 and 2 are
                // expanded.
                int rowCount = Mainview.DataRowCount;
                for (int i = 0; i < rowCount; i++)
                    Mainview.SetMasterRowExpanded(i, true);
            }
            finally
            {
                Mainview.EndUpdate();
            }

        }

        #region---- LovFilling -----

        /// <summary>
        /// Reloads the rpiLov drop-down with the LOV_VALUE entries that table 1 of oDsProperty
        /// holds for one property ID; IDs of zero or less do nothing.
        /// </summary>
        private void LovFilling(int iChk_Prop_ID)
        {
            DataRow[] dr_lov = null;
            int iReturn = -1;

            try
            {
                if (iChk_Prop_ID > 0)
                {
                    // Needs both the property table and the LOV table to have rows, so a failed
                    // LoadProperty (no tables) leaves rpiLov untouched.
                    if (oDsProperty != null && oDsProperty.Tables.Count > 1 &&
                    oDsProperty.Tables[0].Rows.Count > 0 && oDsProperty.Tables[1].Rows.Count > 0)
                    {
                        dr_lov = oDsProperty.Tables[1].Select("PROPERTY_ID = " + iChk_Prop_ID.ToString());
                        // The list is cleared only when matches exist, so a property with no LOV
                        // rows keeps the items from the previous property.
                        if (dr_lov != null && dr_lov.Length != 0)
                        {
                            rpiLov.Items.Clear();
                            for (int iCounter = 0; iCounter < dr_lov.Length; iCounter++)
                            {
                                rpiLov.Items.Add(dr_lov[iCounter]["LOV_VALUE"].ToString());
                            }
                        }
                    }
                }
            }
            catch (System.Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {

                }
                if (Excep.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
            }
        }

        #endregion

        /// <summary>
        /// Lets the user pick a workflow stage for the focused trigger row and writes the chosen
        /// stage's ID, team and name back into that row.
        /// </summary>
        private void rpiTrigWFStage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            int iReturn = -1;
            DataSet oDs = new DataSet();
            string sMessage = string.Empty;
            int iRowHandle = (grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle;

            DataRow drWfAssignee = null;
            int[] iGetRows = new int[100];
            iGetRows = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows(); //Get out of result view

            try
            {

                // On the rule level the first selected row is used; inside the criteria detail
                // view (gvTriggerCriteria) the focused row handle is used. With nothing selected
                // on the rule level, iGetRows[0] throws and the empty catch ends the click with no
                // change.
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                {
                    drWfAssignee = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iGetRows[0]);
                }
                else
                {
                    drWfAssignee = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iRowHandle);
                }
                // Rows without a PROPERTY_ID column are ignored, so the button acts only on rows
                // from a criteria-shaped table.
                if (!drWfAssignee.Table.Columns.Contains("PROPERTY_ID")) return; ;

                if (drWfAssignee != null)
                {
                    CommonSearch oSearch = new CommonSearch(ref oTools);

                    oSearch.ICalledFrom = 0;
                    // The row's current team ID and stage name are passed as the starting point of
                    // the search; an empty or non-numeric WF_TEAM_ID throws in Convert.ToInt32 and
                    // is swallowed by the catch.
                    iReturn = Get_SelectWFStages(ref oDs, Convert.ToInt32(drWfAssignee["WF_TEAM_ID"].ToString()),
                        drWfAssignee["WF_STAGE_NAME"].ToString(),
                        -1, "", 0, 0, ref sMessage);
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        drWfAssignee["WF_STAGE_ID"] = oDs.Tables[0].Rows[0]["STAGE_ID"].ToString();
                        drWfAssignee["WF_TEAM_ID"] = oDs.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                        drWfAssignee["WF_STAGE_NAME"] = oDs.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                        // The in-place editor keeps its own text, so it is overwritten as well;
                        // otherwise the cell would show the old stage name until the editor
                        // closes.
                        if ((grdTriggerRule.FocusedView as ColumnView).ActiveEditor != null) ((System.Windows.Forms.Control)(grdTriggerRule.FocusedView as ColumnView).ActiveEditor).Text = drWfAssignee["WF_STAGE_NAME"].ToString();

                        // A row at status "O" is moved to "U" so the save logic sees it as
                        // changed; rows at any other status keep their status.
                        if (drWfAssignee["ROW_STATUS"].ToString() == "O") drWfAssignee["ROW_STATUS"] = "U";

                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the assign rules (RULE_TYPE 1) for checklist iChkLstID, prepares the criteria
        /// table for display, builds the rule-to-criteria relation and binds grdRules with rules
        /// grouped by OBJECT_TYPE.
        /// </summary>
        private void LoadCheckListAssignRule()
        {
            DataRow[] dr_Date = null;
            string sErrMsg = string.Empty;
            Nucleus_GateWay.cWebAPI objWeb = new Nucleus_GateWay.cWebAPI(ref oTools);

            try
            {
                Nucleus_GateWay.Utilities.DataRequest objRequest = new Nucleus_GateWay.Utilities.DataRequest();
                Nucleus_GateWay.Utilities.DataResponse objReponse = new Nucleus_GateWay.Utilities.DataResponse();
                objRequest.Token = oTools.sToken;
                objRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();
                objRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "CHECKLIST_ID", PROPERTY_VALUE = iChkLstID });
                // Each FILTER_CONDITION_* value is an SQL fragment that the service appends to its
                // header, detail and filter queries, restricting all three to assign rules.
                objRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "CHECKLIST_RULE_PROPERTIES", PROPERTY_VALUE = new List<int>() { 1 } });
                objRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_HEADER", PROPERTY_VALUE = "AND RULE_TYPE = 1" });
                objRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_DETAIL", PROPERTY_VALUE = "AND RULE_TYPE = 1" });
                objRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_FILTER", PROPERTY_VALUE = "AND RULE_TYPE = 1" });
                objReponse = objWeb.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetChecklistRules", objRequest);

                // An empty token in the response is handled as an expired session: after a
                // successful Relogin (return 1) the request is sent once more with the new token.
                // A failed relogin keeps the first response.
                if (objReponse != null && objReponse.Token.ToString().Length == 0)
                {
                    string sReloginMsg = string.Empty;
                    if (oTools.Relogin(ref sReloginMsg) == 1)
                    {
                        objRequest.Token = oTools.sToken;
                        objReponse = objWeb.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetChecklistRules", objRequest);
                    }
                }

                // ProcessDetails is indexed without a null or count check, so a response with no
                // process details throws here and is reported by the catch at the end.
                if (objReponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    // On success the DataList becomes oDsAssignRules, with table 0 holding rules
                    // and table 1 holding criteria; on failure the field keeps whatever it held
                    // before.
                    oDsAssignRules = objWeb.ConvertDataListToDataSet(objReponse.DataList);
                }
                else if (objReponse != null && objReponse.ProcessDetails != null && objReponse.ProcessDetails.Count > 0)
                {
                    if (objReponse.ProcessDetails[0].ErrorDetails != null && objReponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErrMsg = objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        throw new System.Exception(objReponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }

                if (oDsAssignRules != null && oDsAssignRules.Tables.Count > 0 && oDsAssignRules.Tables[0].Rows.Count > 0)
                {
                    // iEdit = 1 is set only when at least one rule came back.
                    iEdit = 1;
                    // The two renames must run in this order: the first frees the name
                    // PROPERTY_VALUE so the second can take it. {PROPERTY_VALUE,
                    // DESCRIPTION_DISPLAY} becomes {PROPERTY_VALUE_INT, PROPERTY_VALUE}, so
                    // anything bound to PROPERTY_VALUE shows the description text, while the raw
                    // value stays in PROPERTY_VALUE_INT.
                    if (oDsAssignRules.Tables[1].Columns.Contains("PROPERTY_VALUE"))
                    {
                        oDsAssignRules.Tables[1].Columns["PROPERTY_VALUE"].ColumnName = "PROPERTY_VALUE_INT";
                    }
                    if (oDsAssignRules.Tables[1].Columns.Contains("DESCRIPTION_DISPLAY"))
                    {
                        oDsAssignRules.Tables[1].Columns["DESCRIPTION_DISPLAY"].ColumnName = "PROPERTY_VALUE";
                    }

                    if (oDsAssignRules != null && oDsAssignRules.Tables.Count > 1 && oDsAssignRules.Tables[1].Rows.Count > 0)
                    {
                        dr_Date = null;
                        dr_Date = oDsAssignRules.Tables[1].Select("DATA_TYPE = 3");
                        if (dr_Date != null && dr_Date.Length != 0)
                        {
                            for (int iCounter = 0; iCounter < dr_Date.Length; iCounter++)
                            {
                                if (dr_Date[iCounter]["PROPERTY_VALUE"].ToString().Length > 0)
                                {
                                    // DATA_TYPE = 3 rows hold dates as text; they are re-rendered
                                    // in the local date format. A value that Convert.ToDateTime
                                    // cannot parse throws and ends the whole load in the
                                    // catch below.
                                    dr_Date[iCounter]["PROPERTY_VALUE"] = Convert.ToDateTime(dr_Date[iCounter]["PROPERTY_VALUE"].ToString()).ToString(oTools.sLocalDateFormat);
                                }
                            }
                            // AcceptChanges resets every row to Unchanged, so the date
                            // reformatting above is not seen as user edits when changes are
                            // collected later.
                            oDsAssignRules.AcceptChanges();
                        }
                    }

                    // The rules are shown through a view filtered to RULE_TYPE = 1; the binding is
                    // replaced by UpdateCriteriaRuleAndRelationsAssign when criteria rows exist.
                    oDsAssignRules.Tables[0].DefaultView.RowFilter = "RULE_TYPE = 1";
                    grdRules.DataSource = oDsAssignRules.Tables[0].DefaultView;
                    gvRules.ExpandAllGroups();
                }

                // These run even when no rules were returned; the relation and rebinding step
                // itself does nothing unless table 0 and table 1 have rows.
                LoadAssignDataset();
                UpdateCriteriaRuleAndRelationsAssign();
                grdRules.MainView = gvRules;
                // Groups the rules by OBJECT_TYPE.
                gvRules.Columns["OBJECT_TYPE"].GroupIndex = 0;

                // Both columns are added when missing so criteria rows can carry an object type
                // and a row status, which the stage picker and save logic read. If oDsAssignRules
                // is null or has fewer than two tables, this line throws and the catch logs and
                // shows the error.
                if (!oDsAssignRules.Tables[1].Columns.Contains("OBJECT_TYPE")) oDsAssignRules.Tables[1].Columns.Add("OBJECT_TYPE", typeof(int));
                if (!oDsAssignRules.Tables[1].Columns.Contains("ROW_STATUS")) oDsAssignRules.Tables[1].Columns.Add("ROW_STATUS", typeof(string));
                // A primary key on RULE_ID lets rules be looked up with Rows.Find; duplicate
                // RULE_ID values would throw here.
                oDsAssignRules.Tables[0].PrimaryKey = new DataColumn[] { oDsAssignRules.Tables[0].Columns["RULE_ID"] };
            }
            catch (System.Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {

                }
                if (Excep.Message.ToString().Trim().Length > 0)
                    System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }


        #region--- Design UI ---

        /// <summary>
        /// Rebuilds the rule-to-criteria relation of oDsAssignRules and rebinds grdRules, keeping
        /// the expanded state and selection of the previously selected rule row.
        /// </summary>
        private void UpdateCriteriaRuleAndRelationsAssign()
        {
            try
            {
                int iGetFocusedRow = -1;
                bool bMasterRowSelected = false;
                bool bIsMasterRowExpanded = false;

                // The selected row and its expansion are captured before rebinding because
                // resetting the DataSource drops the grid's expand and selection state.
                GridView gridView = grdRules.FocusedView as GridView;
                if (gridView.GetSelectedRows().Length > 0)
                {
                    iGetFocusedRow = gridView.GetSelectedRows()[0];
                    if (gridView.IsMasterRow(iGetFocusedRow))
                    {
                        bMasterRowSelected = true;
                        bIsMasterRowExpanded = gridView.GetMasterRowExpanded(iGetFocusedRow);
                    }
                }

                if (oDsAssignRules != null && oDsAssignRules.Tables.Count > 0 &&
                    oDsAssignRules.Tables[0].Rows.Count > 0)
                {
                    {
                        // Relations are cleared first because a second relation named
                        // CHECKLIST_RULE_DETAILS would be rejected as a duplicate name. If table 1
                        // has no rows, the set is left with no relation and the grid is not
                        // rebound.
                        if (oDsAssignRules.Relations.Count > 0) oDsAssignRules.Relations.Clear();

                        if (oDsAssignRules.Tables.Count > 1 && oDsAssignRules.Tables[1].Rows.Count > 0)
                        {

                            // DataRelation requires the parent and child tables to share a Locale,
                            // so the criteria table is given the rule table's locale before the
                            // relation is built.
                            oDsAssignRules.Tables[1].Locale = oDsAssignRules.Tables[0].Locale;
                            DataColumn ID = oDsAssignRules.Tables[0].Columns["RULE_ID"];
                            DataColumn Child = oDsAssignRules.Tables[1].Columns["RULE_ID"];
                            // createConstraints is false, so no unique or foreign-key constraints
                            // are created: criteria whose RULE_ID has no rule do not throw, and
                            // deleting a rule does not cascade to its criteria.
                            DataRelation dr_CriteriaRelation = new DataRelation("CHECKLIST_RULE_DETAILS", ID, Child, false);
                            oDsAssignRules.Relations.Add(dr_CriteriaRelation);

                            grdRules.BeginUpdate();
                            // Setting DataSource to null before the table forces the grid to
                            // re-read the new relation and rebuild its detail levels; BeginUpdate
                            // and EndUpdate wrap this to avoid intermediate repaints.
                            grdRules.DataSource = null;
                            grdRules.DataSource = oDsAssignRules.Tables[0];
                            gvRules.ExpandAllGroups();
                            grdRules.EndUpdate();

                            // Restoration goes by row handle, so it reselects the same position in
                            // the view. If rows were added or removed above it, a different rule
                            // may end up selected.
                            if (bMasterRowSelected)
                            {
                                gridView.SetMasterRowExpanded(iGetFocusedRow, bIsMasterRowExpanded);
                                gridView.ClearSelection();
                                gridView.SelectRow(iGetFocusedRow);
                            }
                        }
                    }
                }

            }
            catch (System.Exception Excep)
            {

                System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


        }




        /// <summary>
        /// Does the same rebuild as the assign version for oDsTriggerRules and grdTriggerRule: it
        /// clears and recreates the CHECKLIST_RULE_DETAILS relation, rebinds, and restores the
        /// selected rule's expansion.
        /// </summary>
        private void UpdateCriteriaRuleAndRelationTrigger()
        {
            try
            {
                int iGetFocusedRow = -1;
                bool bMasterRowSelectedlvl02 = false;
                bool bIsMasterRowExpandedlvl02 = false;

                GridView gridView = grdTriggerRule.FocusedView as GridView;
                if (gridView.GetSelectedRows().Length > 0)
                {
                    iGetFocusedRow = gridView.GetSelectedRows()[0];
                    if (gridView.IsMasterRow(iGetFocusedRow))
                    {
                        bMasterRowSelectedlvl02 = true;
                        bIsMasterRowExpandedlvl02 = gridView.GetMasterRowExpanded(iGetFocusedRow);
                    }
                }

                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 &&
                    oDsTriggerRules.Tables[0].Rows.Count > 0)
                {
                    {
                        // Same rule as for assign rules: the old relation must go before the
                        // same-named one is added, and with no criteria rows the trigger grid is
                        // not rebound.
                        if (oDsTriggerRules.Relations.Count > 0) oDsTriggerRules.Relations.Clear();

                        if (oDsTriggerRules.Tables.Count > 1 && oDsTriggerRules.Tables[1].Rows.Count > 0)
                        {

                            oDsTriggerRules.Tables[1].Locale = oDsTriggerRules.Tables[0].Locale;
                            DataColumn ID = oDsTriggerRules.Tables[0].Columns["RULE_ID"];
                            DataColumn Child = oDsTriggerRules.Tables[1].Columns["RULE_ID"];
                            DataRelation dr_CriteriaRelation = new DataRelation("CHECKLIST_RULE_DETAILS", ID, Child, false);
                            oDsTriggerRules.Relations.Add(dr_CriteriaRelation);

                            grdTriggerRule.BeginUpdate();
                            grdTriggerRule.DataSource = null;
                            grdTriggerRule.DataSource = oDsTriggerRules.Tables[0];
                            gvTriggerRules.ExpandAllGroups();
                            grdTriggerRule.EndUpdate();
                            // Errors in this method and its assign twin are shown in a message box
                            // but not written through oTools.ErrorLog.
                            if (bMasterRowSelectedlvl02)
                            {
                                gridView.SetMasterRowExpanded(iGetFocusedRow, bIsMasterRowExpandedlvl02);
                                gridView.ClearSelection();
                                gridView.SelectRow(iGetFocusedRow);
                            }
                        }
                    }
                }

            }
            catch (System.Exception Excep)
            {

                System.Windows.Forms.MessageBox.Show(Excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }


        }
        #endregion


    }
}
