/*
 * Chooses the in-place editors for criteria grids from the metadata columns of the focused
 * criteria row, and copies criteria rows between rules through form-level DataTable clipboards.
 * The three trigger-grid handlers read a row from grdTriggerRule's focused view and replace the
 * ColumnEdit of gvTriggerCriteria's PROPERTY_VALUE column. The assign-grid CustomRowCellEdit
 * handler sets e.RepositoryItem for one cell instead. The copy handlers clone the
 * CHECKLIST_RULE_DETAILS schema, import the selected rows and store the result with
 * sLastCriteriaCopiedView. The assign paste then appends those rows to the first selected rule in
 * oDsAssignRules, numbering SL_NO after that rule's existing criteria, so a copy must come before
 * a paste.
 */
#region NameSpaces

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Service;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Imaging;
using Utilities;
using WrenchEditorControl;
using DevExpress.LookAndFeel;
using WSecurity;
using System.Reflection;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using WBL;
using Workflow;
using WBEL;
using Search;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel.Design;
using System.Timers;
#endregion


namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {

        /// <summary>
        /// Fires when focus moves to another row in the trigger criteria view and sets the
        /// PROPERTY_VALUE editor from that row. When PROPERTY_TYPE is 1, FIELD_TYPE picks the
        /// editor (0 string, 1 number, 2 date, 3 LOV, 4 selection), and a "Number of Revisions"
        /// description overrides that choice. For any other PROPERTY_TYPE, LOV_TYPE 1 or 2 picks a
        /// button LOV, and otherwise DATA_TYPE decides (0 and 2 number, 1 string, 3 date). For
        /// example, PROPERTY_TYPE 2, LOV_TYPE blank and DATA_TYPE "3" gives rpiTriggerDate.
        /// </summary>
        private void gvTriggCriteria_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {

                // This handle belongs to the view that raised the event. It is used only when
                // grdTriggerRule's focused view is gvTriggerCriteria itself.
                int iFocusedRowHandle = e.FocusedRowHandle;
                DataRow dtrFocuedRow = null;
                int[] SelectedRowsForCriteria = new int[100];
                // GetSelectedRows returns the handles selected in whichever view of grdTriggerRule
                // has focus, which can be the master rule view or a detail view.
                SelectedRowsForCriteria = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();

                try
                {
                    // Outside gvTriggerCriteria, the first selected row is taken instead. With no
                    // selection, index 0 throws, the empty catch absorbs it and dtrFocuedRow stays
                    // null, so no editor changes.
                    if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                    {
                        dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelectedRowsForCriteria[0]);
                    }
                    else { dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iFocusedRowHandle); }

                    // Rows from tables without a PROPERTY_ID column are not criteria rows, so the
                    // method leaves every editor as it was. A null row makes this line throw, and
                    // the catch below absorbs it.
                    if (!dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID"))
                        return;
                }
                catch
                {

                }
                if (dtrFocuedRow != null)
                {

                    if (dtrFocuedRow != null)
                    {
                        // The codes are compared as strings. A value outside the listed codes
                        // matches no branch, so the column keeps whichever editor it last had.
                        if (oTools.ConvertToInt(dtrFocuedRow["PROPERTY_TYPE"].ToString()) == 1)
                        {
                            if (dtrFocuedRow["FIELD_TYPE"].ToString() == "0")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                            else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "1")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "2")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                            else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "3")
                            {
                                // LovFilling receives this row's PROPERTY_ID, and the LOV editor
                                // is attached only after that call returns.
                                LovFilling(oTools.ConvertToInt(dtrFocuedRow["PROPERTY_ID"].ToString()));
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerLov;
                                // Standard style lets the user type into the lookup's text box as
                                // well as pick from its list.
                                rpiTriggerLov.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                            }
                            else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "4")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerSelection;
                            // This test runs after the FIELD_TYPE chain, so an exact,
                            // case-sensitive "Number of Revisions" description gets
                            // rpiTriggerNoOfRev whatever its FIELD_TYPE is.
                            if (dtrFocuedRow["DESCRIPTION"].ToString() == "Number of Revisions")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNoOfRev;
                        }
                        else
                        {
                            // LOV_TYPE is tested before DATA_TYPE. For example, LOV_TYPE "1" with
                            // DATA_TYPE "3" yields rpiTriggerBtnLov, not the date editor.
                            if (dtrFocuedRow["LOV_TYPE"].ToString() == "1")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnLov;
                            else if (dtrFocuedRow["LOV_TYPE"].ToString() == "2")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                            else if (dtrFocuedRow["DATA_TYPE"].ToString() == "0")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (dtrFocuedRow["DATA_TYPE"].ToString() == "1")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                            else if (dtrFocuedRow["DATA_TYPE"].ToString() == "2")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (dtrFocuedRow["DATA_TYPE"].ToString() == "3")
                                gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                        }

                        // The OPERATOR column is set again each time a criteria row is handled,
                        // whichever value editor was chosen.
                        gvTriggerCriteria.Columns["OPERATOR"].ColumnEdit = rp_trigg_operator;
                        
                    }
                }
            }
            catch (Exception Ex)
            {

                // Any failure is shown to the user and then logged under the literal name
                // gvTriggerRules_SelectionChanged, which is the name to search for in the log.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A failure while logging is swallowed, so this handler never throws back into the
                // grid.
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvTriggerRules" +
                                 "_SelectionChanged",
                                 this.Name, this.GetType().Namespace);
                }
                catch { }

            }


        } // gvTriggerCriteria_FocusedRowChanged 
        /// <summary>
        /// Applies the same editor choice as the focused-row handler when the focused column
        /// changes. It acts only while gvTriggerCriteria has focus and only for rows whose table is
        /// CHECKLIST_RULE_DETAILS.
        /// </summary>
        private void gvTriggCriteria_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {

            int[] SelectedRowsForCriteria;
            try
            {
                SelectedRowsForCriteria = new int[100];
                // If another view of grdTriggerRule has focus, nothing is changed.
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                    return;
                DataRow dtrFocuedRow = null;

                // The row comes from the focused row handle of the focused view, not from the
                // event arguments.
                int viewHandle = (grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle;
                dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(viewHandle);
                int[] SelectedRows = new int[100];
                SelectedRows = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();

                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                {
                    dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelectedRows[0]);
                }
                else
                {
                    dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(viewHandle);
                }

                // A null row passes this check, but the table-name test below then stops it.
                if (dtrFocuedRow != null && !dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID"))
                    return;
                if (dtrFocuedRow != null && !dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID"))
                    return;

                // DataTable.ToString gives the table's name here, so only detail rows from
                // CHECKLIST_RULE_DETAILS get an editor.
                if (dtrFocuedRow != null && dtrFocuedRow.Table.ToString() == "CHECKLIST_RULE_DETAILS")
                {
                    // The branches match the focused-row handler, including the "Number of
                    // Revisions" override.
                    if (oTools.ConvertToInt(dtrFocuedRow["PROPERTY_TYPE"].ToString()) == 1)
                    {

                        if (dtrFocuedRow["FIELD_TYPE"].ToString() == "0")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                        else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "1")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "2")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                        else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "3")
                        {
                            // Because this handler runs on every column change, LovFilling is
                            // called again each time the user moves across columns of a FIELD_TYPE
                            // 3 row.
                            LovFilling(oTools.ConvertToInt(dtrFocuedRow["PROPERTY_ID"].ToString()));
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerLov;
                            rpiTriggerLov.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                        }
                        else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "4")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerSelection;
                        if (dtrFocuedRow["DESCRIPTION"].ToString() == "Number of Revisions")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNoOfRev;
                    }
                    else
                    {
                        if (dtrFocuedRow["LOV_TYPE"].ToString() == "1")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnLov;
                        else if (dtrFocuedRow["LOV_TYPE"].ToString() == "2")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                        else if (dtrFocuedRow["DATA_TYPE"].ToString() == "0")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (dtrFocuedRow["DATA_TYPE"].ToString() == "1")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                        else if (dtrFocuedRow["DATA_TYPE"].ToString() == "2")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (dtrFocuedRow["DATA_TYPE"].ToString() == "3")
                            gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                    }
                    // This sits inside the table-name test, so rows from any other table leave the
                    // OPERATOR editor untouched.
                    gvTriggerCriteria.Columns["OPERATOR"].ColumnEdit = rp_trigg_operator;
                }
            }
            catch (Exception Ex)
            {

                // Errors are shown, then logged under the same literal handler name as the
                // focused-row handler.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvTriggerRules" +
                                 "_SelectionChanged",
                                 this.Name, this.GetType().Namespace);
                }
                catch { }

            }

        } //gvTriggerCriteria_FocusedColumnChanged
        /// <summary>
        /// Sets a per-cell editor through e.RepositoryItem, so only the requested cell is affected
        /// and the column's ColumnEdit stays as it is. The row it examines is the focused row of
        /// grdRules's focused view, and e.RowHandle is not read.
        /// </summary>
        private void gvCritriea_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                // Only cells of gcOperator1 get a custom editor. Every other cell keeps its
                // default.
                if (e.Column == gcOperator1)
                {
                    int[] SelectedRowsForCriteria = new int[100];
                    // The editor is chosen only while gvCritriea is the focused view of grdRules.
                    if (grdRules.FocusedView.Name.ToString() != "gvCritriea") return;

                    DataRow dtrFocuedRow = null;

                    int viewHandle = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
                    dtrFocuedRow = (grdRules.FocusedView as ColumnView).GetDataRow(viewHandle);
                    // Rows lacking PROPERTY_ID leave the cell with its default editor.
                    if (dtrFocuedRow != null && !dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID")) return;

                    SelectedRowsForCriteria = (grdRules.FocusedView as ColumnView).GetSelectedRows();
                    if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                        dtrFocuedRow = (grdRules.FocusedView as ColumnView).GetDataRow(SelectedRowsForCriteria[0]);
                    else
                        dtrFocuedRow = (grdRules.FocusedView as ColumnView).GetDataRow(viewHandle);

                    if (dtrFocuedRow != null && !dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID")) return;
                    // With no selected rows, e.RepositoryItem is not set and the grid uses the
                    // column's own editor.
                    if (SelectedRowsForCriteria.Length != 0)
                    {
                        // Only CHECKLIST_RULE_DETAILS rows are mapped.
                        if (dtrFocuedRow != null && dtrFocuedRow.Table.ToString() == "CHECKLIST_RULE_DETAILS")
                        {
                            // Unlike the trigger handlers, this mapping has no "Number of
                            // Revisions" override and no LovFilling call. FIELD_TYPE 3 goes
                            // straight to rpiLov.
                            if (oTools.ConvertToInt(dtrFocuedRow["PROPERTY_TYPE"].ToString()) == 1)
                            {
                                if (dtrFocuedRow["FIELD_TYPE"].ToString() == "0")
                                    e.RepositoryItem = rpiString;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "1")
                                    e.RepositoryItem = rpiNumber;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "2")
                                    e.RepositoryItem = rpiDate;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "3")
                                {
                                    e.RepositoryItem = rpiLov;
                                }
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "4")
                                    e.RepositoryItem = rpiSelection;
                            }
                            else
                            {
                                // LOV_TYPE 1 or 2 takes precedence over DATA_TYPE, and DATA_TYPE 0
                                // and 2 both map to rpiNumber.
                                if (dtrFocuedRow["LOV_TYPE"].ToString() == "1")
                                    e.RepositoryItem = rpiBtnLov;
                                else if (dtrFocuedRow["LOV_TYPE"].ToString() == "2")
                                    e.RepositoryItem = rpiBtnWrenchLov;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "0")
                                    e.RepositoryItem = rpiNumber;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "1")
                                    e.RepositoryItem = rpiString;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "2")
                                    e.RepositoryItem = rpiNumber;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "3")
                                    e.RepositoryItem = rpiDate;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    // The log names this method through reflection rather than a literal string.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name,
                           this.Name, this.GetType().Namespace);
                }
                catch { }
                // The warning is shown only when the exception message is not blank.
                if (Ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        } //gvCritriea_CustomRowCellEdit END
        private void btnTriggerRemoveRule_Click(object sender, EventArgs e)
        {
            // All removal work is done by TriggerDeleteRule.
            TriggerDeleteRule();
        } // btnRemoveRule_Click END
        /// <summary>
        /// When the grid asks for the editor of a gcTiggerOperator cell, this handler reassigns the
        /// PROPERTY_VALUE column's ColumnEdit rather than setting e.RepositoryItem. It uses the
        /// same decision tree as the focused-row handler. Both catch blocks are empty, so failures
        /// here produce no message and no log entry.
        /// </summary>
        private void gvTriggCriteria_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (e.Column == gcTiggerOperator)
                {
                    int iFocusedRowHandle = (grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle;
                    DataRow dtrFocuedRow = null;

                    int[] SelectedRowsForCriteria = new int[100];

                    SelectedRowsForCriteria = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();

                    try
                    {
                        // Outside gvTriggerCriteria, the first selected row is used. An empty
                        // selection throws, and the inner catch ends the handler.
                        if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                        {
                            dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelectedRowsForCriteria[0]);
                        }
                        else { dtrFocuedRow = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iFocusedRowHandle); }

                        // A null row throws here and is absorbed by the inner catch, so the null
                        // test below is reached only for real rows.
                        if (!dtrFocuedRow.Table.Columns.Contains("PROPERTY_ID"))
                            return;
                        
                        if (dtrFocuedRow != null)
                        {
                            if (oTools.ConvertToInt(dtrFocuedRow["PROPERTY_TYPE"].ToString()) == 1)
                            {
                                if (dtrFocuedRow["FIELD_TYPE"].ToString() == "0")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "1")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "2")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "3")
                                {
                                    // DevExpress raises CustomRowCellEdit for cells as the grid
                                    // needs their editors, so LovFilling can run many times for
                                    // the same row while it is displayed.
                                    LovFilling(oTools.ConvertToInt(dtrFocuedRow["PROPERTY_ID"].ToString()));
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerLov;
                                    rpiTriggerLov.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                                }
                                else if (dtrFocuedRow["FIELD_TYPE"].ToString() == "4")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerSelection;
                                // The description override again wins over the FIELD_TYPE choice.
                                if (dtrFocuedRow["DESCRIPTION"].ToString() == "Number of Revisions")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNoOfRev;
                            }
                            else
                            {
                                if (dtrFocuedRow["LOV_TYPE"].ToString() == "1")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnLov;
                                else if (dtrFocuedRow["LOV_TYPE"].ToString() == "2")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "0")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "1")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerString;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "2")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerNumber;
                                else if (dtrFocuedRow["DATA_TYPE"].ToString() == "3")
                                    gvTriggerCriteria.Columns["PROPERTY_VALUE"].ColumnEdit = rpiTriggerDate;
                            }
                                                      
                        }
                    }
                    catch (Exception)
                    {

                    }
                } // rpi_Operator
            }
            catch (Exception)
            {

            }
        } //gvTriggCriteria_CustomRowCellEdit
        private void gvRules_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (grdRules.FocusedView.Name == "gvRules")
                {
                    int[] SelRows1 = null;
                    SelRows1 = gvCritriea.GetSelectedRows();
                    if (SelRows1.Length != 0)
                    {
                    }
                }
            }
            catch (Exception)
            {

            }
        } //gvRules_FocusedRowChanged
        /// <summary>
        /// Copies the selected criteria rows of grdRules's focused detail view into
        /// oDtAsgCriteriaClipboard. All copied rows must share the OBJECT_TYPE of the first
        /// selected row, and the last copied view's name is recorded for the paste checks.
        /// </summary>
        private void tsmCopyAssignCriteria_Click(object sender, EventArgs e)
        {
            GridView objGV = null;
            int[] SelRule = null;
            // dtRule begins with no columns and gains the CHECKLIST_RULE_DETAILS schema only when
            // that table exists and has rows.
            DataTable dtRule = new DataTable();
            int _OBJ_TYPE = -1; int iRuleObj = -1;
            try
            {
                // When the master rule view has focus, no criteria rows are selectable, so the
                // copy is refused.
                if (grdRules.FocusedView.Name == "gvRules")
                {
                    MessageBox.Show("Please select a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                objGV = grdRules.FocusedView as GridView;
                if (objGV == null) return;
                SelRule = (grdRules.FocusedView as ColumnView).GetSelectedRows();                
                if (SelRule.Length != 0)
                {
                    // The clipboard is emptied before copying. A copy that stops on a mismatch
                    // therefore leaves it empty, and a later paste reports "Please copy a
                    // Criteria.".
                    oDtAsgCriteriaClipboard = new DataTable();
                    if (oDsAssignRules != null && oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS") && oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count > 0)
                    {
                        // Clone copies the column schema without any rows.
                        dtRule = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                    }
                    // The first selected row's OBJECT_TYPE is the reference value. If it cannot be
                    // parsed, TryParse stores 0.
                    int.TryParse((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[0])["OBJECT_TYPE"].ToString(), out _OBJ_TYPE);
                    #region COPYCRITERIA
                    for (int iAssC = 0; iAssC < SelRule.Length; iAssC++)
                    {
                        if ((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[0])["ROW_STATUS"].ToString().Trim() == "D")
                        {
                        }
                        else
                        {
                            int.TryParse((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[0])["OBJECT_TYPE"].ToString(), out iRuleObj);
                            // A mismatch aborts the whole copy with a warning, and nothing reaches
                            // the clipboard.
                            if (_OBJ_TYPE != iRuleObj)
                            {
                                MessageBox.Show("Please copy same object type rules's criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // ImportRow copies the row's values and row state into dtRule, leaving
                            // the grid's source row where it is.
                            dtRule.ImportRow((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[iAssC]));
                        }
                    }
                    #endregion COPYCRITERIA
                    // Copy makes a table independent of dtRule. AcceptChanges then marks every
                    // clipboard row Unchanged.
                    oDtAsgCriteriaClipboard = dtRule.Copy();
                    oDtAsgCriteriaClipboard.AcceptChanges();
                    // The assign paste refuses to run when this name is "gvTriggerCriteria".
                    sLastCriteriaCopiedView = grdRules.FocusedView.Name;
                }
                else
                {
                    // Reached when the focused criteria view has no selected rows.
                    MessageBox.Show("Please select a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception)
            {
            }
        } //tsmCopyAssignCriteria_Click
        /// <summary>
        /// Builds oDtTrgCriteriaClipboard from the rows selected in grdTriggerRule's focused
        /// criteria view. It follows the same steps as the assign copy: schema clone, OBJECT_TYPE
        /// match, import, AcceptChanges and recording the source view name.
        /// </summary>
        private void tsmCopyTriggerCriteria_Click(object sender, EventArgs e)
        {
            GridView grvBasView = null;
            int[] SelRule = null;
            DataTable dtRule = new DataTable();
            int iRuleObj = -1, iModuleObj = -1;
            try
            {
                // With the master trigger rule view focused, the copy is refused.
                if (grdTriggerRule.FocusedView.Name == "gvTriggerRules")
                {
                    MessageBox.Show("Please select a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                grvBasView = grdRules.FocusedView as GridView;
                if (grvBasView == null)
                    return;
                // The selection is read from grdTriggerRule's focused view, which holds the
                // criteria to copy.
                SelRule = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();
                if (SelRule.Length != 0)
                {
                    // The trigger clipboard is emptied first, so an aborted copy leaves it without
                    // rows.
                    oDtTrgCriteriaClipboard = new DataTable();
                    if (oDsTriggerRules != null && oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS") && oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count > 0)
                    {
                        // The schema comes from oDsTriggerRules, so copied rows carry the trigger
                        // details' columns.
                        dtRule = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Clone();
                    }
                    // The first selected row's OBJECT_TYPE is the reference, and a parse failure
                    // gives 0.
                    int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelRule[0])["OBJECT_TYPE"].ToString(), out iRuleObj);
                    #region COPYCRITERIA
                    for (int iAssC = 0; iAssC < SelRule.Length; iAssC++)
                    {
                        if ((grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelRule[0])["ROW_STATUS"].ToString().Trim() == "D")
                        {
                        }
                        else
                        {
                            int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelRule[0])["OBJECT_TYPE"].ToString(), out iModuleObj);
                            // Differing object types stop the copy with the same warning the
                            // assign copy uses.
                            if (iRuleObj != iModuleObj)
                            {
                                MessageBox.Show("Please copy same object type rules's criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            dtRule.ImportRow((grdTriggerRule.FocusedView as ColumnView).GetDataRow(SelRule[iAssC]));
                        }
                    }
                    #endregion COPYCRITERIA
                    // The copied table is detached from dtRule, and its rows are marked Unchanged.
                    oDtTrgCriteriaClipboard = dtRule.Copy();
                    oDtTrgCriteriaClipboard.AcceptChanges();
                    // Recording gvTriggerCriteria here makes a later assign paste refuse to run
                    // until assign criteria are copied again.
                    sLastCriteriaCopiedView = grdTriggerRule.FocusedView.Name;
                }
                else
                {
                    MessageBox.Show("Please select a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception)
            {
            }
        } //tsmCopyTriggerCriteria_Click
        /// <summary>
        /// Appends the rows in oDtAsgCriteriaClipboard to the rule in the first selected row of
        /// grdRules's focused view. Each new row gets that rule's RULE_ID, the next SL_NO numbers
        /// and ROW_STATUS "A". Any exception ends the paste silently, and rows added before the
        /// failure stay in the table.
        /// </summary>
        private void tsmPasteAssignCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                GridView objGV = null;
                int[] SelRule = null;
                int _CTIVAL_ID = 0;
                int _SROW = 1;
                int _iOBJECT_TYPE = -1;
                int iRuleObj = -1;

                // The trigger clipboard is separate, so a paste right after a trigger copy is
                // refused.
                if (sLastCriteriaCopiedView == "gvTriggerCriteria")
                {
                    MessageBox.Show("Please select a Assign Rule's Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (oDtAsgCriteriaClipboard != null && oDtAsgCriteriaClipboard.Rows.Count > 0)
                {
                    bool bAssignCriteriaExists = false;
                    // The clipboard's first row supplies the object type that the target rule must
                    // match.
                    int.TryParse(oDtAsgCriteriaClipboard.Rows[0]["OBJECT_TYPE"].ToString(), out _iOBJECT_TYPE);
                    objGV = grdRules.FocusedView as GridView;
                    if (objGV == null) return;
                    SelRule = (grdRules.FocusedView as ColumnView).GetSelectedRows();
                    if (SelRule.Length != 0)
                    {
                        // The target rule is the first selected row. Its RULE_ID and OBJECT_TYPE
                        // are read only when something is selected.
                        int.TryParse((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[0])["RULE_ID"].ToString(), out _CTIVAL_ID);
                        int.TryParse((grdRules.FocusedView as ColumnView).GetDataRow(SelRule[0])["OBJECT_TYPE"].ToString(), out iRuleObj);
                    }

                    // A missing selection or a RULE_ID that is unparseable or not positive leaves
                    // this at 0, so nothing is pasted. AcceptChanges below still runs.
                    if (_CTIVAL_ID > 0)
                    {
                        // A rule of another object type refuses the paste before any row is added.
                        if (_iOBJECT_TYPE != iRuleObj)
                        {
                            MessageBox.Show("Please copy same object type rules's criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Without an existing details table holding rows, _SROW stays at its
                        // initial 1 and the first pasted row gets SL_NO 1.
                        if (oDsAssignRules != null && oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS") && oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count > 0)
                        {
                            #region CriteriaExists
                            _SROW = 0;
                            try
                            {
                                // The guard checks Tables[0] but the maximum is taken from
                                // Tables[1]. If Compute returns DBNull for a rule with no
                                // criteria, Convert.ToInt32 throws, the empty catch keeps _SROW at
                                // 0, and the pasted rows then start at SL_NO 1.
                                if (oDsAssignRules != null && oDsAssignRules.Tables.Count > 0 && oDsAssignRules.Tables[0].Rows.Count > 0)
                                    _SROW = Convert.ToInt32(oDsAssignRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + _CTIVAL_ID.ToString()));
                            }
                            catch { }
                            // A positive maximum means the rule already has criteria, which later
                            // drives the AND on the first pasted row.
                            if (_SROW > 0)
                                bAssignCriteriaExists = true;
                            // For example, a rule with SL_NO 1 to 3 gives _SROW 3, so the pasted
                            // rows are numbered 4, 5 and so on.
                            _SROW++;
                            #endregion CriteriaExists
                        }
                        #region PASTE_CRITERIA
                        DataRow dtrCriteria = null;
                        string sColumnName = string.Empty;
                        for (int iLoop = 0; iLoop < oDtAsgCriteriaClipboard.Rows.Count; iLoop++)
                        {
                            // Clipboard rows marked "D" are skipped, and the remaining ones keep
                            // consecutive SL_NO values.
                            if (oDtAsgCriteriaClipboard.Rows[iLoop]["ROW_STATUS"].ToString() == "D")
                            {
                            }
                            else
                            {
                                // Each new row is built column by column from the target table's
                                // schema, not from the clipboard's.
                                dtrCriteria = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].NewRow();
                                for (int iColYCnt = 0; iColYCnt < oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Count; iColYCnt++)
                                {
                                    sColumnName = oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns[iColYCnt].ColumnName;

                                    if (sColumnName == "RULE_ID")
                                    {
                                        // Every pasted row is moved onto the target rule, whatever
                                        // RULE_ID it had when copied.
                                        dtrCriteria["RULE_ID"] = _CTIVAL_ID;
                                    }
                                    else if (sColumnName == "SL_NO")
                                    {
                                        // _SROW advances once per row, when the SL_NO column is
                                        // reached.
                                        dtrCriteria["SL_NO"] = _SROW;
                                        _SROW++;
                                    }
                                    else if (sColumnName == "ROW_STATUS")
                                    {
                                        // Pasted rows always start with ROW_STATUS "A", whatever
                                        // status they were copied with.
                                        dtrCriteria["ROW_STATUS"] = "A";
                                    }
                                    else if (sColumnName == "CONDITION1" && iLoop == 0 && bAssignCriteriaExists && dtrCriteria[sColumnName].ToString().Trim().Length == 0)
                                    {
                                        // This applies only to clipboard index 0 and only when the
                                        // rule already had criteria. If index 0 was skipped as
                                        // "D", no row gets AND. When the condition fails,
                                        // CONDITION1 is copied from the clipboard by the branch
                                        // below.
                                        dtrCriteria["CONDITION1"] = "AND";
                                    }
                                    else if (sColumnName != "RULE_DETAIL_ID")
                                    {
                                        // Columns are matched by name, and RULE_DETAIL_ID is left
                                        // at its default. A target column missing from the
                                        // clipboard throws here, and the outer catch ends the
                                        // paste.
                                        dtrCriteria[sColumnName] = oDtAsgCriteriaClipboard.Rows[iLoop][sColumnName];
                                    }
                                }
                                // The row joins the details table, and a grid bound to that table
                                // can show it.
                                oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Add(dtrCriteria);
                            }
                        }
                        #endregion
                    }
                    // AcceptChanges marks every row in the data set as Unchanged, pasted rows
                    // included, while those rows keep ROW_STATUS "A".
                    oDsAssignRules.AcceptChanges();
                }
                else
                {
                    // Reached when nothing has been copied or the last assign copy produced no
                    // rows.
                    MessageBox.Show("Please copy a Criteria.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception)
            {
            }
        }
    }
} //tsmPasteAssignCriteria_Click
