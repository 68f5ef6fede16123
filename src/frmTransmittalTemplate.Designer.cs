namespace Masters
{
    partial class frmTransmittalTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransmittalTemplate));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlTransTemplate = new DevExpress.XtraTreeList.TreeList();
            this.tlcTemplateName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTemplateId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMODULE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiModule = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsmCreateFrom = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTransTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiModule)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCmbLookFor,
            this.tbtnSearch,
            this.toolStripSeparator1,
            this.tbtnClear,
            this.toolStripSeparator2,
            this.tbtnNew,
            this.toolStripSeparator3,
            this.tbtnEdit,
            this.toolStripSeparator4,
            this.tsmCreateFrom,
            this.tbtnRemove,
            this.toolStripSeparator5,
            this.tbtnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("tsbCmbLookFor.AutoCompleteCustomSource"),
            resources.GetString("tsbCmbLookFor.AutoCompleteCustomSource1")});
            this.tsbCmbLookFor.Items.AddRange(new object[] {
            resources.GetString("tsbCmbLookFor.Items"),
            resources.GetString("tsbCmbLookFor.Items1")});
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tbtnClose
            // 
            resources.ApplyResources(this.tbtnClose, "tbtnClose");
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlTransTemplate
            // 
            this.xtlTransTemplate.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcTemplateName,
            this.tlcTemplateId,
            this.tlcMODULE});
            resources.ApplyResources(this.xtlTransTemplate, "xtlTransTemplate");
            this.xtlTransTemplate.Name = "xtlTransTemplate";
            this.xtlTransTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlTransTemplate.OptionsView.ShowRoot = false;
            this.xtlTransTemplate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiModule});
            // 
            // tlcTemplateName
            // 
            resources.ApplyResources(this.tlcTemplateName, "tlcTemplateName");
            this.tlcTemplateName.FieldName = "TEMPLATE_NAME";
            this.tlcTemplateName.Name = "tlcTemplateName";
            this.tlcTemplateName.OptionsColumn.AllowEdit = false;
            this.tlcTemplateName.OptionsColumn.AllowMove = false;
            this.tlcTemplateName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcTemplateId
            // 
            resources.ApplyResources(this.tlcTemplateId, "tlcTemplateId");
            this.tlcTemplateId.FieldName = "TEMPLATE_ID";
            this.tlcTemplateId.Name = "tlcTemplateId";
            // 
            // tlcMODULE
            // 
            resources.ApplyResources(this.tlcMODULE, "tlcMODULE");
            this.tlcMODULE.ColumnEdit = this.rpiModule;
            this.tlcMODULE.FieldName = "OBJECT_TYPE";
            this.tlcMODULE.Name = "tlcMODULE";
            this.tlcMODULE.OptionsColumn.AllowEdit = false;
            this.tlcMODULE.OptionsColumn.AllowMove = false;
            this.tlcMODULE.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // rpiModule
            // 
            resources.ApplyResources(this.rpiModule, "rpiModule");
            this.rpiModule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiModule.Buttons"))))});
            this.rpiModule.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiModule.Items"), resources.GetObject("rpiModule.Items1"), ((int)(resources.GetObject("rpiModule.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiModule.Items3"), resources.GetObject("rpiModule.Items4"), ((int)(resources.GetObject("rpiModule.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiModule.Items6"), resources.GetObject("rpiModule.Items7"), ((int)(resources.GetObject("rpiModule.Items8"))))});
            this.rpiModule.Name = "rpiModule";
            // 
            // tbtnNew
            // 
            resources.ApplyResources(this.tbtnNew, "tbtnNew");
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            // 
            // tsmCreateFrom
            // 
            this.tsmCreateFrom.Image = global::Masters.Properties.Resources.New;
            resources.ApplyResources(this.tsmCreateFrom, "tsmCreateFrom");
            this.tsmCreateFrom.Name = "tsmCreateFrom";
            this.tsmCreateFrom.Click += new System.EventHandler(this.tsmCreateFrom_Click);
            // 
            // frmTransmittalTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlTransTemplate);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmTransmittalTemplate";
            this.Load += new System.EventHandler(this.frmTransmittalTemplate_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTransTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiModule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private Shared.Tools oTools;
        private WSecurity.Tools oSecurity = null;
        private System.Data.DataSet oDsView = null;
        private DevExpress.XtraTreeList.TreeList xtlTransTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateName;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton tbtnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbtnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbtnClose;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateId;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMODULE;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiModule;
        private System.Windows.Forms.ToolStripButton tbtnNew;
        private System.Windows.Forms.ToolStripButton tsmCreateFrom;
    }
}
