/*
 * Lets a user create or edit a report template that maps the output fields of a stored procedure
 * onto cells of an Excel workbook. On load the form fills the procedure list and builds two empty
 * mapping tables, one for header fields and one for detail fields. In edit mode it then reloads
 * the saved template and the sheet names of its stored workbook. Picking a procedure lists its
 * fields, and the In and Out buttons copy selected fields into, or remove them from, the header or
 * detail table, each keyed by FIELD_NAME. Saving sends one batch of SQL that writes the template
 * header and one detail row per mapping, stores or replaces the workbook, and then updates the
 * caller's template list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;
using Shared;
using WSecurity;
using DevExpress.XtraTreeList.Nodes;
using FileManager;
using System.IO;
using WMsg;
using AppLink;
namespace Masters
{
    public class frmConfigurableReportTemplateMapping : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnView;
        /// <summary>
        /// The text of the selected sheet is saved as the template header's SHEET_NAME. Changing it
        /// outside edit mode also restamps every mapping row.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSheetName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txttemplateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDel;
        /// <summary>
        /// Read-only display of the workbook name. In edit mode its Tag holds the stored FILE_ID,
        /// which ReadSheetName, btnView_Click and the save all read back from here.
        /// </summary>
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bound to the SPR_SP_DETAILS rows, with SP_ID as the value and SP_NAME as the text. The
        /// SP_ID value is written into the template header.
        /// </summary>
        private System.Windows.Forms.ComboBox cboStoredProcedure;
        private System.Windows.Forms.Button btnSaveReport;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The caller's list of templates, passed by reference. After a successful save, a new
        /// template is added to it as a row, or an edited template's row is found by
        /// REPORT_TEMPLATE_ID and updated. When it is null, the list update and the success message
        /// are both skipped.
        /// </summary>
        private System.Data.DataSet oDsMapping = null;
        public Shared.Tools oTools = null;
        /// <summary>
        /// Set to the template ID during save, but only when at least one detail mapping exists.
        /// Otherwise it keeps its previous value.
        /// </summary>
        public int iPointID = 0;
        /// <summary>
        /// Local path of a workbook picked in this session, and empty until btnSelect_Click accepts
        /// one. A new template uploads it. In edit mode the stored file is replaced only when this
        /// is non-empty.
        /// </summary>
        private string sFilePath = string.Empty;
        private DevExpress.XtraTreeList.TreeList xtlSelDetailItems;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFiedname;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFielddesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLocation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSheetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDetails;
        private DevExpress.XtraTreeList.TreeList xtlSelHeaderItems;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileHdesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldHName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHLocation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHSheet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHDetailsSection;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDetailOut;
        private System.Windows.Forms.Button btnDetailIn;
        private System.Windows.Forms.Button btnHdrOut;
        private System.Windows.Forms.Button btnHdrIn;
        private DevExpress.XtraTreeList.TreeList xtlReportFields;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldLDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldLID;
        /// <summary>
        /// Fields of the currently selected procedure, filled by FillReportFileds and shown in
        /// xtlReportFields as the source list for the In buttons.
        /// </summary>
        private System.Data.DataSet oDsReportFields = null;
        /// <summary>
        /// Header-section mappings, saved with DETAILS_SECTION 0. Table 0 is built in
        /// ConstructDefaultDisplayDataSet with FIELD_NAME as primary key, so a field appears at
        /// most once here.
        /// </summary>
        private System.Data.DataSet oDsHeaderSelItems = null;
        /// <summary>
        /// Detail-section mappings, saved with DETAILS_SECTION 1. This table has the same columns
        /// and key as the header table, and is kept independently of it.
        /// </summary>
        private System.Data.DataSet oDsDetailSelItems = null;
        private System.Data.DataSet oDsCustmChar = null;
        /// <summary>
        /// True when the form edits an existing template. It selects the UPDATE path on save, makes
        /// Load read the stored workbook, and stops sheet-combo changes from overwriting each row's
        /// sheet.
        /// </summary>
        private bool bEditMode = false;
        /// <summary>
        /// REPORT_TEMPLATE_ID of the template being edited, or -1 for a new one. Used in the load
        /// queries and in the UPDATE and DELETE statements on save.
        /// </summary>
        private int iTemplateId = -1;
        /// <summary>
        /// Becomes 1 only at the end of Load. Before that, a procedure change reloads the field
        /// list without clearing the mapping tables, so the binding of the combo and
        /// DispplayDetails do not wipe the rows just restored.
        /// </summary>
        private int iFormLoad = -1;
        /// <summary>
        /// SP_ID whose fields are currently loaded, or -1 if none. A selection change to the same
        /// ID is ignored, so reselecting the current procedure keeps the mappings.
        /// </summary>
        private int iSPID = -1;
        /// <summary>
        /// Grid editors for the SHEET_NAME column in the detail and header grids. Their items are
        /// filled in step with cboSheetName, so each mapping row can pick its own sheet.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rboSheetDetails;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rbosheetHeader;
        /// <summary>
        /// Used only to read the sheet names of a workbook, from a picked path or from a temp copy
        /// of the stored file.
        /// </summary>
        AppLink.WrenchExcelLink oExcel = new AppLink.WrenchExcelLink();
        /// <summary>
        /// Saved as INSERT_NEW_ROW, 1 when ticked and 0 otherwise, and restored from that column in
        /// edit mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkInsertNewRow;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the form without tools or mapping data. oTools stays null, and almost every
        /// other member dereferences it.
        /// </summary>
        public frmConfigurableReportTemplateMapping()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form for a new template with no caller list. Save still writes to the database
        /// but skips the list update and its success message.
        /// </summary>
        public frmConfigurableReportTemplateMapping(ref Shared.Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        /// <summary>
        /// New-template mode with a caller list. iTemplateId stays -1 and bEditMode stays false, so
        /// save inserts a header under a fresh counter ID.
        /// </summary>
        public frmConfigurableReportTemplateMapping(ref Shared.Tools roTools, ref System.Data.DataSet oDsReportMapping)
        {
            oTools = roTools;
            oDsMapping = oDsReportMapping;
            InitializeComponent();
        }
        /// <summary>
        /// With bMappEdit true, opens the template whose REPORT_TEMPLATE_ID is iReportID. That ID
        /// drives the load queries and the UPDATE and DELETE on save.
        /// </summary>
        public frmConfigurableReportTemplateMapping(ref Shared.Tools roTools, ref System.Data.DataSet oDsReportMapping, int iReportID, bool bMappEdit)
        {
            oTools = roTools;
            oDsMapping = oDsReportMapping;
            iTemplateId = iReportID;
            bEditMode = bMappEdit;
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form is shown, and the order of calls matters.
        /// ConstructDefaultDisplayDataSet must create the mapping tables before DispplayDetails
        /// imports saved rows into them. ReadSheetName must follow both, because it stamps sheet
        /// names on those rows and needs the file ID that DispplayDetails puts in txtFileName.Tag.
        /// </summary>
        private void frmConfigurableReportTemplateMapping_Load(object sender, System.EventArgs e)
        {
            try
            {
                cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
                cboSheetName.SelectedIndexChanged -= new EventHandler(cboSheetName_SelectedIndexChanged);
                // Binding the combo can raise SelectedValueChanged. That loads fields while
                // iFormLoad is still -1, so nothing is cleared.
                FillStoredProcedureCombo();
                ConstructDefaultDisplayDataSet();
                // View stays off for a new template, because it opens the stored file through the
                // ID in txtFileName.Tag, which only edit mode sets.
                btnView.Enabled = false;
                if (bEditMode)
                {
                    DispplayDetails();
                    ReadSheetName();
                    btnView.Enabled = true;
                }
                // From here on, switching to a different procedure clears both mapping tables and
                // unbinds their grids.
                iFormLoad = 1;
                // force localisation
                Localise();
                //Customise
                CWEIManager oCWEIManager = null;
                object oExtForm = null;
                string sCWEI = string.Empty;
                oCWEIManager = new CWEIManager(ref oTools);
                oExtForm = this;
                // The result of Initialise is not acted on. A return other than 1 leaves the form
                // as already set up.
                if(!(oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oExtForm, ref sCWEI) == 1))
                { }
            }
            catch (Exception oEx)
            {
                try
                {
                    // Load failures are only logged, so the form still opens with whatever had
                    // been set up before the exception.
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "Load Operation", this.Name, " Masters");
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Loads every row of SPR_SP_DETAILS into cboStoredProcedure. Any failure is shown to the
        /// user and logged.
        /// </summary>
        private void FillStoredProcedureCombo()
        {
            string[] sSql = new string[1];
            System.Data.DataSet oDsSPDetails = new System.Data.DataSet();
            string sMessage = string.Empty;
            try
            {
                sSql[0] = "*,SELECT * FROM SPR_SP_DETAILS";
                if(oTools.GetData(oTools.Native, sSql, ref oDsSPDetails, ref sMessage) == 1)
                {
                    if(oDsSPDetails != null && oDsSPDetails.Tables.Count > 0 && oDsSPDetails.Tables[0].Rows.Count > 0)
                    {
                        DataRow oRow = null;
                        // A blank first row with a null SP_ID gives an empty choice. Its value's
                        // text is empty, so selecting it is ignored by the change handler. The
                        // combo is bound only when the query returns at least one procedure.
                        oRow = oDsSPDetails.Tables[0].NewRow();
                        oRow["SP_NAME"] = "";
                        oRow["SP_ID"] = System.DBNull.Value;
                        oDsSPDetails.Tables[0].Rows.InsertAt(oRow,0);
                        cboStoredProcedure.ValueMember = "SP_ID";
                        cboStoredProcedure.DisplayMember = "SP_NAME";
                        cboStoredProcedure.DataSource = oDsSPDetails.Tables[0].DefaultView;
                    }
                }
                else
                    throw new Exception(sMessage);
            }
            catch(Exception oEx)
            {
                // GetData's error text arrives here through the thrown exception, so the user sees
                // the database message.
                System.Windows.Forms.MessageBox.Show(oEx.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "Fill Stored Procedure", this.Name, " Masters");
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Fetches the fields of the selected procedure and binds them, sorted by description, to
        /// xtlReportFields. An empty result unbinds the tree. If GetData does not return 1, the
        /// tree keeps its previous fields and no message is shown.
        /// </summary>
        private void FillReportFileds()
        {
            string[] sSql = new string[1];
            string sMessage = string.Empty;
            try
            {
                try
                {
                    // The selected SP_ID is appended to the query text as it stands. Callers run
                    // this only after checking that the selected value is non-empty.
                    sSql[0] = "*,SELECT FIELD_ID,FIELD_NAME,FIELD_DESC,SP_ID FROM SPR_REPORT_FIELDS WHERE SP_ID= " + cboStoredProcedure.SelectedValue;
                    if(oTools.GetData(oTools.Native, sSql, ref oDsReportFields, ref sMessage) == 1)
                    {
                        if(oDsReportFields != null && oDsReportFields.Tables.Count > 0 && oDsReportFields.Tables[0].Rows.Count > 0)
                        {
                            xtlReportFields.KeyFieldName = "FIELD_NAMe";
                            // Keys the field list by FIELD_NAME, the same key the mapping tables
                            // use when the In buttons look fields up.
                            oDsReportFields.Tables[0].PrimaryKey = new DataColumn[] { oDsReportFields.Tables[0].Columns["FIELD_NAME"] };
                            oDsReportFields.Tables[0].DefaultView.Sort = "FIELD_DESC";
                            xtlReportFields.DataSource = oDsReportFields.Tables[0].DefaultView;
                        }
                        else
                        {
                            xtlReportFields.DataSource = null;
                        }
                    }
                }
                catch(Exception oEx)
                {
                    System.Windows.Forms.MessageBox.Show(oEx.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, " ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Edit-mode step run from Load. It copies the stored workbook whose FILE_ID is in
        /// txtFileName.Tag into the temp folder under its original name, then reads its sheet names
        /// into the sheet combo and both grid editors. It also fills SHEET_NAME on the mapping rows
        /// when any of them is null.
        /// </summary>
        private void ReadSheetName()
        {
            int iReturn = -1;
            int iFillStatus = -1;
            string sError = string.Empty;
            string[] sSql = new string[1];
            System.Data.DataSet oDsFilePath = new System.Data.DataSet();
            int iDocID = -1;
            string sFileName = "";
            string sTempFilePath = string.Empty;
            string[] sSheet;
            string sFileNameAndPath = string.Empty;


            cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
            cboSheetName.SelectedIndexChanged -= new EventHandler(cboSheetName_SelectedIndexChanged);
            FileManager.FileManager oFileManager = new FileManager.FileManager(ref oTools);
            try
            {
                try
                {
                    // Without a stored file ID nothing is read, and the sheet lists stay empty.
                    if(txtFileName.Tag != null && txtFileName.Tag.ToString() != string.Empty)
                    {
                        iDocID = System.Convert.ToInt32(txtFileName.Tag.ToString());
                        sSql[0] = "*, Select FILE_ID, ORIGINAL_F_NAME From FILE_INDEX Where FILE_ID = " + iDocID.ToString();
                        iFillStatus = oTools.GetData(oTools.Native, sSql, ref oDsFilePath, ref sError);
                        // A failed query returns at once, and the finally block below still runs.
                        if(!(iFillStatus == 1))
                            return;
                        // No matching FILE_INDEX row also ends the method early, before any file
                        // copy.
                        if(oDsFilePath.Tables[0].Rows.Count == 0)
                        {
                            sError = oTools.GetMessage(MsgManager.GetMessage("M_6004"), 2020150, true);
                            return;
                        }
                        iDocID = System.Convert.ToInt32(oDsFilePath.Tables[0].Rows[0]["FILE_ID"].ToString());
                        sFileName = oDsFilePath.Tables[0].Rows[0]["ORIGINAL_F_NAME"].ToString();
                        sTempFilePath = System.IO.Path.GetTempPath();
                        // Makes sure the temp folder ends in a backslash before the file name is
                        // appended. For example, C:\Temp plus Book.xlsx gives C:\Temp\Book.xlsx.
                        if(!sTempFilePath[sTempFilePath.Length - 1].ToString().Equals("\\"))
                        {
                            sTempFilePath = sTempFilePath + "\\";
                        }
                        sTempFilePath = sTempFilePath + sFileName;
                        // Copy returns less than 1 on failure. The thrown exception carries
                        // sError, which the catch then shows.
                        iReturn = oFileManager.Copy(iDocID,sTempFilePath, ref sError, 0);
                        if(iReturn < 1)
                            throw (new Exception(sError));
                        sSheet = oExcel.GetExcelSheetNamesSSG(sTempFilePath);

                        string sMsg= string.Empty;                      
                        // Null entries and names already listed are skipped, so each sheet appears
                        // once, at the same position in all three lists.
                        foreach(string sElement in sSheet)
                        {
                            if(sElement != null)
                            {
                                if(!cboSheetName.Items.Contains(sElement))
                                {
                                    this.cboSheetName.Items.Add(sElement);
                                    this.rbosheetHeader.Items.Add(sElement);
                                    this.rboSheetDetails.Items.Add(sElement);
                                }
                            }
                            sMsg = string.Empty;
                        }
                        // Selects the first sheet. This throws if no sheet names were added, and
                        // that exception is handled by the catch below.
                        cboSheetName.SelectedIndex = 0;
                        this.rbosheetHeader.NullText = null;
                        this.rboSheetDetails.NullText = null;
                        // If even one header row lacks a sheet, every header row is set to the
                        // first sheet, including rows that already had one. The detail table below
                        // follows the same rule on its own.
                        if(oDsHeaderSelItems.Tables[0].Select("SHEET_NAME IS NULL").Length != 0)
                        {
                            foreach(DataRow oitem in oDsHeaderSelItems.Tables[0].Rows)
                                oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                        }
                        if(oDsDetailSelItems.Tables[0].Select("SHEET_NAME IS NULL").Length != 0)
                        {
                            foreach(DataRow oitem in oDsDetailSelItems.Tables[0].Rows)
                                oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                        }
                    }
                }
                catch(Exception oEx)
                {
                    // Shows sError, which holds the copy failure text when that step fails, and
                    // logs the full exception.
                    System.Windows.Forms.MessageBox.Show(sError, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "Readsheet ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
                // Runs on every exit path, including the early returns above, and adds a
                // SelectedIndexChanged subscription for the sheet combo.
                cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// Creates fresh datasets and gives the header and detail tables the same seven string
        /// columns. Their names match the SPR_RPT_TEMPLATE_DTLS columns, so DispplayDetails can
        /// copy saved rows in with ImportRow. The grids are then bound to each table's sorted view.
        /// </summary>
        private void ConstructDefaultDisplayDataSet()
        {
            System.Text.StringBuilder sbSP = new System.Text.StringBuilder();
            System.Text.StringBuilder sbError = new System.Text.StringBuilder();
            string sMessage = string.Empty;
            string sSQL = string.Empty;
            oDsReportFields = new System.Data.DataSet();
            oDsHeaderSelItems = new System.Data.DataSet();
            oDsDetailSelItems = new System.Data.DataSet();
            oDsCustmChar = new System.Data.DataSet();
            try
            {
                try
                {
                    oDsHeaderSelItems.Tables.Add();
                    oDsDetailSelItems.Tables.Add();
                    oDsHeaderSelItems.Tables[0].Columns.Add("REPORT_TEMPLATE_ID", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("FIELD_NAME", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("FIELD_TITLE", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("TARGET_LOCATION", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("DETAILS_SECTION", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("SHEET_NAME", typeof(string));
                    oDsHeaderSelItems.Tables[0].Columns.Add("FIELD_ID", typeof(string));

                    oDsDetailSelItems.Tables[0].Columns.Add("REPORT_TEMPLATE_ID", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("FIELD_NAME", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("FIELD_TITLE", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("TARGET_LOCATION", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("DETAILS_SECTION", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("SHEET_NAME", typeof(string));
                    oDsDetailSelItems.Tables[0].Columns.Add("FIELD_ID", typeof(string));

                    xtlSelHeaderItems.KeyFieldName = "FIELD_NAMe";
                    // With FIELD_NAME as primary key, Rows.Find works in the In and Out buttons,
                    // and a second row for the same field is rejected.
                    oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderSelItems.Tables[0].Columns["FIELD_NAME"] };
                    // Sorting only orders the grid display. Save iterates the table rows, not this
                    // view.
                    oDsHeaderSelItems.Tables[0].DefaultView.Sort = "FIELD_TITLE";
                    xtlSelHeaderItems.DataSource= oDsHeaderSelItems.Tables[0].DefaultView;
                    xtlSelDetailItems.KeyFieldName = "FIELD_NAMe";
                    oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItems.Tables[0].Columns["FIELD_NAME"] };
                    oDsDetailSelItems.Tables[0].DefaultView.Sort = "FIELD_TITLE";
                    xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView; 
                }
                catch(Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "ConstructDefaultDisplayDataSet", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Loads one saved template. The header row fills the name, the insert-row flag, the file
        /// ID in txtFileName.Tag, the file name and the procedure. The detail rows are split by
        /// DETAILS_SECTION into the header (0) and detail (1) mapping tables. Any error is shown
        /// and logged.
        /// </summary>
        private void DispplayDetails()
        {
            int iReturn = -1;
            string sSQL = string.Empty;
            string[] sStmt = new string[2];
            System.Data.DataSet oDsDisplay = null;
            try
            {
                try
                {
                    // The LEFT OUTER JOIN keeps the template row even without a matching
                    // FILE_INDEX row. ORIGINAL_F_NAME then reads as an empty string.
                    sStmt[0] = "*,SELECT REPORT_TEMPLATE_ID,REPORT_TEMPLATE_NAME,SP_ID,SHEET_NAME,TEMPLATE_FILE_ID,INSERT_NEW_ROW, ORIGINAL_F_NAME FROM SPR_RPT_TEMPLATE_HDR SRT LEFT OUTER JOIN FILE_INDEX FI  ON SRT.TEMPLATE_FILE_ID=FI.FILE_ID WHERE REPORT_TEMPLATE_ID=" + iTemplateId.ToString();
                    sStmt[1] = "*,SELECT REPORT_TEMPLATE_ID,FIELD_NAME,FIELD_TITLE,TARGET_LOCATION,DETAILS_SECTION,SHEET_NAME  FROM SPR_RPT_TEMPLATE_DTLS WHERE REPORT_TEMPLATE_ID =" + iTemplateId.ToString();
                    // Both statements run in one GetData call and come back as tables 0 and 1.
                    // sSQL receives the error text.
                    iReturn = oTools.GetData(oTools.Native, sStmt, ref oDsDisplay, ref sSQL);
                    if(iReturn == 1)
                    {
                        if(oDsDisplay != null && oDsDisplay.Tables.Count > 0 && oDsDisplay.Tables[0].Rows.Count > 0)
                        {
                            txttemplateName.Text = oDsDisplay.Tables[0].Rows[0]["REPORT_TEMPLATE_NAME"].ToString();
                            // Only a stored 1 ticks the box. A non-numeric or null value makes
                            // Convert throw, and the catch reports it.
                            if(System.Convert.ToInt32(oDsDisplay.Tables[0].Rows[0]["INSERT_NEW_ROW"].ToString()) == 1) chkInsertNewRow.Checked = true;
                            else chkInsertNewRow.Checked = false;
                            txtFileName.Tag = oDsDisplay.Tables[0].Rows[0]["TEMPLATE_FILE_ID"].ToString();
                            txtFileName.Text = oDsDisplay.Tables[0].Rows[0]["ORIGINAL_F_NAME"].ToString();
                            // Setting SelectedValue raises SelectedValueChanged, which loads this
                            // procedure's fields because iSPID is still -1. iFormLoad is not yet
                            // 1, so the rows imported below are not cleared.
                            cboStoredProcedure.SelectedValue = System.Convert.ToInt32(oDsDisplay.Tables[0].Rows[0]["SP_ID"].ToString());

                            // Recording the ID turns later reselections of the same procedure into
                            // no-ops.
                            iSPID = System.Convert.ToInt32(oDsDisplay.Tables[0].Rows[0]["SP_ID"].ToString());
                            if(oDsDisplay.Tables.Count > 1 && oDsDisplay.Tables[1].Rows.Count > 0)
                            {
                                // RowFilter plus ToTable copies only the matching rows. For
                                // example, three saved rows with sections 0, 1 and 1 give one
                                // header mapping and two detail mappings.
                                oDsDisplay.Tables[1].DefaultView.RowFilter = "DETAILS_SECTION=0";
                                DataTable dtblHeaderCompareDetails=oDsDisplay.Tables[1].DefaultView.ToTable();
                                if(dtblHeaderCompareDetails != null && dtblHeaderCompareDetails.Rows.Count > 0)
                                {
                                    for(int i = 0; i < dtblHeaderCompareDetails.Rows.Count; i++)
                                    {
                                        oDsHeaderSelItems.Tables[0].ImportRow(dtblHeaderCompareDetails.Rows[i]);
                                    }
                                    oDsHeaderSelItems.AcceptChanges();
                                }
                                dtblHeaderCompareDetails = null;
                                oDsDisplay.Tables[1].DefaultView.RowFilter = "DETAILS_SECTION=1";
                                dtblHeaderCompareDetails = oDsDisplay.Tables[1].DefaultView.ToTable();
                                if(dtblHeaderCompareDetails != null && dtblHeaderCompareDetails.Rows.Count > 0)
                                {
                                    for(int i = 0; i < dtblHeaderCompareDetails.Rows.Count; i++)
                                    {
                                        oDsDetailSelItems.Tables[0].ImportRow(dtblHeaderCompareDetails.Rows[i]);
                                    }
                                    oDsDetailSelItems.AcceptChanges();
                                }
                            }
                        }
                    }
                }
                catch(Exception oEx)
                {
                    System.Windows.Forms.MessageBox.Show(oEx.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "DispplayDetails ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        #region Form Definition
        /// <summary>
        /// Lets the user pick an Excel workbook and checks its size. It then refills the sheet
        /// combo and both grid editors from the file and moves every mapping to its first sheet.
        /// The path is kept in sFilePath for upload on save.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            string sError = string.Empty;
            string[] sSheet;
            string sTable = string.Empty;
            try
            {
                try
                {
                    OpenFileDialog filedig = new OpenFileDialog();
                    filedig.Filter = "Excel Files(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
                    filedig.ShowDialog();
                    // Cancelling leaves FileName empty, so nothing below runs and the current
                    // workbook stays.
                    if(filedig.FileName != string.Empty)
                    {
                        string sMessage = string.Empty;
                        long iOriginalFileSizeInBytes = -1;
                        // Multiselect is not enabled, so FileNames holds the single chosen file. A
                        // size the tool rejects shows its message and stops here, before any list
                        // is cleared.
                        for(int iCounter = 0; iCounter < filedig.FileNames.Length; iCounter++)
                        {
                            sMessage = string.Empty;
                            iOriginalFileSizeInBytes = new FileInfo(filedig.FileNames[iCounter]).Length;
                            if(!(oTools.CheckFileSizeExceedsAllowedSize(iOriginalFileSizeInBytes,false, ref sMessage) == 1))
                            {
                                MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                return;
                            }
                        }
                        txtFileName.Text = filedig.FileName;
                        sFilePath = txtFileName.Text;
                        txtFileName.Text = filedig.FileName;
                        sFilePath = txtFileName.Text;
                        // The old sheet lists are cleared only after the file has passed the size
                        // check.
                        this.cboSheetName.Items.Clear();
                        this.rbosheetHeader.Items.Clear();
                        this.rboSheetDetails.Items.Clear();
                        sSheet = oExcel.GetExcelSheetNamesSSG(sFilePath);
                        // A null sheet list means the file could not be read as a workbook. The
                        // path is cleared, and the thrown message is shown by the catch.
                        if(sSheet == null)
                        {
                            sError = sFilePath;
                            this.txtFileName.Text = "";
                            sFilePath = txtFileName.Text;
                            throw (new Exception(sError + " is not a valid Excel file. Please select a valid one."));
                        }
                       
                        string sMsg = string.Empty;
                        foreach(string sElement in sSheet)
                        {
                            if(sElement != null)
                            {
                                if(!cboSheetName.Items.Contains(sElement))
                                {
                                    this.cboSheetName.Items.Add(sElement);                                   
                                    this.rbosheetHeader.Items.Add(sElement);
                                    this.rboSheetDetails.Items.Add(sElement);
                                }
                            }
                            sMsg = string.Empty;
                        }                        
                        // Throws if no sheet was added. The catch then shows the exception
                        // message.
                        cboSheetName.SelectedIndex = 0;
                        this.rbosheetHeader.NullText = null;
                        this.rboSheetDetails.NullText = null;
                        // NullText makes grid cells with an empty SHEET_NAME display the first
                        // sheet.
                        this.rbosheetHeader.NullText = cboSheetName.SelectedItem.ToString();
                        this.rboSheetDetails.NullText = cboSheetName.SelectedItem.ToString();
                        // Every existing mapping in both tables is set to the new workbook's first
                        // sheet, replacing any choice made for each row.
                        foreach(DataRow oitem in oDsHeaderSelItems.Tables[0].Rows)
                            oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                        foreach(DataRow oitem in oDsDetailSelItems.Tables[0].Rows)
                            oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                    }
                }
                catch(Exception oEx)
                {
                    MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, " ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Removes the chosen workbook from the form and sets every mapping's SHEET_NAME to null.
        /// Because txtFileName.Text becomes empty, save refuses to run until a workbook is picked
        /// again. Failures are only logged.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    this.txtFileName.Text = "";
                    this.cboSheetName.Items.Clear();
                    this.rboSheetDetails.Items.Clear();
                    this.rbosheetHeader.Items.Clear();
                    this.rbosheetHeader.NullText = null;
                    this.rboSheetDetails.NullText = null;
                    foreach(DataRow oitem in oDsHeaderSelItems.Tables[0].Rows)
                        oitem["SHEET_NAME"] = System.DBNull.Value;
                    foreach(DataRow oitem in oDsDetailSelItems.Tables[0].Rows)
                        oitem["SHEET_NAME"] = System.DBNull.Value;
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "FileNameClearing ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Closes without saving. Mapping changes live only in this form's datasets, so they are
        /// dropped.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    this.Close();
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, " ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Reloads the field list whenever the chosen SP_ID differs from iSPID. Once Load has
        /// finished, it also empties both mapping tables, since those rows name fields of the
        /// previous procedure. Errors are only logged.
        /// </summary>
        private void cboStoredProcedure_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // The blank first row's null SP_ID has empty text, so choosing it changes
                    // nothing.
                    if(!cboStoredProcedure.SelectedValue.ToString().Equals(string.Empty))
                    {
                        if (iSPID != System.Convert.ToInt32(cboStoredProcedure.SelectedValue.ToString()))
                        {
                            FillReportFileds();
                            if(iFormLoad == 1)
                            {
                                if(oDsHeaderSelItems != null && oDsHeaderSelItems.Tables.Count > 0)
                                    oDsHeaderSelItems.Tables[0].Rows.Clear();
                                if(oDsDetailSelItems != null && oDsDetailSelItems.Tables.Count > 0)
                                    oDsDetailSelItems.Tables[0].Rows.Clear();
                                // Unbinding empties both grids, so their node counts drop to zero
                                // for the save check. The In buttons rebind the view when a field
                                // is added.
                                xtlSelDetailItems.DataSource = null;
                                xtlSelHeaderItems.DataSource = null;
                            }
                            // Recorded after the reload, so the next change is compared against
                            // this procedure.
                            iSPID = System.Convert.ToInt32(cboStoredProcedure.SelectedValue.ToString());
                        }
                    }
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "SP Parameters Change ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Copies each selected field from xtlReportFields into the header mapping table. The field
        /// description becomes the title, the target location starts empty and the current sheet is
        /// used. Fields already in the table are skipped.
        /// </summary>
        private void btnHdrIn_Click(object sender, System.EventArgs e)
        {
            DataRow oRow = null;
            try
            {
                try
                {
                    foreach(DevExpress.XtraTreeList.Nodes.TreeListNode oSelItem in xtlReportFields.Selection)
                    {
                        // The primary-key lookup prevents duplicates. For example, selecting A and
                        // B when A is already mapped adds only B.
                        oRow = oDsHeaderSelItems.Tables[0].Rows.Find(oSelItem["FIELD_NAME"]);
                        if(oRow == null)
                        {
                            oRow = oDsHeaderSelItems.Tables[0].NewRow();
                            oRow["FIELD_NAME"] = oSelItem["FIELD_NAME"];
                            oRow["FIELD_TITLE"] = oSelItem["FIELD_DESC"];
                            oRow["TARGET_LOCATION"] = System.String.Empty; 
                            // With no sheet selected, SHEET_NAME stays null.
                            if(cboSheetName.SelectedItem!=null)
                                oRow["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                            oDsHeaderSelItems.Tables[0].Rows.Add(oRow);
                            oDsHeaderSelItems.AcceptChanges();
                            // Rebinding restores the grid after a procedure change has set its
                            // DataSource to null.
                            xtlSelHeaderItems.KeyFieldName = "FIELD_NAMe";
                            oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderSelItems.Tables[0].Columns["FIELD_NAME"] };
                            oDsHeaderSelItems.Tables[0].DefaultView.Sort = "FIELD_TITLE";
                            xtlSelHeaderItems.DataSource = oDsHeaderSelItems.Tables[0].DefaultView;
                        }
                    }
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, " ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same as btnHdrIn_Click but for the detail table. A field may be mapped in both tables,
        /// because each table only rejects its own duplicates.
        /// </summary>
        private void btnDetailIn_Click(object sender, System.EventArgs e)
        {
            DataRow oRow = null;
            try
            {
                try
                {
                    foreach(DevExpress.XtraTreeList.Nodes.TreeListNode oSelItem in xtlReportFields.Selection)
                    {
                        oRow = oDsDetailSelItems.Tables[0].Rows.Find(oSelItem["FIELD_NAME"]);
                        if(oRow == null)
                        {
                            oRow = oDsDetailSelItems.Tables[0].NewRow();
                            oRow["FIELD_NAME"] = oSelItem["FIELD_NAME"];
                            oRow["FIELD_TITLE"] = oSelItem["FIELD_DESC"];
                            oRow["TARGET_LOCATION"] = System.String.Empty;
                            if(cboSheetName.SelectedItem != null)
                                oRow["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                            oDsDetailSelItems.Tables[0].Rows.Add(oRow);
                            oDsDetailSelItems.AcceptChanges();
                            xtlSelDetailItems.KeyFieldName = "FIELD_NAMe";
                            oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItems.Tables[0].Columns["FIELD_NAME"] };
                            oDsDetailSelItems.Tables[0].DefaultView.Sort = "FIELD_TITLE";
                            xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView;
                        }
                    }
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, " ", this.Name, " Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Removes the selected header mappings by FIELD_NAME. Names no longer in the table are
        /// ignored, and errors are only logged.
        /// </summary>
        private void btnHdrOut_Click(object sender, System.EventArgs e)
        {
            DataRow oTableValidateRow = null;
            try
            {
                // Collects the selected names before removing anything, so the deleting loop does
                // not iterate the tree's live selection.
                System.Collections.ArrayList oSelNames = new System.Collections.ArrayList();
                foreach(DevExpress.XtraTreeList.Nodes.TreeListNode oSelItem in xtlSelHeaderItems.Selection)
                    oSelNames.Add(oSelItem["FIELD_NAME"].ToString());
                foreach(string sSelName in oSelNames)
                {
                    oTableValidateRow = oDsHeaderSelItems.Tables[0].Rows.Find(sSelName);
                    if(oTableValidateRow != null)
                    {
                        oDsHeaderSelItems.Tables[0].Rows.Remove(oTableValidateRow);
                        oDsHeaderSelItems.AcceptChanges();
                    }
                }
            }
            catch(Exception oEx)
            {
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Removes the selected detail mappings by FIELD_NAME, collecting the names before any row
        /// is deleted. Errors are only logged.
        /// </summary>
        private void btnDetailOut_Click(object sender, System.EventArgs e)
        {
            DataRow oTableValidateRow = null;
            try
            {
                System.Collections.ArrayList oSelNames = new System.Collections.ArrayList();
                foreach(DevExpress.XtraTreeList.Nodes.TreeListNode oSelItem in xtlSelDetailItems.Selection)
                    oSelNames.Add(oSelItem["FIELD_NAME"].ToString());
                foreach(string sSelName in oSelNames)
                {
                    oTableValidateRow = oDsDetailSelItems.Tables[0].Rows.Find(sSelName);
                    if(oTableValidateRow != null)
                    {
                        oDsDetailSelItems.Tables[0].Rows.Remove(oTableValidateRow);
                        oDsDetailSelItems.AcceptChanges();
                    }
                }
            }
            catch(Exception oEx)
            {
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// For a new template, choosing a sheet sets SHEET_NAME on every header and detail mapping.
        /// In edit mode the per-row sheet names are left as saved.
        /// </summary>
        private void cboSheetName_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                try
                {
                    if(!bEditMode)
                    {
                        foreach(DataRow oitem in oDsHeaderSelItems.Tables[0].Rows)
                            oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();

                        foreach(DataRow oitem in oDsDetailSelItems.Tables[0].Rows)
                            oitem["SHEET_NAME"] = cboSheetName.SelectedItem.ToString();
                    }
                }
                catch(Exception oEx)
                {
                    try
                    {
                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Masters");
                    }
                    catch
                    { }
                }
            }
            finally
            {
            }
        }

        #endregion
        #region "Save Report"
        /// <summary>
        /// Validates the form, then builds one batch of SQL. The batch holds the header insert or
        /// update, in edit mode a delete of all old detail rows, and one detail insert per header
        /// mapping (DETAILS_SECTION 0) and per detail mapping (1). It is sent in one ExecuteSQL
        /// call. Only on success is the caller's list updated and the form closed.
        /// </summary>
        private void btnSaveReport_Click(object sender, System.EventArgs e)
        {
            int iReturn = -1;
            int iDocID = -1;
            // Counts the statements filled so far. Each mapping increments it and then writes to
            // index iReportId - 1.
            int iReportId = 1;
            string sError = string.Empty;
            string[] sSaveReport = null;
            string[] sExecute = null;
            int iNewReport_ID = -1;
            DataSet oDsReportCounter = null;
            int iInsert_New_Row = 0;
            string sAsAtDate = string.Empty;
            DocumentTools oDocTools = new Utilities.DocumentTools(ref oTools);
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if(this.txttemplateName.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2485"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    this.txttemplateName.Focus();
                    return;
                }
                if(this.txtFileName.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2687"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Information);
                    this.btnSelect.Focus();
                    return;
                }
                // Counts grid nodes rather than table rows. At least one mapping in either grid is
                // required.
                if(this.xtlSelHeaderItems.Nodes.Count == 0 && this.xtlSelDetailItems.Nodes.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2849"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                if(this.chkInsertNewRow.Checked) iInsert_New_Row = 1;
                else iInsert_New_Row = 0;
                // The date string from GetDate is stored in LAST_EDITED_ON and copied into the
                // caller's list. Its return value is not checked.
                iReturn = oTools.GetDate(ref sAsAtDate, ref sError);
                if(bEditMode == false)
                {
                    // One slot for the header insert plus one per mapping. For example, 2 header
                    // and 3 detail mappings give 6 slots, at indexes 0 to 5.
                    sSaveReport = new string[(this.xtlSelHeaderItems.Nodes.Count + this.xtlSelDetailItems.Nodes.Count + 1)];
                    sExecute = new string[(this.xtlSelHeaderItems.Nodes.Count + this.xtlSelDetailItems.Nodes.Count + 1)];
                    oDsReportCounter = new System.Data.DataSet();
                    // A new template ID comes from the NEXT_REPORT_TEMPLATE_ID counter. If
                    // GetNextID does not return 1, no file is added and slot 0 is left unset.
                    if(oTools.GetNextID("NEXT_REPORT_TEMPLATE_ID", "SYS_COUNTERS", ref iNewReport_ID, ref sError) == 1)
                    {
                        // Stores the picked workbook as a document and returns its ID in iDocID. A
                        // result of -1 stops the save before any SQL runs.
                        iReturn = oDocTools.Add_File(ref iDocID, sFilePath, ref sError, Shared.NucleusEnumerators.Document.DocumentType.CONFIGURABLE_RPT_TMP);
                        if(iDocID==-1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3745") + "\n" + sError, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return;
                        }
                        sSaveReport[0] = "INSERT INTO SPR_RPT_TEMPLATE_HDR(REPORT_TEMPLATE_ID,REPORT_TEMPLATE_NAME,SP_ID,SHEET_NAME,TEMPLATE_FILE_ID,LAST_EDITED_BY,LAST_EDITED_ON,INSERT_NEW_ROW)" +
                                            "   VALUES(" + iNewReport_ID.ToString() + ", N'" + oTools.CompileSQL(txttemplateName.Text) + "'," + System.Convert.ToInt32( cboStoredProcedure.SelectedValue.ToString()).ToString() + ", N'" + oTools.CompileSQL(cboSheetName.Text) + "',  " + iDocID.ToString() + ", N'" + oTools.CompileSQL(oTools.LoginName) + " ', N'" + sAsAtDate + "'," + iInsert_New_Row.ToString()+")";
                        // Slot 0 holds the header insert, so detail inserts start at index 1.
                        iReportId = 1;
                    }
                }
                else
                {
                    // Editing keeps the existing ID, so the detail rows are written under the same
                    // template.
                    iNewReport_ID = iTemplateId;
                    // Two fixed slots, one for the header UPDATE and one for the DELETE of old
                    // details. For example, 2 plus 3 mappings give 7 slots.
                    sSaveReport = new string[(this.xtlSelHeaderItems.Nodes.Count + this.xtlSelDetailItems.Nodes.Count + 2)];
                    sExecute = new string[(this.xtlSelHeaderItems.Nodes.Count + this.xtlSelDetailItems.Nodes.Count + 2)];
                    // The stored file ID placed in the Tag by DispplayDetails. It is kept as
                    // TEMPLATE_FILE_ID whether or not the file content is replaced.
                    iDocID = System.Convert.ToInt32(txtFileName.Tag);
                    // A workbook is uploaded only if it was picked in this session. Otherwise the
                    // stored file stays as it is.
                    if(sFilePath != string.Empty)
                    {
                        iReturn = oDocTools.Replace_File(iDocID, sFilePath, ref sError);
                        if(iReturn == -1 || iDocID == -1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3745") + "\n" + sError, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return;
                        }
                    }
                    sSaveReport[0] = "UPDATE SPR_RPT_TEMPLATE_HDR SET REPORT_TEMPLATE_NAME= N'" + oTools.CompileSQL(txttemplateName.Text) + "',SP_ID=" + System.Convert.ToInt32(cboStoredProcedure.SelectedValue.ToString()) + ",SHEET_NAME= N'" + oTools.CompileSQL(cboSheetName.Text) + "', TEMPLATE_FILE_ID=" + iDocID.ToString() + ",LAST_EDITED_BY= N'" + oTools.CompileSQL(oTools.LoginName) + "', LAST_EDITED_ON = N'" + sAsAtDate + "',INSERT_NEW_ROW=" + iInsert_New_Row + " WHERE REPORT_TEMPLATE_ID=" + iTemplateId.ToString();
                    // Deletes all old detail rows so that the inserts below rebuild the full set.
                    // Mappings removed in the form are therefore gone after the save.
                    sSaveReport[1] = "DELETE FROM SPR_RPT_TEMPLATE_DTLS WHERE REPORT_TEMPLATE_ID=" + iTemplateId.ToString();
                    // Slots 0 and 1 are used, so detail inserts start at index 2.
                    iReportId = 2;
                }
                // Insertion done to HEader Table
                if(oDsHeaderSelItems.Tables[0].Rows.Count > 0)
                {
                    // Each header mapping is written with DETAILS_SECTION 0 and a trimmed title,
                    // location and sheet.
                    foreach(DataRow oItem in oDsHeaderSelItems.Tables[0].Rows)
                    {
                        iReportId++;
                        sSaveReport[(iReportId - 1)] = "INSERT INTO SPR_RPT_TEMPLATE_DTLS(REPORT_TEMPLATE_ID,FIELD_NAME,FIELD_TITLE,TARGET_LOCATION,DETAILS_SECTION,SHEET_NAME) " +
                                                                                                                    "VALUES(" + iNewReport_ID.ToString() + ", N'" + oTools.CompileSQL(oItem["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(oItem["FIELD_TITLE"].ToString().Trim()) + "', N'" + oTools.CompileSQL(oItem["TARGET_LOCATION"].ToString().Trim()) + "'," + 0.ToString() + ", N'" + oTools.CompileSQL(oItem["SHEET_NAME"].ToString().Trim()) + "')";
                    }
                }
                if(oDsDetailSelItems.Tables[0].Rows.Count > 0)
                {
                    // iPointID is set only in this branch, that is, when at least one detail
                    // mapping exists.
                    iPointID = iNewReport_ID;
                    foreach(DataRow oItem in oDsDetailSelItems.Tables[0].Rows)
                    {
                        iReportId++;
                        sSaveReport[(iReportId - 1)] = "INSERT INTO SPR_RPT_TEMPLATE_DTLS(REPORT_TEMPLATE_ID,FIELD_NAME,FIELD_TITLE,TARGET_LOCATION,DETAILS_SECTION,SHEET_NAME) " +
                                                                                                                "VALUES(" + iNewReport_ID.ToString() + ", N'" + oTools.CompileSQL(oItem["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(oItem["FIELD_TITLE"].ToString().Trim()) + "', N'" + oTools.CompileSQL(oItem["TARGET_LOCATION"].ToString().Trim()) + "'," + 1.ToString() + ",N'" + oTools.CompileSQL(oItem["SHEET_NAME"].ToString().Trim()) + "')";
                    }
                }
                // Every statement goes in this single call, and only a return of 1 is treated as
                // success.
                iReturn = oTools.ExecuteSQL(oTools.Native, sSaveReport, ref sExecute, ref sError);
                if(iReturn == 1)
                {
                    if(bEditMode == false)
                    {
                        // The new template appears in the caller's list without a reload. The
                        // success message is shown only when that list exists.
                        if(oDsMapping != null)
                        {
                            DataRow oMappingRow = oDsMapping.Tables[0].NewRow();
                            oMappingRow["REPORT_TEMPLATE_ID"] = iNewReport_ID;
                            oMappingRow["REPORT_TEMPLATE_NAME"] = txttemplateName.Text;
                            oMappingRow["LAST_EDITED_ON"] = sAsAtDate;
                            oMappingRow["LAST_EDITED_BY"] = oTools.LoginName.ToString();
                            oMappingRow["SP_NAME"] = this.cboStoredProcedure.Text;
                            oDsMapping.Tables[0].Rows.Add(oMappingRow);
                            oDsMapping.Tables[0].AcceptChanges();
                            
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_3740"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if(oDsMapping != null)
                        {
                            // Find needs a primary key on REPORT_TEMPLATE_ID, so one is set on the
                            // caller's table before looking up the edited row.
                            oDsMapping.Tables[0].PrimaryKey = new DataColumn[] { oDsMapping.Tables[0].Columns["REPORT_TEMPLATE_ID"] };
                            DataRow oMappingRow = oDsMapping.Tables[0].Rows.Find(iTemplateId);
                            oMappingRow["REPORT_TEMPLATE_ID"] = iNewReport_ID;
                            oMappingRow["REPORT_TEMPLATE_NAME"] = txttemplateName.Text;
                            oMappingRow["LAST_EDITED_ON"] = sAsAtDate;
                            oMappingRow["LAST_EDITED_BY"] = oTools.LoginName.ToString();
                            oMappingRow["SP_NAME"] = this.cboStoredProcedure.Text;
                            oDsMapping.Tables[0].AcceptChanges();
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_3753"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                    }
                    // Closes only after a successful save. On failure the form stays open with its
                    // edits and shows sError.
                    this.Close();
                }
                else
                    System.Windows.Forms.MessageBox.Show(sError, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            }
            catch(Exception oEx)
            {
                System.Windows.Forms.MessageBox.Show(oEx.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Masters");
                }
                catch
                { }
            }
            finally
            {
                // Runs on every path, including the validation returns, so the wait cursor is
                // always reset.
                oDocTools = null;
                oDsReportCounter = null;
                sSaveReport = null;
                sExecute = null;                 
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion 
        /// <summary>
        /// Opens the stored workbook through the FILE_ID in txtFileName.Tag. A workbook picked but
        /// not yet saved has no such ID, so it is not opened here.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            Utilities.DocumentTools oDoc = new Utilities.DocumentTools(ref oTools);
            int iDocID = -1;
            int iReturn = -1;
            string sError = string.Empty;
            try
            {
                oTools.Msg("Initialising...");
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if(txtFileName.Tag!=null && txtFileName.Tag.ToString() != string.Empty)
                {
                    iDocID = System.Convert.ToInt32(txtFileName.Tag.ToString());
                    if(!(iDocID == -1))
                    {
                        iReturn = oDoc.View_File(iDocID, ref sError);
                    }
                    // iReturn stays -1 when the ID is -1, so that case also shows sError and
                    // returns.
                    if(iReturn == -1)
                    {
                        MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                }
                oTools.Msg();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnView_Click", this.Name, "Masters");
                }
                catch
                { }
            }
            finally
            {
                oDoc = null;
            }
        }
        /// <summary>
        /// Applies UI customisation for this assembly to the form. Both a return other than 1 and
        /// any exception are ignored.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi();
            Form oForm = null;
            string sGuiErr = string.Empty;
            try
            {
                oForm = this;
                if(!(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sGuiErr) == 1)) return;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurableReportTemplateMapping));
            this.label4 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.cboSheetName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboStoredProcedure = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txttemplateName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSaveReport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.xtlSelDetailItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcFiedname = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFielddesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSheetName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rboSheetDetails = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlcDetails = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlSelHeaderItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcFileHdesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldHName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcHLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcHSheet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rbosheetHeader = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlcHDetailsSection = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkInsertNewRow = new System.Windows.Forms.CheckBox();
            this.btnDetailOut = new System.Windows.Forms.Button();
            this.btnDetailIn = new System.Windows.Forms.Button();
            this.btnHdrOut = new System.Windows.Forms.Button();
            this.btnHdrIn = new System.Windows.Forms.Button();
            this.xtlReportFields = new DevExpress.XtraTreeList.TreeList();
            this.tlcFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldLDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldLID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rboSheetDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbosheetHeader)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlReportFields)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cboSheetName
            // 
            this.cboSheetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheetName.FormattingEnabled = true;
            resources.ApplyResources(this.cboSheetName, "cboSheetName");
            this.cboSheetName.Name = "cboSheetName";
            this.cboSheetName.SelectedIndexChanged += new System.EventHandler(this.cboSheetName_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboStoredProcedure);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnView);
            this.groupBox1.Controls.Add(this.cboSheetName);
            this.groupBox1.Controls.Add(this.txttemplateName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.txtFileName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cboStoredProcedure
            // 
            this.cboStoredProcedure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStoredProcedure.FormattingEnabled = true;
            resources.ApplyResources(this.cboStoredProcedure, "cboStoredProcedure");
            this.cboStoredProcedure.Name = "cboStoredProcedure";
            this.cboStoredProcedure.SelectedValueChanged += new System.EventHandler(this.cboStoredProcedure_SelectedValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txttemplateName
            // 
            resources.ApplyResources(this.txttemplateName, "txttemplateName");
            this.txttemplateName.Name = "txttemplateName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSaveReport
            // 
            resources.ApplyResources(this.btnSaveReport, "btnSaveReport");
            this.btnSaveReport.Name = "btnSaveReport";
            this.btnSaveReport.UseVisualStyleBackColor = true;
            this.btnSaveReport.Click += new System.EventHandler(this.btnSaveReport_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // xtlSelDetailItems
            // 
            this.xtlSelDetailItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFiedname,
            this.tlcFielddesc,
            this.tlcLocation,
            this.tlcSheetName,
            this.tlcDetails});
            resources.ApplyResources(this.xtlSelDetailItems, "xtlSelDetailItems");
            this.xtlSelDetailItems.Name = "xtlSelDetailItems";
            this.xtlSelDetailItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelDetailItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelDetailItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelDetailItems.OptionsSelection.MultiSelect = true;
            this.xtlSelDetailItems.OptionsView.ShowRoot = false;
            this.xtlSelDetailItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rboSheetDetails});
            // 
            // tlcFiedname
            // 
            resources.ApplyResources(this.tlcFiedname, "tlcFiedname");
            this.tlcFiedname.FieldName = "FIELD_NAME";
            this.tlcFiedname.Name = "tlcFiedname";
            this.tlcFiedname.OptionsColumn.AllowEdit = false;
            this.tlcFiedname.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFiedname.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFielddesc
            // 
            resources.ApplyResources(this.tlcFielddesc, "tlcFielddesc");
            this.tlcFielddesc.FieldName = "FIELD_TITLE";
            this.tlcFielddesc.Name = "tlcFielddesc";
            this.tlcFielddesc.OptionsColumn.AllowEdit = false;
            this.tlcFielddesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFielddesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLocation
            // 
            resources.ApplyResources(this.tlcLocation, "tlcLocation");
            this.tlcLocation.FieldName = "TARGET_LOCATION";
            this.tlcLocation.Name = "tlcLocation";
            this.tlcLocation.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLocation.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSheetName
            // 
            resources.ApplyResources(this.tlcSheetName, "tlcSheetName");
            this.tlcSheetName.ColumnEdit = this.rboSheetDetails;
            this.tlcSheetName.FieldName = "SHEET_NAME";
            this.tlcSheetName.Name = "tlcSheetName";
            this.tlcSheetName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSheetName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rboSheetDetails
            // 
            resources.ApplyResources(this.rboSheetDetails, "rboSheetDetails");
            this.rboSheetDetails.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rboSheetDetails.Buttons"))))});
            this.rboSheetDetails.Name = "rboSheetDetails";
            this.rboSheetDetails.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlcDetails
            // 
            resources.ApplyResources(this.tlcDetails, "tlcDetails");
            this.tlcDetails.FieldName = "DETAILS_SECTION";
            this.tlcDetails.Name = "tlcDetails";
            // 
            // xtlSelHeaderItems
            // 
            this.xtlSelHeaderItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFileHdesc,
            this.tlcFieldHName,
            this.tlcHLocation,
            this.tlcHSheet,
            this.tlcHDetailsSection});
            resources.ApplyResources(this.xtlSelHeaderItems, "xtlSelHeaderItems");
            this.xtlSelHeaderItems.Name = "xtlSelHeaderItems";
            this.xtlSelHeaderItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelHeaderItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelHeaderItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelHeaderItems.OptionsSelection.MultiSelect = true;
            this.xtlSelHeaderItems.OptionsView.ShowRoot = false;
            this.xtlSelHeaderItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rbosheetHeader});
            // 
            // tlcFileHdesc
            // 
            resources.ApplyResources(this.tlcFileHdesc, "tlcFileHdesc");
            this.tlcFileHdesc.FieldName = "FIELD_TITLE";
            this.tlcFileHdesc.Name = "tlcFileHdesc";
            this.tlcFileHdesc.OptionsColumn.AllowEdit = false;
            this.tlcFileHdesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFileHdesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFieldHName
            // 
            resources.ApplyResources(this.tlcFieldHName, "tlcFieldHName");
            this.tlcFieldHName.FieldName = "FIELD_NAME";
            this.tlcFieldHName.Name = "tlcFieldHName";
            this.tlcFieldHName.OptionsColumn.AllowEdit = false;
            this.tlcFieldHName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFieldHName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcHLocation
            // 
            resources.ApplyResources(this.tlcHLocation, "tlcHLocation");
            this.tlcHLocation.FieldName = "TARGET_LOCATION";
            this.tlcHLocation.Name = "tlcHLocation";
            this.tlcHLocation.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcHLocation.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcHSheet
            // 
            resources.ApplyResources(this.tlcHSheet, "tlcHSheet");
            this.tlcHSheet.ColumnEdit = this.rbosheetHeader;
            this.tlcHSheet.FieldName = "SHEET_NAME";
            this.tlcHSheet.Name = "tlcHSheet";
            this.tlcHSheet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcHSheet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rbosheetHeader
            // 
            resources.ApplyResources(this.rbosheetHeader, "rbosheetHeader");
            this.rbosheetHeader.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbosheetHeader.Buttons"))))});
            this.rbosheetHeader.Name = "rbosheetHeader";
            this.rbosheetHeader.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlcHDetailsSection
            // 
            resources.ApplyResources(this.tlcHDetailsSection, "tlcHDetailsSection");
            this.tlcHDetailsSection.FieldName = "DETAILS_SECTION";
            this.tlcHDetailsSection.Name = "tlcHDetailsSection";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkInsertNewRow);
            this.groupBox3.Controls.Add(this.xtlSelDetailItems);
            this.groupBox3.Controls.Add(this.xtlSelHeaderItems);
            this.groupBox3.Controls.Add(this.btnDetailOut);
            this.groupBox3.Controls.Add(this.btnDetailIn);
            this.groupBox3.Controls.Add(this.btnHdrOut);
            this.groupBox3.Controls.Add(this.btnHdrIn);
            this.groupBox3.Controls.Add(this.xtlReportFields);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkInsertNewRow
            // 
            resources.ApplyResources(this.chkInsertNewRow, "chkInsertNewRow");
            this.chkInsertNewRow.Name = "chkInsertNewRow";
            this.chkInsertNewRow.UseVisualStyleBackColor = true;
            // 
            // btnDetailOut
            // 
            resources.ApplyResources(this.btnDetailOut, "btnDetailOut");
            this.btnDetailOut.Name = "btnDetailOut";
            this.btnDetailOut.UseVisualStyleBackColor = true;
            this.btnDetailOut.Click += new System.EventHandler(this.btnDetailOut_Click);
            // 
            // btnDetailIn
            // 
            resources.ApplyResources(this.btnDetailIn, "btnDetailIn");
            this.btnDetailIn.Name = "btnDetailIn";
            this.btnDetailIn.UseVisualStyleBackColor = true;
            this.btnDetailIn.Click += new System.EventHandler(this.btnDetailIn_Click);
            // 
            // btnHdrOut
            // 
            resources.ApplyResources(this.btnHdrOut, "btnHdrOut");
            this.btnHdrOut.Name = "btnHdrOut";
            this.btnHdrOut.UseVisualStyleBackColor = true;
            this.btnHdrOut.Click += new System.EventHandler(this.btnHdrOut_Click);
            // 
            // btnHdrIn
            // 
            resources.ApplyResources(this.btnHdrIn, "btnHdrIn");
            this.btnHdrIn.Name = "btnHdrIn";
            this.btnHdrIn.UseVisualStyleBackColor = true;
            this.btnHdrIn.Click += new System.EventHandler(this.btnHdrIn_Click);
            // 
            // xtlReportFields
            // 
            this.xtlReportFields.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFieldName,
            this.tlcFieldLDesc,
            this.tlcFieldLID});
            resources.ApplyResources(this.xtlReportFields, "xtlReportFields");
            this.xtlReportFields.Name = "xtlReportFields";
            this.xtlReportFields.OptionsMenu.EnableColumnMenu = false;
            this.xtlReportFields.OptionsMenu.EnableFooterMenu = false;
            this.xtlReportFields.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlReportFields.OptionsSelection.MultiSelect = true;
            this.xtlReportFields.OptionsView.ShowRoot = false;
            // 
            // tlcFieldName
            // 
            resources.ApplyResources(this.tlcFieldName, "tlcFieldName");
            this.tlcFieldName.FieldName = "FIELD_NAME";
            this.tlcFieldName.Name = "tlcFieldName";
            this.tlcFieldName.OptionsColumn.AllowEdit = false;
            this.tlcFieldName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFieldName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFieldLDesc
            // 
            resources.ApplyResources(this.tlcFieldLDesc, "tlcFieldLDesc");
            this.tlcFieldLDesc.FieldName = "FIELD_DESC";
            this.tlcFieldLDesc.Name = "tlcFieldLDesc";
            this.tlcFieldLDesc.OptionsColumn.AllowEdit = false;
            this.tlcFieldLDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFieldLDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFieldLID
            // 
            resources.ApplyResources(this.tlcFieldLID, "tlcFieldLID");
            this.tlcFieldLID.FieldName = "FIELD_ID";
            this.tlcFieldLID.Name = "tlcFieldLID";
            this.tlcFieldLID.OptionsColumn.AllowEdit = false;
            // 
            // frmConfigurableReportTemplateMapping
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSaveReport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmConfigurableReportTemplateMapping";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConfigurableReportTemplateMapping_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rboSheetDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbosheetHeader)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlReportFields)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
