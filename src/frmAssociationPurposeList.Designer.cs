namespace Masters
{
    partial class frmAssociationPurposeList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssociationPurposeList));
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlPurpose = new DevExpress.XtraTreeList.TreeList();
            this.tlcPurposeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPurpose = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPurpose)).BeginInit();
            this.SuspendLayout();
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.toolStripSeparator1,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.toolStripSeparator3,
            this.btnEdit,
            this.toolStripSeparator4,
            this.btnDelete,
            this.toolStripSeparator5,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlPurpose
            // 
            this.xtlPurpose.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPurposeID,
            this.tlcPurpose});
            resources.ApplyResources(this.xtlPurpose, "xtlPurpose");
            this.xtlPurpose.Name = "xtlPurpose";
            this.xtlPurpose.OptionsBehavior.Editable = false;
            this.xtlPurpose.OptionsMenu.EnableColumnMenu = false;
            this.xtlPurpose.OptionsMenu.EnableFooterMenu = false;
            this.xtlPurpose.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPurpose.OptionsView.ShowFocusedFrame = false;
            this.xtlPurpose.OptionsView.ShowRoot = false;
            // 
            // tlcPurposeID
            // 
            resources.ApplyResources(this.tlcPurposeID, "tlcPurposeID");
            this.tlcPurposeID.FieldName = "PURPOSE_ID";
            this.tlcPurposeID.Name = "tlcPurposeID";
            this.tlcPurposeID.OptionsColumn.AllowEdit = false;
            // 
            // tlcPurpose
            // 
            resources.ApplyResources(this.tlcPurpose, "tlcPurpose");
            this.tlcPurpose.FieldName = "ASSOC_PURPOSE";
            this.tlcPurpose.Name = "tlcPurpose";
            this.tlcPurpose.OptionsColumn.AllowEdit = false;
            this.tlcPurpose.OptionsColumn.AllowMove = false;
            this.tlcPurpose.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPurpose.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmAssociationPurposeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlPurpose);
            this.Controls.Add(this.TSUsers);
            this.MaximizeBox = false;
            this.Name = "frmAssociationPurposeList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAssociationPurposeList_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPurpose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlPurpose;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPurposeID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPurpose;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
