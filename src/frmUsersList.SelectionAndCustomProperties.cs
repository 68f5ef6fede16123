/*
 * Handles row selection, toolbar rights and custom-property columns for the user list grid. When
 * rows are selected, SelectMultipleUsers builds quoted login and user name lists into shared
 * fields. It then enables toolbar items from the Add and Edit rights that WSecurity reports for
 * the logged-in user. The calendar menu item sets CALENDAR_ID for every selected login in one
 * statement built by GetSelectedLoginNameList. ReadCustumChar reads the custom characteristics for
 * object type 20 into column objects held in grdlstcl, plus field-list and join text, and
 * RemoveCustumCharColumns takes those columns off the grid. The LOV editor buttons run
 * SelectCustomCharLOV, which filters cached LOV values, opens a picker, writes the choice back and
 * then applies the dependency rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Shared;
using WSecurity;
using WMsg;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using NucleusErrHandler;
using WrenchBlog;


namespace Masters
{
    public partial class frmUsersList : Form
    {
       
        #region Variables
        #endregion

        #region ToolstripEvents
        #endregion

        #region Grid Events
        #endregion

        #region Business Logic.
        private void SelectMultipleUsers()
        {
            int iErr;
            string sErr = "";

            try
            {



                // The grid is refreshed before the selection is read, so SelectedRowsCount matches
                // the data now shown.
                gvUserMaster.RefreshData();
                // The lists are rebuilt only when rows are selected and bflag is true; otherwise
                // sDetails and sUsername keep whatever values they held before.
                if (gvUserMaster.SelectedRowsCount > 0)
                {
                    if (bflag == true)
                    {
                        // The shared fields are reset before appending, and iSField is set to -1.
                        sDetails = string.Empty;
                        sUsername = string.Empty;
                        iSField = -1;
                        try
                        {


                            // Row handles come from the grid control's focused view cast to
                            // GridView, while the loop bound below comes from gvUserMaster; any
                            // exception in this block goes to the empty catch, leaving the lists
                            // as far as they were built.
                            int[] iIndex = ((gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows());

                            int p;

                            // Each name is followed by "',N'", so a list of SQL string literals
                            // builds up: for logins ann and bob the text becomes
                            // "'ann',N'bob',N'". Single quotes in login names are doubled; user
                            // names are appended as they stand.
                            sDetails += "'";
                            sUsername += "'";
                            for (p = 0; p < gvUserMaster.SelectedRowsCount; p++)
                            {
                               
                                    sDetails += (gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(iIndex[p])["LOGIN_NAME"].ToString().Replace("'", "''") + "',N'"; ;
                                    sUsername += (gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(iIndex[p])["USER_NAME"].ToString() + "',N'"; ;
                               
                            }
                            // The last three characters ",N'" are cut, so the example becomes
                            // "'ann',N'bob'".
                            sDetails = sDetails.Substring(0, sDetails.Length - 3);
                            sUsername = sUsername.Substring(0, sUsername.Length - 3); ;
                            // These buttons are disabled here, but every rights branch below
                            // assigns these same four buttons again, so their final state is set
                            // by the user's rights.
                            btnNew.Enabled = false;
                            btnEdit.Enabled = false;
                            tsUpdatepwd.Enabled = false;
                            btnDisableUser.Enabled = false;

                        }
                        catch
                        {
                        }
                    }
                }
                WSecurity.Tools oSecTools = new WSecurity.Tools(ref oTools);
                DataTable dt = new DataTable();
                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);

                // Edit access on UMS object 88 is checked for the logged-in login name; a false
                // result sets iEditRight to 0, otherwise 1.
                if (!oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.UMS, 88, oTools.LoginName, CSecurity.SecurityAccess.Edit, ref sErr))
                {
                    iEditRight = 0;

                }
                else
                    iEditRight = 1;

                // The same check for Add access sets iAddRight to 0 or 1.
                if (!oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.UMS, 88, oTools.LoginName, CSecurity.SecurityAccess.Add, ref sErr))
                {

                    iAddRight = 0;
                }
                else
                    iAddRight = 1;


                
                // Each combination of the two 0/1 flags sets the buttons and returns. With neither
                // right, the four main buttons and the import drop-down are disabled.
                if (iAddRight == 0 && iEditRight == 0)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    tsUpdatepwd.Enabled = false;
                    btnDisableUser.Enabled = false;
                    return;
                }
                else if (iAddRight == 1 && iEditRight == 1)
                {
                    // With both rights, the four main buttons are enabled and the import menu
                    // items are left as they were.
                    btnNew.Enabled = true;
                    btnEdit.Enabled = true;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = true;
                    return;
                }
                else if (iAddRight == 1 && iEditRight == 1)
                {
                    btnNew.Enabled = true;
                    btnEdit.Enabled = true;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = true;
                    return;
                }

                else if (iAddRight == 0 && iEditRight == 1)
                {
                    // Edit right only: adding users and the Excel, Active Directory and template
                    // imports are disabled; editing, password update, disabling, bulk update and
                    // both exports stay enabled.
                    btnNew.Enabled = false;
                    btnEdit.Enabled = true;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = true;
                    tsdImportUsers.Enabled = true;
                    tsmExcel.Enabled = false;
                    tsmActiveDirectory.Enabled = false;
                    tsmGenerateTemplate.Enabled = false;
                    tsmExportFormatedExcel.Enabled = true;
                    tsmExcelBulkUpdate.Enabled = true;
                    tsmExportUnformatedExcel.Enabled = true;
                    return;
                }
                else if (iAddRight == 1 && iEditRight == 0)
                {
                    // Add right only: adding and the import items are enabled, editing, disabling
                    // and bulk update are disabled, and password update stays enabled.
                    btnNew.Enabled = true;
                    btnEdit.Enabled = false;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = false;
                    tsdImportUsers.Enabled = true;
                    tsmExcel.Enabled = true;
                    tsmActiveDirectory.Enabled = true;
                    tsmGenerateTemplate.Enabled = true;
                    tsmExportFormatedExcel.Enabled = true;
                    tsmExcelBulkUpdate.Enabled = false;
                    tsmExportUnformatedExcel.Enabled = true;
                    return;
                }
                else if (iAddRight == 0 && iEditRight == 1)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = true;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = true;
                    tsdImportUsers.Enabled = true;
                    tsmExcel.Enabled = false;
                    tsmActiveDirectory.Enabled = false;
                    tsmGenerateTemplate.Enabled = false;
                    tsmExportFormatedExcel.Enabled = true;
                    tsmExcelBulkUpdate.Enabled = true;
                    tsmExportUnformatedExcel.Enabled = true;
                    return;

                }
                else if (iAddRight == 1 && iEditRight == 0)
                {
                    btnNew.Enabled = true;
                    btnEdit.Enabled = false;
                    tsUpdatepwd.Enabled = true;
                    btnDisableUser.Enabled = false;
                    tsdImportUsers.Enabled = true;
                    tsmExcel.Enabled = true;
                    tsmActiveDirectory.Enabled = true;
                    tsmGenerateTemplate.Enabled = true;
                    tsmExportFormatedExcel.Enabled = true;
                    tsmExcelBulkUpdate.Enabled = false;
                    tsmExportUnformatedExcel.Enabled = true;
                    return;
                }
                else if (iAddRight == 0 && iEditRight == 0)
                {
                    btnNew.Enabled = false;
                    btnEdit.Enabled = false;
                    tsUpdatepwd.Enabled = false;
                    btnDisableUser.Enabled = false;
                    tsdImportUsers.Enabled = false;
                    return;
                }



            }
            catch (Exception ex)
            {
                // Any error is shown as a warning and then logged; a failure while logging is
                // ignored.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }
            }

        }
        /// <summary>
        /// Lets the user pick a calendar in a dialog, then writes its id to CALENDAR_ID for every
        /// selected login in one UPDATE.
        /// </summary>
        private void assignCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int iErr = -1;
                string sErr = "";

                string[] strSQL = new string[1];
                string[] strValues = new string[1];
                Utilities.frmCalendarUserList obj = new Utilities.frmCalendarUserList(ref oTools);
                obj.StartPosition = FormStartPosition.CenterScreen;
                obj.ShowDialog();
                // An empty calendar name or an id of -1 is treated as no choice, and the method
                // returns without updating anything.
                if (obj.Calendername != string.Empty && obj.CalenderId != -1)
                {
                    Calenderid = obj.CalenderId.ToString();
                }
                else
                {
                    return;
                }

                // With two selected logins this gives "N'ann',N'bob'" for the IN clause; with one
                // it gives "N'ann'" for the equality test.
                string sLoginNames = GetSelectedLoginNameList();
                if (gvUserMaster.SelectedRowsCount > 1)
                {
                    strSQL[0] = "UPDATE USER_MSTR SET CALENDAR_ID=" + Calenderid + " WHERE LOGIN_NAME IN (" + sLoginNames + ")";
                }
                else if (gvUserMaster.SelectedRowsCount == 1)
                {
                    strSQL[0] = "UPDATE USER_MSTR SET CALENDAR_ID=" + Calenderid + " WHERE LOGIN_NAME =" + sLoginNames;
                }

                // Any return value other than 1 counts as failure, and the error text is shown; on
                // success message M_454 is shown.
                iErr = oTools.ExecuteSQL(oTools.Native, strSQL, ref strValues, ref sErr);
                if (iErr != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                { MessageBox.Show(MsgManager.GetMessage("M_454"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged, with no message to the user.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }

            }
        }
        /// <summary>
        /// Builds a comma-separated list of N-prefixed, quote-doubled login literals from the
        /// selected rows. Handles with no data row are skipped, and an empty selection returns an
        /// empty string.
        /// </summary>
        private string GetSelectedLoginNameList()
        {
            List<string> lstNames = new List<string>();
            foreach (int iRow in gvUserMaster.GetSelectedRows())
            {
                DataRow row = gvUserMaster.GetDataRow(iRow);
                if (row != null)
                    lstNames.Add("N'" + row["LOGIN_NAME"].ToString().Replace("'", "''") + "'");
            }
            return string.Join(",", lstNames);
        }
        /// <summary>
        /// Only a mouse-up that leaves more than one row selected refreshes the multi-user lists
        /// and toolbar state.
        /// </summary>
        private void gvUserMaster_MouseUp(object sender, MouseEventArgs e)
        {
            if (gvUserMaster.SelectedRowsCount > 1)
            {
                SelectMultipleUsers();
            }
        }
        /// <summary>
        /// Takes the custom-characteristic columns listed in grdlstcl off gvUserMaster and drops
        /// them from the list.
        /// </summary>
        private void RemoveCustumCharColumns()
        {
            try
            {

                if (grdlstcl.Count > 0)
                {
                    // The loop walks an array copy because grdlstcl itself is changed inside it.
                    // Columns that the grid no longer holds under that name stay in grdlstcl.
                    GridColumn[] arrTempGridCol = grdlstcl.ToArray();
                    GridColumn gcol = null;

                    foreach (GridColumn arrTempGrdCol in arrTempGridCol)
                    {

                        gcol = gvUserMaster.Columns.ColumnByName(arrTempGrdCol.Name);
                        if (gcol != null)
                        {
                            gvUserMaster.Columns.Remove(gcol);
                            grdlstcl.Remove(arrTempGrdCol);
                        }
                    }
                    arrTempGridCol = null;
                    gvUserMaster.RefreshData();
                }


            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }

            }
            finally
            {
            }



        }
        /// <summary>
        /// Builds column objects and SQL fragments for the custom characteristics of object type
        /// 20, returning 1 on success and -1 with rsErr set on failure.
        /// </summary>
        private int ReadCustumChar(ref string rsErr)
        {
            int iErr = -1;
            int iRet = 1;
            string[] sSQL = new string[1];
            DataSet oDs = new DataSet();
            string uslist;
            string[,] sTable = new string[1, 2];
            int colscnt = gvUserMaster.VisibleColumns.Count;
            int customcount = 0;
            // Both SQL fragments are cleared first, so they stay empty when the query returns no
            // rows.
            msSQLViewJoins = string.Empty;
            msSQLViewFieldNames = string.Empty;
            try
            {
                // One row comes back per distinct characteristic linked to object type 20, ordered
                // by FIELD_NAME.
                sSQL[0] = "*,SELECT  DISTINCT   CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME,CUSTOM_CHAR_MSTR.DATA_TYPE, COT.FIELD_NAME,  CUSTOM_CHAR_MSTR.TABLE_ID FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID  = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID  = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = CUSTOM_OBJ_TYPE_CLASS_LINK.FIELD_OBJECT_TYPE WHERE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=20 ORDER BY COT.FIELD_NAME";
                iErr = oTools.GetData(oTools.Native, sSQL, ref oDs, ref rsErr);
                // A failed read is raised as an exception, so the catch below replaces rsErr with
                // message M_17321 and returns -1.
                if (iErr != 1)
                    throw new Exception(MsgManager.GetMessage("M_17321"));
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // Clearing grdlstcl drops references to any columns still on the grid, so
                    // RemoveCustumCharColumns has to run before this if those columns are to be
                    // removed.
                    grdlstcl.Clear();
                    sCustumFields = new string[oDs.Tables[0].Rows.Count];



                    try
                    {
                        foreach (DataRow row in oDs.Tables[0].Rows)
                        {
                            // The first field is written without a comma. A later field is
                            // appended only if its name is not already found, by substring match,
                            // in the text built so far.
                            if (msSQLViewFieldNames == string.Empty)
                                msSQLViewFieldNames = "CUSTOM_USER_CHAR_DETAILS." + row["FIELD_NAME"].ToString();
                            else if (!(msSQLViewFieldNames.Contains(row["FIELD_NAME"].ToString())))
                                msSQLViewFieldNames = msSQLViewFieldNames + ",CUSTOM_USER_CHAR_DETAILS." + row["FIELD_NAME"].ToString();
                            sCustumFields[customcount] = row["FIELD_NAME"].ToString();
                            GrdChare = new DevExpress.XtraGrid.Columns.GridColumn();

                            GrdChare.Caption = row["CHAR_NAME"].ToString();
                            GrdChare.FieldName = row["FIELD_NAME"].ToString();
                            // The "gcChar_1" prefix plus the trimmed field name is the name that
                            // RemoveCustumCharColumns looks up with ColumnByName.
                            GrdChare.Name = "gcChar_1" + row["FIELD_NAME"].ToString().Trim();
                            GrdChare.OptionsColumn.AllowEdit = false;
                            // Characteristics with data type 3 get the rpiDateTime editor; the
                            // others use the default editor.
                            if (oTools.ConvertToInt(row["DATA_TYPE"].ToString()) == 3) GrdChare.ColumnEdit = rpiDateTime;
                            GrdChare.Width = 100;
                            // Every custom column gets the same VisibleIndex, one past the current
                            // visible column count. The columns are only collected in grdlstcl
                            // here, not added to gvUserMaster.
                            GrdChare.VisibleIndex = colscnt + 1;
                            grdlstcl.Add(GrdChare);
                            customcount = customcount + 1;
                            GrdChare = null;
                        }
                    }
                    catch (Exception e1)
                    {
                        // An error on one row stops the loop and is logged. The method then goes
                        // on with the columns and field names built so far.
                        try { oTools.ErrorLog(e1.ToString(), e1.Message, "", this.Name, "Masters"); }
                        catch { }

                    }
                    // The largest TABLE_ID in the result sets how many join clauses are built: a
                    // maximum of 2 gives two LEFT JOIN texts. A null maximum gives an empty
                    // string, which Convert.ToInt32 rejects, so the outer catch returns -1.
                    int iMaxClass = System.Convert.ToInt32(oDs.Tables[0].Compute("MAX(TABLE_ID)", "").ToString());

                    for (int i = 1; i <= iMaxClass; i++)
                    {
                        
                            // The first clause joins CUSTOM_USER_CHAR_DETAILS without an alias.
                            // Each later pass appends the same join again with the table name as
                            // its alias.
                            if (msSQLViewJoins == string.Empty)
                                msSQLViewJoins = " LEFT JOIN CUSTOM_USER_CHAR_DETAILS   ON CUSTOM_USER_CHAR_DETAILS.OBJECT_ID=USER_MSTR.LOGIN_ID   AND CUSTOM_USER_CHAR_DETAILS.OBJECT_TYPE=20 ";
                            else
                                msSQLViewJoins += "  LEFT JOIN CUSTOM_USER_CHAR_DETAILS CUSTOM_USER_CHAR_DETAILS ON CUSTOM_USER_CHAR_DETAILS.OBJECT_ID=USER_MSTR.LOGIN_ID   AND CUSTOM_USER_CHAR_DETAILS.OBJECT_TYPE=20 ";
                    }


                }
                // The search grid is refreshed whether or not any characteristics were found.
                gcUserSearch.Refresh();
                iRet = 1;


            }
            catch (Exception ex)
            {
                iRet = -1;
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ReadCustumChar", this.Name, "Masters"); }
                catch { }

            }
            return iRet;
        }
        /// <summary>
        /// Makes sure the LOV rows for a class and characteristic are in the oDsCustomLovValues
        /// cache, reading them from the database only on a cache miss. It returns 1 on success and
        /// -1 when an exception is logged.
        /// </summary>
        private int LoadLov(int iClassId, int iCharId, ref string sErr)
        {
            int iRet;
            string strMessage = string.Empty;
            string[] sSQL = new string[1];
            DataRow[] rens = null;
            DataSet oDsLOVValue = new DataSet();
            List<object> lstLovValues = new List<object>();
            try
            {
                if (oDsCustomLovValues != null && oDsCustomLovValues.Tables.Count > 0 && oDsCustomLovValues.Tables[0].Rows.Count > 0)
                {
                    // The cache is filtered on both ids, which are formatted into the filter as
                    // plain integers.
                    rens = oDsCustomLovValues.Tables[0].Select(String.Format("CLASS_ID = {0} and CHAR_ID = {1}", iClassId, iCharId));
                    if (rens != null && rens.Length != 0)
                    {
                        var lstLovValuesU = (from DataRow myRow in rens select myRow["LOV_VALUE"]).Distinct().ToList();
                        lstLovValues = lstLovValuesU.ToList();
                    }
                }
                else oDsCustomLovValues = new DataSet();

                if (rens == null || rens.Length.Equals(0))
                {
                    // Besides the LOV columns, the query adds constant SELECTED and LOGIC columns
                    // set to 0.
                    sSQL[0] = String.Format(@"*,SELECT LOV_ID,CLASS_ID,CHAR_ID, LOV_VALUE, LOV_DESCRIPTION,0 AS SELECTED,0 AS LOGIC 
                                FROM CUSTOM_LOV_MSTR  WHERE CLASS_ID =  {0} And CHAR_ID = {1} order by LOV_VALUE ", iClassId, iCharId);
                    iRet = oTools.GetData(oTools.Native, sSQL, ref oDsLOVValue, ref sErr);

                    if (oDsLOVValue != null && oDsLOVValue.Tables.Count > 0)
                    {
                        // Merging keeps the fetched rows in the form-level cache, so the next call
                        // for the same pair is served from memory. The local value list is
                        // discarded in the finally block.
                        oDsCustomLovValues.Merge(oDsLOVValue);
                        var lstLovValuesU = (from DataRow myRow in oDsLOVValue.Tables[0].AsEnumerable() select myRow["LOV_VALUE"]).Distinct().ToList();
                        lstLovValues = lstLovValuesU.ToList();
                    }
                }

                // The method returns 1 whether or not any LOV rows were found.
                return 1;

            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }
                return -1;
            }
            finally
            {
                oDsLOVValue = null;
                lstLovValues = null;
                sSQL = null;
            }
        }
        /// <summary>
        /// Opens the LOV picker for the characteristic in the first selected row of gvUserSearchDet
        /// and writes the chosen values back. It then applies dependent properties, and any
        /// exception is silently caught.
        /// </summary>
        private void SelectCustomCharLOV()
        {
            DataTable dtTemp = new DataTable();
            String sErr = string.Empty;
            string sLOVValue = string.Empty;
            try
            {
                int classId = -1;
                int iCharId = Convert.ToInt32(gvUserSearchDet.GetDataRow(gvUserSearchDet.GetSelectedRows()[0])["CHAR_ID"].ToString());
                sLOVValue = gvUserSearchDet.GetDataRow(gvUserSearchDet.GetSelectedRows()[0])["VALUE"].ToString();
                // The class id is taken from the first row of oDtSearchUserDetails with the same
                // CHAR_ID; if there is no such row, the method returns without opening the picker.
                if (oDtSearchUserDetails.Select("CHAR_ID = '" + iCharId.ToString() + "'").Length != 0)
                    classId = Convert.ToInt32(oDtSearchUserDetails.Select("CHAR_ID = '" + iCharId.ToString() + "'")[0]["CLASS_ID"].ToString());
                else
                    return;

                // The unchanged comma-separated value is kept for the dialog.
                string multivalue = sLOVValue;
                // The working copy is changed for an IN filter: "A,B" becomes "A','B", and the
                // filter below reads LOV_VALUE in ('A','B').
                sLOVValue = sLOVValue.Replace(",", "','");
                if (sLOVValue.Length > 0)
                {
                    if (oDsCustomLovValues != null && oDsCustomLovValues.Tables.Count > 0 && oDsCustomLovValues.Tables[0].Rows.Count > 0)
                    {
                        // Only values already cached can be preselected. If the cache or the value
                        // is empty, dtTemp stays an empty table.
                        oDsCustomLovValues.Tables[0].DefaultView.RowFilter = string.Format("LOV_VALUE in ('{0}')", oTools.CompileSQL(sLOVValue.ToString()));
                        dtTemp = oDsCustomLovValues.Tables[0].DefaultView.ToTable();
                    }
                }

                CustomProperties.frmSearchLOV objSearchLOV;
                objSearchLOV = new CustomProperties.frmSearchLOV(ref oTools, classId, iCharId, 20, 0, 0, dtTemp, false);
                objSearchLOV.StartPosition = FormStartPosition.CenterScreen;
                objSearchLOV.sLOVvalues = multivalue;
                objSearchLOV.bfromTaskDetails = true;
                objSearchLOV.ShowDialog();

                // The dialog's result set is read after it closes, and its first table is used
                // directly.
                DataSet ds = objSearchLOV.coDs;
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Values are joined with a trailing comma, as A,B becomes "A,B,". Text longer
                    // than 98 characters is cut to 98 and "..." is added. The last character is
                    // then dropped before writing, so "A,B," shows "A,B", and a 120-character list
                    // shows its first 98 characters followed by "..".
                    string concatvalue = string.Empty;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                        concatvalue = concatvalue + dr["LOV_VALUE"] + ",";

                    if (concatvalue.Length > 98)
                    {
                        concatvalue = concatvalue.Substring(0, 98) + "...";
                    }
                    if (gvUserSearchDet.ActiveEditor != null)
                        gvUserSearchDet.ActiveEditor.Text = concatvalue.Substring(0, concatvalue.Length - 1);
                    if (oCustom == null)
                        oCustom = new CustomProperties.Custom(ref oTools);
                    // The chosen LOVs are collected into oDsCustomLov. A -1 result is raised as an
                    // exception, which the outer catch ignores, so the dependency rules are then
                    // skipped.
                    if (oCustom.CollectingCustomLovs(ref oDsCustomLov, ds, iCharId, false, ref sErr, 0) == -1)
                        throw new Exception(sErr);

                }
                else
                {
                    // An empty selection clears the editor, but the empty result is still passed
                    // on for collecting.
                    if (gvUserSearchDet.ActiveEditor != null)
                        gvUserSearchDet.ActiveEditor.Text = string.Empty;
                    if (oCustom == null)
                        oCustom = new CustomProperties.Custom(ref oTools);
                    if (oCustom.CollectingCustomLovs(ref oDsCustomLov, ds, iCharId, false, ref sErr, 0) == -1)
                        throw new Exception(sErr);
                }
                // Dependency rules run only after the new value has been collected.
                Apply_Dependant_CustomProperty(classId, iCharId);
            }
            catch { }
        }
        /// <summary>
        /// Runs the dependency rules on a copy of the search details, so the grid's own table is
        /// not passed to the rules; the resulting values are then copied back into that table.
        /// </summary>
        private void Apply_Dependant_CustomProperty(int ClassId, int CharId)
        {
            string sErr = "";
            try
            {
                DataSet dsNewCustomProp = new DataSet();

                if (dsNewCustomProp != null)
                    dsNewCustomProp.Tables.Add(oDtSearchUserDetails.Copy());

                if (dsNewCustomProp != null && dsNewCustomProp.Tables.Count > 0)
                {
                    int icol = dsNewCustomProp.Tables[0].Columns.IndexOf("CHAR_VALUE");
                    CustomProperties.Custom custom = new CustomProperties.Custom(ref oTools);
                    // A result other than 1 shows the error text as information, but the copy-back
                    // below still runs.
                    if (custom.Apply_Dependant_CustomProperty(ClassId, CharId, ref dsNewCustomProp, ref sErr) != 1)
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    icol = dsNewCustomProp.Tables[0].Columns.IndexOf("VALUE");
                    dsNewCustomProp.AcceptChanges();
                    // CHAR_VALUE and VALUE are copied back by row position, only for columns
                    // present in both tables and only up to the shorter row count. Row r of the
                    // copy is written to row r of oDtSearchUserDetails.
                    foreach (string sCol in new[] { "CHAR_VALUE", "VALUE" })
                        if (oDtSearchUserDetails.Columns.Contains(sCol) && dsNewCustomProp.Tables[0].Columns.Contains(sCol))
                            for (int r = 0; r < oDtSearchUserDetails.Rows.Count && r < dsNewCustomProp.Tables[0].Rows.Count; r++)
                                oDtSearchUserDetails.Rows[r][sCol] = dsNewCustomProp.Tables[0].Rows[r][sCol];

                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "Apply_Dependant_CustomProperty", this.Name, "Masters"); }
                catch { }
            }
        }
        /// <summary>
        /// Errors thrown here are logged under the handler's name.
        /// </summary>
        private void rpiComboBox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            try
            {

                SelectCustomCharLOV();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiComboBox_ButtonClick", this.Name, "Masters"); }
                catch { }
            }

        }
        private void rpiLov_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // No try block is needed around this call, because SelectCustomCharLOV catches all of
            // its own exceptions.
            SelectCustomCharLOV();
        }
        private void tsbGenerateTemplate_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Opens the login dialog, passing the email-required flag, then reloads the user grid once
        /// it closes.
        /// </summary>
        private void tsmActiveDirectory_Click(object sender, EventArgs e)
        {
            try
            {
                frmLogin objLogin = new frmLogin(ref oTools);
                objLogin.bEmailMandatory = bEmailMandatory;
                objLogin.ShowDialog();
                objLogin.Close();
                gvUserMaster.RefreshData();
                // FillGridUsers reloads the list after the refresh, so users added through the
                // dialog appear.
                FillGridUsers(gvUserMaster);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "tsmActiveDirectory_Click", this.Name, "Masters"); }
                catch { }
            }
        }
        /// <summary>
        /// Runs the Excel import and shows any error text that comes back, whatever the return
        /// code.
        /// </summary>
        private void tsmExcel_Click(object sender, EventArgs e)
        {
            int iRet = -1;
            string ssErr = string.Empty;
            try
            {
                iRet = ImportUsersFromExcelFile(ref ssErr);
                if (!(ssErr.Equals(string.Empty)))
                {
                    MessageBox.Show(ssErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "tsmImportUsersFromExcel_Click", this.Name, "Masters"); }
                catch { }
            }
        }
        /// <summary>
        /// Reads, into a new DataSet, four result queries about object type 20's custom
        /// characteristics, returning 1 or -1 with rsErr set.
        /// </summary>
        private int GetUserOriginCustomProperty(ref DataSet oDsCustomChar, ref string rsErr)
        {
            int iRet;
            string[] sSQL = new string[4];
            try
            {
                // The caller's DataSet is replaced before the query runs, so on failure it is left
                // as a fresh, empty DataSet.
                oDsCustomChar = new DataSet();

                sSQL[0] = @"*,SELECT DISTINCT CHAR_NAME ,CM.CHAR_ID, CM.DATA_TYPE,CM.FIELD_SIZE, CM.DECIMAL_SIZE, CM.IS_MANDATORY, CM.LOV_TYPE, CM.DEFAULT_VALUE,COT.FIELD_NAME  FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL  INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CL.OBJ_TYPE_ID LEFT JOIN CUSTOM_CLASS_CHAR_MSTR CLC  ON CL.CLASS_ID=CLC.CLASS_ID LEFT JOIN CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID=CM.CHAR_ID LEFT JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 WHERE CL.OBJ_TYPE=20 AND CM.FIELD_NAME IS NOT NULL  ORDER BY CHAR_NAME";
                sSQL[1] = @"*,SELECT DISTINCT CHAR_NAME ,CM.CHAR_ID, CM.DATA_TYPE,CM.FIELD_SIZE, CM.DECIMAL_SIZE, CM.IS_MANDATORY, CM.LOV_TYPE, CM.DEFAULT_VALUE,COT.FIELD_NAME  FROM CUSTOM_OBJ_TYPE_CLASS_LINK CL  INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CL.OBJ_TYPE_ID  LEFT JOIN CUSTOM_CLASS_CHAR_MSTR CLC  ON CL.CLASS_ID=CLC.CLASS_ID LEFT JOIN CUSTOM_CHAR_MSTR CM ON CLC.CHAR_ID=CM.CHAR_ID LEFT JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 WHERE CL.OBJ_TYPE=20 AND CM.FIELD_NAME IS NOT NULL  ORDER BY CHAR_NAME";
                // This query lists each characteristic with its table id and LOV type, plus a
                // constant LOV column of 0.
                sSQL[2] = @"*,SELECT  DISTINCT   CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME, CUSTOM_CHAR_MSTR.TABLE_ID,0 AS LOV,CUSTOM_CHAR_MSTR.LOV_TYPE  FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 20 INNER JOIN  CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID INNER JOIN   CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID  INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE_ID  WHERE  CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE=20 ";
                // This query lists the LOV entries of the characteristics whose LOV_TYPE is 1, per
                // class.
                sSQL[3] = String.Format(@"*,select distinct LM.CHAR_ID,LM.CLASS_ID,LM.LOV_DISPLAY,LM.LOV_ID from CUSTOM_OBJ_TYPE_CLASS_LINK OTCL   INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID=OTCL.OBJ_TYPE_ID  INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CCM.CLASS_ID=OTCL.CLASS_ID   INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID AND CM.LOV_TYPE=1  INNER JOIN CUSTOM_LOV_MSTR LM ON LM.CHAR_ID=CCM.CHAR_ID AND LM.CLASS_ID=CCM.CLASS_ID   where otcl.obj_type=20");

                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsCustomChar, ref rsErr);

                // A return value other than 1 is raised with the error text, and the catch below
                // logs it and returns -1.
                if (iRet != 1)
                    throw new Exception(rsErr);

                return 1;

            }

            catch (Exception e)
            {
                rsErr = e.Message;
                try { oTools.ErrorLog(e.Message.ToString(), e.Message.ToString(), "GetUserOriginCustomProperty", this.Name, "Masters"); }
                catch { }
                return -1;
            }


        }
        #endregion
    }
}
