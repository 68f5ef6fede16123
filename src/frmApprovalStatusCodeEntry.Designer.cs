namespace Masters
{
    partial class frmApprovalStatusCodeEntry
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.NumericUpDown nupCustRespValue;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblResponse;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.CheckBox chkRevisionReq;
        private System.Windows.Forms.TextBox txtPerComp;
        private System.Windows.Forms.OpenFileDialog ofdSP;
        private System.Windows.Forms.Label lblStamp;
        private System.Windows.Forms.Button btnSF;
        private System.Windows.Forms.TextBox txtSP;
        private System.Windows.Forms.Button btnPathClear;
        private System.Windows.Forms.LinkLabel llblShowStamp;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApprovalStatusCodeEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.llblShowStamp = new System.Windows.Forms.LinkLabel();
            this.btnPathClear = new System.Windows.Forms.Button();
            this.lblStamp = new System.Windows.Forms.Label();
            this.btnSF = new System.Windows.Forms.Button();
            this.txtSP = new System.Windows.Forms.TextBox();
            this.txtPerComp = new System.Windows.Forms.TextBox();
            this.chkRevisionReq = new System.Windows.Forms.CheckBox();
            this.nupCustRespValue = new System.Windows.Forms.NumericUpDown();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblResponse = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ofdSP = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupCustRespValue)).BeginInit();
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
            this.gbxDetails.Controls.Add(this.txtPerComp);
            this.gbxDetails.Controls.Add(this.chkRevisionReq);
            this.gbxDetails.Controls.Add(this.nupCustRespValue);
            this.gbxDetails.Controls.Add(this.lblCode);
            this.gbxDetails.Controls.Add(this.lblResponse);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.txtDesc);
            this.gbxDetails.Controls.Add(this.lblDesc);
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
            // txtPerComp
            // 
            resources.ApplyResources(this.txtPerComp, "txtPerComp");
            this.txtPerComp.Name = "txtPerComp";
            this.txtPerComp.TextChanged += new System.EventHandler(this.txtPerComp_TextChanged);
            this.txtPerComp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPerComp_KeyPress);
            this.txtPerComp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPerComp_KeyUp);
            this.txtPerComp.Validating += new System.ComponentModel.CancelEventHandler(this.txtPerComp_Validating);
            // 
            // chkRevisionReq
            // 
            resources.ApplyResources(this.chkRevisionReq, "chkRevisionReq");
            this.chkRevisionReq.Name = "chkRevisionReq";
            // 
            // nupCustRespValue
            // 
            resources.ApplyResources(this.nupCustRespValue, "nupCustRespValue");
            this.nupCustRespValue.Name = "nupCustRespValue";
            this.nupCustRespValue.ValueChanged += new System.EventHandler(this.nupCustRespValue_ValueChanged);
            this.nupCustRespValue.Validating += new System.ComponentModel.CancelEventHandler(this.nupCustRespValue_Validating);
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblResponse
            // 
            resources.ApplyResources(this.lblResponse, "lblResponse");
            this.lblResponse.Name = "lblResponse";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Name = "txtDesc";
            // 
            // lblDesc
            // 
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.Name = "lblDesc";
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
            // frmApprovalStatusCodeEntry
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmApprovalStatusCodeEntry";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmApprovalStatusCodeEntry_Activated);
            this.Load += new System.EventHandler(this.frmApprovalStatusCodeEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupCustRespValue)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
