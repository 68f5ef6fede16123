namespace Masters
{
    partial class frmCheckItemsList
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckItemsList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGenerateTemplate = new System.Windows.Forms.ToolStripButton();
            this.tsbImportfromExcel = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbhelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCheckListItems = new DevExpress.XtraTreeList.TreeList();
            this.tlcCheckList = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rimeChkPoints = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.tlcCHKL_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcWeightage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRecurringType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grdCheckpoints = new DevExpress.XtraGrid.GridControl();
            this.gvCheckPoints = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCheckpoint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rimeChkpnt = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gcRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiMemo = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.gcCheckPointID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCheckListItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeChkPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckpoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeChkpnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsRefresh,
            this.btnAdd,
            this.btnProperties,
            this.toolStripSeparator5,
            this.tsbGenerateTemplate,
            this.tsbImportfromExcel,
            this.btnRemove,
            this.btnClose,
            this.tsbhelp});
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
            // 
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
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
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbGenerateTemplate
            // 
            resources.ApplyResources(this.tsbGenerateTemplate, "tsbGenerateTemplate");
            this.tsbGenerateTemplate.Name = "tsbGenerateTemplate";
            this.tsbGenerateTemplate.Click += new System.EventHandler(this.tsbGenerateTemplate_Click);
            // 
            // tsbImportfromExcel
            // 
            resources.ApplyResources(this.tsbImportfromExcel, "tsbImportfromExcel");
            this.tsbImportfromExcel.Name = "tsbImportfromExcel";
            this.tsbImportfromExcel.Click += new System.EventHandler(this.tsbImportfromExcel_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbhelp
            // 
            resources.ApplyResources(this.tsbhelp, "tsbhelp");
            this.tsbhelp.Name = "tsbhelp";
            this.tsbhelp.Click += new System.EventHandler(this.tsbhelp_Click);
            // 
            // xtlCheckListItems
            // 
            this.xtlCheckListItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCheckList,
            this.tlcCHKL_ID,
            this.tlcWeightage,
            this.tlcRecurringType});
            resources.ApplyResources(this.xtlCheckListItems, "xtlCheckListItems");
            this.xtlCheckListItems.Name = "xtlCheckListItems";
            this.xtlCheckListItems.OptionsBehavior.Editable = false;
            this.xtlCheckListItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlCheckListItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlCheckListItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCheckListItems.OptionsSelection.MultiSelect = true;
            this.xtlCheckListItems.OptionsView.ShowFocusedFrame = false;
            this.xtlCheckListItems.OptionsView.ShowRoot = false;
            this.xtlCheckListItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rimeChkPoints});
            // 
            // tlcCheckList
            // 
            resources.ApplyResources(this.tlcCheckList, "tlcCheckList");
            this.tlcCheckList.ColumnEdit = this.rimeChkPoints;
            this.tlcCheckList.FieldName = "DESCR";
            this.tlcCheckList.Name = "tlcCheckList";
            this.tlcCheckList.OptionsColumn.AllowEdit = false;
            this.tlcCheckList.OptionsColumn.AllowMove = false;
            this.tlcCheckList.OptionsColumn.ReadOnly = true;
            // 
            // rimeChkPoints
            // 
            this.rimeChkPoints.Name = "rimeChkPoints";
            // 
            // tlcCHKL_ID
            // 
            resources.ApplyResources(this.tlcCHKL_ID, "tlcCHKL_ID");
            this.tlcCHKL_ID.FieldName = "CHK_ID";
            this.tlcCHKL_ID.Name = "tlcCHKL_ID";
            this.tlcCHKL_ID.OptionsColumn.AllowMove = false;
            // 
            // tlcWeightage
            // 
            resources.ApplyResources(this.tlcWeightage, "tlcWeightage");
            this.tlcWeightage.FieldName = "WEIGHTAGE";
            this.tlcWeightage.Name = "tlcWeightage";
            this.tlcWeightage.OptionsColumn.AllowEdit = false;
            this.tlcWeightage.OptionsColumn.AllowMove = false;
            this.tlcWeightage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcWeightage.OptionsColumn.ReadOnly = true;
            // 
            // tlcRecurringType
            // 
            resources.ApplyResources(this.tlcRecurringType, "tlcRecurringType");
            this.tlcRecurringType.FieldName = "RECURRING_TYPE_DESCR";
            this.tlcRecurringType.Name = "tlcRecurringType";
            this.tlcRecurringType.OptionsColumn.AllowEdit = false;
            this.tlcRecurringType.OptionsColumn.AllowMove = false;
            this.tlcRecurringType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRecurringType.OptionsColumn.ReadOnly = true;
            // 
            // grdCheckpoints
            // 
            this.grdCheckpoints.AllowDrop = true;
            resources.ApplyResources(this.grdCheckpoints, "grdCheckpoints");
            this.grdCheckpoints.MainView = this.gvCheckPoints;
            this.grdCheckpoints.Name = "grdCheckpoints";
            this.grdCheckpoints.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rimeChkpnt,
            this.rpiMemo});
            this.grdCheckpoints.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheckPoints,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvCheckPoints
            // 
            this.gvCheckPoints.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvCheckPoints.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvCheckPoints.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvCheckPoints.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvCheckPoints.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvCheckPoints.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvCheckPoints.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCheckpoint,
            this.gcRemarks,
            this.gcCheckPointID});
            this.gvCheckPoints.GridControl = this.grdCheckpoints;
            resources.ApplyResources(this.gvCheckPoints, "gvCheckPoints");
            this.gvCheckPoints.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvCheckPoints.GroupSummary"))), resources.GetString("gvCheckPoints.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvCheckPoints.GroupSummary2"))), resources.GetString("gvCheckPoints.GroupSummary3"))});
            this.gvCheckPoints.Name = "gvCheckPoints";
            this.gvCheckPoints.OptionsBehavior.Editable = false;
            this.gvCheckPoints.OptionsMenu.EnableColumnMenu = false;
            this.gvCheckPoints.OptionsMenu.EnableFooterMenu = false;
            this.gvCheckPoints.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvCheckPoints.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCheckPoints.OptionsSelection.MultiSelect = true;
            this.gvCheckPoints.OptionsView.RowAutoHeight = true;
            this.gvCheckPoints.OptionsView.ShowGroupPanel = false;
            // 
            // gcCheckpoint
            // 
            resources.ApplyResources(this.gcCheckpoint, "gcCheckpoint");
            this.gcCheckpoint.ColumnEdit = this.rimeChkpnt;
            this.gcCheckpoint.FieldName = "CHECK_POINT_DESCRIPTION";
            this.gcCheckpoint.Name = "gcCheckpoint";
            this.gcCheckpoint.OptionsColumn.AllowEdit = false;
            this.gcCheckpoint.OptionsColumn.AllowMove = false;
            this.gcCheckpoint.OptionsColumn.ReadOnly = true;
            // 
            // rimeChkpnt
            // 
            this.rimeChkpnt.Name = "rimeChkpnt";
            // 
            // gcRemarks
            // 
            resources.ApplyResources(this.gcRemarks, "gcRemarks");
            this.gcRemarks.ColumnEdit = this.rpiMemo;
            this.gcRemarks.FieldName = "CHECK_POINT_REMARKS";
            this.gcRemarks.Name = "gcRemarks";
            this.gcRemarks.OptionsColumn.AllowMove = false;
            this.gcRemarks.OptionsColumn.ReadOnly = true;
            // 
            // rpiMemo
            // 
            resources.ApplyResources(this.rpiMemo, "rpiMemo");
            this.rpiMemo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiMemo.Buttons"))))});
            this.rpiMemo.Name = "rpiMemo";
            this.rpiMemo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rpiMemo.ShowIcon = false;
            // 
            // gcCheckPointID
            // 
            this.gcCheckPointID.FieldName = "CHECK_POINT_ID";
            this.gcCheckPointID.Name = "gcCheckPointID";
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdCheckpoints;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdCheckpoints;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdCheckpoints;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdCheckpoints;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdCheckpoints;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdCheckpoints;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdCheckpoints;
            this.gridView23.Name = "gridView23";
            // 
            // frmCheckItemsList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdCheckpoints);
            this.Controls.Add(this.xtlCheckListItems);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCheckItemsList";
            this.ShowInTaskbar = false;
            this.AutoSizeChanged += new System.EventHandler(this.frmCheckItemsList_AutoSizeChanged);
            this.Activated += new System.EventHandler(this.frmCheckItemsList_Activated);
            this.Load += new System.EventHandler(this.frmCheckItemsList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCheckListItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeChkPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckpoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rimeChkpnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
