/*
 * Manages the trigger-rule grid of the checklist rule form: it adds trigger rows from a property
 * picker, removes selected rows and renumbers the rest, and switches the VALUE column's editor to
 * suit the selected row. All trigger rows live in oDtTrigger, which is shown through its
 * DefaultView filtered to the primary workflow team and stage. Removed rows with a positive
 * CHKL_RULE_DTL_ID are copied into oDsRemoveTrigger and marked "D", and matching rows in
 * odtSelectedCHK are dropped or renumbered to stay in step. Editing a row moves ROW_STATUS from
 * "O" to "U". The two LOV button handlers look up the row's FIELD_NAME in oDsCustomProp to get a
 * CHAR_ID, open a search dialog with it and write the result into PROPERTY_VALUE.
 */
#region Using Directives

using CustomProperties;
using System;
using System.Data;
using System.Windows.Forms;

using Shared;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

#endregion
namespace Masters
{
    /// <summary>
    /// Summary description for frmChecklistRuleandTriggerMaster.
    /// </summary>
    public partial class frmChecklistRuleandTriggerMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the property picker and, on OK, appends one trigger row built from the first
        /// picked row. It then merges the dialog's whole selection into oDtTrigger and rebinds the
        /// filtered view.
        /// </summary>
        private void btnTriggerAdd_Click(object sender, System.EventArgs e)
        {
            int iMaxSlNo = 0;
            DataRow oDr = null;

            try
            {
                // ifromRule is a shared field, so it is reset to 0 here before being passed to the
                // picker, because other code may leave a different value in it.
                ifromRule = 0;
                frmCheckListAddPropertiesforRules oThstRls = new frmCheckListAddPropertiesforRules(iObjType, ref oTools, ifromRule);

                oThstRls.ShowDialog();
                // The selection is read whatever the dialog result, but it is only used in the OK
                // branch below.
                DataTable oDtTemp = oThstRls.oDtSelected;
                if (oThstRls.DialogResult == DialogResult.OK)
                {
                    if (oDtTrigger != null && oDtTrigger.Rows.Count > 0)
                    {
                        try
                        {
                            // MAX(SL_NO) gives DBNull when every SL_NO is null, and
                            // Convert.ToInt32 then throws; the empty catch leaves iMaxSlNo at 0.
                            // For example, SL_NO values 1, 2 and 5 give 5, so the new row gets 6,
                            // and an empty table gives 1.
                            iMaxSlNo = Convert.ToInt32(oDtTrigger.Compute("MAX(SL_NO)", string.Empty));
                        }
                        catch
                        {
                        }
                    }
                    iMaxSlNo = iMaxSlNo + 1;

                    // oDtTrigger must be non-null here, because the null check above only guards
                    // the MAX lookup.
                    oDr = oDtTrigger.NewRow();
                    oDr["SL_NO"] = iMaxSlNo;
                    // New rows default to an AND link and RULE_TYPE 1, and they are stamped with
                    // the primary team and stage so that they pass the view filter set below.
                    oDr["CONDITION1"] = "AND";
                    oDr["RULE_TYPE"] = 1;
                    // Only the first picked row supplies the property. If the picker returns no
                    // rows, Rows[0] throws and the outer handler reports the error.
                    oDr["PROPERTY_ID"] = oDtTemp.Rows[0]["PROPERTY_ID"];
                    oDr["PROPERTY_TYPE"] = oDtTemp.Rows[0]["PROPERTY_TYPE"];
                    oDr["DESCRIPTION"] = oDtTemp.Rows[0]["DESCRIPTION"];
                    oDr["WF_TEAM_ID"] = iPrimaryWFTeamID;
                    oDr["WF_STAGE_ID"] = iPrimaryWFStageID;
                    oDtTrigger.Rows.Add(oDr);

                    oDtTemp.AcceptChanges();


                    // Merge uses the default MissingSchemaAction.Add, so any column that the
                    // dialog table has and oDtTrigger lacks is added to oDtTrigger.
                    oDtTrigger.Merge(oThstRls.oDtSelected);
                    // AcceptChanges sets every row's RowState to Unchanged, so from here on the
                    // row's pending status is carried by ROW_STATUS and not by RowState.
                    oDtTrigger.AcceptChanges();
                    // For example, team 3 and stage 7 build the filter "WF_TEAM_ID =3 AND
                    // WF_STAGE_ID=7", which hides rows for other teams and stages but does not
                    // remove them from the table.
                    oDtTrigger.DefaultView.RowFilter = "WF_TEAM_ID =" + iPrimaryWFTeamID.ToString() + " AND WF_STAGE_ID=" + iPrimaryWFStageID.ToString();
                    grdTriggerRule.DataSource = oDtTrigger.DefaultView;
                    gvTriggerRules.ExpandAllGroups();
                }
            }
            catch (Exception oExp)
            {
                // An empty message skips the dialog, but the error is still logged.
                if (oExp.Message.ToString() != "")
                {
                    MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "btnTriggerAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes every selected data row from oDtTrigger. Rows with a positive id are queued in
        /// oDsRemoveTrigger, and related odtSelectedCHK rows are dropped. The remaining rows are
        /// then renumbered SL_NO 1..n, and odtSelectedCHK is updated to match.
        /// </summary>
        private void btnTriggerRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view;

                view = grdTriggerRule.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;

                int[] iRow = view.GetSelectedRows();


                if (view.RowCount == 0 || view.SelectedRowsCount == 0)
                    return;
                // The first removal creates the removal set by cloning the schema of oDsTrigger
                // with no data, so that ImportRow finds the same columns.
                if (oDsRemoveTrigger.Tables.Count <= 0)
                    oDsRemoveTrigger = oDsTrigger.Clone();
                // Handles are processed from last to first, so removing a row does not shift the
                // handles that are still to be processed, since they all point to earlier rows.
                for (int iIndex = iRow.Length - 1; iIndex >= 0; iIndex--)
                {
                    
                    // Negative handles are group rows, which have no data row and are skipped.
                    if (iRow[iIndex] < 0)
                    {


                    }
                    else
                    {
                        try
                        {
                            // Fetch Selected Row
                            DataRow[] oDr = new DataRow[1];
                            // If GetDataRow returns null, the indexers below throw, and the inner
                            // catch skips that row.
                            oDr[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iRow[iIndex]);
                            if (oDr.Length != 0)
                            {
                                // A null or empty id skips the bookkeeping, but the row is still
                                // removed from oDtTrigger further down.
                                if (oDr[0]["CHKL_RULE_DTL_ID"].ToString() != "")
                                {

                                    // Only positive ids are queued for deletion. A zero id only
                                    // clears the matching odtSelectedCHK rows.
                                    if (Convert.ToInt32(oDr[0]["CHKL_RULE_DTL_ID"].ToString()) > 0)
                                    {
                                        // ImportRow copies the row's values and RowState into the
                                        // removal table. The row is then found again by id and
                                        // flagged "D".
                                        oDsRemoveTrigger.Tables[0].ImportRow(oDr[0]);

                                        DataRow[] oDr2 = oDsRemoveTrigger.Tables[0].Select("CHKL_RULE_DTL_ID =" + oDr[0]["CHKL_RULE_DTL_ID"].ToString());
                                        if (oDr2.Length != 0)
                                            oDr2[0]["ROW_STATUS"] = "D";

                                        oDsRemoveRules.AcceptChanges();
                                        if (odtSelectedCHK != null && odtSelectedCHK.Rows.Count > 0)
                                        {
                                            // odtSelectedCHK rows are matched on both id and
                                            // SL_NO. For example, id 42 with SL_NO 3 gives
                                            // "CHKL_RULE_DTL_ID=42 and SL_NO=3".
                                            DataRow[] oDrSelectedDt = odtSelectedCHK.Select("CHKL_RULE_DTL_ID=" + oDr[0]["CHKL_RULE_DTL_ID"].ToString() + " and SL_NO=" + oDr[0]["SL_NO"].ToString());
                                            foreach (DataRow oDrSelected in oDrSelectedDt)
                                                odtSelectedCHK.Rows.Remove(oDrSelected);
                                        }
                                    }
                                    else
                                    {
                                        if (odtSelectedCHK != null && odtSelectedCHK.Rows.Count > 0)
                                        {
                                            // Rows with a zero id share the id value, so SL_NO
                                            // alone tells them apart.
                                            DataRow[] oDrSelectedDt = odtSelectedCHK.Select("CHKL_RULE_DTL_ID=0" + " and SL_NO=" + oDr[0]["SL_NO"].ToString());
                                            foreach (DataRow oDrSelected in oDrSelectedDt)
                                                odtSelectedCHK.Rows.Remove(oDrSelected);
                                        }

                                    }
                                }
                                if (oDtTrigger != null && oDtTrigger.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // Only a NullReferenceException is swallowed here. Any
                                        // other failure reaches the inner catch, which skips the
                                        // row.
                                        oDtTrigger.Rows.Remove(oDr[0]);
                                    }
                                    catch (System.NullReferenceException)
                                    {
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // The renumbering walks oDtTrigger in table order, across all teams and stages and
                // not only the filtered view. For example, old SL_NO 1, 3, 4 become 1, 2, 3.
                oDtTrigger.AcceptChanges();
                int iSlNo = 1;
                for (int iRowCnt = 0; iRowCnt < oDtTrigger.Rows.Count; iRowCnt++)
                {
                    // odtSelectedCHK is renumbered before the trigger row, because the lookup
                    // below needs the row's old SL_NO.
                    if (odtSelectedCHK != null && odtSelectedCHK.Rows.Count > 0)
                    {
                        DataRow[] oDrSelectedDt = odtSelectedCHK.Select("CHKL_RULE_DTL_ID=" + oDtTrigger.Rows[iRowCnt]["CHKL_RULE_DTL_ID"].ToString());
                        if (oDrSelectedDt.Length != 0)
                        {
                            // Once the id matches, every odtSelectedCHK row with the old SL_NO is
                            // renumbered, whatever its id. For example, rows with SL_NO 3 become 2
                            // when the trigger row at old 3 is now second.
                            DataRow[] oDrSelectedDt1 = odtSelectedCHK.Select("SL_NO=" + oDtTrigger.Rows[iRowCnt]["SL_NO"].ToString());
                            if (oDrSelectedDt1.Length != 0)
                            {
                                foreach (DataRow oDrSelected in oDrSelectedDt1)
                                    oDrSelected["SL_NO"] = iSlNo;
                            }
                        }
                    }

                    oDtTrigger.Rows[iRowCnt]["SL_NO"] = iSlNo;
                    iSlNo++;
                }
                oDtTrigger.AcceptChanges();


            }
            catch (Exception Ex)
            {
                if (Ex.Message.ToString() != "")
                {
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnRuleRemove_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Chooses the VALUE column editor from the first selected row. Because ColumnEdit is set
        /// on the column, the chosen editor applies to every row in that column until the next
        /// change.
        /// </summary>
        private void gvTriggerRules_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                int[] RowsSelected = new Int32[100];
                RowsSelected = (grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                if (RowsSelected.Length != 0)
                {
                    // A negative first handle is a group row, and the editor is left unchanged.
                    if (RowsSelected[0] < 0)
                        return;
                    DataRow[] oDr1 = new DataRow[(RowsSelected).Length];
                    oDr1[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(RowsSelected[0]);

                    if (oDr1[0] != null)
                    {
                        if (oDr1[0]["PROPERTY_TYPE"].ToString() != "Custom Property")
                        {
                            // For standard properties, FIELD_TYPE 0 to 4 map to string, number,
                            // date, LOV and selection editors. Other values keep the current
                            // editor.
                            if (oDr1[0]["FIELD_TYPE"].ToString() == "0")
                                (gvTriggerRules).Columns["VALUE"].ColumnEdit = rpiTriggerString;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "1")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "2")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "3")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerLov;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "4")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerSelection;
                            // These description checks run after the FIELD_TYPE chain, so the
                            // Origin Type combo and the Number of Revisions editor override the
                            // FIELD_TYPE choice.
                            if (oDr1[0]["DESCRIPTION"].ToString() == "Origin Type")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = ricbTriggerOriginType;
                            if (oDr1[0]["DESCRIPTION"].ToString() == "Number of Revisions")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNoOfRev;

                        }
                        else
                        {
                            // For custom properties, IS_LOV 1 or 2 takes precedence over
                            // FIELD_TYPE. The FIELD_TYPE mapping then differs from the standard
                            // one: 0 and 2 give number, 1 gives string and 3 gives date.
                            if (oDr1[0]["IS_LOV"].ToString() == "1")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnLov;
                            else if (oDr1[0]["IS_LOV"].ToString() == "2")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "0")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "1")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerString;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "2")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                            else if (oDr1[0]["FIELD_TYPE"].ToString() == "3")
                                gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                        }
                    }
                }
            }


            catch (Exception oExp)
            {
                MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "gvTriggerRules_SelectionChanged", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies the chosen origin type into VALUE of the first selected row and into the open
        /// editor's text, so the cell shows the new value at once.
        /// </summary>
        private void ricbTriggerOriginType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                int[] RowsSelected = new Int32[100];
                DevExpress.XtraEditors.ComboBoxEdit cbEdit = (DevExpress.XtraEditors.ComboBoxEdit)sender;
                RowsSelected = (grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                if (RowsSelected.Length != 0)
                {

                    DataRow[] oDr1 = new DataRow[(RowsSelected).Length];
                    oDr1[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(RowsSelected[0]);
                    oDr1[0]["VALUE"] = cbEdit.EditValue;
                    ((Control)gvTriggerRules.ActiveEditor).Text = oDr1[0]["VALUE"].ToString();
                    // Only an "O" status becomes "U". Any other status is left as it is.
                    if (oDr1[0]["ROW_STATUS"].ToString() == "O")
                        oDr1[0]["ROW_STATUS"] = "U";

                }
            }


            catch (Exception oExp)
            {
                MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "ricbTriggerOriginType_SelectedValueChanged ", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Handles a change of operator on the first selected row. It marks the row "U", reapplies
        /// the VALUE editor choice and stores the new OPERATOR_ID.
        /// </summary>
        private void rpiTrigOperator_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.ImageComboBoxEdit Value = (DevExpress.XtraEditors.ImageComboBoxEdit)sender;

                int[] RowsSelected = new Int32[100];

                RowsSelected = (grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                if (RowsSelected.Length != 0)
                {


                    DataRow[] oDr2 = new DataRow[(RowsSelected).Length];
                    oDr2[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(RowsSelected[0]);
                    if (oDr2[0]["ROW_STATUS"].ToString() == "O")
                        oDr2[0]["ROW_STATUS"] = "U";

                    // Same mapping as the selection handler, except that only the Origin Type
                    // description overrides the FIELD_TYPE choice here.
                    if (oDr2[0]["PROPERTY_TYPE"].ToString() != "Custom Property")
                    {
                        if (oDr2[0]["FIELD_TYPE"].ToString() == "0")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerString;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "1")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "2")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "3")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerLov;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "4")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerSelection;
                        if (oDr2[0]["DESCRIPTION"].ToString() == "Origin Type")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = ricbTriggerOriginType;
                        // Convert.ToInt32 of a null EditValue yields 0, so a cleared operator
                        // stores 0.
                        oDr2[0]["OPERATOR_ID"] = Convert.ToInt32(Value.EditValue);
                    }
                    else
                    {
                        if (oDr2[0]["IS_LOV"].ToString() == "1")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnLov;
                        else if (oDr2[0]["IS_LOV"].ToString() == "2")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerBtnWrenchLov;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "0")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "1")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerString;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "2")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerNumber;
                        else if (oDr2[0]["FIELD_TYPE"].ToString() == "3")
                            gvTriggerRules.Columns["VALUE"].ColumnEdit = rpiTriggerDate;
                        oDr2[0]["OPERATOR_ID"] = Convert.ToInt32(Value.EditValue);
                    }
                }
            }


