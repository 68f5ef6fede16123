namespace Masters
{
    partial class frmMailConfigurationDetails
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMailConfigurationDetails));
            this.chkUserAuthEnabled = new System.Windows.Forms.CheckBox();
            this.cmbSSLMode = new System.Windows.Forms.ComboBox();
            this.lblSslMode = new System.Windows.Forms.Label();
            this.chkEnableAuthentication = new System.Windows.Forms.CheckBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.cmbMailServerType = new System.Windows.Forms.ComboBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtServer_Password = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtSMTP_EmailAddress = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPOP3_Port = new System.Windows.Forms.TextBox();
            this.txtPOP3_Server = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.txtSMTP_Port = new System.Windows.Forms.TextBox();
            this.txtSMTP_Server = new System.Windows.Forms.TextBox();
            this.btnSMTP_Save = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkUserAuthEnabled
            // 
            resources.ApplyResources(this.chkUserAuthEnabled, "chkUserAuthEnabled");
            this.chkUserAuthEnabled.Name = "chkUserAuthEnabled";
            this.chkUserAuthEnabled.UseVisualStyleBackColor = true;
            this.chkUserAuthEnabled.CheckStateChanged += new System.EventHandler(this.chkUserAuthEnabled_CheckStateChanged);
            // 
            // cmbSSLMode
            // 
            this.cmbSSLMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSSLMode, "cmbSSLMode");
            this.cmbSSLMode.Name = "cmbSSLMode";
            // 
            // lblSslMode
            // 
            resources.ApplyResources(this.lblSslMode, "lblSslMode");
            this.lblSslMode.Name = "lblSslMode";
            // 
            // chkEnableAuthentication
            // 
            resources.ApplyResources(this.chkEnableAuthentication, "chkEnableAuthentication");
            this.chkEnableAuthentication.Name = "chkEnableAuthentication";
            this.chkEnableAuthentication.UseVisualStyleBackColor = true;
            this.chkEnableAuthentication.CheckStateChanged += new System.EventHandler(this.chkEnableAuthentication_CheckStateChanged);
            // 
            // btnTestMail
            // 
            resources.ApplyResources(this.btnTestMail, "btnTestMail");
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // cmbMailServerType
            // 
            this.cmbMailServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMailServerType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMailServerType, "cmbMailServerType");
            this.cmbMailServerType.Name = "cmbMailServerType";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // txtServer_Password
            // 
            resources.ApplyResources(this.txtServer_Password, "txtServer_Password");
            this.txtServer_Password.Name = "txtServer_Password";
            this.txtServer_Password.UseSystemPasswordChar = true;
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // txtSMTP_EmailAddress
            // 
            resources.ApplyResources(this.txtSMTP_EmailAddress, "txtSMTP_EmailAddress");
            this.txtSMTP_EmailAddress.Name = "txtSMTP_EmailAddress";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtPOP3_Port
            // 
            resources.ApplyResources(this.txtPOP3_Port, "txtPOP3_Port");
            this.txtPOP3_Port.Name = "txtPOP3_Port";
            // 
            // txtPOP3_Server
            // 
            resources.ApplyResources(this.txtPOP3_Server, "txtPOP3_Server");
            this.txtPOP3_Server.Name = "txtPOP3_Server";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // txtSMTP_Port
            // 
            resources.ApplyResources(this.txtSMTP_Port, "txtSMTP_Port");
            this.txtSMTP_Port.Name = "txtSMTP_Port";
            this.txtSMTP_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSMTP_Port_KeyPress);
            // 
            // txtSMTP_Server
            // 
            resources.ApplyResources(this.txtSMTP_Server, "txtSMTP_Server");
            this.txtSMTP_Server.Name = "txtSMTP_Server";
            // 
            // btnSMTP_Save
            // 
            resources.ApplyResources(this.btnSMTP_Save, "btnSMTP_Save");
            this.btnSMTP_Save.Name = "btnSMTP_Save";
            this.btnSMTP_Save.UseVisualStyleBackColor = true;
            this.btnSMTP_Save.Click += new System.EventHandler(this.btnSMTP_Save_Click);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.btnTestMail);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.chkUserAuthEnabled);
            this.groupBox7.Controls.Add(this.txtSMTP_Server);
            this.groupBox7.Controls.Add(this.cmbSSLMode);
            this.groupBox7.Controls.Add(this.txtSMTP_Port);
            this.groupBox7.Controls.Add(this.lblSslMode);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.txtSMTP_EmailAddress);
            this.groupBox7.Controls.Add(this.chkEnableAuthentication);
            this.groupBox7.Controls.Add(this.label50);
            this.groupBox7.Controls.Add(this.txtServer_Password);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.cmbMailServerType);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.label53);
            this.groupBox1.Controls.Add(this.txtPOP3_Server);
            this.groupBox1.Controls.Add(this.txtPOP3_Port);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnSMTP_Save);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmMailConfigurationDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMailConfigurationDetails";
            this.Load += new System.EventHandler(this.frmMailConfigurationDetails_Load);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
