namespace Masters
{
    partial class frmSubItemMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubItemMaster));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnSeries = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlSubItem = new DevExpress.XtraTreeList.TreeList();
            this.tlcSubItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSubItemVal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSubItem)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSeries,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbtnSeries
            // 
            resources.ApplyResources(this.tsbtnSeries, "tsbtnSeries");
            this.tsbtnSeries.Name = "tsbtnSeries";
            this.tsbtnSeries.Click += new System.EventHandler(this.tsbtnSeries_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlSubItem
            // 
            this.xtlSubItem.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSubItem,
            this.tlcSubItemVal});
            resources.ApplyResources(this.xtlSubItem, "xtlSubItem");
            this.xtlSubItem.Name = "xtlSubItem";
            this.xtlSubItem.OptionsMenu.EnableColumnMenu = false;
            this.xtlSubItem.OptionsMenu.EnableFooterMenu = false;
            this.xtlSubItem.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSubItem.OptionsView.ShowRoot = false;
            // 
            // tlcSubItem
            // 
            resources.ApplyResources(this.tlcSubItem, "tlcSubItem");
            this.tlcSubItem.FieldName = "SUB_ITEM";
            this.tlcSubItem.Name = "tlcSubItem";
            this.tlcSubItem.OptionsColumn.AllowEdit = false;
            this.tlcSubItem.OptionsColumn.AllowMove = false;
            this.tlcSubItem.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSubItem.OptionsColumn.AllowSort = false;
            this.tlcSubItem.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSubItemVal
            // 
            resources.ApplyResources(this.tlcSubItemVal, "tlcSubItemVal");
            this.tlcSubItemVal.FieldName = "VALUE";
            this.tlcSubItemVal.Name = "tlcSubItemVal";
            this.tlcSubItemVal.OptionsColumn.AllowEdit = false;
            this.tlcSubItemVal.OptionsColumn.AllowMove = false;
            this.tlcSubItemVal.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSubItemVal.OptionsColumn.AllowSort = false;
            this.tlcSubItemVal.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSubItemMaster
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlSubItem);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSubItemMaster";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSubItemMaster_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSubItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtnSeries;
        private DevExpress.XtraTreeList.TreeList xtlSubItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubItemVal;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
