namespace Masters
{
    partial class frmChecksinChecklist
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecksinChecklist));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSearchIn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.xtlSelectedChecks = new DevExpress.XtraTreeList.TreeList();
            this.tlcCheckId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCheckDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRowstatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcWeightageE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riseWeightage = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tlcRecurringTypeE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricRecurringType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.xtlAvailableChecks = new DevExpress.XtraTreeList.TreeList();
            this.tlcChkId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcWeightage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRecurringType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btndeselect = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelectedChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseWeightage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricRecurringType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAvailableChecks)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtSearchIn);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.xtlSelectedChecks);
            this.panel1.Controls.Add(this.xtlAvailableChecks);
            this.panel1.Controls.Add(this.btndeselect);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtSearchIn
            // 
            resources.ApplyResources(this.txtSearchIn, "txtSearchIn");
            this.txtSearchIn.Name = "txtSearchIn";
            this.txtSearchIn.TextChanged += new System.EventHandler(this.txtSearchIn_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // xtlSelectedChecks
            // 
            this.xtlSelectedChecks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCheckId,
            this.tlcCheckDesc,
            this.tlcRowstatus,
            this.tlcWeightageE,
            this.tlcRecurringTypeE});
            resources.ApplyResources(this.xtlSelectedChecks, "xtlSelectedChecks");
            this.xtlSelectedChecks.Name = "xtlSelectedChecks";
            this.xtlSelectedChecks.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelectedChecks.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelectedChecks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelectedChecks.OptionsSelection.MultiSelect = true;
            this.xtlSelectedChecks.OptionsView.ShowFocusedFrame = false;
            this.xtlSelectedChecks.OptionsView.ShowRoot = false;
            this.xtlSelectedChecks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riseWeightage,
            this.ricRecurringType});
            // 
            // tlcCheckId
            // 
            resources.ApplyResources(this.tlcCheckId, "tlcCheckId");
            this.tlcCheckId.FieldName = "CHK_PNT_ID";
            this.tlcCheckId.Name = "tlcCheckId";
            this.tlcCheckId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCheckId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCheckDesc
            // 
            resources.ApplyResources(this.tlcCheckDesc, "tlcCheckDesc");
            this.tlcCheckDesc.FieldName = "DESCR";
            this.tlcCheckDesc.Name = "tlcCheckDesc";
            this.tlcCheckDesc.OptionsColumn.AllowEdit = false;
            this.tlcCheckDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCheckDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcRowstatus
            // 
            resources.ApplyResources(this.tlcRowstatus, "tlcRowstatus");
            this.tlcRowstatus.FieldName = "ROW_STATUS";
            this.tlcRowstatus.Name = "tlcRowstatus";
            this.tlcRowstatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRowstatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcWeightageE
            // 
            resources.ApplyResources(this.tlcWeightageE, "tlcWeightageE");
            this.tlcWeightageE.ColumnEdit = this.riseWeightage;
            this.tlcWeightageE.FieldName = "WEIGHTAGE";
            this.tlcWeightageE.Name = "tlcWeightageE";
            // 
            // riseWeightage
            // 
            resources.ApplyResources(this.riseWeightage, "riseWeightage");
            this.riseWeightage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riseWeightage.Mask.EditMask = resources.GetString("riseWeightage.Mask.EditMask");
            this.riseWeightage.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.riseWeightage.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riseWeightage.Name = "riseWeightage";
            this.riseWeightage.ValueChanged += new System.EventHandler(this.riseWeightage_ValueChanged);
            // 
            // tlcRecurringTypeE
            // 
            resources.ApplyResources(this.tlcRecurringTypeE, "tlcRecurringTypeE");
            this.tlcRecurringTypeE.ColumnEdit = this.ricRecurringType;
            this.tlcRecurringTypeE.FieldName = "RECURRING_TYPE_DESCR";
            this.tlcRecurringTypeE.Name = "tlcRecurringTypeE";
            // 
            // ricRecurringType
            // 
            resources.ApplyResources(this.ricRecurringType, "ricRecurringType");
            this.ricRecurringType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricRecurringType.Buttons"))))});
            this.ricRecurringType.Items.AddRange(new object[] {
            resources.GetString("ricRecurringType.Items"),
            resources.GetString("ricRecurringType.Items1")});
            this.ricRecurringType.Name = "ricRecurringType";
            this.ricRecurringType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ricRecurringType.SelectedValueChanged += new System.EventHandler(this.ricRecurringType_SelectedValueChanged);
            this.ricRecurringType.Leave += new System.EventHandler(this.ricRecurringType_Leave);
            // 
            // xtlAvailableChecks
            // 
            this.xtlAvailableChecks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcChkId,
            this.tlcDesc,
            this.tlcWeightage,
            this.tlcRecurringType});
            resources.ApplyResources(this.xtlAvailableChecks, "xtlAvailableChecks");
            this.xtlAvailableChecks.Name = "xtlAvailableChecks";
            this.xtlAvailableChecks.OptionsBehavior.Editable = false;
            this.xtlAvailableChecks.OptionsMenu.EnableColumnMenu = false;
            this.xtlAvailableChecks.OptionsMenu.EnableFooterMenu = false;
            this.xtlAvailableChecks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAvailableChecks.OptionsSelection.MultiSelect = true;
            this.xtlAvailableChecks.OptionsView.ShowFocusedFrame = false;
            this.xtlAvailableChecks.OptionsView.ShowRoot = false;
            this.xtlAvailableChecks.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlAvailableChecks_KeyPress);
            // 
            // tlcChkId
            // 
            resources.ApplyResources(this.tlcChkId, "tlcChkId");
            this.tlcChkId.FieldName = "CHK_PNT_ID";
            this.tlcChkId.Name = "tlcChkId";
            this.tlcChkId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcChkId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "DESCR";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowEdit = false;
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcWeightage
            // 
            resources.ApplyResources(this.tlcWeightage, "tlcWeightage");
            this.tlcWeightage.FieldName = "WEIGHTAGE";
            this.tlcWeightage.Name = "tlcWeightage";
            // 
            // tlcRecurringType
            // 
            resources.ApplyResources(this.tlcRecurringType, "tlcRecurringType");
            this.tlcRecurringType.FieldName = "RECURRING_TYPE_DESCR";
            this.tlcRecurringType.Name = "tlcRecurringType";
            // 
            // btndeselect
            // 
            resources.ApplyResources(this.btndeselect, "btndeselect");
            this.btndeselect.Name = "btndeselect";
            this.btndeselect.Click += new System.EventHandler(this.btndeselect_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmChecksinChecklist
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChecksinChecklist";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmChecksinChecklist_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelectedChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseWeightage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricRecurringType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAvailableChecks)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btndeselect;
        private DevExpress.XtraTreeList.TreeList xtlAvailableChecks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcChkId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private DevExpress.XtraTreeList.TreeList xtlSelectedChecks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRowstatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSearchIn;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWeightage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWeightageE;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseWeightage;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRecurringTypeE;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricRecurringType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRecurringType;
    }
}
