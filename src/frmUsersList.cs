/*
 * Lists user accounts in a grid and lets an operator open one selected user for editing. On load
 * the form reads configuration and the logged-in user's details. It asks the security service
 * whether the login may modify and add under one object and right number, and enables toolbar
 * controls from those two answers. It then fills the server list, the search criteria and the user
 * grid, and restores the search view saved for the login. Fields set during load, such as
 * iEditRight, iAddRight, iEnableOriginAdministration and bEmailMandatory, are read later by the
 * edit handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Shared;
using System.Drawing;
using WMsg;
using CustomProperties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;

namespace Masters
{
    /// <summary>
    /// Summary description for frmUsersList.
    /// </summary>
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        #region variables
        private System.Windows.Forms.DateTimePicker dtpvalidTo;
        private System.Windows.Forms.DateTimePicker dtpValidFrom;
        DataSet oDsCustomCharValues = new DataSet();
        private System.Data.OleDb.OleDbConnection oOledbExcelConnection = null;
        private System.Data.OleDb.OleDbDataAdapter oOledbExelAdapter = null;
        private bool bChooseCols = false;
        private bool bBasic = false;
        string sFilePath = string.Empty;
        bool bUserNeedsUpdation = false;
        DataSet oDsExportMasters = new DataSet();
        private DataTable oDtExportData = new DataTable();
        private bool bflag = false;
        private DataSet oDsUserWiseStageDtls = new DataSet();
        public DataSet oDsTemplateFields;
        private DataSet oDscolumnNames;
        private DataSet oDsSelcolumnNames;
        DataSet oDs = new DataSet();
        DataSet oDsInput = new DataSet();
        /// <summary>
        /// Assigned only by the constructor that takes a tools object. Every query, message, log
        /// entry and localisation in this form goes through it, so it must be set before Load runs.
        /// </summary>
        private Shared.Tools oTools;
        public string sDetails = "";
        public string sUsername = "";
        public string sUserId = "";
        DataSet roDs = new DataSet();
        private CacheManager oCacheManager;
        /// <summary>
        /// btnEdit_Click reads this to choose its refresh. When it is false the grid is refilled
        /// with FillGridUsers after a confirmed edit; when it is true, FillGridSearchUsers is used
        /// instead.
        /// </summary>
        public bool bclicksearch = false;			//Cookie-Search Click
        public int iSField = 0;						// 0= LoginName			1 = Username
        /// <summary>
        /// btnEdit_Click resets this to false before choosing a branch. The same field is passed by
        /// reference to the details dialog, so its value afterwards is whatever the dialog leaves
        /// in it.
        /// </summary>
        public bool bclick_User = false;			//Normal-Search Click
        public bool bclick_Add = false;				//Email Notification right Click
        /// <summary>
        /// Set to true by btnEdit_Click whenever bclicksearch is false. It is not cleared anywhere
        /// in this code.
        /// </summary>
        public bool bclick_Property = false;		//Properties in Common Search Click
        public bool bgrp = false;
        public string sField = "";
        /// <summary>
        /// Set in Load only when the saved view id is neither -1 nor 0, so it holds the custom view
        /// that was selected.
        /// </summary>
        private int iViewFileID;			// To access the frmUserSearch Selected View
        /// <summary>
        /// Captured from the normal-view menu item during Load. It is then assigned to whichever
        /// view item is active, so the chosen view shows the same mark.
        /// </summary>
        private System.Drawing.Image oBullet;
        private bool bPwdChange = false;
        private string sPwd = string.Empty;
        DataSet oDsSelectedgrps = new DataSet();
        DataTable oDtSearchUserDetails = new DataTable();
        private int iFromUserSearch = 1;
        private string[] sCustumFields;
        private System.TimeSpan tDiff;
        private TreeListColumn sortedColumn1 = null;
        private GridColumn sortedColumn = null;
        private string sNewUser = string.Empty;
        private string sOrigin = string.Empty;
        private bool bIsUserInfo = false;
        private int iAdvancedSearch = 0;

        // Azure AD
        private bool bEmailMandatory = false;
        string Calenderid = String.Empty;

        int IViewType = -1;
        private DataSet oDsCustom = new DataSet();
        private DataSet oDsUserExportCustom = new DataSet();
        public DataSet oDsCustomNew = new DataSet();
        public bool bCalledforDelete = false;
        public bool bDeleteVisible = false;
        Custom oCustom = null;
        DataSet oDsCustomLov = null;
        private string sCustomInnerJoins = string.Empty;
        private string sCustomWhereQuery = string.Empty;
        private string sKeyVal;
        private string sJoinLov = string.Empty;
        private Image oBlankImage = null;
        private int iSuperRight = 0;
        /// <summary>
        /// Becomes 1 when the security check grants Add and 0 otherwise. Together with iEditRight
        /// it decides which toolbar controls are enabled.
        /// </summary>
        private int iAddRight = 0;
        /// <summary>
        /// Becomes 1 when the security check grants Modify and 0 otherwise.
        /// </summary>
        private int iEditRight = 0;
        /// <summary>
        /// Filled from SYS_CONFIG by GetEnableOriginWiseAdministrationDetails and handed to the
        /// details dialog on every edit. A non-integer value parses to 0, and a missing row leaves
        /// the earlier value in place.
        /// </summary>
        private int iEnableOriginAdministration = 0;
        /// <summary>
        /// Filled from the login's user row by GetUserOriginDetails. A value that does not parse as
        /// an integer gives 0.
        /// </summary>
        private int iOriginId = 0;
        private int iStrongPwd = -1;
        DataSet oDsUserDetails = new DataSet();
        DataTable oDtColumnsOrg = new DataTable();
        int iCount = 0;
        int iSearchCnt = 0;
        ArrayList sArray = new ArrayList();
        DateTime dTimeNow = new DateTime();
        DateTime dt = new DateTime();
        string cStore = string.Empty;
        string sKeyValue = string.Empty;
        string sTimeNow = string.Empty;
        string sAlpha = string.Empty;
        string cChar = string.Empty;
        private string msSQLViewFieldNames = string.Empty;
        private string msSQLViewJoins = string.Empty;
        GridColumn GrdChare = null;
        /// <summary>
        /// Built once from the application's startup folder, so the file name is resolved beside
        /// the executable rather than against the current directory.
        /// </summary>
        private string sDefaultSearchUserViewXMLPath = Application.StartupPath + "\\" + "DefaultSearchGridView.XML";
        System.Collections.Generic.List<GridColumn> grdlstcl = new System.Collections.Generic.List<GridColumn>();
        DataSet oDsCustomLovValues = null;

        #endregion
        #region Controls
        private System.Windows.Forms.TextBox txtsearch;
        private System.Windows.Forms.Label lblQS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btndelete;
        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip cmsrefresh;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton tsUpdatepwd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private DevExpress.XtraTreeList.TreeList xtlUsers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicImage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginname;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUsername;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesignation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSF;
        private System.Windows.Forms.Panel gvUserSearchDetails;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrigin;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDisciplineCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rpiGrp;
        private System.Windows.Forms.ToolStripSplitButton tsmUserViews;
        private System.Windows.Forms.ToolStripMenuItem tsmNormalView;
        private System.Windows.Forms.ToolStripMenuItem tsmAdvancedView;
        private System.Windows.Forms.ToolStripMenuItem tsmChooseColumns;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomViews;
        private System.Windows.Forms.ToolStripButton tsmExport;
        private DevExpress.XtraGrid.GridControl gcUserMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUserMaster;
        private DevExpress.XtraGrid.Columns.GridColumn gcImage;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcDesignation;
        private DevExpress.XtraGrid.Columns.GridColumn gcDiscipline;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn gcSR;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrigin;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisciplineCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private DevExpress.XtraGrid.GridControl gcUserSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUserSearchDet;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcField;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repDiscipline;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repUserGroups;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repOriginType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repchkVIP;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repchkDisabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repchkExternalMailDenied;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repchkEnablePrjSecurity;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repComboFileUploadMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repComboOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repUserValidDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcInitial;
        private DevExpress.XtraGrid.Columns.GridColumn gcEmailId;
        private DevExpress.XtraGrid.Columns.GridColumn gcCostperHr;
        private DevExpress.XtraGrid.Columns.GridColumn gcCity;
        private DevExpress.XtraGrid.Columns.GridColumn gcPin;
        private DevExpress.XtraGrid.Columns.GridColumn gcPhone;
        private DevExpress.XtraGrid.Columns.GridColumn gcMobile;
        private DevExpress.XtraGrid.Columns.GridColumn gcStaffCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddressLine1;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddressLine2;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddressLine3;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddressLine4;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserValidfrm;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserValidTo;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefChkOutPath;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsVIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsDisabled;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsMailDenied;
        private DevExpress.XtraGrid.Columns.GridColumn gcEnablePrjSecurity;
        private DevExpress.XtraGrid.Columns.GridColumn gcFax;
        private System.Windows.Forms.ToolStripButton tsmAdvancedDown;
        private System.Windows.Forms.ToolStripButton tsmAdvancedUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repCostPerHr;
        private System.Windows.Forms.ToolStripButton tsbMinimize;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbCloseForm;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCboServers;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraGrid.Columns.GridColumn gcNationality;
        private System.Windows.Forms.ToolStripButton tsmImpUsers;
        private System.Windows.Forms.ToolStripMenuItem assignCalendarToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefaultServer;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiLov;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiText;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiComboBox;
        private System.Windows.Forms.ToolStripButton tsbGenerateTemplate;
        private System.Windows.Forms.ToolStripDropDownButton tsdImportUsers;
        private System.Windows.Forms.ToolStripMenuItem tsmActiveDirectory;
        private System.Windows.Forms.ToolStripMenuItem tsmExcel;
        private System.Windows.Forms.OpenFileDialog oSelectExcel;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrimaryGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmGenerateTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmExportUnformatedExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmExportFormatedExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmExcelBulkUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedOn;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDateTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate1;
        private System.Windows.Forms.ToolStripButton btnDisableUser;
        private System.Windows.Forms.ToolStripButton btnDeleteUser;
        private System.Windows.Forms.ToolStripButton btnShowDisabledUsr;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserID;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves oTools unset. Load's first statement calls oTools, so a form built with this
        /// overload needs the other constructor before it is shown.
        /// </summary>
        public frmUsersList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's tools reference. Because only the reference value is copied into
        /// oTools, a later reassignment of the caller's variable does not reach this form, although
        /// changes to the shared object do.
        /// </summary>
        public frmUsersList(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }
        #endregion
        #region Events

        #region Cnstrl Event
        /// <summary>
        /// Runs on every activation. Each time the form regains focus it moves back to the top-left
        /// corner at 900 by 600 pixels, and any error from that resize is ignored.
        /// </summary>
        private void frmUsersList_Activated(object sender, System.EventArgs e)
        {
            try
            {
                this.Top = 0;
                this.Left = 0;
                this.Width = 900;
                this.Height = 600;
            }
            catch { }
        }
        /// <summary>
        /// Initialises the form in two guarded phases. The first reads configuration and security
        /// rights and sets control states; an exception there is shown, logged, and ends the method
        /// before any data is loaded. The second loads the lists, the grid and the saved view. Its
        /// finally block turns on the grid's auto-filter row and clears the wait cursor and status
        /// text.
        /// </summary>
        private void frmUsersList_Load(object sender, System.EventArgs e)
        {
            oTools.Msg("Initilising...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Shared.WidowsXP.XPVisualize(this);
            //Gets the localized Text
            oTools.Localize(this, Shared.Enumerators.FormID.UserMaster);
            int iReturn = -1;
            string sErrMsg = "";
            string[] sViewFileNames = new string[4];
            int iDataStatus = -1;
            string[] SViewFileID = new string[1];
            DataSet oDsViewFileID = new DataSet();

            CWEIManager oCWEI = null;
            object obj = null;
            try
            {
                // GetEnableOriginWiseAdministrationDetails and GetAuthenticationDetails catch
                // their own exceptions. A failure in either leaves its flag at the earlier value
                // and lets the load continue.
                GetEnableOriginWiseAdministrationDetails();
                GetUserDetails();
                GetAuthenticationDetails();
                // FormatType.Custom makes the grid treat FormatString as a pattern. Timestamps
                // then follow the locale's date-time format held by oTools, and rpiDate1 below
                // uses the date-only format.
                rpiDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDateTime.DisplayFormat.FormatString = oTools.sLocalDateTimeFormat;

                // For date gle_valid_DATE
                rpiDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                rpiDate1.DisplayFormat.FormatString = oTools.sLocalDateFormat;
                oCWEI = new CWEIManager(ref oTools);
                obj = (Form)this;
                if (oCWEI.Initialise("Masters.dll", "frmUsersList", ref obj, ref sErrMsg) == 1)	// process only if initialised else forget CWEI
                {

                }
                iReturn = ReadCustumChar(ref sErrMsg);
                // Must run before any view is loaded, because the view branches in the second
                // phase assign this image to the chosen menu item.
                oBullet = this.tsmNormalView.Image;		//To Store the Radio Bullet
                //Search Fields
                AddSearchFields();
                // Lets frmUsersList_CustomRowCellEdit choose the editor for each row of the
                // search-detail grid.
                gvUserSearchDet.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.frmUsersList_CustomRowCellEdit);
                btnEdit.Enabled = false;
                btnDisableUser.Enabled = false;
                tsUpdatepwd.Enabled = false;
                // To check security rights
                WSecurity.Tools oSecurityTools = new WSecurity.Tools(ref oTools);

                // The Delete toolbar button is hidden here and becomes visible again only when
                // both rights are granted below.
                btnDeleteUser.Visible = false;

                WSecurity.CSecurity oAccess = new WSecurity.CSecurity(ref oTools);
                // A false result from the check, including one caused by a lookup failure reported
                // through sErrMsg, is treated as no right.
                if (oAccess.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.RevisionManagement, 88, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sErrMsg) == false)
                {
                    iEditRight = 0;
                }
                else
                    iEditRight = 1;

                // This check uses the same object and right number as the Modify check, but asks
                // for Add. sErrMsg is reused across both calls.
                if (oAccess.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.RevisionManagement, 88, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sErrMsg) == false)
                {
                    iAddRight = 0;
                }
                else
                    iAddRight = 1;

                // If both advanced toggles are visible, the second test runs last, so Clear ends
                // up hidden.
                if (tsmAdvancedUp.Visible)
                {
                    btnClear.Visible = true;
                }
                if (tsmAdvancedDown.Visible)
                {
                    btnClear.Visible = false;
                }
                // Each control in this list is disabled first, so the grants below only ever turn
                // controls on. With neither right, all of them stay off.
                btnNew.Enabled = false;
                btnDisableUser.Enabled = false;
                btnEdit.Enabled = false;
                tsUpdatepwd.Enabled = false;
                tsmActiveDirectory.Enabled = false;
                tsmExcel.Enabled = false;
                tsbGenerateTemplate.Enabled = false;
                tsdImportUsers.Enabled = false;
                // Worked case: Modify granted and Add denied gives iEditRight 1 and iAddRight 0.
                // Only the edit block then runs: Edit and btndelete are enabled and bDeleteVisible
                // becomes true. New, Disable, password update, imports and the Delete toolbar
                // button stay off.
                if ((iEditRight == 1) && (iAddRight == 1))		// Super User
                {
                    btnNew.Enabled = true;
                    btnDisableUser.Enabled = true;
                    btnEdit.Enabled = true;
                    tsUpdatepwd.Enabled = true;
                    tsmActiveDirectory.Enabled = true;
                    tsmExcel.Enabled = true;
                    tsbGenerateTemplate.Enabled = true;
                    tsbGenerateTemplate.Enabled = true;
                    tsdImportUsers.Enabled = true;
                    btnDeleteUser.Visible = true;
                    bDeleteVisible = true;
                }
                if (iEditRight == 1)		// Edit User Rights       
                {
                    btnEdit.Enabled = true;
                    btndelete.Enabled = true;
                    bDeleteVisible = true;
                }
                // Add on its own enables btnAdd and the import and template entries. It does not
                // enable btnNew or btnDisableUser, which need both rights.
                if (iAddRight == 1)             //Add Users
                {
                    btnAdd.Enabled = true;
                    tsmActiveDirectory.Enabled = true;
                    tsmExcel.Enabled = true;
                    tsbGenerateTemplate.Enabled = true;
                    tsbGenerateTemplate.Enabled = true;
                    tsdImportUsers.Enabled = true;
                    bDeleteVisible = true;
                }
                Localise();
            }
            catch (System.Exception err)
            {
                // Returning here skips the whole second phase. The grid, server list and saved
                // view are never loaded, and the later finally block does not run.
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "frmUsersList_Load", this.Name, "Masters");
                }
                catch { }
                return;
            }
            try
            {
                // Sets iOriginId from the login's user row before the grid is filled.
                GetUserOriginDetails();
                GetEnableOriginWiseAdministrationDetails();
                FillServerList();
                FillSearchCriteria();
                // A -1 result shows a message and returns. The finally block below still runs, so
                // the cursor and status are reset and the auto-filter row is shown.
                iReturn = FillGridUsers(gvUserMaster);
                if (iReturn == -1)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1032"), (long)1100632, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Fills tsSearch with the entries the common search helper provides for the USER
                // module.
                Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
                oCommonSearch.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.USER);
                iReturn = 1;
                bflag = true;
                // These run after the rights checks in the first phase, so btndelete ends up
                // disabled here even when the Modify right enabled it earlier.
                btnUpdate.Enabled = false;
                btndelete.Enabled = false;
                btnAdvanced.Enabled = false;
                Set_Custom_Views();
                int iSelectedFileId = -1;
                // Reads the view saved for this login. The login is written as a Unicode literal
                // with each single quote doubled, so a login ab'c is sent as N'ab''c'.
                SViewFileID[0] = "*, SELECT USER_SEARCH_VIEW_FILE_ID FROM USER_MSTR WHERE LOGIN_NAME = N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' ";
                iDataStatus = oTools.GetData(oTools.Native, SViewFileID, ref oDsViewFileID, ref sErrMsg);
                if (iDataStatus == 1)
                {
                    // When no row comes back, no view is applied and the split panel keeps its
                    // designer layout. Select_Custom_Views still runs after this block.
                    if (oDsViewFileID != null && oDsViewFileID.Tables.Count > 0 && oDsViewFileID.Tables[0].Rows.Count > 0)
                    {
                        // Convert.ToInt32 throws on DBNull. That exception is caught by the
                        // handler below, which skips Select_Custom_Views.
                        iSelectedFileId = Convert.ToInt32(oDsViewFileID.Tables[0].Rows[0]["USER_SEARCH_VIEW_FILE_ID"]);
                        // The value -1 selects the normal view and 0 the advanced view. Any other
                        // number is treated as a saved view file id and is also kept in
                        // iViewFileID.
                        if (iSelectedFileId == -1)
                        {
                            LoadNormalView();
                            tsmNormalView.Image = oBullet;
                        }
                        else if (iSelectedFileId == 0)
                        {
                            LoadAdvancedView();
                            tsmAdvancedView.Image = oBullet;
                        }
                        else
                        {
                            SelectView(iSelectedFileId);
                            iViewFileID = iSelectedFileId;
                        }
                        // Whichever view was applied, the first split panel is collapsed to zero
                        // size.
                        splitContainer1.SplitterDistance = 0;
                        splitContainer1.Panel1Collapsed = true;
                    }
                }
                else
                {
                    // A failed query is only logged, and the form keeps the view it was designed
                    // with.
                    try
                    {
                        oTools.ErrorLog(sErrMsg, sErrMsg, " ", this.Name, "Masters");
                    }
                    catch { }
                }
                Select_Custom_Views();
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "frmUsersList_Load", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                gvUserMaster.OptionsView.ShowAutoFilterRow = true;
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        // Azure AD
        private void GetAuthenticationDetails()
        {
            try
            {
                // Sets bEmailMandatory from the access-control configuration. The flag is later
                // passed to the details dialog in the normal-search edit branch.
                string[] sSQL = new string[1];
                DataSet oAuthenticationDetails = new DataSet();
                int iAuthReturn = -1;
                string sAuthMessCode = string.Empty;

                // Only whether a row exists matters: a row with single sign-on type 2 and SAML
                // authentication type 2 makes the flag true, and no row makes it false.
                sSQL[0] = string.Format(@"*,SELECT 1 FROM CONFIG_ACCESS_CONTROL C 
                                        WHERE C.SINGLE_SIGN_ON_TYPE = 2 AND C.SAML_AUTHENTICATION_TYPE = 2");

                iAuthReturn = oTools.GetData(oTools.Native, sSQL, ref oAuthenticationDetails, ref sAuthMessCode);

                // iAuthReturn is not consulted; the decision rests on the rows alone. If an
                // exception is thrown before this point, the catch below leaves the flag at its
                // earlier value, which is false on a new form.
                if (oAuthenticationDetails != null && oAuthenticationDetails.Tables.Count > 0 && oAuthenticationDetails.Tables[0].Rows.Count > 0)
                {
                    bEmailMandatory = true;
                }
                else
                {
                    bEmailMandatory = false;
                }


            }
            catch (Exception Ex)
            {

            }
        }
        /// <summary>
        /// Reads ORIGIN_ID for the logged-in user into iOriginId, taking the first row returned. A
        /// failed query shows its message, but the row check still runs afterwards. Exceptions are
        /// shown rather than rethrown, so Load continues either way.
        /// </summary>
        private void GetUserOriginDetails()
        {
            int iReturns = -1;
            string sErrMsg = "";
            try
            {
                string[] sSQL = new string[1];
                DataSet oDs = new DataSet();
                // Single quotes in the login are doubled so that the name stays inside the string
                // literal.
                sSQL[0] = "*, SELECT UM.ORIGIN_ID,O.ORIGIN_CODE FROM USER_MSTR UM INNER JOIN ORIGIN O ON UM.ORIGIN_ID=UM.ORIGIN_ID WHERE LOGIN_NAME = '" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "'";
                iReturns = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErrMsg);
                if (iReturns != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // A DBNull value turns into an empty string, TryParse fails, and iOriginId
                    // becomes 0. When no row is returned, the earlier value is kept.
                    int.TryParse(oDs.Tables[0].Rows[0]["ORIGIN_ID"].ToString(), out iOriginId);
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reads ENABLE_ORIGIN_WISE_USER_ACCOUNT from SYS_CONFIG into iEnableOriginAdministration,
        /// taking the first row returned. Query errors and exceptions are shown to the user, and
        /// the method then returns normally.
        /// </summary>
        private void GetEnableOriginWiseAdministrationDetails()
        {
            int iReturns = -1;
            string sErrMsg = "";
            try
            {
                string[] sSQL = new string[1];
                DataSet oDs = new DataSet();
                sSQL[0] = "*, SELECT ENABLE_ORIGIN_WISE_USER_ACCOUNT FROM SYS_CONFIG";
                iReturns = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErrMsg);
                if (iReturns != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // A stored 1 gives 1, while a null or non-numeric value gives 0.
                    int.TryParse(oDs.Tables[0].Rows[0]["ENABLE_ORIGIN_WISE_USER_ACCOUNT"].ToString(), out iEnableOriginAdministration);
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebuilds the server combo from SERVER_MST. Each SERVER_DESC is added in the order
        /// returned, and an empty string is appended last so a blank choice exists.
        /// </summary>
        private void FillServerList()
        {
            int iReturn = -1;
            string sErrMsg = "";
            string[] sSQL = new string[1];
            DataSet DsUserRights = new DataSet();
            // Clearing first means that calling this method again does not duplicate entries.
            rpiCboServers.Items.Clear();
            try
            {
                sSQL[0] = "*, SELECT SERVER_ID , SERVER_DESC FROM SERVER_MST";
                iReturn = oTools.GetData(oTools.Native, sSQL, ref DsUserRights, ref sErrMsg);
                if (iReturn != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // If the query left no table, Tables[0] throws. The catch then shows the message,
                // and the blank item is not added.
                foreach (DataRow RWUserRights in DsUserRights.Tables[0].Rows)
                {
                    rpiCboServers.Items.Add(RWUserRights["SERVER_DESC"]);
                }
                rpiCboServers.Items.Add("");
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                iReturn = -1;
            }
            iReturn = 1;
        }


        #endregion
        #region Cmd Events
        #region Edit
        /// <summary>
        /// Opens the details dialog for exactly one selected user. After a confirmed dialog it
        /// refills the grid using the fill that matches bclicksearch, then restores the focused row
        /// handle.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int iReturn = -1;
            try
            {
                // No selection shows a message and stops; more than one selection is rejected by
                // the next check.
                if (((DevExpress.XtraGrid.Views.Base.ColumnView)this.gvUserMaster).SelectedRowsCount == 0)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2714"), (long)1100633, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (((DevExpress.XtraGrid.Views.Base.ColumnView)this.gvUserMaster).SelectedRowsCount > 1)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_9603"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (((DevExpress.XtraGrid.Views.Base.ColumnView)this.gvUserMaster).SelectedRowsCount > 0)
                {
                    int[] selectedrows = new int[((DevExpress.XtraGrid.Views.Base.ColumnView)this.gvUserMaster).SelectedRowsCount];
                    // Row handles are taken from the grid control's focused view, and the first
                    // handle identifies the user to edit.
                    selectedrows = ((DevExpress.XtraGrid.Views.Base.ColumnView)((GridView)(gcUserMaster.FocusedView))).GetSelectedRows();
                    if (selectedrows == null)
                    {
                        return;
                    }
                    // GetDataRow returns the bound DataRow, so these values come from the data
                    // rather than the displayed text. A missing LOGIN_NAME, USER_NAME or USER_ID
                    // column throws, and the catch below reports it.
                    sDetails = ((DevExpress.XtraGrid.Views.Base.ColumnView)((GridView)(gcUserMaster.FocusedView))).GetDataRow(selectedrows[0])["LOGIN_NAME"].ToString();
                    sUsername = ((DevExpress.XtraGrid.Views.Base.ColumnView)((GridView)(gcUserMaster.FocusedView))).GetDataRow(selectedrows[0])["USER_NAME"].ToString();
                    sUserId = ((DevExpress.XtraGrid.Views.Base.ColumnView)((GridView)(gcUserMaster.FocusedView))).GetDataRow(selectedrows[0])["USER_ID"].ToString();
                    // The focused handle is saved before the dialog so it can be restored after
                    // the refill. If the refill returns -1, the method leaves early and focus is
                    // not restored.
                    int k = this.gvUserMaster.FocusedRowHandle;
                    if (bclicksearch == false)
                    {
                        bclick_Property = true;
                    }
                    bclick_User = false;
                    sKeyVal = sDetails;
                    // bclick_User was forced to false just above, so this branch runs exactly when
                    // bclicksearch is false.
                    if (bclicksearch == false && bclick_User == false)		// normal search
                    {

                        sKeyVal = sDetails;
                        // Login, name, id and bclick_User are passed by reference, so the dialog
                        // can change these form fields.
                        Utilities.frmBasicDetails oBasicFrm = new Utilities.frmBasicDetails(ref oTools, ref sDetails, ref sUsername, ref sUserId, ref bclick_User);
                        oBasicFrm.WindowState = FormWindowState.Normal;
                        oBasicFrm.iEnableOriginAdministration = iEnableOriginAdministration;
                        // Only this branch marks the dialog as an edit and passes bEmailMandatory;
                        // the search-cookie branch sets neither.
                        oBasicFrm.bEdit = true;
                        oBasicFrm.bEmailMandatory = bEmailMandatory;			// Azure AD
                        oBasicFrm.ShowDialog();
                        // The grid is refilled only when the dialog was confirmed. Cancelling
                        // leaves the rows as they were.
                        if (oBasicFrm.bOkclick == true)
                        {
                            iReturn = FillGridUsers(gvUserMaster);
                            if (iReturn == -1)
                                return;
                        }
                    }
                    else if (bclicksearch == true)		//search cookie
                    {
                        sKeyVal = sDetails;
                        Utilities.frmBasicDetails oBasicFrm = new Utilities.frmBasicDetails(ref oTools, ref sDetails, ref sUsername, ref sUserId, ref bclick_User);
                        oBasicFrm.WindowState = FormWindowState.Normal;
                        oBasicFrm.iEnableOriginAdministration = iEnableOriginAdministration;
                        oBasicFrm.ShowDialog();
                        if (oBasicFrm.bOkclick == true)
                        {
                            // In this branch the grid is refilled through FillGridSearchUsers
                            // instead of FillGridUsers.
                            iReturn = FillGridSearchUsers(gvUserMaster);
                            if (iReturn == -1)
                                return;
                        }
                    }
                    ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gvUserMaster).FocusedRowHandle = k;
                }
            }

            catch (System.Exception err)
            {
                // Any error is shown first and then logged; a failure while logging is ignored.
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        #endregion
        #endregion
        #endregion
        #region Functions
        #endregion
    }
}
