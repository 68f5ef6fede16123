namespace Masters
{
    partial class frmChecklistMasterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecklistMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsDDNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmChklst = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChklstGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmChkPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLink = new System.Windows.Forms.ToolStripButton();
            this.tsOptions = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmGenerateTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImportfromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCLHM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCHKid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCheckList = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rimeText = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.rpiMemo1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCLHM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.tsRefresh,
            this.toolStripSeparator4,
            this.tsDDNew,
            this.btnProperties,
            this.btnRemove,
            this.toolStripSeparator5,
            this.tsbLink,
            this.tsOptions,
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
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            this.tsbCmbLookFor.Click += new System.EventHandler(this.tsbCmbLookFor_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsRefresh
            // 
            resources.ApplyResources(this.tsRefresh, "tsRefresh");
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsDDNew
            // 
            this.tsDDNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmChklst,
            this.tsmChklstGroup,
            this.tsmChkPoint});
            resources.ApplyResources(this.tsDDNew, "tsDDNew");
            this.tsDDNew.Name = "tsDDNew";
            // 
            // tsmChklst
            // 
            this.tsmChklst.Name = "tsmChklst";
            resources.ApplyResources(this.tsmChklst, "tsmChklst");
            this.tsmChklst.Click += new System.EventHandler(this.tsmChklst_Click);
            // 
            // tsmChklstGroup
            // 
            this.tsmChklstGroup.Name = "tsmChklstGroup";
            resources.ApplyResources(this.tsmChklstGroup, "tsmChklstGroup");
            this.tsmChklstGroup.Click += new System.EventHandler(this.tsmChklstGroup_Click);
            // 
            // tsmChkPoint
            // 
            this.tsmChkPoint.Name = "tsmChkPoint";
            resources.ApplyResources(this.tsmChkPoint, "tsmChkPoint");
            this.tsmChkPoint.Click += new System.EventHandler(this.tsmChkPoint_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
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
            // tsbLink
            // 
            resources.ApplyResources(this.tsbLink, "tsbLink");
            this.tsbLink.Name = "tsbLink";
            this.tsbLink.Click += new System.EventHandler(this.tsbLink_Click);
            // 
            // tsOptions
            // 
            this.tsOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGenerateTemplate,
            this.tsmImportfromExcel});
            resources.ApplyResources(this.tsOptions, "tsOptions");
            this.tsOptions.Name = "tsOptions";
            // 
            // tsmGenerateTemplate
            // 
            resources.ApplyResources(this.tsmGenerateTemplate, "tsmGenerateTemplate");
            this.tsmGenerateTemplate.Name = "tsmGenerateTemplate";
            this.tsmGenerateTemplate.Click += new System.EventHandler(this.tsmGenerateTemplate_Click);
            // 
            // tsmImportfromExcel
            // 
            resources.ApplyResources(this.tsmImportfromExcel, "tsmImportfromExcel");
            this.tsmImportfromExcel.Name = "tsmImportfromExcel";
            this.tsmImportfromExcel.Click += new System.EventHandler(this.tsmImportfromExcel_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlCLHM
            // 
            this.xtlCLHM.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("xtlCLHM.Appearance.FocusedCell.BackColor")));
            this.xtlCLHM.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlCLHM.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("xtlCLHM.Appearance.FocusedRow.BackColor")));
            this.xtlCLHM.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlCLHM.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("xtlCLHM.Appearance.SelectedRow.BackColor")));
            this.xtlCLHM.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("xtlCLHM.Appearance.SelectedRow.ForeColor")));
            this.xtlCLHM.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlCLHM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCHKid,
            this.tlcCheckList});
            resources.ApplyResources(this.xtlCLHM, "xtlCLHM");
            this.xtlCLHM.KeyFieldName = "";
            this.xtlCLHM.Name = "xtlCLHM";
            this.xtlCLHM.OptionsBehavior.Editable = false;
            this.xtlCLHM.OptionsBehavior.PopulateServiceColumns = true;
            this.xtlCLHM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCLHM.OptionsSelection.MultiSelect = true;
            this.xtlCLHM.OptionsView.AutoWidth = false;
            this.xtlCLHM.ParentFieldName = "";
            this.xtlCLHM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rimeText,
            this.rpiMemo,
            this.rpiMemo1});
            this.xtlCLHM.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.xtlCLHM_FocusedColumnChanged);
            // 
            // tlcCHKid
            // 
            resources.ApplyResources(this.tlcCHKid, "tlcCHKid");
            this.tlcCHKid.FieldName = "CHECKLIST_ID";
            this.tlcCHKid.Name = "tlcCHKid";
            this.tlcCHKid.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCHKid.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCheckList
            // 
            this.tlcCheckList.AppearanceCell.Options.UseTextOptions = true;
            this.tlcCheckList.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.tlcCheckList, "tlcCheckList");
            this.tlcCheckList.ColumnEdit = this.rpiMemo;
            this.tlcCheckList.FieldName = "ITEM_DESCRIPTION";
            this.tlcCheckList.Name = "tlcCheckList";
            this.tlcCheckList.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCheckList.OptionsColumn.ReadOnly = true;
            // 
            // rpiMemo
            // 
            resources.ApplyResources(this.rpiMemo, "rpiMemo");
            this.rpiMemo.Name = "rpiMemo";
            this.rpiMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rpiMemo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.rpiMemo.ShowIcon = false;
            // 
            // rimeText
            // 
            this.rimeText.Name = "rimeText";
            // 
            // rpiMemo1
            // 
            this.rpiMemo1.Name = "rpiMemo1";
            // 
            // frmChecklistMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlCLHM);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChecklistMasterList";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChecklistMasterList_FormClosing);
            this.Load += new System.EventHandler(this.frmChecklistMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCLHM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlCLHM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckList;
        private System.Windows.Forms.ToolStripDropDownButton tsOptions;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripDropDownButton tsDDNew;
        private System.Windows.Forms.ToolStripMenuItem tsmChklst;
        private System.Windows.Forms.ToolStripMenuItem tsmChklstGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmChkPoint;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rimeText;
        private System.Windows.Forms.ToolStripButton tsbLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiMemo;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit rpiMemo1;
        private System.Windows.Forms.ToolStripMenuItem tsmGenerateTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmImportfromExcel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCHKid;
    }
}
