namespace Masters
{
    partial class frmMeetingTypeMstr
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMeetingTypeMstr));
            this.TSMailTemplates = new System.Windows.Forms.ToolStrip();
            this.lbllookfor = new System.Windows.Forms.ToolStripLabel();
            this.cmblookfor = new System.Windows.Forms.ToolStripComboBox();
            this.btsearch = new System.Windows.Forms.ToolStripButton();
            this.btnNew = new System.Windows.Forms.ToolStripDropDownButton();
            this.meetingTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meetingSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btclear = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnMail = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlMeetingType = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSMailTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlMeetingType)).BeginInit();
            this.SuspendLayout();
            // 
            // TSMailTemplates
            // 
            this.TSMailTemplates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbllookfor,
            this.cmblookfor,
            this.btsearch,
            this.btnNew,
            this.btnEdit,
            this.btclear,
            this.btnDelete,
            this.btnMail,
            this.tsbHelp});
            resources.ApplyResources(this.TSMailTemplates, "TSMailTemplates");
            this.TSMailTemplates.Name = "TSMailTemplates";
            this.TSMailTemplates.TabStop = true;
            // 
            // lbllookfor
            // 
            resources.ApplyResources(this.lbllookfor, "lbllookfor");
            this.lbllookfor.Name = "lbllookfor";
            // 
            // cmblookfor
            // 
            this.cmblookfor.Name = "cmblookfor";
            resources.ApplyResources(this.cmblookfor, "cmblookfor");
            this.cmblookfor.TextChanged += new System.EventHandler(this.txtlookfor_TextChanged);
            // 
            // btsearch
            // 
            this.btsearch.Image = global::Masters.Properties.Resources.Search01;
            resources.ApplyResources(this.btsearch, "btsearch");
            this.btsearch.Name = "btsearch";
            this.btsearch.Click += new System.EventHandler(this.btsearch_Click);
            // 
            // btnNew
            // 
            this.btnNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meetingTypeToolStripMenuItem,
            this.meetingSToolStripMenuItem});
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // meetingTypeToolStripMenuItem
            // 
            this.meetingTypeToolStripMenuItem.Name = "meetingTypeToolStripMenuItem";
            resources.ApplyResources(this.meetingTypeToolStripMenuItem, "meetingTypeToolStripMenuItem");
            this.meetingTypeToolStripMenuItem.Click += new System.EventHandler(this.meetingTypeToolStripMenuItem_Click);
            // 
            // meetingSToolStripMenuItem
            // 
            this.meetingSToolStripMenuItem.Name = "meetingSToolStripMenuItem";
            resources.ApplyResources(this.meetingSToolStripMenuItem, "meetingSToolStripMenuItem");
            this.meetingSToolStripMenuItem.Click += new System.EventHandler(this.meetingSToolStripMenuItem_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btclear
            // 
            resources.ApplyResources(this.btclear, "btclear");
            this.btclear.Name = "btclear";
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMail
            // 
            resources.ApplyResources(this.btnMail, "btnMail");
            this.btnMail.Name = "btnMail";
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlMeetingType
            // 
            this.xtlMeetingType.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("xtlMeetingType.Appearance.FocusedCell.BackColor")));
            this.xtlMeetingType.Appearance.FocusedCell.Options.UseBackColor = true;
            this.xtlMeetingType.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("xtlMeetingType.Appearance.FocusedRow.BackColor")));
            this.xtlMeetingType.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlMeetingType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn1,
            this.treeListColumn5});
            resources.ApplyResources(this.xtlMeetingType, "xtlMeetingType");
            this.xtlMeetingType.Name = "xtlMeetingType";
            this.xtlMeetingType.OptionsSelection.MultiSelect = true;
            this.xtlMeetingType.OptionsSelection.UseIndicatorForSelection = true;
            this.xtlMeetingType.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlMeetingType_FocusedNodeChanged);
            this.xtlMeetingType.DoubleClick += new System.EventHandler(this.xtlMeetingType_DoubleClick_1);
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "MEETING_TYPE_ID";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "MeetingTypeParentID";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "LEVEL_NUMBER";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "MEETING_TYPE_NAME";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "CREATED_ON";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // frmMeetingTypeMstr
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlMeetingType);
            this.Controls.Add(this.TSMailTemplates);
            this.Name = "frmMeetingTypeMstr";
            this.Load += new System.EventHandler(this.frmMeetingTypeMstr_Load);
            this.TSMailTemplates.ResumeLayout(false);
            this.TSMailTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlMeetingType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TSMailTemplates;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripLabel lbllookfor;
        private System.Windows.Forms.ToolStripButton btsearch;
        private System.Windows.Forms.ToolStripButton btclear;
        private System.Windows.Forms.ToolStripComboBox cmblookfor;
        private DevExpress.XtraTreeList.TreeList xtlMeetingType;
        private System.Windows.Forms.ToolStripDropDownButton btnNew;
        private System.Windows.Forms.ToolStripMenuItem meetingTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meetingSToolStripMenuItem;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private System.Windows.Forms.ToolStripButton btnMail;
        private System.Windows.Forms.ToolStripButton btnDelete;
    }
}
