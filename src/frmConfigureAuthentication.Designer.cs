namespace Masters
{
    partial class frmConfigureAuthentication
    {
        private System.Windows.Forms.RadioButton rdoBtnOnlyWrench;
        private System.Windows.Forms.RadioButton rdoBtnOnlyWindows;
        private System.Windows.Forms.RadioButton rdoBtnWrenchNoWindows;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigureAuthentication));
            this.rdoBtnOnlyWrench = new System.Windows.Forms.RadioButton();
            this.rdoBtnOnlyWindows = new System.Windows.Forms.RadioButton();
            this.rdoBtnWrenchNoWindows = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdoBtnOnlyWrench
            // 
            resources.ApplyResources(this.rdoBtnOnlyWrench, "rdoBtnOnlyWrench");
            this.rdoBtnOnlyWrench.Name = "rdoBtnOnlyWrench";
            this.rdoBtnOnlyWrench.TabStop = true;
            this.rdoBtnOnlyWrench.UseVisualStyleBackColor = true;
            // 
            // rdoBtnOnlyWindows
            // 
            resources.ApplyResources(this.rdoBtnOnlyWindows, "rdoBtnOnlyWindows");
            this.rdoBtnOnlyWindows.Name = "rdoBtnOnlyWindows";
            this.rdoBtnOnlyWindows.TabStop = true;
            this.rdoBtnOnlyWindows.UseVisualStyleBackColor = true;
            // 
            // rdoBtnWrenchNoWindows
            // 
            resources.ApplyResources(this.rdoBtnWrenchNoWindows, "rdoBtnWrenchNoWindows");
            this.rdoBtnWrenchNoWindows.Name = "rdoBtnWrenchNoWindows";
            this.rdoBtnWrenchNoWindows.TabStop = true;
            this.rdoBtnWrenchNoWindows.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoBtnOnlyWrench);
            this.groupBox1.Controls.Add(this.rdoBtnWrenchNoWindows);
            this.groupBox1.Controls.Add(this.rdoBtnOnlyWindows);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmConfigureAuthentication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigureAuthentication";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigureAuthentication_FormClosing);
            this.Load += new System.EventHandler(this.frmConfigureAuthentication_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
