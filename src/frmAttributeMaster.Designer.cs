namespace Masters
{
    partial class frmAttributeMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttributeMaster));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            tsLookForDataType = new System.Windows.Forms.ToolStripComboBox();
            tsLookFor = new System.Windows.Forms.ToolStripComboBox();
            tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbClear = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tbsViewLOV = new System.Windows.Forms.ToolStripButton();
            tsbEdit = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbClose = new System.Windows.Forms.ToolStripButton();
            tsbHelp = new System.Windows.Forms.ToolStripButton();
            xtlAttrDetails = new DevExpress.XtraTreeList.TreeList();
            tlcAttrId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAttrLabel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tlcAttrName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclDataType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclFieldSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclMandatory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            chkMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            tclLOV = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            IS_LOV = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            tclDecimalSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclDefaultValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclTableId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tclVisible = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            chkVisible = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtlAttrDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkMandatory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IS_LOV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkVisible).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, tsLookForDataType, tsLookFor, tsSearchcryteria, toolStripSeparator3, tsbtnSearch, toolStripSeparator1, tsbClear, toolStripSeparator4, tbsViewLOV, tsbEdit, toolStripSeparator2, tsbClose, tsbHelp });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(toolStripLabel1, "toolStripLabel1");
            // 
            // tsLookForDataType
            // 
            tsLookForDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tsLookForDataType.DropDownWidth = 120;
            tsLookForDataType.Items.AddRange(new object[] { resources.GetString("tsLookForDataType.Items"), resources.GetString("tsLookForDataType.Items1"), resources.GetString("tsLookForDataType.Items2"), resources.GetString("tsLookForDataType.Items3") });
            tsLookForDataType.Name = "tsLookForDataType";
            resources.ApplyResources(tsLookForDataType, "tsLookForDataType");
            // 
            // tsLookFor
            // 
            tsLookFor.Name = "tsLookFor";
            resources.ApplyResources(tsLookFor, "tsLookFor");
            // 
            // tsSearchcryteria
            // 
            tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(tsSearchcryteria, "tsSearchcryteria");
            tsSearchcryteria.SelectedIndexChanged += tsSearchcryteria_SelectedIndexChanged;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(tsbtnSearch, "tsbtnSearch");
            tsbtnSearch.Name = "tsbtnSearch";
            tsbtnSearch.Click += tsbtnSearch_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbClear
            // 
            resources.ApplyResources(tsbClear, "tsbClear");
            tsbClear.Name = "tsbClear";
            tsbClear.Click += tsbClear_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbsViewLOV
            // 
            resources.ApplyResources(tbsViewLOV, "tbsViewLOV");
            tbsViewLOV.MergeAction = System.Windows.Forms.MergeAction.Insert;
            tbsViewLOV.Name = "tbsViewLOV";
            tbsViewLOV.Click += tbsViewLOV_Click;
            // 
            // tsbEdit
            // 
            resources.ApplyResources(tsbEdit, "tsbEdit");
            tsbEdit.Name = "tsbEdit";
            tsbEdit.Click += tsbEdit_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbClose
            // 
            resources.ApplyResources(tsbClose, "tsbClose");
            tsbClose.Name = "tsbClose";
            // 
            // tsbHelp
            // 
            resources.ApplyResources(tsbHelp, "tsbHelp");
            tsbHelp.Name = "tsbHelp";
            tsbHelp.Click += tsbHelp_Click;
            // 
            // xtlAttrDetails
            // 
            xtlAttrDetails.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { tlcAttrId, tlcAttrLabel, tlcAttrName, tclDataType, tclFieldSize, tclMandatory, tclLOV, tclDecimalSize, tclDefaultValue, tclTableId, treeListColumn1, tclVisible });
            resources.ApplyResources(xtlAttrDetails, "xtlAttrDetails");
            xtlAttrDetails.Name = "xtlAttrDetails";
            xtlAttrDetails.OptionsBehavior.Editable = false;
            xtlAttrDetails.OptionsMenu.EnableColumnMenu = false;
            xtlAttrDetails.OptionsMenu.EnableFooterMenu = false;
            xtlAttrDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            xtlAttrDetails.OptionsView.AutoWidth = false;
            xtlAttrDetails.OptionsView.ShowFocusedFrame = false;
            xtlAttrDetails.OptionsView.ShowRoot = false;
            xtlAttrDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { IS_LOV, chkMandatory, chkVisible });
            xtlAttrDetails.TabStop = false;
            // 
            // tlcAttrId
            // 
            resources.ApplyResources(tlcAttrId, "tlcAttrId");
            tlcAttrId.FieldName = "ATTRIBUTE_ID";
            tlcAttrId.Name = "tlcAttrId";
            tlcAttrId.OptionsColumn.AllowMove = false;
            tlcAttrId.OptionsColumn.AllowMoveToCustomizationForm = false;
            tlcAttrId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAttrLabel
            // 
            resources.ApplyResources(tlcAttrLabel, "tlcAttrLabel");
            tlcAttrLabel.FieldName = "ATTRIBUTE_LABEL";
            tlcAttrLabel.Name = "tlcAttrLabel";
            tlcAttrLabel.OptionsColumn.AllowEdit = false;
            tlcAttrLabel.OptionsColumn.AllowMove = false;
            tlcAttrLabel.OptionsColumn.AllowMoveToCustomizationForm = false;
            tlcAttrLabel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAttrName
            // 
            resources.ApplyResources(tlcAttrName, "tlcAttrName");
            tlcAttrName.FieldName = "ATTRIBUTE_NAME";
            tlcAttrName.Name = "tlcAttrName";
            tlcAttrName.OptionsColumn.AllowMove = false;
            // 
            // tclDataType
            // 
            resources.ApplyResources(tclDataType, "tclDataType");
            tclDataType.FieldName = "FIELD_TYPE_NAME";
            tclDataType.Name = "tclDataType";
            tclDataType.OptionsColumn.AllowMove = false;
            tclDataType.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclDataType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tclFieldSize
            // 
            resources.ApplyResources(tclFieldSize, "tclFieldSize");
            tclFieldSize.FieldName = "FIELD_SIZE";
            tclFieldSize.Name = "tclFieldSize";
            tclFieldSize.OptionsColumn.AllowEdit = false;
            tclFieldSize.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclFieldSize.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tclMandatory
            // 
            resources.ApplyResources(tclMandatory, "tclMandatory");
            tclMandatory.ColumnEdit = chkMandatory;
            tclMandatory.FieldName = "MANDATORY";
            tclMandatory.Name = "tclMandatory";
            tclMandatory.OptionsColumn.AllowEdit = false;
            tclMandatory.OptionsColumn.AllowMove = false;
            tclMandatory.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclMandatory.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // chkMandatory
            // 
            resources.ApplyResources(chkMandatory, "chkMandatory");
            chkMandatory.Name = "chkMandatory";
            chkMandatory.ValueChecked = 1;
            chkMandatory.ValueUnchecked = 0;
            // 
            // tclLOV
            // 
            resources.ApplyResources(tclLOV, "tclLOV");
            tclLOV.ColumnEdit = IS_LOV;
            tclLOV.FieldName = "LOV_TYPE";
            tclLOV.Name = "tclLOV";
            tclLOV.OptionsColumn.AllowEdit = false;
            tclLOV.OptionsColumn.AllowMove = false;
            tclLOV.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclLOV.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // IS_LOV
            // 
            resources.ApplyResources(IS_LOV, "IS_LOV");
            IS_LOV.Name = "IS_LOV";
            IS_LOV.ValueChecked = 1;
            IS_LOV.ValueUnchecked = 0;
            // 
            // tclDecimalSize
            // 
            resources.ApplyResources(tclDecimalSize, "tclDecimalSize");
            tclDecimalSize.FieldName = "DECIMAL_SIZE";
            tclDecimalSize.Name = "tclDecimalSize";
            tclDecimalSize.OptionsColumn.AllowEdit = false;
            tclDecimalSize.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclDecimalSize.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tclDefaultValue
            // 
            resources.ApplyResources(tclDefaultValue, "tclDefaultValue");
            tclDefaultValue.FieldName = "DEFAULT_VALUE";
            tclDefaultValue.Name = "tclDefaultValue";
            tclDefaultValue.OptionsColumn.AllowEdit = false;
            tclDefaultValue.OptionsColumn.AllowMove = false;
            tclDefaultValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            tclDefaultValue.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tclTableId
            // 
            resources.ApplyResources(tclTableId, "tclTableId");
            tclTableId.FieldName = "TABLE_ID";
            tclTableId.Name = "tclTableId";
            tclTableId.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(treeListColumn1, "treeListColumn1");
            treeListColumn1.FieldName = "DATA_TYPE";
            treeListColumn1.Name = "treeListColumn1";
            // 
            // tclVisible
            // 
            resources.ApplyResources(tclVisible, "tclVisible");
            tclVisible.ColumnEdit = chkVisible;
            tclVisible.FieldName = "VISIBLE";
            tclVisible.Name = "tclVisible";
            tclVisible.OptionsColumn.AllowEdit = false;
            tclVisible.OptionsColumn.AllowMove = false;
            tclVisible.OptionsColumn.AllowSize = false;
            tclVisible.OptionsColumn.ReadOnly = true;
            // 
            // chkVisible
            // 
            resources.ApplyResources(chkVisible, "chkVisible");
            chkVisible.Name = "chkVisible";
            chkVisible.ValueChecked = 1;
            chkVisible.ValueUnchecked = 0;
            // 
            // frmAttributeMaster
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtlAttrDetails);
            Controls.Add(toolStrip1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAttributeMaster";
            ShowInTaskbar = false;
            Load += frmAttributeMaster_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)xtlAttrDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkMandatory).EndInit();
            ((System.ComponentModel.ISupportInitialize)IS_LOV).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkVisible).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsLookForDataType;
        private System.Windows.Forms.ToolStripComboBox tsLookFor;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbsViewLOV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.TreeList xtlAttrDetails;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAttrId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAttrLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAttrName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclDataType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclFieldSize;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkMandatory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclLOV;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit IS_LOV;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclDecimalSize;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclDefaultValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclTableId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclVisible;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkVisible;
    }
}
