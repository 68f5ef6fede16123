namespace Masters
{
    partial class frmTestMailSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestMailSetting));
            this.lblToEmail = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblMailBody = new System.Windows.Forms.Label();
            this.txtToMailAddress = new System.Windows.Forms.TextBox();
            this.txtMailSubject = new System.Windows.Forms.TextBox();
            this.txtMailBody = new System.Windows.Forms.TextBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.chkErrorLog = new System.Windows.Forms.CheckBox();
            this.txtLogPath = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnBrowsePath = new System.Windows.Forms.Button();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.chkUserAuthEnabled = new System.Windows.Forms.CheckBox();
            this.txtSMTP_Server = new System.Windows.Forms.TextBox();
            this.cmbSSLMode = new System.Windows.Forms.ComboBox();
            this.txtSMTP_Port = new System.Windows.Forms.TextBox();
            this.lblSslMode = new System.Windows.Forms.Label();
            this.txtSMTP_EmailAddress = new System.Windows.Forms.TextBox();
            this.chkEnableAuthentication = new System.Windows.Forms.CheckBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtServer_Password = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.groupBox10.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblToEmail
            // 
            resources.ApplyResources(this.lblToEmail, "lblToEmail");
            this.lblToEmail.Name = "lblToEmail";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // lblMailBody
            // 
            resources.ApplyResources(this.lblMailBody, "lblMailBody");
            this.lblMailBody.Name = "lblMailBody";
            // 
            // txtToMailAddress
            // 
            resources.ApplyResources(this.txtToMailAddress, "txtToMailAddress");
            this.txtToMailAddress.Name = "txtToMailAddress";
            // 
            // txtMailSubject
            // 
            resources.ApplyResources(this.txtMailSubject, "txtMailSubject");
            this.txtMailSubject.Name = "txtMailSubject";
            // 
            // txtMailBody
            // 
            resources.ApplyResources(this.txtMailBody, "txtMailBody");
            this.txtMailBody.Name = "txtMailBody";
            // 
            // btnTestMail
            // 
            resources.ApplyResources(this.btnTestMail, "btnTestMail");
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // chkErrorLog
            // 
            resources.ApplyResources(this.chkErrorLog, "chkErrorLog");
            this.chkErrorLog.Name = "chkErrorLog";
            this.chkErrorLog.UseVisualStyleBackColor = true;
            this.chkErrorLog.CheckedChanged += new System.EventHandler(this.chkErrorLog_CheckedChanged);
            // 
            // txtLogPath
            // 
            resources.ApplyResources(this.txtLogPath, "txtLogPath");
            this.txtLogPath.Name = "txtLogPath";
            this.txtLogPath.ReadOnly = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnBrowsePath);
            this.groupBox10.Controls.Add(this.btnTestMail);
            this.groupBox10.Controls.Add(this.txtUserName);
            this.groupBox10.Controls.Add(this.txtToMailAddress);
            this.groupBox10.Controls.Add(this.lblToEmail);
            this.groupBox10.Controls.Add(this.chkErrorLog);
            this.groupBox10.Controls.Add(this.txtLogPath);
            this.groupBox10.Controls.Add(this.lblSubject);
            this.groupBox10.Controls.Add(this.txtMailSubject);
            this.groupBox10.Controls.Add(this.lblMailBody);
            this.groupBox10.Controls.Add(this.txtMailBody);
            this.groupBox10.Controls.Add(this.label29);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // btnBrowsePath
            // 
            resources.ApplyResources(this.btnBrowsePath, "btnBrowsePath");
            this.btnBrowsePath.Name = "btnBrowsePath";
            this.btnBrowsePath.UseVisualStyleBackColor = true;
            this.btnBrowsePath.Click += new System.EventHandler(this.btnBrowsePath_Click);
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.chkUserAuthEnabled);
            this.groupBox7.Controls.Add(this.txtSMTP_Server);
            this.groupBox7.Controls.Add(this.cmbSSLMode);
            this.groupBox7.Controls.Add(this.txtSMTP_Port);
            this.groupBox7.Controls.Add(this.lblSslMode);
            this.groupBox7.Controls.Add(this.txtSMTP_EmailAddress);
            this.groupBox7.Controls.Add(this.chkEnableAuthentication);
            this.groupBox7.Controls.Add(this.label50);
            this.groupBox7.Controls.Add(this.txtServer_Password);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.groupBox7.Enter += new System.EventHandler(this.groupBox7_Enter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // chkUserAuthEnabled
            // 
            resources.ApplyResources(this.chkUserAuthEnabled, "chkUserAuthEnabled");
            this.chkUserAuthEnabled.Name = "chkUserAuthEnabled";
            this.chkUserAuthEnabled.UseVisualStyleBackColor = true;
            this.chkUserAuthEnabled.CheckedChanged += new System.EventHandler(this.chkUserAuthEnabled_CheckedChanged);
            this.chkUserAuthEnabled.CheckStateChanged += new System.EventHandler(this.chkUserAuthEnabled_CheckStateChanged);
            // 
            // txtSMTP_Server
            // 
            resources.ApplyResources(this.txtSMTP_Server, "txtSMTP_Server");
            this.txtSMTP_Server.Name = "txtSMTP_Server";
            // 
            // cmbSSLMode
            // 
            this.cmbSSLMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSSLMode, "cmbSSLMode");
            this.cmbSSLMode.Name = "cmbSSLMode";
            // 
            // txtSMTP_Port
            // 
            resources.ApplyResources(this.txtSMTP_Port, "txtSMTP_Port");
            this.txtSMTP_Port.Name = "txtSMTP_Port";
            this.txtSMTP_Port.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSMTP_Port_KeyDown);
            this.txtSMTP_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMTP_Port_KeyPress);
            // 
            // lblSslMode
            // 
            resources.ApplyResources(this.lblSslMode, "lblSslMode");
            this.lblSslMode.Name = "lblSslMode";
            // 
            // txtSMTP_EmailAddress
            // 
            resources.ApplyResources(this.txtSMTP_EmailAddress, "txtSMTP_EmailAddress");
            this.txtSMTP_EmailAddress.Name = "txtSMTP_EmailAddress";
            this.txtSMTP_EmailAddress.TextChanged += new System.EventHandler(this.txtSMTP_EmailAddress_TextChanged);
            // 
            // chkEnableAuthentication
            // 
            resources.ApplyResources(this.chkEnableAuthentication, "chkEnableAuthentication");
            this.chkEnableAuthentication.Checked = true;
            this.chkEnableAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableAuthentication.Name = "chkEnableAuthentication";
            this.chkEnableAuthentication.UseVisualStyleBackColor = true;
            this.chkEnableAuthentication.CheckedChanged += new System.EventHandler(this.chkEnableAuthentication_CheckedChanged);
            this.chkEnableAuthentication.CheckStateChanged += new System.EventHandler(this.chkEnableAuthentication_CheckStateChanged);
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // txtServer_Password
            // 
            resources.ApplyResources(this.txtServer_Password, "txtServer_Password");
            this.txtServer_Password.Name = "txtServer_Password";
            this.txtServer_Password.UseSystemPasswordChar = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.toolTipController.SetTitle(this.btnApply, resources.GetString("btnApply.Title"));
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // frmTestMailSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestMailSetting";
            this.Load += new System.EventHandler(this.frmTestMail_Load);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblToEmail;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblMailBody;
        private System.Windows.Forms.TextBox txtToMailAddress;
        private System.Windows.Forms.TextBox txtMailSubject;
        private System.Windows.Forms.TextBox txtMailBody;
        private System.Windows.Forms.Button btnTestMail;
        private System.Windows.Forms.CheckBox chkErrorLog;
        private System.Windows.Forms.TextBox txtLogPath;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox chkUserAuthEnabled;
        private System.Windows.Forms.TextBox txtSMTP_Server;
        private System.Windows.Forms.ComboBox cmbSSLMode;
        private System.Windows.Forms.TextBox txtSMTP_Port;
        private System.Windows.Forms.Label lblSslMode;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtSMTP_EmailAddress;
        private System.Windows.Forms.CheckBox chkEnableAuthentication;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtServer_Password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnBrowsePath;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
}
