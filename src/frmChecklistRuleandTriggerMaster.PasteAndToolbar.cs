/*
 * Pastes criteria rows copied into oDtTrgCriteriaClipboard onto the rule selected in
 * grdTriggerRule, appending them to the CHECKLIST_RULE_DETAILS table of oDsTriggerRules with new
 * RULE_ID, SL_NO and ROW_STATUS values. The paste is refused when sLastCriteriaCopiedView names
 * one of two checked views, when nothing was copied, or when the copied and selected rules differ
 * in OBJECT_TYPE. After pasting, the dataset's changes are accepted, the grids are expanded and
 * the saved focused row is restored. The remaining members style criteria rows, forward toolbar
 * clicks to rule add, edit and delete routines, and dispose the form's components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        #region Rule DETAILS CRITERIA COPY & PASTE
        private void tsmPasteTriggerCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                GridView gvTrggRules = null;
                int[] selRow = null;
                int iSelTrggRuleId = 0;
                int rowIdx = 1;
                int iCopiedRuleObjTypeId = -1;
                int iSelRuleObjTypeId = -1;
                bool bAddCondition = false;

                if (sLastCriteriaCopiedView == "gvCritriea")
                {
                    MessageBox.Show("Please select a Trigger Rule's Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                int iRuleState = -1;
                // The focused row handle is saved here and set again after the refresh, so focus
                // goes back to the same rule row.
                iRuleState = ((ColumnView)grdTriggerRule.FocusedView).FocusedRowHandle;

                if (oDtTrgCriteriaClipboard != null && oDtTrgCriteriaClipboard.Rows.Count > 0)
                {
                    if (sLastCriteriaCopiedView == "gvTriggCriteria")
                    {
                        MessageBox.Show("Please select a Assign Rule's Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Only the first clipboard row's OBJECT_TYPE is read, so all copied rows are
                    // taken to share it; a value that fails to parse becomes 0, not -1.
                    int.TryParse(oDtTrgCriteriaClipboard.Rows[0]["OBJECT_TYPE"].ToString(), out iCopiedRuleObjTypeId);
                    gvTrggRules = (GridView)grdTriggerRule.FocusedView;
                    if (gvTrggRules == null) return;
                    // Only the first selected row is used; with no selection iSelTrggRuleId stays
                    // 0 and nothing is pasted, though the accept and refresh below still run.
                    selRow = ((ColumnView)grdTriggerRule.FocusedView).GetSelectedRows();
                    if (selRow.Length != 0)
                    {
                        int.TryParse(((ColumnView)grdTriggerRule.FocusedView).GetDataRow(selRow[0])["RULE_ID"].ToString(), out iSelTrggRuleId);
                        int.TryParse(((ColumnView)grdTriggerRule.FocusedView).GetDataRow(selRow[0])["OBJECT_TYPE"].ToString(), out iSelRuleObjTypeId);
                    }

                    if (iSelTrggRuleId > 0)
                    {
                        if (iCopiedRuleObjTypeId != iSelRuleObjTypeId)
                        {
                            MessageBox.Show("Please copy same object type rules's criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        if (oDsTriggerRules != null && oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS") && oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count > 0)
                        {
                            // Numbering starts from the largest SL_NO of the selected rule;
                            // bAddCondition records whether that rule already has details.
                            rowIdx = 0;
                            try
                            {
                                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                                    rowIdx = Convert.ToInt32(oDsTriggerRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + iSelTrggRuleId));
                            }
                            catch
                            {
                            }
                            if (rowIdx > 0)
                                bAddCondition = true;
                            rowIdx++;
                        }

                        DataRow dr = null;
                        string sColName = string.Empty;

                        for (int iRow = 0; iRow < oDtTrgCriteriaClipboard.Rows.Count; iRow++)
                        {
                            // Rows marked "D" are skipped and do not use up an SL_NO.
                            if (oDtTrgCriteriaClipboard.Rows[iRow]["ROW_STATUS"].ToString() == "D") //-- Deleted Row
                                continue; //-- Removed Deleted row and coping is not required

                            // Each column is set by name, so columns missing from the clipboard
                            // table make the indexer throw, which ends the paste in the outer
                            // catch.
                            dr = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].NewRow();
                            for (int iCol = 0; iCol < oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Count; iCol++)
                            {
                                sColName = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns[iCol].ColumnName;
                                if (sColName == "RULE_ID")
                                {
                                    dr["RULE_ID"] = iSelTrggRuleId;
                                }
                                else if (sColName == "SL_NO")
                                {
                                    // rowIdx goes up once for each pasted row, because a table has
                                    // one SL_NO column.
                                    dr["SL_NO"] = rowIdx;
                                    rowIdx++;
                                }
                                else if (sColName == "ROW_STATUS")
                                {
                                    dr["ROW_STATUS"] = "A";
                                }
                                else if (sColName == "CONDITION1" && iRow == 0 && bAddCondition && dr[sColName].ToString().Trim().Length == 0)
                                {
                                    dr["CONDITION1"] = "AND";
                                }
                                else if (sColName != "RULE_DETAIL_ID")
                                {
                                    dr[sColName] = oDtTrgCriteriaClipboard.Rows[iRow][sColName];
                                }
                            }
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Add(dr);
                        }
                    }

                    // AcceptChanges marks every row in the dataset Unchanged, so after this the
                    // pasted rows differ from the others only through the "A" set in ROW_STATUS.
                    oDsTriggerRules.AcceptChanges();
                    ExpandAllRows(gvTriggerRules, gvTriggerCriteria);
                    ((ColumnView)grdTriggerRule.FocusedView).FocusedRowHandle = iRuleState;
                }
                else
                {
                    MessageBox.Show("Please copy a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Events (gv row style / dates / row style)
        private void gvTriggerCriteria_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
            }
        }

        private void gvTriggerCriteria_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Negative handles, such as group rows, are not styled.
                if (e.RowHandle >= 0)
                {
                    string sStage = view.GetRowCellDisplayText(e.RowHandle, ((ColumnView)view).Columns["DESCRIPTION"]);
                    // Only rows whose DESCRIPTION display text is exactly "Stage Name" are grayed;
                    // a sender that is not a GridView throws here and is swallowed.
                    if (sStage == "Stage Name")
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Gray;
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void gvAssingRule_Main_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }

        private void gvTriggergRule_Main_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// Each toolbar handler only forwards the click to its rule routine.
        /// </summary>
        private void tsbCreateTriggerRule_Click(object sender, EventArgs e)
        {
            AssignAddRule();
        }

        private void tsbEditTriggerRule_Click(object sender, EventArgs e)
        {
            AssignEditRule();
        }

        private void tsbDeleteTriggerRule_Click(object sender, EventArgs e)
        {
            AssignDeleteRule();
        }

        private void tsbCreateAssignRule_Click(object sender, EventArgs e)
        {
            TriggerAddRule();
        }

        private void tsbEditAssignRule_Click(object sender, EventArgs e)
        {
            TriggerEditRule();
        }

        private void tsbDeleteAssingRule_Click(object sender, EventArgs e)
        {
            TriggerDeleteRule();
        }

        private void gvTriggerRules_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void rp_HyperLink_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void gvTriggerCriteria_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container disposes only on an explicit Dispose, not from
            // the finalizer path, before the base Form releases its handle.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
