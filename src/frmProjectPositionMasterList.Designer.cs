namespace Masters
{
    public partial class frmProjectPositionMasterList:System.Windows.Forms.Form
    {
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
        private DevExpress.XtraTreeList.TreeList xtlProjectPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionName;
        private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCost;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectPositionMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlProjectPosition = new DevExpress.XtraTreeList.TreeList();
            this.tlcPositionCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPositionName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCost = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsbClear,
            this.btnAdd,
            this.toolStripSeparator4,
            this.btnProperties,
            this.toolStripSeparator3,
            this.btnRemove,
            this.toolStripSeparator5,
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
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("tsbCmbStatus.AutoCompleteCustomSource"),
            resources.GetString("tsbCmbStatus.AutoCompleteCustomSource1")});
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
            this.tsbCmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbStatus_KeyDown);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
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
            // xtlProjectPosition
            // 
            this.xtlProjectPosition.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionCode,
            this.tlcPositionName,
            this.tlcCost});
            resources.ApplyResources(this.xtlProjectPosition, "xtlProjectPosition");
            this.xtlProjectPosition.Name = "xtlProjectPosition";
            this.xtlProjectPosition.OptionsBehavior.Editable = false;
            this.xtlProjectPosition.OptionsMenu.EnableColumnMenu = false;
            this.xtlProjectPosition.OptionsMenu.EnableFooterMenu = false;
            this.xtlProjectPosition.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlProjectPosition.OptionsView.AutoWidth = false;
            this.xtlProjectPosition.OptionsView.ShowFocusedFrame = false;
            this.xtlProjectPosition.OptionsView.ShowRoot = false;
            this.xtlProjectPosition.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlProjectPosition_FocusedNodeChanged);
            this.xtlProjectPosition.SelectionChanged += new System.EventHandler(this.xtlProjectPosition_SelectionChanged);
            // 
            // tlcPositionCode
            // 
            resources.ApplyResources(this.tlcPositionCode, "tlcPositionCode");
            this.tlcPositionCode.FieldName = "POSITION_CODE";
            this.tlcPositionCode.Name = "tlcPositionCode";
            this.tlcPositionCode.OptionsColumn.AllowEdit = false;
            this.tlcPositionCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPositionCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPositionName
            // 
            resources.ApplyResources(this.tlcPositionName, "tlcPositionName");
            this.tlcPositionName.FieldName = "POSITION_NAME";
            this.tlcPositionName.Name = "tlcPositionName";
            this.tlcPositionName.OptionsColumn.AllowEdit = false;
            this.tlcPositionName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPositionName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCost
            // 
            resources.ApplyResources(this.tlcCost, "tlcCost");
            this.tlcCost.FieldName = "COST_PER_HR";
            this.tlcCost.Name = "tlcCost";
            this.tlcCost.OptionsColumn.AllowEdit = false;
            this.tlcCost.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCost.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmProjectPositionMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlProjectPosition);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmProjectPositionMasterList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmProjectPositionMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
