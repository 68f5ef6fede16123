namespace Masters
{
    partial class frmConversionTypeMaster
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConversionTypeMaster));
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlConversionType = new DevExpress.XtraTreeList.TreeList();
            this.tlcShape = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcInputUOM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConversionType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConvertedUOM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConversionFormula = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcShapeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcConversionId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlConversionType)).BeginInit();
            this.SuspendLayout();
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlConversionType
            // 
            this.xtlConversionType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcShape,
            this.tlcInputUOM,
            this.tlcConversionType,
            this.tlcConvertedUOM,
            this.tlcConversionFormula,
            this.tlcShapeID,
            this.tlcConversionId});
            resources.ApplyResources(this.xtlConversionType, "xtlConversionType");
            this.xtlConversionType.Name = "xtlConversionType";
            this.xtlConversionType.OptionsBehavior.Editable = false;
            this.xtlConversionType.OptionsMenu.EnableColumnMenu = false;
            this.xtlConversionType.OptionsMenu.EnableFooterMenu = false;
            this.xtlConversionType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlConversionType.OptionsView.ShowRoot = false;
            this.xtlConversionType.ParentFieldName = "";
            // 
            // tlcShape
            // 
            resources.ApplyResources(this.tlcShape, "tlcShape");
            this.tlcShape.FieldName = "SHAPE_CODE";
            this.tlcShape.Name = "tlcShape";
            this.tlcShape.OptionsColumn.AllowEdit = false;
            this.tlcShape.OptionsColumn.AllowMove = false;
            this.tlcShape.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcShape.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcInputUOM
            // 
            resources.ApplyResources(this.tlcInputUOM, "tlcInputUOM");
            this.tlcInputUOM.FieldName = "INPUT_UOM";
            this.tlcInputUOM.Name = "tlcInputUOM";
            this.tlcInputUOM.OptionsColumn.AllowEdit = false;
            this.tlcInputUOM.OptionsColumn.AllowMove = false;
            this.tlcInputUOM.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcInputUOM.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcConversionType
            // 
            resources.ApplyResources(this.tlcConversionType, "tlcConversionType");
            this.tlcConversionType.FieldName = "CON_TYPE";
            this.tlcConversionType.Name = "tlcConversionType";
            this.tlcConversionType.OptionsColumn.AllowEdit = false;
            this.tlcConversionType.OptionsColumn.AllowMove = false;
            this.tlcConversionType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcConversionType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcConvertedUOM
            // 
            resources.ApplyResources(this.tlcConvertedUOM, "tlcConvertedUOM");
            this.tlcConvertedUOM.FieldName = "CON_UOM";
            this.tlcConvertedUOM.Name = "tlcConvertedUOM";
            this.tlcConvertedUOM.OptionsColumn.AllowEdit = false;
            this.tlcConvertedUOM.OptionsColumn.AllowMove = false;
            this.tlcConvertedUOM.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcConvertedUOM.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcConversionFormula
            // 
            resources.ApplyResources(this.tlcConversionFormula, "tlcConversionFormula");
            this.tlcConversionFormula.FieldName = "CON_FORMULA";
            this.tlcConversionFormula.Name = "tlcConversionFormula";
            this.tlcConversionFormula.OptionsColumn.AllowEdit = false;
            this.tlcConversionFormula.OptionsColumn.AllowMove = false;
            this.tlcConversionFormula.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcConversionFormula.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcShapeID
            // 
            this.tlcShapeID.FieldName = "SHAPE_ID";
            this.tlcShapeID.Name = "tlcShapeID";
            // 
            // tlcConversionId
            // 
            this.tlcConversionId.FieldName = "CON_ID";
            this.tlcConversionId.Name = "tlcConversionId";
            // 
            // frmConversionTypeMaster
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlConversionType);
            this.Controls.Add(this.TSUsers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConversionTypeMaster";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmConversionTypeMaster_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlConversionType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
