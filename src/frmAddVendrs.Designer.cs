namespace Masters
{
    partial class frmAddVendrs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddVendrs));
            this.btnDeleVendor = new System.Windows.Forms.Button();
            this.btnListofVendors = new System.Windows.Forms.Button();
            this.xtlVendrList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendrList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeleVendor
            // 
            resources.ApplyResources(this.btnDeleVendor, "btnDeleVendor");
            this.btnDeleVendor.Name = "btnDeleVendor";
            this.btnDeleVendor.Click += new System.EventHandler(this.btnDeleVendor_Click);
            // 
            // btnListofVendors
            // 
            resources.ApplyResources(this.btnListofVendors, "btnListofVendors");
            this.btnListofVendors.Name = "btnListofVendors";
            this.btnListofVendors.Click += new System.EventHandler(this.btnListofVendors_Click);
            // 
            // xtlVendrList
            // 
            this.xtlVendrList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn3});
            resources.ApplyResources(this.xtlVendrList, "xtlVendrList");
            this.xtlVendrList.Name = "xtlVendrList";
            this.xtlVendrList.OptionsBehavior.Editable = false;
            this.xtlVendrList.OptionsMenu.EnableColumnMenu = false;
            this.xtlVendrList.OptionsMenu.EnableFooterMenu = false;
            this.xtlVendrList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVendrList.OptionsView.ShowFocusedFrame = false;
            this.xtlVendrList.OptionsView.ShowRoot = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "VENDOR_CODE";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "VENDOR_NAME";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            // 
            // frmAddVendrs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlVendrList);
            this.Controls.Add(this.btnDeleVendor);
            this.Controls.Add(this.btnListofVendors);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddVendrs";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAddVendrs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendrList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnDeleVendor;
        private System.Windows.Forms.Button btnListofVendors;
        private DevExpress.XtraTreeList.TreeList xtlVendrList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;

    }
}
