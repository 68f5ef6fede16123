/*
 * Handles the detail-field side of the template mapping form: previewing the chosen template file,
 * moving detail fields between the available and selected tree lists, stamping the chosen sheet
 * name, and collecting, checking and saving the sort order of the selected fields. When cboModule
 * is at index 0, the selected fields are held in two separate datasets, one for each cboDetailsMap
 * choice (index 0 tags rows with MODULE_SUB_ID 1 and index 1 with 2). Each of those lists has its
 * own sorted dataset. The other module uses oDsDetailSelItems and oDsSortedDetails. The sort
 * button loads any saved order through GetSortedOrderOrg, opens frmDetailMapSort on the selected
 * fields and keeps the returned order in the dataset for the current module and list.
 * InsertSortOrder later writes those sorted datasets to TRANS_TEMP_MAPP_ORDER for a template id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Masters
{
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {
        #region " Events "
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Previews the template in one of three ways. If the text box names an existing file, that
        /// file is copied into the temp folder and the copy is shown in the internal viewer. If it
        /// does not, a document id kept in the text box's Tag is opened through View_File. Failing
        /// both, a typed path with no Tag falls into the "does not exist" error.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            Utilities.DocumentTools oDocumentTools = new Utilities.DocumentTools(ref oTools);
            int iDocId = -1;
            int iPos = -1;
            string sPaletteTempFile = string.Empty, sErr = string.Empty;
            
            try
            {
                oTools.Msg("Initialising...");
                Cursor.Current = Cursors.WaitCursor;

                // Both tests must pass. A non-empty path to a missing file drops to the else
                // branch, where an empty Tag leads to the "Selected file does not exist."
                // exception.
                if (txtFileName.Text != string.Empty && File.Exists(txtFileName.Text.ToString().Trim()))
                {
                    // The copy keeps only the file name. For example, C:\Templates\Report.xlsx
                    // becomes Report.xlsx inside Path.GetTempPath(), so two sources with the same
                    // name share one temp copy.
                    sPaletteTempFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(txtFileName.Text.ToString().Trim()));

                    if (File.Exists(sPaletteTempFile))
                    {
                        // File.Delete throws on a read-only file, so the attributes are reset to
                        // Normal first.
                        File.SetAttributes(sPaletteTempFile, FileAttributes.Normal);
                        File.Delete(sPaletteTempFile);
                    }

                    // File.Copy is called without overwrite and throws if the target exists, which
                    // is why any earlier copy is deleted above.
                    File.Copy(txtFileName.Text.ToString().Trim(), sPaletteTempFile);

                    if (File.Exists(sPaletteTempFile))
                    {
                        if (sPaletteTempFile != string.Empty && File.Exists(sPaletteTempFile.Trim()))
                            oDocumentTools.IsviewerSet = true;

                        oDocumentTools.iUser_Viewer = 1; //Internal viewer

                        // View reports success by returning 1. Any other value turns the text it
                        // put in sErr into an exception, which the catch below shows and logs.
                        iPos = oDocumentTools.View(sPaletteTempFile.Trim(), ref sErr);
                        if (iPos != 1)
                            throw new Exception(sErr);
                    }
                }
                else
                {
                    if (txtFileName.Tag != null && txtFileName.Tag.ToString() != string.Empty)
                    {
                        // The Tag must hold a whole number. Convert.ToInt32 throws a
                        // FormatException otherwise, and the catch reports it.
                        iDocId = Convert.ToInt32(txtFileName.Tag.ToString());
                        if (iDocId != -1)
                        {
                            iPos = oDocumentTools.View_File(iDocId, ref sErr);
                        }

                        // If the id is -1, View_File is never called, so iPos is still -1 and the
                        // message box shows whatever sErr holds.
                        if (iPos == -1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // This early return leaves the method before the cursor reset at its
                            // end, so the cursor is put back here first.
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                    else if (txtFileName.Text != string.Empty)
                    {
                        if (!File.Exists(txtFileName.Text.ToString().Trim()))
                        {
                            throw new Exception("Selected file does not exist.");
                        }

                        oDocumentTools.IsviewerSet = true;
                        oDocumentTools.iUser_Viewer = 1; //Internal viewer

                        iPos = oDocumentTools.View(txtFileName.Text.ToString().Trim(), ref sErr);
                        if (iPos != 1)
                            throw new Exception(sErr);
                    }
                }
                // Called without text once viewing has finished, pairing with the
                // "Initialising..." call at the start.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception exc)
            {
                // The error is shown first and then logged. The inner empty catch keeps a logging
                // failure from escaping the handler.
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnView_Click", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                oDocumentTools = null;
            }
            // Runs after the try block both on success and after an exception, so the wait cursor
            // never stays on.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies every selected node of xtlDetailItems into a selected-fields dataset. Nodes whose
        /// PARENT_ID is empty are not copied. A node whose key is already in the target table is
        /// skipped, so pressing the button twice adds nothing new. Module index 1 writes to
        /// oDsDetailSelItems. Any other module writes to the minutes list or the attendees list,
        /// depending on cboDetailsMap.
        /// </summary>
        private void btnDetailIn_Click(object sender, EventArgs e)
        {
            DataRow oDataRow = null;

            try
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oItem in xtlDetailItems.Selection)
                {
                    if (cboModule.SelectedIndex == 1)
                    {
                        // A single-value Find needs oDsDetailSelItems to have FIELD_NAME alone as
                        // its primary key. Find returns null when no row matches, and that null is
                        // what allows the add.
                        oDataRow = oDsDetailSelItems.Tables[0].Rows.Find(oItem["FIELD_NAME"]);
                        if ((oDataRow == null) && (oItem["PARENT_ID"].ToString().Length > 0))
                        {
                            oDataRow = oDsDetailSelItems.Tables[0].NewRow();
                            oDataRow["FIELD_NAME"] = oItem["FIELD_NAME"];
                            oDataRow["FIELD_DESC"] = oItem["FIELD_DESC"];

                            oDataRow["TARGET_LOCATION"] = string.Empty;
                            oDataRow["BOOKMARK_DOC"] = string.Empty;

                            oDataRow["CHAR_ID"] = oItem["CHAR_ID"];
                            if (cboSheetName.SelectedItem != null)
                                oDataRow["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                            oDataRow["CHAR_OBJ_TYPE"] = oItem["CHAR_OBJ_TYPE"];
                            oDsDetailSelItems.Tables[0].Rows.Add(oDataRow);
                            // The add is committed straight away, so the new row is in the
                            // Unchanged state like the rest of the table.
                            oDsDetailSelItems.AcceptChanges();
                        }
                    }
                    else
                    {
                        if (cboDetailsMap.SelectedIndex == 0)
                        {
                            // The list is created on first use by cloning oDsDetailSelItems. Clone
                            // copies the columns and constraints but no rows, so the new list
                            // starts empty.
                            if (oDsDetailSelItemsMinutes == null || oDsDetailSelItemsMinutes.Tables.Count == 0) 
                                oDsDetailSelItemsMinutes = oDsDetailSelItems.Clone();

                            // The clone may lack MODULE_SUB_ID, which the rows below need, so the
                            // column is added when missing.
                            if (!oDsDetailSelItemsMinutes.Tables[0].Columns.Contains("MODULE_SUB_ID"))
                                oDsDetailSelItemsMinutes.Tables[0].Columns.Add("MODULE_SUB_ID", typeof(Int32));
                            // This two-value Find needs the primary key to be FIELD_NAME plus
                            // MODULE_SUB_ID. btnDetailOut sets that composite key again after its
                            // removals.
                            oDataRow = oDsDetailSelItemsMinutes.Tables[0].Rows.Find(new object[] { oItem["FIELD_NAME"], oItem["MODULE_SUB_ID"] });
                            if ((oDataRow == null) && (oItem["PARENT_ID"].ToString().Length > 0))
                            {
                                oDataRow = oDsDetailSelItemsMinutes.Tables[0].NewRow();
                                oDataRow["FIELD_NAME"] = oItem["FIELD_NAME"];
                                oDataRow["FIELD_DESC"] = oItem["FIELD_DESC"];

                                oDataRow["TARGET_LOCATION"] = string.Empty;
                                oDataRow["BOOKMARK_DOC"] = string.Empty;
                                // Rows added to this list are tagged 1, the value that
                                // InsertSortOrder and GetSortedOrderOrg use for it.
                                oDataRow["MODULE_SUB_ID"] = 1;

                                oDataRow["CHAR_ID"] = oItem["CHAR_ID"];
                                if (cboSheetName.SelectedItem != null)
                                    oDataRow["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                                oDataRow["CHAR_OBJ_TYPE"] = oItem["CHAR_OBJ_TYPE"];

                                oDsDetailSelItemsMinutes.Tables[0].Rows.Add(oDataRow);
                                oDsDetailSelItemsMinutes.AcceptChanges();

                                // The tree is rebound only when a row was actually added, and it
                                // then shows this list.
                                xtlSelDetailItems.DataSource = oDsDetailSelItemsMinutes.Tables[0].DefaultView;
                            }
                        }
                        else
                        {
                            if (oDsDetailSelItemsAttendees == null || oDsDetailSelItemsAttendees.Tables.Count == 0)
                            {
                                oDsDetailSelItemsAttendees = oDsDetailSelItems.Clone();
                            }

                            if (!oDsDetailSelItemsAttendees.Tables[0].Columns.Contains("MODULE_SUB_ID"))
                                oDsDetailSelItemsAttendees.Tables[0].Columns.Add("MODULE_SUB_ID", typeof(Int32));
                            oDataRow = oDsDetailSelItemsAttendees.Tables[0].Rows.Find(new object[] { oItem["FIELD_NAME"], oItem["MODULE_SUB_ID"] });
                            if ((oDataRow == null) && (oItem["PARENT_ID"].ToString().Length > 0))
                            {
                                oDataRow = oDsDetailSelItemsAttendees.Tables[0].NewRow();
                                oDataRow["FIELD_NAME"] = oItem["FIELD_NAME"];
                                oDataRow["FIELD_DESC"] = oItem["FIELD_DESC"];
                                oDataRow["TARGET_LOCATION"] = string.Empty;
                                oDataRow["BOOKMARK_DOC"] = string.Empty;
                                oDataRow["CHAR_ID"] = oItem["CHAR_ID"];
                                // Rows added to this list are tagged 2, matching the MODULE_SUB_ID
                                // that the attendee queries and inserts use.
                                oDataRow["MODULE_SUB_ID"] = 2;
                                if (cboSheetName.SelectedItem != null)
                                    oDataRow["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                                oDataRow["CHAR_OBJ_TYPE"] = oItem["CHAR_OBJ_TYPE"];
                                oDsDetailSelItemsAttendees.Tables[0].Rows.Add(oDataRow);
                                oDsDetailSelItemsAttendees.AcceptChanges();

                                // As with the other list, the tree is rebound to this list only
                                // after an add.
                                xtlSelDetailItems.DataSource = oDsDetailSelItemsAttendees.Tables[0].DefaultView;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnDetailIn_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes the selected nodes of xtlSelDetailItems from the selected-fields list that is in
        /// use. For module index 0 it also removes each field from that list's saved sort order, so
        /// a removed field is not written back later. Errors here are only logged, not shown.
        /// </summary>
        private void btnDetailOut_Click(object sender, EventArgs e)
        {
            DataRow oDataRow = null;

            try
            {
                if (xtlSelDetailItems != null && xtlSelDetailItems.Selection != null)
                {
                    // All field names are read into an array before any row is removed, so the
                    // removal loop does not walk a selection that the removals change. If nothing
                    // is selected, the array is empty and nothing happens.
                    string[] saItems = new string[xtlSelDetailItems.Selection.Count];
                    for (int i = 0; i < xtlSelDetailItems.Selection.Count; i++)
                    {
                        saItems[i] = xtlSelDetailItems.Selection[i]["FIELD_NAME"].ToString();
                    }

                    if (saItems != null && saItems.Length != 0)
                    {
                        for (int i = 0; i < saItems.Length; i++)
                        {
                            if (cboModule.SelectedIndex == 0)
                            {
                                if (cboDetailsMap.SelectedIndex == 0)
                                {
                                    // The key is narrowed to FIELD_NAME so that Find can take just
                                    // a name. Setting it throws if two rows share a FIELD_NAME,
                                    // and the catch then logs that error.
                                    oDsDetailSelItemsMinutes.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItemsMinutes.Tables[0].Columns["FIELD_NAME"] };
                                    oDataRow = oDsDetailSelItemsMinutes.Tables[0].Rows.Find(saItems[i] );
                                    if (oDataRow != null)
                                    {
                                        oDsDetailSelItemsMinutes.Tables[0].Rows.Remove(oDataRow);
                                        oDsDetailSelItemsMinutes.Tables[0].AcceptChanges();
                                    }

                                    if (oDsSortedMinutesDtls != null && oDsSortedMinutesDtls.Tables.Count > 0 && oDsSortedMinutesDtls.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow[] dr = null;

                                        // The name is quoted directly into the filter. Only the
                                        // first matching row is removed from the sorted list.
                                        dr = oDsSortedMinutesDtls.Tables[0].Select("FIELD_NAME='" + saItems[i]+ "'");

                                        if (dr != null && dr.Length != 0)
                                        {
                                            oDsSortedMinutesDtls.Tables[0].Rows.Remove(dr[0]);
                                            oDsSortedMinutesDtls.Tables[0].AcceptChanges();
                                        }
                                    }
                                    // Sets the composite key again, because the two-value Find in
                                    // btnDetailIn depends on it.
                                    oDsDetailSelItemsMinutes.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItemsMinutes.Tables[0].Columns["FIELD_NAME"], oDsDetailSelItemsMinutes.Tables[0].Columns["MODULE_SUB_ID"] };
                                }
                                else
                                {
                                    // This is the same narrow-key, remove, then restore sequence
                                    // as above, applied to the attendee list and its sorted order.
                                    oDsDetailSelItemsAttendees.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItemsAttendees.Tables[0].Columns["FIELD_NAME"] };
                                    oDataRow = oDsDetailSelItemsAttendees.Tables[0].Rows.Find(saItems[i]);
                                    if (oDataRow != null)
                                    {
                                        oDsDetailSelItemsAttendees.Tables[0].Rows.Remove(oDataRow);
                                        oDsDetailSelItemsAttendees.Tables[0].AcceptChanges();
                                    }

                                    if (oDsSortedAttendeeDtls != null && oDsSortedAttendeeDtls.Tables.Count > 0 && oDsSortedAttendeeDtls.Tables[0].Rows.Count > 0)
                                    {
                                        DataRow[] dr = null;

                                        dr = oDsSortedAttendeeDtls.Tables[0].Select("FIELD_NAME='" + saItems[i]+ "'");

                                        if (dr != null && dr.Length != 0)
                                        {
                                            oDsSortedAttendeeDtls.Tables[0].Rows.Remove(dr[0]);
                                            oDsSortedAttendeeDtls.Tables[0].AcceptChanges();
                                        }
                                    }
                                    oDsDetailSelItemsAttendees.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItemsAttendees.Tables[0].Columns["FIELD_NAME"], oDsDetailSelItemsAttendees.Tables[0].Columns["MODULE_SUB_ID"] };
                                }
                            }
                            else
                            {
                                // For the other module, oDsDetailSelItems is already keyed on
                                // FIELD_NAME alone, so the name can be found directly.
                                oDataRow = oDsDetailSelItems.Tables[0].Rows.Find(saItems[i]);
                                if (oDataRow != null)
                                {
                                    oDsDetailSelItems.Tables[0].Rows.Remove(oDataRow);
                                    oDsDetailSelItems.Tables[0].AcceptChanges();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, string.Empty , this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows a hint for xtlHeaderItems only when exactly one node is selected and the pointer
        /// is over a cell. The hovered node's first column must read "RELEASED DATE"; the
        /// comparison ignores case because it goes through ToUpper. In every other case e.Info is
        /// left unset and no tooltip appears.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            string sToolTip = string.Empty;

            try
            {
                if (e.SelectedControl == xtlHeaderItems)
                {
                    if (xtlHeaderItems.Selection.Count != 1)
                        return;

                    DevExpress.XtraTreeList.TreeList tl = (DevExpress.XtraTreeList.TreeList)e.SelectedControl;
                    DevExpress.XtraTreeList.TreeListHitInfo hi = tl.CalcHitInfo(e.ControlMousePosition);

                    if (hi.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    {
                        // The cell info built from the hovered node and column becomes the object
                        // that the tooltip is attached to.
                        object info = new DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo(hi.Node, hi.Column, null);
                        if (hi.Node[0].ToString().ToUpper() == "RELEASED DATE")
                        {
                            sToolTip = "Transmittal released date can be updated only if the report is automatically genererated.";
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info, sToolTip);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, string.Empty, this.Name, "Masters");
                }
                catch { }
            }
        }      

        /// <summary>
        /// Copies the chosen sheet name into SHEET_NAME_XL on every row of the selected header and
        /// detail datasets. It is skipped while iFormLoad is 1, so filling the combo during load
        /// does not overwrite the loaded values. Only the header tree is refreshed afterwards.
        /// </summary>
        private void cboSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iFormLoad != 1)
                {
                    foreach (DataRow dr in oDsHeaderSelItems.Tables[0].Rows)
                        dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();

                    foreach (DataRow dr in oDsDetailSelItems.Tables[0].Rows)
                        dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();

                    oDsHeaderSelItems.AcceptChanges();
                    oDsDetailSelItems.AcceptChanges();

                    xtlSelHeaderItems.RefreshDataSource();
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, string.Empty, this.Name, "Masters");
                }
                catch { }
            }
        }



        #endregion " Events "

        #region " Methods "
        /// <summary>
        /// Passes the form and the executing assembly's name to CGuiApi.CustomiseUI. The form goes
        /// through a local variable because this cannot be passed by ref. The result and sErr are
        /// not used, and any exception is swallowed so the form carries on.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi objGui = new Shared.CGuiApi();
            System.Windows.Forms.Form fForm = null;
            string sErr = string.Empty;
            try
            {
                fForm = this;

                if (objGui.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref fForm, ref sErr) == 1)
                {

                }
            }
            catch { }
        }

        /// <summary>
        /// Checks that no positive SORT_ORDER value in oDsDetailSelItems is used by more than one
        /// row. It returns 1 when the check passes. It returns 0 with a message on a clash. It
        /// returns -1 with the exception text when the dataset is missing or anything else fails.
        /// </summary>
        private int ValidateSortOrder(ref string sErr)
        {
            int iRet = -1;
            int nSortOrder = -1;

            try
            {
                if (oDsDetailSelItems == null || oDsDetailSelItems.Tables.Count < 1)
                    throw new Exception("Invalid Dataset.");

                for (int i = 0; i < oDsDetailSelItems.Tables[0].Rows.Count; i++)
                {
                    // TryParse writes 0 when the text is not a number, so blank or invalid values
                    // count as 0 and are never checked. A value from an earlier row does not carry
                    // over. For example, the orders 3, 0, blank pass, while 2, 5, 2 fail at the
                    // first row.
                    int.TryParse(oDsDetailSelItems.Tables[0].Rows[i]["SORT_ORDER"].ToString().Trim(), out nSortOrder);
                    if (nSortOrder > 0)
                    {
                        // The row being checked always matches itself, so more than one match
                        // means another row shares its order.
                        if ((oDsDetailSelItems.Tables[0].Select("SORT_ORDER = '" + nSortOrder.ToString().Trim() + "'")).Length > 1)
                            throw new ApplicationException("Same sort order is used by more than one items.");
                    }
                }
                iRet = 1;
            }
            catch (ApplicationException lex)
            {
                iRet = 0;
                sErr = lex.Message;
            }
            catch (Exception exc)
            {
                iRet = -1;
                sErr = exc.Message;
            }

            return iRet;
        }

        /// <summary>
        /// Opens the sort dialog on the selected detail fields and keeps the order it returns. The
        /// saved order is loaded from the database only while the counter for that branch is 0, and
        /// the counter is then raised. For module index 0, the chosen list becomes
        /// oDsDetailSelItems, and the field catalogue for that list is flagged and filtered into
        /// oDsViewItems. For the other module, oDsDetailItems is filtered against
        /// oDsDetailSelItems. With no selected fields, oDsViewItems has no tables, and the dialog
        /// still opens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataSet oDsTemp = new DataSet();
            DataSet oDsSortItems = new DataSet();
            DataSet oDsViewItems = new DataSet();
            try
            {
                if (cboModule.SelectedIndex == 0)
                {
                    if (cboDetailsMap.SelectedIndex == 0)
                    {
                        if (iTemplateId != -1 && iCountMin == 0)
                        {
                            // For module index 0, GetSortedOrderOrg also stores a copy of what it
                            // loads in oDsSortedMinutesDtls or oDsSortedAttendeeDtls, which is the
                            // copy that is used below.
                            GetSortedOrderOrg(ref oDsSortedDetails, ref iTemplateId);
                            iCountMin++;
                        }

                        if (oDsDetailSelItemsMinutes != null && oDsDetailSelItemsMinutes.Tables.Count > 0)
                        {                            
                            // The old dataset's rows are cleared before the field is pointed at a
                            // copy of the chosen list, so the steps below work on that list.
                            oDsDetailSelItems.Tables[0].Rows.Clear();
                            oDsDetailSelItems = oDsDetailSelItemsMinutes.Copy();
                            // The field catalogue for the list (oDsDetailItems here,
                            // oDsDetailItemsAttendance for attendees) supplies the rows shown in
                            // the dialog.
                            oDsSortItems = oDsDetailItems.Copy();
                        }
                    }
                    else
                    {
                        if (iTemplateId != -1 && iCountAttendees == 0)
                        {
                            GetSortedOrderOrg(ref oDsSortedDetails, ref iTemplateId);
                            iCountAttendees++;
                        }

                        if (oDsDetailSelItemsAttendees != null && oDsDetailSelItemsAttendees.Tables.Count > 0)
                        {
                            oDsDetailSelItems.Tables[0].Rows.Clear();
                            oDsDetailSelItems = oDsDetailSelItemsAttendees.Copy();
                            oDsSortItems = oDsDetailItemsAttendance.Copy();
                        }
                    }

                    DataRow[] dr = null;
                    if (oDsSortItems != null && oDsSortItems.Tables.Count > 0 && oDsSortItems.Tables[0].Rows.Count > 0)
                    {
                        if (oDsDetailSelItems != null && oDsDetailSelItems.Tables.Count > 0 && oDsDetailSelItems.Tables[0].Rows.Count > 0)
                        {
                            // IS_SELECTED marks each catalogue row whose FIELD_NAME appears among
                            // the selected fields. The column is added only once, because the
                            // catalogue is a fresh copy on each click.
                            if (!oDsSortItems.Tables[0].Columns.Contains("IS_SELECTED"))
                                oDsSortItems.Tables[0].Columns.Add("IS_SELECTED", typeof(int));

                            for (int i = 0; i < oDsDetailSelItems.Tables[0].Rows.Count; i++)
                            {
                                // Each selected name goes through oTools.CompileSQL before it is
                                // quoted into the filter. Only the first matching catalogue row is
                                // marked.
                                dr = oDsSortItems.Tables[0].Select("FIELD_NAME='" + oTools.CompileSQL(oDsDetailSelItems.Tables[0].Rows[i]["FIELD_NAME"].ToString()) + "'");
                                if (dr.Length != 0)
                                    dr[0]["IS_SELECTED"] = 1;
                            }
                            oDsSortItems.AcceptChanges();

                            DataRow[] dr1 = null;

                            // Keeps marked rows with a null CHAR_ID, except for the four
                            // login-name fields. For example, with A and B selected and B having a
                            // CHAR_ID, only A reaches the dialog.
                            if (oDsSortItems.Tables[0].Columns.Contains("IS_SELECTED"))
                                dr1 = oDsSortItems.Tables[0].Select("IS_SELECTED=1 AND CHAR_ID IS NULL AND (FIELD_NAME <> 'DOC_TO_LOGIN_NAME' AND FIELD_NAME <> 'DOC_CC_LOGIN_NAME' AND FIELD_NAME <> 'TASK_TO_LOGIN_NAME' AND FIELD_NAME <> 'TASK_CC_LOGIN_NAME' )");

                            // The table starts as an empty clone because CopyToDataTable throws on
                            // an empty array. This way a table with the catalogue's columns is
                            // added even when nothing passes the filter.
                            DataTable dt = new DataTable();
                            dt = oDsSortItems.Tables[0].Clone();
                            if (dr1 != null && dr1.Length != 0)
                                dt = dr1.CopyToDataTable();

                            oDsViewItems.Tables.Add(dt);
                        }
                    }
                }
                else
                {
                    // This branch needs catalogue rows in oDsDetailItems. Without them,
                    // oDsViewItems stays empty and the saved order is not loaded.
                    if (oDsDetailItems != null && oDsDetailItems.Tables.Count > 0 && oDsDetailItems.Tables[0].Rows.Count > 0)
                    {
                        if (iTemplateId != -1 && iCount == 0)
                        {
                            GetSortedOrderOrg(ref oDsSortedDetails, ref iTemplateId);
                            iCount++;
                        }

                        oDsSortItems = oDsDetailItems.Copy();

                        DataRow[] dr = null;
                        if (oDsSortItems != null && oDsSortItems.Tables.Count > 0 && oDsSortItems.Tables[0].Rows.Count > 0)
                        {
                            if (oDsDetailSelItems != null && oDsDetailSelItems.Tables.Count > 0 && oDsDetailSelItems.Tables[0].Rows.Count > 0)
                            {
                                if (!oDsSortItems.Tables[0].Columns.Contains("IS_SELECTED"))
                                    oDsSortItems.Tables[0].Columns.Add("IS_SELECTED", typeof(int));

                                for (int i = 0; i < oDsDetailSelItems.Tables[0].Rows.Count; i++)
                                {
                                    dr = oDsSortItems.Tables[0].Select("FIELD_NAME='" + oTools.CompileSQL(oDsDetailSelItems.Tables[0].Rows[i]["FIELD_NAME"].ToString()) + "'");
                                    if (dr.Length != 0)
                                        dr[0]["IS_SELECTED"] = 1;
                                }
                                oDsSortItems.AcceptChanges();

                                DataRow[] dr1 = null;

                                if (oDsSortItems.Tables[0].Columns.Contains("IS_SELECTED"))
                                    dr1 = oDsSortItems.Tables[0].Select("IS_SELECTED=1 AND CHAR_ID IS NULL AND (FIELD_NAME <> 'DOC_TO_LOGIN_NAME' AND FIELD_NAME <> 'DOC_CC_LOGIN_NAME' AND FIELD_NAME <> 'TASK_TO_LOGIN_NAME' AND FIELD_NAME <> 'TASK_CC_LOGIN_NAME' )");

                                DataTable dt = new DataTable();
                                dt = oDsSortItems.Tables[0].Clone();
                                if (dr1 != null && dr1.Length != 0)
                                    dt = dr1.CopyToDataTable();

                                oDsViewItems.Tables.Add(dt);
                            }
                        }
                    }
                }

                // For module index 0, the dialog is given a copy of the current list's stored
                // order, so cancelling leaves the stored order unchanged. If that stored dataset
                // is still null, Copy throws, and the catch reports the error without opening the
                // dialog.
                if (cboModule.SelectedIndex == 0)
                {
                    oDsSortedDetails = null;
                    if (cboDetailsMap.SelectedIndex == 0)
                        oDsSortedDetails = oDsSortedMinutesDtls.Copy();
                    else
                        oDsSortedDetails = oDsSortedAttendeeDtls.Copy();

                }

                // The dialog receives the view items and the current order by ref. Its
                // SortedDataset is read only when it closes with OK.
                frmDetailMapSort frm = new frmDetailMapSort(ref oTools, ref oDsViewItems, ref oDsSortedDetails);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    // The result is stored in the dataset for the active module and list, which is
                    // the one InsertSortOrder writes for that case.
                    if (cboModule.SelectedIndex != 0)
                        oDsSortedDetails = frm.SortedDataset;
                    else
                    {
                        if (cboDetailsMap.SelectedIndex == 0)
                            oDsSortedMinutesDtls = frm.SortedDataset;
                        else
                            oDsSortedAttendeeDtls = frm.SortedDataset;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(exc.Message.ToString(), exc.Message.ToString(), "btnSort_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Saves the sort order for template iTmplId as a batch of SQL statements. Slot 0 of the
        /// batch deletes the existing rows. Each later slot inserts one sorted row, so three rows
        /// give a batch of four statements. The sorted row's ID value becomes SORT_ORDER, matching
        /// the SORT_ORDER AS ID alias that GetSortedOrderOrg reads back.
        /// </summary>
        private void InsertSortOrder(int iTmplId)
        {
            try
            {
                string[] saSQL;
                string[] saVal;
                string sErr = string.Empty;
                int iRet = -1;

                if (cboModule.SelectedIndex != 0)
                {
                    // With no sorted dataset for this module, nothing is deleted or written.
                    if (oDsSortedDetails == null || oDsSortedDetails.Tables.Count <= 0)
                    {
                        return;
                    }
                    else
                    {
                        saSQL = new string[oDsSortedDetails.Tables[0].Rows.Count + 1];
                        saVal = new string[oDsSortedDetails.Tables[0].Rows.Count + 1];

                        sErr = string.Empty;
                        iRet = -1;

                        // TRANS_TEMP_MAPP_ORDER rows for this template are cleared before the new
                        // order is inserted.
                        saSQL[0] = " IF EXISTS(SELECT * FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + ") BEGIN "
                            + " DELETE FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + " END ";

                        for (int i = 0; i < oDsSortedDetails.Tables[0].Rows.Count; i++)
                        {
                            // FIELD_NAME goes through oTools.CompileSQL and is written as an N''
                            // Unicode literal.
                            saSQL[i + 1] = "INSERT INTO TRANS_TEMP_MAPP_ORDER (TEMPLATE_ID,FIELD_NAME,SORT_ORDER) VALUES("
                                + iTmplId.ToString() + ", N'" + oTools.CompileSQL(oDsSortedDetails.Tables[0].Rows[i]["FIELD_NAME"]?.ToString())
                                + "'," + oDsSortedDetails.Tables[0].Rows[i]["ID"]?.ToString() + ")";
                        }

                        iRet = oTools.ExecuteSQL(oTools.Native, saSQL, ref saVal, ref sErr);
                    }
                }
                else
                {
                    // Nothing is written unless both lists have a sorted dataset, whether loaded
                    // from the database or returned by the dialog.
                    if (oDsSortedMinutesDtls == null || oDsSortedAttendeeDtls == null)
                    {
                        return;
                    }

                    // The minutes list is saved first, with MODULE_SUB_ID 1 on every inserted row.
                    if (oDsSortedMinutesDtls != null && oDsSortedMinutesDtls.Tables.Count > 0)
                    {
                        saSQL = new string[oDsSortedMinutesDtls.Tables[0].Rows.Count + 1];
                        saVal = new string[oDsSortedMinutesDtls.Tables[0].Rows.Count + 1];

                        sErr = string.Empty;
                        iRet = -1;

                        saSQL[0] = " IF EXISTS(SELECT * FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + "AND MODULE_SUB_ID =1) BEGIN "
                            + " DELETE FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + " END ";


                        for (int i = 0; i < oDsSortedMinutesDtls.Tables[0].Rows.Count; i++)
                        {
                            saSQL[i + 1] = "INSERT INTO TRANS_TEMP_MAPP_ORDER (TEMPLATE_ID,FIELD_NAME,SORT_ORDER,MODULE_SUB_ID) VALUES("
                                + iTmplId.ToString() + ", N'" + oTools.CompileSQL(oDsSortedMinutesDtls.Tables[0].Rows[i]["FIELD_NAME"]?.ToString()) 
                                + "'," + oDsSortedMinutesDtls.Tables[0].Rows[i]["ID"]?.ToString() + ",1)";
                        }

                        iRet = oTools.ExecuteSQL(oTools.Native, saSQL, ref saVal, ref sErr);                        
                    }


                    // The attendee list is saved second with MODULE_SUB_ID 2. Its delete is
                    // limited to that sub id.
                    if (oDsSortedAttendeeDtls != null && oDsSortedAttendeeDtls.Tables.Count > 0)
                    {
                        saSQL = new string[oDsSortedAttendeeDtls.Tables[0].Rows.Count + 1];
                        saVal = new string[oDsSortedAttendeeDtls.Tables[0].Rows.Count + 1];

                        sErr = string.Empty;
                        iRet = -1;

                        saSQL[0] = " IF EXISTS(SELECT * FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + "AND MODULE_SUB_ID =2) BEGIN "
                            + " DELETE FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmplId.ToString() + " AND MODULE_SUB_ID =2 END ";


                        for (int i = 0; i < oDsSortedAttendeeDtls.Tables[0].Rows.Count; i++)
                        {
                            saSQL[i + 1] = "INSERT INTO TRANS_TEMP_MAPP_ORDER (TEMPLATE_ID,FIELD_NAME,SORT_ORDER,MODULE_SUB_ID) VALUES("
                                + iTmplId.ToString() + ", N'" + oTools.CompileSQL(oDsSortedAttendeeDtls.Tables[0].Rows[i]["FIELD_NAME"]?.ToString())
                                + "'," + oDsSortedAttendeeDtls.Tables[0].Rows[i]["ID"]?.ToString() + ",2)";
                        }

                        iRet = oTools.ExecuteSQL(oTools.Native, saSQL, ref saVal, ref sErr);
                    }                    
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(exc.Message.ToString(), exc.Message.ToString(), "InsertSortOrder", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Loads the saved order for template iTmpId, sorted by SORT_ORDER, into oDs. The query
        /// chosen depends on the module and, for module index 0, on the list (sub id 1 or 2).
        /// FIELD_NAME is returned as stored, the other descriptive columns come back as empty
        /// strings, and SORT_ORDER is returned as ID. When rows are found for module index 0, a
        /// copy is also kept in that list's sorted dataset.
        /// </summary>
        private void GetSortedOrderOrg(ref DataSet oDs, ref int iTmpId)
        {

            string[] saSQL = new string[1];
            string sErr = string.Empty;
            int iRet = -1;

            try
            {
                if(cboModule.SelectedIndex != 0)
                    saSQL[0] = "*, SELECT FIELD_NAME,FIELD_DESC='',CHAR_ID='',SHEET_NAME_XL='',CHAR_OBJ_TYPE='',PARENT_ID='',SORT_ORDER AS ID FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmpId.ToString()
                    + " ORDER BY SORT_ORDER ASC ";
                else if(cboModule.SelectedIndex == 0 && cboDetailsMap.SelectedIndex == 0)
                    saSQL[0] = "*, SELECT FIELD_NAME,FIELD_DESC='',CHAR_ID='',SHEET_NAME_XL='',CHAR_OBJ_TYPE='',PARENT_ID='',SORT_ORDER AS ID FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmpId.ToString()
                    + " AND MODULE_SUB_ID =1 ORDER BY SORT_ORDER ASC ";
                else if (cboModule.SelectedIndex == 0 && cboDetailsMap.SelectedIndex == 1)
                    saSQL[0] = "*, SELECT FIELD_NAME,FIELD_DESC='',CHAR_ID='',SHEET_NAME_XL='',CHAR_OBJ_TYPE='',PARENT_ID='',SORT_ORDER AS ID FROM TRANS_TEMP_MAPP_ORDER WHERE TEMPLATE_ID = " + iTmpId.ToString()
                    + " AND MODULE_SUB_ID =2 ORDER BY SORT_ORDER ASC ";

                // The query array and oDs are handed to oTools.GetData, which fills oDs by ref.
                // iRet is not read afterwards.
                iRet = oTools.GetData(oTools.Native, saSQL, ref oDs, ref sErr);

                // With no rows, the caller's dataset is set to null through the ref parameter, and
                // the per-list stored copies are left as they were.
                if (oDs == null || oDs.Tables.Count <= 0 || oDs.Tables[0].Rows.Count <= 0)
                {
                    oDs = null;
                    return;
                }
                else
                {
                    if (cboModule.SelectedIndex == 0 && cboDetailsMap.SelectedIndex == 0)
                    {
                        oDsSortedMinutesDtls = null;

                        // Copy is kept so that later changes to the caller's oDs do not alter the
                        // stored order for this list.
                        oDsSortedMinutesDtls = oDs.Copy();
                    }
                    else if (cboModule.SelectedIndex == 0 && cboDetailsMap.SelectedIndex == 1)
                    {
                        oDsSortedAttendeeDtls = null;

                        oDsSortedAttendeeDtls = oDs.Copy();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(exc.Message.ToString(), exc.Message.ToString(), "GetSortedOrderOrg", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Switches the form between the two modules. Index 1 hides the list selector, clears its
        /// selection, builds the default display dataset and sets iObjectType to 13. Index 0 fills
        /// the meeting properties, shows the selector with its first entry chosen and sets
        /// iObjectType to 9.
        /// </summary>
        private void cboModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboModule.SelectedIndex == 1)
                {
                    lblDefaultMap.Visible = false;
                    cboDetailsMap.Visible = false;
                    cboDetailsMap.SelectedIndex = -1;
                    ConstructDefaultTransDisplayDataSet();
                    iObjectType = 13;
                }

                if (cboModule.SelectedIndex == 0)
                {
                    FillMeetingsProperties();

                    lblDefaultMap.Visible = true;
                    cboDetailsMap.Visible = true;
                    cboDetailsMap.SelectedIndex = 0;
                    iObjectType = 9;

                    // For module index 0, any file name that is not .xls or .xlsx is cleared. The
                    // test ignores case, so Plan.XLSX is kept and Plan.docx is cleared.
                    if (txtFileName.Text.Trim().Length > 0)
                    {
                        if (Path.GetExtension(txtFileName.Text).ToUpper() != ".XLS" &&
                             Path.GetExtension(txtFileName.Text).ToUpper() != ".XLSX")
                        {
                            txtFileName.Text = string.Empty;
                        }
                    }
                   
                }               

            }
            catch (Exception exc)
            {
                // Errors are shown and then logged, and a logging failure is swallowed.
                MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(exc.Message.ToString(), exc.Message.ToString(), "GetSortedOrderOrg", this.Name, "Masters"); }
                catch { }
            }
        }
        #endregion " Methods "
    }
}
