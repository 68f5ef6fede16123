namespace Masters
{
    partial class frmCheckListAddPropertiesforRules
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckListAddPropertiesforRules));
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdProperty = new DevExpress.XtraGrid.GridControl();
            this.gvProperty = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPropery = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpPropertyType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsCustom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFieldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEDITOR_TYPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELD_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTABLE_ALIAS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpObjectType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpPropertyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdProperty;
            this.gridView23.Name = "gridView23";
            // 
            // grdProperty
            // 
            this.grdProperty.AllowDrop = true;
            this.grdProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProperty.Location = new System.Drawing.Point(0, 0);
            this.grdProperty.MainView = this.gvProperty;
            this.grdProperty.Name = "grdProperty";
            this.grdProperty.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiAppendBy,
            this.repositoryItemComboBox1,
            this.rpiOperator,
            this.rpObjectType,
            this.rpPropertyType});
            this.grdProperty.Size = new System.Drawing.Size(603, 412);
            this.grdProperty.TabIndex = 44;
            this.grdProperty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProperty,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvProperty
            // 
            this.gvProperty.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvProperty.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvProperty.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvProperty.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvProperty.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvProperty.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvProperty.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPropery,
            this.gcPropertyGroup,
            this.gcFieldName,
            this.gcIsCustom,
            this.gcFieldType,
            this.gcEDITOR_TYPE,
            this.gcFIELD_ID,
            this.gcTABLE_ALIAS,
            this.gcObject});
            this.gvProperty.GridControl = this.grdProperty;
            this.gvProperty.GroupCount = 1;
            this.gvProperty.GroupFormat = "  [#image]{1} {2}";
            this.gvProperty.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "")});
            this.gvProperty.Name = "gvProperty";
            this.gvProperty.OptionsBehavior.Editable = false;
            this.gvProperty.OptionsCustomization.AllowColumnMoving = false;
            this.gvProperty.OptionsMenu.EnableColumnMenu = false;
            this.gvProperty.OptionsMenu.EnableFooterMenu = false;
            this.gvProperty.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvProperty.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvProperty.OptionsSelection.MultiSelect = true;
            this.gvProperty.OptionsView.ShowAutoFilterRow = true;
            this.gvProperty.OptionsView.ShowGroupPanel = false;
            this.gvProperty.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObject, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvProperty.DoubleClick += new System.EventHandler(this.gvProperty_DoubleClick);
            // 
            // gcPropery
            // 
            this.gcPropery.Caption = "Property";
            this.gcPropery.FieldName = "DESCRIPTION";
            this.gcPropery.Name = "gcPropery";
            this.gcPropery.OptionsColumn.AllowMove = false;
            this.gcPropery.Visible = true;
            this.gcPropery.VisibleIndex = 0;
            this.gcPropery.Width = 303;
            // 
            // gcPropertyGroup
            // 
            this.gcPropertyGroup.Caption = "Property Type";
            this.gcPropertyGroup.ColumnEdit = this.rpPropertyType;
            this.gcPropertyGroup.FieldName = "PROPERTY_TYPE";
            this.gcPropertyGroup.Name = "gcPropertyGroup";
            this.gcPropertyGroup.OptionsColumn.AllowMove = false;
            this.gcPropertyGroup.Visible = true;
            this.gcPropertyGroup.VisibleIndex = 1;
            this.gcPropertyGroup.Width = 258;
            // 
            // rpPropertyType
            // 
            this.rpPropertyType.AutoHeight = false;
            this.rpPropertyType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpPropertyType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Wrench Property", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Custom Property", 2, -1)});
            this.rpPropertyType.Name = "rpPropertyType";
            // 
            // gcFieldName
            // 
            this.gcFieldName.Caption = "Field Name";
            this.gcFieldName.FieldName = "FIELD_NAME";
            this.gcFieldName.Name = "gcFieldName";
            this.gcFieldName.OptionsColumn.ShowInCustomizationForm = false;
            this.gcFieldName.Width = 106;
            // 
            // gcIsCustom
            // 
            this.gcIsCustom.Caption = "Is Custom";
            this.gcIsCustom.FieldName = "IS_CUSTOM";
            this.gcIsCustom.Name = "gcIsCustom";
            this.gcIsCustom.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFieldType
            // 
            this.gcFieldType.Caption = "Field type";
            this.gcFieldType.FieldName = "FIELD_TYPE";
            this.gcFieldType.Name = "gcFieldType";
            this.gcFieldType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcEDITOR_TYPE
            // 
            this.gcEDITOR_TYPE.Caption = "EDITOR_TYPE";
            this.gcEDITOR_TYPE.FieldName = "EDITOR_TYPE";
            this.gcEDITOR_TYPE.Name = "gcEDITOR_TYPE";
            this.gcEDITOR_TYPE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFIELD_ID
            // 
            this.gcFIELD_ID.Caption = "FIELD_ID";
            this.gcFIELD_ID.Name = "gcFIELD_ID";
            this.gcFIELD_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcTABLE_ALIAS
            // 
            this.gcTABLE_ALIAS.Caption = "TABLE_ALIAS";
            this.gcTABLE_ALIAS.FieldName = "TABLE_ALIAS";
            this.gcTABLE_ALIAS.Name = "gcTABLE_ALIAS";
            this.gcTABLE_ALIAS.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcObject
            // 
            this.gcObject.Caption = "Object";
            this.gcObject.ColumnEdit = this.rpObjectType;
            this.gcObject.FieldName = "OBJECT_TYPE";
            this.gcObject.Name = "gcObject";
            this.gcObject.Visible = true;
            this.gcObject.VisibleIndex = 1;
            // 
            // rpObjectType
            // 
            this.rpObjectType.AutoHeight = false;
            this.rpObjectType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpObjectType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Document", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Task", 1, -1)});
            this.rpObjectType.Name = "rpObjectType";
            // 
            // rpiAppendBy
            // 
            this.rpiAppendBy.AutoHeight = false;
            this.rpiAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiAppendBy.Items.AddRange(new object[] {
            " AND ",
            " OR "});
            this.rpiAppendBy.Name = "rpiAppendBy";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // rpiOperator
            // 
            this.rpiOperator.AutoHeight = false;
            this.rpiOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiOperator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is greater than", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is greater than or equal to", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is less than", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is less than or equal to", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 10, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is like", "11", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is not like", "12", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is blank", "13", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is not blank", "14", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is any of", "15", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is none of", "16", -1)});
            this.rpiOperator.Name = "rpiOperator";
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdProperty;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdProperty;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdProperty;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdProperty;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdProperty;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdProperty;
            this.gridView22.Name = "gridView22";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(480, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(378, 16);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(96, 24);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "&Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 412);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 52);
            this.panel1.TabIndex = 43;
            // 
            // frmCheckListAddPropertiesforRules
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 464);
            this.Controls.Add(this.grdProperty);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckListAddPropertiesforRules";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Properties";
            this.Load += new System.EventHandler(this.frmCheckListAddPropertiesforRules_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpPropertyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
