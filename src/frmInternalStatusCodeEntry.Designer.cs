namespace Masters
{
    partial class frmInternalStatusCodeEntry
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInternalStatusCodeEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.llblShowStamp = new System.Windows.Forms.LinkLabel();
            this.btnPathClear = new System.Windows.Forms.Button();
            this.lblStamp = new System.Windows.Forms.Label();
            this.btnSF = new System.Windows.Forms.Button();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.chkRevReq = new System.Windows.Forms.CheckBox();
            this.lblStatusCode = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ofdSP = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbxDetails, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.llblShowStamp);
            this.gbxDetails.Controls.Add(this.btnPathClear);
            this.gbxDetails.Controls.Add(this.lblStamp);
            this.gbxDetails.Controls.Add(this.btnSF);
            this.gbxDetails.Controls.Add(this.txtSP);
            this.gbxDetails.Controls.Add(this.chkRevReq);
            this.gbxDetails.Controls.Add(this.lblStatusCode);
            this.gbxDetails.Controls.Add(this.lblDescription);
            this.gbxDetails.Controls.Add(this.txtDesc);
            this.gbxDetails.Controls.Add(this.txtCode);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // llblShowStamp
            // 
            resources.ApplyResources(this.llblShowStamp, "llblShowStamp");
            this.llblShowStamp.Name = "llblShowStamp";
            this.llblShowStamp.TabStop = true;
            this.llblShowStamp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblShowStamp_LinkClicked);
            // 
            // btnPathClear
            // 
            resources.ApplyResources(this.btnPathClear, "btnPathClear");
            this.btnPathClear.Name = "btnPathClear";
            this.btnPathClear.UseVisualStyleBackColor = true;
            this.btnPathClear.Click += new System.EventHandler(this.btnPathClear_Click);
            // 
            // lblStamp
            // 
            resources.ApplyResources(this.lblStamp, "lblStamp");
            this.lblStamp.Name = "lblStamp";
            // 
            // btnSF
            // 
            resources.ApplyResources(this.btnSF, "btnSF");
            this.btnSF.Name = "btnSF";
            this.btnSF.UseVisualStyleBackColor = true;
            this.btnSF.Click += new System.EventHandler(this.btnSF_Click);
            // 
            // txtSP
            // 
            resources.ApplyResources(this.txtSP, "txtSP");
            this.txtSP.Name = "txtSP";
            this.txtSP.ReadOnly = true;
            // 
            // chkRevReq
            // 
            resources.ApplyResources(this.chkRevReq, "chkRevReq");
            this.chkRevReq.Name = "chkRevReq";
            this.chkRevReq.UseVisualStyleBackColor = true;
            // 
            // lblStatusCode
            // 
            resources.ApplyResources(this.lblStatusCode, "lblStatusCode");
            this.lblStatusCode.Name = "lblStatusCode";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Name = "txtDesc";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOK, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmInternalStatusCodeEntry
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmInternalStatusCodeEntry";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmInternalStatusCodeEntry_Activated);
            this.Load += new System.EventHandler(this.frmInternalStatusCodeEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblStatusCode;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.CheckBox chkRevReq;
        private System.Windows.Forms.Button btnPathClear;
        private System.Windows.Forms.Label lblStamp;
        private System.Windows.Forms.Button btnSF;
        private System.Windows.Forms.TextBox txtSP;
        private System.Windows.Forms.OpenFileDialog ofdSP;
        private System.Windows.Forms.LinkLabel llblShowStamp;
    }
}
