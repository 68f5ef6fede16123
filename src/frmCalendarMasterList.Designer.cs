namespace Masters
{
    partial class frmCalendarMasterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendarMasterList));
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.CalCmbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.btnCalendarDetails = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCalenderMaster = new DevExpress.XtraTreeList.TreeList();
            this.CALENDAR_NAME = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CALENDAR_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCalenderMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.CalCmbSearch,
            this.btnSearch,
            this.btnClear,
            this.btnCalendarDetails,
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
            // CalCmbSearch
            // 
            this.CalCmbSearch.Name = "CalCmbSearch";
            resources.ApplyResources(this.CalCmbSearch, "CalCmbSearch");
            this.CalCmbSearch.Click += new System.EventHandler(this.xtlCalenderMaster_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            // 
            // btnCalendarDetails
            // 
            resources.ApplyResources(this.btnCalendarDetails, "btnCalendarDetails");
            this.btnCalendarDetails.Name = "btnCalendarDetails";
            this.btnCalendarDetails.Click += new System.EventHandler(this.btnCalendarDetails_Click_1);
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
            // xtlCalenderMaster
            // 
            this.xtlCalenderMaster.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.CALENDAR_NAME,
            this.CALENDAR_ID});
            resources.ApplyResources(this.xtlCalenderMaster, "xtlCalenderMaster");
            this.xtlCalenderMaster.Name = "xtlCalenderMaster";
            this.xtlCalenderMaster.OptionsBehavior.Editable = false;
            this.xtlCalenderMaster.OptionsBehavior.PopulateServiceColumns = true;
            this.xtlCalenderMaster.OptionsMenu.EnableColumnMenu = false;
            this.xtlCalenderMaster.OptionsMenu.EnableFooterMenu = false;
            this.xtlCalenderMaster.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCalenderMaster.OptionsView.AutoWidth = false;
            this.xtlCalenderMaster.OptionsView.ShowFocusedFrame = false;
            this.xtlCalenderMaster.OptionsView.ShowRoot = false;
            this.xtlCalenderMaster.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlCalenderMaster_FocusedNodeChanged);
            // 
            // CALENDAR_NAME
            // 
            resources.ApplyResources(this.CALENDAR_NAME, "CALENDAR_NAME");
            this.CALENDAR_NAME.FieldName = "CALENDAR_NAME";
            this.CALENDAR_NAME.Name = "CALENDAR_NAME";
            this.CALENDAR_NAME.OptionsColumn.AllowMove = false;
            this.CALENDAR_NAME.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // CALENDAR_ID
            // 
            resources.ApplyResources(this.CALENDAR_ID, "CALENDAR_ID");
            this.CALENDAR_ID.FieldName = "CALENDAR_ID";
            this.CALENDAR_ID.Name = "CALENDAR_ID";
            // 
            // frmCalendarMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlCalenderMaster);
            this.Controls.Add(this.TSUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCalendarMasterList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCalendarMasterList_Load);
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCalenderMaster)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

    }
}
