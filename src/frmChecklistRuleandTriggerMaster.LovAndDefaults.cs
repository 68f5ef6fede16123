/*
 * Loads the custom characteristics that can serve as rule criteria, sets up the grid cell editors
 * for the rule criteria grid and the trigger grid, and handles the edits made through those
 * editors. FillCustomProp stores its query result in the oDsCustomProp field. The two LOV button
 * handlers later look up a row's FIELD_NAME in that dataset to find the CHAR_ID they pass to a
 * search dialog, so FillCustomProp must run before either button is clicked. LoadRuleDefaults
 * attaches the event handlers to the repository editors, and each call adds another subscription,
 * so it is meant to run once. Most handlers act on the first selected row of the focused view and
 * change ROW_STATUS "O" to "U", so the save logic can tell which rows were edited.
 */
using CustomProperties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using Expression;
using Nucleus.Web;
using Services;
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WrenchBlog;
using Nucleus_GateWay;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        #region Fill Custom Property
        //This function will get the Custom Property to Dataset
        //Input:None
        //Output:Returns 1 when data was read, 0 when none was found, -1 on failure
        /// <summary>
        /// This function will get the Custom Property to Dataset
        /// </summary>
        ///<returns>
        /// Returns 1 when data was read, 0 when none was found, -1 on failure
        ///</returns>
        private int FillCustomProp()
        {
            // The single element carries the query text handed to oTools.GetData below, and it is
            // cleared in the finally block.
            string[] sColNames = new string[1];
            int iResult = -1;
            string sCompleteMessage = string.Empty;
            int iReturn = -1;
            // The field is replaced with a fresh dataset on every call. The LOV handlers read its
            // first table, so a failed reload leaves them whatever GetData put here, possibly
            // nothing.
            oDsCustomProp = new DataSet();
            DataTable dtCustomProp = new DataTable();
            string strDisplayMessage = string.Empty;
            try
            {
                // The two halves of the UNION follow the same join chain from characteristic to
                // class to object-type link. The first half keeps links with OBJ_TYPE 0 whose
                // genealogy key appears in DP_LEVEL_DOC and is not the PARENT_GENO_KEY of any
                // OBJECT=0 genealogy row. The second half does the same for OBJ_TYPE 1 with
                // DP_LEVEL_TASK and OBJECT=1. UNION removes rows repeated across both halves, and
                // the outer ORDER BY groups the rows by OBJ_TYPE, then by char_name.
                sColNames[0] = @"*,    SELECT *
                                        FROM
                                          (SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID,
                                                           CUSTOM_CHAR_MSTR.DATA_TYPE,
                                                           CUSTOM_CHAR_MSTR.CHAR_NAME,
                                                           COT.FIELD_NAME,
                                                           CUSTOM_CHAR_MSTR.TABLE_ID,
                                                           CUSTOM_CHAR_MSTR.LOV_TYPE,
                                                           CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID,
                                                           CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                           FROM CUSTOM_CHAR_MSTR
                                           INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID
                                           INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID
                                           INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = CUSTOM_OBJ_TYPE_CLASS_LINK.FIELD_OBJECT_TYPE
                                           WHERE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID IN
                                               (SELECT DISTINCT G.GeNO_KEY
                                                FROM GENEALOGY G
                                                INNER JOIN DP_LEVEL_DOC D ON G.GENO_KEY=D.GENO_KEY
                                                WHERE G.GENO_KEY NOT IN
                                                    (SELECT PARENT_GENO_KEY
                                                     FROM GENEALOGY
                                                     WHERE OBJECT=0 ))
                                             AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=0
                                           UNION SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID,
                                                                 CUSTOM_CHAR_MSTR.DATA_TYPE,
                                                                 CUSTOM_CHAR_MSTR.CHAR_NAME,
                                                                 COT.FIELD_NAME,
                                                                 CUSTOM_CHAR_MSTR.TABLE_ID,
                                                                 CUSTOM_CHAR_MSTR.LOV_TYPE,
                                                                 CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID,
                                                                 CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE
                                           FROM CUSTOM_CHAR_MSTR
                                           INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID
                                           INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID
                                           INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = CUSTOM_OBJ_TYPE_CLASS_LINK.FIELD_OBJECT_TYPE
                                           WHERE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID IN
                                               (SELECT DISTINCT G.GeNO_KEY
                                                FROM GENEALOGY G
                                                INNER JOIN DP_LEVEL_TASK D ON G.GENO_KEY=D.GENO_KEY
                                                WHERE G.GENO_KEY NOT IN
                                                    (SELECT PARENT_GENO_KEY
                                                     FROM GENEALOGY
                                                     WHERE OBJECT=1))
                                             AND CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=1 ) a
                                        ORDER BY OBJ_TYPE,
                                                 char_name";

                #region Execute Query
                // GetData fills oDsCustomProp through the ref parameter and reports problems in
                // strDisplayMessage. A negative return code means the read failed.
                iReturn = oTools.GetData(oTools.Native, sColNames, ref oDsCustomProp, ref strDisplayMessage);

                // Turning a failure into an exception sends control to the catch block, which
                // shows the message and makes the method return -1.
                if (iReturn < 0)
                    throw new Exception(strDisplayMessage);

                // An empty first table yields 0 whatever GetData returned. Traced cases: return 1
                // with five rows gives 1, and return 1 with an empty table gives 0. Any other
                // non-negative code with rows present leaves iResult at its initial -1.
                if (oDsCustomProp != null && oDsCustomProp.Tables.Count > 0 && oDsCustomProp.Tables[0].Rows.Count == 0)
                {
                    iResult = 0;
                }
                else if (iReturn == 1)
                {
                    iResult = 1;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The message box appears only for a non-empty message, so a failure whose display
                // message is empty returns -1 without telling the user.
                iResult = -1;
                if (ex.Message != string.Empty)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                sColNames = null;
            }
            return iResult;
        }
        #endregion Fill Custom Property
        #region LOV
        /// <summary>
        /// Click Event For Custom Property LOV
        /// </summary>
        private void rpiBtnLov_Click(object sender, EventArgs e)
        {
            // Propvalue stays -1 and is passed unchanged as the second argument of the search
            // dialog's constructor.
            int Propvalue = -1;
            int ichar = -1;
            DataTable dtPropValue = new DataTable();
            DataRow[] drCharName = null;
            string sCharName = string.Empty;
            string sSelectedvalue = string.Empty;
            int iCount = 0;
            try
            {
                int[] iSelRowHandle = new int[100];
                // Only the criteria view named gvCritriea is handled. A click while any other view
                // of grdRules has focus does nothing.
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    return;
                DataRow drVal = null;
                // A row whose table has no PROPERTY_ID column is not a criteria row, so the
                // handler stops there. A null row falls through and is skipped by the later null
                // checks.
                int rowHandle = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
                drVal = (grdRules.FocusedView as ColumnView).GetDataRow(rowHandle);
                if (drVal != null)
                {
                    if (!drVal.Table.Columns.Contains("PROPERTY_ID"))
                    {
                        return;
                    }
                }

                // The view name was already confirmed as gvCritriea above, so drVal is read again
                // from the focused row handle rather than from the selection array.
                iSelRowHandle = Array.ConvertAll((grdRules.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    drVal = (grdRules.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                else
                    drVal = (grdRules.FocusedView as ColumnView).GetDataRow(rowHandle);
                if (drVal != null)
                {
                    if (!drVal.Table.Columns.Contains("PROPERTY_ID"))
                    {
                        return;
                    }
                }
                if (drVal != null)
                {
                    // FIELD_NAME links the grid row to a characteristic in oDsCustomProp. The
                    // first matching row supplies the CHAR_ID, and with no match the handler ends
                    // without opening a dialog.
                    sCharName = drVal["FIELD_NAME"].ToString();
                    drCharName = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + sCharName + "'");
                    if (drCharName != null && drCharName.Length > 0)
                    {
                        // A CHAR_ID that does not parse as an integer raises an exception here,
                        // which the catch block shows to the user.
                        ichar = int.Parse(drCharName[0]["CHAR_ID"].ToString());
                        Propvalue = -1;
                        // The dialog receives the cell's current PROPERTY_VALUE in sLOVvalues and
                        // has multi-select turned off. The selection is read back from its coDs
                        // dataset after ShowDialog returns.
                        frmSearchLOV fs = new frmSearchLOV(ref oTools, Propvalue, ichar, -1, -1, 0, dtPropValue, false);
                        fs.StartPosition = FormStartPosition.CenterScreen;
                        fs.sLOVvalues = drVal["PROPERTY_VALUE"].ToString();
                        fs.bfromPersonalFolderRule = true;
                        fs.bDontAllowMultySelect = true;
                        fs.ShowDialog();
                        // The LOV_DISPLAY values of the returned rows are joined with commas. For
                        // example, rows "Red" and "Blue" produce "Red,Blue". If no rows come back,
                        // the cell keeps its old value.
                        if (fs.coDs != null && fs.coDs.Tables.Count > 0 && fs.coDs.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drtemp in fs.coDs.Tables[0].Rows)
                            {
                                if (sSelectedvalue == string.Empty)
                                    sSelectedvalue = drtemp["LOV_DISPLAY"].ToString();
                                else
                                    sSelectedvalue = sSelectedvalue + "," + drtemp["LOV_DISPLAY"];
                            }
                            // The value is written both to the data row and to the open cell
                            // editor. Setting the editor text keeps the visible cell in step with
                            // the row while it is still being edited.
                            drVal["PROPERTY_VALUE"] = sSelectedvalue;
                            gvCritriea.ActiveEditor.Text = drVal["PROPERTY_VALUE"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Resolves the characteristic the same way as rpiBtnLov_Click, with the same view, column
        /// and FIELD_NAME checks, but opens frmSearchWrenchLOV. That dialog returns a single value
        /// in sSelectedValue instead of a dataset of rows.
        /// </summary>
        private void rpiBtnWrenchLov_Click(object sender, EventArgs e)
        {
            int Propvalue = -1;
            int ichar = -1;
            DataTable dtPropValue = new DataTable();
            DataRow[] drCharName = null;
            string sCharName = string.Empty;
            string sSelectedwrenchvalue = string.Empty;
            try
            {
                int[] iSelRowHandle = new int[100];
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    return;
                DataRow drVal = null;
                int rowHandle = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
                drVal = (grdRules.FocusedView as ColumnView).GetDataRow(rowHandle);
                if (drVal != null)
                {
                    if (!drVal.Table.Columns.Contains("PROPERTY_ID"))
                    {
                        return;
                    }
                }

                iSelRowHandle = Array.ConvertAll((grdRules.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    drVal = (grdRules.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                else
                    drVal = (grdRules.FocusedView as ColumnView).GetDataRow(rowHandle);
                if (drVal != null)
                {
                    if (!drVal.Table.Columns.Contains("PROPERTY_ID"))
                    {
                        return;
                    }
                }
                if (drVal != null)
                {
                    sCharName = drVal["FIELD_NAME"].ToString();
                    drCharName = oDsCustomProp.Tables[0].Select("FIELD_NAME = '" + sCharName + "'");
                    if (drCharName != null && drCharName.Length > 0)
                    {
                        ichar = int.Parse(drCharName[0]["CHAR_ID"].ToString());
                        Propvalue = -1;
                        // Only the credentials holder, Propvalue and the CHAR_ID are passed here.
                        // The current cell value is not handed to this dialog.
                        frmSearchWrenchLOV fswrench = new frmSearchWrenchLOV(ref oTools, Propvalue, ichar);
                        fswrench.StartPosition = FormStartPosition.CenterScreen;
                        fswrench.ShowDialog();
                        // Closing the dialog with any result other than OK leaves PROPERTY_VALUE
                        // unchanged.
                        if (fswrench.DialogResult == DialogResult.OK)
                        {
                            if (drVal != null)
                            {
                                // The dialog's value replaces the whole cell value rather than
                                // being appended, and it is echoed to the active editor just like
                                // the plain LOV.
                                drVal["PROPERTY_VALUE"] = fswrench.sSelectedValue;
                                gvCritriea.ActiveEditor.Text = drVal["PROPERTY_VALUE"].ToString();
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }
        #endregion LOV
        #region LoadDefaults
        /// <summary>
        /// Sets up each repository editor used by the two grids, with the criteria-grid editors
        /// first and their trigger-grid counterparts after them, and attaches their event handlers.
        /// Every handler is added with +=, so calling this method again would make each event fire
        /// its handler twice.
        /// </summary>
        private void LoadRuleDefaults()
        {
            string[] coolist = new string[2];
            string strStatus = string.Empty;
            string sOriginType = string.Empty;
            #region Try Block
            try
            {
                #region Set defauls for LOV
                // HideTextEditor together with ReadOnly stops the user from typing in the cell.
                // The value can change only through the button handler, which writes
                // PROPERTY_VALUE itself.
                rpiBtnLov.AutoHeight = false;
                rpiBtnLov.Name = "LOV";
                rpiBtnLov.TextEditStyle = TextEditStyles.HideTextEditor;
                rpiBtnLov.ReadOnly = true;
                rpiBtnLov.ButtonClick += new ButtonPressedEventHandler(rpiBtnLov_Click);
                #endregion Set defauls for LOV

                #region Set defauls for LOV
                rpiBtnWrenchLov.AutoHeight = false;
                rpiBtnWrenchLov.Name = "WRENCHLOV";
                rpiBtnWrenchLov.TextEditStyle = TextEditStyles.HideTextEditor;
                rpiBtnWrenchLov.ReadOnly = true;
                rpiBtnWrenchLov.ButtonClick += new ButtonPressedEventHandler(rpiBtnWrenchLov_Click);
                #endregion Set defauls for WRENCH LOV

                #region Set defauls for Date
                rpiDate.AutoHeight = false;
                rpiDate.Name = "rpiDate";
                // "d" is the short date pattern. The later FormatType assignment is the one that
                // takes effect, so the format is applied as DateTime.
                rpiDate.DisplayFormat.FormatString = "d";
                rpiDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                // Clicking the date button marks the row as edited through rpiDate_ButtonClick.
                // Parsing typed text goes through the ParseEditValue handler.
                rpiDate.ButtonClick += new ButtonPressedEventHandler(rpiDate_ButtonClick);
                rpiDate.ParseEditValue += new ConvertEditValueEventHandler(rpiDate_ParseEditValue);
                #endregion Set defauls for Date
                #region Set defauls for Text Column
                rpiString.AutoHeight = false;
                rpiString.Name = "rpiString";
                rpiString.EditValueChanged += new EventHandler(rpiString_EditValueChanged);
                #endregion Set defauls for Text Column
                #region Set defauls for Number Column
                // Number cells accept values from -99999 to 99999.
                rpiNumber.MaxValue = 99999;
                rpiNumber.MinValue = -99999;
                rpiNumber.EditValueChanged += new EventHandler(rpiNumber_EditValueChanged);
                #endregion Set defauls for Number Column

                #region Set defauls for Select Column
                rpiSelection.AutoHeight = false;
                rpiSelection.Name = "rpiSelection";
                rpiSelection.TextEditStyle = TextEditStyles.HideTextEditor;
                rpiSelection.ReadOnly = true;
                rpiSelection.ButtonClick += new ButtonPressedEventHandler(rpiSelection_Click);
                #endregion Set defauls for Select Column

                #region Set default for Status
                ricbStatus.AutoHeight = false;
                // The status combo offers these three fixed strings and is read-only, so none can
                // be chosen or typed in the cell itself.
                ricbStatus.Items.AddRange(new object[] { "Obsolete", "Released", "Work In Progress" });
                ricbStatus.Name = "ricbStatus";
                ricbStatus.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                ricbStatus.ReadOnly = true;
                #endregion Set default for Status

                #region Set default for Origin Type
                ricbOriginType.AutoHeight = false;
                // The text box is hidden but ReadOnly is false, so a value can only be picked from
                // these four items. Each pick reaches ricbOriginType_SelectedValueChanged, which
                // writes it into the row.
                ricbOriginType.Items.AddRange(new object[] { "Customer", "Vendor", "Other Unit", "Internal" });
                ricbOriginType.Name = "ricbOriginType";
                ricbOriginType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                ricbOriginType.ReadOnly = false;
                ricbOriginType.SelectedValueChanged += new EventHandler(ricbOriginType_SelectedValueChanged);
                #endregion Set default for Origin Type

                #region Set defauls for Trigger LOV
                rpiTriggerBtnLov.AutoHeight = false;
                rpiTriggerBtnLov.Name = "rpiTriggerBtnLov";
                rpiTriggerBtnLov.TextEditStyle = TextEditStyles.HideTextEditor;
                // The trigger-grid editors repeat the criteria-grid setup but attach their own
                // handlers. Their edits therefore go through the trigger-specific methods rather
                // than the ones that work on grdRules.
                rpiTriggerBtnLov.ReadOnly = true;
                rpiTriggerBtnLov.ButtonClick += new ButtonPressedEventHandler(rpiTriggerBtnLov_Click);
                #endregion Set defauls for LOV

                #region Set defauls for Trigger LOV
                rpiTriggerBtnWrenchLov.AutoHeight = false;
                rpiTriggerBtnWrenchLov.Name = "rpiTriggerBtnWrenchLov";
                rpiTriggerBtnWrenchLov.TextEditStyle = TextEditStyles.HideTextEditor;
                rpiTriggerBtnWrenchLov.ReadOnly = true;
                rpiTriggerBtnWrenchLov.ButtonClick += new ButtonPressedEventHandler(rpiTriggerBtnWrenchLov_Click);
                #endregion Set defauls for WRENCH LOV

                #region Set defauls for Trigger Date
                rpiTriggerDate.AutoHeight = false;
                rpiTriggerDate.Name = "rpiTriggerDate";
                rpiTriggerDate.DisplayFormat.FormatString = "d";
                rpiTriggerDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiTriggerDate.ButtonClick += new ButtonPressedEventHandler(rpiTriggerDate_ButtonClick);
                rpiTriggerDate.ParseEditValue += new ConvertEditValueEventHandler(rpiTriggerDate_ParseEditValue);
                rpiTriggerDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                #endregion Set defauls for Trigger Date
                #region Set defauls for Trigger No.Of.Revision
                rpiTriggerNoOfRev.AutoHeight = false;
                // The regular expression accepts whole numbers from 1 to 255 with no leading zero.
                // The five branches cover 1–9, 10–99, 100–199, 200–249 and 250–255. For example,
                // "7", "42" and "255" pass, while "0", "07" and "256" are rejected.
                rpiTriggerNoOfRev.Mask.MaskType = MaskType.RegEx;
                rpiTriggerNoOfRev.Mask.EditMask = "[1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5]";
                // Strong auto-complete fills in the mask while typing, and IgnoreMaskBlank lets
                // the user leave the cell empty without a mask error.
                rpiTriggerNoOfRev.Mask.AutoComplete = AutoCompleteType.Strong;
                rpiTriggerNoOfRev.Mask.IgnoreMaskBlank = true;
                rpiTriggerNoOfRev.EditValueChanged += new EventHandler(rpiTriggerNoOfRev_EditValueChanged);
                #endregion Set defauls for Trigger No.Of.Revision
                #region Set defauls for Trigger Text Column
                rpiTriggerString.AutoHeight = false;
                rpiTriggerString.Name = "rpiTriggerString";
                rpiTriggerString.EditValueChanged += new EventHandler(rpiTriggerString_EditValueChanged);
                #endregion Set defauls for Trigger Text Column
                #region Set defauls for Trigger Number Column
                // The trigger number cells use the same -99999 to 99999 range as the criteria
                // number cells.
                rpiTriggerNumber.MaxValue = 99999;
                rpiTriggerNumber.MinValue = -99999;
                rpiTriggerNumber.EditValueChanged += new EventHandler(rpiTriggerNumber_EditValueChanged);
                #endregion Set defauls for Trigger Number Column
                #region Set defauls for Trigger Select Column
                rpiTriggerSelection.AutoHeight = false;
                rpiTriggerSelection.Name = "rpiTriggerSelection";
                rpiTriggerSelection.TextEditStyle = TextEditStyles.HideTextEditor;
                rpiTriggerSelection.ReadOnly = true;
                rpiTriggerSelection.ButtonClick += new ButtonPressedEventHandler(rpiTriggerSelection_Click);
                #endregion Set defauls for Trigger Select Column

                #region Set default for Trigger Status
                ricbTriggerStatus.AutoHeight = false;
                ricbTriggerStatus.Items.AddRange(new object[] { "Obsolete", "Released", "Work In Progress" });
                ricbTriggerStatus.Name = "ricbTriggerStatus";
                ricbTriggerStatus.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                ricbTriggerStatus.ReadOnly = true;
                #endregion Set default for Trigger Status

                #region Set default for Trigger Origin Type
                ricbTriggerOriginType.AutoHeight = false;
                ricbTriggerOriginType.Items.AddRange(new object[] { "Customer", "Vendor", "Other Unit", "Internal" });
                ricbTriggerOriginType.Name = "ricbTriggerOriginType";
                ricbTriggerOriginType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                ricbTriggerOriginType.ReadOnly = false;
                ricbTriggerOriginType.SelectedValueChanged += new EventHandler(ricbTriggerOriginType_SelectedValueChanged);
                #endregion Set default for OriginT Trigger ype
            }
            #endregion Try Block
            #region Catch Block
            catch (Exception ex)
            {
                // The error is shown first and then logged. Any failure while logging is swallowed
                // so that it cannot raise a second error from the handler.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadRuleDefaults() ", this.Name, "Masters");
                }
                catch { }
            }
            #endregion Catch Block
            #region Finally Block
            finally
            {
                coolist = null;
            }
            #endregion Finally Block

        }
        /// <summary>
        /// Copies the chosen origin type from the combo into the VALUE column of the first selected
        /// row of the focused grdRules view. It mirrors the value into the criteria grid's active
        /// editor and flags an unchanged row as updated.
        /// </summary>
        private void ricbOriginType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.ComboBoxEdit cmbEdit = (DevExpress.XtraEditors.ComboBoxEdit)sender;
                int[] iSelRowHandle = new int[100];
                // The selection order decides which row is written. Only element 0 of drG is
                // filled and used, so with several rows selected only the first one changes.
                iSelRowHandle = Array.ConvertAll((grdRules.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (iSelRowHandle.Length > 0)
                {
                    DataRow[] drG = new DataRow[iSelRowHandle.Length];
                    drG[0] = (grdRules.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                    drG[0]["VALUE"] = cmbEdit.EditValue;
                    gvCritriea.ActiveEditor.Text = drG[0]["VALUE"].ToString();
                    // Only rows with status "O" become "U". A row with any other status keeps it,
                    // so a status set elsewhere is not overwritten by this edit.
                    if (drG[0]["ROW_STATUS"].ToString() == "O")
                        drG[0]["ROW_STATUS"] = "U";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ricbOriginType_SelectedValueChanged ", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Changes no cell value. It only flags the first selected criteria row as updated when its
        /// date button is clicked, and any exception is dropped silently by returning.
        /// </summary>
        private void rpiDate_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                int[] iSelRowHandle = new int[100];
                iSelRowHandle = Array.ConvertAll((grdRules.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (iSelRowHandle.Length > 0)
                {
                    DataRow[] drG = new DataRow[iSelRowHandle.Length];
                    drG[0] = (grdRules.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                    // GetDataRow gives null for a handle with no underlying data row, and such
                    // rows are skipped.
                    if (drG[0] != null)
                    {
                        if (drG[0]["ROW_STATUS"].ToString() == "O")
                            drG[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Works like rpiDate_ButtonClick, but reads the selection from the focused view of
        /// grdTriggerRule instead of grdRules.
        /// </summary>
        private void rpiTriggerDate_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                int[] iSelRowHandle = new int[100];
                iSelRowHandle = Array.ConvertAll((grdTriggerRule.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (iSelRowHandle.Length > 0)
                {
                    DataRow[] drG = new DataRow[iSelRowHandle.Length];
                    drG[0] = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                    if (drG[0] != null)
                    {
                        if (drG[0]["ROW_STATUS"].ToString() == "O")
                            drG[0]["ROW_STATUS"] = "U";
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// After an operator is chosen, this picks the cell editor for the PROPERTY_VALUE column
        /// from the row's type codes and stores the operator in the row. ColumnEdit belongs to the
        /// column, so the chosen editor applies to every row of gvCritriea until another choice
        /// replaces it. A code that matches no branch leaves the previous editor in place.
        /// </summary>
        private void rpiOperator_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                object obj = sender;
                DevExpress.XtraEditors.ImageComboBoxEdit cmbEdit = (DevExpress.XtraEditors.ImageComboBoxEdit)sender;

                int[] iSelRowHandle = new int[100];
                iSelRowHandle = Array.ConvertAll((grdRules.FocusedView as ColumnView).GetSelectedRows(), element => (int)element);
                if (iSelRowHandle.Length > 0)
                {
                    DataRow[] drG = new DataRow[iSelRowHandle.Length];
                    drG[0] = (grdRules.FocusedView as ColumnView).GetDataRow(iSelRowHandle[0]);
                    // The two branches read FIELD_TYPE codes differently. When PROPERTY_TYPE is 1,
                    // code 0 means text and 1 means number. Otherwise 0 and 2 both give the number
                    // editor, 1 gives text, and 3 gives date.
                    if (oTools.ConvertToInt(drG[0]["PROPERTY_TYPE"].ToString()) == 1)
                    {
                        // PROPERTY_TYPE 1 codes: 0 text, 1 number, 2 date, 3 rpiLov, 4 selection
                        // button.
                        if (drG[0]["FIELD_TYPE"].ToString() == "0")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "1")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "2")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "3")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiLov;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "4")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiSelection;

                        // Convert.ToInt32 throws if the combo holds something that cannot convert
                        // to an integer, and that exception is shown by the catch block. For
                        // PROPERTY_TYPE 1 the operator goes into CONDITION1.
                        drG[0]["CONDITION1"] = Convert.ToInt32(cmbEdit.EditValue);
                    }
                    else
                    {
                        // IS_LOV is checked before FIELD_TYPE. For example, a row with IS_LOV "2"
                        // and FIELD_TYPE "3" gets the wrench LOV button rather than the date
                        // editor.
                        if (drG[0]["IS_LOV"].ToString() == "1")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnLov;
                        else if (drG[0]["IS_LOV"].ToString() == "2")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiBtnWrenchLov;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "0")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "1")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiString;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "2")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiNumber;
                        else if (drG[0]["FIELD_TYPE"].ToString() == "3")
                            gvCritriea.Columns["PROPERTY_VALUE"].ColumnEdit = rpiDate;
                        // For every other property type the operator goes into OPERATOR_ID. For
                        // example, a row with PROPERTY_TYPE 2, IS_LOV "0" and FIELD_TYPE "3" gets
                        // rpiDate and has the combo value stored in OPERATOR_ID.
                        drG[0]["OPERATOR_ID"] = Convert.ToInt32(cmbEdit.EditValue);
                    }
                    // The status flag is changed after the operator is stored, so an exception
                    // during conversion leaves the row's ROW_STATUS untouched.
                    if (drG[0]["ROW_STATUS"].ToString() == "O")
                        drG[0]["ROW_STATUS"] = "U";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiOperator_SelectedValueChanged", this.Name, "Masters");
                }
                catch { }
            }
        }
        #endregion LoadDefaults

    }
}
