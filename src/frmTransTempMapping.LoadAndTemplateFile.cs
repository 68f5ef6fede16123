/*
 * Loads a transmittal or meeting template for mapping and manages its target file and header
 * fields. The load reads the template row and, when a file is stored, copies it out so FillTargets
 * can list its sheets or bookmarks; FillTemplateMapping then adds the saved mapped fields.
 * FillTargets sets iExcel and iWord from the file's extension, and ShowTargetColumns reads iWord
 * to choose between cell and bookmark columns, so the flags must be set before the columns are
 * shown. The two Construct methods extend a field list, numbering new rows from the shared counter
 * iMaxId.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using WMsg;

namespace Masters
{
    // The part of the mapping form that the designer and the other pieces call: the load, the
    // template file (select, delete), moving header fields in and out, and the custom and level
    // fields added to the field lists.
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prepares the form: the mapping list the caller keeps (made when the form is started on
        /// its own), the module (meetings for object type 9, transmittals otherwise) whose change
        /// builds the field lists, and for a template being edited its name, file and mapped fields.
        /// </summary>
        private void frmTransTempMapping_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataTable oRows = null;
            try
            {
                // iFormLoad is 1 for the whole load, including the module change below, and the
                // finally block puts it back to 0 even when the load throws.
                iFormLoad = 1;
                Localise();
                GetMaximumSizeofTargetLocColumn(ref sErr);

                // The caller's mapping DataSet is used as given; a new one is made only when none
                // was passed in.
                if (oDsMapping == null)
                    oDsMapping = new DataSet();
                // The three columns are added only to an empty DataSet, so a table the caller
                // already set up is left untouched.
                if (oDsMapping.Tables.Count == 0)
                {
                    oDsMapping.Tables.Add();
                    oDsMapping.Tables[0].Columns.Add("TEMPLATE_ID", typeof(Int32));
                    oDsMapping.Tables[0].Columns.Add("TEMPLATE_NAME", typeof(String));
                    oDsMapping.Tables[0].Columns.Add("OBJECT_TYPE", typeof(Int32));
                }

                // With iTemplateId at -1 nothing is read, and the form starts with no name, no
                // file and no mapped fields.
                if (iTemplateId != -1)
                {
                    // RunParameterised returns -1 on failure with the text in sErr; throwing sends
                    // it to the catch, which logs and shows it. The LEFT JOIN keeps the template
                    // row even when its file row is missing.
                    if (oTools.RunParameterised("SELECT T.TEMPLATE_NAME AS \"TEMPLATE_NAME\", T.TEMPLATE_FILE_ID AS \"TEMPLATE_FILE_ID\", T.INSERT_NEW_ROW AS \"INSERT_NEW_ROW\", T.OBJECT_TYPE AS \"OBJECT_TYPE\", F.ORIGINAL_F_NAME AS \"ORIGINAL_F_NAME\"" +
                        " FROM TRANSMITTAL_TEMPLATE T LEFT JOIN FILE_INDEX F ON F.FILE_ID = T.TEMPLATE_FILE_ID WHERE T.TEMPLATE_ID = $1", ref oRows, ref sErr, iTemplateId) == -1)
                        throw new Exception(sErr);
                    // When no row comes back, the fields stay blank and iObjectType keeps the
                    // value it already had.
                    if (oRows.Rows.Count > 0)
                    {
                        DataRow oTemp = oRows.Rows[0];
                        txttemplateName.Text = oTemp["TEMPLATE_NAME"].ToString();
                        // Only an INSERT_NEW_ROW value of 1 ticks the box.
                        chkInsertNewRow.Checked = oTools.ConvertToInt(oTemp["INSERT_NEW_ROW"].ToString()) == 1;
                        if (oTemp["OBJECT_TYPE"] != DBNull.Value)
                            iObjectType = Convert.ToInt32(oTemp["OBJECT_TYPE"]);
                        // The file id goes into txtFileName.Tag as text, and the copy below runs
                        // only when that tag is set.
                        if (oTemp["TEMPLATE_FILE_ID"] != DBNull.Value)
                        {
                            txtFileName.Text = oTemp["ORIGINAL_F_NAME"].ToString();
                            txtFileName.Tag = oTemp["TEMPLATE_FILE_ID"].ToString();
                        }
                    }
                }

                // Object type 9 picks index 0 (meetings), and any other type picks index 1. This
                // must come before FillTemplateMapping, which reads SelectedIndex and the field
                // lists.
                cboModule.SelectedIndex = iObjectType == 9 ? 0 : 1;

                if (iTemplateId != -1 && txtFileName.Tag != null)
                {
                    // The stored file gives the sheets or bookmarks the mapped fields may name.
                    string sPath = string.Empty;
                    Utilities.DocumentTools oDTools = new Utilities.DocumentTools(ref oTools);
                    // When Copy_File returns 1, sPath holds the local copy. Otherwise the stored
                    // original name is passed on; if no such file exists, the lists stay empty but
                    // the extension still sets iExcel and iWord.
                    if (oDTools.Copy_File(Convert.ToInt32(txtFileName.Tag), ref sPath, ref sErr) == 1)
                        FillTargets(sPath);
                    else
                        FillTargets(txtFileName.Text);
                    FillTemplateMapping();
                }
                else
                    ShowTargetColumns();
            }
            catch (Exception ex)
            {
                // Logging has its own try so that a failure while logging cannot stop the warning
                // from being shown.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmTransTempMapping_Load", this.Name, "Masters");
                }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                iFormLoad = 0;
            }
        }

        /// <summary>Chooses the template file (Excel, or Word for transmittals) and lists its sheets or bookmarks.</summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog oDialog = new OpenFileDialog())
                {
                    // Index 0 (meetings) accepts only Excel files; transmittals can also use Word
                    // files.
                    oDialog.Filter = cboModule.SelectedIndex == 0 ? "Excel files (*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm"
                        : "Excel and Word files (*.xls;*.xlsx;*.xlsm;*.doc;*.docx)|*.xls;*.xlsx;*.xlsm;*.doc;*.docx";
                    // Cancelling returns before anything on the form is changed.
                    if (oDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    sFilePath = oDialog.FileName;
                }
                txtFileName.Text = sFilePath;
                // FillTargets replaces the previous file's sheets or bookmarks, and any error it
                // throws is reported by the catch below.
                FillTargets(sFilePath);
                btnView.Enabled = true;
                btnDel.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSelect_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>Removes the chosen template file; a file must be selected again before saving.</summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Clearing iExcel and iWord to 0 makes ShowTargetColumns show the cell and sheet
            // columns again, as it does when no file is chosen. A null Tag means no stored file.
            sFilePath = string.Empty;
            txtFileName.Text = string.Empty;
            txtFileName.Tag = null;
            iExcel = 0;
            iWord = 0;
            sInvalidSheets = null;
            cboSheetName.Items.Clear();
            rpCboSheetName.Items.Clear();
            rpcbosheetNameDet.Items.Clear();
            rpCboBookMarks.Items.Clear();
            rbcbBookMarksDet.Items.Clear();
            btnDel.Enabled = false;
            btnView.Enabled = false;
            ShowTargetColumns();
        }

        /// <summary>Adds the selected header fields (not the group rows) to the template's header fields, each once.</summary>
        private void btnHeaderIn_Click(object sender, EventArgs e)
        {
            DataRow oDataRow = null;
            try
            {
                // A node is skipped when its FIELD_NAME is already in the header fields, or when
                // it has an empty PARENT_ID, which marks a group row.
                foreach (TreeListNode oItem in xtlHeaderItems.Selection)
                {
                    oDataRow = oDsHeaderSelItems.Tables[0].Rows.Find(oItem["FIELD_NAME"]);
                    if ((oDataRow == null) && (oItem["PARENT_ID"].ToString().Length > 0))
                    {
                        oDataRow = oDsHeaderSelItems.Tables[0].NewRow();
                        oDataRow["FIELD_NAME"] = oItem["FIELD_NAME"];
                        oDataRow["FIELD_DESC"] = oItem["FIELD_DESC"];
                        oDataRow["TARGET_LOCATION"] = string.Empty;
                        oDataRow["BOOKMARK_DOC"] = string.Empty;
                        oDataRow["CHAR_ID"] = oItem["CHAR_ID"];
                        oDataRow["IS_CUSTOM"] = oItem["IS_CUSTOM"];
                        // The new field takes the sheet chosen in cboSheetName; with no sheet
                        // chosen, such as for a Word file, SHEET_NAME_XL keeps its default.
                        if (cboSheetName.SelectedItem != null)
                            oDataRow["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                        oDataRow["CHAR_OBJ_TYPE"] = oItem["CHAR_OBJ_TYPE"];
                        oDsHeaderSelItems.Tables[0].Rows.Add(oDataRow);
                        oDsHeaderSelItems.AcceptChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnHeaderIn_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>Takes the selected fields out of the template's header fields.</summary>
        private void btnHeaderOut_Click(object sender, EventArgs e)
        {
            try
            {
                // The names are copied out first so the loop does not walk the tree's selection
                // while the rows bound to it are being removed.
                string[] saItems = xtlSelHeaderItems.Selection.Cast<TreeListNode>().Select(n => n["FIELD_NAME"].ToString()).ToArray();
                foreach (string sItem in saItems)
                {
                    DataRow oDataRow = oDsHeaderSelItems.Tables[0].Rows.Find(sItem);
                    if (oDataRow != null)
                    {
                        oDsHeaderSelItems.Tables[0].Rows.Remove(oDataRow);
                        oDsHeaderSelItems.Tables[0].AcceptChanges();
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures here are logged only, and no message is shown.
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnHeaderOut_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Appends the custom properties of object type iObjType (CUSTOM_OBJECT_TYPE_CHAR_LINK) to a
        /// field list, under the group of that object: transmittal (23) and document (0) fields under
        /// group 1, project (5) and task (1) fields under group 2. Ids go on from iMaxId.
        /// </summary>
        private void ConstructCustomCharFieldsinDataSet(ref DataSet oDs, int iObjType)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            // The rows come back ordered by CHAR_NAME, so custom fields are appended in name
            // order.
            if (oTools.RunParameterised("SELECT DISTINCT C.CHAR_ID AS \"CHAR_ID\", C.CHAR_NAME AS \"CHAR_NAME\", L.FIELD_NAME AS \"FIELD_NAME\"" +
                " FROM CUSTOM_OBJECT_TYPE_CHAR_LINK L INNER JOIN CUSTOM_CHAR_MSTR C ON C.CHAR_ID = L.CHAR_ID" +
                " WHERE L.OBJECT_TYPE = $1 ORDER BY C.CHAR_NAME", ref oRows, ref sErr, iObjType) == -1)
                throw new Exception(sErr);
            // Any object type other than 5 or 1 also goes under group 1.
            int iParent = (iObjType == 5 || iObjType == 1) ? 2 : 1;
            foreach (DataRow oChar in oRows.Rows)
            {
                string sField = oChar["FIELD_NAME"].ToString();
                // Empty field names and fields already in the list are skipped. Quotes are doubled
                // for the Select filter, so a name with a quote still matches literally.
                if (sField.Length == 0 || oDs.Tables[0].Select("FIELD_NAME = '" + sField.Replace("'", "''") + "'").Length > 0)
                    continue;
                DataRow oRow = oDs.Tables[0].NewRow();
                oRow["FIELD_NAME"] = sField;
                oRow["FIELD_DESC"] = oChar["CHAR_NAME"];
                oRow["CHAR_ID"] = oChar["CHAR_ID"];
                oRow["CHAR_OBJ_TYPE"] = iObjType;
                oRow["SHEET_NAME_XL"] = DBNull.Value;
                oRow["PARENT_ID"] = iParent;
                // iMaxId moves on only for added rows: starting at 40, three new fields get ids
                // 40, 41 and 42, and iMaxId is left at 43 for the next call.
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 1;
                oDs.Tables[0].Rows.Add(oRow);
                iMaxId = iMaxId + 1;
            }
        }

        /// <summary>Appends the document levels (LEVEL_MASTER, object 0) to the detail fields, under document properties.</summary>
        private void ConstructLevelFileds(ref DataSet oDs)
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            // Levels with negative numbers are left out, and the rest are appended in LEVEL_NUMBER
            // order.
            if (oTools.RunParameterised("SELECT LEVEL_NAME AS \"LEVEL_NAME\", LEVEL_FIELD_NAME AS \"LEVEL_FIELD_NAME\" FROM LEVEL_MASTER" +
                " WHERE OBJECT = $1 AND LEVEL_NUMBER > -1 ORDER BY LEVEL_NUMBER", ref oRows, ref sErr, 0) == -1)
                throw new Exception(sErr);
            foreach (DataRow oLevel in oRows.Rows)
            {
                string sField = oLevel["LEVEL_FIELD_NAME"].ToString();
                if (sField.Length == 0 || oDs.Tables[0].Select("FIELD_NAME = '" + sField.Replace("'", "''") + "'").Length > 0)
                    continue;
                DataRow oRow = oDs.Tables[0].NewRow();
                oRow["FIELD_NAME"] = sField;
                oRow["FIELD_DESC"] = oLevel["LEVEL_NAME"];
                oRow["SHEET_NAME_XL"] = DBNull.Value;
                // Level fields have no CHAR_ID and are not custom.
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDs.Tables[0].Rows.Add(oRow);
                iMaxId = iMaxId + 1;
            }
        }

        /// <summary>
        /// Reads the sheets (Excel) or bookmarks (Word) of the template file into the lists the
        /// mapped fields choose from. Sheet names holding a quote, '!' or ',' cannot be addressed
        /// in a cell reference and are kept in sInvalidSheets, which the save refuses.
        /// </summary>
        private void FillTargets(string sPath)
        {
            // The extension is upper-cased so ".xlsx" and ".XLSX" match. Any other extension sets
            // both flags to 0, which shows the Excel columns.
            string sExt = Path.GetExtension(sPath).ToUpper();
            iExcel = (sExt == ".XLS" || sExt == ".XLSX" || sExt == ".XLSM") ? 1 : 0;
            iWord = (sExt == ".DOC" || sExt == ".DOCX") ? 1 : 0;
            // Every target list is cleared first so no entries from a previous file remain, and
            // sInvalidSheets stays null unless an Excel file is read.
            cboSheetName.Items.Clear();
            rpCboSheetName.Items.Clear();
            rpcbosheetNameDet.Items.Clear();
            rpCboBookMarks.Items.Clear();
            rbcbBookMarksDet.Items.Clear();
            sInvalidSheets = null;
            // For a path that does not exist, the lists stay empty but iExcel and iWord still
            // follow the extension.
            if (iExcel == 1 && File.Exists(sPath))
            {
                string[] saSheets = oExcel.GetExcelSheetNamesSSG(sPath);
                // A sheet named with a '!' lands in sInvalidSheets but is still offered in the
                // lists below.
                sInvalidSheets = saSheets.Where(s => s.IndexOfAny(new[] { '\'', '!', ',' }) >= 0).ToArray();
                cboSheetName.Items.AddRange(saSheets);
                rpCboSheetName.Items.AddRange(saSheets);
                rpcbosheetNameDet.Items.AddRange(saSheets);
                // The first sheet becomes the default that btnHeaderIn_Click gives to newly added
                // header fields.
                if (saSheets.Length > 0)
                    cboSheetName.SelectedIndex = 0;
            }
            else if (iWord == 1 && File.Exists(sPath))
            {
                string[] saMarks = oWord.GetBookmarks(sPath);
                rpCboBookMarks.Items.AddRange(saMarks);
                rbcbBookMarksDet.Items.AddRange(saMarks);
            }
            ShowTargetColumns();
        }

        /// <summary>Shows cell and sheet columns for an Excel file, bookmark columns for a Word file.</summary>
        private void ShowTargetColumns()
        {
            // A VisibleIndex of -1 hides a column. For Word, the bookmark columns take position 1
            // in place of the cell columns; the order column stays at 3 in both cases.
            bool bWord = iWord == 1;
            tlcTargetLoc.VisibleIndex = bWord ? -1 : 1;
            tlcHeaderSheetName.VisibleIndex = bWord ? -1 : 2;
            tlcBookMarks.VisibleIndex = bWord ? 1 : -1;
            tlcTargetLocationDet.VisibleIndex = bWord ? -1 : 1;
            tlcSheetNameDet.VisibleIndex = bWord ? -1 : 2;
            tlcBookMarksDet.VisibleIndex = bWord ? 1 : -1;
            tlcOrderBy.VisibleIndex = 3;
            cboSheetName.Enabled = !bWord;
        }

        /// <summary>Puts the stored mapped fields of the template into the header and detail lists.</summary>
        private void FillTemplateMapping()
        {
            DataTable oRows = null;
            string sErr = string.Empty;
            // Ordering by ID adds the fields back in the order they were saved.
            if (oTools.RunParameterised("SELECT FIELD_NAME AS \"FIELD_NAME\", FIELD_DESC AS \"FIELD_DESC\", TARGET_LOCATION AS \"TARGET_LOCATION\", DETAIL_SECTION AS \"DETAIL_SECTION\"," +
                " CUSTOM_PROPERTY AS \"CUSTOM_PROPERTY\", CHAR_ID AS \"CHAR_ID\", SHEET_NAME_XL AS \"SHEET_NAME_XL\", CHAR_OBJ_TYPE AS \"CHAR_OBJ_TYPE\", BOOKMARK_DOC AS \"BOOKMARK_DOC\"," +
                " SORT_ORDER AS \"SORT_ORDER\", MODULE_SUB_ID AS \"MODULE_SUB_ID\" FROM TRANSMITTAL_TEMPLATE_MAPPING WHERE TEMPLATE_ID = $1 ORDER BY ID", ref oRows, ref sErr, iTemplateId) == -1)
                throw new Exception(sErr);
            foreach (DataRow oMap in oRows.Rows)
            {
                // A DETAIL_SECTION of 1 marks a detail field; every other value goes to the header
                // fields.
                bool bDetail = oTools.ConvertToInt(oMap["DETAIL_SECTION"].ToString()) == 1;
                DataSet oDsTarget = oDsHeaderSelItems;
                if (bDetail && cboModule.SelectedIndex == 0)
                {
                    // For meetings, detail fields are split by MODULE_SUB_ID: 2 goes to attendees,
                    // anything else to minutes. Each set is cloned from oDsDetailSelItems (schema
                    // only) the first time it is needed.
                    bool bAttendees = oTools.ConvertToInt(oMap["MODULE_SUB_ID"].ToString()) == 2;
                    if (bAttendees && oDsDetailSelItemsAttendees.Tables.Count == 0)
                        oDsDetailSelItemsAttendees = oDsDetailSelItems.Clone();
                    if (!bAttendees && oDsDetailSelItemsMinutes.Tables.Count == 0)
                        oDsDetailSelItemsMinutes = oDsDetailSelItems.Clone();
                    oDsTarget = bAttendees ? oDsDetailSelItemsAttendees : oDsDetailSelItemsMinutes;
                }
                else if (bDetail)
                    oDsTarget = oDsDetailSelItems;
                DataRow oRow = oDsTarget.Tables[0].NewRow();
                // Only columns the target table has are copied; the other query columns are
                // ignored.
                foreach (DataColumn oCol in oRows.Columns)
                    if (oDsTarget.Tables[0].Columns.Contains(oCol.ColumnName))
                        oRow[oCol.ColumnName] = oMap[oCol];
                // The stored CUSTOM_PROPERTY becomes IS_CUSTOM in the list row.
                oRow["IS_CUSTOM"] = oTools.ConvertToInt(oMap["CUSTOM_PROPERTY"].ToString());
                if (oRow["FIELD_DESC"].ToString().Length == 0)
                {
                    // Custom fields are saved without their text: take it from the field lists.
                    DataTable oFields = bDetail ? oDsDetailItems.Tables[0] : oDsHeaderItems.Tables[0];
                    // Detail fields are looked up in oDsDetailItems and header fields in
                    // oDsHeaderItems, and the first match supplies the text.
                    DataRow[] drz = oFields.Select("FIELD_NAME = '" + oMap["FIELD_NAME"].ToString().Replace("'", "''") + "'");
                    if (drz.Length > 0)
                        oRow["FIELD_DESC"] = drz[0]["FIELD_DESC"];
                }
                // The row is added only when no row with the same primary-key values is already
                // there, so repeated mapping rows appear once.
                if (oDsTarget.Tables[0].Rows.Find(oDsTarget.Tables[0].PrimaryKey.Select(c => oRow[c]).ToArray()) == null)
                    oDsTarget.Tables[0].Rows.Add(oRow);
            }
            oDsHeaderSelItems.AcceptChanges();
            oDsDetailSelItems.AcceptChanges();
            // For meetings, the details-map change handler is called directly so it runs now that
            // the attendees and minutes sets are filled.
            if (cboModule.SelectedIndex == 0)
                cboDetailsMap_SelectedIndexChanged(cboDetailsMap, EventArgs.Empty);
            btnView.Enabled = true;
            btnDel.Enabled = true;
        }
    }
}
