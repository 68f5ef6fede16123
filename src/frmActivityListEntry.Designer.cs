namespace Masters
{
    partial class frmActivityListEntry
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivityListEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.xtlProject_Type = new DevExpress.XtraTreeList.TreeList();
            this.tlcProjectTypeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcProjectType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnProjectType = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grdWorkFlow = new DevExpress.XtraGrid.GridControl();
            this.gvTriggerRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcWorkFlowTeamID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWorkFlowTeamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWorkflowStageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWorkflowStageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiTrigOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiTriggerGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiTrigWFStage = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiTrigAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnTriggerRemove = new System.Windows.Forms.Button();
            this.btnWFStage = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtlDiscipline = new DevExpress.XtraTreeList.TreeList();
            this.tlcDiscCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDiscName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiOrigin = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDiscipline = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtActivityCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtActivity = new System.Windows.Forms.TextBox();
            this.lblDescr = new System.Windows.Forms.Label();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRelateditem = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProject_Type)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTriggerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigWFStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigAppendBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            this.panel8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOrigin)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.gbMain.Controls.Add(this.chkRelateditem);
            this.gbMain.Controls.Add(this.tableLayoutPanel2);
            this.gbMain.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.gbMain, "gbMain");
            this.gbMain.Name = "gbMain";
            this.gbMain.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel6, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";

            this.panel6.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";

            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);

            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Controls.Add(this.panel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;

            this.panel5.Controls.Add(this.xtlProject_Type);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";

            this.xtlProject_Type.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcProjectTypeId,
            this.tlcProjectType});
            resources.ApplyResources(this.xtlProject_Type, "xtlProject_Type");
            this.xtlProject_Type.Name = "xtlProject_Type";
            this.xtlProject_Type.OptionsMenu.EnableColumnMenu = false;
            this.xtlProject_Type.OptionsMenu.EnableFooterMenu = false;
            this.xtlProject_Type.OptionsView.ShowRoot = false;

            resources.ApplyResources(this.tlcProjectTypeId, "tlcProjectTypeId");
            this.tlcProjectTypeId.FieldName = "ORDER_TYPE_ID";
            this.tlcProjectTypeId.Name = "tlcProjectTypeId";

            resources.ApplyResources(this.tlcProjectType, "tlcProjectType");
            this.tlcProjectType.FieldName = "ORDER_TYPE_DESC";
            this.tlcProjectType.Name = "tlcProjectType";
            this.tlcProjectType.OptionsColumn.AllowEdit = false;

            this.panel4.Controls.Add(this.btnProjectType);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";

            resources.ApplyResources(this.btnProjectType, "btnProjectType");
            this.btnProjectType.Name = "btnProjectType";
            this.btnProjectType.UseVisualStyleBackColor = true;
            this.btnProjectType.Click += new System.EventHandler(this.btnProjectType_Click);

            this.groupBox4.Controls.Add(this.panel7);
            this.groupBox4.Controls.Add(this.panel8);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;

            this.panel7.Controls.Add(this.grdWorkFlow);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";

            this.grdWorkFlow.AllowDrop = true;
            resources.ApplyResources(this.grdWorkFlow, "grdWorkFlow");
            this.grdWorkFlow.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("grdWorkFlow.EmbeddedNavigator.Margin")));
            this.grdWorkFlow.MainView = this.gvTriggerRules;
            this.grdWorkFlow.Name = "grdWorkFlow";
            this.grdWorkFlow.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox4,
            this.rpiTrigOperator,
            this.rpiTriggerGroup,
            this.rpiTrigWFStage,
            this.rpiTrigAppendBy});
            this.grdWorkFlow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTriggerRules,
            this.gridView2,
            this.gridView3,
            this.gridView4,
            this.gridView5,
            this.gridView6,
            this.gridView7,
            this.gridView8});

            this.gvTriggerRules.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvTriggerRules.Appearance.GroupPanel.BackColor")));
            this.gvTriggerRules.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvTriggerRules.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvTriggerRules.Appearance.GroupRow.BackColor")));
            this.gvTriggerRules.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvTriggerRules.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvTriggerRules.Appearance.HeaderPanel.BackColor")));
            this.gvTriggerRules.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvTriggerRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcWorkFlowTeamID,
            this.gcWorkFlowTeamName,
            this.gcWorkflowStageName,
            this.gcWorkflowStageID});
            this.gvTriggerRules.GridControl = this.grdWorkFlow;
            resources.ApplyResources(this.gvTriggerRules, "gvTriggerRules");
            this.gvTriggerRules.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvTriggerRules.GroupSummary"))), resources.GetString("gvTriggerRules.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvTriggerRules.GroupSummary2"))), resources.GetString("gvTriggerRules.GroupSummary3"))});
            this.gvTriggerRules.Name = "gvTriggerRules";
            this.gvTriggerRules.OptionsCustomization.AllowColumnMoving = false;
            this.gvTriggerRules.OptionsMenu.EnableColumnMenu = false;
            this.gvTriggerRules.OptionsMenu.EnableFooterMenu = false;
            this.gvTriggerRules.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTriggerRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTriggerRules.OptionsSelection.MultiSelect = true;
            this.gvTriggerRules.OptionsView.ShowGroupPanel = false;

            resources.ApplyResources(this.gcWorkFlowTeamID, "gcWorkFlowTeamID");
            this.gcWorkFlowTeamID.FieldName = "WF_TEAM_ID";
            this.gcWorkFlowTeamID.Name = "gcWorkFlowTeamID";

            resources.ApplyResources(this.gcWorkFlowTeamName, "gcWorkFlowTeamName");
            this.gcWorkFlowTeamName.FieldName = "WF_TEAM_NAME";
            this.gcWorkFlowTeamName.Name = "gcWorkFlowTeamName";
            this.gcWorkFlowTeamName.OptionsColumn.AllowEdit = false;

            resources.ApplyResources(this.gcWorkflowStageName, "gcWorkflowStageName");
            this.gcWorkflowStageName.FieldName = "STAGE_NAME";
            this.gcWorkflowStageName.Name = "gcWorkflowStageName";
            this.gcWorkflowStageName.OptionsColumn.AllowEdit = false;

            resources.ApplyResources(this.gcWorkflowStageID, "gcWorkflowStageID");
            this.gcWorkflowStageID.FieldName = "STAGE_ID";
            this.gcWorkflowStageID.Name = "gcWorkflowStageID";

            resources.ApplyResources(this.repositoryItemComboBox4, "repositoryItemComboBox4");
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox4.Buttons"))))});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";

            resources.ApplyResources(this.rpiTrigOperator, "rpiTrigOperator");
            this.rpiTrigOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiTrigOperator.Buttons"))))});
            this.rpiTrigOperator.DropDownRows = 10;
            this.rpiTrigOperator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items"), resources.GetObject("rpiTrigOperator.Items1"), ((int)(resources.GetObject("rpiTrigOperator.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items3"), resources.GetObject("rpiTrigOperator.Items4"), ((int)(resources.GetObject("rpiTrigOperator.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items6"), resources.GetObject("rpiTrigOperator.Items7"), ((int)(resources.GetObject("rpiTrigOperator.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items9"), resources.GetObject("rpiTrigOperator.Items10"), ((int)(resources.GetObject("rpiTrigOperator.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items12"), resources.GetObject("rpiTrigOperator.Items13"), ((int)(resources.GetObject("rpiTrigOperator.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiTrigOperator.Items15"), resources.GetObject("rpiTrigOperator.Items16"), ((int)(resources.GetObject("rpiTrigOperator.Items17"))))});
            this.rpiTrigOperator.Name = "rpiTrigOperator";

            resources.ApplyResources(this.rpiTriggerGroup, "rpiTriggerGroup");
            this.rpiTriggerGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiTriggerGroup.Buttons"))))});
            this.rpiTriggerGroup.Items.AddRange(new object[] {
            resources.GetString("rpiTriggerGroup.Items"),
            resources.GetString("rpiTriggerGroup.Items1")});
            this.rpiTriggerGroup.Name = "rpiTriggerGroup";

            resources.ApplyResources(this.rpiTrigWFStage, "rpiTrigWFStage");
            this.rpiTrigWFStage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiTrigWFStage.Name = "rpiTrigWFStage";

            resources.ApplyResources(this.rpiTrigAppendBy, "rpiTrigAppendBy");
            this.rpiTrigAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiTrigAppendBy.Buttons"))))});
            this.rpiTrigAppendBy.Items.AddRange(new object[] {
            resources.GetString("rpiTrigAppendBy.Items"),
            resources.GetString("rpiTrigAppendBy.Items1"),
            resources.GetString("rpiTrigAppendBy.Items2")});
            this.rpiTrigAppendBy.Name = "rpiTrigAppendBy";
            this.rpiTrigAppendBy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            this.gridView2.GridControl = this.grdWorkFlow;
            this.gridView2.Name = "gridView2";

            this.gridView3.GridControl = this.grdWorkFlow;
            this.gridView3.Name = "gridView3";

            this.gridView4.GridControl = this.grdWorkFlow;
            this.gridView4.Name = "gridView4";

            this.gridView5.GridControl = this.grdWorkFlow;
            this.gridView5.Name = "gridView5";

            this.gridView6.GridControl = this.grdWorkFlow;
            this.gridView6.Name = "gridView6";

            this.gridView7.GridControl = this.grdWorkFlow;
            this.gridView7.Name = "gridView7";

            this.gridView8.GridControl = this.grdWorkFlow;
            this.gridView8.Name = "gridView8";

            this.panel8.Controls.Add(this.btnTriggerRemove);
            this.panel8.Controls.Add(this.btnWFStage);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";

            resources.ApplyResources(this.btnTriggerRemove, "btnTriggerRemove");
            this.btnTriggerRemove.Name = "btnTriggerRemove";
            this.btnTriggerRemove.UseVisualStyleBackColor = true;
            this.btnTriggerRemove.Click += new System.EventHandler(this.btnTriggerRemove_Click);

            resources.ApplyResources(this.btnWFStage, "btnWFStage");
            this.btnWFStage.Name = "btnWFStage";
            this.btnWFStage.UseVisualStyleBackColor = true;
            this.btnWFStage.Click += new System.EventHandler(this.btnWFStage_Click);

            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.panel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;

            this.panel3.Controls.Add(this.xtlDiscipline);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";

            this.xtlDiscipline.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDiscCode,
            this.tlcDiscName});
            resources.ApplyResources(this.xtlDiscipline, "xtlDiscipline");
            this.xtlDiscipline.Name = "xtlDiscipline";
            this.xtlDiscipline.OptionsMenu.EnableColumnMenu = false;
            this.xtlDiscipline.OptionsMenu.EnableFooterMenu = false;
            this.xtlDiscipline.OptionsView.ShowRoot = false;
            this.xtlDiscipline.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiOrigin});

            resources.ApplyResources(this.tlcDiscCode, "tlcDiscCode");
            this.tlcDiscCode.FieldName = "DISPLN_CODE";
            this.tlcDiscCode.Name = "tlcDiscCode";
            this.tlcDiscCode.OptionsColumn.AllowEdit = false;

            resources.ApplyResources(this.tlcDiscName, "tlcDiscName");
            this.tlcDiscName.FieldName = "DISPLN_NAME";
            this.tlcDiscName.Name = "tlcDiscName";
            this.tlcDiscName.OptionsColumn.AllowEdit = false;
            this.tlcDiscName.OptionsColumn.AllowSize = false;

            resources.ApplyResources(this.rpiOrigin, "rpiOrigin");
            this.rpiOrigin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiOrigin.Buttons"))))});
            this.rpiOrigin.Name = "rpiOrigin";

            this.panel2.Controls.Add(this.btnDiscipline);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";

            resources.ApplyResources(this.btnDiscipline, "btnDiscipline");
            this.btnDiscipline.Name = "btnDiscipline";
            this.btnDiscipline.UseVisualStyleBackColor = true;
            this.btnDiscipline.Click += new System.EventHandler(this.btnDiscipline_Click);

            this.groupBox1.Controls.Add(this.txtActivityCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtActivity);
            this.groupBox1.Controls.Add(this.lblDescr);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;

            resources.ApplyResources(this.txtActivityCode, "txtActivityCode");
            this.txtActivityCode.Name = "txtActivityCode";

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            resources.ApplyResources(this.txtActivity, "txtActivity");
            this.txtActivity.Name = "txtActivity";

            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";

            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";

            this.panel1.Controls.Add(this.gbMain);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";

            resources.ApplyResources(this.chkRelateditem, "chkRelateditem");
            this.chkRelateditem.Name = "chkRelateditem";
            this.chkRelateditem.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivityListEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmActivityListEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlProject_Type)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWorkFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTriggerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigWFStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigAppendBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            this.panel8.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOrigin)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.toolTip1.SetToolTip(this.chkRelateditem, "Either Document Number or Task Name should be provided during timelog entry");
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtActivity;
        private DevExpress.XtraTreeList.TreeList xtlDiscipline;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private System.Windows.Forms.Button btnDiscipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscName;
        private System.Windows.Forms.Button btnProjectType;
        private DevExpress.XtraTreeList.TreeList xtlProject_Type;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xtlProjectType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcProjectTypeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcProjectType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtActivityCode;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOrigin;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnWFStage;
        private DevExpress.XtraGrid.GridControl grdWorkFlow;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTriggerRules;
        private DevExpress.XtraGrid.Columns.GridColumn gcWorkFlowTeamID;
        private DevExpress.XtraGrid.Columns.GridColumn gcWorkFlowTeamName;
        private DevExpress.XtraGrid.Columns.GridColumn gcWorkflowStageName;
        private DevExpress.XtraGrid.Columns.GridColumn gcWorkflowStageID;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiTrigOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiTriggerGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTrigWFStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiTrigAppendBy;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private System.Windows.Forms.Button btnTriggerRemove;
        private System.Windows.Forms.CheckBox chkRelateditem;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
