namespace Masters
{
    partial class frmApprovalReqCodeEntry
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // gbxDetails
            this.gbxDetails.Controls.Add(this.lblCode);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.lblDesc);
            this.gbxDetails.Controls.Add(this.txtDesc);
            this.gbxDetails.Location = new System.Drawing.Point(8, 4);
            this.gbxDetails.Size = new System.Drawing.Size(380, 84);
            this.gbxDetails.Text = "Details";
            // lblCode
            this.lblCode.Location = new System.Drawing.Point(10, 22);
            this.lblCode.Size = new System.Drawing.Size(90, 20);
            this.lblCode.Text = "Code";
            // txtCode
            this.txtCode.Location = new System.Drawing.Point(104, 20);
            this.txtCode.MaxLength = 20;
            this.txtCode.Size = new System.Drawing.Size(120, 20);
            this.txtCode.TabIndex = 0;
            // lblDesc
            this.lblDesc.Location = new System.Drawing.Point(10, 52);
            this.lblDesc.Size = new System.Drawing.Size(90, 20);
            this.lblDesc.Text = "Description";
            // txtDesc
            this.txtDesc.Location = new System.Drawing.Point(104, 50);
            this.txtDesc.MaxLength = 100;
            this.txtDesc.Size = new System.Drawing.Size(264, 20);
            this.txtDesc.TabIndex = 1;
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(232, 96);
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 96);
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // frmApprovalReqCodeEntry
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 128);
            this.Controls.Add(this.gbxDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmApprovalReqCodeEntry";
            this.ShowInTaskbar = false;
            this.Text = "Approval Requirement Code";
            this.Load += new System.EventHandler(this.frmApprovalReqCodeEntry_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
