/*
 * Deletes checklist trigger rules through the web API and adds or removes criteria rows for two
 * grids: the trigger grid (grdTriggerRule over oDsTriggerRules) and the assign grid (grdRules over
 * oDsAssignRules). In each dataset, table 0 holds rule headers and table 1 holds criteria rows
 * keyed by RULE_ID and numbered by SL_NO. The removal handlers work on the tables named
 * CHECKLIST_RULE_HEADER and CHECKLIST_RULE_DETAILS. Only rule deletion calls the server; adding
 * and removing criteria change the in-memory DataSet, and removed saved criteria are copied into
 * the shared oDtRemovedCriterias table. The add handlers set the form fields iObjType and
 * ifromRule just before opening the properties dialog. The delete path relies on Rows.Find, so
 * table 0 of oDsTriggerRules needs a primary key.
 */
#pragma warning disable

#region System Directives

using System;
using System.Web;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MailBee.Html.Dom;
using System.Collections.Generic;


using WSecurity;
using WMstLogics;
using WMsg;

using Nucleus_GateWay;
using Nucleus_GateWay.CheckList;

using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Grid;


#region Nucleus Web Api
using Nucleus_GateWay.Utilities;
#endregion

#endregion

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Removes the rule selected in gvTriggerRules on the server, then drops that rule, its
        /// related rule and the criteria of both from oDsTriggerRules. The related rule is the
        /// header row whose RELATED_RULE_ID equals the selected RULE_ID, and it is sent in the same
        /// request.
        /// </summary>
        private void TriggerDeleteRule()
        {
            int iRuleId = -1;
            // rELATED_RULE_ID stays -1 when no related header exists, so the later Find and Select
            // on it match nothing.
            int rELATED_RULE_ID = -1;
            int rULE_TYPE = -1;
            int iObjectType = -1;
            string sRULE_TYPE = string.Empty;
            string errorMsg = string.Empty;
            ChecklistRule oChecklistRule = new ChecklistRule();
            ChecklistRuleDetails oChecklistRuleDetails = null;
            cWebAPI objcWebAPI = new cWebAPI(ref oTools);
            GridView oGridView = null;
            int[] RowsSelected = new int[100];
            // A null focused view ends the method before any message is shown.
            oGridView = (GridView)grdTriggerRule.FocusedView;
            if (oGridView == null) return;
            int iOPERATION = -1;
            int iRelatedRuleOPERATION = -1;
            int iRULE_ID = -1;
            int iRelatedRuleID = -1;
            int iRULE_TYPE = -1;
            string sNAME = string.Empty;
            int iFocusedRow = grdTriggerRule.FocusedView == null ? -1 : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).FocusedRowHandle;
            try
            {
                RowsSelected = grdTriggerRule.FocusedView == null ? null : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetSelectedRows();
                DataRow oSelectedRule = null;

                // Deletion works only from the master rules view; if a criteria detail view has
                // focus, the user is asked to pick a rule instead.
                if (grdTriggerRule.FocusedView.Name != "gvTriggerRules")
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (grdTriggerRule.FocusedView.Name == "gvTriggerRules" && iFocusedRow == -1)
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Exactly one rule per call: a multi-selection is refused rather than deleting
                // only the first row.
                if (RowsSelected.Length > 1)
                {
                    MessageBox.Show("Please select a single Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (RowsSelected.Length == 0 && oSelectedRule == null) return;

                if (RowsSelected.Length != 0)
                {
                    oSelectedRule = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(RowsSelected[0]);
                }

                if (oSelectedRule != null)
                {
                    // When a cell does not parse, TryParse sets the target to 0 and replaces the
                    // -1 sentinel; for example, an empty RULE_ID cell sends RULE_ID 0.
                    int.TryParse(oSelectedRule["RULE_ID"].ToString(), out iRuleId);
                    int.TryParse(oSelectedRule["OBJECT_TYPE"].ToString(), out iObjectType);
                    int.TryParse(oSelectedRule["RULE_TYPE"].ToString(), out rULE_TYPE);
                    sRULE_TYPE = oSelectedRule["RULE_TYPE"].ToString();
                }

                ChecklistRuleRequest request = new ChecklistRuleRequest();
                ProcessResponse response = new ProcessResponse();
                string sReLogin = string.Empty;

                ((BaseRequest)request).Token = oTools.sToken;
                request.checklistRule = new List<ChecklistRule>();
                // PROCESS_ID numbers the entries: 1 for the selected rule and 2 for the related
                // one. OPERATION_ID 2 is set on both entries, and RULE_NAME is filled from the
                // RULE_TYPE column text.
                oChecklistRule.PROCESS_ID = 1;
                oChecklistRule.checklistRuleHeader = new ChecklistRuleHeader();
                oChecklistRule.checklistRuleHeader.OBJECT_TYPE = iObjectType;
                oChecklistRule.checklistRuleHeader.OPERATION_ID = 2;
                oChecklistRule.checklistRuleHeader.RULE_TYPE = rULE_TYPE;
                // iChkLstID comes from form state, not from the selected row.
                oChecklistRule.checklistRuleHeader.CHECKLIST_ID = iChkLstID;
                oChecklistRule.checklistRuleHeader.RULE_NAME = sRULE_TYPE;
                oChecklistRule.checklistRuleHeader.RULE_ID = iRuleId;
                request.checklistRule.Add(oChecklistRule);
                // Looks for a header that points back at this rule; only the first match is used.
                DataRow[] oDrRelation = oDsTriggerRules.Tables[0].Select("RELATED_RULE_ID=" + iRuleId.ToString());
                if (oDrRelation.Length != 0)
                {
                    // These reads overwrite iObjectType and rULE_TYPE, but the first entry has
                    // already copied its own values into its header, so those values are
                    // unaffected.
                    int.TryParse(oDrRelation[0]["RULE_ID"].ToString(), out rELATED_RULE_ID);
                    int.TryParse(oDrRelation[0]["OBJECT_TYPE"].ToString(), out iObjectType);
                    int.TryParse(oDrRelation[0]["RULE_TYPE"].ToString(), out rULE_TYPE);
                    sRULE_TYPE = oDrRelation[0]["RULE_TYPE"].ToString();

                    // A fresh ChecklistRule is needed here; changing the first object would alter
                    // the entry already in the list.
                    oChecklistRule = new ChecklistRule();
                    oChecklistRule.PROCESS_ID = 2;
                    oChecklistRule.checklistRuleHeader = new ChecklistRuleHeader();
                    oChecklistRule.checklistRuleHeader.OBJECT_TYPE = iObjectType;
                    oChecklistRule.checklistRuleHeader.OPERATION_ID = 2;
                    oChecklistRule.checklistRuleHeader.RULE_TYPE = rULE_TYPE;
                    oChecklistRule.checklistRuleHeader.CHECKLIST_ID = iChkLstID;
                    oChecklistRule.checklistRuleHeader.RULE_NAME = sRULE_TYPE;
                    oChecklistRule.checklistRuleHeader.RULE_ID = rELATED_RULE_ID;
                    request.checklistRule.Add(oChecklistRule);
                }

                // Post returns the response directly. A null response skips both result branches
                // and leaves the local data untouched.
                response = objcWebAPI.Post<ChecklistRuleRequest, ProcessResponse>("CheckList/RemoveChecklistRule", request);
                // An empty Token in the reply is taken as an expired session. Relogin refreshes
                // oTools.sToken, and only when it returns 1 is the same request posted once more
                // with the new token. There is no further retry.
                if (response != null && ((BaseResponse)response).Token.ToString().Length == 0)
                {
                    string sRelogin = string.Empty;
                    if (oTools.Relogin(ref sRelogin) == 1)
                    {
                        ((BaseRequest)request).Token = oTools.sToken;
                        response = objcWebAPI.Post<ChecklistRuleRequest, ProcessResponse>("CheckList/RemoveChecklistRule", request);
                    }
                }

                // Success is judged from the first ProcessDetail only.
                if (response != null && response.ProcessDetails[0].ProcessStatus == 1)
                {
                    MessageBox.Show("Rule removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DataRow oDr = null;
                    DataRow[] oDrs = null;

                    // Local cleanup runs only after the server confirmed the removal, so a failed
                    // call leaves the grid as it was.
                    if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                    {
                        // Rows.Find searches by primary key, so Tables[0] needs a single-column
                        // key holding RULE_ID values. Without a key, Find throws and the catch
                        // shows that error after the success message.
                        oDr = oDsTriggerRules.Tables[0].Rows.Find(iRuleId);
                        if (oDr != null)
                        {
                            oDsTriggerRules.Tables[0].Rows.Remove(oDr);
                        }
                        oDr = oDsTriggerRules.Tables[0].Rows.Find(rELATED_RULE_ID);
                        if (oDr != null)
                        {
                            oDsTriggerRules.Tables[0].Rows.Remove(oDr);
                        }
                        // The deleted rule's criteria are removed as well, so no detail rows are
                        // left under a missing header.
                        oDrs = oDsTriggerRules.Tables[1].Select("RULE_ID=" + iRuleId.ToString());
                        if (oDrs != null)
                        {
                            for (int i = 0; i < oDrs.Length; i++)
                                oDsTriggerRules.Tables[1].Rows.Remove(oDrs[i]);
                        }
                        oDrs = oDsTriggerRules.Tables[1].Select("RULE_ID=" + rELATED_RULE_ID.ToString());
                        if (oDr != null)
                        {
                            for (int i = 0; i < oDrs.Length; i++)
                                oDsTriggerRules.Tables[1].Rows.Remove(oDrs[i]);
                        }

                        // Commits the table state; the grid is then refreshed against the changed
                        // data.
                        oDsTriggerRules.AcceptChanges();
                        this.grdTriggerRule.RefreshDataSource();
                        this.grdTriggerRule.Refresh();

                        // Rows of RULE_TYPE 3 (the kind the criteria removal handler finds through
                        // RELATED_RULE_ID) stay hidden from the master grid. The filter is set
                        // again and the view is rebound.
                        oDsTriggerRules.Tables[0].DefaultView.RowFilter = "RULE_TYPE<>3";
                        this.grdTriggerRule.DataSource = oDsTriggerRules.Tables[0].DefaultView;
                    }
                }
                else if (response != null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                {
                    List<ProcessDetail> oErrors = response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();

                    // Only the first error text of the first detail is raised; a failure with no
                    // text ends without a message.
                    if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        errorMsg = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        // Throwing hands the text to the catch below, which logs it and shows it
                        // as a warning.
                        throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while logging is swallowed so the user still sees the original
                // message.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                // Blank messages are not shown.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btnTriggerAddRule_Click(object sender, System.EventArgs e)
        {
            TriggerAddRule();
        }
        private void btnTriggerEditRule_Click(object sender, System.EventArgs e)
        {
            TriggerEditRule();
        }
        /// <summary>
        /// Lets the user pick properties for the selected trigger rule. One criterion per chosen
        /// property is appended to oDsTriggerRules.Tables[1], numbered after the rule's existing
        /// criteria.
        /// </summary>
        private void btnTriggerAddCriteria_Click(object sender, System.EventArgs e)
        {
            int iSlNo = 0;
            int ruleId = -1;
            int scheduleId = -1;
            DataRow dr = null;
            GridView oGridView = null;
            int[] RowsSelected = new int[100];
            string prevCriteria = string.Empty;
            oGridView = (GridView)grdTriggerRule.FocusedView;
            if (oGridView == null) return;
            // The selected handles decide the rule: at least one row must be selected, and only
            // the first is read.
            RowsSelected = grdTriggerRule.FocusedView == null ? null : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetSelectedRows();
            DataTable oDtSelected = new DataTable();
            int iFocusedRow = -1;
            int iCheckListId = 0;
            try
            {
                if (RowsSelected.Length == 0)
                {
                    MessageBox.Show("Please select a rule to add criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (RowsSelected.Length != 0)
                {
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(RowsSelected[0])["RULE_ID"].ToString(), out ruleId);
                    // iObjType is a form field, not a local; it is set here, passed to the
                    // properties dialog and written into each new criterion.
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(RowsSelected[0])["OBJECT_TYPE"].ToString(), out iObjType);
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(RowsSelected[0])["CHECKLIST_ID"].ToString(), out iCheckListId);
                    iFocusedRow = grdTriggerRule.FocusedView == null ? -1 : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).FocusedRowHandle;

                    if (grdTriggerRule.FocusedView.Name == "gvTriggerRules" && iFocusedRow == -1)
                    {
                        MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    oDtSelected.AcceptChanges();
                    // ifromRule 0 marks the trigger side for the dialog; the assign handler passes
                    // 1.
                    ifromRule = 0;
                    frmCheckListAddPropertiesforRules oFrm = new frmCheckListAddPropertiesforRules(iObjType, ref oTools, ifromRule);
                    oFrm.ShowDialog();
                    // The picked rows are read back after the dialog closes but are used only when
                    // it returned OK.
                    DataTable oDt = oFrm.oDtSelected;
                    if (oFrm.DialogResult == DialogResult.OK)
                    {
                        bool bVal = false;
                        // MAX(SL_NO) over this rule's criteria gives the last number: with SL_NO
                        // 1, 2 and 3 present it is 3, so new rows get 4, 5 and so on. With no
                        // criteria, Compute returns DBNull, Convert throws, the empty catch keeps
                        // iSlNo at 0, and numbering starts at 1.
                        try
                        {
                            if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                                iSlNo = Convert.ToInt32(oDsTriggerRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + ruleId.ToString()));
                        }
                        catch
                        {
                        }
                        // bVal records whether an earlier criterion exists; when it does, the next
                        // row is joined to it with CONDITION1 AND. Only the first criterion of an
                        // empty rule gets no connector.
                        if (oDsTriggerRules.Tables[1].Select("RULE_ID=" + ruleId.ToString()).Length != 0)
                            bVal = true;
                        iSlNo++;
                        if (oDt != null && oDt.Rows.Count > 0)
                        {
                            for (int i = 0; i < oDt.Rows.Count; i++)
                            {
                                // NewRow takes the schema of Tables[1], and the row stays detached
                                // until Rows.Add. RULE_DETAIL_ID is not set here; the removal
                                // handler uses that column to tell saved rows from ones matched by
                                // RULE_ID and SL_NO.
                                dr = oDsTriggerRules.Tables[1].NewRow();
                                dr["RULE_ID"] = ruleId;
                                dr["CHECKLIST_ID"] = iCheckListId;
                                dr["SL_NO"] = iSlNo;
                                if (bVal)
                                    dr["CONDITION1"] = "AND";
                                // RULE_TYPE 2 tags criteria added on the trigger side (the assign
                                // handler writes 1), and OPERATOR starts as 1 for every row.
                                dr["RULE_TYPE"] = (int)2;
                                dr["OPERATOR"] = (int)1;
                                dr["PROPERTY_ID"] = oDt.Rows[i]["PROPERTY_ID"];
                                dr["PROPERTY_TYPE"] = oDt.Rows[i]["PROPERTY_TYPE"];
                                if (oDt.Rows[i]["DESCRIPTION"].ToString().ToUpper() == "STAGE NAME")
                                    dr["OPERATOR"] = (int)1;//COMPULSARY TO SET "=" SINCE THERE IS ONLY ONE WAY OF RELATION AND THAT IS FROM PREVIOUS TO TRIGGERED ONE.
                                dr["DESCRIPTION"] = oDt.Rows[i]["DESCRIPTION"];
                                dr["ROW_STATUS"] = "A";
                                dr["OBJECT_TYPE"] = iObjType;
                                dr["FIELD_TYPE"] = oDt.Rows[i]["FIELD_TYPE"];
                                dr["LOV_TYPE"] = oDt.Rows[i]["LOV_TYPE"];
                                dr["DATA_TYPE"] = oDt.Rows[i]["DATA_TYPE"];
                                dr["FIELD_NAME"] = oDt.Rows[i]["FIELD_NAME"];
                                oDsTriggerRules.Tables[1].Rows.Add(dr);
                                iSlNo++;
                                bVal = true;
                            }
                        }

                        // Commits the added rows so the table holds no pending Added state when
                        // UpdateCriteriaRuleAndRelationTrigger runs.
                        oDsTriggerRules.Tables[1].AcceptChanges();

                        UpdateCriteriaRuleAndRelationTrigger();

                        // Expanding the master rows shows the new criteria. Focus then goes back
                        // to the row that was focused, and a handle that no longer fits is
                        // ignored.
                        ExpandAllRows(gvTriggerRules, gvTriggerCriteria);
                        try
                        {
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).FocusedRowHandle = iFocusedRow;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown first and then logged under the name btnRuleAdd_Click; a
                // logging failure is swallowed.
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Removes the selected criteria from CHECKLIST_RULE_DETAILS of oDsTriggerRules. Saved
        /// criteria (positive RULE_DETAIL_ID) are copied into oDtRemovedCriterias before removal.
        /// Criteria without one are found by RULE_ID and SL_NO and only dropped.
        /// </summary>
        private void btnTriggerRemoveCriteria_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Works only when a criteria detail view has focus.
                if (((DevExpress.XtraGrid.Views.Base.BaseView)grdTriggerRule.FocusedView).Name != "gvTriggerCriteria")
                {
                    MessageBox.Show("Please select a criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int iFocusedRow = -1;
                int iRELATED_RULE_ID = -1;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                iFocusedRow = gvTriggerCriteria.FocusedRowHandle;
                int iCheckListRuleID = -1;

                int[] RowsSelected = grdTriggerRule.FocusedView == null ? null : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetSelectedRows();
                DataRow r = null;
                // With no selection, the row at handle 0 of the focused view is the fallback; if
                // even that fails, the method returns without a message.
                if (RowsSelected == null || RowsSelected.Length == 0)
                {
                    try
                    {
                        r = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(0);
                    }
                    catch
                    {
                    }
                }
                if ((RowsSelected == null || RowsSelected.Length == 0) && r == null)
                {
                    return;
                }
                // This message stops the removal when no criterion has focus.
                if (iFocusedRow == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2705"), 2300166, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Added for removing rows on the basis of criteria orders Start
                if (oDsTriggerRules == null || !oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS")) return;
                // oDtRemovedCriterias is created once as an empty copy of the details schema and
                // then keeps collecting across calls. The assign removal handler writes to the
                // same table.
                if (oDtRemovedCriterias == null && oDsTriggerRules != null && oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                {
                    oDtRemovedCriterias = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                }

                int iSlNo = -1;
                DataRow[] drow = null;
                int iRuleID = 0;
                int iLen = 0;
                string sFIELD_NAME = string.Empty;
                if (RowsSelected.Length != 0)
                {
                    iLen = RowsSelected.Length;
                }
                else if (r != null)
                {
                    iLen = 1;
                }
                // Walks the selected handles from last to first; with no selection iLen is 1 and
                // the fallback row r is used once.
                for (int rw = iLen - 1; rw >= 0; rw--)
                {
                    if (RowsSelected.Length != 0)
                    {
                        r = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdTriggerRule.FocusedView).GetDataRow(RowsSelected[rw]);
                    }
                    int.TryParse(r["RULE_DETAIL_ID"].ToString(), out iCheckListRuleID);
                    int.TryParse(r["RULE_ID"].ToString(), out iRuleID);
                    int.TryParse(r["SL_NO"].ToString(), out iSlNo);
                    sFIELD_NAME = r["FIELD_NAME"].ToString();
                    if (iCheckListRuleID > 0)
                    {
                        drow = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_DETAIL_ID=" + iCheckListRuleID.ToString());
                        if (drow.Length != 0)
                        {
                            if (sFIELD_NAME == "STAGE_NAME") int.TryParse(drow[0]["DESTINATION_STAGE_ID"].ToString(), out iRELATED_RULE_ID);
                            // ImportRow copies the row, values and state included, before Remove
                            // detaches the original from the table.
                            oDtRemovedCriterias.ImportRow(drow[0]);
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drow[0]);
                        }
                    }
                    else
                    {
                        drow = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iRuleID.ToString() + " AND SL_NO=" + iSlNo.ToString());
                        if (drow.Length != 0)
                        {
                            if (sFIELD_NAME == "STAGE_NAME") int.TryParse(drow[0]["DESTINATION_STAGE_ID"].ToString(), out iRELATED_RULE_ID);
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drow[0]);
                        }
                    }

                    // Removing a STAGE_NAME criterion also clears the linked rule: every criterion
                    // of a RULE_TYPE 3 header whose RELATED_RULE_ID is this rule is recorded and
                    // removed. Only the first such header is handled, and the header row itself
                    // stays.
                    if (iRuleID > 0 && sFIELD_NAME == "STAGE_NAME")
                    {
                        DataRow[] drRelation = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + iRuleID.ToString() + " AND RULE_TYPE=3");
                        if (drRelation.Length != 0)
                        {
                            drow = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drRelation[0]["RULE_ID"].ToString());
                            if (drow.Length != 0)
                            {
                                for (int i = 0; i < drow.Length; i++)
                                {
                                    oDtRemovedCriterias.ImportRow(drow[i]);
                                    oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drow[i]);
                                }
                            }
                        }
                    }
                }
                oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();

                // Saves any value still open in a cell editor of the criteria view.
                gvTriggerCriteria.PostEditor();
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleRemove_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Assign-side counterpart of criteria removal, working on grdRules, gvCritriea and
        /// oDsAssignRules. It keeps the same selection rules and fallback to handle 0, without the
        /// STAGE_NAME follow-up.
        /// </summary>
        private void btnAssignRemoveCriteria_Click(object sender, System.EventArgs e)
        {
            int iSlNo = 0;
            try
            {
                if (((DevExpress.XtraGrid.Views.Base.BaseView)grdRules.FocusedView).Name != "gvCritriea")
                {
                    MessageBox.Show("Please select a criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int iFocusedRow = -1;
                int iRuleDetailID = -1;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = grdRules.DataSource as DevExpress.XtraGrid.Views.Grid.GridView;
                iFocusedRow = gvCritriea.FocusedRowHandle;

                int[] RowsSelected = grdRules.FocusedView == null ? null : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetSelectedRows();
                DataRow r = null;
                if (RowsSelected == null || RowsSelected.Length == 0)
                {
                    try
                    {
                        r = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetDataRow(0);
                    }
                    catch
                    {
                    }
                }
                if ((RowsSelected == null || RowsSelected.Length == 0) && r == null) return;
                if (iFocusedRow == -1)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2705"), 2300166, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Added for removing rows on the basis of criteria orders Start
                if (oDtRemovedCriterias == null && oDsAssignRules != null && oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                {
                    oDtRemovedCriterias = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                }

                if (oDsAssignRules == null || !oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS")) return;

                int RULE_ID = -1;
                DataRow[] drow = null;
                int iRuleID = 0;
                int iLen = 0;

                if (RowsSelected.Length != 0)
                {
                    iLen = RowsSelected.Length;
                }
                else if (r != null)
                {
                    iLen = 1;
                }
                // Handles are walked from last to first. A row is matched by RULE_DETAIL_ID when
                // saved and recorded before removal; otherwise it is matched by RULE_ID and SL_NO
                // and just dropped.
                for (int rw = iLen - 1; rw >= 0; rw--)
                {
                    if (RowsSelected.Length != 0)
                    {
                        r = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetDataRow(RowsSelected[rw]);
                    }
                    int.TryParse(r["RULE_DETAIL_ID"].ToString(), out iRuleDetailID);
                    if (iRuleDetailID > 0)
                    {
                        drow = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_DETAIL_ID =" + iRuleDetailID.ToString());
                        if (drow.Length != 0)
                        {
                            oDtRemovedCriterias.ImportRow(drow[0]);
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drow[0]);

                        }
                    }
                    else
                    {
                        // RULE_ID and SL_NO are read only for unsaved rows; if an SL_NO repeats
                        // within a rule, just the first match is removed.
                        int.TryParse(r["RULE_ID"].ToString(), out iRuleID);
                        int.TryParse(r["SL_NO"].ToString(), out iSlNo);
                        drow = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iRuleID.ToString() + " AND SL_NO=" + iSlNo.ToString());

                        if (drow.Length != 0)
                        {
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drow[0]);

                        }
                    }
                }

                // Added for removing rows on the basis of criteria orders End

                oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();

                // Saves any value still open in a cell editor of the criteria view.
                gvCritriea.PostEditor();
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                try
                {
                    // Logged under the same name the trigger removal handler uses; a logging
                    // failure is swallowed after the message was shown.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleRemove_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Assign-side counterpart of adding criteria: picks properties for the selected rule in
        /// grdRules and appends rows to oDsAssignRules.Tables[1], numbered and joined as on the
        /// trigger side.
        /// </summary>
        private void btnAssignAddCriteria_Click(object sender, System.EventArgs e)
        {
            int iSlNo = 0;
            int ruleId = -1;
            int iCheckListId = -1;
            DataRow dr = null;
            GridView oGridView = null;
            int[] RowsSelected = new int[100];
            string prevCriteria = string.Empty;
            oGridView = (GridView)grdRules.FocusedView;
            if (oGridView == null) return;
            RowsSelected = grdRules.FocusedView == null ? null : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetSelectedRows();
            DataTable oDtSelected = new DataTable();
            int iFocusedRow = -1;
            try
            {
                if (RowsSelected.Length == 0)
                {
                    MessageBox.Show("Please select a rule to add criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (RowsSelected.Length != 0)
                {
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetDataRow(RowsSelected[0])["RULE_ID"].ToString(), out ruleId);
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetDataRow(RowsSelected[0])["OBJECT_TYPE"].ToString(), out iObjType);
                    int.TryParse(((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).GetDataRow(RowsSelected[0])["CHECKLIST_ID"].ToString(), out iCheckListId);
                }
                // Unlike the trigger side, nothing happens when RULE_ID is 0 or below, including a
                // cell that did not parse, and no message is shown.
                if (ruleId > 0)
                {
                    iFocusedRow = grdRules.FocusedView == null ? -1 : ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).FocusedRowHandle;

                    if (grdRules.FocusedView.Name == "gvRules" && iFocusedRow == -1)

                    {
                        MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    oDtSelected.AcceptChanges();
                    // ifromRule 1 marks the assign side for the dialog.
                    ifromRule = 1;
                    frmCheckListAddPropertiesforRules oFrm = new frmCheckListAddPropertiesforRules(iObjType, ref oTools, ifromRule);
                    oFrm.ShowDialog();
                    DataTable oDt = oFrm.oDtSelected;
                    if (oFrm.DialogResult == DialogResult.OK)
                    {
                        bool bVal = false;
                        // Same numbering as the trigger side: the rule's MAX(SL_NO) plus one. When
                        // the rule has no criteria, Compute's DBNull makes Convert throw and
                        // numbering starts at 1.
                        try
                        {
                            if (oDsAssignRules != null && oDsAssignRules.Tables.Count > 0 && oDsAssignRules.Tables[0].Rows.Count > 0)
                                iSlNo = Convert.ToInt32(oDsAssignRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + ruleId.ToString()));
                        }
                        catch
                        {
                        }
                        // CONDITION1 AND joins each new row to the one before it, except the very
                        // first criterion of a rule.
                        if (oDsAssignRules.Tables[1].Select("RULE_ID=" + ruleId.ToString()).Length != 0)
                            bVal = true;
                        iSlNo++;
                        if (oDt != null && oDt.Rows.Count > 0)
                        {
                            for (int i = 0; i < oDt.Rows.Count; i++)
                            {
                                dr = oDsAssignRules.Tables[1].NewRow();
                                dr["RULE_ID"] = ruleId;
                                dr["CHECKLIST_ID"] = iCheckListId;
                                dr["SL_NO"] = iSlNo;
                                if (bVal)
                                    dr["CONDITION1"] = "AND";
                                dr["OPERATOR"] = (int)1;
                                // RULE_TYPE 1 tags assign criteria; there is no STAGE NAME case on
                                // this side.
                                dr["RULE_TYPE"] = (int)1;
                                dr["PROPERTY_ID"] = oDt.Rows[i]["PROPERTY_ID"];
                                dr["PROPERTY_TYPE"] = oDt.Rows[i]["PROPERTY_TYPE"];
                                dr["DESCRIPTION"] = oDt.Rows[i]["DESCRIPTION"];
                                dr["ROW_STATUS"] = "A";
                                dr["OBJECT_TYPE"] = iObjType;
                                dr["FIELD_TYPE"] = oDt.Rows[i]["FIELD_TYPE"];
                                dr["LOV_TYPE"] = oDt.Rows[i]["LOV_TYPE"];
                                dr["DATA_TYPE"] = oDt.Rows[i]["DATA_TYPE"];
                                dr["FIELD_NAME"] = oDt.Rows[i]["FIELD_NAME"];
                                oDsAssignRules.Tables[1].Rows.Add(dr);
                                iSlNo++;
                                bVal = true;
                            }
                        }

                        // Commits the added rows before UpdateCriteriaRuleAndRelationsAssign runs.
                        oDsAssignRules.Tables[1].AcceptChanges();

                        UpdateCriteriaRuleAndRelationsAssign();

                        // Re-expands the assign grid and puts focus back on the earlier row,
                        // ignoring a failure.
                        ExpandAllRows(gvRules, gvCritriea);
                        try
                        {
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)grdRules.FocusedView).FocusedRowHandle = iFocusedRow;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown first and then logged; a logging failure is swallowed.
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRuleAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
    }
}
