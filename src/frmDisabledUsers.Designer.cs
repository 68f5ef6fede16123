namespace Masters
{
    partial class frmDisabledUsers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisabledUsers));
            this.grdDisabledUsers = new DevExpress.XtraGrid.GridControl();
            this.gvDisabledUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserGroups = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrimaryGrp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisabledBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisabledOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tsDisabledUsers = new System.Windows.Forms.ToolStrip();
            this.tsbEnable = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdDisabledUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDisabledUsers)).BeginInit();
            this.tsDisabledUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdDisabledUsers
            // 
            this.grdDisabledUsers.Location = new System.Drawing.Point(0, 23);
            this.grdDisabledUsers.MainView = this.gvDisabledUsers;
            this.grdDisabledUsers.Name = "grdDisabledUsers";
            this.grdDisabledUsers.Size = new System.Drawing.Size(954, 368);
            this.grdDisabledUsers.TabIndex = 0;
            this.grdDisabledUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDisabledUsers});
            // 
            // gvDisabledUsers
            // 
            this.gvDisabledUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcUserID,
            this.gcLoginName,
            this.gcUserName,
            this.gcOriginType,
            this.gcOriginName,
            this.gcUserGroups,
            this.gcPrimaryGrp,
            this.gcDisabledBy,
            this.gcDisabledOn});
            this.gvDisabledUsers.GridControl = this.grdDisabledUsers;
            this.gvDisabledUsers.Name = "gvDisabledUsers";
            this.gvDisabledUsers.OptionsSelection.MultiSelect = true;
            this.gvDisabledUsers.OptionsView.ColumnAutoWidth = false;
            // 
            // gcUserID
            // 
            this.gcUserID.Caption = "User ID";
            this.gcUserID.FieldName = "USER_ID";
            this.gcUserID.Name = "gcUserID";
            this.gcUserID.OptionsColumn.AllowEdit = false;
            this.gcUserID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserID.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserID.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserID.OptionsColumn.AllowMove = false;
            this.gcUserID.OptionsColumn.AllowShowHide = false;
            // 
            // gcLoginName
            // 
            this.gcLoginName.Caption = "Login Name";
            this.gcLoginName.FieldName = "LOGIN_NAME";
            this.gcLoginName.Name = "gcLoginName";
            this.gcLoginName.OptionsColumn.AllowEdit = false;
            this.gcLoginName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcLoginName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcLoginName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcLoginName.OptionsColumn.AllowMove = false;
            this.gcLoginName.OptionsColumn.AllowShowHide = false;
            this.gcLoginName.Visible = true;
            this.gcLoginName.VisibleIndex = 0;
            this.gcLoginName.Width = 117;
            // 
            // gcUserName
            // 
            this.gcUserName.Caption = "User Name";
            this.gcUserName.FieldName = "USER_NAME";
            this.gcUserName.Name = "gcUserName";
            this.gcUserName.OptionsColumn.AllowEdit = false;
            this.gcUserName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserName.OptionsColumn.AllowMove = false;
            this.gcUserName.OptionsColumn.AllowShowHide = false;
            this.gcUserName.Visible = true;
            this.gcUserName.VisibleIndex = 1;
            this.gcUserName.Width = 117;
            // 
            // gcOriginType
            // 
            this.gcOriginType.Caption = "Origin Type";
            this.gcOriginType.FieldName = "ORIGIN_TYPE";
            this.gcOriginType.Name = "gcOriginType";
            this.gcOriginType.OptionsColumn.AllowEdit = false;
            this.gcOriginType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcOriginType.OptionsColumn.AllowIncrementalSearch = false;
            this.gcOriginType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcOriginType.OptionsColumn.AllowMove = false;
            this.gcOriginType.OptionsColumn.AllowShowHide = false;
            this.gcOriginType.Visible = true;
            this.gcOriginType.VisibleIndex = 2;
            this.gcOriginType.Width = 117;
            // 
            // gcOriginName
            // 
            this.gcOriginName.Caption = "Origin Name";
            this.gcOriginName.FieldName = "ORIGIN_NAME";
            this.gcOriginName.Name = "gcOriginName";
            this.gcOriginName.OptionsColumn.AllowEdit = false;
            this.gcOriginName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcOriginName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcOriginName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcOriginName.OptionsColumn.AllowMove = false;
            this.gcOriginName.OptionsColumn.AllowShowHide = false;
            this.gcOriginName.Visible = true;
            this.gcOriginName.VisibleIndex = 3;
            this.gcOriginName.Width = 117;
            // 
            // gcUserGroups
            // 
            this.gcUserGroups.Caption = "Groups";
            this.gcUserGroups.FieldName = "USER_GROUPS";
            this.gcUserGroups.Name = "gcUserGroups";
            this.gcUserGroups.OptionsColumn.AllowEdit = false;
            this.gcUserGroups.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserGroups.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserGroups.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcUserGroups.OptionsColumn.AllowMove = false;
            this.gcUserGroups.OptionsColumn.AllowShowHide = false;
            this.gcUserGroups.Visible = true;
            this.gcUserGroups.VisibleIndex = 4;
            this.gcUserGroups.Width = 186;
            // 
            // gcPrimaryGrp
            // 
            this.gcPrimaryGrp.Caption = "Primary Group";
            this.gcPrimaryGrp.FieldName = "PRIMARY_GROUP";
            this.gcPrimaryGrp.Name = "gcPrimaryGrp";
            this.gcPrimaryGrp.OptionsColumn.AllowEdit = false;
            this.gcPrimaryGrp.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcPrimaryGrp.OptionsColumn.AllowIncrementalSearch = false;
            this.gcPrimaryGrp.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcPrimaryGrp.OptionsColumn.AllowMove = false;
            this.gcPrimaryGrp.OptionsColumn.AllowShowHide = false;
            this.gcPrimaryGrp.Visible = true;
            this.gcPrimaryGrp.VisibleIndex = 5;
            this.gcPrimaryGrp.Width = 150;
            // 
            // gcDisabledBy
            // 
            this.gcDisabledBy.Caption = "Disabled by";
            this.gcDisabledBy.FieldName = "DISABLED_BY";
            this.gcDisabledBy.Name = "gcDisabledBy";
            this.gcDisabledBy.OptionsColumn.AllowEdit = false;
            this.gcDisabledBy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcDisabledBy.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDisabledBy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDisabledBy.OptionsColumn.AllowMove = false;
            this.gcDisabledBy.OptionsColumn.AllowShowHide = false;
            this.gcDisabledBy.Visible = true;
            this.gcDisabledBy.VisibleIndex = 6;
            this.gcDisabledBy.Width = 150;
            // 
            // gcDisabledOn
            // 
            this.gcDisabledOn.Caption = "Disabled On";
            this.gcDisabledOn.FieldName = "DISABLED_ON";
            this.gcDisabledOn.Name = "gcDisabledOn";
            this.gcDisabledOn.OptionsColumn.AllowEdit = false;
            this.gcDisabledOn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcDisabledOn.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDisabledOn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcDisabledOn.OptionsColumn.AllowMove = false;
            this.gcDisabledOn.OptionsColumn.AllowShowHide = false;
            this.gcDisabledOn.Visible = true;
            this.gcDisabledOn.VisibleIndex = 7;
            this.gcDisabledOn.Width = 150;
            // 
            // tsDisabledUsers
            // 
            this.tsDisabledUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEnable,
            this.tsbDeleteUser,
            this.toolStripSeparator2,
            this.tsbClose,
            this.toolStripSeparator1,
            this.btnEdit});
            this.tsDisabledUsers.Location = new System.Drawing.Point(0, 0);
            this.tsDisabledUsers.Name = "tsDisabledUsers";
            this.tsDisabledUsers.Size = new System.Drawing.Size(954, 25);
            this.tsDisabledUsers.TabIndex = 1;
            this.tsDisabledUsers.Text = "toolStrip1";
            // 
            // tsbEnable
            // 
            this.tsbEnable.Image = ((System.Drawing.Image)(resources.GetObject("tsbEnable.Image")));
            this.tsbEnable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEnable.Name = "tsbEnable";
            this.tsbEnable.Size = new System.Drawing.Size(62, 22);
            this.tsbEnable.Text = "&Enable";
            this.tsbEnable.ToolTipText = "Click to enable user";
            this.tsbEnable.Click += new System.EventHandler(this.tsbEnable_Click);
            // 
            // tsbDeleteUser
            // 
            this.tsbDeleteUser.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteUser.Image")));
            this.tsbDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteUser.Name = "tsbDeleteUser";
            this.tsbDeleteUser.Size = new System.Drawing.Size(60, 22);
            this.tsbDeleteUser.Text = "&Delete";
            this.tsbDeleteUser.ToolTipText = "Delete the user account";
            this.tsbDeleteUser.Click += new System.EventHandler(this.tsbDeleteUser_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(56, 22);
            this.tsbClose.Text = "&Close";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 22);
            this.btnEdit.Text = "&Edit";
            this.btnEdit.ToolTipText = "Edit the User details";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // frmDisabledUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 391);
            this.Controls.Add(this.tsDisabledUsers);
            this.Controls.Add(this.grdDisabledUsers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDisabledUsers";
            this.Text = "Disabled Users";
            this.Load += new System.EventHandler(this.frmDisabledUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDisabledUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDisabledUsers)).EndInit();
            this.tsDisabledUsers.ResumeLayout(false);
            this.tsDisabledUsers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDisabledUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDisabledUsers;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserID;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginType;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserGroups;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrimaryGrp;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisabledBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisabledOn;
        private System.Windows.Forms.ToolStrip tsDisabledUsers;
        private System.Windows.Forms.ToolStripButton tsbEnable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbDeleteUser;
        private System.Windows.Forms.ToolStripButton btnEdit;
    }
}
