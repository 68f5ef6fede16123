namespace Masters
{
    partial class frmVendorContact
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

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.xtlVC = new DevExpress.XtraTreeList.TreeList();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesignation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVC)).BeginInit();
            this.SuspendLayout();
            this.lblCode.Location = new System.Drawing.Point(12, 15);
            this.lblCode.Size = new System.Drawing.Size(80, 18);
            this.lblCode.Text = "Vendor Code";
            this.txtCode.Location = new System.Drawing.Point(96, 12);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(150, 20);
            this.lblName.Location = new System.Drawing.Point(262, 15);
            this.lblName.Size = new System.Drawing.Size(80, 18);
            this.lblName.Text = "Vendor Name";
            this.txtName.Location = new System.Drawing.Point(346, 12);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(330, 20);
            DevExpress.XtraTreeList.Columns.TreeListColumn[] aColumns = new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.tlcLoginName, this.tlcUserName, this.tlcDesignation, this.tlcPhone, this.tlcMobile, this.tlcEmail, this.tlcCity };
            string[] aFields = { "LOGIN_NAME", "USER_NAME", "DESIGNATION", "PHONE", "MOBILE", "EXT_MAIL_ID", "CITY" };
            string[] aCaptions = { "Login Name", "User Name", "Designation", "Phone", "Mobile", "E-mail", "City" };
            for (int i = 0; i < aColumns.Length; i++)
            {
                aColumns[i].FieldName = aFields[i];
                aColumns[i].Caption = aCaptions[i];
                aColumns[i].Name = "tlc" + aFields[i];
                aColumns[i].Visible = true;
                aColumns[i].VisibleIndex = i;
                aColumns[i].Width = 95;
            }
            this.xtlVC.Columns.AddRange(aColumns);
            this.xtlVC.Location = new System.Drawing.Point(12, 44);
            this.xtlVC.Name = "xtlVC";
            this.xtlVC.OptionsBehavior.Editable = false;
            this.xtlVC.OptionsView.ShowRoot = false;
            this.xtlVC.Size = new System.Drawing.Size(664, 300);
            this.xtlVC.DoubleClick += new System.EventHandler(this.btnUpdate_Click);
            this.btnAdd.Location = new System.Drawing.Point(358, 356);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnUpdate.Location = new System.Drawing.Point(439, 356);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 25);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnDelete.Location = new System.Drawing.Point(520, 356);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnExit.Location = new System.Drawing.Point(601, 356);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "Close";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(688, 393);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCode, this.txtCode, this.lblName, this.txtName, this.xtlVC,
                this.btnAdd, this.btnUpdate, this.btnDelete, this.btnExit });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVendorContact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vendor Contacts";
            ((System.ComponentModel.ISupportInitialize)(this.xtlVC)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private DevExpress.XtraTreeList.TreeList xtlVC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesignation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
