namespace Masters
{
    partial class frmBoardUsers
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBoardUsers));
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSpecialInvitees = new System.Windows.Forms.Button();
            this.btnPermenent = new System.Windows.Forms.Button();
            this.xtlSPecialInvitees = new DevExpress.XtraTreeList.TreeList();
            this.xtlInvitees = new DevExpress.XtraTreeList.TreeList();
            this.btnInvitees = new System.Windows.Forms.Button();
            this.xtlPermanent = new DevExpress.XtraTreeList.TreeList();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSPecialInvitees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlInvitees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPermanent)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "LOGIN_NAME";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "USER_NAME";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            this.tlcUserName.OptionsColumn.AllowEdit = false;
            this.tlcUserName.OptionsColumn.AllowMove = false;
            this.tlcUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "USER_NAME";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "LOGIN_NAME";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcLoginName
            // 
            resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
            this.tlcLoginName.FieldName = "LOGIN_NAME";
            this.tlcLoginName.Name = "tlcLoginName";
            this.tlcLoginName.OptionsColumn.AllowEdit = false;
            this.tlcLoginName.OptionsColumn.AllowMove = false;
            this.tlcLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSpecialInvitees
            // 
            this.btnSpecialInvitees.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSpecialInvitees, "btnSpecialInvitees");
            this.btnSpecialInvitees.Name = "btnSpecialInvitees";
            this.btnSpecialInvitees.Click += new System.EventHandler(this.btnSpecialInvitees_Click);
            // 
            // btnPermenent
            // 
            this.btnPermenent.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnPermenent, "btnPermenent");
            this.btnPermenent.Name = "btnPermenent";
            this.btnPermenent.Click += new System.EventHandler(this.btnPermenent_Click);
            // 
            // xtlSPecialInvitees
            // 
            this.xtlSPecialInvitees.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6});
            resources.ApplyResources(this.xtlSPecialInvitees, "xtlSPecialInvitees");
            this.xtlSPecialInvitees.Name = "xtlSPecialInvitees";
            this.xtlSPecialInvitees.OptionsMenu.EnableColumnMenu = false;
            this.xtlSPecialInvitees.OptionsMenu.EnableFooterMenu = false;
            this.xtlSPecialInvitees.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSPecialInvitees.OptionsSelection.MultiSelect = true;
            this.xtlSPecialInvitees.OptionsView.ShowFocusedFrame = false;
            this.xtlSPecialInvitees.OptionsView.ShowRoot = false;
            // 
            // xtlInvitees
            // 
            this.xtlInvitees.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn3});
            resources.ApplyResources(this.xtlInvitees, "xtlInvitees");
            this.xtlInvitees.Name = "xtlInvitees";
            this.xtlInvitees.OptionsMenu.EnableColumnMenu = false;
            this.xtlInvitees.OptionsMenu.EnableFooterMenu = false;
            this.xtlInvitees.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlInvitees.OptionsSelection.MultiSelect = true;
            this.xtlInvitees.OptionsView.ShowFocusedFrame = false;
            this.xtlInvitees.OptionsView.ShowRoot = false;
            // 
            // btnInvitees
            // 
            this.btnInvitees.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnInvitees, "btnInvitees");
            this.btnInvitees.Name = "btnInvitees";
            this.btnInvitees.Click += new System.EventHandler(this.btnInvitees_Click);
            // 
            // xtlPermanent
            // 
            this.xtlPermanent.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLoginName,
            this.tlcUserName});
            resources.ApplyResources(this.xtlPermanent, "xtlPermanent");
            this.xtlPermanent.Name = "xtlPermanent";
            this.xtlPermanent.OptionsMenu.EnableColumnMenu = false;
            this.xtlPermanent.OptionsMenu.EnableFooterMenu = false;
            this.xtlPermanent.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPermanent.OptionsSelection.MultiSelect = true;
            this.xtlPermanent.OptionsView.ShowFocusedFrame = false;
            this.xtlPermanent.OptionsView.ShowRoot = false;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSpecialInvitees);
            this.Controls.Add(this.btnPermenent);
            this.Controls.Add(this.xtlSPecialInvitees);
            this.Controls.Add(this.xtlInvitees);
            this.Controls.Add(this.btnInvitees);
            this.Controls.Add(this.xtlPermanent);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBoardUsers";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmBoardUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlSPecialInvitees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlInvitees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPermanent)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSpecialInvitees;
        private System.Windows.Forms.Button btnPermenent;
        private DevExpress.XtraTreeList.TreeList xtlSPecialInvitees;
        private DevExpress.XtraTreeList.TreeList xtlInvitees;
        private System.Windows.Forms.Button btnInvitees;
        private DevExpress.XtraTreeList.TreeList xtlPermanent;
        private System.Windows.Forms.Label label5;
    }
}
