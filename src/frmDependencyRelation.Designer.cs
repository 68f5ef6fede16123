namespace Masters
{
    partial class frmDependencyRelation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDependencyRelation));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSource = new System.Windows.Forms.Button();
            this.grdDependencySource = new DevExpress.XtraGrid.GridControl();
            this.gvDependencySource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcClass_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharacterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDepSourceValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDEPCHARIDS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLovType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRelationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnTarget = new System.Windows.Forms.Button();
            this.gcDependencyTarget = new DevExpress.XtraGrid.GridControl();
            this.gvDependencyTarget = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLovID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRelation_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDependencyTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencyTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.54292F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.45708F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(896, 431);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(890, 366);
            this.splitContainer1.SplitterDistance = 453;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSource);
            this.groupBox1.Controls.Add(this.grdDependencySource);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 366);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dependency Source";
            // 
            // btnSource
            // 
            this.btnSource.Location = new System.Drawing.Point(402, 19);
            this.btnSource.Name = "btnSource";
            this.btnSource.Size = new System.Drawing.Size(37, 23);
            this.btnSource.TabIndex = 45;
            this.btnSource.Text = "...";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // grdDependencySource
            // 
            this.grdDependencySource.AllowDrop = true;
            this.grdDependencySource.Location = new System.Drawing.Point(3, 19);
            this.grdDependencySource.MainView = this.gvDependencySource;
            this.grdDependencySource.Name = "grdDependencySource";
            this.grdDependencySource.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiOperator,
            this.rpiGroup,
            this.rpiAppendBy});
            this.grdDependencySource.Size = new System.Drawing.Size(393, 341);
            this.grdDependencySource.TabIndex = 44;
            this.grdDependencySource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDependencySource,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvDependencySource
            // 
            this.gvDependencySource.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencySource.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvDependencySource.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvDependencySource.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvDependencySource.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencySource.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvDependencySource.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcClass_ID,
            this.gcCharacterName,
            this.gcDepSourceValue,
            this.gcCharID,
            this.gcDEPCHARIDS,
            this.gcDataType,
            this.gcLovType,
            this.gcRelationID});
            this.gvDependencySource.GridControl = this.grdDependencySource;
            this.gvDependencySource.GroupFormat = "  [#image]{1} {2}";
            this.gvDependencySource.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.gvDependencySource.Name = "gvDependencySource";
            this.gvDependencySource.OptionsCustomization.AllowColumnMoving = false;
            this.gvDependencySource.OptionsCustomization.AllowColumnResizing = false;
            this.gvDependencySource.OptionsCustomization.AllowFilter = false;
            this.gvDependencySource.OptionsCustomization.AllowSort = false;
            this.gvDependencySource.OptionsMenu.EnableColumnMenu = false;
            this.gvDependencySource.OptionsMenu.EnableFooterMenu = false;
            this.gvDependencySource.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDependencySource.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDependencySource.OptionsSelection.MultiSelect = true;
            this.gvDependencySource.OptionsView.ShowGroupPanel = false;
            this.gvDependencySource.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvDependencySource_SelectionChanged);
            // 
            // gcClass_ID
            // 
            this.gcClass_ID.Caption = "Class_ID";
            this.gcClass_ID.FieldName = "CLASS_ID";
            this.gcClass_ID.Name = "gcClass_ID";
            // 
            // gcCharacterName
            // 
            this.gcCharacterName.Caption = "Character Name";
            this.gcCharacterName.FieldName = "CHAR_NAME";
            this.gcCharacterName.Name = "gcCharacterName";
            this.gcCharacterName.OptionsColumn.AllowEdit = false;
            this.gcCharacterName.Visible = true;
            this.gcCharacterName.VisibleIndex = 0;
            this.gcCharacterName.Width = 182;
            // 
            // gcDepSourceValue
            // 
            this.gcDepSourceValue.Caption = "Value";
            this.gcDepSourceValue.FieldName = "VALUE";
            this.gcDepSourceValue.Name = "gcDepSourceValue";
            this.gcDepSourceValue.Visible = true;
            this.gcDepSourceValue.VisibleIndex = 1;
            this.gcDepSourceValue.Width = 173;
            // 
            // gcCharID
            // 
            this.gcCharID.Caption = "CharID";
            this.gcCharID.FieldName = "CHAR_ID";
            this.gcCharID.Name = "gcCharID";
            // 
            // gcDEPCHARIDS
            // 
            this.gcDEPCHARIDS.Caption = "Dep_Char_ID";
            this.gcDEPCHARIDS.FieldName = "DEP_CHAR_IDS";
            this.gcDEPCHARIDS.Name = "gcDEPCHARIDS";
            // 
            // gcDataType
            // 
            this.gcDataType.Caption = "Data Type";
            this.gcDataType.FieldName = "DATA_TYPE";
            this.gcDataType.Name = "gcDataType";
            // 
            // gcLovType
            // 
            this.gcLovType.Caption = "Lov Type";
            this.gcLovType.FieldName = "LOV_TYPE";
            this.gcLovType.Name = "gcLovType";
            // 
            // gcRelationID
            // 
            this.gcRelationID.Caption = "RelationID";
            this.gcRelationID.FieldName = "RELATION_ID";
            this.gcRelationID.Name = "gcRelationID";
            // 
            // rpiOperator
            // 
            this.rpiOperator.AutoHeight = false;
            this.rpiOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiOperator.DropDownRows = 10;
            this.rpiOperator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 10, -1)});
            this.rpiOperator.Name = "rpiOperator";
            // 
            // rpiGroup
            // 
            this.rpiGroup.AutoHeight = false;
            this.rpiGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.rpiGroup.Items.AddRange(new object[] {
            "",
            "("});
            this.rpiGroup.Name = "rpiGroup";
            // 
            // rpiAppendBy
            // 
            this.rpiAppendBy.AutoHeight = false;
            this.rpiAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiAppendBy.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.rpiAppendBy.Name = "rpiAppendBy";
            this.rpiAppendBy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdDependencySource;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdDependencySource;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdDependencySource;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdDependencySource;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdDependencySource;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdDependencySource;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdDependencySource;
            this.gridView23.Name = "gridView23";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnTarget);
            this.groupBox2.Controls.Add(this.gcDependencyTarget);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 366);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dependency Target";
            // 
            // btnTarget
            // 
            this.btnTarget.Location = new System.Drawing.Point(393, 19);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(37, 23);
            this.btnTarget.TabIndex = 46;
            this.btnTarget.Text = "...";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // gcDependencyTarget
            // 
            this.gcDependencyTarget.AllowDrop = true;
            this.gcDependencyTarget.Location = new System.Drawing.Point(11, 19);
            this.gcDependencyTarget.MainView = this.gvDependencyTarget;
            this.gcDependencyTarget.Name = "gcDependencyTarget";
            this.gcDependencyTarget.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2});
            this.gcDependencyTarget.Size = new System.Drawing.Size(376, 341);
            this.gcDependencyTarget.TabIndex = 45;
            this.gcDependencyTarget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDependencyTarget,
            this.gridView2,
            this.gridView3,
            this.gridView4,
            this.gridView5,
            this.gridView6,
            this.gridView7,
            this.gridView8});
            // 
            // gvDependencyTarget
            // 
            this.gvDependencyTarget.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencyTarget.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvDependencyTarget.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvDependencyTarget.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvDependencyTarget.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvDependencyTarget.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvDependencyTarget.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn7,
            this.gcLovID,
            this.gcRelation_ID});
            this.gvDependencyTarget.GridControl = this.gcDependencyTarget;
            this.gvDependencyTarget.GroupFormat = "  [#image]{1} {2}";
            this.gvDependencyTarget.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.gvDependencyTarget.Name = "gvDependencyTarget";
            this.gvDependencyTarget.OptionsCustomization.AllowColumnMoving = false;
            this.gvDependencyTarget.OptionsMenu.EnableColumnMenu = false;
            this.gvDependencyTarget.OptionsMenu.EnableFooterMenu = false;
            this.gvDependencyTarget.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDependencyTarget.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDependencyTarget.OptionsSelection.MultiSelect = true;
            this.gvDependencyTarget.OptionsView.ShowGroupPanel = false;
            this.gvDependencyTarget.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvDependencyTarget_CustomRowCellEdit);
            this.gvDependencyTarget.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvDependencyTarget_SelectionChanged);
            this.gvDependencyTarget.RowCellDefaultAlignment += new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(this.gvDependencyTarget_RowCellDefaultAlignment);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Class_ID";
            this.gridColumn1.FieldName = "CLASS_ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Character Name";
            this.gridColumn2.FieldName = "CHAR_NAME";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 182;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Value";
            this.gridColumn3.FieldName = "TARGET_VALUE";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 173;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CharID";
            this.gridColumn4.FieldName = "TARGET_CHAR_ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Data Type";
            this.gridColumn6.FieldName = "DATA_TYPE";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Lov Type";
            this.gridColumn7.FieldName = "LOV_TYPE";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gcLovID
            // 
            this.gcLovID.Caption = "LOV_ID";
            this.gcLovID.FieldName = "TARGET_LOV_ID";
            this.gcLovID.Name = "gcLovID";
            // 
            // gcRelation_ID
            // 
            this.gcRelation_ID.Caption = "Relation ID";
            this.gcRelation_ID.FieldName = "RELATION_ID";
            this.gcRelation_ID.Name = "gcRelation_ID";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.DropDownRows = 10;
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 10, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "",
            "("});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gcDependencyTarget;
            this.gridView2.Name = "gridView2";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gcDependencyTarget;
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gcDependencyTarget;
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gcDependencyTarget;
            this.gridView5.Name = "gridView5";
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gcDependencyTarget;
            this.gridView6.Name = "gridView6";
            // 
            // gridView7
            // 
            this.gridView7.GridControl = this.gcDependencyTarget;
            this.gridView7.Name = "gridView7";
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.gcDependencyTarget;
            this.gridView8.Name = "gridView8";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 375);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 53);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(646, 21);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(727, 21);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(808, 21);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDependencyRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 431);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDependencyRelation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dependency Relation Window";
            this.Load += new System.EventHandler(this.frmDependencyRelation_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDependencyTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencyTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdDependencySource;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDependencySource;
        private DevExpress.XtraGrid.Columns.GridColumn gcClass_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharacterName;
        private DevExpress.XtraGrid.Columns.GridColumn gcDepSourceValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiAppendBy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private System.Windows.Forms.Button btnSource;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDEPCHARIDS;
        private DevExpress.XtraGrid.Columns.GridColumn gcDataType;
        private DevExpress.XtraGrid.Columns.GridColumn gcLovType;
        private System.Windows.Forms.Button btnTarget;
        private DevExpress.XtraGrid.GridControl gcDependencyTarget;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDependencyTarget;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn gcRelationID;
        private DevExpress.XtraGrid.Columns.GridColumn gcLovID;
        private DevExpress.XtraGrid.Columns.GridColumn gcRelation_ID;
    }
}
