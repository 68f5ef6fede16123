namespace Masters
{
    partial class frmRevisionSeriesDetailsEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtMinor;
        private System.Windows.Forms.Label lblMinor;
        private System.Windows.Forms.GroupBox gboRev;
        private System.Windows.Forms.TextBox txtMajor;
        private System.Windows.Forms.Label lblMajor;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnAdd;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRevisionSeriesDetailsEntry));
            this.txtMinor = new System.Windows.Forms.TextBox();
            this.lblMinor = new System.Windows.Forms.Label();
            this.gboRev = new System.Windows.Forms.GroupBox();
            this.txtMajor = new System.Windows.Forms.TextBox();
            this.lblMajor = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gboRev.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMinor
            // 
            resources.ApplyResources(this.txtMinor, "txtMinor");
            this.txtMinor.Name = "txtMinor";
            // 
            // lblMinor
            // 
            resources.ApplyResources(this.lblMinor, "lblMinor");
            this.lblMinor.Name = "lblMinor";
            // 
            // gboRev
            // 
            this.gboRev.Controls.Add(this.txtMinor);
            this.gboRev.Controls.Add(this.txtMajor);
            this.gboRev.Controls.Add(this.lblMinor);
            this.gboRev.Controls.Add(this.lblMajor);
            resources.ApplyResources(this.gboRev, "gboRev");
            this.gboRev.Name = "gboRev";
            this.gboRev.TabStop = false;
            // 
            // txtMajor
            // 
            resources.ApplyResources(this.txtMajor, "txtMajor");
            this.txtMajor.Name = "txtMajor";
            // 
            // lblMajor
            // 
            resources.ApplyResources(this.lblMajor, "lblMajor");
            this.lblMajor.Name = "lblMajor";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmRevisionSeriesDetailsEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboRev);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRevisionSeriesDetailsEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmRevisionSeriesDetailsEntry_Load);
            this.gboRev.ResumeLayout(false);
            this.gboRev.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
