/*
 * Saves checklist rule criteria edited on this form. Grid edit handlers flag changed rows in the
 * ROW_STATUS column ("O" becomes "U"), and the selection handler picks the value editor for each
 * row. SavingAssignTriggerRules validates the trigger rules, then calls
 * GenerateChecklistRuleRequest twice: once for assign rules (type 1) and once for trigger rules
 * (type 2). Both calls share one PROCESS_ID counter, so each rule entry sent gets a distinct
 * number, which is also stamped on the local rows. The combined request is posted to the web API
 * and retried once after re-login on an empty token, and any returned errors are matched back to
 * rule names by PROCESS_ID for display. Get_SelectWFStages opens a modal stage picker and hands
 * back its chosen stages.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;


using System.Collections.Generic;        
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Globalization;
using DevExpress.XtraEditors;
using Nucleus_GateWay;
using Nucleus_GateWay.Utilities;
using Nucleus_GateWay.CheckList;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster:Form
    {
        #region Form Events
     
        /// <summary>
        /// Marks the first selected rule-criteria row as updated when its string value is edited:
        /// ROW_STATUS "O" becomes "U", so GenerateChecklistRuleRequest, which picks rows with
        /// status A, U or D, includes its rule. Rows already at "A" keep that status, so they are
        /// still sent as additions. Any exception is ignored, so an edit is never blocked by this
        /// bookkeeping.
        /// </summary>
        private void rpiString_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdRules.FocusedView).GetSelectedRows();  
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdRules.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        if (dRr[0]["ROW_STATUS"].ToString() == "O")
                            dRr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same status change as rpiString_EditValueChanged, for the number editor on the rules
        /// grid.
        /// </summary>
        private void rpiNumber_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdRules.FocusedView).GetSelectedRows();  
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdRules.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        if (dRr[0]["ROW_STATUS"].ToString() == "O")
                            dRr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same status change for a string value edited in the trigger rule grid. Only the first
        /// selected row is touched: with rows 3 and 5 selected, only row 3 changes.
        /// </summary>
        private void rpiTriggerString_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdTriggerRule.FocusedView).GetSelectedRows();
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdTriggerRule.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        if (dRr[0]["ROW_STATUS"].ToString() == "O")
                            dRr[0]["ROW_STATUS"] = "U";

                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same status change for the number editor on the trigger rule grid.
        /// </summary>
        private void rpiTriggerNumber_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdTriggerRule.FocusedView).GetSelectedRows();
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdTriggerRule.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        if (dRr[0]["ROW_STATUS"].ToString() == "O")
                            dRr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same status change for the number-of-revisions editor on the trigger rule grid.
        /// </summary>
        private void rpiTriggerNoOfRev_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdTriggerRule.FocusedView).GetSelectedRows();
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdTriggerRule.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        if (dRr[0]["ROW_STATUS"].ToString() == "O")
                            dRr[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Swaps the editor of the whole PROPERTY_VALUE column to suit the first selected row, so
        /// the editor follows the selection. A combination of values that matches no branch leaves
        /// the previously assigned editor in place.
        /// </summary>
        private void gvRules_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                int[] iIndex = new int[100];
                iIndex = ((GridView)grdRules.FocusedView).GetSelectedRows();
                if (iIndex.Length > 0)
                {
                    DataRow[] dRr = new DataRow[iIndex.Length];
                    dRr[0] = ((GridView)grdRules.FocusedView).GetDataRow(iIndex[0]);
                    if (dRr[0] != null)
                    {
                        // Type 1 properties map FIELD_TYPE "0" to "4" onto the string, number,
                        // date, LOV and selection editors in that order.
                        if (oTools.ConvertToInt(dRr[0]["PROPERTY_TYPE"].ToString()) == 1)
                        {
                            if (dRr[0]["FIELD_TYPE"].ToString() == "0")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "1")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "2")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "3")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiLov;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "4")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiSelection;
                        }
                        else
                        {
                            // Other property types check IS_LOV first, so a row with IS_LOV "1"
                            // gets the button LOV editor whatever its FIELD_TYPE. Otherwise
                            // FIELD_TYPE maps differently from type 1: "0" and "2" both give the
                            // number editor, "1" the string editor and "3" the date editor.
                            if (dRr[0]["IS_LOV"].ToString() == "1")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnLov;
                            else if (dRr[0]["IS_LOV"].ToString() == "2")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnWrenchLov;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "0")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "1")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "2")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                            else if (dRr[0]["FIELD_TYPE"].ToString() == "3")
                                gvRules.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown before it is logged. A failure in logging is swallowed so the
                // event handler cannot raise a second exception.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvRules_SelectionChanged", Name, "Masters");
                }
                catch { }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Builds one ChecklistRule entry for each changed rule of type iRuleType and appends it to
        /// checklistRuleDataRequest.checklistRule. iProcessID is both the number given to each
        /// entry and the counter carried between calls.
        /// </summary>
        private void GenerateChecklistRuleRequest(ref ChecklistRuleRequest checklistRuleDataRequest, ref DataSet oDsCheckList, ref int iProcessID, int iRuleType)
        {
            // One object is reused for every rule. Its header and detail list are replaced for
            // each rule and copied into a new wrapper before being added to the request.
            ChecklistRule _checklistRuleRequest = new ChecklistRule();

            ChecklistRuleDetails checklistRuleDetails = null;
            DataRow[] dRow = null;
            DataRow[] drLov = null;
            string sDate = string.Empty;
            int iSLNo = 1;
            DataRow drRuleRow = null;

            try
            {
                if (oDsCheckList != null && oDsCheckList.Tables.Contains("CHECKLIST_RULE_HEADER") && oDsCheckList.Tables["CHECKLIST_RULE_HEADER"].Rows.Count > 0)
                {
                    // PROCESS_ID columns are added on first use so the number given to each rule
                    // can be written back to the local rows and later used to match server errors.
                    if (!oDsCheckList.Tables["CHECKLIST_RULE_HEADER"].Columns.Contains("PROCESS_ID"))
                        oDsCheckList.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("PROCESS_ID", typeof(int));
                    if (!oDsCheckList.Tables["CHECKLIST_RULE_DETAILS"].Columns.Contains("PROCESS_ID"))
                        oDsCheckList.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROCESS_ID", typeof(int));
                    if (oDtRemovedCriterias != null && oDtRemovedCriterias.Rows.Count > 0)
                    {
                        if (!oDtRemovedCriterias.Columns.Contains("PROCESS_ID"))
                            oDtRemovedCriterias.Columns.Add("PROCESS_ID", typeof(int));
                    }

                    DataRow[] drTemp;
                    // A rule counts as changed when any of its detail rows has status A, U or D.
                    drTemp = oDsCheckList.Tables["CHECKLIST_RULE_DETAILS"].Select("ROW_STATUS IN('A','U','D')");
                    string ruleIds = string.Empty;
                    foreach (DataRow dr1 in drTemp)
                        ruleIds += dr1["RULE_ID"].ToString() + ",";

                    // Removed criteria of this rule type also mark their rule as changed. For
                    // example, changed details for rule 5 twice plus a removed criterion of rule 7
                    // give "5,5,7," which is trimmed to "5,5,7"; the IN filter still returns each
                    // header only once.
                    drTemp = oDtRemovedCriterias.Select("RULE_TYPE=" + iRuleType);
                    foreach (DataRow dr1 in drTemp)
                        ruleIds += dr1["RULE_ID"].ToString() + ",";

                    ruleIds = ruleIds.TrimEnd(',');

                    // With no changed rules, nothing is added and AcceptChanges is not called.
                    if (ruleIds != string.Empty)
                    {
                        // Select returns the header rows themselves, so values written to
                        // drRuleRow land in the dataset.
                        DataRow[] dtRules = oDsCheckList.Tables["CHECKLIST_RULE_HEADER"].Select("RULE_ID IN(" + ruleIds + ")");

                        for (int i = 0; i < dtRules.Length; i++)
                        {
                            drRuleRow = dtRules[i];

                            dRow = oDsCheckList.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drRuleRow["RULE_ID"].ToString());

                            // The rule still has detail rows. All of them are sent, unchanged "O"
                            // rows included, followed by its removed criteria.
                            if (dRow.Length > 0)
                            {
                                drRuleRow["PROCESS_ID"] = iProcessID;

                                _checklistRuleRequest.PROCESS_ID = iProcessID;

                                _checklistRuleRequest.checklistRuleHeader = new ChecklistRuleHeader();
                                _checklistRuleRequest.checklistRuleHeader.OPERATION_ID = 1;
                                _checklistRuleRequest.checklistRuleHeader.CHECKLIST_ID = oTools.ConvertToInt(drRuleRow["CHECKLIST_ID"].ToString());
                                _checklistRuleRequest.checklistRuleHeader.RULE_ID = oTools.ConvertToInt(drRuleRow["RULE_ID"].ToString());
                                _checklistRuleRequest.checklistRuleHeader.RULE_TYPE = oTools.ConvertToInt(drRuleRow["RULE_TYPE"].ToString());
                                _checklistRuleRequest.checklistRuleHeader.RELATED_RULE_ID = oTools.ConvertToInt(drRuleRow["RELATED_RULE_ID"].ToString());

                                // SL_NO restarts at 1 for each rule.
                                iSLNo = 1;
                                _checklistRuleRequest.checklistRuleDetails = new List<ChecklistRuleDetails>();

                                for (int j = 0; j < dRow.Length; j++)
                                {
                                    dRow[j]["PROCESS_ID"] = iProcessID;

                                    checklistRuleDetails = new ChecklistRuleDetails();
                                    // Added rows use operation code 8 with no RULE_DETAIL_ID.
                                    // Every other status ("O", "U" or "D") uses code 11 with the
                                    // existing RULE_DETAIL_ID.
                                    if (dRow[j]["ROW_STATUS"].ToString().ToUpper().Equals("A"))
                                    {
                                        checklistRuleDetails.OPERATION_ID = 8;
                                    }
                                    else
                                    {
                                        checklistRuleDetails.OPERATION_ID = 11;
                                        checklistRuleDetails.RULE_DETAIL_ID = oTools.ConvertToInt(dRow[j]["RULE_DETAIL_ID"].ToString());
                                    }
                                    // Details take CHECKLIST_ID from the form's iChkLstID, while
                                    // the header takes it from the header row.
                                    checklistRuleDetails.CHECKLIST_ID = iChkLstID;
                                    checklistRuleDetails.RULE_ID = oTools.ConvertToInt(dRow[j]["RULE_ID"].ToString());
                                    checklistRuleDetails.PROPERTY_ID = oTools.ConvertToInt(dRow[j]["PROPERTY_ID"].ToString());
                                    checklistRuleDetails.OPERATOR = oTools.ConvertToInt(dRow[j]["OPERATOR"].ToString());
                                    checklistRuleDetails.OBJECT_TYPE = oTools.ConvertToInt(dRow[j]["OBJECT_TYPE"].ToString());

                                    #region LOV VALUE BASED ON VALUE UPDATION
                                    // For LOV properties of type 1, the shown text is exchanged
                                    // for the LOV_INT_VALUE of the matching entry in
                                    // oDsProperty.Tables[1]. CompileSQL is applied to the text
                                    // before it is quoted in the filter. With no match,
                                    // PROPERTY_VALUE is left unassigned.
                                    if (dRow[j]["FIELD_TYPE"].ToString() == "3" && dRow[j]["PROPERTY_TYPE"].ToString() == "1")
                                    {
                                        if ((oDsProperty != null) && (oDsProperty.Tables.Count > 1) && (oDsProperty.Tables[1].Rows.Count > 0))
                                        {
                                            drLov = null;
                                            drLov = oDsProperty.Tables[1].Select("PROPERTY_ID = " + oTools.ConvertToInt(dRow[j]["PROPERTY_ID"].ToString()) + " AND LOV_VALUE = '" + oTools.CompileSQL (dRow[j]["PROPERTY_VALUE"].ToString()) + "'");
                                            if (drLov != null && drLov.Length > 0)
                                            {
                                                checklistRuleDetails.PROPERTY_VALUE = drLov[0]["LOV_INT_VALUE"].ToString();
                                            }
                                        }
                                    }
                                    else if (dRow[j]["FIELD_TYPE"].ToString() == "2" && dRow[j]["PROPERTY_TYPE"].ToString() == "1" || dRow[j]["DATA_TYPE"].ToString() == "3" && dRow[j]["PROPERTY_TYPE"].ToString() == "2")
                                    {
                                        // Dates are parsed with Convert.ToDateTime in the current
                                        // culture and rewritten as a four-digit year, month, day
                                        // and 24-hour time. The en-US culture keeps "/" as the
                                        // date separator in that pattern. Empty text is sent as an
                                        // empty string.
                                        if (dRow[j]["PROPERTY_VALUE"].ToString().Length > 0)
                                        {
                                            sDate = string.Empty;
                                            sDate = Convert.ToDateTime(dRow[j]["PROPERTY_VALUE"].ToString()).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US"));
                                            checklistRuleDetails.PROPERTY_VALUE = sDate;
                                        }
                                        else
                                            checklistRuleDetails.PROPERTY_VALUE = string.Empty;
                                    }
                                    else
                                    {
                                        // For stage criteria, the stored integer
                                        // PROPERTY_VALUE_INT is sent instead of the shown stage
                                        // name.
                                        if (dRow[j]["FIELD_NAME"].ToString() == "STAGE_NAME")
                                            checklistRuleDetails.PROPERTY_VALUE = dRow[j]["PROPERTY_VALUE_INT"].ToString();
                                        else
                                            checklistRuleDetails.PROPERTY_VALUE = dRow[j]["PROPERTY_VALUE"].ToString();
                                    }
                                    // Fix Btw Checklist Criteria
                                    if ((dRow[j]["PROPERTY_KEY_VALUE"].ToString().Length > 0 && oTools.ConvertToInt(dRow[j]["OPERATOR"].ToString()) == 1)
                                    || oTools.ConvertToInt(dRow[j]["OPERATOR"].ToString()) == 3)
                                    {
                                        // The key value is sent as a one-item list when the
                                        // operator is 1 with a non-empty key, or whenever the
                                        // operator is 3, in which case the item may be an empty
                                        // string.
                                        checklistRuleDetails.PROPERTY_KEY_VALUE = new List<string>();
                                        checklistRuleDetails.PROPERTY_KEY_VALUE.Add(dRow[j]["PROPERTY_KEY_VALUE"].ToString());
                                    }
                                    #endregion LOV VALUE BASED ON VALUE UPDATION

                                    // A CONDITION1 of "-1" is treated like an empty one.
                                    // CONDITION2 and CONDITION3 only test for empty text, so a
                                    // DBNull value, whose ToString is empty, also becomes an empty
                                    // string.
                                    if (dRow[j]["CONDITION1"].ToString() != string.Empty && dRow[j]["CONDITION1"].ToString() != "-1")
                                    {
                                        checklistRuleDetails.CONDITION1 = dRow[j]["CONDITION1"].ToString();
                                    }
                                    else
                                    {
                                        checklistRuleDetails.CONDITION1 = string.Empty;
                                    }
                                    if (dRow[j]["CONDITION2"].ToString() != string.Empty)
                                    {
                                        checklistRuleDetails.CONDITION2 = dRow[j]["CONDITION2"].ToString();
                                    }
                                    else
                                    {
                                        checklistRuleDetails.CONDITION2 = string.Empty;
                                    }
                                    if (dRow[j]["CONDITION3"].ToString() != string.Empty)
                                    {
                                        checklistRuleDetails.CONDITION3 = dRow[j]["CONDITION3"].ToString();
                                    }
                                    else
                                    {
                                        checklistRuleDetails.CONDITION3 = string.Empty;
                                    }
                                    // Only PROPERTY_TYPE values 1 and 2 are copied; any other
                                    // value leaves the field at its default.
                                    if (oTools.ConvertToInt(dRow[j]["PROPERTY_TYPE"].ToString()) == 1)
                                        checklistRuleDetails.PROPERTY_TYPE = 1;
                                    if (oTools.ConvertToInt(dRow[j]["PROPERTY_TYPE"].ToString()) == 2)
                                        checklistRuleDetails.PROPERTY_TYPE = 2;

                                    // Three detail rows for one rule get SL_NO 1, 2 and 3.
                                    checklistRuleDetails.SL_NO = iSLNo++;

                                    _checklistRuleRequest.checklistRuleDetails.Add(checklistRuleDetails);
                                    
                                }

                                // Removed criteria are sent with operation code 9, carrying only
                                // their ids. They come after the current details and have no
                                // SL_NO.
                                if (oDtRemovedCriterias != null && oDtRemovedCriterias.Rows.Count > 0)
                                {
                                    dRow = oDtRemovedCriterias.Select("RULE_ID=" + drRuleRow["RULE_ID"].ToString());
                                    if (dRow.Length > 0)
                                    {
                                        checklistRuleDetails = new ChecklistRuleDetails();
                                        foreach (DataRow item in dRow)
                                        {
                                            checklistRuleDetails = new ChecklistRuleDetails();

                                            item["PROCESS_ID"] = iProcessID;

                                            checklistRuleDetails.OPERATION_ID = 9;
                                            checklistRuleDetails.RULE_DETAIL_ID = oTools.ConvertToInt(item["RULE_DETAIL_ID"].ToString());
                                            checklistRuleDetails.RULE_ID = oTools.ConvertToInt(item["RULE_ID"].ToString());
                                            checklistRuleDetails.CHECKLIST_ID = oTools.ConvertToInt(item["CHECKLIST_ID"].ToString());

                                            _checklistRuleRequest.checklistRuleDetails.Add(checklistRuleDetails);

                                        }
                                    }
                                }

                            }
                            else
                            {
                                // No detail rows remain for this rule, so only its header and its
                                // removed criteria are sent.
                                drRuleRow["PROCESS_ID"] = iProcessID;

                                _checklistRuleRequest.PROCESS_ID = iProcessID;

                                _checklistRuleRequest.checklistRuleHeader = new ChecklistRuleHeader();
                                _checklistRuleRequest.checklistRuleHeader.OPERATION_ID = 1;
                                _checklistRuleRequest.checklistRuleHeader.CHECKLIST_ID = oTools.ConvertToInt(drRuleRow["CHECKLIST_ID"].ToString());
                                _checklistRuleRequest.checklistRuleHeader.RULE_ID = oTools.ConvertToInt(drRuleRow["RULE_ID"].ToString());
                                _checklistRuleRequest.checklistRuleHeader.RULE_TYPE = oTools.ConvertToInt(drRuleRow["RULE_TYPE"].ToString());

                                iSLNo = 1;

                                _checklistRuleRequest.checklistRuleDetails = new List<ChecklistRuleDetails>();

                                // If the removed table has rows but none for this rule, the
                                // continue skips the rule: no entry is added and iProcessID is not
                                // incremented, so the next rule gets the number just stamped on
                                // this header row. If the removed table is empty, the header is
                                // sent with an empty detail list.
                                if (oDtRemovedCriterias != null && oDtRemovedCriterias.Rows.Count > 0)
                                {
                                    dRow = oDtRemovedCriterias.Select("RULE_ID=" + drRuleRow["RULE_ID"].ToString());
                                    if (dRow.Length > 0)
                                    {
                                        foreach (DataRow item in dRow)
                                        {
                                            checklistRuleDetails = new ChecklistRuleDetails();

                                            item["PROCESS_ID"] = iProcessID;

                                            checklistRuleDetails.OPERATION_ID = 9;
                                            checklistRuleDetails.RULE_DETAIL_ID = oTools.ConvertToInt(item["RULE_DETAIL_ID"].ToString());
                                            checklistRuleDetails.RULE_ID = oTools.ConvertToInt(item["RULE_ID"].ToString());
                                            checklistRuleDetails.CHECKLIST_ID = oTools.ConvertToInt(item["CHECKLIST_ID"].ToString());

                                            _checklistRuleRequest.checklistRuleDetails.Add(checklistRuleDetails);

                                        }
                                    }
                                    else
                                        continue;
                                }

                            }
                            // A new wrapper is needed because _checklistRuleRequest is the same
                            // object on every pass. Adding it directly would make every list entry
                            // point at the last rule's header and details.
                            List<ChecklistRule> _LiistChklstHeader = checklistRuleDataRequest.checklistRule;
                            ChecklistRule _tempChklstHEader = new ChecklistRule();

                            _tempChklstHEader.PROCESS_ID = _checklistRuleRequest.PROCESS_ID;
                            _tempChklstHEader.checklistRuleHeader = _checklistRuleRequest.checklistRuleHeader;
                            _tempChklstHEader.checklistRuleDetails = _checklistRuleRequest.checklistRuleDetails;


                            _LiistChklstHeader.Add(_tempChklstHEader);

                            // Passed by ref, so the trigger call continues the count: two assign
                            // rules take 1 and 2, and the first trigger rule takes 3.
                            iProcessID++;
                        }
                        // Commits every pending row change in the dataset, including the
                        // PROCESS_ID writes, before the request is posted. ROW_STATUS values are
                        // column data and are not reset by this.
                        oDsCheckList.AcceptChanges();

                        if (oDtRemovedCriterias != null && oDtRemovedCriterias.Rows.Count > 0)
                        {
                            // Commits the PROCESS_ID values stamped on removed-criteria rows as
                            // well.
                            oDtRemovedCriterias.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown with its original stack so SavingAssignTriggerRules logs it and shows
                // the message.
                throw;
            }
        }

        /// <summary>
        /// Returns 1 when every criterion row in table 0 of both the assign and trigger datasets
        /// has a property value. Returns 0 after a message when any row lacks one, and -1 if an
        /// exception occurs. iRes counts datasets with a missing value, so it is at most 2, not a
        /// row count.
        /// </summary>
        private int ValidatePropertyValue()
        {
            try
            {
                int iRes = 0;

                // The block is entered when the dataset has at least two tables with rows in the
                // first, or when its second table has rows, since && binds before ||.
                if (oDsAssignRules != null && oDsAssignRules.Tables.Count >= 2 && oDsAssignRules.Tables[0].Rows.Count > 0 
                    || oDsAssignRules.Tables[1].Rows.Count > 0)
                {
                    // A value that is null or blank after TRIM counts as missing. Whitespace-only
                    // text is therefore rejected.
                    if (oDsAssignRules.Tables[0].Select("PROPERTY_VALUE is NULL OR TRIM(PROPERTY_VALUE)=''").Length > 0)
                    {                       
                        iRes++;
                    }
                }
                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count >= 2 && oDsTriggerRules.Tables[0].Rows.Count > 0
                    || oDsTriggerRules.Tables[1].Rows.Count > 0)
                {
                    if (oDsTriggerRules.Tables[0].Select("PROPERTY_VALUE is NULL OR TRIM(PROPERTY_VALUE)=''").Length > 0)
                    {
                         iRes++;
                    }
                }

                if (iRes > 0)
                {
                            MessageBox.Show("Property Values are mandatory for all Criterias.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                               return 0;
                }

                return 1;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Checks that every trigger rule with criteria includes a STAGE_NAME criterion with a
        /// non-empty value. Returns 1 when this holds or when either trigger table is empty.
        /// Returns 0 after listing the rules that fail, and -1 on an exception.
        /// </summary>
        private int ValidateTriggerRule()
        {
            try
            {
                // Pushes a value still open in the trigger criteria grid's editor into its data
                // row, so the checks below see the latest edit.
                gvTriggerCriteria.PostEditor();              

                bool bEmptyAction = false;
                int iRes = 0;
                string sMsg = string.Empty;

                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count >= 2 && oDsTriggerRules.Tables[0].Rows.Count > 0 
                    && oDsTriggerRules.Tables[1].Rows.Count > 0)
                {                     
                }

                else
                {
                    return 1;
                }

                DataRow[] drTrig = null;
                for (int i = 0; i < oDsTriggerRules.Tables[0].Rows.Count; i++)
                {
                    drTrig = null;
                    drTrig = oDsTriggerRules.Tables[1].Select("RULE_ID= " + oDsTriggerRules.Tables[0].Rows[i]["RULE_ID"].ToString());
                    // Rules without any criteria rows are not checked.
                    if (drTrig != null && drTrig.Length > 0)
                    {
                        if (oDsTriggerRules.Tables[1].Select("FIELD_NAME='STAGE_NAME' AND RULE_ID= " + oDsTriggerRules.Tables[0].Rows[i]["RULE_ID"].ToString()
                            + " AND PROPERTY_VALUE <> '' AND PROPERTY_VALUE IS NOT NULL").Length == 0)
                        {
                            // Rule names are joined by ", ": if rules "R1" and "R2" fail, the
                            // message ends "rules - R1, R2.".
                            if (sMsg.Length > 0)
                                sMsg = sMsg + ", ";

                            sMsg = sMsg + oDsTriggerRules.Tables[0].Rows[i]["RULE_NAME"].ToString();

                            iRes++;
                        }
                    }

                }

                if (iRes > 0)
                {
                    MessageBox.Show("Failed to save. Workflow stage not assigned for the Triggering rules - " + sMsg + ".", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return 0;
                }

                return 1;
            }
            catch (System.Exception)
            {

                return -1;
            }
        }


        /// <summary>
        /// Saves assign and trigger rule changes in one web API call. Returns 1 after success, or
        /// after the error list is closed with any result other than Cancel. Returns -1 when
        /// validation fails, the error list is cancelled, or an exception is caught.
        /// </summary>
        public int SavingAssignTriggerRules()
        {
            int iProcessState = 1;
            int iReturn = -1;
            string sChkLstID = string.Empty;
            ChecklistRule _checklistRuleRequest = new ChecklistRule();

            cWebAPI wp = new cWebAPI(ref oTools);

            try
            {
                #region Validations
                // A result of 0 or -1 from ValidateTriggerRule ends the save before any request is
                // built.
                if (ValidateTriggerRule() != 1)
                    return iReturn;
                #endregion Validations

                // These columns must exist for the PROCESS_ID filters in the error mapping below,
                // even when GenerateChecklistRuleRequest returned early for a dataset with no
                // rules.
                if (!oDsAssignRules.Tables[0].Columns.Contains("PROCESS_ID"))
                    oDsAssignRules.Tables[0].Columns.Add("PROCESS_ID", typeof(int));
                if (!oDsTriggerRules.Tables[0].Columns.Contains("PROCESS_ID"))
                    oDsTriggerRules.Tables[0].Columns.Add("PROCESS_ID", typeof(int));

                ChecklistRuleRequest _checklistRuleDataRequest = new ChecklistRuleRequest();

                ProcessResponse _processResponse = new ProcessResponse();

                string sTransactionErrors = string.Empty;

                _checklistRuleDataRequest.Token = oTools.sToken;

                _checklistRuleDataRequest.checklistRule = new List<ChecklistRule>();

                // Assign rules (type 1) are built first, then trigger rules (type 2), both drawing
                // numbers from iProcessState.
                GenerateChecklistRuleRequest(ref _checklistRuleDataRequest, ref oDsAssignRules, ref iProcessState, 1);

                GenerateChecklistRuleRequest(ref _checklistRuleDataRequest, ref oDsTriggerRules, ref iProcessState, 2);

                _processResponse = wp.Post<ChecklistRuleRequest, ProcessResponse>("CheckList/UpdateChecklistRule", _checklistRuleDataRequest);
                #region Error-Response
                // An empty Token in the response triggers one re-login. If Relogin returns 1, the
                // new token is set and the same request is posted once more. A null response skips
                // this.
                if (_processResponse != null && _processResponse.Token.ToString().Length == 0)
                {
                    string sMsg = string.Empty;
                    if (oTools.Relogin(ref sMsg) == 1)
                    {
                        _checklistRuleDataRequest.Token = oTools.sToken;

                        _processResponse = wp.Post<ChecklistRuleRequest, ProcessResponse>("CheckList/UpdateChecklistRule", _checklistRuleDataRequest);
                    }
                }
                #endregion Login Token Validation

                DataSet dsError = new DataSet();
                DataRow[] dr = null;
                // MapErrors turns the response into a table whose rows carry the PROCESS_ID of the
                // failing entry.
                dsError = wp.MapErrors(_processResponse);

                if (dsError != null && dsError.Tables.Count > 0 && dsError.Tables[0].Rows.Count > 0)
                {
                    if (!dsError.Tables[0].Columns.Contains("RULE_TYPE"))
                        dsError.Tables[0].Columns.Add("RULE_TYPE", typeof(int));

                    for (int i = 0; i < dsError.Tables[0].Rows.Count; i++)
                    {
                        dr = null;
                        // Each error's PROCESS_ID is looked up in the assign rules first, then in
                        // the trigger rules, to fill in the rule name and type. Because both
                        // builds drew from one counter, an id sent in this request belongs to one
                        // rule entry.
                        dr = oDsAssignRules.Tables[0].Select("PROCESS_ID =" + oTools.ConvertToInt(dsError.Tables[0].Rows[i]["PROCESS_ID"].ToString()));
                        if (dr != null && dr.Length > 0)
                        {
                            dsError.Tables[0].Rows[i]["OBJECT_NAME"] = dr[0]["RULE_NAME"];
                            dsError.Tables[0].Rows[i]["RULE_TYPE"] = dr[0]["RULE_TYPE"];
                        }
                        else
                        {
                            dr = null;
                            dr = oDsTriggerRules.Tables[0].Select("PROCESS_ID =" + oTools.ConvertToInt(dsError.Tables[0].Rows[i]["PROCESS_ID"].ToString()));
                            if (dr != null && dr.Length > 0)
                            {
                                dsError.Tables[0].Rows[i]["OBJECT_NAME"] = dr[0]["RULE_NAME"];
                                dsError.Tables[0].Rows[i]["RULE_TYPE"] = dr[0]["RULE_TYPE"];
                            }
                        }
                    }

                    // Internal id and code columns are dropped so the error grid shows only
                    // readable fields.
                    if (dsError.Tables[0].Columns.Contains("PROCESS_ID"))
                        dsError.Tables[0].Columns.Remove("PROCESS_ID");
                    if (dsError.Tables[0].Columns.Contains("OBJECT_ID"))
                        dsError.Tables[0].Columns.Remove("OBJECT_ID");
                    if (dsError.Tables[0].Columns.Contains("ERROR_CODE"))
                        dsError.Tables[0].Columns.Remove("ERROR_CODE");

                    Utilities.frmHelpGrid ofrmHelpGrid = null;
                    ofrmHelpGrid = new Utilities.frmHelpGrid("Some of the checklist rules has error.", dsError);
                    ofrmHelpGrid.sCalledFrom = "CheckListRule";
                    ofrmHelpGrid.ShowDialog();
                    // Cancel aborts with -1; any other result is treated as saved.
                    if (ofrmHelpGrid.DialogResult == DialogResult.Cancel)
                        return -1;
                }
                else
                {
                    MessageBox.Show("Rule criteria saved successfully.", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                return 1;
            }
            catch (Exception ex)
            {
                // A failure while logging is swallowed, and the message is shown only when it is
                // not blank.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally 
            { 
                                                     
            }

            return iReturn;
        }

     
        /// <summary>
        /// Opens frmSelectWFStages modally with iRuleCriteria fixed at 1 and the form's
        /// bUpdateEditWf. roDs is then replaced by the dialog's oDsSelectedStages however the
        /// dialog was closed. Returns 1 when this completes; on an exception, puts the message in
        /// rsErr and returns -1.
        /// </summary>
        public int Get_SelectWFStages(ref DataSet roDs, int iWFTeamID, string sStageName, int iDestination_StageID, string sDestination_StageName, int iSMode, int iApplyOn, ref string rsErr)
        {
            int iReturn = -1;
            frmSelectWFStages frmSWFStages = null;
            int iRuleCriteria = 1;
            try
            {
                frmSWFStages = new frmSelectWFStages(ref oTools, iWFTeamID, sStageName, iDestination_StageID, sDestination_StageName, iSMode, iApplyOn, ref roDs, iRuleCriteria, bUpdateEditWf);
                frmSWFStages.ShowDialog();
                roDs = frmSWFStages.oDsSelectedStages;
                frmSWFStages.Close();

                iReturn = 1;
                return iReturn;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return iReturn;
            }
            finally
            {
                frmSWFStages = null;
            }
        }

        private void rpiTrigWFStage_Click(object sender, EventArgs e)
        {

        }
        
        #endregion Events
    }
}
