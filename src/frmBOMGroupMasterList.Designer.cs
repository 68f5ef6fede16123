namespace Masters
{
    partial class frmBOMGroupMasterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOMGroupMasterList));
            this.xtlBOMGroup = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUsageID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIsConfig = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiIsConfig = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBOMGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsConfig)).BeginInit();
            this.TSUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlBOMGroup
            // 
            this.xtlBOMGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc,
            this.tlcUsageID,
            this.tlcIsConfig});
            resources.ApplyResources(this.xtlBOMGroup, "xtlBOMGroup");
            this.xtlBOMGroup.Name = "xtlBOMGroup";
            this.xtlBOMGroup.OptionsBehavior.Editable = false;
            this.xtlBOMGroup.OptionsMenu.EnableColumnMenu = false;
            this.xtlBOMGroup.OptionsMenu.EnableFooterMenu = false;
            this.xtlBOMGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBOMGroup.OptionsView.ShowRoot = false;
            this.xtlBOMGroup.ParentFieldName = "";
            this.xtlBOMGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiIsConfig});
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "BOM_GROUP";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowEdit = false;
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "BOM_GROUP_DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowEdit = false;
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUsageID
            // 
            this.tlcUsageID.FieldName = "BOM_GROUP_ID";
            this.tlcUsageID.Name = "tlcUsageID";
            // 
            // tlcIsConfig
            // 
            resources.ApplyResources(this.tlcIsConfig, "tlcIsConfig");
            this.tlcIsConfig.ColumnEdit = this.rpiIsConfig;
            this.tlcIsConfig.FieldName = "IS_CONFIG";
            this.tlcIsConfig.Name = "tlcIsConfig";
            this.tlcIsConfig.OptionsColumn.AllowMove = false;
            this.tlcIsConfig.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcIsConfig.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiIsConfig
            // 
            resources.ApplyResources(this.rpiIsConfig, "rpiIsConfig");
            this.rpiIsConfig.Name = "rpiIsConfig";
            this.rpiIsConfig.ValueChecked = 1;
            this.rpiIsConfig.ValueUnchecked = 0;
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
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
            this.tsSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyDown);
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
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // frmBOMGroupMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlBOMGroup);
            this.Controls.Add(this.TSUsers);
            this.Name = "frmBOMGroupMasterList";
            this.Load += new System.EventHandler(this.frmBOMGroupMasterList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlBOMGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsConfig)).EndInit();
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Shared.Tools oTools;
        private WSecurity.Tools oSecurity;

        private System.Data.DataSet oDsBOMGroup = new System.Data.DataSet();

        private WBizLogics.CBom oCBOM = new WBizLogics.CBom();

        private DevExpress.XtraTreeList.TreeList xtlBOMGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUsageID;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsConfig;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIsConfig;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
