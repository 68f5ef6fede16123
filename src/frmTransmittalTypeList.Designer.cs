using System.Windows.Forms;

namespace Masters
{
    partial class frmTransmittalTypeList
    {
        private System.ComponentModel.IContainer components = null;
        private ToolStrip tsMain;
        private ToolStripLabel tlSearch;
        private ToolStripComboBox tsSearch;
        private ToolStripLabel tlIn;
        private ToolStripComboBox tsSearchcryteria;
        private ToolStripButton btnSearch;
        private ToolStripButton tsbClear;
        private ToolStripSeparator tsSep;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnClose;
        private DevExpress.XtraTreeList.TreeList xtlTransType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategory;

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
            this.tsMain = new ToolStrip();
            this.tlSearch = new ToolStripLabel("Search");
            this.tsSearch = new ToolStripComboBox();
            this.tlIn = new ToolStripLabel("in");
            this.tsSearchcryteria = new ToolStripComboBox();
            this.btnSearch = new ToolStripButton("Search");
            this.tsbClear = new ToolStripButton("Clear");
            this.tsSep = new ToolStripSeparator();
            this.btnAdd = new ToolStripButton("Add");
            this.btnEdit = new ToolStripButton("Edit");
            this.btnDelete = new ToolStripButton("Remove");
            this.btnClose = new ToolStripButton("Close");
            this.xtlTransType = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCategory = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTransType)).BeginInit();
            this.SuspendLayout();
            this.tsSearch.Name = "tsSearch";
            this.tsSearch.Size = new System.Drawing.Size(160, 23);
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            this.tsSearchcryteria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Items.AddRange(new object[] { "Code", "Description" });
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tlSearch, this.tsSearch, this.tlIn, this.tsSearchcryteria, this.btnSearch, this.tsbClear,
                this.tsSep, this.btnAdd, this.btnEdit, this.btnDelete, this.btnClose });
            this.tsMain.Name = "tsMain";
            this.tlcCode.Caption = "Code";
            this.tlcCode.FieldName = "TRANS_CODE";
            this.tlcCode.VisibleIndex = 0;
            this.tlcCode.Width = 140;
            this.tlcDescription.Caption = "Description";
            this.tlcDescription.FieldName = "TRANS_DESC";
            this.tlcDescription.VisibleIndex = 1;
            this.tlcDescription.Width = 320;
            this.tlcCategory.Caption = "Category";
            this.tlcCategory.FieldName = "CATEGORY_NAME";
            this.tlcCategory.VisibleIndex = 2;
            this.tlcCategory.Width = 120;
            this.xtlTransType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.tlcCode, this.tlcDescription, this.tlcCategory });
            this.xtlTransType.Dock = DockStyle.Fill;
            this.xtlTransType.Name = "xtlTransType";
            this.xtlTransType.OptionsBehavior.Editable = false;
            this.xtlTransType.DoubleClick += new System.EventHandler(this.xtlTransType_DoubleClick);
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.xtlTransType);
            this.Controls.Add(this.tsMain);
            this.Name = "frmTransmittalTypeList";
            this.Text = "Transmittal Types";
            this.Load += new System.EventHandler(this.frmTransmittalTypeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlTransType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
