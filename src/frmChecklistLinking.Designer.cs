namespace Masters
{
    partial class frmChecklistLinking
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraTreeList.TreeList xtlExplorer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenoKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParentGenoyKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcObject;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelDescr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiSelect;
        public System.Windows.Forms.ImageList imgImages16;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChecklistLinking));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xtlExplorer = new DevExpress.XtraTreeList.TreeList();
            this.tlcGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParentGenoyKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSelect = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imgImages16 = new System.Windows.Forms.ImageList();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlExplorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.xtlExplorer);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // xtlExplorer
            // 
            this.xtlExplorer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGenoKey,
            this.tlcParentGenoyKey,
            this.tlcLevelNumber,
            this.tlcObject,
            this.tlcLevelCode,
            this.tlcLevelDescr,
            this.tlcSelect});
            resources.ApplyResources(this.xtlExplorer, "xtlExplorer");
            this.xtlExplorer.Name = "xtlExplorer";
            this.xtlExplorer.OptionsMenu.EnableColumnMenu = false;
            this.xtlExplorer.OptionsMenu.EnableFooterMenu = false;
            this.xtlExplorer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiSelect});
            // 
            // tlcGenoKey
            // 
            resources.ApplyResources(this.tlcGenoKey, "tlcGenoKey");
            this.tlcGenoKey.FieldName = "GENO_KEY";
            this.tlcGenoKey.Name = "tlcGenoKey";
            this.tlcGenoKey.OptionsColumn.AllowEdit = false;
            this.tlcGenoKey.OptionsColumn.AllowFocus = false;
            this.tlcGenoKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGenoKey.OptionsColumn.ReadOnly = true;
            this.tlcGenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcParentGenoyKey
            // 
            resources.ApplyResources(this.tlcParentGenoyKey, "tlcParentGenoyKey");
            this.tlcParentGenoyKey.FieldName = "PARENT_GENO_KEY";
            this.tlcParentGenoyKey.Name = "tlcParentGenoyKey";
            this.tlcParentGenoyKey.OptionsColumn.AllowEdit = false;
            this.tlcParentGenoyKey.OptionsColumn.AllowFocus = false;
            this.tlcParentGenoyKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcParentGenoyKey.OptionsColumn.ReadOnly = true;
            this.tlcParentGenoyKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLevelNumber
            // 
            resources.ApplyResources(this.tlcLevelNumber, "tlcLevelNumber");
            this.tlcLevelNumber.FieldName = "LEVEL_NUMBER";
            this.tlcLevelNumber.Name = "tlcLevelNumber";
            // 
            // tlcObject
            // 
            resources.ApplyResources(this.tlcObject, "tlcObject");
            this.tlcObject.FieldName = "OBJECT";
            this.tlcObject.Name = "tlcObject";
            // 
            // tlcLevelCode
            // 
            resources.ApplyResources(this.tlcLevelCode, "tlcLevelCode");
            this.tlcLevelCode.FieldName = "LEVEL_CODE";
            this.tlcLevelCode.Name = "tlcLevelCode";
            this.tlcLevelCode.OptionsColumn.AllowEdit = false;
            this.tlcLevelCode.OptionsColumn.AllowFocus = false;
            this.tlcLevelCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLevelCode.OptionsColumn.ReadOnly = true;
            this.tlcLevelCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLevelDescr
            // 
            resources.ApplyResources(this.tlcLevelDescr, "tlcLevelDescr");
            this.tlcLevelDescr.FieldName = "LEVEL_DESCRIPTION";
            this.tlcLevelDescr.Name = "tlcLevelDescr";
            // 
            // tlcSelect
            // 
            this.tlcSelect.ColumnEdit = this.rpiSelect;
            this.tlcSelect.FieldName = "SELECTION";
            resources.ApplyResources(this.tlcSelect, "tlcSelect");
            this.tlcSelect.Name = "tlcSelect";
            this.tlcSelect.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSelect.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiSelect
            // 
            resources.ApplyResources(this.rpiSelect, "rpiSelect");
            this.rpiSelect.Name = "rpiSelect";
            this.rpiSelect.ValueChecked = 1;
            this.rpiSelect.ValueUnchecked = 0;
            this.rpiSelect.CheckStateChanged += new System.EventHandler(this.rpiSelect_CheckStateChanged);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imgImages16
            // 
            this.imgImages16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgImages16.ImageStream")));
            this.imgImages16.TransparentColor = System.Drawing.Color.Transparent;
            this.imgImages16.Images.SetKeyName(0, "");
            this.imgImages16.Images.SetKeyName(1, "");
            this.imgImages16.Images.SetKeyName(2, "");
            this.imgImages16.Images.SetKeyName(3, "");
            this.imgImages16.Images.SetKeyName(4, "");
            this.imgImages16.Images.SetKeyName(5, "");
            this.imgImages16.Images.SetKeyName(6, "");
            this.imgImages16.Images.SetKeyName(7, "");
            this.imgImages16.Images.SetKeyName(8, "");
            this.imgImages16.Images.SetKeyName(9, "");
            this.imgImages16.Images.SetKeyName(10, "");
            this.imgImages16.Images.SetKeyName(11, "");
            this.imgImages16.Images.SetKeyName(12, "");
            this.imgImages16.Images.SetKeyName(13, "");
            this.imgImages16.Images.SetKeyName(14, "");
            this.imgImages16.Images.SetKeyName(15, "");
            this.imgImages16.Images.SetKeyName(16, "");
            this.imgImages16.Images.SetKeyName(17, "");
            this.imgImages16.Images.SetKeyName(18, "");
            this.imgImages16.Images.SetKeyName(19, "");
            // 
            // frmChecklistLinking
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChecklistLinking";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmChecklistLinking_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlExplorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSelect)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
