/*
 * Manages the rules assigned to a checklist and edits the criteria behind checklist and trigger
 * rules. Grid event handlers mark loaded rows ("O") as updated ("U") and swap the value column's
 * in-place editor to match the focused row's property type. Add and edit open
 * frmCheckListRuleCreation on the shared oDsAssignRules, which is passed by reference, and restore
 * a snapshot when the dialog is not confirmed. Remove posts a request to the web API, retrying
 * once after a re-login, then drops the row locally. OK runs RuleBasicValidation on oDsAssignRules
 * and oDsTriggerRules, then LinkedTriggerDeleteRule and SavingAssignTriggerRules, and closes only
 * when the save returns 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WMsg;
using Nucleus_GateWay;
using Nucleus_GateWay.Utilities;
using Shared;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        #region functions
        private void rpiOperator_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the append-by editor on the rules grid changes, marks the first selected row of the
        /// focused view as updated. Only that first row is touched, even if several are selected.
        /// Exceptions are swallowed without a message.
        /// </summary>
        private void rpiAppendBy_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] selectedrows = new int[100];
                selectedrows = (grdRules.FocusedView as ColumnView).GetSelectedRows();
                if (selectedrows.Length != 0)
                {
                    DataRow[] dr;
                    dr = new DataRow[selectedrows.Length];
                    dr[0] = (grdRules.FocusedView as ColumnView).GetDataRow(selectedrows[0]);
                    if (dr[0] != null)
                    {
                        // Only a loaded row moves from "O" to "U"; a row in any other status keeps
                        // it, so its pending state is not overwritten.
                        if (dr[0]["ROW_STATUS"].ToString() == "O")
                            dr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Does the same as rpiAppendBy_EditValueChanged, but for the first selected row of the
        /// trigger rule grid.
        /// </summary>
        private void rpiTrigAppendBy_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] selectedrows = new int[100];
                selectedrows = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();
                if (selectedrows.Length != 0)
                {
                    DataRow[] dr;
                    dr = new DataRow[selectedrows.Length];
                    dr[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(selectedrows[0]);
                    if (dr[0] != null)
                    {
                        if (dr[0]["ROW_STATUS"].ToString() == "O")
                            dr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void gvTriggerRules_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When an operator is picked in the trigger grid, this marks the row as updated, chooses
        /// the VALUE column editor and stores the chosen operator in OPERATOR_ID. The editor
        /// mapping depends on PROPERTY_TYPE. For any type other than "Custom Property", FIELD_TYPE
        /// 0/1/2/3/4 maps to string/number/date/LOV/selection. For "Custom Property", IS_LOV is
        /// checked first, and FIELD_TYPE 0/1/2/3 maps to number/string/number/date. For example, a
        /// custom property with IS_LOV "2" gets rpiTriggerBtnWrenchLov whatever its FIELD_TYPE is.
        /// </summary>
        private void rpiTrigOperator1_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                object oj = sender;
                // The direct cast throws if the sender is not an ImageComboBoxEdit; the catch
                // below then reports and logs it.
                DevExpress.XtraEditors.ImageComboBoxEdit ed = (DevExpress.XtraEditors.ImageComboBoxEdit)sender;

                int[] selectedrows = new int[100];
                selectedrows = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();

                if (selectedrows.Length != 0)
                {
                    DataRow[] dr;
                    dr = new DataRow[selectedrows.Length];

                    dr[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(selectedrows[0]);

                    if (dr[0]["ROW_STATUS"].ToString() == "O")
                        dr[0]["ROW_STATUS"] = "U";

                    if (dr[0]["PROPERTY_TYPE"].ToString() != "Custom Property")
                    {

                        if (dr[0]["FIELD_TYPE"].ToString() == "0")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerString;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "1")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "2")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "3")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerLov;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "4")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerSelection;
                        }
                        // Runs after the FIELD_TYPE chain, so an "Origin Type" row always gets
                        // ricbTriggerOriginType, whatever its field type.
                        if (dr[0]["DESCRIPTION"].ToString() == "Origin Type")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = ricbTriggerOriginType;
                        }
                        // Convert.ToInt32 turns a null edit value into 0; a non-numeric value
                        // throws and reaches the catch.
                        dr[0]["OPERATOR_ID"] = Convert.ToInt32(ed.EditValue);
                    }
                    else
                    {
                        // The IS_LOV flags take precedence over FIELD_TYPE for custom properties.
                        if (dr[0]["IS_LOV"].ToString() == "1")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnLov;
                        }
                        else if (dr[0]["IS_LOV"].ToString() == "2")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "0")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "1")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerString;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "2")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        }
                        else if (dr[0]["FIELD_TYPE"].ToString() == "3")
                        {
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                        }
                        dr[0]["OPERATOR_ID"] = Convert.ToInt32(ed.EditValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown first and then logged; a failure while logging is ignored so
                // the handler never rethrows.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiTrigOperator_SelectedValueChanged", this.Name, "Masters");
                }
                catch { }
            }

        }


        /// <summary>
        /// Opens the rule creation dialog for a new rule, with rule id -1 and the edit flag false.
        /// The dialog works directly on oDsAssignRules through the ref parameter. A snapshot taken
        /// beforehand lets a cancelled dialog leave the dataset as it was.
        /// </summary>
        private void AssignAddRule()
        {
            string sErr = string.Empty;

            try
            {
                //save ds copy in case of cancel operation.
                DataSet dsCopy = new DataSet();
                dsCopy = oDsAssignRules.Copy();
                // sErr is passed by reference, so the dialog can report an error back through it.
                frmCheckListRuleCreation frm = new frmCheckListRuleCreation(-1, iChkLstID, false, 1, ref oDsAssignRules, ref oTools,ref sErr);
                frm.ShowDialog();
                // This check runs before the dialog result is tested, so when sErr is set the
                // dataset keeps whatever the dialog changed and is not restored.
                if (sErr.Length > 0)
                {
                    return;
                }
                if (frm.DialogResult != DialogResult.OK)
                {
                    // Puts back a copy of the snapshot, undoing any edits the dialog made to
                    // oDsAssignRules.
                    oDsAssignRules = dsCopy.Copy();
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
                // A blank exception message produces no message box; the error is still logged.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the rule creation dialog in edit mode for the single rule selected in the master
        /// rules view. It reads RULE_ID, and OBJECT_TYPE into the form-level iObjType, from that
        /// row before the dialog opens.
        /// </summary>
        private void AssignEditRule()
        {
            int iRuleID = -1;
            string sErr = string.Empty;
            DevExpress.XtraGrid.Views.Grid.GridView grview = null;
            grview = (DevExpress.XtraGrid.Views.Grid.GridView)grdRules.FocusedView;
            if (grview == null) return;
            int[] selectedrows = new int[100];
            selectedrows = (grdRules.FocusedView as ColumnView).GetSelectedRows();
            int selectedRow = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
            DataTable dt = new DataTable();
            try
            {
                DataRow dr = null;
                // Only the master view named "gvRules" is accepted; if a detail view has focus,
                // the user is asked to pick a rule.
                if (grdRules.FocusedView.Name != "gvRules")
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A focused row handle of -1 is treated as having no rule chosen.
                if (grdRules.FocusedView.Name == "gvRules" && selectedRow == -1)
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (selectedrows.Length > 1)
                {
                    MessageBox.Show("Please select a single Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // With a focused row but no selection, the row at handle 0 is used instead.
                if (selectedrows.Length == 0)
                {
                    dr = (grdRules.FocusedView as ColumnView).GetDataRow(0);
                }
                if (selectedrows.Length == 0 && dr == null) return;

                if (selectedrows.Length != 0)
                {
                    dr = (grdRules.FocusedView as ColumnView).GetDataRow(selectedrows[0]);
                }
                if (dr != null)
                {
                    // TryParse sets iRuleID to 0, not -1, when RULE_ID is empty or non-numeric.
                    int.TryParse(dr["RULE_ID"].ToString(), out iRuleID);
                    int.TryParse(dr["OBJECT_TYPE"].ToString(), out iObjType);
                }
                dt.AcceptChanges();
                //save ds copy in case of cancel operation.
                DataSet dsCopy = new DataSet();
                dsCopy = oDsAssignRules.Copy();
                frmCheckListRuleCreation frm = new frmCheckListRuleCreation(iRuleID, iChkLstID, true, 1,  ref oDsAssignRules, ref oTools,ref sErr);
                frm.ShowDialog();
                // Unlike AssignAddRule, the cancel check comes before the sErr check here, so a
                // cancelled dialog always restores the snapshot.
                if (frm.DialogResult != DialogResult.OK)
                {
                    oDsAssignRules = dsCopy.Copy();
                    return;
                }
                if (sErr.Length > 0)
                {
                    return;
                }
                // Commits any value still open in a gvRules cell editor to its data row.
                gvRules.PostEditor();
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
        /// Deletes the selected rule on the server, then removes it from oDsAssignRules. The
        /// selection checks match AssignEditRule. The row's RULE_ID, OBJECT_TYPE, RECURRING_TYPE,
        /// RULE_TYPE and RULE_NAME, together with iChkLstID, fill a single ChecklistRule header.
        /// That header is posted to CheckList/RemoveChecklistRule with PROCESS_ID 1 and
        /// OPERATION_ID 2.
        /// </summary>
        private void AssignDeleteRule()
        {
            int iRuleID = -1;
            string sErr = string.Empty;
            Nucleus_GateWay.CheckList.ChecklistRule oRule = new Nucleus_GateWay.CheckList.ChecklistRule();
            Nucleus_GateWay.CheckList.ChecklistRuleDetails oRules = null;
            cWebAPI cWapi = new cWebAPI(ref oTools);

            DevExpress.XtraGrid.Views.Grid.GridView grview = null;
            grview = (DevExpress.XtraGrid.Views.Grid.GridView)grdRules.FocusedView;
            if (grview == null) return;
            int[] selectedrows = new int[100];
            int iC_ID = -1;
            int iObj_Type = -1;
            int iRecurringType = -1;
            int iRuleType = -1;
            string sRuleName = string.Empty;
            int selectedRow = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
            try
            {
                selectedrows = (grdRules.FocusedView as ColumnView).GetSelectedRows();
                DataRow dr = null;
                if (grdRules.FocusedView.Name != "gvRules")
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (grdRules.FocusedView.Name == "gvRules" && selectedRow == -1)
                {
                    MessageBox.Show("Please select a Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (selectedrows.Length > 1)
                {
                    MessageBox.Show("Please select a single Rule.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (selectedrows.Length == 0)
                {
                    dr = (grdRules.FocusedView as ColumnView).GetDataRow(0);
                }
                if (selectedrows.Length == 0 && dr == null) return;

                if (selectedrows.Length != 0)
                {
                    dr = (grdRules.FocusedView as ColumnView).GetDataRow(selectedrows[0]);
                }
                if (dr != null)
                {
                    int.TryParse(dr["RULE_ID"].ToString(), out iRuleID);
                    int.TryParse(dr["OBJECT_TYPE"].ToString(), out iObj_Type);
                    int.TryParse(dr["RECURRING_TYPE"].ToString(), out iRecurringType);
                    int.TryParse(dr["RULE_TYPE"].ToString(), out iRuleType);
                    sRuleName = dr["RULE_NAME"].ToString();
                }

                Nucleus_GateWay.CheckList.ChecklistRuleRequest req = new Nucleus_GateWay.CheckList.ChecklistRuleRequest();
                ProcessResponse response = new ProcessResponse();
                string sChecklistRes = string.Empty;
                req.Token = oTools.sToken;
                req.checklistRule = new List<Nucleus_GateWay.CheckList.ChecklistRule>();
                oRule.PROCESS_ID = 1;
                oRule.checklistRuleHeader = new Nucleus_GateWay.CheckList.ChecklistRuleHeader();
                oRule.checklistRuleHeader.OBJECT_TYPE = iObj_Type;
                oRule.checklistRuleHeader.OPERATION_ID = 2;
                oRule.checklistRuleHeader.RECURRING_TYPE = iRecurringType;
                oRule.checklistRuleHeader.RULE_TYPE = iRuleType;
                oRule.checklistRuleHeader.CHECKLIST_ID = iChkLstID;
                oRule.checklistRuleHeader.RULE_NAME = sRuleName;
                oRule.checklistRuleHeader.RULE_ID = iRuleID;
                req.checklistRule.Add(oRule);
                response = cWapi.Post<Nucleus_GateWay.CheckList.ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/RemoveChecklistRule", req);
                // An empty token in the response is taken as an expired session. If Relogin
                // returns 1, the request is sent once more with the new token. Otherwise the first
                // response is kept.
                if (response != null && response.Token.ToString().Length == 0)
                {
                    string result = string.Empty;

                    if (oTools.Relogin(ref result) == 1)
                    {
                        req.Token = oTools.sToken;
                        response = cWapi.Post<Nucleus_GateWay.CheckList.ChecklistRuleRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CheckList/RemoveChecklistRule", req);
                    }
                }
                // Success is decided by the first ProcessDetail alone having status 1.
                if (response != null && response.ProcessDetails[0].ProcessStatus == 1)
                {
                    MessageBox.Show("Rule removed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DataRow dRow = null;
                    // Rows.Find looks the rule up by the table's primary key; if the rule is not
                    // present locally, nothing is removed.
                    dRow = oDsAssignRules.Tables[0].Rows.Find(iRuleID);
                    if (dRow != null) oDsAssignRules.Tables[0].Rows.Remove(dRow);
                    // AcceptChanges covers the whole dataset, so any other pending edits in it are
                    // also marked unchanged.
                    oDsAssignRules.AcceptChanges();
                }
                else if (response != null && response.ProcessDetails != null && response.ProcessDetails.Count > 0)
                {
                    List<ProcessDetail> l = response.ProcessDetails.Where(x => !x.ProcessStatus.Equals(1)).ToList();

                    // Only a non-blank message on the first error detail is surfaced. It is thrown
                    // so the catch below logs it and shows it. Any other failure ends the method
                    // with no message.
                    if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        if (response.ObjectInfo != null)
                        {
                        }
                        sErr = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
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

        private void btnAssignAddRule_Click(object sender, EventArgs e)
        {
            AssignAddRule();
        }

        private void btnAssignEditRule_Click(object sender, EventArgs e)
        {
            AssignEditRule();
        }

        private void btnAssignRemoveRule_Click(object sender, EventArgs e)
        {
            AssignDeleteRule();
        }

        /// <summary>
        /// Each step must succeed before the next runs. The assigned rules are validated, then the
        /// trigger rules, then LinkedTriggerDeleteRule must return a positive value. The form
        /// closes only when SavingAssignTriggerRules returns 1. Any exception is swallowed, leaving
        /// the form open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                int iResult = -1;
                string sMsg = string.Empty;
                iResult = RuleBasicValidation(oDsAssignRules, ref sMsg);
                if (iResult != 1)
                {
                    // A failed check that set no message, such as the exception path of
                    // RuleBasicValidation, returns silently.
                    if (sMsg.Length > 0)
                        MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                iResult = RuleBasicValidation(oDsTriggerRules, ref sMsg);
                if (iResult != 1)
                {
                    if (sMsg.Length > 0)
                        MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                iResult = LinkedTriggerDeleteRule(ref sMsg);
                if (iResult > 0)
                {
                    iResult = SavingAssignTriggerRules();
                    if (iResult == 1)
                        Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Validates the criteria in Tables[1] of a rule dataset. It checks these only when
        /// Tables[0] has rows, and skips rows whose ROW_STATUS is 'D'. It returns 1 when the
        /// criteria pass or when there are none to check. A failure returns -2 for a missing
        /// property, -3 for a missing serial number, -4 for a repeated serial number within one
        /// rule, or -1 for the other checks. It returns 0 on an exception. The first failing check
        /// sets sErr and jumps straight to the return.
        /// </summary>
        public int RuleBasicValidation(DataSet oDsCriteria, ref string sErr)
        {
            DataTable dtCriteria = new DataTable();
            DataRow[] drRow = null;
            int iRet = 0;
            try
            {
                #region "OLD RuleBasicValidation" 
                if (oDsCriteria != null && oDsCriteria.Tables.Count > 0 && oDsCriteria.Tables[0].Rows.Count > 0)
                {
                    drRow = null;
                    // Null and empty statuses are listed explicitly, so rows with no status are
                    // kept along with every status other than 'D'.
                    drRow = oDsCriteria.Tables[1].Select("ROW_STATUS <> 'D' OR ROW_STATUS IS NULL OR ROW_STATUS = ''  ");
                    if (drRow != null && drRow.Length > 0)
                    {
                        dtCriteria = new DataTable();
                        // CopyToDataTable builds a standalone table, so the sorting and filtering
                        // below do not affect the grid's data.
                        dtCriteria = drRow.CopyToDataTable();
                    }
                }
                sErr = string.Empty;
                if (dtCriteria != null && dtCriteria.Rows.Count > 0)
                {
                    drRow = null;
                    drRow = dtCriteria.Select("PROPERTY_ID is null ");
                    if (drRow.Length > 0)
                    {
                        sErr = "Property is mandatory";
                        iRet = -2;
                        goto SettingReturnVariables;
                    }
                    // A serial number of 0 counts as missing, as does a null one.
                    drRow = dtCriteria.Select("SL_NO is null or SL_NO =0 ");
                    if (drRow.Length > 0)
                    {
                        sErr = "Serial Number is mandatory";
                        iRet = -3;
                        goto SettingReturnVariables;
                    }

                    DataRow[] drRowNew = null;
                    DataTable dtNew = new DataTable();
                    DataView view = new DataView(dtCriteria);
                    // extract the distinct values of the RULE_ID column 
                    dtNew = view.ToTable(true, "RULE_ID");
                    if (dtNew != null && dtNew.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtNew.Rows.Count; i++)
                        {
                            drRowNew = null;
                            // Serial numbers are compared within each rule separately. For
                            // example, SL_NO 1, 2, 2 under one RULE_ID gives a group "2" with a
                            // count of 2, which returns -4. The same SL_NO under two different
                            // rules is allowed.
                            drRowNew = dtCriteria.Select("RULE_ID = " + oTools.CompileSQL(dtNew.Rows[i]["RULE_ID"].ToString()));

                            if (drRowNew != null && drRowNew.Length > 0)
                            {

                                if (drRowNew.AsEnumerable().GroupBy(r => r["SL_NO"]).Where(gr => gr.Count() > 1).ToList().Count>0)
                                {
                                     
                                    sErr = "Duplicate serial number provided.";
                                    iRet = -4;
                                    goto SettingReturnVariables;
                                }
                            }
                            
                            
                        }
                    }


                    // Operators 6 and 12 are the only ones that need no value. Every other
                    // operator needs a non-empty PROPERTY_VALUE.
                    drRow = dtCriteria.Select("(OPERATOR<>" + 6.ToString() + " AND OPERATOR<>" + 12.ToString() + ") AND (PROPERTY_VALUE is null or PROPERTY_VALUE =''  )");
                    if (drRow.Length > 0)
                    {
                        sErr = MsgManager.GetMessage("M_9559");
                        iRet = -1;
                        goto SettingReturnVariables;
                    }
                    // The reverse check: a row using operator 6 or 12 must leave PROPERTY_VALUE
                    // empty.
                    drRow = dtCriteria.Select("(OPERATOR=" + 6.ToString() + " OR OPERATOR=" + 12.ToString() + ") AND PROPERTY_VALUE is not null and PROPERTY_VALUE<>'' ");
                    if (drRow.Length > 0)
                    {
                        sErr = MsgManager.GetMessage("M_9560");
                        iRet = -1;
                        goto SettingReturnVariables;
                    }
                    // Only the first row found with SL_NO 1 is checked. Its CONDITION1 may be
                    // empty, "-1" or "Not"; any other value fails with M_9561.
                    drRow = dtCriteria.Select("SL_NO=1");
                    if (drRow.Length > 0)
                    {
                        if (drRow[0]["CONDITION1"] != DBNull.Value && drRow[0]["CONDITION1"].ToString().Length > 0 && drRow[0]["CONDITION1"].ToString() != "-1" && drRow[0]["CONDITION1"].ToString() != "Not")
                        {
                            sErr = MsgManager.GetMessage("M_9561");
                            iRet = -1;
                            goto SettingReturnVariables;
                        }
                    }
                    drRow = dtCriteria.Select("OPERATOR IS NULL");
                    if (drRow.Length > 0)
                    {
                        sErr = "Operator is mandatory for all the criteria.";
                        iRet = -1;
                        goto SettingReturnVariables;
                    }

                    string sBrace1 = string.Empty;
                    string sBrace2 = string.Empty;
                    // Sorting by SL_NO makes the running comparison below follow the criteria in
                    // serial order.
                    dtCriteria.DefaultView.Sort = "SL_NO ASC";
                    DataTable dtSorted = new DataTable();
                    dtSorted = dtCriteria.DefaultView.ToTable();
                    // CONDITION2 text from each row is appended to sBrace1, and CONDITION3 text to
                    // sBrace2. After each row, sBrace2 may not be longer than sBrace1. For
                    // example, rows ("((", ""), ("", ")"), ("", ")") give lengths 2/0, 2/1 and
                    // 2/2, which passes. A first row of ("", ")") gives 0 < 1, which fails with
                    // M_9563. Only character counts are compared, not which characters they are.
                    for (int iRows = 0; iRows < dtSorted.Rows.Count; iRows++)
                    {
                        if (dtSorted.Rows[iRows]["CONDITION2"] != DBNull.Value && dtSorted.Rows[iRows]["CONDITION2"].ToString().Trim().Length > 0)
                        {
                            sBrace1 = sBrace1 + dtSorted.Rows[iRows]["CONDITION2"].ToString().Trim();
                        }
                        if (dtSorted.Rows[iRows]["CONDITION3"] != DBNull.Value && dtSorted.Rows[iRows]["CONDITION3"].ToString().Trim().Length > 0)
                        {
                            sBrace2 = sBrace2 + dtSorted.Rows[iRows]["CONDITION3"].ToString().Trim();
                        }
                        // Trim removes only outer spaces, so inner spaces such as "( (" are
                        // removed here before the lengths are compared.
                        sBrace1 = sBrace1.Replace(" ", "");
                        sBrace2 = sBrace2.Replace(" ", "");
                        if (sBrace1.Length < sBrace2.Length)
                        {
                            sErr = MsgManager.GetMessage("M_9563");
                            iRet = -1;
                            goto SettingReturnVariables;
                        }
                    }
                    sBrace1 = sBrace1.Replace(" ", "");
                    sBrace2 = sBrace2.Replace(" ", "");
                    // At the end both totals must be equal, or the check fails with M_9564.
                    if (sBrace1.Length != sBrace2.Length)
                    {
                        sErr = MsgManager.GetMessage("M_9564");
                        iRet = -1;
                        goto SettingReturnVariables;
                    }
                }
                #endregion
                iRet = 1;
            }
            catch (Exception ex)
            {
                iRet = 0;
            }
        // Every failing check jumps here with its own code, which skips the assignment of 1 above.
        SettingReturnVariables:
            return iRet;

        }


        private void btnApply_Click(object sender, EventArgs e)
        {
            // Saves without running the checks in btnOk_Click, ignores the result and leaves the
            // form open.
            SavingAssignTriggerRules();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gvCritriea_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvCritriea_SelectionChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// A cell edited in a criteria grid (assign or trigger: Operator, Append Condition, brackets
        /// or Value) marks a loaded criterion ("O") as updated ("U") so the save includes it.
        /// </summary>
        private void gvCritriea_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Uses the view that raised the event and e.RowHandle, not the selection, so the row
            // actually edited is the one marked.
            DataRow dr = (sender as ColumnView).GetDataRow(e.RowHandle);
            if (dr != null && dr["ROW_STATUS"].ToString() == "O")
                dr["ROW_STATUS"] = "U";
        }

        /// <summary>
        /// When the focused column changes in the criteria detail view, this sets the
        /// PROPERTY_VALUE editor to suit the focused row. For PROPERTY_TYPE 1, FIELD_TYPE 0/1/2/3/4
        /// maps to string/number/date/LOV/selection. For any other PROPERTY_TYPE, LOV_TYPE is
        /// checked first, and DATA_TYPE 0/1/2/3 maps to number/string/number/date. The OPERATOR
        /// column then gets rp_Operator. Exceptions are swallowed.
        /// </summary>
        private void gvCritriea_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            try
            {
                int[] selectedrows = new int[100];
                // The check uses the grid's focused view, so the handler exits unless gvCritriea
                // is the view currently in focus.
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    return;

                DataRow dr1 = null;
                int selectedRow = (grdRules.FocusedView as ColumnView).FocusedRowHandle;

                dr1 = (grdRules.FocusedView as ColumnView).GetDataRow(selectedRow);
                // Rows from any table without a PROPERTY_ID column are ignored.
                if (dr1 != null && dr1.Table.Columns.Contains("PROPERTY_ID") == false) return;

                selectedrows = (grdRules.FocusedView as ColumnView).GetSelectedRows();
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    dr1 = (grdRules.FocusedView as ColumnView).GetDataRow(selectedrows[0]);
                else
                    dr1 = (grdRules.FocusedView as ColumnView).GetDataRow(selectedRow);
                if (dr1 != null && dr1.Table.Columns.Contains("PROPERTY_ID") == false) return;
                // The table is matched by its name, so only rule detail rows change the editors.
                if (dr1 != null && dr1.Table.ToString() == "CHECKLIST_RULE_DETAILS")
                {
                    if (oTools.ConvertToInt(dr1["PROPERTY_TYPE"].ToString()) == 1)
                    {
                        if (dr1["FIELD_TYPE"].ToString() == "0")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                        }
                        else if (dr1["FIELD_TYPE"].ToString() == "1")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        }
                        else if (dr1["FIELD_TYPE"].ToString() == "2")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                        }
                        else if (dr1["FIELD_TYPE"].ToString() == "3")
                        {
                            // LovFilling runs with the row's property id before rpiLov is attached
                            // to the column.
                            LovFilling(oTools.ConvertToInt(dr1["PROPERTY_ID"].ToString()));
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiLov;
                            // HideTextEditor stops free typing in the LOV editor, so a value can
                            // only be picked from its list.
                            rpiLov.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        }
                        else if (dr1["FIELD_TYPE"].ToString() == "4")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiSelection;
                        }
                    }
                    else
                    {
                        if (dr1["LOV_TYPE"].ToString() == "1")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnLov;
                        }
                        else if (dr1["LOV_TYPE"].ToString() == "2")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnWrenchLov;
                        }
                        else if (dr1["DATA_TYPE"].ToString() == "0")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        }
                        else if (dr1["DATA_TYPE"].ToString() == "1")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                        }
                        else if (dr1["DATA_TYPE"].ToString() == "2")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        }
                        else if (dr1["DATA_TYPE"].ToString() == "3")
                        {
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                        }

                    }
                    gvCritriea.Columns["OPERATOR"].ColumnEdit = rp_Operator;
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion functions
    }
}
