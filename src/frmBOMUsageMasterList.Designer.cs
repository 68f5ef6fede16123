namespace Masters
{
    partial class frmBOMUSageMasterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOMUSageMasterList));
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
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlBOMUsage = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUsageID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBOMUsage)).BeginInit();
            this.SuspendLayout();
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
            this.btnClose,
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
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlBOMUsage
            // 
            this.xtlBOMUsage.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc,
            this.tlcUsageID});
            resources.ApplyResources(this.xtlBOMUsage, "xtlBOMUsage");
            this.xtlBOMUsage.Name = "xtlBOMUsage";
            this.xtlBOMUsage.OptionsBehavior.Editable = false;
            this.xtlBOMUsage.OptionsMenu.EnableColumnMenu = false;
            this.xtlBOMUsage.OptionsMenu.EnableFooterMenu = false;
            this.xtlBOMUsage.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBOMUsage.OptionsView.ShowRoot = false;
            this.xtlBOMUsage.ParentFieldName = "";
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "BOM_USAGE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowEdit = false;
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "BOM_USAGE_DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowEdit = false;
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUsageID
            // 
            this.tlcUsageID.FieldName = "BOM_USAGE_ID";
            this.tlcUsageID.Name = "tlcUsageID";
            // 
            // frmBOMUSageMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlBOMUsage);
            this.Controls.Add(this.TSUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBOMUSageMasterList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmBOMUSageMasterList_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBOMUsage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.ToolStripButton btnClose;
        private DevExpress.XtraTreeList.TreeList xtlBOMUsage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUsageID;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
