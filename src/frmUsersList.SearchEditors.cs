/*
 * Holds the lookup and menu event handlers for the user search criteria grid, whose rows each
 * carry a FIELD_NAME and a VALUE. Each lookup handler reads the grid row whose handle is stored in
 * the clicked button's Tag, returns early unless FIELD_NAME matches its own field, runs a lookup
 * through CommomSearch or frmGroupList, writes the result into VALUE and refreshes the main view.
 * The handlers share oDtSearchUserDetails, oDsSelectedgrps and oTools, and the origin-type lookup
 * needs the ORIGIN_CODE row to be filled first. Errors go to oTools.ErrorLog rather than to the
 * user.
 */
#region NameSpaces
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WSecurity;
using Utilities;
using Search;
using Shared;
using WMsg;
#endregion

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {

        #region Private Members
        /// <summary>
        /// Puts the discipline name into the DISPLN_CODE criteria row. Only button index 0 acts.
        /// The row is found by parsing the button's Tag as a row handle of the main view, so a Tag
        /// of "3" reads GetDataRow(3).
        /// </summary>
        private void repDiscipline_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            DataRow oRow = null;
            int iRval = -1;
            // The value 1 is passed unchanged to Get_Discipline, the same argument repOriginType
            // passes for its Internal branch.
            int iType = 1;
            string sErrMsg = string.Empty;
            DataSet oDscodes = new DataSet();
            try
            {

                if (e.Button.Index == 0)
                {
                    oRow = ((GridView)gcUserSearch.MainView).GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    // One repository editor can be shared by several criteria rows, so this check
                    // keeps the handler from writing into a row for another field.
                    if (!oRow["FIELD_NAME"].ToString().Equals("DISPLN_CODE"))
                        return;

                    CommomSearch oSrc = new CommomSearch(ref oTools);
                    iRval = oSrc.Get_Discipline(ref oDscodes, iType, ref sErrMsg);
                    // Any result other than 1 logs the message returned by the search and leaves
                    // the row unchanged.
                    if (iRval != 1)
                    {
                        // send notification about error
                        try
                        {
                            oTools.ErrorLog(sErrMsg, sErrMsg, "", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        return;
                    }
                    if (iRval == 1)
                    {
                        if (oDscodes != null && oDscodes.Tables.Count > 0 && oDscodes.Tables.Count > 0)
                        {
                            oRow["VALUE"] = oDscodes.Tables[0].Rows[0]["DISPLN_NAME"].ToString().Trim();

                            // Setting the active editor's text as well as the DataRow makes an
                            // open in-place editor show the picked name instead of its earlier
                            // text.
                            if (gvUserSearchDet.ActiveEditor != null) gvUserSearchDet.ActiveEditor.Text = oDscodes.Tables[0].Rows[0]["DISPLN_NAME"].ToString().Trim();

                            gcUserSearch.MainView.RefreshData();

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // send notification about error
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Fills the GROUP_DESC criteria row from a modal frmGroupList dialog. The dialog is given
        /// the previous selection (oDsSelectedgrps), and the chosen group descriptions are joined
        /// into one comma-separated string.
        /// </summary>
        private void repUserGroups_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow oRow = null;
            DataRow[] oFilteredGrowRows;
            string sGroupNames = string.Empty;

            try
            {
                if (e.Button.Index == 0)
                {
                    oRow = ((GridView)gcUserSearch.MainView).GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    if (!oRow["FIELD_NAME"].ToString().Equals("GROUP_DESC"))
                        return;

                    frmGroupList oGroupList = new frmGroupList(ref oTools, ref sNewUser, ref sOrigin, bIsUserInfo, iFromUserSearch);
                    oGroupList.oDsGroups = oDsSelectedgrps;
                    oGroupList.ShowDialog();
                    // If the dialog closes without OK, the row and the saved selection are left as
                    // they were.
                    if (oGroupList.bOkclick)
                    {
                        oFilteredGrowRows = oGroupList.oRow;
                        // If OK comes back with no rows, sGroupNames stays empty, so VALUE is set
                        // to an empty string while oDsSelectedgrps keeps its old contents.
                        if (oFilteredGrowRows.Length != 0)
                        {
                            foreach (DataRow dr in oFilteredGrowRows)
                            {
                                // For rows "Admin" and "Sales" the loop builds "Admin,Sales,", and
                                // the Remove on the next line drops the trailing comma to give
                                // "Admin,Sales".
                                sGroupNames = sGroupNames + dr["GROUP_DESC"].ToString().Trim() + ",";
                            }
                            sGroupNames = sGroupNames.Remove(sGroupNames.Length - 1);
                            oDsSelectedgrps = oGroupList.oDsGroups;
                        }

                        oRow["VALUE"] = sGroupNames.Trim();
                        if (gvUserSearchDet.ActiveEditor != null) gvUserSearchDet.ActiveEditor.Text = sGroupNames.Trim();
                        gcUserSearch.MainView.RefreshData();
                    }
                    else
                        return;
                }
            }
            catch (Exception ex)
            {
                // send notification about error
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Fills the ORIGIN_TYPE row, with a lookup chosen by the value already in the ORIGIN_CODE
        /// row: Internal gives a discipline, Customer a customer, Vendor a vendor and Other Unit
        /// another unit.
        /// </summary>
        private void repOriginType_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataRow oRow = null;
            DataRow[] oFilteredRows = null;
            string sSearch = string.Empty;
            int iRval = -1;
            string sErrMsg = string.Empty;
            DataSet oDsUsers = new DataSet();
            try
            {

                if (e.Button.Index == 0)
                {
                    oRow = ((GridView)gcUserSearch.MainView).GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    if (!oRow["FIELD_NAME"].ToString().Equals("ORIGIN_TYPE"))
                        return;
                    sSearch = "ORIGIN_CODE";
                    // Finds the ORIGIN_CODE criteria row in the backing table with a
                    // DataTable.Select filter on FIELD_NAME.
                    oFilteredRows = oDtSearchUserDetails.Select("FIELD_NAME= '" + sSearch + "'");
                    // With no origin chosen yet, message M_2903 is shown as a warning and no
                    // lookup runs.
                    if (oFilteredRows[0]["VALUE"].ToString().Length == 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_2903"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    CommomSearch oSearch = new CommomSearch(ref oTools);

                    // The origin value must equal one of the four strings exactly. Any other value
                    // leaves VALUE unchanged, and the view is still refreshed.
                    if (oFilteredRows[0]["VALUE"].ToString() == "Internal")
                    {
                        iRval = oSearch.Get_Discipline(ref oDsUsers, 1, ref sErrMsg);
                        // In each branch the row is written whenever a table comes back, whatever
                        // iRval holds.
                        if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables.Count > 0)
                        {
                            oRow["VALUE"] = oDsUsers.Tables[0].Rows[0]["DISPLN_NAME"].ToString().Trim();
                        }
                    }
                    else if (oFilteredRows[0]["VALUE"].ToString() == "Customer")
                    {
                        iRval = oSearch.Get_Customer(ref oDsUsers, ref sErrMsg);
                        if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables.Count > 0)
                        {
                            oRow["VALUE"] = oDsUsers.Tables[0].Rows[0]["NAME"].ToString().Trim();
                        }
                    }
                    else if (oFilteredRows[0]["VALUE"].ToString() == "Vendor")
                    {
                        iRval = oSearch.Get_Vendor(ref oDsUsers, ref sErrMsg);
                        if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables.Count > 0)
                        {
                            oRow["VALUE"] = oDsUsers.Tables[0].Rows[0]["VENDOR_NAME"].ToString().Trim();
                        }
                    }
                    else if (oFilteredRows[0]["VALUE"].ToString() == "Other Unit")
                    {
                        iRval = oSearch.Get_OtherUnit(ref oDsUsers, ref sErrMsg);
                        if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables.Count > 0)
                        {
                            oRow["VALUE"] = oDsUsers.Tables[0].Rows[0]["OTHER_UNIT_NAME"].ToString().Trim();
                        }
                    }
                    // Runs after every branch, including when no branch matched.
                    gcUserSearch.MainView.RefreshData();
                }

            }
            catch (Exception ex)
            {

                // send notification about error
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        private void repComboFileUploadMode_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void repComboOriginType_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// When the origin combo selection changes, the ORIGIN_TYPE row's VALUE is set to DBNull. A
        /// type picked for the previous origin would otherwise stay in the criteria. A row that is
        /// already empty is not written.
        /// </summary>
        private void repComboOrigin_SelectedValueChanged(object sender, EventArgs e)
        {
            string sSearch = string.Empty;
            DataRow[] oFilteredRows = null;
            try
            {
                sSearch = "ORIGIN_TYPE";
                oFilteredRows = oDtSearchUserDetails.Select("FIELD_NAME= '" + sSearch + "'");
                if (oFilteredRows[0]["VALUE"].ToString().Length > 0)
                {
                    oFilteredRows[0]["VALUE"] = System.DBNull.Value;
                }
            }
            catch (Exception ex)
            {

                // send notification about error
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Unlike the advanced view handler, this one has no try block, so an exception from
        /// LoadNormalView is not logged here.
        /// </summary>
        private void tsmNormalView_Click(object sender, EventArgs e)
        {

            LoadNormalView();

        }
        private void tsmAdvancedView_Click(object sender, EventArgs e)
        {
            try
            {
                // The bullet image is set on the clicked menu item only after LoadAdvancedView
                // returns. If loading throws, the error is logged and the item's image is left as
                // it was.
                LoadAdvancedView();
                ((ToolStripMenuItem)sender).Image = oBullet;
            }
            catch (Exception ex)
            {
                // send notification about error
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        private void tsmChooseColumns_Click(object sender, EventArgs e)
        {

            // Opens the DevExpress column customization window for gvUserMaster, where the user
            // can show or hide its columns.
            gvUserMaster.ColumnsCustomization();

        }
        #endregion

    }
}
