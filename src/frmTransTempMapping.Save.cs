/*
 * Saves a transmittal template and its field mappings when OK is clicked on the
 * frmTransTempMapping form. The handler first checks the template name, the file, the selected
 * items and the sort order. It then stores the chosen document file and builds an array of SQL
 * statements: one that creates or updates the TRANSMITTAL_TEMPLATE row, plus one INSERT per header
 * row and one per detail row into TRANSMITTAL_TEMPLATE_MAPPING. Before that array runs through a
 * single ExecuteSQL call, it rejects Excel files whose mappings name invalid or blank sheets, and
 * it replaces an existing stored file if needed. On success it updates the in-memory oDsMapping
 * table, saves sort orders through InsertSortOrder, and closes the form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WMsg;

namespace Masters
{
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {
        #region Events


        /// <summary>
        /// Runs the whole save. Nothing in sSQLz reaches the database until the ExecuteSQL call
        /// near the end. Every failure shows a message and returns, or throws into the catch block,
        /// which shows and logs it.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // iSeq first holds the INSERT_NEW_ROW flag (1 or 0). It is then reused as the running
            // statement counter, and each mapping row goes to slot iSeq - 1 after iSeq is
            // incremented.
            int iRetVal = -1, iFileId = -1, iSeq = 1;
            string sErrorMsg = string.Empty;
            // sSQLz collects every statement for the single ExecuteSQL call. sRetValz receives
            // that call's per-statement results.
            string[] sSQLz = null, sRetValz = null;
            int iTempId = -1;
            System.Data.DataSet dsTemp = null;
            int iOutId = 0, iOutId1 = 0;
            DataRow[] drz = null;
            // sInvalidSheetName collects each sheet name found in sInvalidSheets, wrapped as
            // #ENT#name#ENT#. The markers let the Contains checks match whole names only, and they
            // are stripped before the error message is built.
            string sInvalidSheetName = string.Empty;
            // Set when any header or detail row has a null or empty SHEET_NAME_XL. For Excel files
            // this flag makes the save throw M_9523.
            bool bIsBlankSheetFound = false;
            // Set on the edit path when the chosen file's id already exists in FILE_INDEX. The
            // actual Replace_File call is held back until every sheet check has passed.
            bool bReplaceFile = false;



            // Built with oTools by ref. It provides Add_File and Replace_File, which store the
            // template document and report its file id.
            Utilities.DocumentTools oDTools = new Utilities.DocumentTools(ref oTools);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Each guard shows its message, moves focus to the control to fix and returns
                // before any file or database work starts.
                if (txttemplateName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2486"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txttemplateName.Focus();
                    return;
                }
                if (txtFileName.Text.Trim() == string.Empty)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_6686"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnSelect.Focus();
                    return;
                }

                // At least one header or detail item must be selected; otherwise there would be no
                // mapping rows to write.
                if (xtlSelHeaderItems.Nodes.Count == 0 && xtlSelDetailItems.Nodes.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2850"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // ValidateSortOrder returns 0 on failure and fills sErrorMsg with the text shown
                // here.
                if (ValidateSortOrder(ref sErrorMsg) == 0)
                {
                    {
                        MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        xtlSelDetailItems.Focus();
                        return;
                    }
                }

                // The checkbox state is captured as 1 or 0 now because iSeq is overwritten as a
                // statement counter once the template statement is built.
                if (chkInsertNewRow.Checked)
                    iSeq = 1;
                else
                    iSeq = 0;
                // New-template path. It runs when the form was opened to create a template or no
                // existing template id is set.
                if (isCreateFromNew || iTemplateId == -1)
                {
                    if (cboModule.SelectedIndex != 0)
                    {
                        // One slot per selected header and detail node, plus one for the template
                        // INSERT at slot 0. For example, 2 header and 3 detail nodes give 6 slots,
                        // and the mapping rows fill slots 1 to 5.
                        sSQLz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 1];
                        sRetValz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 1];
                    }
                    else
                    {
                        // When module index 0 is selected, the detail rows written below come from
                        // the merged minutes and attendees tables rather than from the tree nodes.
                        // The array therefore gets 20 spare slots instead of 1.
                        sSQLz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 20];
                        sRetValz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 20];

                    }
                    dsTemp = new DataSet();
                    // Slot 0 briefly holds the id lookup for GetData and is overwritten by the
                    // INSERT below. MAX+1 gives 42 when the highest id is 41, and ISNULL makes it
                    // 1 when the table is empty.
                    sSQLz[0] = "*,SELECT ISNULL(MAX(TEMPLATE_ID) ,0) +1 AS TMPL_ID FROM TRANSMITTAL_TEMPLATE";
                    iRetVal = oTools.GetData(oTools.Native, sSQLz, ref dsTemp, ref sErrorMsg);
                    if (iRetVal != -1)
                    {
                        if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                        {
                            if (dsTemp.Tables[0].Rows[0]["TMPL_ID"].ToString() != string.Empty)
                            {
                                // If the query fails or returns no row, iTempId keeps its starting
                                // value of -1.
                                iTempId = Convert.ToInt32(dsTemp.Tables[0].Rows[0]["TMPL_ID"].ToString());
                            }
                        }
                    }
                    // The file is stored before any sheet checks run. Success is judged by iFileId
                    // leaving -1, not by iRetVal.
                    iRetVal = oDTools.Add_File(ref iFileId
                        , sFilePath
                        , ref sErrorMsg
                          , Shared.NucleusEnumerators.Document.DocumentType.Drawing_Register);
                    if (iFileId == -1)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_3745") + "\n" + sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The template name passes through oTools.CompileSQL before it is placed
                    // inside N'...'. The earlier iSeq value supplies INSERT_NEW_ROW here, before
                    // iSeq is reset.
                    sSQLz[0] = "insert into TRANSMITTAL_TEMPLATE(TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,INSERT_NEW_ROW,OBJECT_TYPE) " +
                                " values(" + iTempId.ToString() + ", N'" +
                                oTools.CompileSQL(txttemplateName.Text.Trim()) + "'," + iFileId.ToString() + "," +
                                iSeq.ToString() + "," + iObjectType.ToString() + ")";
                    // Only slot 0 is reserved on this path. The first mapping row raises iSeq to 2
                    // and lands in slot 1.
                    iSeq = 1;


                }
                else
                {
                    // Edit path. It reserves two fixed slots, one for the UPDATE and one for the
                    // DELETE of old mappings, or 20 spare slots for module index 0 as on the new
                    // path.
                    if (cboModule.SelectedIndex != 0)
                    {
                        sSQLz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 2];
                        sRetValz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 2];
                    }
                    else
                    {
                        sSQLz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 20];
                        sRetValz = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 20];
                    }
                    // The Tag holds the id of the file already linked to the template. If the Tag
                    // is empty, iFileId stays -1.
                    if (txtFileName.Tag != null && txtFileName.Tag.ToString().Length > 0)
                        iFileId = Convert.ToInt32(txtFileName.Tag);
                    // A non-empty sFilePath means a new file was picked. Otherwise the template
                    // keeps the file id taken from the Tag.
                    if (sFilePath != string.Empty)
                    {
                        String sReplace = string.Empty;
                        // SELECT 1 returns "1" only when a FILE_INDEX row exists for this id. Any
                        // other result, including none, makes the code add the file as a new one.
                        oTools.GetFieldValue("SELECT 1 FROM FILE_INDEX WHERE FILE_ID=" + iFileId.ToString(), ref sReplace, ref sErrorMsg);
                        if (oTools.ConvertToInt(sReplace) == 1)
                        {
                            bReplaceFile = true;
                        }
                        else
                        {
                            // Runs when the linked id is not in FILE_INDEX. The file is stored at
                            // once and iFileId receives the new id used in the UPDATE below.
                            iRetVal = oDTools.Add_File(ref iFileId
                         , sFilePath
                         , ref sErrorMsg
                               , Shared.NucleusEnumerators.Document.DocumentType.Drawing_Register);
                            if (iFileId == -1)
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3745") + "\n" + sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    // On this path the saved id is the one the form was opened with; no new id is
                    // generated.
                    iTempId = iTemplateId;
                    sSQLz[0] = "UPDATE TRANSMITTAL_TEMPLATE SET TEMPLATE_NAME= N'" +
                                oTools.CompileSQL(txttemplateName.Text.Trim()) + "',TEMPLATE_FILE_ID= " + iFileId.ToString() + "," +
                                " INSERT_NEW_ROW=" + iSeq.ToString() + " WHERE TEMPLATE_ID=" + iTempId.ToString();
                    // Every existing mapping for the template is deleted. The INSERTs built below
                    // then rewrite the full set, so the save replaces the mappings rather than
                    // merging into them.
                    sSQLz[1] = "DELETE FROM TRANSMITTAL_TEMPLATE_MAPPING WHERE TEMPLATE_ID=" + iTempId.ToString();
                    // Slots 0 and 1 are taken, so the first mapping row raises iSeq to 3 and lands
                    // in slot 2.
                    iSeq = 2;



                }

                // Header rows are saved with DETAIL_SECTION 0. This block also gathers invalid and
                // blank sheet names for the Excel checks further down.
                if (oDsHeaderSelItems.Tables[0].Rows.Count > 0)
                {
                    // Reduces the header rows to one row per distinct SHEET_NAME_XL, so each sheet
                    // name is checked against sInvalidSheets once.
                    DataTable distinctTable = new DataView(oDsHeaderSelItems.Tables[0]).ToTable(true, "SHEET_NAME_XL");
                    if (sInvalidSheets != null && sInvalidSheets.Length != 0)
                    {
                        if (distinctTable != null && distinctTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < distinctTable.Rows.Count; i++)
                            {
                                if (sInvalidSheets.Contains(distinctTable.Rows[i]["SHEET_NAME_XL"].ToString()))
                                {
                                    // A comma is added only when something is already collected
                                    // and this exact marked name is not yet present. For example,
                                    // sheets A then B build "#ENT#A#ENT#,#ENT#B#ENT#", which
                                    // becomes "A,B" once the markers are removed.
                                    if (sInvalidSheetName != "" && sInvalidSheetName.Length > 0)
                                    {
                                        if (!sInvalidSheetName.Contains("#ENT#" + distinctTable.Rows[i]["SHEET_NAME_XL"].ToString().Trim() + "#ENT#"))
                                            sInvalidSheetName += ",";
                                    }

                                    sInvalidSheetName = sInvalidSheetName + "#ENT#" + distinctTable.Rows[i]["SHEET_NAME_XL"].ToString().Trim() + "#ENT#";
                                }
                            }
                        }
                    }

                    // The filter matches rows whose sheet name is DBNull or an empty string. Such
                    // rows would give the Excel mapping no target sheet.
                    drz = oDsHeaderSelItems.Tables[0].Select("SHEET_NAME_XL is null OR SHEET_NAME_XL = ''");
                    if (drz != null && drz.Length != 0)
                    {
                        bIsBlankSheetFound = true;
                    }


                    // Each header row takes the next slot and a fresh mapping id. The id comes
                    // from the NEXT_TRANSMITTAL_TEMPLATE_MAPPING_ID counter, which is drawn per
                    // row, before the statement runs.
                    foreach (DataRow dri in oDsHeaderSelItems.Tables[0].Rows)
                    {
                        iSeq++;
                        iRetVal = oTools.GetNextID("NEXT_TRANSMITTAL_TEMPLATE_MAPPING_ID", "SYS_COUNTERS", ref iOutId1, ref sErrorMsg);
                        // The statement layout depends on iExcel or iWord being 1. If neither is
                        // 1, iSeq and the counter still advance but the slot is left null.
                        if (iExcel == 1)
                        {
                            // A row without CHAR_ID is a plain field: CUSTOM_PROPERTY 0, CHAR_ID
                            // NULL, CHAR_OBJ_TYPE -1, with its description and target cell stored.
                            // The else branch writes a custom property row with CUSTOM_PROPERTY 1,
                            // the row's CHAR_ID and an empty FIELD_DESC.
                            if (dri["CHAR_ID"] == System.DBNull.Value)

                                sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING" +
                                               "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC) " +
                                               " VALUES(" + iOutId1.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "', N'" +
                                               oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',0,0,NULL, N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                               "',-1,NULL)";
                            else
                            {
                                // A missing or empty CHAR_OBJ_TYPE is written as -1, so the
                                // numeric column never receives an empty value.
                                string strObjType = string.Empty;
                                if (dri["CHAR_OBJ_TYPE"] == System.DBNull.Value || dri["CHAR_OBJ_TYPE"].ToString().Length == 0)
                                {
                                    strObjType = "-1";
                                }
                                else
                                {
                                    strObjType = dri["CHAR_OBJ_TYPE"].ToString();
                                }



                                sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING" +
                                             "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC) " +
                                             " VALUES(" + iOutId1.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" +
                                             oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',0,1," + dri["CHAR_ID"].ToString() + ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                             "'," + strObjType + ",NULL)";
                            }
                        }
                        else if (iWord == 1)
                        {
                            // For Word templates, BOOKMARK_DOC carries the target and
                            // TARGET_LOCATION is empty. Plain header fields get a NULL sheet name,
                            // while custom property rows get the fixed sheet name 'Sheet1' and the
                            // raw CHAR_OBJ_TYPE.
                            if (dri["CHAR_ID"] == System.DBNull.Value)

                                sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING" +
                                               "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC) " +
                                               " VALUES(" + iOutId1.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "'," +
                                               "'',0,0,NULL,NULL,-1, N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "')";
                            else
                                sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING" +
                                             "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC) " +
                                             " VALUES(" + iOutId1.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','','" +
                                             "',0,1," + dri["CHAR_ID"].ToString() + ",'Sheet1'," + dri["CHAR_OBJ_TYPE"].ToString() + ", N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "')";
                        }
                    }
                }
                // For module index 0, the detail rows to save come from the minutes and attendees
                // tables. Minutes rows come first, attendees rows are merged after them, and the
                // attendees alone are used when there are no minutes.
                if (cboModule.SelectedIndex == 0)
                {

                    if (oDsDetailSelItemsMinutes != null && oDsDetailSelItemsMinutes.Tables.Count > 0 &&
                        oDsDetailSelItemsMinutes.Tables[0].Rows.Count > 0)
                    {
                        // The old detail table is emptied and then oDsDetailSelItems is pointed at
                        // a copy. The later Merge therefore changes only that copy, not
                        // oDsDetailSelItemsMinutes.
                        oDsDetailSelItems.Tables[0].Rows.Clear();
                        oDsDetailSelItems = oDsDetailSelItemsMinutes.Copy();
                        if (oDsDetailSelItemsAttendees != null && oDsDetailSelItemsAttendees.Tables.Count > 0 &&
                            oDsDetailSelItemsAttendees.Tables[0].Rows.Count > 0)
                        {



                            oDsDetailSelItems.Tables[0].Merge(oDsDetailSelItemsAttendees.Tables[0]);
                        }

                    }
                    else
                        if (oDsDetailSelItemsAttendees != null && oDsDetailSelItemsAttendees.Tables.Count > 0 &&
                            oDsDetailSelItemsAttendees.Tables[0].Rows.Count > 0)
                    {
                        // Same swap as above, for the case with attendees only. If both tables are
                        // empty, oDsDetailSelItems keeps its current rows.
                        oDsDetailSelItems.Tables[0].Rows.Clear();

                        oDsDetailSelItems = oDsDetailSelItemsAttendees.Copy();
                    }
                }
                // Detail rows are saved with DETAIL_SECTION 1 and a SORT_ORDER. They go through
                // the same invalid-sheet and blank-sheet checks as the header rows, adding to the
                // same collected values.
                if (oDsDetailSelItems != null && oDsDetailSelItems.Tables.Count > 0 &&
                    oDsDetailSelItems.Tables[0].Rows.Count > 0)
                {
                    DataTable distinctTable = new DataView(oDsDetailSelItems.Tables[0]).ToTable(true, "SHEET_NAME_XL");
                    if (sInvalidSheets != null && sInvalidSheets.Length != 0)
                    {
                        if (distinctTable != null && distinctTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < distinctTable.Rows.Count; i++)
                            {
                                if (sInvalidSheets.Contains(distinctTable.Rows[i]["SHEET_NAME_XL"].ToString()))
                                {
                                    if (sInvalidSheetName != "" && sInvalidSheetName.Length > 0)
                                    {
                                        if (!sInvalidSheetName.Contains("#ENT#" + distinctTable.Rows[i]["SHEET_NAME_XL"].ToString().Trim() + "#ENT#"))
                                            sInvalidSheetName += ",";
                                    }

                                    sInvalidSheetName = sInvalidSheetName + "#ENT#" + distinctTable.Rows[i]["SHEET_NAME_XL"].ToString().Trim() + "#ENT#";
                                }
                            }
                        }
                    }

                    drz = null;
                    drz = oDsDetailSelItems.Tables[0].Select("SHEET_NAME_XL is null OR SHEET_NAME_XL = ''");
                    if (drz != null && drz.Length != 0)
                    {
                        bIsBlankSheetFound = true;
                    }

                    // TryParse sets iSortOrder to 0 when SORT_ORDER is not a number. Any value
                    // below 1 is then written as NULL, so "abc", "", 0 and -3 all store NULL,
                    // while "2" stores 2.
                    int iSortOrder = -1;
                    foreach (DataRow dri in oDsDetailSelItems.Tables[0].Rows)
                    {
                        // The detail loop keeps incrementing the same iSeq, so detail statements
                        // follow the header statements without gaps. Detail rows draw ids from the
                        // same counter into iOutId.
                        iSeq++;
                        iRetVal = oTools.GetNextID("NEXT_TRANSMITTAL_TEMPLATE_MAPPING_ID", "SYS_COUNTERS", ref iOutId, ref sErrorMsg);

                        int.TryParse(dri["SORT_ORDER"].ToString().Trim(), out iSortOrder);

                        // For each file type, the module choice picks the column list: module
                        // index 0 adds MODULE_SUB_ID, taken as-is from the row. CHAR_OBJ_TYPE then
                        // picks one of three statements.
                        if (iExcel == 1)
                        {
                            if (cboModule.SelectedIndex != 0)
                            {
                                // Three cases. No CHAR_ID gives a plain field with CHAR_OBJ_TYPE
                                // -1. A CHAR_ID with type 0, or with a DBNull type, stores 0. Type
                                // 1 stores 1. Any other type, or an empty non-null type string,
                                // writes nothing, and the slot stays null.
                                if (dri["CHAR_ID"] == System.DBNull.Value)
                                {
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                   "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER)  " +
                                                   "VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "', N'" +
                                                   oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,0,NULL, N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                                   "',-1,NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                                }
                                else if (dri["CHAR_ID"] != System.DBNull.Value && (dri["CHAR_OBJ_TYPE"].ToString().Length > 0 && Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 0 || dri["CHAR_OBJ_TYPE"] == System.DBNull.Value))

                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER) " +
                                                 " VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                  ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 0.ToString() + ",NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                                else if (dri["CHAR_ID"] != System.DBNull.Value && dri["CHAR_OBJ_TYPE"].ToString().Length > 0 && Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 1)

                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER) " +
                                                 " VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 1.ToString() + ",NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                            }
                            else
                            {
                                // Same three cases as the branch above, with MODULE_SUB_ID
                                // appended as the last column value.
                                if (dri["CHAR_ID"] == System.DBNull.Value)
                                {
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                   "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID)  " +
                                                   "VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "', N'" +
                                                   oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,0,NULL, N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                                   "',-1,NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                                }
                                else if (dri["CHAR_ID"] != System.DBNull.Value &&
                                    (dri["CHAR_OBJ_TYPE"].ToString().Length > 0 &&
                                    Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 0 ||
                                    dri["CHAR_OBJ_TYPE"] == System.DBNull.Value))


                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID) " +
                                                 " VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString())
                                                 + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 0.ToString() + ",NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                                else if (dri["CHAR_ID"] != System.DBNull.Value &&
                                    dri["CHAR_OBJ_TYPE"].ToString().Length > 0 &&
                                    Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 1)


                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID) " +
                                                 " VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" +
                                                 oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 1.ToString() + ",NULL," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                            }
                        }
                        else if (iWord == 1)
                        {
                            // Word detail rows store both TARGET_LOCATION and SHEET_NAME_XL from
                            // the row, plus BOOKMARK_DOC. Header Word rows, by contrast, leave the
                            // sheet empty or use 'Sheet1'.
                            if (cboModule.SelectedIndex != 0)
                            {
                                if (dri["CHAR_ID"] == System.DBNull.Value)
                                {
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                   "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER) " +
                                                   "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "', N'" +
                                                   oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,0,NULL, N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                                   "',-1, N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                                }
                                else
                                    if (dri["CHAR_ID"] != System.DBNull.Value && (dri["CHAR_OBJ_TYPE"].ToString().Length > 0 && Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 0 ||
                                    dri["CHAR_OBJ_TYPE"] == System.DBNull.Value))
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER) " +
                                                 "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 0.ToString() + ", N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                                else if (dri["CHAR_ID"] != System.DBNull.Value && dri["CHAR_OBJ_TYPE"].ToString().Length > 0 &&
                                    Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 1)
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER) " +
                                                 "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 1.ToString() + ", N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + ")";
                            }
                            else
                            {
                                // Word detail rows for module index 0. The three CHAR_OBJ_TYPE
                                // cases match the branches above, with MODULE_SUB_ID appended.
                                if (dri["CHAR_ID"] == System.DBNull.Value)
                                {
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                   "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID) " +
                                                   "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dri["FIELD_DESC"].ToString()) + "', N'" +
                                                   oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,0,NULL, N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) +
                                                   "',-1, N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                                }
                                else if (dri["CHAR_ID"] != System.DBNull.Value && (dri["CHAR_OBJ_TYPE"].ToString().Length > 0 && Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 0 ||
                                    dri["CHAR_OBJ_TYPE"] == System.DBNull.Value))
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID) " +
                                                 "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" + oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 0.ToString() + ", N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                                else if (dri["CHAR_ID"] != System.DBNull.Value && dri["CHAR_OBJ_TYPE"].ToString().Length > 0 &&
                                    Convert.ToInt32(dri["CHAR_OBJ_TYPE"].ToString()) == 1)
                                    sSQLz[iSeq - 1] = "INSERT INTO TRANSMITTAL_TEMPLATE_MAPPING " +
                                                 "(ID,TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,CUSTOM_PROPERTY,CHAR_ID,SHEET_NAME_XL,CHAR_OBJ_TYPE,BOOKMARK_DOC,SORT_ORDER,MODULE_SUB_ID) " +
                                                 "  VALUES(" + iOutId.ToString() + "," + iTempId.ToString() + ", N'" + oTools.CompileSQL(dri["FIELD_NAME"].ToString()) + "','', N'" +
                                                 oTools.CompileSQL(dri["TARGET_LOCATION"].ToString()) + "',1,1," + dri["CHAR_ID"].ToString() +
                                                 ", N'" + oTools.CompileSQL(dri["SHEET_NAME_XL"].ToString()) + "'," + 1.ToString() + ", N'" + oTools.CompileSQL(dri["BOOKMARK_DOC"].ToString()) + "'," + (iSortOrder < 1 ? "NULL" : iSortOrder.ToString()) + "," + dri["MODULE_SUB_ID"]?.ToString() + ")";
                            }
                        }
                    }
                }
                string fileExt = Path.GetExtension(txtFileName.Text.ToString()).ToUpper();
                // The sheet checks apply only when the chosen file has an .XLS, .XLSX or .XLSM
                // extension, compared in upper case. Sheet problems in Word mappings do not block
                // the save. None of the statements in sSQLz has run yet, so throwing here writes
                // no template or mapping rows.
                if (sInvalidSheetName != "" && sInvalidSheetName.Length > 0 && (Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLS" ||
                    Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLSX" || Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLSM"))
                {
                    // Removing the markers turns the collected value into a plain comma-separated
                    // list such as "A,B".
                    sInvalidSheetName = sInvalidSheetName.Replace("#ENT#", "");
                    sErrorMessage = MsgManager.GetMessage("M_9520");
                    // The error is thrown only if the M_9520 text is non-empty. If the message
                    // lookup returns nothing, the invalid sheets are not reported and the save
                    // goes on.
                    if (sErrorMessage.Length > 0)
                    {
                        sErrorMessage = sErrorMessage.Replace("<<SheetNames>>", sInvalidSheetName);
                        // The throw goes to the catch block below, which shows the message and
                        // logs it under "btnOk_Click".
                        throw (new Exception(sErrorMessage));
                    }

                }
                // Any row with a blank sheet name stops an Excel save with message M_9523.
                if (bIsBlankSheetFound && (Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLS" ||
                    Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLSX" || Path.GetExtension(txtFileName.Text.ToString()).ToUpper() == ".XLSM"))
                {
                    throw (new Exception(MsgManager.GetMessage("M_9523")));
                }
                // The deferred replacement of an existing stored file runs only after both sheet
                // checks have passed.
                if (bReplaceFile)
                {
                    iRetVal = oDTools.Replace_File(iFileId, sFilePath, ref sErrorMsg);
                    // If the replacement fails, the file is added as a new one instead. Slot 0's
                    // UPDATE is then rebuilt so TEMPLATE_FILE_ID points at the new id.
                    if (iRetVal == -1)
                    {
                        iRetVal = oDTools.Add_File(ref iFileId
                      , sFilePath
                      , ref sErrorMsg
                            , Shared.NucleusEnumerators.Document.DocumentType.Drawing_Register);
                        if (iFileId == -1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3745") + "\n" + sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // INSERT_NEW_ROW is read from the checkbox again here because iSeq now
                        // holds the statement count, not the 1/0 flag.
                        sSQLz[0] = "UPDATE TRANSMITTAL_TEMPLATE SET TEMPLATE_NAME= N'" +
                                    oTools.CompileSQL(txttemplateName.Text.Trim()) + "',TEMPLATE_FILE_ID= " + iFileId.ToString() + "," +
                                    " INSERT_NEW_ROW=" + (chkInsertNewRow.Checked ? "1" : "0") + " WHERE TEMPLATE_ID=" + iTempId.ToString();
                    }
                }
                // All collected statements go in one call in slot order: template statement, then
                // for edits the DELETE, then header rows, then detail rows. A return value of 1
                // means success.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLz, ref sRetValz, ref sErrorMsg);

                if (iRetVal == 1)
                {
                    // The in-memory oDsMapping table is updated only after the database call
                    // succeeds. The same isCreateFromNew / iTemplateId test picks the
                    // add-or-update branch as at the start.
                    if (isCreateFromNew || iTemplateId == -1)
                    {
                        // The local iTempId is copied into the form field of the same name.
                        this.iTempId = iTempId;
                        DataRow dr = oDsMapping.Tables[0].NewRow();
                        dr["TEMPLATE_ID"] = iTempId;
                        dr["TEMPLATE_NAME"] = txttemplateName.Text.Trim();
                        dr["OBJECT_TYPE"] = iObjectType;
                        oDsMapping.Tables[0].Rows.Add(dr);
                        // AcceptChanges marks the new row as unchanged, so oDsMapping does not
                        // treat it as a pending addition.
                        oDsMapping.Tables[0].AcceptChanges();
                        MessageBox.Show(MsgManager.GetMessage("M_3740"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.iTempId = iTempId;
                        // Rows.Find needs a primary key, so TEMPLATE_ID is set as the key before
                        // the lookup by the original iTemplateId.
                        oDsMapping.Tables[0].PrimaryKey = new DataColumn[] { oDsMapping.Tables[0].Columns["TEMPLATE_ID"] };
                        DataRow dr = oDsMapping.Tables[0].Rows.Find(iTemplateId);
                        dr["TEMPLATE_ID"] = iTempId;
                        dr["TEMPLATE_NAME"] = txttemplateName.Text.Trim();
                        dr["OBJECT_TYPE"] = iObjectType;
                        oDsMapping.Tables[0].AcceptChanges();
                        MessageBox.Show(MsgManager.GetMessage("M_3753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Sort orders are saved by InsertSortOrder only after the template row and
                    // mappings are committed. The form closes only on this success path.
                    InsertSortOrder(iTempId);
                    Close();
                }
                else
                    MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception er)
            {
                // Catches the thrown sheet-check errors as well as any other failure, shows the
                // message, and then tries to log it. An error raised while logging is swallowed so
                // the handler still returns normally.
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {

                // Runs on every exit, including the early returns. It releases the helper and the
                // statement arrays and restores the cursor set at the start.
                oDTools = null;
                dsTemp = null;
                sSQLz = null;
                sRetValz = null;
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

    }
}
