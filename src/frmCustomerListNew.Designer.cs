namespace Masters
{
    partial class frmCustomerListNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerListNew));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvanced = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvnImage = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tSDBOption = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.btnApprovalStatusCode = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImportFrmXL = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.xtlCM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOrigin_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlAM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPercentage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFirstAnticipated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcCustomerApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riteText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcRevisionRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiRevi = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.oSelectExcel = new System.Windows.Forms.OpenFileDialog();
            this.tlcAdditionalDtl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsbAdvanced,
            this.tsbAdvnImage,
            this.tsbClear,
            this.toolStripSeparator1,
            this.btnAdd,
            this.btnProperties,
            this.btnRemove,
            this.tSDBOption,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbAdvanced
            // 
            resources.ApplyResources(this.tsbAdvanced, "tsbAdvanced");
            this.tsbAdvanced.Name = "tsbAdvanced";
            this.tsbAdvanced.Click += new System.EventHandler(this.tsbAdvanced_Click);
            // 
            // tsbAdvnImage
            // 
            this.tsbAdvnImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAdvnImage, "tsbAdvnImage");
            this.tsbAdvnImage.Name = "tsbAdvnImage";
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tSDBOption
            // 
            this.tSDBOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnContacts,
            this.btnApprovalStatusCode,
            this.btnGenTemplate,
            this.btnImportFrmXL});
            resources.ApplyResources(this.tSDBOption, "tSDBOption");
            this.tSDBOption.Name = "tSDBOption";
            // 
            // btnContacts
            // 
            this.btnContacts.Name = "btnContacts";
            resources.ApplyResources(this.btnContacts, "btnContacts");
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // btnApprovalStatusCode
            // 
            this.btnApprovalStatusCode.Name = "btnApprovalStatusCode";
            resources.ApplyResources(this.btnApprovalStatusCode, "btnApprovalStatusCode");
            this.btnApprovalStatusCode.Click += new System.EventHandler(this.btnApprovalStatusCode_Click);
            // 
            // btnGenTemplate
            // 
            this.btnGenTemplate.Name = "btnGenTemplate";
            resources.ApplyResources(this.btnGenTemplate, "btnGenTemplate");
            this.btnGenTemplate.Click += new System.EventHandler(this.btnGenTemplate_Click);
            // 
            // btnImportFrmXL
            // 
            this.btnImportFrmXL.Name = "btnImportFrmXL";
            resources.ApplyResources(this.btnImportFrmXL, "btnImportFrmXL");
            this.btnImportFrmXL.Click += new System.EventHandler(this.btnImportFrmXL_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.xtlAM);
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
            this.splitContainer1.Panel1.Controls.Add(this.gbxDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.xtlCM);
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtFax);
            this.gbxDetails.Controls.Add(this.txtAddress3);
            this.gbxDetails.Controls.Add(this.txtEmail);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtMobile);
            this.gbxDetails.Controls.Add(this.txtPhone);
            this.gbxDetails.Controls.Add(this.txtCity);
            this.gbxDetails.Controls.Add(this.txtAddress2);
            this.gbxDetails.Controls.Add(this.txtAddress1);
            this.gbxDetails.Controls.Add(this.txtName);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label5);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            this.txtCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // xtlCM
            // 
            this.xtlCM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcEmail,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcFax,
            this.tlcCity,
            this.tlcOrigin_ID,
            this.tlcAdditionalDtl});
            resources.ApplyResources(this.xtlCM, "xtlCM");
            this.xtlCM.Name = "xtlCM";
            this.xtlCM.OptionsBehavior.Editable = false;
            this.xtlCM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCM.OptionsView.AutoWidth = false;
            this.xtlCM.OptionsView.ShowFocusedFrame = false;
            this.xtlCM.OptionsView.ShowRoot = false;
            this.xtlCM.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlCM_AfterFocusNode);
            this.xtlCM.SelectionChanged += new System.EventHandler(this.xtlCM_SelectionChanged);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CUSTOMER_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcMobile
            // 
            resources.ApplyResources(this.tlcMobile, "tlcMobile");
            this.tlcMobile.FieldName = "MOBILE";
            this.tlcMobile.Name = "tlcMobile";
            this.tlcMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcMobile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcOrigin_ID
            // 
            resources.ApplyResources(this.tlcOrigin_ID, "tlcOrigin_ID");
            this.tlcOrigin_ID.FieldName = "ORIGIN_ID";
            this.tlcOrigin_ID.Name = "tlcOrigin_ID";
            this.tlcOrigin_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xtlAM
            // 
            this.xtlAM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcApprovalCode,
            this.tlcDescription,
            this.tlcPercentage,
            this.tlcFirstAnticipated,
            this.tlcCustomerApprovalCode,
            this.tlcRevisionRequired});
            resources.ApplyResources(this.xtlAM, "xtlAM");
            this.xtlAM.Name = "xtlAM";
            this.xtlAM.OptionsMenu.EnableColumnMenu = false;
            this.xtlAM.OptionsMenu.EnableFooterMenu = false;
            this.xtlAM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAM.OptionsSelection.MultiSelect = true;
            this.xtlAM.OptionsView.ShowFocusedFrame = false;
            this.xtlAM.OptionsView.ShowRoot = false;
            this.xtlAM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricCheck,
            this.riteText,
            this.rpiRevi});
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "CUSTOMER_CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcApprovalCode
            // 
            resources.ApplyResources(this.tlcApprovalCode, "tlcApprovalCode");
            this.tlcApprovalCode.FieldName = "APP_STAT_CODE";
            this.tlcApprovalCode.Name = "tlcApprovalCode";
            this.tlcApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPercentage
            // 
            resources.ApplyResources(this.tlcPercentage, "tlcPercentage");
            this.tlcPercentage.FieldName = "RESPONSE_VALUE";
            this.tlcPercentage.Name = "tlcPercentage";
            this.tlcPercentage.OptionsColumn.AllowEdit = false;
            this.tlcPercentage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPercentage.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcPercentage.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // tlcFirstAnticipated
            // 
            resources.ApplyResources(this.tlcFirstAnticipated, "tlcFirstAnticipated");
            this.tlcFirstAnticipated.ColumnEdit = this.ricCheck;
            this.tlcFirstAnticipated.FieldName = "FAC";
            this.tlcFirstAnticipated.Name = "tlcFirstAnticipated";
            this.tlcFirstAnticipated.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFirstAnticipated.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricCheck
            // 
            resources.ApplyResources(this.ricCheck, "ricCheck");
            this.ricCheck.Name = "ricCheck";
            this.ricCheck.ValueChecked = 1;
            this.ricCheck.ValueUnchecked = 0;
            this.ricCheck.CheckStateChanged += new System.EventHandler(this.ricCheck_CheckStateChanged);
            // 
            // tlcCustomerApprovalCode
            // 
            resources.ApplyResources(this.tlcCustomerApprovalCode, "tlcCustomerApprovalCode");
            this.tlcCustomerApprovalCode.ColumnEdit = this.riteText;
            this.tlcCustomerApprovalCode.FieldName = "CAC";
            this.tlcCustomerApprovalCode.Name = "tlcCustomerApprovalCode";
            this.tlcCustomerApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcCustomerApprovalCode.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // riteText
            // 
            resources.ApplyResources(this.riteText, "riteText");
            this.riteText.MaxLength = 16;
            this.riteText.Name = "riteText";
            // 
            // tlcRevisionRequired
            // 
            resources.ApplyResources(this.tlcRevisionRequired, "tlcRevisionRequired");
            this.tlcRevisionRequired.ColumnEdit = this.rpiRevi;
            this.tlcRevisionRequired.FieldName = "REQ";
            this.tlcRevisionRequired.Name = "tlcRevisionRequired";
            this.tlcRevisionRequired.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevisionRequired.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiRevi
            // 
            resources.ApplyResources(this.rpiRevi, "rpiRevi");
            this.rpiRevi.Name = "rpiRevi";
            this.rpiRevi.ValueChecked = 1;
            this.rpiRevi.ValueUnchecked = 0;
            // 
            // oSelectExcel
            // 
            resources.ApplyResources(this.oSelectExcel, "oSelectExcel");
            // 
            // tlcAdditionalDtl
            // 
            resources.ApplyResources(this.tlcAdditionalDtl, "tlcAdditionalDtl");
            this.tlcAdditionalDtl.FieldName = "ADDL_CONTACT_DETAILS";
            this.tlcAdditionalDtl.Name = "tlcAdditionalDtl";
            this.tlcAdditionalDtl.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAdditionalDtl.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmCustomerListNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmCustomerListNew";
            this.Load += new System.EventHandler(this.frmCustomerListNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTreeList.TreeList xtlCM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.TreeList xtlAM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovalCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPercentage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFirstAnticipated;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerApprovalCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevisionRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiRevi;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripDropDownButton tSDBOption;
        private System.Windows.Forms.ToolStripMenuItem btnContacts;
        private System.Windows.Forms.ToolStripMenuItem btnApprovalStatusCode;
        private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbAdvanced;
        private System.Windows.Forms.ToolStripButton tsbAdvnImage;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripMenuItem btnGenTemplate;
        private System.Windows.Forms.ToolStripMenuItem btnImportFrmXL;
        private System.Windows.Forms.OpenFileDialog oSelectExcel;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrigin_ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAdditionalDtl;
    }
}
