namespace Masters
{
    partial class frmActivityList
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivityList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbSearchIn = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.tsbSetActDesc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTimeLogLimits = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlAct = new DevExpress.XtraTreeList.TreeList();
            this.tlSelect = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpichkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlActivityCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcActivity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcActivityID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.toolStripLabel1,
            this.tsbSearchIn,
            this.btnSearch,
            this.toolStripSeparator1,
            this.tsbClear,
            this.toolStripSeparator5,
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnProperties,
            this.tsbSetActDesc,
            this.toolStripSeparator3,
            this.tsbTimeLogLimits,
            this.btnRemove,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // s
            // 
            this.s.Name = "s";
            resources.ApplyResources(this.s, "s");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsbSearchIn
            // 
            this.tsbSearchIn.Items.AddRange(new object[] {
            resources.GetString("tsbSearchIn.Items"),
            resources.GetString("tsbSearchIn.Items1")});
            this.tsbSearchIn.Name = "tsbSearchIn";
            resources.ApplyResources(this.tsbSearchIn, "tsbSearchIn");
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // tsbSetActDesc
            // 
            resources.ApplyResources(this.tsbSetActDesc, "tsbSetActDesc");
            this.tsbSetActDesc.Name = "tsbSetActDesc";
            this.tsbSetActDesc.Click += new System.EventHandler(this.tsbSetActDesc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbTimeLogLimits
            // 
            resources.ApplyResources(this.tsbTimeLogLimits, "tsbTimeLogLimits");
            this.tsbTimeLogLimits.Name = "tsbTimeLogLimits";
            this.tsbTimeLogLimits.Click += new System.EventHandler(this.tsbTimeLogLimits_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlAct
            // 
            resources.ApplyResources(this.xtlAct, "xtlAct");
            this.xtlAct.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlSelect,
            this.tlActivityCode,
            this.tlcActivity,
            this.tlcActivityID});
            this.xtlAct.Name = "xtlAct";
            this.xtlAct.OptionsMenu.EnableColumnMenu = false;
            this.xtlAct.OptionsMenu.EnableFooterMenu = false;
            this.xtlAct.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAct.OptionsView.ShowFocusedFrame = false;
            this.xtlAct.OptionsView.ShowRoot = false;
            this.xtlAct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpichkSelect});
            this.xtlAct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlAct_MouseDoubleClick);
            // 
            // tlSelect
            // 
            resources.ApplyResources(this.tlSelect, "tlSelect");
            this.tlSelect.ColumnEdit = this.rpichkSelect;
            this.tlSelect.FieldName = "SELECTS";
            this.tlSelect.Name = "tlSelect";
            this.tlSelect.OptionsColumn.AllowMove = false;
            this.tlSelect.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlSelect.OptionsColumn.AllowSize = false;
            this.tlSelect.OptionsColumn.AllowSort = false;
            this.tlSelect.OptionsColumn.FixedWidth = true;
            this.tlSelect.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpichkSelect
            // 
            resources.ApplyResources(this.rpichkSelect, "rpichkSelect");
            this.rpichkSelect.Name = "rpichkSelect";
            this.rpichkSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rpichkSelect.ValueChecked = 1;
            this.rpichkSelect.ValueUnchecked = 0;
            this.rpichkSelect.CheckStateChanged += new System.EventHandler(this.rpichkSelect_CheckStateChanged);
            // 
            // tlActivityCode
            // 
            resources.ApplyResources(this.tlActivityCode, "tlActivityCode");
            this.tlActivityCode.FieldName = "CODE";
            this.tlActivityCode.Name = "tlActivityCode";
            this.tlActivityCode.OptionsColumn.AllowEdit = false;
            this.tlActivityCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlActivityCode.OptionsColumn.ReadOnly = true;
            this.tlActivityCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcActivity
            // 
            resources.ApplyResources(this.tlcActivity, "tlcActivity");
            this.tlcActivity.FieldName = "DESCR";
            this.tlcActivity.Name = "tlcActivity";
            this.tlcActivity.OptionsColumn.AllowEdit = false;
            this.tlcActivity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcActivity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcActivityID
            // 
            resources.ApplyResources(this.tlcActivityID, "tlcActivityID");
            this.tlcActivityID.FieldName = "ACTIVITY_ID";
            this.tlcActivityID.Name = "tlcActivityID";
            this.tlcActivityID.OptionsColumn.AllowEdit = false;
            this.tlcActivityID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcActivityID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmActivityList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlAct);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivityList";
            this.Load += new System.EventHandler(this.frmActivityList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel s;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlAct;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActivityID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActivity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripButton tsbSetActDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpichkSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlActivityCode;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbSearchIn;
        private System.Windows.Forms.ToolStripButton tsbTimeLogLimits;
    }
}
