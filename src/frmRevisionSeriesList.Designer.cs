namespace Masters
{
    partial class frmRevisionSeriesList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRevisionSeriesList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnSeries = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.ttxtRStest = new System.Windows.Forms.ToolStripTextBox();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlRSM1 = new DevExpress.XtraTreeList.TreeList();
            this.xclRevId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclRevDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclUserMinor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryMinor = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtlcBOMSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiBOMSeries = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtlcDOCSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiDocSeries = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtlcProjectSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiProjectSeries = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRSM1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMinor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBOMSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiProjectSeries)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbLookFor,
            this.tbtnSearch,
            this.toolStripSeparator3,
            this.tbtnClear,
            this.toolStripSeparator6,
            this.tsbtnSeries,
            this.toolStripSeparator4,
            this.tbtnNew,
            this.toolStripSeparator1,
            this.tbtnEdit,
            this.toolStripSeparator2,
            this.tbtnRemove,
            this.tbtnClose,
            this.ttxtRStest,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tscbLookFor
            // 
            this.tscbLookFor.Name = "tscbLookFor";
            resources.ApplyResources(this.tscbLookFor, "tscbLookFor");
            this.tscbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyUP);
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsbtnSeries
            // 
            resources.ApplyResources(this.tsbtnSeries, "tsbtnSeries");
            this.tsbtnSeries.Name = "tsbtnSeries";
            this.tsbtnSeries.Click += new System.EventHandler(this.tsbtnSeries_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbtnNew
            // 
            resources.ApplyResources(this.tbtnNew, "tbtnNew");
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // tbtnClose
            // 
            resources.ApplyResources(this.tbtnClose, "tbtnClose");
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // ttxtRStest
            // 
            this.ttxtRStest.Name = "ttxtRStest";
            resources.ApplyResources(this.ttxtRStest, "ttxtRStest");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlRSM1
            // 
            this.xtlRSM1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.xclRevId,
            this.xclRevDesc,
            this.xclUserMinor,
            this.xtlcBOMSeries,
            this.xtlcDOCSeries,
            this.xtlcProjectSeries});
            resources.ApplyResources(this.xtlRSM1, "xtlRSM1");
            this.xtlRSM1.Name = "xtlRSM1";
            this.xtlRSM1.OptionsBehavior.Editable = false;
            this.xtlRSM1.OptionsMenu.EnableColumnMenu = false;
            this.xtlRSM1.OptionsMenu.EnableFooterMenu = false;
            this.xtlRSM1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlRSM1.OptionsView.AutoWidth = false;
            this.xtlRSM1.OptionsView.ShowFocusedFrame = false;
            this.xtlRSM1.OptionsView.ShowRoot = false;
            this.xtlRSM1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryMinor,
            this.rpiBOMSeries,
            this.rpiDocSeries,
            this.rpiProjectSeries});
            // 
            // xclRevId
            // 
            resources.ApplyResources(this.xclRevId, "xclRevId");
            this.xclRevId.FieldName = "REV_SERIES_ID";
            this.xclRevId.Name = "xclRevId";
            this.xclRevId.OptionsColumn.AllowEdit = false;
            this.xclRevId.OptionsColumn.AllowFocus = false;
            this.xclRevId.OptionsColumn.AllowMove = false;
            this.xclRevId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclRevId.OptionsColumn.ReadOnly = true;
            this.xclRevId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclRevDesc
            // 
            resources.ApplyResources(this.xclRevDesc, "xclRevDesc");
            this.xclRevDesc.FieldName = "DESCR";
            this.xclRevDesc.Name = "xclRevDesc";
            this.xclRevDesc.OptionsColumn.AllowEdit = false;
            this.xclRevDesc.OptionsColumn.AllowFocus = false;
            this.xclRevDesc.OptionsColumn.AllowMove = false;
            this.xclRevDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclRevDesc.OptionsColumn.ReadOnly = true;
            this.xclRevDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclUserMinor
            // 
            resources.ApplyResources(this.xclUserMinor, "xclUserMinor");
            this.xclUserMinor.ColumnEdit = this.repositoryMinor;
            this.xclUserMinor.FieldName = "USE_MINOR";
            this.xclUserMinor.Name = "xclUserMinor";
            this.xclUserMinor.OptionsColumn.AllowEdit = false;
            this.xclUserMinor.OptionsColumn.AllowFocus = false;
            this.xclUserMinor.OptionsColumn.AllowMove = false;
            this.xclUserMinor.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclUserMinor.OptionsColumn.ReadOnly = true;
            this.xclUserMinor.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryMinor
            // 
            resources.ApplyResources(this.repositoryMinor, "repositoryMinor");
            this.repositoryMinor.Name = "repositoryMinor";
            this.repositoryMinor.ValueChecked = 1;
            this.repositoryMinor.ValueUnchecked = 0;
            // 
            // xtlcBOMSeries
            // 
            resources.ApplyResources(this.xtlcBOMSeries, "xtlcBOMSeries");
            this.xtlcBOMSeries.ColumnEdit = this.rpiBOMSeries;
            this.xtlcBOMSeries.FieldName = "IS_BOM_SERIES";
            this.xtlcBOMSeries.Name = "xtlcBOMSeries";
            this.xtlcBOMSeries.OptionsColumn.AllowEdit = false;
            this.xtlcBOMSeries.OptionsColumn.AllowFocus = false;
            this.xtlcBOMSeries.OptionsColumn.AllowMove = false;
            this.xtlcBOMSeries.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xtlcBOMSeries.OptionsColumn.ReadOnly = true;
            this.xtlcBOMSeries.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiBOMSeries
            // 
            resources.ApplyResources(this.rpiBOMSeries, "rpiBOMSeries");
            this.rpiBOMSeries.Name = "rpiBOMSeries";
            this.rpiBOMSeries.ValueChecked = 1;
            this.rpiBOMSeries.ValueUnchecked = 0;
            // 
            // xtlcDOCSeries
            // 
            resources.ApplyResources(this.xtlcDOCSeries, "xtlcDOCSeries");
            this.xtlcDOCSeries.ColumnEdit = this.rpiDocSeries;
            this.xtlcDOCSeries.FieldName = "IS_DOC_SERIES";
            this.xtlcDOCSeries.Name = "xtlcDOCSeries";
            this.xtlcDOCSeries.OptionsColumn.AllowEdit = false;
            this.xtlcDOCSeries.OptionsColumn.AllowFocus = false;
            this.xtlcDOCSeries.OptionsColumn.AllowMove = false;
            this.xtlcDOCSeries.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xtlcDOCSeries.OptionsColumn.ReadOnly = true;
            this.xtlcDOCSeries.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiDocSeries
            // 
            resources.ApplyResources(this.rpiDocSeries, "rpiDocSeries");
            this.rpiDocSeries.Name = "rpiDocSeries";
            this.rpiDocSeries.ValueChecked = 1;
            this.rpiDocSeries.ValueUnchecked = 0;
            // 
            // xtlcProjectSeries
            // 
            resources.ApplyResources(this.xtlcProjectSeries, "xtlcProjectSeries");
            this.xtlcProjectSeries.ColumnEdit = this.rpiProjectSeries;
            this.xtlcProjectSeries.FieldName = "IS_PROJECT_SERIES";
            this.xtlcProjectSeries.Name = "xtlcProjectSeries";
            this.xtlcProjectSeries.OptionsColumn.AllowEdit = false;
            this.xtlcProjectSeries.OptionsColumn.AllowFocus = false;
            this.xtlcProjectSeries.OptionsColumn.AllowMove = false;
            this.xtlcProjectSeries.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xtlcProjectSeries.OptionsColumn.ReadOnly = true;
            this.xtlcProjectSeries.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiProjectSeries
            // 
            resources.ApplyResources(this.rpiProjectSeries, "rpiProjectSeries");
            this.rpiProjectSeries.Name = "rpiProjectSeries";
            this.rpiProjectSeries.ValueChecked = 1;
            this.rpiProjectSeries.ValueUnchecked = 0;
            // 
            // frmRevisionSeriesList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlRSM1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmRevisionSeriesList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmRevisionSeriesList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRSM1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryMinor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBOMSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiProjectSeries)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox ttxtRStest;
        private System.Windows.Forms.ToolStripButton tbtnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbtnNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbtnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnClear;
        private System.Windows.Forms.ToolStripButton tbtnClose;
        private DevExpress.XtraTreeList.TreeList xtlRSM1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclRevId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclRevDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclUserMinor;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryMinor;
        private System.Windows.Forms.ToolStripButton tsbtnSeries;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripComboBox tscbLookFor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xtlcBOMSeries;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xtlcDOCSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiBOMSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiDocSeries;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xtlcProjectSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiProjectSeries;
    }
}
