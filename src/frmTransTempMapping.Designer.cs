namespace Masters
{
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransTempMapping));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboModule = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSheetName = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.txttemplateName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSort = new System.Windows.Forms.GroupBox();
            this.btnHeaderOut = new System.Windows.Forms.Button();
            this.btnHeaderIn = new System.Windows.Forms.Button();
            this.xtlHeaderItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcFieldDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCharId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.xtlSelHeaderItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcSelFieldDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTargetLoc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSelFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcHeaderSheetName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpCboSheetName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlcBookMarks = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpCboBookMarks = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.chkInsertNewRow = new System.Windows.Forms.CheckBox();
            this.btnDetailOut = new System.Windows.Forms.Button();
            this.btnDetailIn = new System.Windows.Forms.Button();
            this.xtlSelDetailItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcSelFieldDescDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTargetLocationDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSelFieldNameDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSheetNameDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpcbosheetNameDet = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlcBookMarksDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rbcbBookMarksDet = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlcOrderBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiSortOrder = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.xtlDetailItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcFieldDescDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldNameDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCharIdDet = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDefaultMap = new System.Windows.Forms.Label();
            this.cboDetailsMap = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.btnSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlHeaderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboSheetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboBookMarks)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcbosheetNameDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcbBookMarksDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSortOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDetailItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboModule);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cboSheetName);
            this.groupBox1.Controls.Add(this.btnView);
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cboModule
            // 
            this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModule.FormattingEnabled = true;
            this.cboModule.Items.AddRange(new object[] {
            resources.GetString("cboModule.Items"),
            resources.GetString("cboModule.Items1")});
            resources.ApplyResources(this.cboModule, "cboModule");
            this.cboModule.Name = "cboModule";
            this.cboModule.SelectedIndexChanged += new System.EventHandler(this.cboModule_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cboSheetName
            // 
            this.cboSheetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheetName.FormattingEnabled = true;
            resources.ApplyResources(this.cboSheetName, "cboSheetName");
            this.cboSheetName.Name = "cboSheetName";
            this.cboSheetName.SelectedIndexChanged += new System.EventHandler(this.cboSheetName_SelectedIndexChanged);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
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
            // btnSort
            // 
            this.btnSort.Controls.Add(this.btnHeaderOut);
            this.btnSort.Controls.Add(this.btnHeaderIn);
            this.btnSort.Controls.Add(this.xtlHeaderItems);
            this.btnSort.Controls.Add(this.xtlSelHeaderItems);
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.Name = "btnSort";
            this.btnSort.TabStop = false;
            // 
            // btnHeaderOut
            // 
            resources.ApplyResources(this.btnHeaderOut, "btnHeaderOut");
            this.btnHeaderOut.Name = "btnHeaderOut";
            this.btnHeaderOut.UseVisualStyleBackColor = true;
            this.btnHeaderOut.Click += new System.EventHandler(this.btnHeaderOut_Click);
            // 
            // btnHeaderIn
            // 
            resources.ApplyResources(this.btnHeaderIn, "btnHeaderIn");
            this.btnHeaderIn.Name = "btnHeaderIn";
            this.btnHeaderIn.UseVisualStyleBackColor = true;
            this.btnHeaderIn.Click += new System.EventHandler(this.btnHeaderIn_Click);
            // 
            // xtlHeaderItems
            // 
            this.xtlHeaderItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFieldDesc,
            this.tlcFieldName,
            this.tlcCharId});
            resources.ApplyResources(this.xtlHeaderItems, "xtlHeaderItems");
            this.xtlHeaderItems.Name = "xtlHeaderItems";
            this.xtlHeaderItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlHeaderItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlHeaderItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlHeaderItems.OptionsSelection.MultiSelect = true;
            this.xtlHeaderItems.ParentFieldName = "PARENT_ID";
            this.xtlHeaderItems.ToolTipController = this.toolTipController;
            // 
            // tlcFieldDesc
            // 
            resources.ApplyResources(this.tlcFieldDesc, "tlcFieldDesc");
            this.tlcFieldDesc.FieldName = "FIELD_DESC";
            this.tlcFieldDesc.Name = "tlcFieldDesc";
            this.tlcFieldDesc.OptionsColumn.AllowEdit = false;
            this.tlcFieldDesc.OptionsColumn.AllowMove = false;
            this.tlcFieldDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcFieldName
            // 
            resources.ApplyResources(this.tlcFieldName, "tlcFieldName");
            this.tlcFieldName.FieldName = "FIELD_NAME";
            this.tlcFieldName.Name = "tlcFieldName";
            // 
            // tlcCharId
            // 
            resources.ApplyResources(this.tlcCharId, "tlcCharId");
            this.tlcCharId.FieldName = "CHAR_ID";
            this.tlcCharId.Name = "tlcCharId";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // xtlSelHeaderItems
            // 
            this.xtlSelHeaderItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSelFieldDesc,
            this.tlcTargetLoc,
            this.tlcSelFieldName,
            this.tlcHeaderSheetName,
            this.tlcBookMarks});
            resources.ApplyResources(this.xtlSelHeaderItems, "xtlSelHeaderItems");
            this.xtlSelHeaderItems.Name = "xtlSelHeaderItems";
            this.xtlSelHeaderItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelHeaderItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelHeaderItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelHeaderItems.OptionsSelection.MultiSelect = true;
            this.xtlSelHeaderItems.OptionsView.ShowRoot = false;
            this.xtlSelHeaderItems.ParentFieldName = "";
            this.xtlSelHeaderItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpCboSheetName,
            this.rpCboBookMarks});
            this.xtlSelHeaderItems.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlSelHeaderItems_EditorKeyPress);
            // 
            // tlcSelFieldDesc
            // 
            resources.ApplyResources(this.tlcSelFieldDesc, "tlcSelFieldDesc");
            this.tlcSelFieldDesc.FieldName = "FIELD_DESC";
            this.tlcSelFieldDesc.Name = "tlcSelFieldDesc";
            this.tlcSelFieldDesc.OptionsColumn.AllowEdit = false;
            this.tlcSelFieldDesc.OptionsColumn.AllowMove = false;
            this.tlcSelFieldDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSelFieldDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTargetLoc
            // 
            resources.ApplyResources(this.tlcTargetLoc, "tlcTargetLoc");
            this.tlcTargetLoc.FieldName = "TARGET_LOCATION";
            this.tlcTargetLoc.Name = "tlcTargetLoc";
            this.tlcTargetLoc.OptionsColumn.AllowMove = false;
            this.tlcTargetLoc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTargetLoc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSelFieldName
            // 
            resources.ApplyResources(this.tlcSelFieldName, "tlcSelFieldName");
            this.tlcSelFieldName.FieldName = "FIELD_NAME";
            this.tlcSelFieldName.Name = "tlcSelFieldName";
            // 
            // tlcHeaderSheetName
            // 
            resources.ApplyResources(this.tlcHeaderSheetName, "tlcHeaderSheetName");
            this.tlcHeaderSheetName.ColumnEdit = this.rpCboSheetName;
            this.tlcHeaderSheetName.FieldName = "SHEET_NAME_XL";
            this.tlcHeaderSheetName.Name = "tlcHeaderSheetName";
            this.tlcHeaderSheetName.OptionsColumn.AllowMove = false;
            this.tlcHeaderSheetName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcHeaderSheetName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpCboSheetName
            // 
            resources.ApplyResources(this.rpCboSheetName, "rpCboSheetName");
            this.rpCboSheetName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpCboSheetName.Buttons"))))});
            this.rpCboSheetName.Name = "rpCboSheetName";
            this.rpCboSheetName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlcBookMarks
            // 
            resources.ApplyResources(this.tlcBookMarks, "tlcBookMarks");
            this.tlcBookMarks.ColumnEdit = this.rpCboBookMarks;
            this.tlcBookMarks.FieldName = "BOOKMARK_DOC";
            this.tlcBookMarks.Name = "tlcBookMarks";
            this.tlcBookMarks.OptionsColumn.AllowMove = false;
            this.tlcBookMarks.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcBookMarks.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpCboBookMarks
            // 
            resources.ApplyResources(this.rpCboBookMarks, "rpCboBookMarks");
            this.rpCboBookMarks.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpCboBookMarks.Buttons"))))});
            this.rpCboBookMarks.Name = "rpCboBookMarks";
            this.rpCboBookMarks.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.chkInsertNewRow);
            this.groupBox3.Controls.Add(this.btnDetailOut);
            this.groupBox3.Controls.Add(this.btnDetailIn);
            this.groupBox3.Controls.Add(this.xtlSelDetailItems);
            this.groupBox3.Controls.Add(this.xtlDetailItems);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            // xtlSelDetailItems
            // 
            this.xtlSelDetailItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSelFieldDescDet,
            this.tlcTargetLocationDet,
            this.tlcSelFieldNameDet,
            this.tlcSheetNameDet,
            this.tlcBookMarksDet,
            this.tlcOrderBy});
            this.xtlSelDetailItems.CustomizationFormBounds = new System.Drawing.Rectangle(411, 448, 208, 156);
            resources.ApplyResources(this.xtlSelDetailItems, "xtlSelDetailItems");
            this.xtlSelDetailItems.Name = "xtlSelDetailItems";
            this.xtlSelDetailItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelDetailItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelDetailItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelDetailItems.OptionsSelection.MultiSelect = true;
            this.xtlSelDetailItems.OptionsView.ShowRoot = false;
            this.xtlSelDetailItems.ParentFieldName = "";
            this.xtlSelDetailItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpcbosheetNameDet,
            this.rbcbBookMarksDet,
            this.rpiSortOrder});
            this.xtlSelDetailItems.EditorKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlSelDetailItems_EditorKeyPress);
            // 
            // tlcSelFieldDescDet
            // 
            resources.ApplyResources(this.tlcSelFieldDescDet, "tlcSelFieldDescDet");
            this.tlcSelFieldDescDet.FieldName = "FIELD_DESC";
            this.tlcSelFieldDescDet.Name = "tlcSelFieldDescDet";
            this.tlcSelFieldDescDet.OptionsColumn.AllowEdit = false;
            this.tlcSelFieldDescDet.OptionsColumn.AllowMove = false;
            this.tlcSelFieldDescDet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSelFieldDescDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTargetLocationDet
            // 
            resources.ApplyResources(this.tlcTargetLocationDet, "tlcTargetLocationDet");
            this.tlcTargetLocationDet.FieldName = "TARGET_LOCATION";
            this.tlcTargetLocationDet.Name = "tlcTargetLocationDet";
            this.tlcTargetLocationDet.OptionsColumn.AllowMove = false;
            this.tlcTargetLocationDet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTargetLocationDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSelFieldNameDet
            // 
            resources.ApplyResources(this.tlcSelFieldNameDet, "tlcSelFieldNameDet");
            this.tlcSelFieldNameDet.FieldName = "FIELD_NAME";
            this.tlcSelFieldNameDet.Name = "tlcSelFieldNameDet";
            // 
            // tlcSheetNameDet
            // 
            resources.ApplyResources(this.tlcSheetNameDet, "tlcSheetNameDet");
            this.tlcSheetNameDet.ColumnEdit = this.rpcbosheetNameDet;
            this.tlcSheetNameDet.FieldName = "SHEET_NAME_XL";
            this.tlcSheetNameDet.Name = "tlcSheetNameDet";
            this.tlcSheetNameDet.OptionsColumn.AllowMove = false;
            this.tlcSheetNameDet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSheetNameDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpcbosheetNameDet
            // 
            resources.ApplyResources(this.rpcbosheetNameDet, "rpcbosheetNameDet");
            this.rpcbosheetNameDet.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpcbosheetNameDet.Buttons"))))});
            this.rpcbosheetNameDet.Name = "rpcbosheetNameDet";
            this.rpcbosheetNameDet.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlcBookMarksDet
            // 
            resources.ApplyResources(this.tlcBookMarksDet, "tlcBookMarksDet");
            this.tlcBookMarksDet.ColumnEdit = this.rbcbBookMarksDet;
            this.tlcBookMarksDet.FieldName = "BOOKMARK_DOC";
            this.tlcBookMarksDet.Name = "tlcBookMarksDet";
            this.tlcBookMarksDet.OptionsColumn.AllowMove = false;
            this.tlcBookMarksDet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcBookMarksDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rbcbBookMarksDet
            // 
            resources.ApplyResources(this.rbcbBookMarksDet, "rbcbBookMarksDet");
            this.rbcbBookMarksDet.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rbcbBookMarksDet.Buttons"))))});
            this.rbcbBookMarksDet.Name = "rbcbBookMarksDet";
            this.rbcbBookMarksDet.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // tlcOrderBy
            // 
            resources.ApplyResources(this.tlcOrderBy, "tlcOrderBy");
            this.tlcOrderBy.ColumnEdit = this.rpiSortOrder;
            this.tlcOrderBy.FieldName = "SORT_ORDER";
            this.tlcOrderBy.Name = "tlcOrderBy";
            this.tlcOrderBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiSortOrder
            // 
            resources.ApplyResources(this.rpiSortOrder, "rpiSortOrder");
            this.rpiSortOrder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiSortOrder.MaxValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.rpiSortOrder.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rpiSortOrder.Name = "rpiSortOrder";
            // 
            // xtlDetailItems
            // 
            this.xtlDetailItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcFieldDescDet,
            this.tlcFieldNameDet,
            this.tlcCharIdDet});
            resources.ApplyResources(this.xtlDetailItems, "xtlDetailItems");
            this.xtlDetailItems.Name = "xtlDetailItems";
            this.xtlDetailItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlDetailItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlDetailItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDetailItems.OptionsSelection.MultiSelect = true;
            this.xtlDetailItems.ParentFieldName = "PARENT_ID";
            // 
            // tlcFieldDescDet
            // 
            resources.ApplyResources(this.tlcFieldDescDet, "tlcFieldDescDet");
            this.tlcFieldDescDet.FieldName = "FIELD_DESC";
            this.tlcFieldDescDet.Name = "tlcFieldDescDet";
            this.tlcFieldDescDet.OptionsColumn.AllowEdit = false;
            this.tlcFieldDescDet.OptionsColumn.AllowMove = false;
            this.tlcFieldDescDet.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFieldDescDet.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFieldNameDet
            // 
            resources.ApplyResources(this.tlcFieldNameDet, "tlcFieldNameDet");
            this.tlcFieldNameDet.FieldName = "FIELD_NAME";
            this.tlcFieldNameDet.Name = "tlcFieldNameDet";
            // 
            // tlcCharIdDet
            // 
            resources.ApplyResources(this.tlcCharIdDet, "tlcCharIdDet");
            this.tlcCharIdDet.FieldName = "CHAR_ID";
            this.tlcCharIdDet.Name = "tlcCharIdDet";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDefaultMap
            // 
            resources.ApplyResources(this.lblDefaultMap, "lblDefaultMap");
            this.lblDefaultMap.Name = "lblDefaultMap";
            // 
            // cboDetailsMap
            // 
            this.cboDetailsMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetailsMap.FormattingEnabled = true;
            this.cboDetailsMap.Items.AddRange(new object[] {
            resources.GetString("cboDetailsMap.Items"),
            resources.GetString("cboDetailsMap.Items1")});
            resources.ApplyResources(this.cboDetailsMap, "cboDetailsMap");
            this.cboDetailsMap.Name = "cboDetailsMap";
            this.cboDetailsMap.SelectedIndexChanged += new System.EventHandler(this.cboDetailsMap_SelectedIndexChanged);
            // 
            // frmTransTempMapping
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cboDetailsMap);
            this.Controls.Add(this.lblDefaultMap);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransTempMapping";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTransTempMapping_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.btnSort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlHeaderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboSheetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboBookMarks)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcbosheetNameDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbcbBookMarksDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSortOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDetailItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
