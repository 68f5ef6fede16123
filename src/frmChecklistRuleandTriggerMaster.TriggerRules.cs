/*
 * Manages the trigger-checklist rules of a Windows Forms screen whose state lives mainly in the
 * dataset oDsTriggerRules: table 0 holds rules, table 1 holds criteria rows and table 2 holds rows
 * keyed by RULE_ID, where -1 marks a rule not yet saved. When a criteria row gains focus, the
 * editor of the criteria grid's value column is swapped to match that row's metadata. Adding or
 * editing a rule goes through the modal frmCheckListRuleCreation on a snapshot of the dataset,
 * which is restored on cancel; after an add, a stage-name criterion is seeded for the new rule.
 * Linked stage-closure rules (RULE_TYPE 3) are created and removed through the CheckList web API,
 * with one re-login and resend when the response comes back with an empty token.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Utilities;
using Dash_Board;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using System.Linq;
using System.Reflection;
using Nucleus_GateWay;
using Nucleus_GateWay.CheckList;
using Nucleus_GateWay.Utilities;
#endregion
namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        /// <summary>
        /// Focus handler for the criteria grid. It picks the value editor for PROPERTY_VALUE from
        /// the focused row's PROPERTY_TYPE, FIELD_TYPE, LOV_TYPE and DATA_TYPE. ColumnEdit belongs
        /// to the column rather than to one row, so the editor is chosen again on every focus
        /// change.
        /// </summary>
        private void gvCritriea_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

            int iFocID = e.FocusedRowHandle;
            DataRow oRow = default(DataRow);
            int[] iSelectedRows = new int[100];
            // The selected handles come from whichever view of grdRules has focus, which is not
            // always the criteria view.
            iSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdRules.FocusedView).GetSelectedRows();
            // Outside the criteria view the row comes from the first selected row, and is null if
            // nothing is selected.
            if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                oRow = iSelectedRows.Length > 0 ? ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdRules.FocusedView).GetDataRow(iSelectedRows[0]) : null;
            else
                oRow = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdRules.FocusedView).GetDataRow(iFocID);
            // Rows from tables that lack PROPERTY_ID are left alone. A null row passes this check
            // but is then skipped by the table-name test below.
            if (oRow != null && oRow.Table.Columns.Contains("PROPERTY_ID")==false)
                return;

            // Any exception while choosing editors is swallowed, so the column keeps whatever
            // editor it already had.
            try
            {
                // Only rows of the CHECKLIST_RULE_DETAILS table get their editors changed. The
                // comparison uses the table's string form.
                if (oRow != null && oRow.Table.ToString() == "CHECKLIST_RULE_DETAILS")
                {
                    // PROPERTY_TYPE 1 selects the editor by FIELD_TYPE. Any other PROPERTY_TYPE
                    // selects it by LOV_TYPE and then DATA_TYPE.
                    if (oTools.ConvertToInt(oRow["PROPERTY_TYPE"].ToString()) == 1)
                    {
                        if (oRow["FIELD_TYPE"].ToString() == "0")
                        {
                            // FIELD_TYPE 0 gives a string editor, 1 a number editor, 2 a date
                            // editor, 3 a list-of-values editor and 4 a selection editor. Any
                            // other value leaves the current editor in place.
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiString;
                        }
                        else if (oRow["FIELD_TYPE"].ToString() == "1")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiNumber;
                        }
                        else if (oRow["FIELD_TYPE"].ToString() == "2")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiDate;
                        }
                        else if (oRow["FIELD_TYPE"].ToString() == "3")
                        {
                            // The list for this property is filled before rpiLov is attached, so
                            // the editor opens with values for the focused row's PROPERTY_ID.
                            LovFilling(oTools.ConvertToInt(oRow["PROPERTY_ID"].ToString()));
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiLov;
                            ((RepositoryItemButtonEdit)rpiLov).TextEditStyle = TextEditStyles.DisableTextEditor;

                        }
                        else if (oRow["FIELD_TYPE"].ToString() == "4")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiSelection;
                        }
                    }
                    else
                    {
                        // LOV_TYPE is checked before DATA_TYPE and takes precedence. For example,
                        // LOV_TYPE 1 with DATA_TYPE 3 gives rpiBtnLov, not the date editor.
                        if (oRow["LOV_TYPE"].ToString() == "1")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiBtnLov;
                        }
                        else if (oRow["LOV_TYPE"].ToString() == "2")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiBtnWrenchLov;
                        }
                        else if (oRow["DATA_TYPE"].ToString() == "0")
                        {
                            // DATA_TYPE 0 and DATA_TYPE 2 both map to the number editor.
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiNumber;
                        }
                        else if (oRow["DATA_TYPE"].ToString() == "1")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiString;
                        }
                        else if (oRow["DATA_TYPE"].ToString() == "2")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiNumber;
                        }
                        else if (oRow["DATA_TYPE"].ToString() == "3")
                        {
                            this.gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = this.rpiDate;
                        }
                    }

                    // The operator column gets rp_Operator for every CHECKLIST_RULE_DETAILS row,
                    // whichever value editor was chosen.
                    this.gvCritriea.Columns["OPERATOR"].ColumnEdit = this.rp_Operator;
                }
            }
            catch (Exception)
            {
              
            }

        }

        //TRIGERRER CODE STARTS HERE

        /// <summary>
        /// THIS CREATE RULES RELATED TO THE MILESTONE IN THE LINKEDTRIGGER CHECKLIST
        /// </summary>
        private int LinkedTriggerRuleCreate(ref int iRule_Id, ref string sErr)
        {
            // Creates on the server a stage-closure rule (RULE_TYPE 3) linked to the rule of the
            // focused trigger-criteria row, then mirrors it locally. It returns 1 or -1 and passes
            // the new id out through iRule_Id. On -1, sErr carries the message.
            bool bLinkedRuleCreate = false;
            DataRow oRow = null;
            DataRow[] oRowCopy;
            DataRow[] oRowDetails;                          
            int iTriggeredChkLstID = -1;

            ChecklistRule checklistRule = new ChecklistRule();
            ChecklistRuleFilter checklistRuleFilter = null;
            cWebAPI objcWebAPI = new cWebAPI(ref oTools);
            ChecklistRuleRequest ChecklistRuleRequest;
            ProcessResponse response;
            String sRuleName = string.Empty;
            int iRuleType = -1;
            string sRuleType = string.Empty;

            int iRelatedRuleID = -1;
            int iOperationID = -1;
            String sRuleNamepEx = string.Empty;
            int iObjectType = -1;         
            int iCheckListID = -1;
            int iFocID = 0;
            int[] iSelectedRows = new int[100];

            try
            {
                ChecklistRuleRequest = new ChecklistRuleRequest();
                response = new ProcessResponse();               
                iRelatedRuleID = -1;
                // iRule_Id is reset to -1 first, so a caller reads -1 on every early exit.
                iRule_Id = -1;
                sRuleNamepEx = string.Empty;
                iObjectType = -1;
                iRuleType = -1;
                iCheckListID = -1;

                // Precondition: the trigger grid's focused view must be the criteria view,
                // otherwise nothing is created.
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                    return -1;

                iFocID = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).FocusedRowHandle;

                DataRow oRow1 = null;
                oRow1 = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).GetDataRow(iFocID);

                // int.TryParse sets the value to 0 when parsing fails, so an unreadable RULE_ID is
                // looked up as RULE_ID=0.
                int.TryParse(oRow1["RULE_ID"].ToString(), out iRelatedRuleID);

                // If no rule matches, indexing oRowCopy[0] below throws. The catch then returns -1
                // with that exception's message.
                oRowCopy = oDsTriggerRules.Tables[0].Select("RULE_ID=" + iRelatedRuleID);

                // The linked rule is named after its parent. For example, RULE_NAME "Inspection"
                // becomes "Inspection- StageClosure".
                sRuleNamepEx = oRowCopy[0]["RULE_NAME"].ToString() + "- StageClosure";
                int.TryParse(oRowCopy[0]["OBJECT_TYPE"].ToString(), out iObjectType);
                int.TryParse(oRowCopy[0]["CHECKLIST_ID"].ToString(), out iCheckListID);

                ChecklistRuleRequest.Token = oTools.sToken;
                ChecklistRuleRequest.checklistRule = new List<ChecklistRule>();

                checklistRule.PROCESS_ID = 1;
                checklistRule.checklistRuleHeader = new ChecklistRuleHeader();
                checklistRule.checklistRuleHeader.OBJECT_TYPE = iObjectType;                
                checklistRule.checklistRuleHeader.RELATED_RULE_ID = iRelatedRuleID;
                // OPERATION_ID 0 is used for creation. LinkedTriggerDeleteRule sends 2 for
                // removal.
                checklistRule.checklistRuleHeader.OPERATION_ID = 0;

                iRuleType = 3;//RELATED RULE ID WILL ALWAY BE CREATED AS STAGE CLOUSER RULE

                checklistRule.checklistRuleHeader.RULE_TYPE = iRuleType;
                checklistRule.checklistRuleHeader.CHECKLIST_ID = iCheckListID;
                checklistRule.checklistRuleHeader.RULE_NAME = sRuleNamepEx;
                // The request carries an empty filter list, so the stage-closure rule is created
                // with no filters of its own.
                checklistRule.checklistRuleFilter = new List<ChecklistRuleFilter>();

                oRowDetails = null;

                ChecklistRuleRequest.checklistRule.Add(checklistRule);
                // The request holds exactly one rule.
                response = objcWebAPI.Post<ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/CreateChecklistRule", ChecklistRuleRequest);
                //if FE token expired
                if (response != null && response.Token.ToString().Length == 0)
                {
                    string sTokenRstatus = string.Empty;
                    // Re-login is attempted once. Only if it returns 1 is the request resent, with
                    // the refreshed token.
                    if (oTools.Relogin(ref sTokenRstatus) == 1)
                    {
                        ChecklistRuleRequest.Token = oTools.sToken;
                        response = objcWebAPI.Post<ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/CreateChecklistRule", ChecklistRuleRequest);
                    }
                }
                // Success is judged only by the first process detail. The new rule's id is read
                // from the first ObjectInfo entry.
                if (response != null && response.ProcessDetails[0].ProcessStatus == 1)
                {
                    iRule_Id = response.ObjectInfo[0].ObjectId;
                    bLinkedRuleCreate = true;
                }
                else if (response != null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                {
                    List<ProcessDetail> errorResponses = response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                    // A failure with error text throws, and this method's own catch turns it into
                    // a -1 return. A failure without error text falls through: no local row is
                    // added, 1 is returned, and iRule_Id stays -1.
                    if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErr = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }

                //IF RULE CREATED THEN ADD THE RECORDS INTO THE RELATIONLSHIP TABLE
                if (bLinkedRuleCreate)
                {
                    // RELATED RULE ID RULE AND STAGE CLOSURE RULE WILL BE MENTIONED IN THE RELATIONSHIP RULE LISTED 
                    oRow = oDsTriggerRules.Tables[0].NewRow();
                    // RULE_ID is written only for a positive id from the server. Otherwise the
                    // column keeps its default.
                    if (iRule_Id > 0)
                        oRow["RULE_ID"] = iRule_Id;
                    oRow["RELATED_RULE_ID"] = iRelatedRuleID;
                    oRow["RULE_NAME"] = sRuleNamepEx;
                    oRow["RULE_TYPE"] = iRuleType;
                    // The local row takes the form's iChkLstID, while the request used the
                    // CHECKLIST_ID read from the related rule.
                    oRow["CHECKLIST_ID"] = iChkLstID;
                    oRow["OBJECT_TYPE"] = iObjectType;

                    if (oDsTriggerRules.Tables[0].Columns.Contains("IS_FILTER_EXIST"))
                        oRow["IS_FILTER_EXIST"] = 0;

                    DataRow[] rows = null;
                    // Rows of table 2 with RULE_ID -1 belong to a rule not saved yet, and they are
                    // handed to this new rule below.
                    rows = oDsTriggerRules.Tables[2].Select("RULE_ID=-1");
                    // SINCE FOCUSED ID IS NEW HERE RULE ID WILL BE NEW
                    if (rows.Length > 0 && oDsTrigger.Tables[0].Columns.Contains("IS_FILTER_EXIST"))
                    {
                        // The flag becomes 1 only when pending rows exist and the first table of
                        // oDsTrigger has an IS_FILTER_EXIST column.
                        oRow["IS_FILTER_EXIST"] = 1;
                    }

                    oDsTriggerRules.Tables[0].Rows.Add(oRow);
                    // AcceptChanges marks the new row as unchanged, so it is not later treated as
                    // an added row awaiting save.
                    oDsTriggerRules.Tables[0].AcceptChanges();

                    if (rows.Length > 0)
                    {
                        for (int j = 0; j < rows.Length; j++)
                        {
                            // Each pending row is re-keyed from -1 to the server id. For example,
                            // two pending rows with server id 57 both end up with RULE_ID 57.
                            rows[j]["RULE_ID"] = iRule_Id;
                        }
                        oDsTriggerRules.Tables[2].AcceptChanges();
                    }
                }
                    // 1 is returned whether or not a rule was created, as long as nothing threw.
                    return 1;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return -1; 
            }
        }
        /// <summary>
        /// PARENT RULE CREATE IN THE ADD NEW RULE OPTION FOR TRIGGER CHECKLIST
        /// </summary>
        private void TriggerAddRule()
        {
            // sIsDelete is passed by ref to the creation dialog, which may fill it.
            string sIsDelete = string.Empty;
            string sExistingData = string.Empty;
            int iFocID = -1;
            try
            {
                // The focused handle is saved here so that focus can be restored after the grids
                // are rebuilt.
                iFocID = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).FocusedRowHandle;

    

                String lsNodeRuleID = string.Empty;


                // This lists the RULE_IDs present before the dialog opens, for example "5,7".
                // Field<int> requires the column to hold non-null ints.
                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                    lsNodeRuleID = string.Join(",", oDsTriggerRules.Tables[0].AsEnumerable().Select(r => r.Field<int>("RULE_ID")));

                DataSet oDataSetHold = new DataSet();
                // The dialog receives oDsTriggerRules by ref and may change it, so a copy is kept
                // for rollback.
                oDataSetHold = oDsTriggerRules.Copy();

                // Arguments: -1 as the rule id, the form's checklist id, false for a new rule
                // (edit mode passes true), and 2 as the mode value used for the trigger dialogs.
                frmCheckListRuleCreation frm = new frmCheckListRuleCreation(-1, iChkLstID, false, 2, ref oDsTriggerRules, ref oTools, ref sIsDelete);
                frm.ShowDialog();

                if (frm.DialogResult != DialogResult.OK)
                {
                    // On any result other than OK, the dataset is replaced by the snapshot and
                    // nothing else happens.
                    oDsTriggerRules = oDataSetHold.Copy();
                    return;
                }

                DataRow[] oDataRowList = null;
                DataRow oRow = null;

                // Rules added by the dialog are those not in the earlier list. For example, with
                // ids 5 and 7 before, the filter is "RULE_ID NOT IN(5,7)".
                if (lsNodeRuleID != string.Empty)
                    oDataRowList = oDsTriggerRules.Tables[0].Select("RULE_ID NOT IN(" + lsNodeRuleID + ")");
                else
                    oDataRowList = oDsTriggerRules.Tables[0].Select("1=1");


                
                // Only the first new rule receives the seeded criterion, even if the dialog added
                // more than one.
                if (oDataRowList != null && oDataRowList.Length > 0)
                {
                    oRow = oDsTriggerRules.Tables[1].NewRow();
                    oRow["RULE_ID"] = oDataRowList[0]["RULE_ID"];
                    oRow["CHECKLIST_ID"] = oDataRowList[0]["CHECKLIST_ID"];
                    // The seeded row is the rule's first criterion: RULE_TYPE 2, PROPERTY_TYPE 1,
                    // active status "A".
                    oRow["SL_NO"] = 1;
                    oRow["RULE_TYPE"] = 2;
                    // OBJECT_TYPE 0 gets PROPERTY_ID 103. Any other object type gets 200.
                    if (oTools.ConvertToInt(oDataRowList[0]["OBJECT_TYPE"].ToString()) == 0)
                    {
                        oRow["PROPERTY_ID"] = 103;//THIS IS FOR STAGE NAME FOR PROJECT OBJECT AND STAGE ID WILL BE CONSIDERED 
                    }
                    else
                    {
                        oRow["PROPERTY_ID"] = 200;//THIS IS FOR ACTIVITY HERE ACTIVITY STATE ID FOR PROJECT STAGE WILL BE CONSIDERED
                    }
                    oRow["PROPERTY_TYPE"] = 1;
                    oRow["OPERATOR"] = 1;//IN
                    oRow["DESCRIPTION"] = "Stage Name";
                    oRow["ROW_STATUS"] = "A";
                    oRow["OBJECT_TYPE"] = oDataRowList[0]["OBJECT_TYPE"];
                    // With PROPERTY_TYPE 1, FIELD_TYPE 4 is the combination that
                    // gvCritriea_FocusedRowChanged maps to the selection editor.
                    oRow["FIELD_TYPE"] = 4;
                    oRow["LOV_TYPE"] = -1;
                    oRow["DATA_TYPE"] = 1;
                    oRow["FIELD_NAME"] = "STAGE_NAME";
                    oDsTriggerRules.Tables[1].Rows.Add(oRow);
                    // Accepting changes leaves the seeded row unchanged rather than added.
                    oDsTriggerRules.Tables[1].AcceptChanges();
                  
                    // After the seeded row is in place, the trigger grids are rebuilt and
                    // expanded.
                    UpdateCriteriaRuleAndRelationTrigger();
                    ExpandAllRows(gvTriggerRules, gvTriggerCriteria);


                    // Restoring focus can fail once the rows have changed, and such a failure is
                    // ignored.
                    try
                    {
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).FocusedRowHandle = iFocID;
                    }
                    catch
                    {
                    }
                }

                if (sIsDelete.Length > 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Logging failures are swallowed so they cannot hide the original error from
                    // the user.
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                // The message box is shown only when the exception has non-blank text.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// PARENT RULE EDIT IN THE EDIT RULE OPTION FOR TRIGGER CHECKLIST
        /// </summary>
        private void TriggerEditRule()
        {
            // Opens the creation dialog in edit mode for the one selected rule of the trigger
            // rules view, rolling the dataset back on cancel.
            int iRule_Id = -1;
            string sIsDelete = string.Empty;
            DevExpress.XtraGrid.Views.Grid.GridView oView = null;
            int[] iSelectedRows = new int[100];
            // The focused view is cast to GridView before the view name is checked.
            oView = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grdTriggerRule.FocusedView);

            if (oView == null)
                return;
            iSelectedRows = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).GetSelectedRows();

            System.Data.DataTable oDataTable = new System.Data.DataTable();            
            int iFocID = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).FocusedRowHandle;
            try
            {
                DataRow oRow= null;
                // Only the top-level rules view is accepted, not the criteria detail view.
                if (grdTriggerRule.FocusedView.Name != "gvTriggerRules")
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // A focused handle of -1 is treated as no rule selected.
                if (grdTriggerRule.FocusedView.Name == "gvTriggerRules" && iFocID== -1)
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // More than one selected row is refused, because the dialog edits a single rule.
                if (iSelectedRows.Length > 1)
                {
                    MessageBox.Show("Please select a single Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // With nothing selected, the data row at handle 0 is used instead. If that is
                // null, the method exits on the next check.
                if (iSelectedRows.Length == 0)
                {
                    oRow = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).GetDataRow(0);
                }

                if (iSelectedRows.Length == 0 && oRow == null)
                    return;

               if (iSelectedRows.Length > 0)
                {
                    // When rows are selected, the first selected row is used.
                    oRow = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).GetDataRow(iSelectedRows[0]);
                }

                // A RULE_ID that fails to parse becomes 0.
                int.TryParse(oRow["RULE_ID"].ToString(), out iRule_Id);
                // iObjType is a form field, so the selected rule's object type stays set after
                // this method returns.
                int.TryParse(oRow["OBJECT_TYPE"].ToString(), out iObjType);                
               
                DataSet oDataSetTemp = new DataSet();
                oDataSetTemp = oDsTriggerRules.Copy();

                // true opens the dialog in edit mode for iRule_Id, on the same dataset passed by
                // ref.
                frmCheckListRuleCreation frm = new frmCheckListRuleCreation(iRule_Id, iChkLstID, true, 2, ref oDsTriggerRules, ref oTools, ref sIsDelete);
                frm.ShowDialog();

                if (frm.DialogResult != DialogResult.OK)
                {
                    // Cancelling restores the snapshot taken before the dialog opened.
                    oDsTriggerRules = oDataSetTemp.Copy();
                    return;
                }
                if (sIsDelete.Length > 0)
                {                   
                    return;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// WILL DELETE THE RELATED RECORDS IN THE MILESTONE IN THE LINKED CHECKLIST TRIGGER
        /// </summary>
        private int LinkedTriggerDeleteRule(ref string sErr)
        {
            // Removes on the server, in one request, each stage-closure rule left without
            // stage-closure criteria, then drops those rules locally. It returns 1 when there is
            // nothing to remove or the removal succeeds, and -1 with sErr set when an error
            // message comes back or anything throws.
            int iReturn = 1;
            // A new ChecklistRule instance is created for each orphan found.
            ChecklistRule checklistRule = new ChecklistRule();
            ChecklistRuleDetails checklistRuleDetails = null;
            cWebAPI objcWebAPI = new cWebAPI(ref oTools);
            DevExpress.XtraGrid.Views.Grid.GridView oView = null;
            int[] iSelectedRows = new int[100];

            oView = ((DevExpress.XtraGrid.Views.Grid.GridView)this.grdTriggerRule.FocusedView);
            if (oView == null)
                return -1;
            int iRuleID = -1, iObjectType = -1, iRuleType = -1, iCheckListID = -1;
            string sRuleName = string.Empty;
            int iFocID = ((DevExpress.XtraGrid.Views.Base.ColumnView)this.grdTriggerRule.FocusedView).FocusedRowHandle;            
            var ChecklistRuleRequest = new ChecklistRuleRequest();
            var response = new ProcessResponse();
            try
            {
                // Candidates are the RULE_TYPE 3 rules that carry a RELATED_RULE_ID, as
                // LinkedTriggerRuleCreate produces.
                DataRow[] dataRowRefresh = oDsTriggerRules.Tables[0].Select("RULE_TYPE=3 AND RELATED_RULE_ID IS NOT NULL");
                if (dataRowRefresh.Length > 0)
                {
                    string sCon = string.Empty;
                    ChecklistRuleRequest.checklistRule = new List<ChecklistRule>();
                    for (int j = 0; j < dataRowRefresh.Length; j++)
                    {
                        // A candidate counts as an orphan only when table 1 has no RULE_TYPE 3 row
                        // with its RULE_ID. For example, rule 57 with no such row is sent for
                        // removal.
                        DataRow[] dataRowAccepted = oDsTriggerRules.Tables[1].Select("RULE_TYPE=3 AND RULE_ID=" + dataRowRefresh[j]["RULE_ID"].ToString());
                        if (dataRowAccepted.Length == 0)
                        {

                            int.TryParse(dataRowRefresh[j]["RULE_ID"].ToString(), out iRuleID);
                            int.TryParse(dataRowRefresh[j]["OBJECT_TYPE"].ToString(), out iObjectType);
                            int.TryParse(dataRowRefresh[j]["RULE_TYPE"].ToString(), out iRuleType);
                            sRuleName = dataRowRefresh[j]["RULE_TYPE"].ToString();

                            // The token is set only when an orphan is found, which is also the
                            // only case in which a request is posted.
                            ChecklistRuleRequest.Token = oTools.sToken;
                            // Every orphan found is added to the one rule list that is sent.
                            checklistRule = new ChecklistRule();

                            checklistRule.PROCESS_ID = 1;
                            checklistRule.checklistRuleHeader = new ChecklistRuleHeader();
                            checklistRule.checklistRuleHeader.OBJECT_TYPE = iObjectType;
                            // OPERATION_ID 2 is used for removal, compared with 0 on creation.
                            checklistRule.checklistRuleHeader.OPERATION_ID = 2;
                            checklistRule.checklistRuleHeader.RULE_TYPE = iRuleType;
                            // The header takes the form's iChkLstID, not a CHECKLIST_ID from the
                            // rule row.
                            checklistRule.checklistRuleHeader.CHECKLIST_ID = iChkLstID;
                            checklistRule.checklistRuleHeader.RULE_NAME = sRuleName;
                            checklistRule.checklistRuleHeader.RULE_ID = iRuleID;
                            ChecklistRuleRequest.checklistRule.Add(checklistRule);
                        }
                        
                    }
                    // With no orphans, nothing is posted and 1 is returned.
                    if (ChecklistRuleRequest.checklistRule != null && ChecklistRuleRequest.checklistRule.Count > 0)
                    {
                        response = objcWebAPI.Post<ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/RemoveChecklistRule", ChecklistRuleRequest);
                        // An empty token triggers one re-login and one resend, the same as on
                        // creation.
                        if (response != null && response.Token.ToString().Length == 0)
                        {
                            string sTokenRstatus = string.Empty;
                            if (oTools.Relogin(ref sTokenRstatus) == 1)
                            {
                                ChecklistRuleRequest.Token = oTools.sToken;
                                response = objcWebAPI.Post<ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/RemoveChecklistRule", ChecklistRuleRequest);
                            }
                        }
                        // As on creation, only the first process detail decides success.
                        if (response != null && response.ProcessDetails[0].ProcessStatus == 1)
                        {
                            iReturn = 1;
                            DataRow odatarow = null;
                            // RULE ROW GETS DELETED FROM THE MILESTONE TABLE AND REFRESHING THE DATASOURCE 
                            if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                            {
                                // Rows.Find needs a primary key on table 0; every orphan sent
                                // is removed.
                                foreach (ChecklistRule oRemoved in ChecklistRuleRequest.checklistRule)
                                {
                                    odatarow = oDsTriggerRules.Tables[0].Rows.Find(oRemoved.checklistRuleHeader.RULE_ID);
                                    if (odatarow != null)
                                    {
                                        oDsTriggerRules.Tables[0].Rows.Remove(odatarow);
                                    }
                                }

                                // Accepting changes after the removals commits them, so they are
                                // not kept as pending deletions.
                                oDsTriggerRules.AcceptChanges();
                                grdTriggerRule.RefreshDataSource();
                                grdTriggerRule.Refresh();
                                // The rebound view hides RULE_TYPE 3 rows, so stage-closure rules
                                // never appear in the rules grid.
                                oDsTriggerRules.Tables[0].DefaultView.RowFilter = "RULE_TYPE<>3"; 
                                grdTriggerRule.DataSource = oDsTriggerRules.Tables[0].DefaultView;
                            }
                        }
                        else if (response != null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                        {
                            List<ProcessDetail> errorResponses = response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                            if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                            {
                                iReturn = -1;
                                sErr = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg; 
                                // Throwing sends the error to this method's catch, which logs it,
                                // shows it, and returns -1.
                                throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                            }
                        }
                    }
                }
                return iReturn;
            }
            catch (Exception ex)
            {
                // Every failure path sets sErr and returns -1, after logging and, for non-blank
                // text, a message box.
                iReturn = -1;
                sErr = ex.Message; 
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return iReturn;
            }
        }
        //TRIGERRER CODE ENDS HERE


    }
}
