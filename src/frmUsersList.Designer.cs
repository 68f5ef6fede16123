namespace Masters
{
    partial class frmUsersList
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsersList));
            this.txtsearch = new System.Windows.Forms.TextBox();
            this.lblQS = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btndelete = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cmsrefresh = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tsmUserViews = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmNormalView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAdvancedView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChooseColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCustomViews = new System.Windows.Forms.ToolStripMenuItem();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsmExport = new System.Windows.Forms.ToolStripButton();
            this.tsmAdvancedDown = new System.Windows.Forms.ToolStripButton();
            this.tsmAdvancedUp = new System.Windows.Forms.ToolStripButton();
            this.tsUpdatepwd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbCloseForm = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimize = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGenerateTemplate = new System.Windows.Forms.ToolStripButton();
            this.tsdImportUsers = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmGenerateTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmActiveDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportUnformatedExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExportFormatedExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExcelBulkUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsmImpUsers = new System.Windows.Forms.ToolStripButton();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
            this.tlcImage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riicImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.tlcLoginname = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUsername = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesignation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDiscipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSF = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOrigin = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDisciplineCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiGrp = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gvUserSearchDetails = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gcUserSearch = new DevExpress.XtraGrid.GridControl();
            this.gvUserSearchDet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repDiscipline = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repUserGroups = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repOriginType = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repchkVIP = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repchkDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repchkExternalMailDenied = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repchkEnablePrjSecurity = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repComboFileUploadMode = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repComboOrigin = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repUserValidDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repCostPerHr = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rpiCboServers = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rpiDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.rpiText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcUserMaster = new DevExpress.XtraGrid.GridControl();
            this.gvUserMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcLoginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDesignation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDiscipline = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisciplineCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInitial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEmailId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCostperHr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStaffCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddressLine1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddressLine2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddressLine3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddressLine4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcUserValidfrm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDate1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gcUserValidTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDefChkOutPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsVIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsDisabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsMailDenied = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEnablePrjSecurity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNationality = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDefaultServer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrimaryGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDateTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.oSelectExcel = new System.Windows.Forms.OpenFileDialog();
            this.btnDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.btnShowDisabledUsr = new System.Windows.Forms.ToolStripButton();
            this.btnDisableUser = new System.Windows.Forms.ToolStripButton();
            this.gcUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1.SuspendLayout();
            this.cmsrefresh.SuspendLayout();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGrp)).BeginInit();
            this.gvUserSearchDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserSearchDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDiscipline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOriginType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkVIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkExternalMailDenied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkEnablePrjSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboFileUploadMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserValidDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserValidDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCostPerHr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCboServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDateTime.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtsearch
            // 
            resources.ApplyResources(this.txtsearch, "txtsearch");
            this.txtsearch.Name = "txtsearch";
            // 
            // lblQS
            // 
            resources.ApplyResources(this.lblQS, "lblQS");
            this.lblQS.Name = "lblQS";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtsearch);
            this.groupBox1.Controls.Add(this.lblQS);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btndelete
            // 
            resources.ApplyResources(this.btndelete, "btndelete");
            this.btndelete.Name = "btndelete";
            this.btndelete.UseVisualStyleBackColor = true;
            this.btndelete.Click += new System.EventHandler(this.btndelete_Click);
            // 
            // btnexit
            // 
            resources.ApplyResources(this.btnexit, "btnexit");
            this.btnexit.Name = "btnexit";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "User.ICO");
            this.imageList1.Images.SetKeyName(1, "Group.ICO");
            // 
            // cmsrefresh
            // 
            this.cmsrefresh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.assignCalendarToolStripMenuItem});
            this.cmsrefresh.Name = "cmsrefresh";
            resources.ApplyResources(this.cmsrefresh, "cmsrefresh");
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // assignCalendarToolStripMenuItem
            // 
            this.assignCalendarToolStripMenuItem.Name = "assignCalendarToolStripMenuItem";
            resources.ApplyResources(this.assignCalendarToolStripMenuItem, "assignCalendarToolStripMenuItem");
            this.assignCalendarToolStripMenuItem.Click += new System.EventHandler(this.assignCalendarToolStripMenuItem_Click);
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.tsmUserViews,
            this.btnNew,
            this.btnEdit,
            this.btnDisableUser,
            this.btnDeleteUser,
            this.btnShowDisabledUsr,
            this.tsmExport,
            this.tsmAdvancedDown,
            this.tsmAdvancedUp,
            this.tsUpdatepwd,
            this.toolStripSeparator4,
            this.btnClear,
            this.toolStripSeparator10,
            this.btnClose,
            this.tsbCloseForm,
            this.tsbRestore,
            this.tsbMinimize,
            this.toolStripButton1,
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.toolStripSeparator,
            this.tsbGenerateTemplate,
            this.tsdImportUsers,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.tsbHelp,
            this.tsmImpUsers});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
            this.TSUsers.TabStop = true;
            // 
            // tsmUserViews
            // 
            this.tsmUserViews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNormalView,
            this.tsmAdvancedView,
            this.tsmChooseColumns,
            this.tsmCustomViews});
            resources.ApplyResources(this.tsmUserViews, "tsmUserViews");
            this.tsmUserViews.Name = "tsmUserViews";
            // 
            // tsmNormalView
            // 
            resources.ApplyResources(this.tsmNormalView, "tsmNormalView");
            this.tsmNormalView.Name = "tsmNormalView";
            this.tsmNormalView.Click += new System.EventHandler(this.tsmNormalView_Click);
            // 
            // tsmAdvancedView
            // 
            this.tsmAdvancedView.Name = "tsmAdvancedView";
            resources.ApplyResources(this.tsmAdvancedView, "tsmAdvancedView");
            this.tsmAdvancedView.Click += new System.EventHandler(this.tsmAdvancedView_Click);
            // 
            // tsmChooseColumns
            // 
            this.tsmChooseColumns.Name = "tsmChooseColumns";
            resources.ApplyResources(this.tsmChooseColumns, "tsmChooseColumns");
            this.tsmChooseColumns.Click += new System.EventHandler(this.tsmChooseColumns_Click);
            // 
            // tsmCustomViews
            // 
            this.tsmCustomViews.Name = "tsmCustomViews";
            resources.ApplyResources(this.tsmCustomViews, "tsmCustomViews");
            this.tsmCustomViews.Click += new System.EventHandler(this.tsmCustomViews_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Image = global::Masters.Properties.Resources.Import_from_Excel;
            resources.ApplyResources(this.tsmExport, "tsmExport");
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmAdvancedDown
            // 
            resources.ApplyResources(this.tsmAdvancedDown, "tsmAdvancedDown");
            this.tsmAdvancedDown.Name = "tsmAdvancedDown";
            this.tsmAdvancedDown.Click += new System.EventHandler(this.tsmAdvancedDown_Click);
            // 
            // tsmAdvancedUp
            // 
            resources.ApplyResources(this.tsmAdvancedUp, "tsmAdvancedUp");
            this.tsmAdvancedUp.Name = "tsmAdvancedUp";
            this.tsmAdvancedUp.Click += new System.EventHandler(this.tsmAdvancedUp_Click);
            // 
            // tsUpdatepwd
            // 
            resources.ApplyResources(this.tsUpdatepwd, "tsUpdatepwd");
            this.tsUpdatepwd.Name = "tsUpdatepwd";
            this.tsUpdatepwd.Click += new System.EventHandler(this.tsUpdatepwd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbCloseForm
            // 
            this.tsbCloseForm.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbCloseForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbCloseForm, "tsbCloseForm");
            this.tsbCloseForm.Name = "tsbCloseForm";
            this.tsbCloseForm.Click += new System.EventHandler(this.tsbCloseForm_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRestore, "tsbRestore");
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimize
            // 
            this.tsbMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbMinimize, "tsbMinimize");
            this.tsbMinimize.Name = "tsbMinimize";
            this.tsbMinimize.Click += new System.EventHandler(this.tsbMinimize_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Name = "printToolStripButton";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // tsbGenerateTemplate
            // 
            this.tsbGenerateTemplate.Image = global::Masters.Properties.Resources.tsbGenerateTemplate_Image; resources.ApplyResources(this.tsbGenerateTemplate, "tsbGenerateTemplate");
            this.tsbGenerateTemplate.Name = "tsbGenerateTemplate";
            this.tsbGenerateTemplate.Click += new System.EventHandler(this.tsbGenerateTemplate_Click);
            // 
            // tsdImportUsers
            // 
            this.tsdImportUsers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGenerateTemplate,
            this.tsmActiveDirectory,
            this.tsmExcel,
            this.tsmExportUnformatedExcel,
            this.tsmExportFormatedExcel,
            this.tsmExcelBulkUpdate});
            this.tsdImportUsers.Image = global::Masters.Properties.Resources.icon;
            resources.ApplyResources(this.tsdImportUsers, "tsdImportUsers");
            this.tsdImportUsers.Name = "tsdImportUsers";
            // 
            // tsmGenerateTemplate
            // 
            this.tsmGenerateTemplate.Name = "tsmGenerateTemplate";
            resources.ApplyResources(this.tsmGenerateTemplate, "tsmGenerateTemplate");
            this.tsmGenerateTemplate.Click += new System.EventHandler(this.tsmGenerateTemplate_Click);
            // 
            // tsmActiveDirectory
            // 
            this.tsmActiveDirectory.Name = "tsmActiveDirectory";
            resources.ApplyResources(this.tsmActiveDirectory, "tsmActiveDirectory");
            this.tsmActiveDirectory.Click += new System.EventHandler(this.tsmActiveDirectory_Click);
            // 
            // tsmExcel
            // 
            this.tsmExcel.Name = "tsmExcel";
            resources.ApplyResources(this.tsmExcel, "tsmExcel");
            this.tsmExcel.Click += new System.EventHandler(this.tsmExcel_Click);
            // 
            // tsmExportUnformatedExcel
            // 
            this.tsmExportUnformatedExcel.Name = "tsmExportUnformatedExcel";
            resources.ApplyResources(this.tsmExportUnformatedExcel, "tsmExportUnformatedExcel");
            this.tsmExportUnformatedExcel.Click += new System.EventHandler(this.tsmExportUnformatedExcel_Click);
            // 
            // tsmExportFormatedExcel
            // 
            this.tsmExportFormatedExcel.Name = "tsmExportFormatedExcel";
            resources.ApplyResources(this.tsmExportFormatedExcel, "tsmExportFormatedExcel");
            this.tsmExportFormatedExcel.Click += new System.EventHandler(this.tsmExportFormatedExcel_Click);
            // 
            // tsmExcelBulkUpdate
            // 
            this.tsmExcelBulkUpdate.Name = "tsmExcelBulkUpdate";
            resources.ApplyResources(this.tsmExcelBulkUpdate, "tsmExcelBulkUpdate");
            this.tsmExcelBulkUpdate.Click += new System.EventHandler(this.tsmExcelBulkUpdate_Click);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tsmImpUsers
            // 
            resources.ApplyResources(this.tsmImpUsers, "tsmImpUsers");
            this.tsmImpUsers.Name = "tsmImpUsers";
            this.tsmImpUsers.Click += new System.EventHandler(this.tsmImpUsers_Click);
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsSearch
            // 
            this.tsSearch.Name = "tsSearch";
            resources.ApplyResources(this.tsSearch, "tsSearch");
            this.tsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            this.tsSearch.TextChanged += new System.EventHandler(this.tsSearch_TextChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsSearchcryteria
            // 
            this.tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(this.tsSearchcryteria, "tsSearchcryteria");
            this.tsSearchcryteria.Sorted = true;
            // 
            // xtlUsers
            // 
            this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcImage,
            this.tlcLoginname,
            this.tlcUsername,
            this.tlcDesignation,
            this.tlcDiscipline,
            this.tlcGroupName,
            this.tlcSF,
            this.tlcOrigin,
            this.tlcDisciplineCode});
            resources.ApplyResources(this.xtlUsers, "xtlUsers");
            this.xtlUsers.Name = "xtlUsers";
            this.xtlUsers.OptionsMenu.EnableColumnMenu = false;
            this.xtlUsers.OptionsMenu.EnableFooterMenu = false;
            this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUsers.OptionsView.AutoWidth = false;
            this.xtlUsers.OptionsView.ShowButtons = false;
            this.xtlUsers.OptionsView.ShowFocusedFrame = false;
            this.xtlUsers.OptionsView.ShowRoot = false;
            this.xtlUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicImage,
            this.rpiGrp});
            // 
            // tlcImage
            // 
            this.tlcImage.ColumnEdit = this.riicImage;
            this.tlcImage.FieldName = "IMAGE";
            this.tlcImage.Name = "tlcImage";
            this.tlcImage.OptionsColumn.AllowEdit = false;
            this.tlcImage.OptionsColumn.AllowMove = false;
            this.tlcImage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcImage.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.tlcImage, "tlcImage");
            // 
            // riicImage
            // 
            resources.ApplyResources(this.riicImage, "riicImage");
            this.riicImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicImage.Buttons")))),
            });
            this.riicImage.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicImage.Items"), resources.GetObject("riicImage.Items1"), ((int)(resources.GetObject("riicImage.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicImage.Items3"), resources.GetObject("riicImage.Items4"), ((int)(resources.GetObject("riicImage.Items5"))))});
            this.riicImage.Name = "riicImage";
            this.riicImage.SmallImages = this.imageList1;
            // 
            // tlcLoginname
            // 
            resources.ApplyResources(this.tlcLoginname, "tlcLoginname");
            this.tlcLoginname.FieldName = "LOGIN_NAME";
            this.tlcLoginname.Name = "tlcLoginname";
            this.tlcLoginname.OptionsColumn.AllowEdit = false;
            this.tlcLoginname.OptionsColumn.AllowMove = false;
            this.tlcLoginname.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLoginname.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUsername
            // 
            resources.ApplyResources(this.tlcUsername, "tlcUsername");
            this.tlcUsername.FieldName = "USER_NAME";
            this.tlcUsername.Name = "tlcUsername";
            this.tlcUsername.OptionsColumn.AllowEdit = false;
            this.tlcUsername.OptionsColumn.AllowMove = false;
            this.tlcUsername.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUsername.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesignation
            // 
            resources.ApplyResources(this.tlcDesignation, "tlcDesignation");
            this.tlcDesignation.FieldName = "DESIGNATION";
            this.tlcDesignation.Name = "tlcDesignation";
            this.tlcDesignation.OptionsColumn.AllowEdit = false;
            this.tlcDesignation.OptionsColumn.AllowMove = false;
            this.tlcDesignation.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesignation.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDiscipline
            // 
            resources.ApplyResources(this.tlcDiscipline, "tlcDiscipline");
            this.tlcDiscipline.FieldName = "DISPLN_CODE";
            this.tlcDiscipline.Name = "tlcDiscipline";
            this.tlcDiscipline.OptionsColumn.AllowEdit = false;
            this.tlcDiscipline.OptionsColumn.AllowMove = false;
            this.tlcDiscipline.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDiscipline.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGroupName
            // 
            resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
            this.tlcGroupName.FieldName = "GROUP_DESC";
            this.tlcGroupName.Name = "tlcGroupName";
            this.tlcGroupName.OptionsColumn.AllowMove = false;
            this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGroupName.OptionsColumn.ReadOnly = true;
            this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSF
            // 
            resources.ApplyResources(this.tlcSF, "tlcSF");
            this.tlcSF.FieldName = "SIGN_FILE_ID";
            this.tlcSF.Name = "tlcSF";
            this.tlcSF.OptionsColumn.AllowEdit = false;
            this.tlcSF.OptionsColumn.AllowMove = false;
            this.tlcSF.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSF.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcOrigin
            // 
            resources.ApplyResources(this.tlcOrigin, "tlcOrigin");
            this.tlcOrigin.FieldName = "DESCR";
            this.tlcOrigin.Name = "tlcOrigin";
            this.tlcOrigin.OptionsColumn.AllowEdit = false;
            this.tlcOrigin.OptionsColumn.AllowMove = false;
            this.tlcOrigin.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcDisciplineCode
            // 
            resources.ApplyResources(this.tlcDisciplineCode, "tlcDisciplineCode");
            this.tlcDisciplineCode.FieldName = "DISCIPLINE";
            this.tlcDisciplineCode.Name = "tlcDisciplineCode";
            this.tlcDisciplineCode.OptionsColumn.AllowEdit = false;
            this.tlcDisciplineCode.OptionsColumn.AllowMove = false;
            this.tlcDisciplineCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // rpiGrp
            // 
            this.rpiGrp.Name = "rpiGrp";
            // 
            // gvUserSearchDetails
            // 
            this.gvUserSearchDetails.Controls.Add(this.panel1);
            resources.ApplyResources(this.gvUserSearchDetails, "gvUserSearchDetails");
            this.gvUserSearchDetails.Name = "gvUserSearchDetails";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gcUserMaster);
            this.splitContainer1.Panel2.Controls.Add(this.xtlUsers);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gcUserSearch);
            this.splitContainer2.Panel2Collapsed = true;
            // 
            // gcUserSearch
            // 
            resources.ApplyResources(this.gcUserSearch, "gcUserSearch");
            this.gcUserSearch.MainView = this.gvUserSearchDet;
            this.gcUserSearch.Name = "gcUserSearch";
            this.gcUserSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repDiscipline,
            this.repUserGroups,
            this.repOriginType,
            this.repchkVIP,
            this.repchkDisabled,
            this.repchkExternalMailDenied,
            this.repchkEnablePrjSecurity,
            this.repComboFileUploadMode,
            this.repComboOrigin,
            this.repUserValidDate,
            this.repCostPerHr,
            this.rpiCboServers,
            this.rpiLov,
            this.rpiNumber,
            this.rpiDate,
            this.rpiText,
            this.rpiComboBox});
            this.gcUserSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUserSearchDet});
            // 
            // gvUserSearchDet
            // 
            this.gvUserSearchDet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcValue,
            this.gcField});
            this.gvUserSearchDet.GridControl = this.gcUserSearch;
            this.gvUserSearchDet.Name = "gvUserSearchDet";
            this.gvUserSearchDet.OptionsCustomization.AllowColumnMoving = false;
            this.gvUserSearchDet.OptionsCustomization.AllowGroup = false;
            this.gvUserSearchDet.OptionsMenu.EnableColumnMenu = false;
            this.gvUserSearchDet.OptionsMenu.EnableFooterMenu = false;
            this.gvUserSearchDet.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvUserSearchDet.OptionsView.ShowGroupPanel = false;
            this.gvUserSearchDet.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gvUserSearchDet.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvUserSearchDet_RowStyle);
            this.gvUserSearchDet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvUserSearchDet_KeyDown);
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "NAME";
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.AllowFocus = false;
            this.gcName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcName.OptionsColumn.AllowMove = false;
            this.gcName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcName.OptionsColumn.FixedWidth = true;
            this.gcName.OptionsColumn.ReadOnly = true;
            this.gcName.OptionsColumn.ShowInCustomizationForm = false;
            this.gcName.OptionsFilter.AllowAutoFilter = false;
            this.gcName.OptionsFilter.AllowFilter = false;
            // 
            // gcValue
            // 
            resources.ApplyResources(this.gcValue, "gcValue");
            this.gcValue.FieldName = "VALUE";
            this.gcValue.Name = "gcValue";
            this.gcValue.OptionsColumn.AllowIncrementalSearch = false;
            this.gcValue.OptionsColumn.AllowMove = false;
            this.gcValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcValue.OptionsColumn.ShowInCustomizationForm = false;
            this.gcValue.OptionsFilter.AllowAutoFilter = false;
            this.gcValue.OptionsFilter.AllowFilter = false;
            this.gcValue.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // gcField
            // 
            resources.ApplyResources(this.gcField, "gcField");
            this.gcField.FieldName = "FIELD_NAME";
            this.gcField.Name = "gcField";
            this.gcField.OptionsColumn.AllowEdit = false;
            this.gcField.OptionsColumn.AllowFocus = false;
            this.gcField.OptionsColumn.AllowIncrementalSearch = false;
            this.gcField.OptionsColumn.AllowMove = false;
            this.gcField.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repDiscipline
            // 
            resources.ApplyResources(this.repDiscipline, "repDiscipline");
            this.repDiscipline.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repDiscipline.Name = "repDiscipline";
            this.repDiscipline.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repDiscipline_ButtonClick);
            // 
            // repUserGroups
            // 
            resources.ApplyResources(this.repUserGroups, "repUserGroups");
            this.repUserGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repUserGroups.Name = "repUserGroups";
            this.repUserGroups.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repUserGroups_ButtonClick);
            // 
            // repOriginType
            // 
            resources.ApplyResources(this.repOriginType, "repOriginType");
            this.repOriginType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repOriginType.Name = "repOriginType";
            this.repOriginType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repOriginType_ButtonClick);
            // 
            // repchkVIP
            // 
            this.repchkVIP.AllowGrayed = true;
            resources.ApplyResources(this.repchkVIP, "repchkVIP");
            this.repchkVIP.Name = "repchkVIP";
            this.repchkVIP.ValueChecked = "1";
            this.repchkVIP.ValueGrayed = -1;
            this.repchkVIP.ValueUnchecked = "0";
            // 
            // repchkDisabled
            // 
            this.repchkDisabled.AllowGrayed = true;
            resources.ApplyResources(this.repchkDisabled, "repchkDisabled");
            this.repchkDisabled.Name = "repchkDisabled";
            this.repchkDisabled.ValueChecked = "1";
            this.repchkDisabled.ValueGrayed = -1;
            this.repchkDisabled.ValueUnchecked = "0";
            // 
            // repchkExternalMailDenied
            // 
            this.repchkExternalMailDenied.AllowGrayed = true;
            resources.ApplyResources(this.repchkExternalMailDenied, "repchkExternalMailDenied");
            this.repchkExternalMailDenied.Name = "repchkExternalMailDenied";
            this.repchkExternalMailDenied.ValueChecked = "1";
            this.repchkExternalMailDenied.ValueGrayed = -1;
            this.repchkExternalMailDenied.ValueUnchecked = "0";
            // 
            // repchkEnablePrjSecurity
            // 
            this.repchkEnablePrjSecurity.AllowGrayed = true;
            resources.ApplyResources(this.repchkEnablePrjSecurity, "repchkEnablePrjSecurity");
            this.repchkEnablePrjSecurity.Name = "repchkEnablePrjSecurity";
            this.repchkEnablePrjSecurity.ValueChecked = "1";
            this.repchkEnablePrjSecurity.ValueGrayed = -1;
            this.repchkEnablePrjSecurity.ValueUnchecked = "0";
            // 
            // repComboFileUploadMode
            // 
            resources.ApplyResources(this.repComboFileUploadMode, "repComboFileUploadMode");
            this.repComboFileUploadMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repComboFileUploadMode.Buttons"))))});
            this.repComboFileUploadMode.Items.AddRange(new object[] {
            resources.GetString("repComboFileUploadMode.Items"),
            resources.GetString("repComboFileUploadMode.Items1"),
            resources.GetString("repComboFileUploadMode.Items2")});
            this.repComboFileUploadMode.Name = "repComboFileUploadMode";
            this.repComboFileUploadMode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repComboFileUploadMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repComboFileUploadMode_KeyDown);
            // 
            // repComboOrigin
            // 
            resources.ApplyResources(this.repComboOrigin, "repComboOrigin");
            this.repComboOrigin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repComboOrigin.Buttons"))))});
            this.repComboOrigin.Items.AddRange(new object[] {
            resources.GetString("repComboOrigin.Items"),
            resources.GetString("repComboOrigin.Items1"),
            resources.GetString("repComboOrigin.Items2"),
            resources.GetString("repComboOrigin.Items3"),
            resources.GetString("repComboOrigin.Items4")});
            this.repComboOrigin.Name = "repComboOrigin";
            this.repComboOrigin.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repComboOrigin.SelectedValueChanged += new System.EventHandler(this.repComboOrigin_SelectedValueChanged);
            this.repComboOrigin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repComboOriginType_KeyDown);
            // 
            // repUserValidDate
            // 
            resources.ApplyResources(this.repUserValidDate, "repUserValidDate");
            this.repUserValidDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repUserValidDate.Buttons"))))});
            this.repUserValidDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repUserValidDate.DisplayFormat.FormatString = "dd-MM-yyyy hh:mm tt";
            this.repUserValidDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repUserValidDate.EditFormat.FormatString = "dd-MM-yyyy hh:mm tt";
            this.repUserValidDate.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repUserValidDate.Mask.EditMask = resources.GetString("repUserValidDate.Mask.EditMask");
            this.repUserValidDate.Name = "repUserValidDate";
            // 
            // repCostPerHr
            // 
            resources.ApplyResources(this.repCostPerHr, "repCostPerHr");
            this.repCostPerHr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repCostPerHr.MaxLength = 10;
            this.repCostPerHr.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.repCostPerHr.Name = "repCostPerHr";
            // 
            // rpiCboServers
            // 
            resources.ApplyResources(this.rpiCboServers, "rpiCboServers");
            this.rpiCboServers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCboServers.Buttons"))))});
            this.rpiCboServers.Name = "rpiCboServers";
            this.rpiCboServers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rpiLov
            // 
            resources.ApplyResources(this.rpiLov, "rpiLov");
            this.rpiLov.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiLov.Name = "rpiLov";
            this.rpiLov.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiLov_ButtonClick);
            // 
            // rpiNumber
            // 
            resources.ApplyResources(this.rpiNumber, "rpiNumber");
            this.rpiNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiNumber.Name = "rpiNumber";
            // 
            // rpiDate
            // 
            resources.ApplyResources(this.rpiDate, "rpiDate");
            this.rpiDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDate.Buttons"))))});
            this.rpiDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiDate.Name = "rpiDate";
            // 
            // rpiText
            // 
            resources.ApplyResources(this.rpiText, "rpiText");
            this.rpiText.Name = "rpiText";
            // 
            // rpiComboBox
            // 
            resources.ApplyResources(this.rpiComboBox, "rpiComboBox");
            this.rpiComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiComboBox.Buttons"))))});
            this.rpiComboBox.Name = "rpiComboBox";
            this.rpiComboBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiComboBox_ButtonClick);
            // 
            // gcUserMaster
            // 
            resources.ApplyResources(this.gcUserMaster, "gcUserMaster");
            this.gcUserMaster.MainView = this.gvUserMaster;
            this.gcUserMaster.Name = "gcUserMaster";
            this.gcUserMaster.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricImage,
            this.rpiDateTime,
            this.rpiDate1});
            this.gcUserMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUserMaster});
            // 
            // gvUserMaster
            // 
            this.gvUserMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLoginName,
            this.gcUserName,
            this.gcDesignation,
            this.gcDiscipline,
            this.gcGroupName,
            this.gcSR,
            this.gcOrigin,
            this.gcDisciplineCode,
            this.gcInitial,
            this.gcEmailId,
            this.gcCostperHr,
            this.gcCity,
            this.gcPin,
            this.gcPhone,
            this.gcMobile,
            this.gcStaffCode,
            this.gcAddressLine1,
            this.gcAddressLine2,
            this.gcAddressLine3,
            this.gcAddressLine4,
            this.gcImage,
            this.gcUserValidfrm,
            this.gcUserValidTo,
            this.gcDefChkOutPath,
            this.gcIsVIP,
            this.gcIsDisabled,
            this.gcIsMailDenied,
            this.gcEnablePrjSecurity,
            this.gcFax,
            this.gcNationality,
            this.gcDefaultServer,
            this.gcPrimaryGroup,
            this.gcCreatedOn,
            this.gcCreatedBy,
            this.gcUserID});
            this.gvUserMaster.GridControl = this.gcUserMaster;
            resources.ApplyResources(this.gvUserMaster, "gvUserMaster");
            this.gvUserMaster.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvUserMaster.GroupSummary"))), resources.GetString("gvUserMaster.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvUserMaster.GroupSummary2"))), resources.GetString("gvUserMaster.GroupSummary3"))});
            this.gvUserMaster.Name = "gvUserMaster";
            this.gvUserMaster.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvUserMaster.OptionsSelection.MultiSelect = true;
            this.gvUserMaster.OptionsView.ColumnAutoWidth = false;
            this.gvUserMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvUserMaster.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcLoginName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcUserName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDesignation, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcGroupName, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcOrigin, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDisciplineCode, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDiscipline, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcSR, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcInitial, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcEmailId, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCostperHr, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCity, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcPin, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcPhone, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcMobile, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcStaffCode, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAddressLine1, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAddressLine2, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAddressLine3, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcAddressLine4, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcImage, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcUserValidfrm, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcUserValidTo, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDefChkOutPath, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIsVIP, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIsDisabled, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIsMailDenied, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcEnablePrjSecurity, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcFax, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcNationality, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDefaultServer, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvUserMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUserMaster_FocusedRowChanged);
            this.gvUserMaster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gvUserMaster_KeyPress);
            this.gvUserMaster.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvUserMaster_MouseUp);
            this.gvUserMaster.Click += new System.EventHandler(this.gvUserMaster_Click);
            this.gvUserMaster.DoubleClick += new System.EventHandler(this.gvUserMaster_DoubleClick);
            // 
            // gcLoginName
            // 
            resources.ApplyResources(this.gcLoginName, "gcLoginName");
            this.gcLoginName.FieldName = "LOGIN_NAME";
            this.gcLoginName.Name = "gcLoginName";
            this.gcLoginName.OptionsColumn.AllowEdit = false;
            this.gcLoginName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcLoginName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLoginName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcLoginName.OptionsColumn.AllowMove = false;
            this.gcLoginName.OptionsColumn.AllowShowHide = false;
            this.gcLoginName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcLoginName.OptionsColumn.ReadOnly = true;
            // 
            // gcUserName
            // 
            resources.ApplyResources(this.gcUserName, "gcUserName");
            this.gcUserName.FieldName = "USER_NAME";
            this.gcUserName.Name = "gcUserName";
            this.gcUserName.OptionsColumn.AllowEdit = false;
            this.gcUserName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserName.OptionsColumn.ReadOnly = true;
            // 
            // gcDesignation
            // 
            resources.ApplyResources(this.gcDesignation, "gcDesignation");
            this.gcDesignation.FieldName = "DESIGNATION";
            this.gcDesignation.Name = "gcDesignation";
            this.gcDesignation.OptionsColumn.AllowEdit = false;
            this.gcDesignation.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDesignation.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDesignation.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDesignation.OptionsColumn.ReadOnly = true;
            // 
            // gcDiscipline
            // 
            resources.ApplyResources(this.gcDiscipline, "gcDiscipline");
            this.gcDiscipline.FieldName = "DISCIPLINE";
            this.gcDiscipline.Name = "gcDiscipline";
            this.gcDiscipline.OptionsColumn.AllowEdit = false;
            this.gcDiscipline.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDiscipline.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDiscipline.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDiscipline.OptionsColumn.ReadOnly = true;
            this.gcDiscipline.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcGroupName
            // 
            resources.ApplyResources(this.gcGroupName, "gcGroupName");
            this.gcGroupName.FieldName = "GROUP_DESC";
            this.gcGroupName.Name = "gcGroupName";
            this.gcGroupName.OptionsColumn.AllowEdit = false;
            this.gcGroupName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcGroupName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcGroupName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcGroupName.OptionsColumn.ReadOnly = true;
            // 
            // gcSR
            // 
            resources.ApplyResources(this.gcSR, "gcSR");
            this.gcSR.FieldName = "SIGN_FILE_ID";
            this.gcSR.Name = "gcSR";
            this.gcSR.OptionsColumn.AllowEdit = false;
            this.gcSR.OptionsColumn.AllowIncrementalSearch = false;
            this.gcSR.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcSR.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSR.OptionsColumn.ReadOnly = true;
            this.gcSR.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcOrigin
            // 
            resources.ApplyResources(this.gcOrigin, "gcOrigin");
            this.gcOrigin.FieldName = "DESCR";
            this.gcOrigin.Name = "gcOrigin";
            this.gcOrigin.OptionsColumn.AllowEdit = false;
            this.gcOrigin.OptionsColumn.AllowIncrementalSearch = false;
            this.gcOrigin.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcOrigin.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcOrigin.OptionsColumn.ReadOnly = true;
            // 
            // gcDisciplineCode
            // 
            resources.ApplyResources(this.gcDisciplineCode, "gcDisciplineCode");
            this.gcDisciplineCode.FieldName = "DISCIPLINE";
            this.gcDisciplineCode.Name = "gcDisciplineCode";
            this.gcDisciplineCode.OptionsColumn.AllowEdit = false;
            this.gcDisciplineCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDisciplineCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDisciplineCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDisciplineCode.OptionsColumn.ReadOnly = true;
            // 
            // gcInitial
            // 
            resources.ApplyResources(this.gcInitial, "gcInitial");
            this.gcInitial.FieldName = "INITIAL";
            this.gcInitial.Name = "gcInitial";
            this.gcInitial.OptionsColumn.AllowEdit = false;
            this.gcInitial.OptionsColumn.AllowIncrementalSearch = false;
            this.gcInitial.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcInitial.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcInitial.OptionsColumn.ReadOnly = true;
            // 
            // gcEmailId
            // 
            resources.ApplyResources(this.gcEmailId, "gcEmailId");
            this.gcEmailId.FieldName = "EXT_MAIL_ID";
            this.gcEmailId.Name = "gcEmailId";
            this.gcEmailId.OptionsColumn.AllowEdit = false;
            this.gcEmailId.OptionsColumn.AllowIncrementalSearch = false;
            this.gcEmailId.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcEmailId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEmailId.OptionsColumn.ReadOnly = true;
            // 
            // gcCostperHr
            // 
            resources.ApplyResources(this.gcCostperHr, "gcCostperHr");
            this.gcCostperHr.FieldName = "COST_PER_HR";
            this.gcCostperHr.Name = "gcCostperHr";
            this.gcCostperHr.OptionsColumn.AllowEdit = false;
            this.gcCostperHr.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCostperHr.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcCostperHr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcCostperHr.OptionsColumn.ReadOnly = true;
            // 
            // gcCity
            // 
            resources.ApplyResources(this.gcCity, "gcCity");
            this.gcCity.FieldName = "CITY";
            this.gcCity.Name = "gcCity";
            this.gcCity.OptionsColumn.AllowEdit = false;
            this.gcCity.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCity.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcCity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcCity.OptionsColumn.ReadOnly = true;
            // 
            // gcPin
            // 
            resources.ApplyResources(this.gcPin, "gcPin");
            this.gcPin.FieldName = "PIN";
            this.gcPin.Name = "gcPin";
            this.gcPin.OptionsColumn.AllowEdit = false;
            this.gcPin.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPin.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcPin.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcPin.OptionsColumn.ReadOnly = true;
            // 
            // gcPhone
            // 
            resources.ApplyResources(this.gcPhone, "gcPhone");
            this.gcPhone.FieldName = "PHONE";
            this.gcPhone.Name = "gcPhone";
            this.gcPhone.OptionsColumn.AllowEdit = false;
            this.gcPhone.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPhone.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcPhone.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcPhone.OptionsColumn.ReadOnly = true;
            // 
            // gcMobile
            // 
            resources.ApplyResources(this.gcMobile, "gcMobile");
            this.gcMobile.FieldName = "MOBILE";
            this.gcMobile.Name = "gcMobile";
            this.gcMobile.OptionsColumn.AllowEdit = false;
            this.gcMobile.OptionsColumn.AllowIncrementalSearch = false;
            this.gcMobile.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcMobile.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcMobile.OptionsColumn.ReadOnly = true;
            // 
            // gcStaffCode
            // 
            resources.ApplyResources(this.gcStaffCode, "gcStaffCode");
            this.gcStaffCode.FieldName = "STAFF_CODE";
            this.gcStaffCode.Name = "gcStaffCode";
            this.gcStaffCode.OptionsColumn.AllowEdit = false;
            this.gcStaffCode.OptionsColumn.AllowIncrementalSearch = false;
            this.gcStaffCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcStaffCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcStaffCode.OptionsColumn.ReadOnly = true;
            // 
            // gcAddressLine1
            // 
            resources.ApplyResources(this.gcAddressLine1, "gcAddressLine1");
            this.gcAddressLine1.FieldName = "ADD1";
            this.gcAddressLine1.Name = "gcAddressLine1";
            this.gcAddressLine1.OptionsColumn.AllowEdit = false;
            this.gcAddressLine1.OptionsColumn.AllowIncrementalSearch = false;
            this.gcAddressLine1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcAddressLine1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcAddressLine1.OptionsColumn.ReadOnly = true;
            // 
            // gcAddressLine2
            // 
            resources.ApplyResources(this.gcAddressLine2, "gcAddressLine2");
            this.gcAddressLine2.FieldName = "ADD2";
            this.gcAddressLine2.Name = "gcAddressLine2";
            this.gcAddressLine2.OptionsColumn.AllowEdit = false;
            this.gcAddressLine2.OptionsColumn.AllowIncrementalSearch = false;
            this.gcAddressLine2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcAddressLine2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcAddressLine2.OptionsColumn.ReadOnly = true;
            // 
            // gcAddressLine3
            // 
            resources.ApplyResources(this.gcAddressLine3, "gcAddressLine3");
            this.gcAddressLine3.FieldName = "ADD3";
            this.gcAddressLine3.Name = "gcAddressLine3";
            this.gcAddressLine3.OptionsColumn.AllowEdit = false;
            this.gcAddressLine3.OptionsColumn.AllowIncrementalSearch = false;
            this.gcAddressLine3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcAddressLine3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcAddressLine3.OptionsColumn.ReadOnly = true;
            // 
            // gcAddressLine4
            // 
            resources.ApplyResources(this.gcAddressLine4, "gcAddressLine4");
            this.gcAddressLine4.FieldName = "ADD4";
            this.gcAddressLine4.Name = "gcAddressLine4";
            this.gcAddressLine4.OptionsColumn.AllowEdit = false;
            this.gcAddressLine4.OptionsColumn.AllowIncrementalSearch = false;
            this.gcAddressLine4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcAddressLine4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcAddressLine4.OptionsColumn.ReadOnly = true;
            // 
            // gcImage
            // 
            resources.ApplyResources(this.gcImage, "gcImage");
            this.gcImage.ColumnEdit = this.ricImage;
            this.gcImage.FieldName = "IMAGE";
            this.gcImage.Name = "gcImage";
            this.gcImage.OptionsColumn.AllowEdit = false;
            this.gcImage.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcImage.OptionsColumn.AllowIncrementalSearch = false;
            this.gcImage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcImage.OptionsColumn.AllowMove = false;
            this.gcImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcImage.OptionsColumn.ShowCaption = false;
            // 
            // ricImage
            // 
            resources.ApplyResources(this.ricImage, "ricImage");
            this.ricImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricImage.Buttons"))))});
            this.ricImage.Name = "ricImage";
            this.ricImage.SmallImages = this.imageList1;
            // 
            // gcUserValidfrm
            // 
            resources.ApplyResources(this.gcUserValidfrm, "gcUserValidfrm");
            this.gcUserValidfrm.ColumnEdit = this.rpiDate1;
            this.gcUserValidfrm.FieldName = "VALID_FROM";
            this.gcUserValidfrm.Name = "gcUserValidfrm";
            this.gcUserValidfrm.OptionsColumn.AllowEdit = false;
            this.gcUserValidfrm.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserValidfrm.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserValidfrm.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserValidfrm.OptionsColumn.ReadOnly = true;
            // 
            // rpiDate1
            // 
            resources.ApplyResources(this.rpiDate1, "rpiDate1");
            this.rpiDate1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDate1.Buttons"))))});
            this.rpiDate1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiDate1.Name = "rpiDate1";
            // 
            // gcUserValidTo
            // 
            resources.ApplyResources(this.gcUserValidTo, "gcUserValidTo");
            this.gcUserValidTo.ColumnEdit = this.rpiDate1;
            this.gcUserValidTo.FieldName = "VALID_TO";
            this.gcUserValidTo.Name = "gcUserValidTo";
            this.gcUserValidTo.OptionsColumn.AllowEdit = false;
            this.gcUserValidTo.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserValidTo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserValidTo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserValidTo.OptionsColumn.ReadOnly = true;
            // 
            // gcDefChkOutPath
            // 
            resources.ApplyResources(this.gcDefChkOutPath, "gcDefChkOutPath");
            this.gcDefChkOutPath.FieldName = "DEFAULT_CHECK_OUT_PATH";
            this.gcDefChkOutPath.Name = "gcDefChkOutPath";
            this.gcDefChkOutPath.OptionsColumn.AllowEdit = false;
            this.gcDefChkOutPath.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDefChkOutPath.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDefChkOutPath.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDefChkOutPath.OptionsColumn.ReadOnly = true;
            // 
            // gcIsVIP
            // 
            resources.ApplyResources(this.gcIsVIP, "gcIsVIP");
            this.gcIsVIP.FieldName = "IS_VIP_USER";
            this.gcIsVIP.Name = "gcIsVIP";
            this.gcIsVIP.OptionsColumn.AllowEdit = false;
            this.gcIsVIP.OptionsColumn.AllowIncrementalSearch = false;
            this.gcIsVIP.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcIsVIP.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcIsVIP.OptionsColumn.ReadOnly = true;
            // 
            // gcIsDisabled
            // 
            resources.ApplyResources(this.gcIsDisabled, "gcIsDisabled");
            this.gcIsDisabled.FieldName = "USERDISABLED";
            this.gcIsDisabled.Name = "gcIsDisabled";
            this.gcIsDisabled.OptionsColumn.AllowEdit = false;
            this.gcIsDisabled.OptionsColumn.AllowIncrementalSearch = false;
            this.gcIsDisabled.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcIsDisabled.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcIsDisabled.OptionsColumn.ReadOnly = true;
            // 
            // gcIsMailDenied
            // 
            resources.ApplyResources(this.gcIsMailDenied, "gcIsMailDenied");
            this.gcIsMailDenied.FieldName = "DENY_EXT_MAIL";
            this.gcIsMailDenied.Name = "gcIsMailDenied";
            this.gcIsMailDenied.OptionsColumn.AllowEdit = false;
            this.gcIsMailDenied.OptionsColumn.AllowIncrementalSearch = false;
            this.gcIsMailDenied.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcIsMailDenied.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcIsMailDenied.OptionsColumn.ReadOnly = true;
            // 
            // gcEnablePrjSecurity
            // 
            resources.ApplyResources(this.gcEnablePrjSecurity, "gcEnablePrjSecurity");
            this.gcEnablePrjSecurity.FieldName = "ENABLE_PROJ_SECURITY";
            this.gcEnablePrjSecurity.Name = "gcEnablePrjSecurity";
            this.gcEnablePrjSecurity.OptionsColumn.AllowEdit = false;
            this.gcEnablePrjSecurity.OptionsColumn.AllowIncrementalSearch = false;
            this.gcEnablePrjSecurity.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcEnablePrjSecurity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcEnablePrjSecurity.OptionsColumn.ReadOnly = true;
            // 
            // gcFax
            // 
            resources.ApplyResources(this.gcFax, "gcFax");
            this.gcFax.FieldName = "FAX";
            this.gcFax.Name = "gcFax";
            this.gcFax.OptionsColumn.AllowEdit = false;
            this.gcFax.OptionsColumn.AllowIncrementalSearch = false;
            this.gcFax.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcFax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcFax.OptionsColumn.ReadOnly = true;
            // 
            // gcNationality
            // 
            resources.ApplyResources(this.gcNationality, "gcNationality");
            this.gcNationality.FieldName = "NATIONALITY";
            this.gcNationality.Name = "gcNationality";
            this.gcNationality.OptionsColumn.AllowEdit = false;
            this.gcNationality.OptionsColumn.AllowIncrementalSearch = false;
            this.gcNationality.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcNationality.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcNationality.OptionsColumn.ReadOnly = true;
            // 
            // gcDefaultServer
            // 
            resources.ApplyResources(this.gcDefaultServer, "gcDefaultServer");
            this.gcDefaultServer.FieldName = "SERVER_DESC";
            this.gcDefaultServer.Name = "gcDefaultServer";
            this.gcDefaultServer.OptionsColumn.AllowEdit = false;
            this.gcDefaultServer.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDefaultServer.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDefaultServer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcDefaultServer.OptionsColumn.ReadOnly = true;
            // 
            // gcPrimaryGroup
            // 
            resources.ApplyResources(this.gcPrimaryGroup, "gcPrimaryGroup");
            this.gcPrimaryGroup.FieldName = "IS_PRIMARY";
            this.gcPrimaryGroup.Name = "gcPrimaryGroup";
            // 
            // gcCreatedOn
            // 
            resources.ApplyResources(this.gcCreatedOn, "gcCreatedOn");
            this.gcCreatedOn.ColumnEdit = this.rpiDate1;
            this.gcCreatedOn.FieldName = "CREATED_ON";
            this.gcCreatedOn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gcCreatedOn.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DisplayText;
            this.gcCreatedOn.Name = "gcCreatedOn";
            this.gcCreatedOn.OptionsColumn.AllowEdit = false;
            this.gcCreatedOn.OptionsColumn.ReadOnly = true;
            // 
            // gcCreatedBy
            // 
            resources.ApplyResources(this.gcCreatedBy, "gcCreatedBy");
            this.gcCreatedBy.FieldName = "CREATED_BY";
            this.gcCreatedBy.Name = "gcCreatedBy";
            this.gcCreatedBy.OptionsColumn.AllowEdit = false;
            this.gcCreatedBy.OptionsColumn.ReadOnly = true;
            // 
            // rpiDateTime
            // 
            resources.ApplyResources(this.rpiDateTime, "rpiDateTime");
            this.rpiDateTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDateTime.Buttons"))))});
            this.rpiDateTime.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiDateTime.Name = "rpiDateTime";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // oSelectExcel
            // 
            this.oSelectExcel.FileName = "oSelectExcel";
            // 
            // btnDeleteUser
            // 
            resources.ApplyResources(this.btnDeleteUser, "btnDeleteUser");
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // btnShowDisabledUsr
            // 
            resources.ApplyResources(this.btnShowDisabledUsr, "btnShowDisabledUsr");
            this.btnShowDisabledUsr.Name = "btnShowDisabledUsr";
            this.btnShowDisabledUsr.Click += new System.EventHandler(this.btnShowDisabledUsr_Click);
            // 
            // btnDisableUser
            // 
            resources.ApplyResources(this.btnDisableUser, "btnDisableUser");
            this.btnDisableUser.Name = "btnDisableUser";
            this.btnDisableUser.Click += new System.EventHandler(this.btnDisableUser_Click);
            // 
            // gcUserID
            // 
            resources.ApplyResources(this.gcUserID, "gcUserID");
            this.gcUserID.FieldName = "USER_ID";
            this.gcUserID.Name = "gcUserID";
            this.gcUserID.OptionsColumn.AllowEdit = false;
            this.gcUserID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmUsersList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.cmsrefresh;
            this.Controls.Add(this.gvUserSearchDetails);
            this.Controls.Add(this.TSUsers);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btndelete);
            this.Controls.Add(this.btnUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUsersList";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmUsersList_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUsersList_FormClosing);
            this.Load += new System.EventHandler(this.frmUsersList_Load);
            this.Resize += new System.EventHandler(this.frmUsersList_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmsrefresh.ResumeLayout(false);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGrp)).EndInit();
            this.gvUserSearchDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcUserSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserSearchDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDiscipline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repOriginType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkVIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkExternalMailDenied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repchkEnablePrjSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboFileUploadMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserValidDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserValidDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCostPerHr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCboServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDateTime.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDateTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