            catch (Exception oExp)
            {
                MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "rpiTrigOperator_SelectedValueChanged", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Fills PROPERTY_VALUE from the LOV search dialog. In the view named gvTriggerCriteria the
        /// row comes from the focused handle; otherwise it comes from the first selected row.
        /// </summary>
        private void rpiTriggerBtnLov_Click(object sender, EventArgs e)
        {
            int iPropId = -1;
            int iCharId = -1;
            DataTable oDtSel = new DataTable();
            DataRow[] oDr = null;
            string sFieldName = string.Empty;
            String sValues = string.Empty;
            // These lines run before the try, so a failure in them is not caught by this method's
            // handler.
            int nDia = Convert.ToInt32((grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle);
            DataRow oDr1 = null;
            int[] RowsSelected = new Int32[100];

            RowsSelected = (grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
            try
            {
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                {
                    oDr1 = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(RowsSelected[0]);
                }
                else
                {
                    oDr1 = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(nDia);
                }
                // Rows without a PROPERTY_ID column are left alone, and the method returns.
                if (oDr1 == null || !oDr1.Table.Columns.Contains("PROPERTY_ID"))
                    return;
                if (oDr1 != null)
                {
                    sFieldName = oDr1["FIELD_NAME"].ToString();
                    // Single quotes are doubled to keep the filter literal valid. For example,
                    // it's becomes 'it''s'.
                    oDr = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + sFieldName.Replace("'", "''") + "'");
                    if (oDr != null && oDr.Length != 0)
                    {
                        iCharId = Int32.Parse(oDr[0]["CHAR_ID"].ToString());
                        iPropId = -1;
                        // The property id is passed as -1, so the search is keyed by the CHAR_ID
                        // found for the field name.
                        CustomProperties.frmSearchLOV frmsearchLov = new frmSearchLOV(ref oTools, iPropId, iCharId, -1, -1, 0, oDtSel, false);
                        frmsearchLov.StartPosition = FormStartPosition.CenterScreen;
                        // The current PROPERTY_VALUE is handed to the dialog, and the dialog is
                        // set to single selection.
                        frmsearchLov.sLOVvalues = oDr1["PROPERTY_VALUE"].ToString();
                        frmsearchLov.bfromPersonalFolderRule = true;
                        frmsearchLov.bDontAllowMultySelect = true;
                        frmsearchLov.ShowDialog();
                        // The dialog result is not checked here. Any rows in coDs are used, and
                        // each LOV_DISPLAY is joined with commas. For example, A and B become
                        // "A,B".
                        if (frmsearchLov.coDs != null && frmsearchLov.coDs.Tables.Count > 0 && frmsearchLov.coDs.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow oDr2 in frmsearchLov.coDs.Tables[0].Rows)
                            {
                                if (sValues == string.Empty)
                                    sValues = oDr2["LOV_DISPLAY"].ToString();
                                else
                                    sValues = sValues + "," + oDr2["LOV_DISPLAY"].ToString();
                            }
                            // The value is written to PROPERTY_VALUE, not VALUE. The active
                            // editor's text is set as well, so the open cell shows the new value.
                            oDr1["PROPERTY_VALUE"] = sValues;
                            ((Control)(grdTriggerRule.FocusedView as ColumnView).ActiveEditor).Text = oDr1["PROPERTY_VALUE"].ToString();

                        }
                    }
                }
            }
            catch (Exception oExp)
            {
                // Errors here are only shown and are not logged.
                MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same row lookup as the plain LOV button, but this one opens the wrench search dialog,
        /// which is keyed by CHAR_ID alone.
        /// </summary>
        private void rpiTriggerBtnWrenchLov_Click(object sender, EventArgs e)
        {
            int iPropId = -1;
            int iCharId = -1;
            DataTable oDtSel = new DataTable();
            DataRow[] oDr = null;
            string sFieldName = string.Empty;
            String sValues = string.Empty;
            int nDia = Convert.ToInt32((grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle);
            DataRow oDr1 = null;
            int[] RowsSelected = new Int32[100];

            RowsSelected = (grdTriggerRule.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
            try
            {
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                {
                    oDr1 = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(RowsSelected[0]);
                }
                else
                {
                    oDr1 = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(nDia);
                }
                if (oDr1 == null || !oDr1.Table.Columns.Contains("PROPERTY_ID"))
                    return;
                if (oDr1 != null)
                {
                    sFieldName = oDr1["FIELD_NAME"].ToString();
                    oDr = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + sFieldName.Replace("'", "''") + "'");
                    if (oDr != null && oDr.Length != 0)
                    {
                        iCharId = Int32.Parse(oDr[0]["CHAR_ID"].ToString());
                        iPropId = -1;
                        CustomProperties.frmSearchWrenchLOV frmsearchLov = new frmSearchWrenchLOV(ref oTools, iPropId, iCharId);
                        frmsearchLov.StartPosition = FormStartPosition.CenterScreen;
                        frmsearchLov.ShowDialog();
                        // Unlike the plain LOV handler, this one writes the selected value only
                        // when the dialog closes with OK.
                        if (frmsearchLov.DialogResult == DialogResult.OK)
                        {
                            if (oDr1 != null)
                            {
                                oDr1["PROPERTY_VALUE"] = frmsearchLov.sSelectedValue;
                                ((Control)(grdTriggerRule.FocusedView as ColumnView).ActiveEditor).Text = oDr1["PROPERTY_VALUE"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception oExp)
            {
                // Errors here are only shown and are not logged.
                MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
