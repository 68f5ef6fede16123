using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using WSecurity;
using Utilities;
using WBizLogics;
using WMstLogics;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        /// <summary>
        /// Both grids show criteria as detail rows under relation "CHECKLIST_RULE_DETAILS", so each
        /// bound data source must define that relation.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecklistRuleandTriggerMaster));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gvCritriea = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObject1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_ObjectType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcSLNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gccondition1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_Append = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcCondition2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_OpenBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOperator1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_Operator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcPropertyValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCondition3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_CloseBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.RULE_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdRules = new DevExpress.XtraGrid.GridControl();
            this.cmnuAssign = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopyAssignCriteria = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPasteAssignCriteria = new System.Windows.Forms.ToolStripMenuItem();
            this.gvRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObjects = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRule_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRecurringType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_ChecklistType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridView17 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvTriggerCriteria = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_Trigg_ObjectType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_trigg_Append = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_trigg_OpenBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTiggerOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_trigg_operator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rp_trigg_CloseBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdTriggerRule = new DevExpress.XtraGrid.GridControl();
            this.cmnuTrigger = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopyTriggerCriteria = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPasteTriggerCriteria = new System.Windows.Forms.ToolStripMenuItem();
            this.gvTriggerRules = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcObj = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFilterAvailable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiFilterAvailable = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rp_HyperLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridView25 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView26 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView27 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView28 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView29 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView30 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView31 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rpiTriggerGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiTrigWFStage = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiTrigOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiTrigAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiPrimRuleWFFilter = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pnlAssign1 = new System.Windows.Forms.Panel();
            this.btnAssignRemoveRule = new System.Windows.Forms.Button();
            this.btnAssignRemoveCriteria = new System.Windows.Forms.Button();
            this.btnAssignAddRule = new System.Windows.Forms.Button();
            this.btnAssignEditRule = new System.Windows.Forms.Button();
            this.btnAssignAddCriteria = new System.Windows.Forms.Button();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rpiCloseBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiOperator = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiOpenBracket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiAppendBy = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpObjectType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.pnlTrigger1 = new System.Windows.Forms.Panel();
            this.btnTriggerRemoveRule = new System.Windows.Forms.Button();
            this.btnTriggerEditRule = new System.Windows.Forms.Button();
            this.btnTriggerAddRule = new System.Windows.Forms.Button();
            this.btnTriggerRemoveCriteria = new System.Windows.Forms.Button();
            this.btnTriggerAddCriteria = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbCreateTriggerRule = new System.Windows.Forms.ToolStripButton();
            this.tsbEditTriggerRule = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteTriggerRule = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbCreateAssignRule = new System.Windows.Forms.ToolStripButton();
            this.tsbEditAssignRule = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteAssingRule = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gvCritriea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_ObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Append)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_OpenBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Operator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_CloseBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRules)).BeginInit();
            this.cmnuAssign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_ChecklistType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Trigg_ObjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_Append)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_OpenBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_operator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_CloseBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTriggerRule)).BeginInit();
            this.cmnuTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFilterAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_HyperLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTriggerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigWFStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigAppendBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPrimRuleWFFilter)).BeginInit();
            this.pnlAssign1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCloseBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOpenBracket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpObjectType)).BeginInit();
            this.pnlTrigger1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gvCritriea
            // 
            this.gvCritriea.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObject1,
            this.gcSLNo1,
            this.gccondition1,
            this.gcCondition2,
            this.gcDescription1,
            this.gcPropertyType1,
            this.gcOperator1,
            this.gcPropertyValue1,
            this.gcCondition3,
            this.RULE_ID});
            this.gvCritriea.GridControl = this.grdRules;
            this.gvCritriea.Name = "gvCritriea";
            this.gvCritriea.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvCritriea.OptionsSelection.MultiSelect = true;
            this.gvCritriea.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvCritriea.OptionsView.ShowGroupPanel = false;
            this.gvCritriea.OptionsView.ShowIndicator = false;
            this.gvCritriea.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcSLNo1, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvCritriea.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvCritriea_CustomRowCellEdit);
            this.gvCritriea.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvCritriea_SelectionChanged);
            this.gvCritriea.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCritriea_FocusedRowChanged);
            this.gvCritriea.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvCritriea_FocusedColumnChanged);
            this.gvCritriea.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCritriea_CellValueChanged);
            // 
            // gcObject1
            // 
            this.gcObject1.Caption = "Object";
            this.gcObject1.ColumnEdit = this.rp_ObjectType;
            this.gcObject1.FieldName = "OBJECT_TYPE";
            this.gcObject1.Name = "gcObject1";
            this.gcObject1.OptionsColumn.AllowEdit = false;
            this.gcObject1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcObject1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rp_ObjectType
            // 
            this.rp_ObjectType.AutoHeight = false;
            this.rp_ObjectType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_ObjectType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Document", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Task", 1, -1)});
            this.rp_ObjectType.Name = "rp_ObjectType";
            // 
            // gcSLNo1
            // 
            this.gcSLNo1.Caption = "SL_NO";
            this.gcSLNo1.FieldName = "SL_NO";
            this.gcSLNo1.Name = "gcSLNo1";
            this.gcSLNo1.OptionsColumn.AllowEdit = false;
            this.gcSLNo1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcSLNo1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gccondition1
            // 
            this.gccondition1.Caption = "Append Condition";
            this.gccondition1.ColumnEdit = this.rp_Append;
            this.gccondition1.FieldName = "CONDITION1";
            this.gccondition1.Name = "gccondition1";
            this.gccondition1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gccondition1.Visible = true;
            this.gccondition1.VisibleIndex = 0;
            this.gccondition1.Width = 101;
            // 
            // rp_Append
            // 
            this.rp_Append.AutoHeight = false;
            this.rp_Append.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_Append.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.rp_Append.Name = "rp_Append";
            this.rp_Append.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcCondition2
            // 
            this.gcCondition2.Caption = "Open Bracket";
            this.gcCondition2.ColumnEdit = this.rp_OpenBracket;
            this.gcCondition2.FieldName = "CONDITION2";
            this.gcCondition2.Name = "gcCondition2";
            this.gcCondition2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCondition2.Visible = true;
            this.gcCondition2.VisibleIndex = 1;
            this.gcCondition2.Width = 96;
            // 
            // rp_OpenBracket
            // 
            this.rp_OpenBracket.AutoHeight = false;
            this.rp_OpenBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_OpenBracket.Name = "rp_OpenBracket";
            this.rp_OpenBracket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcDescription1
            // 
            this.gcDescription1.Caption = "Property";
            this.gcDescription1.FieldName = "DESCRIPTION";
            this.gcDescription1.Name = "gcDescription1";
            this.gcDescription1.OptionsColumn.AllowEdit = false;
            this.gcDescription1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDescription1.OptionsColumn.ReadOnly = true;
            this.gcDescription1.Visible = true;
            this.gcDescription1.VisibleIndex = 2;
            this.gcDescription1.Width = 168;
            // 
            // gcPropertyType1
            // 
            this.gcPropertyType1.Caption = "PROPERTY_TYPE";
            this.gcPropertyType1.FieldName = "PROPERTY_TYPE";
            this.gcPropertyType1.Name = "gcPropertyType1";
            this.gcPropertyType1.OptionsColumn.AllowEdit = false;
            this.gcPropertyType1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPropertyType1.OptionsColumn.ReadOnly = true;
            this.gcPropertyType1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcOperator1
            // 
            this.gcOperator1.Caption = "Operator";
            this.gcOperator1.ColumnEdit = this.rp_Operator;
            this.gcOperator1.FieldName = "OPERATOR";
            this.gcOperator1.Name = "gcOperator1";
            this.gcOperator1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcOperator1.Visible = true;
            this.gcOperator1.VisibleIndex = 3;
            this.gcOperator1.Width = 129;
            // 
            // rp_Operator
            // 
            this.rp_Operator.AutoHeight = false;
            this.rp_Operator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_Operator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 11, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 4, -1)});
            this.rp_Operator.Name = "rp_Operator";
            // 
            // gcPropertyValue1
            // 
            this.gcPropertyValue1.Caption = "Value";
            this.gcPropertyValue1.FieldName = "PROPERTY_VALUE";
            this.gcPropertyValue1.Name = "gcPropertyValue1";
            this.gcPropertyValue1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPropertyValue1.Visible = true;
            this.gcPropertyValue1.VisibleIndex = 4;
            this.gcPropertyValue1.Width = 205;
            // 
            // gcCondition3
            // 
            this.gcCondition3.Caption = "Close Bracket";
            this.gcCondition3.ColumnEdit = this.rp_CloseBracket;
            this.gcCondition3.FieldName = "CONDITION3";
            this.gcCondition3.Name = "gcCondition3";
            this.gcCondition3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcCondition3.Visible = true;
            this.gcCondition3.VisibleIndex = 5;
            this.gcCondition3.Width = 117;
            // 
            // rp_CloseBracket
            // 
            this.rp_CloseBracket.AutoHeight = false;
            this.rp_CloseBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_CloseBracket.Name = "rp_CloseBracket";
            this.rp_CloseBracket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // RULE_ID
            // 
            this.RULE_ID.Caption = "RULE_ID";
            this.RULE_ID.FieldName = "RULE_ID";
            this.RULE_ID.Name = "RULE_ID";
            this.RULE_ID.OptionsColumn.AllowEdit = false;
            this.RULE_ID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.RULE_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdRules
            // 
            this.grdRules.AllowDrop = true;
            this.grdRules.ContextMenuStrip = this.cmnuAssign;
            this.grdRules.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode5.LevelTemplate = this.gvCritriea;
            gridLevelNode5.RelationName = "CHECKLIST_RULE_DETAILS";
            this.grdRules.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode5});
            this.grdRules.Location = new System.Drawing.Point(0, 0);
            this.grdRules.MainView = this.gvRules;
            this.grdRules.Name = "grdRules";
            this.grdRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rp_ObjectType,
            this.rp_OpenBracket,
            this.rp_CloseBracket,
            this.rp_Append,
            this.rp_Operator,
            this.rp_ChecklistType});
            this.grdRules.Size = new System.Drawing.Size(820, 264);
            this.grdRules.TabIndex = 42;
            this.grdRules.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRules,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23,
            this.gvCritriea});
            // 
            // cmnuAssign
            // 
            this.cmnuAssign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyAssignCriteria,
            this.tsmPasteAssignCriteria});
            this.cmnuAssign.Name = "contextMenuStrip1";
            this.cmnuAssign.Size = new System.Drawing.Size(103, 48);
            // 
            // tsmCopyAssignCriteria
            // 
            this.tsmCopyAssignCriteria.Image = ((System.Drawing.Image)(resources.GetObject("tsmCopyAssignCriteria.Image")));
            this.tsmCopyAssignCriteria.Name = "tsmCopyAssignCriteria";
            this.tsmCopyAssignCriteria.Size = new System.Drawing.Size(102, 22);
            this.tsmCopyAssignCriteria.Text = "&Copy";
            this.tsmCopyAssignCriteria.Click += new System.EventHandler(this.tsmCopyAssignCriteria_Click);
            // 
            // tsmPasteAssignCriteria
            // 
            this.tsmPasteAssignCriteria.Image = ((System.Drawing.Image)(resources.GetObject("tsmPasteAssignCriteria.Image")));
            this.tsmPasteAssignCriteria.Name = "tsmPasteAssignCriteria";
            this.tsmPasteAssignCriteria.Size = new System.Drawing.Size(102, 22);
            this.tsmPasteAssignCriteria.Text = "&Paste";
            this.tsmPasteAssignCriteria.Click += new System.EventHandler(this.tsmPasteAssignCriteria_Click);
            // 
            // gvRules
            // 
            this.gvRules.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvRules.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvRules.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvRules.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvRules.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvRules.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObjects,
            this.gcRule_ID,
            this.gcRuleName,
            this.gcRecurringType});
            this.gvRules.GridControl = this.grdRules;
            this.gvRules.GroupCount = 1;
            this.gvRules.GroupFormat = "  [#image]{1} {2}";
            this.gvRules.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.gvRules.Name = "gvRules";
            this.gvRules.OptionsBehavior.ReadOnly = true;
            this.gvRules.OptionsDetail.ShowDetailTabs = false;
            this.gvRules.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRules.OptionsNavigation.AutoFocusNewRow = true;
            this.gvRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRules.OptionsView.ShowGroupPanel = false;
            this.gvRules.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObjects, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRules.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvRules_FocusedRowChanged);
            // 
            // gcObjects
            // 
            this.gcObjects.Caption = "Object";
            this.gcObjects.ColumnEdit = this.rp_ObjectType;
            this.gcObjects.FieldName = "OBJECT_TYPE";
            this.gcObjects.Name = "gcObjects";
            // 
            // gcRule_ID
            // 
            this.gcRule_ID.Caption = "RULE_ID";
            this.gcRule_ID.FieldName = "RULE_ID";
            this.gcRule_ID.Name = "gcRule_ID";
            this.gcRule_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcRuleName
            // 
            this.gcRuleName.Caption = "Rule Name";
            this.gcRuleName.FieldName = "RULE_NAME";
            this.gcRuleName.Name = "gcRuleName";
            this.gcRuleName.OptionsColumn.AllowEdit = false;
            this.gcRuleName.Visible = true;
            this.gcRuleName.VisibleIndex = 0;
            // 
            // gcRecurringType
            // 
            this.gcRecurringType.Caption = "Recurring Type";
            this.gcRecurringType.ColumnEdit = this.rp_ChecklistType;
            this.gcRecurringType.FieldName = "RECURRING_TYPE";
            this.gcRecurringType.Name = "gcRecurringType";
            this.gcRecurringType.OptionsColumn.AllowEdit = false;
            this.gcRecurringType.OptionsColumn.ReadOnly = true;
            this.gcRecurringType.Visible = true;
            this.gcRecurringType.VisibleIndex = 1;
            // 
            // rp_ChecklistType
            // 
            this.rp_ChecklistType.AutoHeight = false;
            this.rp_ChecklistType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_ChecklistType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Recurring with Edited Copy", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Recurring with Un-Edited Copy", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Non-Recurring", 3, -1)});
            this.rp_ChecklistType.Name = "rp_ChecklistType";
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdRules;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdRules;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdRules;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdRules;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdRules;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdRules;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdRules;
            this.gridView23.Name = "gridView23";
            // 
            // gvTriggerCriteria
            // 
            this.gvTriggerCriteria.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn16,
            this.gcTiggerOperator,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22});
            this.gvTriggerCriteria.GridControl = this.grdTriggerRule;
            this.gvTriggerCriteria.Name = "gvTriggerCriteria";
            this.gvTriggerCriteria.OptionsMenu.EnableColumnMenu = false;
            this.gvTriggerCriteria.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTriggerCriteria.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvTriggerCriteria.OptionsView.ShowGroupPanel = false;
            this.gvTriggerCriteria.OptionsView.ShowIndicator = false;
            this.gvTriggerCriteria.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn9, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvTriggerCriteria.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvTriggerCriteria_RowCellStyle);
            this.gvTriggerCriteria.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTriggerCriteria_RowStyle);
            this.gvTriggerCriteria.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvTriggCriteria_CustomRowCellEdit);
            this.gvTriggerCriteria.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTriggCriteria_FocusedRowChanged);
            this.gvTriggerCriteria.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvTriggCriteria_FocusedColumnChanged);
            this.gvTriggerCriteria.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvTriggerCriteria_ValidateRow);
            this.gvTriggerCriteria.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvCritriea_CellValueChanged);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Object";
            this.gridColumn3.ColumnEdit = this.rp_Trigg_ObjectType;
            this.gridColumn3.FieldName = "OBJECT_TYPE";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // rp_Trigg_ObjectType
            // 
            this.rp_Trigg_ObjectType.AutoHeight = false;
            this.rp_Trigg_ObjectType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_Trigg_ObjectType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Document", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Task", 1, -1)});
            this.rp_Trigg_ObjectType.Name = "rp_Trigg_ObjectType";
            this.rp_Trigg_ObjectType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "SL_NO";
            this.gridColumn9.FieldName = "SL_NO";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Append Condition";
            this.gridColumn12.ColumnEdit = this.rp_trigg_Append;
            this.gridColumn12.FieldName = "CONDITION1";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            this.gridColumn12.Width = 108;
            // 
            // rp_trigg_Append
            // 
            this.rp_trigg_Append.AutoHeight = false;
            this.rp_trigg_Append.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_trigg_Append.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.rp_trigg_Append.Name = "rp_trigg_Append";
            this.rp_trigg_Append.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Open Bracket";
            this.gridColumn13.ColumnEdit = this.rp_trigg_OpenBracket;
            this.gridColumn13.FieldName = "CONDITION2";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            this.gridColumn13.Width = 97;
            // 
            // rp_trigg_OpenBracket
            // 
            this.rp_trigg_OpenBracket.AutoHeight = false;
            this.rp_trigg_OpenBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_trigg_OpenBracket.Name = "rp_trigg_OpenBracket";
            this.rp_trigg_OpenBracket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Property";
            this.gridColumn14.FieldName = "DESCRIPTION";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 2;
            this.gridColumn14.Width = 174;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "PROPERTY_TYPE";
            this.gridColumn16.FieldName = "PROPERTY_TYPE";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn16.OptionsColumn.ReadOnly = true;
            // 
            // gcTiggerOperator
            // 
            this.gcTiggerOperator.Caption = "Operator";
            this.gcTiggerOperator.ColumnEdit = this.rp_trigg_operator;
            this.gcTiggerOperator.FieldName = "OPERATOR";
            this.gcTiggerOperator.Name = "gcTiggerOperator";
            this.gcTiggerOperator.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTiggerOperator.Visible = true;
            this.gcTiggerOperator.VisibleIndex = 3;
            this.gcTiggerOperator.Width = 114;
            // 
            // rp_trigg_operator
            // 
            this.rp_trigg_operator.AutoHeight = false;
            this.rp_trigg_operator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_trigg_operator.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 11, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 4, -1)});
            this.rp_trigg_operator.Name = "rp_trigg_operator";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Value";
            this.gridColumn20.FieldName = "PROPERTY_VALUE";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 4;
            this.gridColumn20.Width = 213;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "Close Bracket";
            this.gridColumn21.ColumnEdit = this.rp_trigg_CloseBracket;
            this.gridColumn21.FieldName = "CONDITION3";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 5;
            this.gridColumn21.Width = 110;
            // 
            // rp_trigg_CloseBracket
            // 
            this.rp_trigg_CloseBracket.AutoHeight = false;
            this.rp_trigg_CloseBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rp_trigg_CloseBracket.Name = "rp_trigg_CloseBracket";
            this.rp_trigg_CloseBracket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "RULE_ID";
            this.gridColumn22.FieldName = "RULE_ID";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // grdTriggerRule
            // 
            this.grdTriggerRule.AllowDrop = true;
            this.grdTriggerRule.ContextMenuStrip = this.cmnuTrigger;
            this.grdTriggerRule.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode6.LevelTemplate = this.gvTriggerCriteria;
            gridLevelNode6.RelationName = "CHECKLIST_RULE_DETAILS";
            this.grdTriggerRule.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode6});
            this.grdTriggerRule.Location = new System.Drawing.Point(0, 0);
            this.grdTriggerRule.MainView = this.gvTriggerRules;
            this.grdTriggerRule.Name = "grdTriggerRule";
            this.grdTriggerRule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rp_Trigg_ObjectType,
            this.rp_trigg_OpenBracket,
            this.rp_trigg_CloseBracket,
            this.rp_trigg_Append,
            this.rp_trigg_operator,
            this.repositoryItemImageComboBox3,
            this.rpiFilterAvailable,
            this.rp_HyperLink});
            this.grdTriggerRule.Size = new System.Drawing.Size(820, 254);
            this.grdTriggerRule.TabIndex = 43;
            this.grdTriggerRule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTriggerRules,
            this.gridView25,
            this.gridView26,
            this.gridView27,
            this.gridView28,
            this.gridView29,
            this.gridView30,
            this.gridView31,
            this.gvTriggerCriteria});
            // 
            // cmnuTrigger
            // 
            this.cmnuTrigger.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyTriggerCriteria,
            this.tsmPasteTriggerCriteria});
            this.cmnuTrigger.Name = "contextMenuStrip1";
            this.cmnuTrigger.Size = new System.Drawing.Size(103, 48);
            // 
            // tsmCopyTriggerCriteria
            // 
            this.tsmCopyTriggerCriteria.Image = ((System.Drawing.Image)(resources.GetObject("tsmCopyTriggerCriteria.Image")));
            this.tsmCopyTriggerCriteria.Name = "tsmCopyTriggerCriteria";
            this.tsmCopyTriggerCriteria.Size = new System.Drawing.Size(102, 22);
            this.tsmCopyTriggerCriteria.Text = "&Copy";
            this.tsmCopyTriggerCriteria.Click += new System.EventHandler(this.tsmCopyTriggerCriteria_Click);
            // 
            // tsmPasteTriggerCriteria
            // 
            this.tsmPasteTriggerCriteria.Image = ((System.Drawing.Image)(resources.GetObject("tsmPasteTriggerCriteria.Image")));
            this.tsmPasteTriggerCriteria.Name = "tsmPasteTriggerCriteria";
            this.tsmPasteTriggerCriteria.Size = new System.Drawing.Size(102, 22);
            this.tsmPasteTriggerCriteria.Text = "&Paste";
            this.tsmPasteTriggerCriteria.Click += new System.EventHandler(this.tsmPasteTriggerCriteria_Click);
            // 
            // gvTriggerRules
            // 
            this.gvTriggerRules.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvTriggerRules.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvTriggerRules.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvTriggerRules.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvTriggerRules.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvTriggerRules.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvTriggerRules.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObj,
            this.gridColumn24,
            this.gridColumn25,
            this.gcFilterAvailable});
            this.gvTriggerRules.GridControl = this.grdTriggerRule;
            this.gvTriggerRules.GroupCount = 1;
            this.gvTriggerRules.GroupFormat = "  [#image]{1} {2}";
            this.gvTriggerRules.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.gvTriggerRules.Name = "gvTriggerRules";
            this.gvTriggerRules.OptionsDetail.ShowDetailTabs = false;
            this.gvTriggerRules.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTriggerRules.OptionsNavigation.AutoFocusNewRow = true;
            this.gvTriggerRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTriggerRules.OptionsSelection.MultiSelect = true;
            this.gvTriggerRules.OptionsView.ShowGroupPanel = false;
            this.gvTriggerRules.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObj, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvTriggerRules.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvTriggerRules_RowStyle);
            // 
            // gcObj
            // 
            this.gcObj.Caption = "Object";
            this.gcObj.ColumnEdit = this.rp_Trigg_ObjectType;
            this.gcObj.FieldName = "OBJECT_TYPE";
            this.gcObj.Name = "gcObj";
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "RULE_ID";
            this.gridColumn24.FieldName = "RULE_ID";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "Rule Name";
            this.gridColumn25.FieldName = "RULE_NAME";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.ReadOnly = true;
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 0;
            this.gridColumn25.Width = 566;
            // 
            // gcFilterAvailable
            // 
            this.gcFilterAvailable.Caption = "Filter";
            this.gcFilterAvailable.ColumnEdit = this.rpiFilterAvailable;
            this.gcFilterAvailable.FieldName = "IS_FILTER_EXIST";
            this.gcFilterAvailable.Name = "gcFilterAvailable";
            this.gcFilterAvailable.OptionsColumn.ReadOnly = true;
            this.gcFilterAvailable.Visible = true;
            this.gcFilterAvailable.VisibleIndex = 1;
            this.gcFilterAvailable.Width = 233;
            // 
            // rpiFilterAvailable
            // 
            this.rpiFilterAvailable.AutoHeight = false;
            this.rpiFilterAvailable.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.rpiFilterAvailable.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("    ", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("<Filter Available>", 1, -1)});
            this.rpiFilterAvailable.Name = "rpiFilterAvailable";
            this.rpiFilterAvailable.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.rpiFilterAvailable.ShowPopupShadow = false;
            // 
            // repositoryItemImageComboBox3
            // 
            this.repositoryItemImageComboBox3.AutoHeight = false;
            this.repositoryItemImageComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox3.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, -1)});
            this.repositoryItemImageComboBox3.Name = "repositoryItemImageComboBox3";
            // 
            // rp_HyperLink
            // 
            this.rp_HyperLink.AutoHeight = false;
            this.rp_HyperLink.Caption = "Click here to assign stage ";
            this.rp_HyperLink.Name = "rp_HyperLink";
            this.rp_HyperLink.Click += new System.EventHandler(this.rp_HyperLink_Click);
            // 
            // gridView25
            // 
            this.gridView25.GridControl = this.grdTriggerRule;
            this.gridView25.Name = "gridView25";
            // 
            // gridView26
            // 
            this.gridView26.GridControl = this.grdTriggerRule;
            this.gridView26.Name = "gridView26";
            // 
            // gridView27
            // 
            this.gridView27.GridControl = this.grdTriggerRule;
            this.gridView27.Name = "gridView27";
            // 
            // gridView28
            // 
            this.gridView28.GridControl = this.grdTriggerRule;
            this.gridView28.Name = "gridView28";
            // 
            // gridView29
            // 
            this.gridView29.GridControl = this.grdTriggerRule;
            this.gridView29.Name = "gridView29";
            // 
            // gridView30
            // 
            this.gridView30.GridControl = this.grdTriggerRule;
            this.gridView30.Name = "gridView30";
            // 
            // gridView31
            // 
            this.gridView31.GridControl = this.grdTriggerRule;
            this.gridView31.Name = "gridView31";
            // 
            // rpiTriggerGroup
            // 
            this.rpiTriggerGroup.AutoHeight = false;
            this.rpiTriggerGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiTriggerGroup.Items.AddRange(new object[] {
            "",
            "("});
            this.rpiTriggerGroup.Name = "rpiTriggerGroup";
            // 
            // rpiTrigWFStage
            // 
            this.rpiTrigWFStage.AutoHeight = false;
            this.rpiTrigWFStage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiTrigWFStage.Name = "rpiTrigWFStage";
            // 
            // rpiTrigOperator
            // 
            this.rpiTrigOperator.AutoHeight = false;
            this.rpiTrigOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiTrigOperator.DropDownRows = 10;
            this.rpiTrigOperator.Name = "rpiTrigOperator";
            // 
            // rpiTrigAppendBy
            // 
            this.rpiTrigAppendBy.AutoHeight = false;
            this.rpiTrigAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.rpiTrigAppendBy.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.rpiTrigAppendBy.Name = "rpiTrigAppendBy";
            this.rpiTrigAppendBy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // rpiPrimRuleWFFilter
            // 
            this.rpiPrimRuleWFFilter.AutoHeight = false;
            this.rpiPrimRuleWFFilter.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiPrimRuleWFFilter.Name = "rpiPrimRuleWFFilter";
            // 
            // pnlAssign1
            // 
            this.pnlAssign1.Controls.Add(this.btnAssignRemoveRule);
            this.pnlAssign1.Controls.Add(this.btnAssignRemoveCriteria);
            this.pnlAssign1.Controls.Add(this.btnAssignAddRule);
            this.pnlAssign1.Controls.Add(this.btnAssignEditRule);
            this.pnlAssign1.Controls.Add(this.btnAssignAddCriteria);
            this.pnlAssign1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAssign1.Location = new System.Drawing.Point(826, 6);
            this.pnlAssign1.Name = "pnlAssign1";
            this.pnlAssign1.Size = new System.Drawing.Size(103, 289);
            this.pnlAssign1.TabIndex = 2;
            // 
            // btnAssignRemoveRule
            // 
            this.btnAssignRemoveRule.Location = new System.Drawing.Point(5, 217);
            this.btnAssignRemoveRule.Name = "btnAssignRemoveRule";
            this.btnAssignRemoveRule.Size = new System.Drawing.Size(93, 23);
            this.btnAssignRemoveRule.TabIndex = 3;
            this.btnAssignRemoveRule.Text = "Remove Rule";
            this.btnAssignRemoveRule.UseVisualStyleBackColor = true;
            this.btnAssignRemoveRule.Visible = false;
            this.btnAssignRemoveRule.Click += new System.EventHandler(this.btnAssignRemoveRule_Click);
            // 
            // btnAssignRemoveCriteria
            // 
            this.btnAssignRemoveCriteria.Location = new System.Drawing.Point(5, 57);
            this.btnAssignRemoveCriteria.Name = "btnAssignRemoveCriteria";
            this.btnAssignRemoveCriteria.Size = new System.Drawing.Size(93, 23);
            this.btnAssignRemoveCriteria.TabIndex = 0;
            this.btnAssignRemoveCriteria.Text = "Remove Criteria";
            this.btnAssignRemoveCriteria.UseVisualStyleBackColor = true;
            this.btnAssignRemoveCriteria.Click += new System.EventHandler(this.btnAssignRemoveCriteria_Click);
            // 
            // btnAssignAddRule
            // 
            this.btnAssignAddRule.Location = new System.Drawing.Point(5, 159);
            this.btnAssignAddRule.Name = "btnAssignAddRule";
            this.btnAssignAddRule.Size = new System.Drawing.Size(93, 23);
            this.btnAssignAddRule.TabIndex = 2;
            this.btnAssignAddRule.Text = "Add Rule";
            this.btnAssignAddRule.UseVisualStyleBackColor = true;
            this.btnAssignAddRule.Visible = false;
            this.btnAssignAddRule.Click += new System.EventHandler(this.btnAssignAddRule_Click);
            // 
            // btnAssignEditRule
            // 
            this.btnAssignEditRule.Location = new System.Drawing.Point(5, 188);
            this.btnAssignEditRule.Name = "btnAssignEditRule";
            this.btnAssignEditRule.Size = new System.Drawing.Size(93, 23);
            this.btnAssignEditRule.TabIndex = 1;
            this.btnAssignEditRule.Text = "Edit Rule";
            this.btnAssignEditRule.UseVisualStyleBackColor = true;
            this.btnAssignEditRule.Visible = false;
            this.btnAssignEditRule.Click += new System.EventHandler(this.btnAssignEditRule_Click);
            // 
            // btnAssignAddCriteria
            // 
            this.btnAssignAddCriteria.Location = new System.Drawing.Point(5, 28);
            this.btnAssignAddCriteria.Name = "btnAssignAddCriteria";
            this.btnAssignAddCriteria.Size = new System.Drawing.Size(93, 23);
            this.btnAssignAddCriteria.TabIndex = 0;
            this.btnAssignAddCriteria.Text = "Add Criteria";
            this.btnAssignAddCriteria.UseVisualStyleBackColor = true;
            this.btnAssignAddCriteria.Click += new System.EventHandler(this.btnAssignAddCriteria_Click);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // rpiCloseBracket
            // 
            this.rpiCloseBracket.AutoHeight = false;
            this.rpiCloseBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiCloseBracket.Name = "rpiCloseBracket";
            // 
            // rpiOperator
            // 
            this.rpiOperator.AutoHeight = false;
            this.rpiOperator.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.rpiOperator.DropDownRows = 10;
            this.rpiOperator.Name = "rpiOperator";
            // 
            // rpiOpenBracket
            // 
            this.rpiOpenBracket.AutoHeight = false;
            this.rpiOpenBracket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiOpenBracket.Name = "rpiOpenBracket";
            // 
            // rpiAppendBy
            // 
            this.rpiAppendBy.AutoHeight = false;
            this.rpiAppendBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.rpiAppendBy.Items.AddRange(new object[] {
            "",
            "AND",
            "OR"});
            this.rpiAppendBy.Name = "rpiAppendBy";
            // 
            // rpObjectType
            // 
            this.rpObjectType.AutoHeight = false;
            this.rpObjectType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpObjectType.Name = "rpObjectType";
            // 
            // pnlTrigger1
            // 
            this.pnlTrigger1.Controls.Add(this.btnTriggerRemoveRule);
            this.pnlTrigger1.Controls.Add(this.btnTriggerEditRule);
            this.pnlTrigger1.Controls.Add(this.btnTriggerAddRule);
            this.pnlTrigger1.Controls.Add(this.btnTriggerRemoveCriteria);
            this.pnlTrigger1.Controls.Add(this.btnTriggerAddCriteria);
            this.pnlTrigger1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTrigger1.Location = new System.Drawing.Point(826, 6);
            this.pnlTrigger1.Name = "pnlTrigger1";
            this.pnlTrigger1.Size = new System.Drawing.Size(103, 279);
            this.pnlTrigger1.TabIndex = 4;
            // 
            // btnTriggerRemoveRule
            // 
            this.btnTriggerRemoveRule.Location = new System.Drawing.Point(5, 262);
            this.btnTriggerRemoveRule.Name = "btnTriggerRemoveRule";
            this.btnTriggerRemoveRule.Size = new System.Drawing.Size(93, 23);
            this.btnTriggerRemoveRule.TabIndex = 7;
            this.btnTriggerRemoveRule.Text = "Remove Rule";
            this.btnTriggerRemoveRule.UseVisualStyleBackColor = true;
            this.btnTriggerRemoveRule.Visible = false;
            this.btnTriggerRemoveRule.Click += new System.EventHandler(this.btnTriggerRemoveRule_Click);
            // 
            // btnTriggerEditRule
            // 
            this.btnTriggerEditRule.Location = new System.Drawing.Point(5, 233);
            this.btnTriggerEditRule.Name = "btnTriggerEditRule";
            this.btnTriggerEditRule.Size = new System.Drawing.Size(93, 23);
            this.btnTriggerEditRule.TabIndex = 5;
            this.btnTriggerEditRule.Text = "Edit Rule";
            this.btnTriggerEditRule.UseVisualStyleBackColor = true;
            this.btnTriggerEditRule.Visible = false;
            this.btnTriggerEditRule.Click += new System.EventHandler(this.btnTriggerEditRule_Click);
            // 
            // btnTriggerAddRule
            // 
            this.btnTriggerAddRule.Location = new System.Drawing.Point(5, 204);
            this.btnTriggerAddRule.Name = "btnTriggerAddRule";
            this.btnTriggerAddRule.Size = new System.Drawing.Size(93, 23);
            this.btnTriggerAddRule.TabIndex = 6;
            this.btnTriggerAddRule.Text = "Add Rule";
            this.btnTriggerAddRule.UseVisualStyleBackColor = true;
            this.btnTriggerAddRule.Visible = false;
            this.btnTriggerAddRule.Click += new System.EventHandler(this.btnTriggerAddRule_Click);
            // 
            // btnTriggerRemoveCriteria
            // 
            this.btnTriggerRemoveCriteria.Location = new System.Drawing.Point(4, 54);
            this.btnTriggerRemoveCriteria.Name = "btnTriggerRemoveCriteria";
            this.btnTriggerRemoveCriteria.Size = new System.Drawing.Size(95, 23);
            this.btnTriggerRemoveCriteria.TabIndex = 0;
            this.btnTriggerRemoveCriteria.Text = "Remove Criteria";
            this.btnTriggerRemoveCriteria.UseVisualStyleBackColor = true;
            this.btnTriggerRemoveCriteria.Click += new System.EventHandler(this.btnTriggerRemoveCriteria_Click);
            // 
            // btnTriggerAddCriteria
            // 
            this.btnTriggerAddCriteria.Location = new System.Drawing.Point(4, 25);
            this.btnTriggerAddCriteria.Name = "btnTriggerAddCriteria";
            this.btnTriggerAddCriteria.Size = new System.Drawing.Size(95, 23);
            this.btnTriggerAddCriteria.TabIndex = 0;
            this.btnTriggerAddCriteria.Text = "Add Criteria";
            this.btnTriggerAddCriteria.UseVisualStyleBackColor = true;
            this.btnTriggerAddCriteria.Click += new System.EventHandler(this.btnTriggerAddCriteria_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 630);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(941, 40);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(842, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(751, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(941, 320);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Assign Rules";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer1.Panel2.Controls.Add(this.pnlAssign1);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainer1.Size = new System.Drawing.Size(935, 301);
            this.splitContainer1.SplitterDistance = 305;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grdRules);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(6, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(820, 264);
            this.panel3.TabIndex = 46;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreateTriggerRule,
            this.tsbEditTriggerRule,
            this.tsbDeleteTriggerRule});
            this.toolStrip2.Location = new System.Drawing.Point(6, 6);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(820, 25);
            this.toolStrip2.TabIndex = 45;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbCreateTriggerRule
            // 
            this.tsbCreateTriggerRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreateTriggerRule.Image")));
            this.tsbCreateTriggerRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateTriggerRule.Name = "tsbCreateTriggerRule";
            this.tsbCreateTriggerRule.Size = new System.Drawing.Size(87, 22);
            this.tsbCreateTriggerRule.Text = "Create Rule";
            this.tsbCreateTriggerRule.Click += new System.EventHandler(this.tsbCreateTriggerRule_Click);
            // 
            // tsbEditTriggerRule
            // 
            this.tsbEditTriggerRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditTriggerRule.Image")));
            this.tsbEditTriggerRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditTriggerRule.Name = "tsbEditTriggerRule";
            this.tsbEditTriggerRule.Size = new System.Drawing.Size(73, 22);
            this.tsbEditTriggerRule.Text = "Edit Rule";
            this.tsbEditTriggerRule.Click += new System.EventHandler(this.tsbEditTriggerRule_Click);
            // 
            // tsbDeleteTriggerRule
            // 
            this.tsbDeleteTriggerRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteTriggerRule.Image")));
            this.tsbDeleteTriggerRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteTriggerRule.Name = "tsbDeleteTriggerRule";
            this.tsbDeleteTriggerRule.Size = new System.Drawing.Size(86, 22);
            this.tsbDeleteTriggerRule.Text = "Delete Rule";
            this.tsbDeleteTriggerRule.Click += new System.EventHandler(this.tsbDeleteTriggerRule_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitContainer2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 320);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(941, 310);
            this.groupBox2.TabIndex = 49;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Trigger Rules";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 16);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainer2.Panel1Collapsed = true;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel2.Controls.Add(this.pnlTrigger1);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(6);
            this.splitContainer2.Size = new System.Drawing.Size(935, 291);
            this.splitContainer2.SplitterDistance = 305;
            this.splitContainer2.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdTriggerRule);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 254);
            this.panel2.TabIndex = 45;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreateAssignRule,
            this.tsbEditAssignRule,
            this.tsbDeleteAssingRule});
            this.toolStrip1.Location = new System.Drawing.Point(6, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(820, 25);
            this.toolStrip1.TabIndex = 44;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbCreateAssignRule
            // 
            this.tsbCreateAssignRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbCreateAssignRule.Image")));
            this.tsbCreateAssignRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCreateAssignRule.Name = "tsbCreateAssignRule";
            this.tsbCreateAssignRule.Size = new System.Drawing.Size(87, 22);
            this.tsbCreateAssignRule.Text = "Create Rule";
            this.tsbCreateAssignRule.Click += new System.EventHandler(this.tsbCreateAssignRule_Click);
            // 
            // tsbEditAssignRule
            // 
            this.tsbEditAssignRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbEditAssignRule.Image")));
            this.tsbEditAssignRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditAssignRule.Name = "tsbEditAssignRule";
            this.tsbEditAssignRule.Size = new System.Drawing.Size(73, 22);
            this.tsbEditAssignRule.Text = "Edit Rule";
            this.tsbEditAssignRule.Click += new System.EventHandler(this.tsbEditAssignRule_Click);
            // 
            // tsbDeleteAssingRule
            // 
            this.tsbDeleteAssingRule.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteAssingRule.Image")));
            this.tsbDeleteAssingRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteAssingRule.Name = "tsbDeleteAssingRule";
            this.tsbDeleteAssingRule.Size = new System.Drawing.Size(86, 22);
            this.tsbDeleteAssingRule.Text = "Delete Rule";
            this.tsbDeleteAssingRule.Click += new System.EventHandler(this.tsbDeleteAssingRule_Click);
            // 
            // frmChecklistRuleandTriggerMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 670);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChecklistRuleandTriggerMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checklist Rules";
            this.Load += new System.EventHandler(this.frmChecklistRuleandTriggerMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvCritriea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_ObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Append)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_OpenBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Operator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_CloseBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRules)).EndInit();
            this.cmnuAssign.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_ChecklistType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Trigg_ObjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_Append)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_OpenBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_operator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_trigg_CloseBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTriggerRule)).EndInit();
            this.cmnuTrigger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvTriggerRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFilterAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_HyperLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTriggerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigWFStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTrigAppendBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPrimRuleWFFilter)).EndInit();
            this.pnlAssign1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCloseBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOpenBracket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpObjectType)).EndInit();
            this.pnlTrigger1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
