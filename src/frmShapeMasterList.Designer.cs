namespace Masters
{
    partial class frmShapeMasterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShapeMasterList));
            this.xtlShapeMasterList = new DevExpress.XtraTreeList.TreeList();
            this.tlcSHAPEID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSHAPE_DESC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSHAPE_CODE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlShapeMasterList)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlShapeMasterList
            // 
            this.xtlShapeMasterList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSHAPEID,
            this.tlcSHAPE_DESC,
            this.tlcSHAPE_CODE});
            resources.ApplyResources(this.xtlShapeMasterList, "xtlShapeMasterList");
            this.xtlShapeMasterList.Name = "xtlShapeMasterList";
            this.xtlShapeMasterList.OptionsBehavior.Editable = false;
            this.xtlShapeMasterList.OptionsMenu.EnableColumnMenu = false;
            this.xtlShapeMasterList.OptionsMenu.EnableFooterMenu = false;
            this.xtlShapeMasterList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlShapeMasterList.OptionsView.ShowFocusedFrame = false;
            this.xtlShapeMasterList.OptionsView.ShowRoot = false;
            // 
            // tlcSHAPEID
            // 
            resources.ApplyResources(this.tlcSHAPEID, "tlcSHAPEID");
            this.tlcSHAPEID.FieldName = "SHAPE_ID";
            this.tlcSHAPEID.Name = "tlcSHAPEID";
            this.tlcSHAPEID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSHAPEID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSHAPE_DESC
            // 
            resources.ApplyResources(this.tlcSHAPE_DESC, "tlcSHAPE_DESC");
            this.tlcSHAPE_DESC.FieldName = "SHAPE_DESC";
            this.tlcSHAPE_DESC.Name = "tlcSHAPE_DESC";
            this.tlcSHAPE_DESC.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSHAPE_DESC.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSHAPE_CODE
            // 
            resources.ApplyResources(this.tlcSHAPE_CODE, "tlcSHAPE_CODE");
            this.tlcSHAPE_CODE.FieldName = "SHAPE_CODE";
            this.tlcSHAPE_CODE.Name = "tlcSHAPE_CODE";
            this.tlcSHAPE_CODE.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSHAPE_CODE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.tbtnSearch,
            this.toolStripSeparator3,
            this.tbtnClear,
            this.toolStripSeparator4,
            this.tbtnNew,
            this.toolStripSeparator1,
            this.tbtnEdit,
            this.toolStripSeparator2,
            this.tbtnRemove,
            this.toolStripSeparator5,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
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
            this.tsSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyUp);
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
            // frmShapeMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlShapeMasterList);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShapeMasterList";
            this.Load += new System.EventHandler(this.frmShapeMasterList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlShapeMasterList)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
