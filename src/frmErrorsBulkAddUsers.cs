/*
 * Shows a read-only grid of rows that failed a bulk user add and can export that grid to Excel.
 * The caller passes in a shared Tools object, the DataSet of failed rows and a DataTable of extra
 * field names; the constructor only stores them, and the Load handler calls FillGrid. FillGrid
 * edits the first table of the DataSet in place. It adds readable server and calendar names
 * through one query per row, shows the grid columns named in each row's ERROR text, and binds the
 * grid. The export button writes the grid to a workbook, tries to merge it with a second workbook
 * through the Excel link, and opens the resulting files.
 */
using System;
using AppLink;
using System.IO;
using System.Data;
using System.Drawing;
using Shared;
using System.Windows.Forms;
using System.Collections.Generic;
using WMsg;
namespace Masters
{
    /// <summary>
    /// Every failure in loading or exporting is reported through a message box or Tools.ErrorLog
    /// and is not passed on to the caller.
    /// </summary>
    public class frmErrorsBulkAddUsers : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper from the caller. It provides queries, error logging, the application name
        /// and the application path, and it is null when the form is built with the parameterless
        /// constructor.
        /// </summary>
        private Shared.Tools oTools; 
        /// <summary>
        /// Holds the caller's DataSet reference rather than a copy, so the columns and values
        /// FillGrid adds are visible to the caller too. Only Tables[0] is read.
        /// </summary>
        private DataSet oDsComplete = new System.Data.DataSet();
        /// <summary>
        /// Holds one row per extra field. Each row's CHAR_NAME becomes the caption and field name
        /// of a hidden grid column.
        /// </summary>
        private DataTable oDtLov = new DataTable();
        private System.Windows.Forms.Panel PnlMain;
        private DevExpress.XtraGrid.GridControl grdUsersList;
        private DevExpress.XtraGrid.Views.Grid.GridView gVUsers;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private DevExpress.XtraGrid.Columns.GridColumn gcError;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcDesignation;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrigin;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiscipline;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraGrid.Columns.GridColumn Code;
        private DevExpress.XtraGrid.Columns.GridColumn gcInitial;
        private DevExpress.XtraGrid.Columns.GridColumn gcNationality;
        private DevExpress.XtraGrid.Columns.GridColumn gcEmailId;
        private DevExpress.XtraGrid.Columns.GridColumn gcCost;
        private DevExpress.XtraGrid.Columns.GridColumn gcCity;
        private DevExpress.XtraGrid.Columns.GridColumn gcPin;
        private DevExpress.XtraGrid.Columns.GridColumn gcPhone;
        private DevExpress.XtraGrid.Columns.GridColumn gcMobile;
        private DevExpress.XtraGrid.Columns.GridColumn gcFax;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress1;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress2;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress3;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress4;
        private DevExpress.XtraGrid.Columns.GridColumn gcValidFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gcValidTo;
        private DevExpress.XtraGrid.Columns.GridColumn gcCalendar;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefChkOutPath;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefaultServerId;
        private DevExpress.XtraGrid.Columns.GridColumn gcVipUser;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserDisabled;
        private DevExpress.XtraGrid.Columns.GridColumn gcDenyExtMail;
        private DevExpress.XtraGrid.Columns.GridColumn gcEnableProjectSecurity;
        private DevExpress.XtraGrid.Columns.GridColumn gcShowProjIndependentDocs;
        private DevExpress.XtraGrid.Columns.GridColumn gcShowPFonly;
        private DevExpress.XtraGrid.Columns.GridColumn gcAccessToDefServerOnly;
        /// <summary>
        /// Read-only memo editor attached to the ERROR column so that long error text can be
        /// expanded in place.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpMemoExComments;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the controls and leaves oTools null. If Load then fails, ErrorLog is called
        /// on null, and the empty catch swallows that second error.
        /// </summary>
        public frmErrorsBulkAddUsers()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call this constructor before showing the form. FillGrid expects the DataSet to have at
        /// least one table and oDtLov to have a CHAR_NAME column.
        /// </summary>
        public frmErrorsBulkAddUsers(ref Tools roTools, DataSet oDsMap, DataTable oDt)
        {
            InitializeComponent();
            oTools = roTools;
            oDsComplete = oDsMap;
            oDtLov = oDt;
        }
        /// <summary>
        /// Any exception that escapes FillGrid is logged with the form name, and the form stays
        /// open with whatever grid state exists.
        /// </summary>
        private void frmErrorsBulkAddUsers_Load(object sender, System.EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters"); }
                catch { }
            }
        }
        /// <summary>
        /// Runs in three stages: fill server names, fill calendar names and choose columns, then
        /// bind the grid. Binding comes last so the grid sees the finished columns.
        /// </summary>
        private void FillGrid()
        {
            // One-element query array reused for every lookup; only element 0 is rewritten on each
            // pass.
            string[] saryTemp = new string[1];
            // nServerId and nCalendarId are overwritten by TryParse before each use, so the
            // starting value of -1 is never sent in a query.
            int nServerId = -1, nCalendarId = -1, nVisibleIndex = -1;
            
            // Next VisibleIndex for a column that the error text brings into view. Error columns
            // are placed from position 6 onward.
            int cnError = 6;
            try
            {
                // The server step is skipped entirely when the table has no DEFAULT_SERVER_ID
                // column.
                if (oDsComplete.Tables[0].Columns.Contains("DEFAULT_SERVER_ID"))
                {
                    // The column is added only when missing, so a second run on the same DataSet
                    // reuses it and overwrites its values.
                    if (!oDsComplete.Tables[0].Columns.Contains("DEFAULT_SERVER"))
                    {
                        oDsComplete.Tables[0].Columns.Add("DEFAULT_SERVER", typeof(string));
                        oDsComplete.AcceptChanges();
                    }
                    string sSql = string.Empty;
                    DataSet oDsTemp = new DataSet();
                    for (int nRowIndex = 0; nRowIndex < oDsComplete.Tables[0].Rows.Count; nRowIndex++)
                    {
                        // Rows with an empty id get no query, and their DEFAULT_SERVER keeps its
                        // earlier value (DBNull when the column is new).
                        if (!oDsComplete.Tables[0].Rows[nRowIndex]["DEFAULT_SERVER_ID"].ToString().Equals(string.Empty))
                        {
                            // TryParse sets the id to 0 on failure, so non-numeric text is looked
                            // up as server 0. Because the id is an int, only numeric text reaches
                            // the query.
                            int.TryParse(oDsComplete.Tables[0].Rows[nRowIndex]["DEFAULT_SERVER_ID"].ToString(), out nServerId);
                            saryTemp[0] = "*, SELECT SERVER_DESC FROM SERVER_MST WHERE SERVER_ID = " + nServerId;
                            // GetData fills oDsTemp by reference. The same DataSet object is
                            // passed for every row, so it is not re-created between lookups.
                            oTools.GetData(oTools.Native, saryTemp, ref oDsTemp, ref sSql);
                            // When the server is found, its SERVER_DESC is written to the row.
                            if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0)
                            {
                                if (oDsTemp != null)
                                {
                                    if (oDsTemp.Tables.Count > 0)
                                    {
                                        if (oDsTemp.Tables[0].Rows.Count > 0)
                                        {
                                            oDsComplete.Tables[0].Rows[nRowIndex]["DEFAULT_SERVER"] = oDsTemp.Tables[0].Rows[0]["SERVER_DESC"].ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no matching server, the raw id text is shown instead. For
                                // example, an id of "12" with no SERVER_MST row puts "12" in
                                // DEFAULT_SERVER.
                                oDsComplete.Tables[0].Rows[nRowIndex]["DEFAULT_SERVER"] = oDsComplete.Tables[0].Rows[nRowIndex]["DEFAULT_SERVER_ID"].ToString();
                            }
                        }

                    }
                    // Commits all pending changes in the DataSet, so the added column values show
                    // as Unchanged rows rather than as edits.
                    oDsComplete.AcceptChanges();
                }
                // The calendar lookup, the column choice from error text, and the extra-field
                // columns all run only when the table has a CALENDAR_ID column.
                if (oDsComplete.Tables[0].Columns.Contains("CALENDAR_ID"))
                {
                    if (!oDsComplete.Tables[0].Columns.Contains("CALENDAR_NAME"))
                    {
                        oDsComplete.Tables[0].Columns.Add("CALENDAR_NAME", typeof(string));
                        oDsComplete.AcceptChanges();
                    }

                    string sSql = string.Empty;
                    DataSet oDsTemp = new DataSet();
                    for (int nRowIndex = 0; nRowIndex < oDsComplete.Tables[0].Rows.Count; nRowIndex++)
                    {
                        if (!oDsComplete.Tables[0].Rows[nRowIndex]["CALENDAR_ID"].ToString().Equals(string.Empty))
                        {
                            int.TryParse(oDsComplete.Tables[0].Rows[nRowIndex]["CALENDAR_ID"].ToString(), out nCalendarId);
                            // Same pattern as the server lookup: the parsed id, or 0 on a parse
                            // failure, is joined into the CALENDAR_MASTER query.
                            saryTemp[0] = "*, SELECT CALENDAR_NAME FROM CALENDAR_MASTER WHERE CALENDAR_ID = " + nCalendarId;
                            oTools.GetData(oTools.Native, saryTemp, ref oDsTemp, ref sSql);
                            if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0)
                            {
                                if (oDsTemp != null)
                                {
                                    if (oDsTemp.Tables.Count > 0)
                                    {
                                        if (oDsTemp.Tables[0].Rows.Count > 0)
                                        {
                                            oDsComplete.Tables[0].Rows[nRowIndex]["CALENDAR_NAME"] = oDsTemp.Tables[0].Rows[0]["CALENDAR_NAME"].ToString();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With no matching calendar, the id text is shown in the
                                // CALENDAR_NAME column that gcCalendar is bound to.
                                oDsComplete.Tables[0].Rows[nRowIndex]["CALENDAR_NAME"] = oDsComplete.Tables[0].Rows[nRowIndex]["CALENDAR_ID"].ToString();
                            }
                        }

                    }
                    // Commits the calendar names so the rows end up Unchanged before the grid is
                    // bound.
                    oDsComplete.AcceptChanges();
                    // Scans every row's error text. A column is shown when any row's text contains
                    // the matching localized message.
                    for (int nRowIndex = 0; nRowIndex < oDsComplete.Tables[0].Rows.Count; nRowIndex++)
                    {
                        // Needs an ERROR column. If it is missing, indexing throws and the outer
                        // catch shows and logs the error before the grid is bound.
                        string strError = oDsComplete.Tables[0].Rows[nRowIndex]["ERROR"].ToString();
                        // Each test is an independent substring match, so one row can bring
                        // several columns into view.
                        if (strError.Contains(MsgManager.GetMessage("M_9140")))
                        {
                            gcDefChkOutPath.Visible = true;
                            // The counter never resets between rows. For example, if rows 1 and 2
                            // both mention M_9140, the column gets index 6 and then 7, and any
                            // columns matched between those checks shift around it.
                            gcDefChkOutPath.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9139")))
                        {
                            gcAccessToDefServerOnly.Visible = true;
                            gcAccessToDefServerOnly.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9138")))
                        {
                            gcShowPFonly.Visible = true;
                            gcShowPFonly.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9136")))
                        {
                            gcEnableProjectSecurity.Visible = true;
                            gcEnableProjectSecurity.VisibleIndex = cnError++;

                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9135")))
                        {
                            gcDenyExtMail.Visible = true;
                            gcDenyExtMail.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9133")))
                        {
                            gcVipUser.Visible = true;
                            gcVipUser.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9132")))
                        {
                            gcValidTo.Visible = true;
                            gcValidTo.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9131")))
                        {
                            gcValidFrom.Visible = true;
                            gcValidFrom.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9130")))
                        {
                            gcCost.Visible = true;
                            gcCost.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9129")))
                        {
                            gcDefaultServerId.Visible = true;
                            gcDefaultServerId.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_9128")))
                        {
                            gcCalendar.Visible = true;
                            gcCalendar.VisibleIndex = cnError++;
                        }
                        if (strError.Contains(MsgManager.GetMessage("M_1845")))
                        {
                            gcEmailId.Visible = true;
                            gcEmailId.VisibleIndex = cnError++;
                        }
                    }
                    // Adds one column per oDtLov row, in that row order. Nothing checks for
                    // duplicates, so repeating a CHAR_NAME adds two columns with the same field.
                    for (int nIndex = 0; nIndex < oDtLov.Rows.Count; nIndex++)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gc = new DevExpress.XtraGrid.Columns.GridColumn();
                        gc.Caption = oDtLov.Rows[nIndex]["CHAR_NAME"].ToString();
                        gc.FieldName = oDtLov.Rows[nIndex]["CHAR_NAME"].ToString();
                        // The extra columns start hidden, but they are listed in the customization
                        // form so the user can show them.
                        gc.Visible = false;
                        gc.OptionsColumn.ShowInCustomizationForm = true;
                        gVUsers.Columns.Add(gc);
                    }
                }
            
                // Turns on auto width (the designer default is off) so the visible columns fit the
                // grid width.
                gVUsers.OptionsView.ColumnAutoWidth = true;
                // Binding to the DefaultView shows the filled Tables[0]. This line is skipped when
                // any earlier step throws.
                grdUsersList.DataSource = oDsComplete.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                // Shows the error text, then logs it with the method name. A logging failure is
                // ignored so that the dialog stays the only visible effect.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "FillGrid", this.Name, "Masters"); }
                catch { }
            }

        }
        /// <summary>
        /// Needs at least one visible grid row before anything is written. The merge step requires
        /// both workbook paths to exist, and when it cannot run, the inner catch opens whatever
        /// files exist.
        /// </summary>
        private void tsbExport_Click(object sender, System.EventArgs e)
        {
            string sXlsFileOne = string.Empty;
            string sXlsFileTwo = string.Empty;
            string sErrorMsg = string.Empty;
            try
            {
                // The paths are still empty at this point, so these File.Exists checks find
                // nothing to delete.
                if (File.Exists(sXlsFileOne)) File.Delete(sXlsFileOne);
                if (File.Exists(sXlsFileTwo)) File.Delete(sXlsFileTwo);
                if (gVUsers != null)
                {
                    gVUsers.OptionsPrint.AutoWidth = false;
                    gVUsers.OptionsPrint.ExpandAllDetails = true;
                    // With no rows, no file is written, and the existence check below then throws.
                    if (gVUsers.RowCount > 0)
                    {
                        // Writes to a fixed file name under the application path, so each export
                        // overwrites the one before it.
                        sXlsFileOne = (oTools.ApplicationPath.ToString() + "\\ErrorInBulkEportOfUsers.xls");
                        // ExportToXlsx writes xlsx content even though the file name ends in .xls.
                        gVUsers.ExportToXlsx(sXlsFileOne);
                    }
                }
                try
                {
                    // The merge needs both workbook files. When either is missing, it throws the
                    // localized M_17322 message into the inner catch.
                    if (!File.Exists(sXlsFileOne) || !File.Exists(sXlsFileTwo))
                    {
                        throw new Exception (MsgManager.GetMessage("M_17322"));
                    }
                    object Worksheet = null;
                    object NewBook = null;
                    WrenchExcelLink oExcelLink = new WrenchExcelLink();
                    oExcelLink = null;
                    oExcelLink = new WrenchExcelLink();
                    // Each Excel step returns a code, and anything other than SUCCESS is turned
                    // into an exception carrying the link's error text.
                    if (oExcelLink.StartExcel(WrenchExcelLink.ShowMode.Show, ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to run Excel. ERROR : " + sErrorMsg));
                    if (oExcelLink.OpenWorkbook(sXlsFileOne, ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to open workbook1. ERROR : " + sErrorMsg));
                    // Renames the active sheet of the first workbook to "Documents" before it is
                    // activated by that name.
                    if (oExcelLink.SetSheetPropertyValue("Name", "Documents", ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to read value. Error : " + sErrorMsg));
                    if (oExcelLink.SetActiveSheet("Documents", ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to activate the sheet. ERROR : " + sErrorMsg));
                    // Keeps the sheet and book from the first workbook, because opening the second
                    // workbook changes the link's active sheet and book.
                    Worksheet = oExcelLink.moActiveSheet;
                    NewBook = oExcelLink.moActiveBook;
                    // The second workbook's sheet is renamed to "Attachments" and activated, so
                    // the Move below runs while that sheet is active.
                    if (oExcelLink.OpenWorkbook(sXlsFileTwo, ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to open workbook2" + sErrorMsg));
                    if (oExcelLink.SetSheetPropertyValue("Name", "Attachments", ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to read value. Error : " + sErrorMsg)); ;
                    if (oExcelLink.SetActiveSheet("Attachments", ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                        throw (new Exception("Failed to activate the sheet. ERROR : " + sErrorMsg));
                    // Moves the saved "Documents" sheet, passing true to the link's Move, and any
                    // failure stops the merge.
                    if (oExcelLink.Move(Worksheet, true, ref sErrorMsg) != WrenchExcelLink.ReturnCodes.SUCCESS)
                    {
                        throw (new Exception("Failed to move. ERROR : " + sErrorMsg));
                    }
                    // Points the link back at the first workbook so that CloseWorkbook saves that
                    // book.
                    oExcelLink.moActiveBook = NewBook;

                    // The results of Close and Quit are not checked. Any message they write into
                    // sErrorMsg decides which files are opened next.
                    oExcelLink.CloseWorkbook(WrenchExcelLink.SaveMode.Save, ref sErrorMsg);
                    oExcelLink.QuitApplication(ref sErrorMsg);
                    oExcelLink = null;
                    // Non-empty error text opens both files. Otherwise only the first file is
                    // opened.
                    if (sErrorMsg.Length > 0)
                    {
                        if (File.Exists(sXlsFileOne))
                        {
                            System.Diagnostics.Process.Start(sXlsFileOne);
                        }
                        if (File.Exists(sXlsFileTwo))
                        {
                            System.Diagnostics.Process.Start(sXlsFileTwo);
                        }
                    }
                    else
                    {
                        if (File.Exists(sXlsFileOne))
                        {
                            System.Diagnostics.Process.Start(sXlsFileOne);
                        }
                    }
                }
                catch (Exception oExp)
                {

                    // Any failure in the merge opens the files that exist, then logs the error. No
                    // dialog is shown for these failures.
                    if (File.Exists(sXlsFileOne))
                    {
                        System.Diagnostics.Process.Start(sXlsFileOne);
                    }
                    if (File.Exists(sXlsFileTwo))
                    {
                        System.Diagnostics.Process.Start(sXlsFileTwo);
                    }
                    try { oTools.ErrorLog(oExp.Message.ToString(), oExp.Message.ToString(), "", this.Name, "Masters"); }
                    catch { }
                }

            }
            catch (Exception excp)
            {
                // Errors outside the merge step, such as deleting or exporting, are shown in an
                // information-style dialog.
                System.Windows.Forms.MessageBox.Show(excp.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            finally
            {

            }

        }
        /// <summary>
        /// Releases the designer-owned components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout from localized resources. It binds the ERROR column to the read-only
        /// memo editor, binds each other fixed column to a field of the failed-row table with
        /// editing turned off, and hooks up the Load and Export handlers. The gcDefaultServerId and
        /// gcCalendar columns read the DEFAULT_SERVER and CALENDAR_NAME fields that FillGrid fills.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrorsBulkAddUsers));
            this.PnlMain = new System.Windows.Forms.Panel();
            this.grdUsersList = new DevExpress.XtraGrid.GridControl();
            this.gVUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcError = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpMemoExComments = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gcLoginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDesignation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDiscipline = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInitial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNationality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEmailId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValidFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValidTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCalendar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDefChkOutPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDefaultServerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVipUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserDisabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDenyExtMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEnableProjectSecurity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcShowProjIndependentDocs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcShowPFonly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAccessToDefServerOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.PnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsersList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpMemoExComments)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlMain
            // 
            this.PnlMain.Controls.Add(this.grdUsersList);
            resources.ApplyResources(this.PnlMain, "PnlMain");
            this.PnlMain.Name = "PnlMain";
            // 
            // grdUsersList
            // 
            resources.ApplyResources(this.grdUsersList, "grdUsersList");
            this.grdUsersList.MainView = this.gVUsers;
            this.grdUsersList.Name = "grdUsersList";
            this.grdUsersList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpMemoExComments});
            this.grdUsersList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVUsers});
            // 
            // gVUsers
            // 
            this.gVUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcError,
            this.gcLoginName,
            this.gcUserName,
            this.gcDesignation,
            this.gcOrigin,
            this.gcDiscipline,
            this.gcGroup,
            this.Code,
            this.gcInitial,
            this.gcNationality,
            this.gcEmailId,
            this.gcCost,
            this.gcCity,
            this.gcPin,
            this.gcPhone,
            this.gcMobile,
            this.gcFax,
            this.gcAddress1,
            this.gcAddress2,
            this.gcAddress3,
            this.gcAddress4,
            this.gcValidFrom,
            this.gcValidTo,
            this.gcCalendar,
            this.gcDefChkOutPath,
            this.gcDefaultServerId,
            this.gcVipUser,
            this.gcUserDisabled,
            this.gcDenyExtMail,
            this.gcEnableProjectSecurity,
            this.gcShowProjIndependentDocs,
            this.gcShowPFonly,
            this.gcAccessToDefServerOnly});
            this.gVUsers.GridControl = this.grdUsersList;
            this.gVUsers.Name = "gVUsers";
            this.gVUsers.OptionsBehavior.ReadOnly = true;
            this.gVUsers.OptionsCustomization.AllowFilter = false;
            this.gVUsers.OptionsFilter.AllowFilterEditor = false;
            this.gVUsers.OptionsView.ColumnAutoWidth = false;
            // 
            // gcError
            // 
            resources.ApplyResources(this.gcError, "gcError");
            this.gcError.ColumnEdit = this.rpMemoExComments;
            this.gcError.FieldName = "ERROR";
            this.gcError.Name = "gcError";
            // 
            // rpMemoExComments
            // 
            resources.ApplyResources(this.rpMemoExComments, "rpMemoExComments");
            this.rpMemoExComments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpMemoExComments.Buttons"))))});
            this.rpMemoExComments.Name = "rpMemoExComments";
            this.rpMemoExComments.ReadOnly = true;
            this.rpMemoExComments.ShowIcon = false;
            // 
            // gcLoginName
            // 
            resources.ApplyResources(this.gcLoginName, "gcLoginName");
            this.gcLoginName.FieldName = "LOGIN_NAME";
            this.gcLoginName.Name = "gcLoginName";
            this.gcLoginName.OptionsColumn.AllowEdit = false;
            // 
            // gcUserName
            // 
            resources.ApplyResources(this.gcUserName, "gcUserName");
            this.gcUserName.FieldName = "USER_NAME";
            this.gcUserName.Name = "gcUserName";
            this.gcUserName.OptionsColumn.AllowEdit = false;
            // 
            // gcDesignation
            // 
            resources.ApplyResources(this.gcDesignation, "gcDesignation");
            this.gcDesignation.FieldName = "Designation";
            this.gcDesignation.Name = "gcDesignation";
            this.gcDesignation.OptionsColumn.AllowEdit = false;
            // 
            // gcOrigin
            // 
            resources.ApplyResources(this.gcOrigin, "gcOrigin");
            this.gcOrigin.FieldName = "ORIGIN_CODE";
            this.gcOrigin.Name = "gcOrigin";
            this.gcOrigin.OptionsColumn.AllowEdit = false;
            // 
            // gcDiscipline
            // 
            resources.ApplyResources(this.gcDiscipline, "gcDiscipline");
            this.gcDiscipline.FieldName = "ORIGIN_NAME";
            this.gcDiscipline.Name = "gcDiscipline";
            this.gcDiscipline.OptionsColumn.AllowEdit = false;
            // 
            // gcGroup
            // 
            resources.ApplyResources(this.gcGroup, "gcGroup");
            this.gcGroup.FieldName = "GROUP_CODE";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.OptionsColumn.AllowEdit = false;
            // 
            // Code
            // 
            resources.ApplyResources(this.Code, "Code");
            this.Code.FieldName = "STAFF_CODE";
            this.Code.Name = "Code";
            this.Code.OptionsColumn.AllowEdit = false;
            // 
            // gcInitial
            // 
            resources.ApplyResources(this.gcInitial, "gcInitial");
            this.gcInitial.FieldName = "INITIAL";
            this.gcInitial.Name = "gcInitial";
            this.gcInitial.OptionsColumn.AllowEdit = false;
            // 
            // gcNationality
            // 
            resources.ApplyResources(this.gcNationality, "gcNationality");
            this.gcNationality.FieldName = "NATIONALITY";
            this.gcNationality.Name = "gcNationality";
            this.gcNationality.OptionsColumn.AllowEdit = false;
            // 
            // gcEmailId
            // 
            resources.ApplyResources(this.gcEmailId, "gcEmailId");
            this.gcEmailId.FieldName = "EXT_MAIL_ID";
            this.gcEmailId.Name = "gcEmailId";
            this.gcEmailId.OptionsColumn.AllowEdit = false;
            // 
            // gcCost
            // 
            resources.ApplyResources(this.gcCost, "gcCost");
            this.gcCost.FieldName = "COST_PER_HR";
            this.gcCost.Name = "gcCost";
            this.gcCost.OptionsColumn.AllowEdit = false;
            // 
            // gcCity
            // 
            resources.ApplyResources(this.gcCity, "gcCity");
            this.gcCity.FieldName = "CITY";
            this.gcCity.Name = "gcCity";
            this.gcCity.OptionsColumn.AllowEdit = false;
            // 
            // gcPin
            // 
            resources.ApplyResources(this.gcPin, "gcPin");
            this.gcPin.FieldName = "Pin";
            this.gcPin.Name = "gcPin";
            this.gcPin.OptionsColumn.AllowEdit = false;
            // 
            // gcPhone
            // 
            resources.ApplyResources(this.gcPhone, "gcPhone");
            this.gcPhone.FieldName = "PHONE";
            this.gcPhone.Name = "gcPhone";
            this.gcPhone.OptionsColumn.AllowEdit = false;
            // 
            // gcMobile
            // 
            resources.ApplyResources(this.gcMobile, "gcMobile");
            this.gcMobile.FieldName = "MOBILE";
            this.gcMobile.Name = "gcMobile";
            this.gcMobile.OptionsColumn.AllowEdit = false;
            // 
            // gcFax
            // 
            resources.ApplyResources(this.gcFax, "gcFax");
            this.gcFax.FieldName = "FAX";
            this.gcFax.Name = "gcFax";
            this.gcFax.OptionsColumn.AllowEdit = false;
            // 
            // gcAddress1
            // 
            resources.ApplyResources(this.gcAddress1, "gcAddress1");
            this.gcAddress1.FieldName = "ADD1";
            this.gcAddress1.Name = "gcAddress1";
            this.gcAddress1.OptionsColumn.AllowEdit = false;
            // 
            // gcAddress2
            // 
            resources.ApplyResources(this.gcAddress2, "gcAddress2");
            this.gcAddress2.FieldName = "ADD2";
            this.gcAddress2.Name = "gcAddress2";
            this.gcAddress2.OptionsColumn.AllowEdit = false;
            // 
            // gcAddress3
            // 
            resources.ApplyResources(this.gcAddress3, "gcAddress3");
            this.gcAddress3.FieldName = "ADD3";
            this.gcAddress3.Name = "gcAddress3";
            this.gcAddress3.OptionsColumn.AllowEdit = false;
            // 
            // gcAddress4
            // 
            resources.ApplyResources(this.gcAddress4, "gcAddress4");
            this.gcAddress4.FieldName = "ADD4";
            this.gcAddress4.Name = "gcAddress4";
            this.gcAddress4.OptionsColumn.AllowEdit = false;
            // 
            // gcValidFrom
            // 
            resources.ApplyResources(this.gcValidFrom, "gcValidFrom");
            this.gcValidFrom.FieldName = "VALID_FROM";
            this.gcValidFrom.Name = "gcValidFrom";
            this.gcValidFrom.OptionsColumn.AllowEdit = false;
            // 
            // gcValidTo
            // 
            resources.ApplyResources(this.gcValidTo, "gcValidTo");
            this.gcValidTo.FieldName = "VALID_TO";
            this.gcValidTo.Name = "gcValidTo";
            this.gcValidTo.OptionsColumn.AllowEdit = false;
            // 
            // gcCalendar
            // 
            resources.ApplyResources(this.gcCalendar, "gcCalendar");
            this.gcCalendar.FieldName = "CALENDAR_NAME";
            this.gcCalendar.Name = "gcCalendar";
            this.gcCalendar.OptionsColumn.AllowEdit = false;
            // 
            // gcDefChkOutPath
            // 
            resources.ApplyResources(this.gcDefChkOutPath, "gcDefChkOutPath");
            this.gcDefChkOutPath.FieldName = "DEFAULT_CHECK_OUT_PATH";
            this.gcDefChkOutPath.Name = "gcDefChkOutPath";
            this.gcDefChkOutPath.OptionsColumn.AllowEdit = false;
            // 
            // gcDefaultServerId
            // 
            resources.ApplyResources(this.gcDefaultServerId, "gcDefaultServerId");
            this.gcDefaultServerId.FieldName = "DEFAULT_SERVER";
            this.gcDefaultServerId.Name = "gcDefaultServerId";
            this.gcDefaultServerId.OptionsColumn.AllowEdit = false;
            // 
            // gcVipUser
            // 
            resources.ApplyResources(this.gcVipUser, "gcVipUser");
            this.gcVipUser.FieldName = "IS_VIP_USER";
            this.gcVipUser.Name = "gcVipUser";
            this.gcVipUser.OptionsColumn.AllowEdit = false;
            // 
            // gcUserDisabled
            // 
            resources.ApplyResources(this.gcUserDisabled, "gcUserDisabled");
            this.gcUserDisabled.FieldName = "USERDISABLED";
            this.gcUserDisabled.Name = "gcUserDisabled";
            this.gcUserDisabled.OptionsColumn.AllowEdit = false;
            this.gcUserDisabled.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcDenyExtMail
            // 
            resources.ApplyResources(this.gcDenyExtMail, "gcDenyExtMail");
            this.gcDenyExtMail.FieldName = "DENY_EXT_MAIL";
            this.gcDenyExtMail.Name = "gcDenyExtMail";
            this.gcDenyExtMail.OptionsColumn.AllowEdit = false;
            // 
            // gcEnableProjectSecurity
            // 
            resources.ApplyResources(this.gcEnableProjectSecurity, "gcEnableProjectSecurity");
            this.gcEnableProjectSecurity.FieldName = "ENABLE_PROJ_SECURITY";
            this.gcEnableProjectSecurity.Name = "gcEnableProjectSecurity";
            this.gcEnableProjectSecurity.OptionsColumn.AllowEdit = false;
            this.gcEnableProjectSecurity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcShowProjIndependentDocs
            // 
            resources.ApplyResources(this.gcShowProjIndependentDocs, "gcShowProjIndependentDocs");
            this.gcShowProjIndependentDocs.FieldName = "SHOW_PROJ_INDEPENDENT_DOCS";
            this.gcShowProjIndependentDocs.Name = "gcShowProjIndependentDocs";
            this.gcShowProjIndependentDocs.OptionsColumn.AllowEdit = false;
            // 
            // gcShowPFonly
            // 
            resources.ApplyResources(this.gcShowPFonly, "gcShowPFonly");
            this.gcShowPFonly.FieldName = "SHOW_PERSONAL_FOLDER_ONLY";
            this.gcShowPFonly.Name = "gcShowPFonly";
            this.gcShowPFonly.OptionsColumn.AllowEdit = false;
            // 
            // gcAccessToDefServerOnly
            // 
            resources.ApplyResources(this.gcAccessToDefServerOnly, "gcAccessToDefServerOnly");
            this.gcAccessToDefServerOnly.FieldName = "LOG_ON_DEF_SVR_ONLY";
            this.gcAccessToDefServerOnly.Name = "gcAccessToDefServerOnly";
            this.gcAccessToDefServerOnly.OptionsColumn.AllowEdit = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExport});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbExport
            // 
            this.tsbExport.Image = global::Masters.Properties.Resources.Import_from_Excel;
            resources.ApplyResources(this.tsbExport, "tsbExport");
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // frmErrorsBulkAddUsers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.PnlMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorsBulkAddUsers";
            this.Load += new System.EventHandler(this.frmErrorsBulkAddUsers_Load);
            this.PnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUsersList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpMemoExComments)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
