namespace Masters
{
    partial class frmAssociationPurposeEntry
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.Label lblPurpose;
        private System.Windows.Forms.TextBox txtPurpose;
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
            this.lblPurpose = new System.Windows.Forms.Label();
            this.txtPurpose = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbxDetails.SuspendLayout();
            this.SuspendLayout();
            // gbxDetails
            this.gbxDetails.Controls.Add(this.lblPurpose);
            this.gbxDetails.Controls.Add(this.txtPurpose);
            this.gbxDetails.Location = new System.Drawing.Point(8, 4);
            this.gbxDetails.Size = new System.Drawing.Size(380, 56);
            this.gbxDetails.Text = "Details";
            // lblPurpose
            this.lblPurpose.Location = new System.Drawing.Point(10, 24);
            this.lblPurpose.Size = new System.Drawing.Size(90, 20);
            this.lblPurpose.Text = "Purpose";
            // txtPurpose
            this.txtPurpose.Location = new System.Drawing.Point(104, 22);
            this.txtPurpose.MaxLength = 100;
            this.txtPurpose.Size = new System.Drawing.Size(264, 20);
            this.txtPurpose.TabIndex = 0;
            // btnOK
            this.btnOK.Location = new System.Drawing.Point(232, 68);
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 68);
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // frmAssociationPurposeEntry
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 100);
            this.Controls.Add(this.gbxDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAssociationPurposeEntry";
            this.ShowInTaskbar = false;
            this.Text = "Attachment Purpose";
            this.Load += new System.EventHandler(this.frmAssociationPurposeEntry_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
