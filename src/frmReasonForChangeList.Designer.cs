namespace Masters
{
    partial class frmReasonForChangeList
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsCbSearch;
        private System.Windows.Forms.ToolStripButton tbtnSearch;
        private System.Windows.Forms.ToolStripButton tbtnClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbtnNew;
        private System.Windows.Forms.ToolStripButton tbtnEdit;
        private System.Windows.Forms.ToolStripButton tbtnRemove;
        private System.Windows.Forms.ToolStripButton tbtnClose;
        private DevExpress.XtraTreeList.TreeList xtlRFC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclReason;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsCbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.xtlRFC = new DevExpress.XtraTreeList.TreeList();
            this.xclReason = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRFC)).BeginInit();
            this.SuspendLayout();
            // toolStrip1
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor, this.tsCbSearch, this.tbtnSearch, this.tbtnClear, this.toolStripSeparator1,
            this.tbtnNew, this.tbtnEdit, this.tbtnRemove, this.tbtnClose});
            this.toolStrip1.Name = "toolStrip1";
            this.tslLookFor.Name = "tslLookFor";
            this.tslLookFor.Text = "Look for";
            this.tsCbSearch.Name = "tsCbSearch";
            this.tsCbSearch.Size = new System.Drawing.Size(160, 25);
            this.tsCbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsCbSearch_KeyUp);
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Text = "Search";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Text = "Clear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Text = "New";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Text = "Edit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Text = "Remove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Text = "Close";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // xtlRFC
            this.xtlRFC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.xclReason });
            this.xtlRFC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlRFC.Name = "xtlRFC";
            this.xtlRFC.OptionsBehavior.Editable = false;
            this.xtlRFC.OptionsView.ShowRoot = false;
            this.xtlRFC.DoubleClick += new System.EventHandler(this.tbtnEdit_Click);
            this.xclReason.Caption = "Reason for change";
            this.xclReason.FieldName = "REASON_DESCR";
            this.xclReason.Name = "xclReason";
            this.xclReason.Visible = true;
            this.xclReason.VisibleIndex = 0;
            this.xclReason.Width = 400;
            // frmReasonForChangeList
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.xtlRFC);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmReasonForChangeList";
            this.Text = "Reason for Change";
            this.Load += new System.EventHandler(this.frmReasonForChangeList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlRFC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
