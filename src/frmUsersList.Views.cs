/*
 * Handles the view side of the users list form: choosing, saving and restoring the layout of the
 * gvUserMaster grid, plus the advanced-search panel, user selection rights and window buttons. A
 * layout is moved through one XML file, CurrentSearchGridView.XML in the startup folder. The
 * current layout is written there, Utilities.DocumentTools.Copy_File or the frmSearchView dialog
 * replaces it, and the grid restores from it. IViewType (0 normal, 1 advanced, 2 custom, -1
 * favourites) and iViewFileID record the active view, and the menu bullet image follows them. When
 * the form closes, that choice is written back to USER_MSTR.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        #region View Select Block

        /// <summary>
        /// Opens the custom view dialog on a snapshot of the current grid layout, then applies the
        /// view the user picks. IViewType is set to 2 before the dialog opens, so it stays 2 even
        /// if the user cancels.
        /// </summary>
        private void tsmCustomViews_Click(object sender, System.EventArgs e)
        {
            string sFilePath = "";
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                IViewType = 2;
                // The layout is saved first so the dialog starts from what the grid shows now. The
                // dialog may hand back a different path in CurrentSearchGridViewFilePath.
                sFilePath = Application.StartupPath + @"\CurrentSearchGridView.XML";
                gvUserMaster.SaveLayoutToXml(sFilePath);
                frmSearchView oFrm = new frmSearchView(ref this.oTools);
                oFrm.CurrentSearchGridViewFilePath = sFilePath;
                oFrm.ShowDialog();

                // Any OperationStatus other than 1 leaves the grid and bullets unchanged. The menu
                // list below is still rebuilt either way.
                if (oFrm.OperationStatus == 1) //If user selects Okay, then load the file.
                {
                    if (!oFrm.CurrentSearchGridViewFilePath.Equals(""))
                    {
                        if (File.Exists(oFrm.CurrentSearchGridViewFilePath))
                        {
                            gvUserMaster.RestoreLayoutFromXml(oFrm.CurrentSearchGridViewFilePath);
                        }
                    }

                    iViewFileID = oFrm.IViewFileID;

                    System.Windows.Forms.ToolStripItem tsItem = null;
                    // Every drop-down entry loses its bullet. Entries that are not
                    // ToolStripMenuItem, such as separators, throw on the cast and are skipped by
                    // the empty catch.
                    for (int iCntr = 0; iCntr < this.tsmUserViews.DropDownItems.Count; iCntr++)
                    {
                        tsItem = this.tsmUserViews.DropDownItems[iCntr];
                        try
                        {
                            ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = this.oBlankImage;
                        }
                        catch { }
                    }

                    this.tsmCustomViews.Image = this.oBullet;
                }

                // Rebuilt after every dialog, since the dialog may have added or removed saved
                // views.
                Set_Custom_Views();
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }


        /// <summary>
        /// Rebuilds the saved-view entries at the bottom of tsmUserViews from USER_SEARCH_VIEWS.
        /// Public views come first, then the current login's private views, and each group gets its
        /// own separator.
        /// </summary>
        private void Set_Custom_Views()
        {
            int iResult = -1;
            string sMsg = "";
            string[] sSql = new string[2];
            DataSet oDS = new DataSet();
            System.Windows.Forms.ToolStripItem tsItem = null;

            try
            {
                // Entries whose Name does not start with "ts" are treated as generated and
                // removed. That covers separators and the view items made below, which are given
                // no Name. iCntr is stepped back after a removal because the next item shifts into
                // the same index.
                for (int iCntr = 0; iCntr < this.tsmUserViews.DropDownItems.Count; iCntr++)
                {
                    tsItem = this.tsmUserViews.DropDownItems[iCntr];

                    if (!tsItem.Name.StartsWith("ts"))
                    {
                        this.tsmUserViews.DropDownItems.Remove(tsItem);
                        iCntr--;
                    }
                }

                // Two queries go in one call, and GetData returns them as Tables[0] (public,
                // IS_PUBLIC=1) and Tables[1] (private, IS_PUBLIC=0 for this login). Apostrophes in
                // the login name are doubled, so a name like O'Neil is sent as N'O''Neil'.
                sSql[0] = "*,SELECT VIEW_NAME, FILE_ID FROM USER_SEARCH_VIEWS WHERE  IS_PUBLIC=" + 1.ToString();
                sSql[1] = "*,SELECT VIEW_NAME, FILE_ID FROM USER_SEARCH_VIEWS WHERE  IS_PUBLIC=" + 0.ToString() + " AND LOGIN_NAME=N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "'";

                iResult = oTools.GetData(oTools.Native, sSql, ref oDS, ref sMsg);
                // Any result other than 1 throws, so the catch logs sMsg and the menu is left with
                // only its fixed "ts" entries.
                if (iResult != 1) throw (new Exception(sMsg));

                if (oDS != null && oDS.Tables.Count > 0)
                {
                    if (oDS.Tables[0].Rows.Count > 0)
                    {
                        this.tsmUserViews.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

                        foreach (DataRow oDR in oDS.Tables[0].Rows)
                        {

                            tsItem = new System.Windows.Forms.ToolStripMenuItem();
                            // FILE_ID is kept as a string in Tag. ToolStripMenuItems_Click and
                            // Select_Custom_Views later convert it back to an int to find and load
                            // the stored layout.
                            tsItem.Tag = oDR["FILE_ID"].ToString();
                            tsItem.Text = oDR["VIEW_NAME"].ToString();
                            if (tsItem.Tag != null) tsItem.Click += new EventHandler(ToolStripMenuItems_Click);
                            tsItem.Visible = true;
                            this.tsmUserViews.DropDownItems.Add(tsItem);
                        }
                    }
                    // The private group is added only when a second table came back and it has
                    // rows. An empty first table adds no separator of its own.
                    if (oDS.Tables.Count > 1 && oDS.Tables[1].Rows.Count > 0)
                    {
                        this.tsmUserViews.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());

                        foreach (DataRow oDR in oDS.Tables[1].Rows)
                        {

                            tsItem = new System.Windows.Forms.ToolStripMenuItem();
                            tsItem.Tag = oDR["FILE_ID"].ToString();
                            tsItem.Text = oDR["VIEW_NAME"].ToString();
                            if (tsItem.Tag != null) tsItem.Click += new EventHandler(ToolStripMenuItems_Click);
                            tsItem.Visible = true;
                            this.tsmUserViews.DropDownItems.Add(tsItem);
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }


        /// <summary>
        /// Loads the saved view behind a generated menu entry. The entry's Tag file id is copied
        /// over CurrentSearchGridView.XML and restored into the grid. On success this entry gets
        /// the bullet and iViewFileID is updated.
        /// </summary>
        private void ToolStripMenuItems_Click(object sender, EventArgs e)
        {
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;

            int iFileID = 0;
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            System.Windows.Forms.ToolStripItem tsItem = null;

            try
            {
                // Extra custom columns from an advanced view are dropped before the stored layout
                // is applied.
                RemoveCustumCharColumns();

                // A Tag that is not an integer throws here, and the catch logs it. Nothing is
                // loaded in that case.
                iFileID = Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Tag.ToString());
                // IViewType becomes 2 before the id is checked, so an id of 0 or less changes the
                // view type without loading a layout.
                IViewType = 2;
                if (iFileID > 0)
                {
                    string sFilePath = Application.StartupPath + @"\CurrentSearchGridView.XML";
                    // The current layout is written first so the file exists at that path. Its
                    // attributes are then reset to Normal, which clears any read-only flag before
                    // Copy_File writes to the same path.
                    gvUserMaster.SaveLayoutToXml(sFilePath);

                    if (File.Exists(sFilePath))
                    {
                        File.SetAttributes(sFilePath, FileAttributes.Normal);
                    }

                    Utilities.DocumentTools oUtitliesDoc = new Utilities.DocumentTools(ref this.oTools);
                    // Copy_File takes the path by ref and may change it, so the restore below
                    // reads whatever path it returns. Only a return of 1 counts as success.
                    iRetVal = oUtitliesDoc.Copy_File(iFileID, ref sFilePath, ref sErrMsg);

                    if (iRetVal == 1)
                    {
                        if (File.Exists(sFilePath))
                        {
                            gvUserMaster.RestoreLayoutFromXml(sFilePath);
                        }

                        this.iViewFileID = iFileID;

                        // All entries are blanked, and only the clicked sender gets the bullet,
                        // keeping exactly one marked entry.
                        for (int iCntr = 0; iCntr < tsmUserViews.DropDownItems.Count; iCntr++)
                        {
                            tsItem = tsmUserViews.DropDownItems[iCntr];

                            try
                            {
                                ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = oBlankImage;
                            }
                            catch { }
                        }

                        ((System.Windows.Forms.ToolStripMenuItem)sender).Image = this.oBullet;
                    }
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }


        /// <summary>
        /// Re-marks the generated entry whose Tag equals iViewFileID after the menu has been
        /// rebuilt. Nothing happens when iViewFileID is 0 or less.
        /// </summary>
        private void Select_Custom_Views()
        {
            System.Windows.Forms.ToolStripItem tsItem = null;

            try
            {
                if (iViewFileID > 0)
                {
                    for (int iCntr = 0; iCntr < this.tsmUserViews.DropDownItems.Count; iCntr++)
                    {
                        try
                        {
                            // Every ToolStripMenuItem is blanked first, including the fixed "ts"
                            // entries. Only the generated entries are then compared by file id.
                            // Separators fail the cast, and entries with a non-numeric Tag fail
                            // Convert.ToInt32, so both fall into the per-item catch.
                            tsItem = this.tsmUserViews.DropDownItems[iCntr];
                            ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = this.oBlankImage;

                            if (!tsItem.Name.StartsWith("ts"))
                            {
                                if (Convert.ToInt32(tsItem.Tag) == iViewFileID)
                                {
                                    ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = this.oBullet;
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }

            }
        }

        private void tsmExport_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region Post Edit Method
        /// <summary>
        /// Commits the value still being edited in the search criteria grid into its data source,
        /// so a search reads the latest typed value. Errors are ignored.
        /// </summary>
        private void PostEditor()
        {
            try
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)gvUserSearchDet).PostEditor();
            }
            catch { }
        }

        /// <summary>
        /// Pressing Return in the criteria grid starts the search directly.
        /// </summary>
        private void gvUserSearchDet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchUserDetails();
            }
        }
        #endregion
        #region Form Closing

        /// <summary>
        /// Records the view the user was last on when the form closes. The IViewType maps to
        /// USER_SEARCH_VIEW_FILE_ID as 0 → -1, 1 → 0 and 2 → iViewFileID, and a value of -1 skips
        /// the update. Any other value leaves iFileId at its start value of -1 and writes that.
        /// </summary>
        private void frmUsersList_FormClosing(object sender, FormClosingEventArgs e)
        {
            string[] sSql = new string[1];
            int iRetVal = -1;
            int iFileId = -1;
            string[] sArr = new string[1];
            string finalResult = string.Empty;

            try
            {
                Shared.UIOperations.Close(this.Text, this, e.CloseReason.ToString());

                if (IViewType == 0) //Normal View
                {
                    iFileId = -1;
                }
                else if (IViewType == 1) //Advanced View
                {
                    iFileId = 0;
                }
                else if (IViewType == 2) //Custom View
                {
                    iFileId = iViewFileID;
                }

                if (IViewType != -1) //If it is not Favorites, Update User Master Record
                {
                    // The login name is quoted with doubled apostrophes, the same way as in
                    // Set_Custom_Views.
                    sSql[0] = "UPDATE USER_MSTR SET USER_SEARCH_VIEW_FILE_ID = " + iFileId.ToString() + " WHERE LOGIN_NAME= N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "'";
                    iRetVal = this.oTools.ExecuteSQL("NATIVE", sSql, ref sArr, ref finalResult);
                }

                // ExecuteSQL reports a failure through finalResult rather than by throwing, so a
                // non-empty message is logged here.
                if (finalResult.Length > 0)
                {
                    try
                    {
                        this.oTools.ErrorLog(finalResult, finalResult, "", this.Name, "Masters"); //Exception handling
                    }
                    catch { }
                }


            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }

        #region Computer View - Saved in File    <LoadDefaultView> Code
        /// <summary>
        /// Switches to the advanced view. It restores the default layout file if one exists and
        /// then puts the standard columns in a fixed order. After that it replaces the custom
        /// columns with a fresh set from ReadCustumChar.
        /// </summary>
        private void LoadAdvancedView()
        {
            try
            {
                if (File.Exists(this.sDefaultSearchUserViewXMLPath))
                {
                    gvUserMaster.RestoreLayoutFromXml(this.sDefaultSearchUserViewXMLPath);
                    this.gvUserMaster.OptionsView.ShowGroupPanel = true;
                }

                // These VisibleIndex values run from 0 to 29 with gaps at 8 and 22. Values are
                // applied in this order, and the grid may renumber columns as each one is set.
                this.gcLoginName.VisibleIndex = 0;
                this.gcUserName.VisibleIndex = 1;
                this.gcDesignation.VisibleIndex = 2;
                this.gcGroupName.VisibleIndex = 3;
                this.gcOrigin.VisibleIndex = 4;
                this.gcDisciplineCode.VisibleIndex = 5;
                this.gcDiscipline.VisibleIndex = 6;
                this.gcNationality.VisibleIndex = 7;
                this.gcInitial.VisibleIndex = 9;
                this.gcEmailId.VisibleIndex = 10;
                this.gcCostperHr.VisibleIndex = 11;
                this.gcCity.VisibleIndex = 12;
                this.gcPin.VisibleIndex = 13;
                this.gcPhone.VisibleIndex = 14;
                this.gcMobile.VisibleIndex = 15;
                this.gcFax.VisibleIndex = 16;
                this.gcStaffCode.VisibleIndex = 17;
                this.gcAddressLine1.VisibleIndex = 18;
                this.gcAddressLine2.VisibleIndex = 19;
                this.gcAddressLine3.VisibleIndex = 20;
                this.gcAddressLine4.VisibleIndex = 21;
                this.gcUserValidfrm.VisibleIndex = 23;
                this.gcUserValidTo.VisibleIndex = 24;
                this.gcDefChkOutPath.VisibleIndex = 25;
                this.gcIsVIP.VisibleIndex = 26;
                this.gcIsDisabled.VisibleIndex = 27;
                this.gcIsMailDenied.VisibleIndex = 28;
                this.gcEnablePrjSecurity.VisibleIndex = 29;

                this.IViewType = 1;//Advanced View

                // The bullet is set before and again after the loop. If tsmAdvancedView is one of
                // the drop-down items, the loop blanks it, and the second assignment puts the
                // bullet back.
                this.tsmAdvancedView.Image = this.oBullet;//Set Image 

                ToolStripItem tsItem = null;
                for (int iCntr = 0; iCntr < this.tsmUserViews.DropDownItems.Count; iCntr++)//All views options set "None" Image
                {
                    tsItem = this.tsmUserViews.DropDownItems[iCntr];
                    try
                    {
                        ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = this.oBlankImage;
                    }
                    catch { }
                }

                this.tsmAdvancedView.Image = this.oBullet;//Set Image

                int iRetVal = -1;
                string sErrMsg = string.Empty;

                RemoveCustumCharColumns();
                // The result code is not checked. Whatever ReadCustumChar left in grdlstcl is
                // added to the grid, even if that is an empty list.
                iRetVal = ReadCustumChar(ref sErrMsg);

                GridColumn[] oColumns = grdlstcl.ToArray();
                this.gvUserMaster.Columns.AddRange(oColumns);
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }


        /// <summary>
        /// Switches to the normal view. Custom columns are removed, the default layout file is
        /// restored if present, and only the first seven standard columns stay visible. A
        /// VisibleIndex of -1 hides a column without removing it from the grid.
        /// </summary>
        private void LoadNormalView()
        {
            try
            {
                RemoveCustumCharColumns();

                if (File.Exists(this.sDefaultSearchUserViewXMLPath))
                {
                    gvUserMaster.RestoreLayoutFromXml(this.sDefaultSearchUserViewXMLPath);
                    this.gvUserMaster.OptionsView.ShowGroupPanel = true;
                }

                this.gcLoginName.VisibleIndex = 0;
                this.gcUserName.VisibleIndex = 1;
                this.gcDesignation.VisibleIndex = 2;
                this.gcGroupName.VisibleIndex = 3;
                this.gcOrigin.VisibleIndex = 4;
                this.gcDisciplineCode.VisibleIndex = 5;
                this.gcNationality.VisibleIndex = 6;
                this.gcDiscipline.VisibleIndex = -1;
                this.gcInitial.VisibleIndex = -1;
                this.gcEmailId.VisibleIndex = -1;
                this.gcCostperHr.VisibleIndex = -1;
                this.gcCity.VisibleIndex = -1;
                this.gcPin.VisibleIndex = -1;
                this.gcPhone.VisibleIndex = -1;
                this.gcMobile.VisibleIndex = -1;
                this.gcFax.VisibleIndex = -1;
                this.gcStaffCode.VisibleIndex = -1;
                this.gcAddressLine1.VisibleIndex = -1;
                this.gcAddressLine2.VisibleIndex = -1;
                this.gcAddressLine3.VisibleIndex = -1;
                this.gcAddressLine4.VisibleIndex = -1;
                this.gcUserValidfrm.VisibleIndex = -1;
                this.gcUserValidTo.VisibleIndex = -1;
                this.gcDefChkOutPath.VisibleIndex = -1;
                this.gcIsVIP.VisibleIndex = -1;
                this.gcIsDisabled.VisibleIndex = -1;
                this.gcIsMailDenied.VisibleIndex = -1;
                this.gcEnablePrjSecurity.VisibleIndex = -1;

                this.IViewType = 0;//Normal View

                this.tsmNormalView.Image = this.oBullet;//Set Image

                ToolStripItem tsItem = null;
                for (int iCntr = 0; iCntr < this.tsmUserViews.DropDownItems.Count; iCntr++)//All views options set "None" Image
                {
                    tsItem = this.tsmUserViews.DropDownItems[iCntr];
                    try
                    {
                        ((System.Windows.Forms.ToolStripMenuItem)tsItem).Image = this.oBlankImage;
                    }
                    catch { }
                }

                // The same pattern as in the advanced view: the bullet is restored after the loop
                // has blanked every entry.
                this.tsmNormalView.Image = this.oBullet;//Set Image
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.ToString(), "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }

        /// <summary>
        /// Loads the stored layout with the given file id into the grid. CurrentSearchGridView.XML
        /// is first backed up to the WRENCH TEMP folder under the startup path. If Copy_File fails
        /// and leaves no file behind, the backup is copied back. The backup is always deleted in
        /// finally.
        /// </summary>
        private void SelectView(int iViewId)
        {
            int iResult = -1;
            int iFileID = 0;
            string sMessage = "";
            string[] sSql = new string[1];
            DataSet oDS = new DataSet();
            string sTempFolderPath = System.Windows.Forms.Application.StartupPath + @"\WRENCH TEMP";
            string sViewPath = string.Empty;
            string sTempViewPath = string.Empty;
           
            this.oTools.Msg("Initialise...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                iFileID = iViewId;

                sViewPath = Application.StartupPath + @"\CurrentSearchGridView.XML";
                if (System.IO.File.Exists(sViewPath))
                {
                    // Attributes are reset so that copying from this file, and later replacing it,
                    // are not blocked by a read-only flag.
                    System.IO.File.SetAttributes(sViewPath, System.IO.FileAttributes.Normal);
                }

                Utilities.DocumentTools oUtitliesDoc = new Utilities.DocumentTools(ref this.oTools);

                if (!System.IO.Directory.Exists(sTempFolderPath))
                {
                    System.IO.Directory.CreateDirectory(sTempFolderPath);
                }

                sTempViewPath = (sTempFolderPath + @"\CurrentSearchGridView.XML");

                if (System.IO.File.Exists(sViewPath))
                {
                    // File.Copy does not overwrite by default, so a leftover backup is deleted
                    // first.
                    if (System.IO.File.Exists(sTempViewPath))
                    {
                        System.IO.File.Delete(sTempViewPath);
                    }

                    System.IO.File.Copy(sViewPath, sTempViewPath);
                    System.IO.File.SetAttributes(sTempViewPath, System.IO.FileAttributes.Normal);
                }
                // Copy_File may change sViewPath through ref. Both the restore and the fallback
                // use the returned path.
                iResult = oUtitliesDoc.Copy_File(iFileID, ref sViewPath, ref sMessage);

                if (iResult != 1)
                {
                    MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // After a failure the existing file is kept if it still exists. Only a missing
                    // file is replaced from the backup, so the grid's source file is not lost.
                    if (!System.IO.File.Exists(sViewPath))
                    {
                        if (System.IO.File.Exists(sTempViewPath))
                        {
                            System.IO.File.Copy(sTempViewPath, sViewPath);
                            System.IO.File.SetAttributes(sViewPath, System.IO.FileAttributes.Normal);
                        }
                    }
                }
                else if (System.IO.File.Exists(sViewPath))
                {
                    // On success only the layout is restored. IViewType, iViewFileID and the
                    // bullets are not changed here.
                    gvUserMaster.RestoreLayoutFromXml(sViewPath);
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
            finally
            {
                if (System.IO.File.Exists(sTempViewPath))
                {
                    System.IO.File.Delete(sTempViewPath);
                }
            }
            // Runs after the try/catch/finally in both the success and the caught-error paths,
            // clearing the status message and the wait cursor.
            this.oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        #region Advanced Search - Down - Up Block

        /// <summary>
        /// Collapses the advanced search panel and turns the quick search toolbar controls back on.
        /// It also blanks every VALUE cell in oDtSearchUserDetails so the old criteria are cleared.
        /// </summary>
        private void tsmAdvancedUp_Click(object sender, EventArgs e)
        {
            iAdvancedSearch = 0;
            tsmAdvancedUp.Visible = false;
            tsmAdvancedDown.Visible = true;
            this.btnClear.Visible = false;
            this.splitContainer1.SplitterDistance = 0;
            this.splitContainer1.Panel1Collapsed = true;
            this.toolStripLabel1.Enabled = true;
            this.tlSearch.Enabled = true;
            this.tsSearch.Enabled = true;
            this.tsSearchcryteria.Enabled = true;
            // iAdvancedSearch was set to 0 just above, so this block always runs.
            if (iAdvancedSearch == 0)
            {
                foreach (DataRow dRow in oDtSearchUserDetails.Rows)
                {
                    dRow["VALUE"] = "";
                }
                gcUserSearch.RefreshDataSource();
            }
        }

        /// <summary>
        /// Opens the advanced search panel at a splitter distance of 300 and turns off the quick
        /// search toolbar controls, so only one search mode can be used at a time. The criteria
        /// values are kept.
        /// </summary>
        private void tsmAdvancedDown_Click(object sender, EventArgs e)
        {
            iAdvancedSearch = 1;
            tsmAdvancedDown.Visible = false;
            tsmAdvancedUp.Visible = true;
            this.btnClear.Visible = true;
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.Panel1Collapsed = false;
            this.toolStripLabel1.Enabled = false;
            this.tlSearch.Enabled = false;
            this.tsSearch.Enabled = false;
            this.tsSearchcryteria.Enabled = false;
        }


        #endregion

        #region Advanced Search - Methods

        private void gvUserMaster_Click(object sender, EventArgs e)
        {
            SelectUser();
        }
        /// <summary>
        /// Caches the first selected user and sets the button states from the caller's rights. When
        /// bflag is true, LOGIN_NAME, USER_NAME and SIGN_FILE_ID of the first selected row are
        /// copied into sDetails, sUsername and iSField.
        /// </summary>
        private void SelectUser()
        {
            int iResult = -1;
            string sMessage = "";

            try
            {
                gvUserMaster.RefreshData();
                if (gvUserMaster.SelectedRowsCount > 0)
                {
                    // Fields are reset before reading, so a failed read leaves empty strings and
                    // -1. The empty catch also absorbs a SIGN_FILE_ID that is not an integer.
                    if (bflag == true)
                    {
                        sDetails = string.Empty;
                        sUsername = string.Empty;
                        iSField = -1;
                        try
                        {
                            int[] iRows = ((DevExpress.XtraGrid.Views.Grid.GridView)this.gcUserMaster.FocusedView).GetSelectedRows();
                            sDetails = ((DevExpress.XtraGrid.Views.Grid.GridView)this.gcUserMaster.FocusedView).GetDataRow(iRows[0])["LOGIN_NAME"].ToString();
                            sUsername = ((DevExpress.XtraGrid.Views.Grid.GridView)this.gcUserMaster.FocusedView).GetDataRow(iRows[0])["USER_NAME"].ToString();
                            // These enables are provisional. The rights check below runs in every
                            // case and overrides them.
                            this.btnNew.Enabled = true;
                            this.btnEdit.Enabled = true;
                            this.btnDisableUser.Enabled = true;
                            this.tsUpdatepwd.Enabled = true;
                            iSField = Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)this.gcUserMaster.FocusedView).GetDataRow(iRows[0])["SIGN_FILE_ID"].ToString());
                        }
                        catch { }
                    }
                }

                WSecurity.Tools tools = new WSecurity.Tools(ref oTools);

                string sResult = "";

                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);

                // Security right 88 on USERS_MODULE decides iAddRight as 1 or 0. iEditRight is not
                // set here and is read as it currently stands.
                if (!oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.USERS_MODULE, 88, oTools.LoginName, 0, ref sResult))
                {
                    iAddRight = 0;
                }
                else
                    iAddRight = 1;

                // The four combinations of add and edit rights set the main buttons. Only the
                // mixed cases also set the import and export items: edit-only allows bulk update
                // and exports but not Excel or Active Directory import, and add-only allows
                // imports but not editing, disabling or bulk update. With both rights or neither,
                // those menu items keep their current state.
                if (iAddRight == 0 && iEditRight == 0)
                {
                    this.btnNew.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.tsUpdatepwd.Enabled = false;
                    this.btnDisableUser.Enabled = false;
                }
                else if (iAddRight == 1 && iEditRight == 1)
                {
                    this.btnNew.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.tsUpdatepwd.Enabled = true;
                    this.btnDisableUser.Enabled = true;
                    
                }
                else if (iAddRight == 0 && iEditRight == 1)
                {
                    this.btnNew.Enabled = false;
                    this.btnEdit.Enabled = true;
                    this.tsUpdatepwd.Enabled = true;
                    this.btnDisableUser.Enabled = true;
                    this.tsdImportUsers.Enabled = true;
                    this.tsmExcel.Enabled = false;
                    this.tsmActiveDirectory.Enabled = false;
                    this.tsmGenerateTemplate.Enabled = false;
                    this.tsmExportFormatedExcel.Enabled = true;
                    this.tsmExcelBulkUpdate.Enabled = true;
                    this.tsmExportUnformatedExcel.Enabled = true;
                }
                else if (iAddRight == 1 && iEditRight == 0)
                {
                    this.btnNew.Enabled = true;
                    this.btnEdit.Enabled = false;
                    this.tsUpdatepwd.Enabled = true;
                    this.btnDisableUser.Enabled = false;
                    this.tsdImportUsers.Enabled = true;
                    this.tsmExcel.Enabled = true;
                    this.tsmActiveDirectory.Enabled = true;
                    this.tsmGenerateTemplate.Enabled = true;
                    this.tsmExportFormatedExcel.Enabled = true;
                    this.tsmExcelBulkUpdate.Enabled = false;
                    this.tsmExportUnformatedExcel.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }
        #endregion

        #region Form Resize

        /// <summary>
        /// The toolbar's own minimise, restore and close buttons are shown only while the form is
        /// maximised.
        /// </summary>
        private void frmUsersList_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.tsbMinimize.Visible = true;
                this.tsbRestore.Visible = true;
                this.tsbCloseForm.Visible = true;
            }
            else
            {
                this.tsbMinimize.Visible = false;
                this.tsbRestore.Visible = false;
                this.tsbCloseForm.Visible = false;
            }
        }
        #endregion

        #region Form Controls (Close,Restore,Minimise)

        private void tsbCloseForm_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Returns the form to normal size and keeps it on top. Setting StartPosition here does not
        /// move an already shown form.
        /// </summary>
        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Visible = true;
                this.TopMost = true;
                this.Refresh();
                this.BringToFront();
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }

        /// <summary>
        /// The form is hidden as well as minimised, so it disappears from view until Visible is set
        /// again, as tsbRestore_Click does.
        /// </summary>
        private void tsbMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
                this.Visible = false;
            }
            catch { }
        }

        #endregion

        #region GUI Custmization
        /// <summary>
        /// Applies UI customisation for this assembly to the form through CGuiApi.CustomiseUI. A
        /// result other than 1, or any exception, leaves the form as designed.
        /// </summary>
        private void Localise()
        {
            CGuiApi oapi = new CGuiApi();
            System.Windows.Forms.Form oLocalform = null;
            string sErrMsg = string.Empty;

            try
            {
                oLocalform = this;
                if (oapi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oLocalform, ref sErrMsg) != 1) return;
            }
            catch
            {

            }

        }
        #endregion

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();//Help Event
        }

        /// <summary>
        /// Opens frmLogin modally, then reloads the user grid through FillGridUsers so users added
        /// there show up.
        /// </summary>
        private void tsmImpUsers_Click(object sender, EventArgs e)
        {
            try
            {
                frmLogin frmLog = new Masters.frmLogin(ref this.oTools);
                frmLog.ShowDialog();
                frmLog.Close();
                this.gvUserMaster.RefreshData();
                FillGridUsers(gvUserMaster);
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters"); //Exception handling
                }
                catch { }
            }
        }
        #endregion
    }

    #endregion

}
