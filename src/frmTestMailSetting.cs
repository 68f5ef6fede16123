/*
 * Lets the user edit and try out SMTP settings through the MailBee library. Load copies the public
 * properties into the controls. Apply copies the controls back and returns OK, and Cancel returns
 * without copying. The Test button checks the inputs and writes them into the same properties, so
 * Cancel after a test does not bring back the loaded values. It then builds one shared Smtp object
 * on first use, sets server, credentials, port and SSL mode from those values, and sends a
 * plain-text message to the typed recipient; an optional log file records the session and is
 * opened when MailBee throws.
 */
using System;
using System.Windows.Forms;
using Shared;
using MailBee;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.Security;
using System.IO;
using Utilities;
using WMstLogics;
using WMsg;
using WSecurity;
using DevExpress.XtraEditors;
using Tools = Shared.Tools;

namespace Masters
{
    public partial class frmTestMailSetting : Form
    {
        Tools oTools = new Tools();
        #region "MailBee Variable"
        /// <summary>
        /// Created by InitializeMailBee on the first test and reused on later clicks, so its server
        /// lists must be cleared before each send.
        /// </summary>
        Smtp mailer;
        string sMailServer = string.Empty;
        string sAuthentcationMailAddress = string.Empty;
        string sSystemEmailAddress = string.Empty;
        string sPassword = string.Empty;

        /// <summary>
        /// Flags use 1 for on. Load treats any other value, including this starting -1, as an
        /// unchecked box, and Apply or a test rewrites the flag as 0 or 1.
        /// </summary>
        int iUseSmtpAuthentication = -1;
        int iUserAuthentication = -1;
        /// <summary>
        /// Position in cmbSSLMode. When a port is set, values 1 to 4 choose an SSL startup mode; 0
        /// leaves SslMode as the new server entry had it.
        /// </summary>
        int iSSLMode = 0;
        int iPortNumber = 0;


        #endregion
        #region "Public Object"

        public frmTestMailSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load reads these into the controls, and Apply and the Test button write them back, so
        /// they carry the settings into and out of the dialog.
        /// </summary>
        public string SMailServer
        {
            get { return sMailServer; }
            set { sMailServer = value; }
        }

        public string SsystemEmailAddress
        {
            get { return sSystemEmailAddress; }
            set { sSystemEmailAddress = value; }
        }

        public string Spassword
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        public int UseSmtpAuthentication
        {
            get { return iUseSmtpAuthentication; }
            set { iUseSmtpAuthentication = value; }
        }

        public int UserAuthentication
        {
            get { return iUserAuthentication; }
            set { iUserAuthentication = value; }
        }

        public int SSLMode
        {
            get { return iSSLMode; }
            set { iSSLMode = value; }
        }

        public int PortNumber
        {
            get { return iPortNumber; }
            set { iPortNumber = value; }
        }

        #endregion
        #region "Local Methods"

        #region "InitializeMailBee()"
        /// <summary>
        /// Returns true when mailer already exists or was just created. The license key is assigned
        /// before the first Smtp is built. A MailBeeException there is shown and reported as false,
        /// and mailer stays null, so the next click tries again.
        /// </summary>
        bool InitializeMailBee()
        {
            if (mailer == null)
            {
                try
                {
                    MailBee.Global.LicenseKey = "YOUR-MAILBEE-LICENSE-KEY";
                    mailer = new Smtp();
                }
                catch (MailBeeException MailbeeException)
                {
                    MessageBox.Show(MailbeeException.Message, "Error");
                    return false;
                }


            }

            return true;
        }
        #endregion
        #endregion
        #region "Local Events"

        #region "Mail Test related events"

        private void chkErrorLog_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box proposes a default log file. Unchecking clears the path, and the
            // test then skips logging.
            if (chkErrorLog.Checked == true)
            {
                txtLogPath.Enabled = true;
                txtLogPath.Text = "C:\\MailBeelog.txt";

            }
            else
            {
                txtLogPath.Enabled = false;
                txtLogPath.Text = string.Empty;
            }
        }


        /// <summary>
        /// Checks run in this order: server, credentials, port, user name, then recipient and log
        /// path. Each failed check shows a warning and stops the test, and most also put focus on
        /// the box at fault.
        /// </summary>
        private void btnTestMail_Click(object sender, EventArgs e)
        {
            if (InitializeMailBee() == true)
            {

                DocumentTools oDocumentTools = new DocumentTools(ref oTools);
                string sContents = string.Empty;

                try
                {
                    oDocumentTools.IsviewerSet = true;
                    oDocumentTools.iUser_Viewer = 1;

                    if (txtSMTP_Server.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtSMTP_Server.Focus();
                        MessageBox.Show (MsgManager.GetMessage("M_9369"),oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    
                    // Credentials are required when either authentication box is checked. An
                    // address or password that is empty after trimming stops the test.
                    if (chkEnableAuthentication.CheckState == CheckState.Checked  || this.chkUserAuthEnabled.CheckState  == CheckState.Checked )  
                    {
                        if (txtSMTP_EmailAddress.Text.ToString().Trim().Equals(string.Empty) || txtServer_Password.Text.ToString().Trim().Equals(string.Empty))
                        {
                            txtSMTP_EmailAddress.Focus();
                            MessageBox.Show(MsgManager.GetMessage("M_9368"),oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    
                    if (txtSMTP_Port.Text.Trim().Length == 0)
                    {
                        txtSMTP_Port.Focus();
                        MessageBox.Show(MsgManager.GetMessage("M_9366") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // An empty user name is filled from the SMTP address when user authentication
                    // is on; otherwise the test stops. Example: user box empty, address box
                    // holding a value, user authentication checked: the user box takes that value,
                    // and it becomes the From address below.
                    if (txtUserName.Text.Trim().Length == 0)
                    {
                        if (chkUserAuthEnabled.CheckState == CheckState.Checked)
                        {
                            txtUserName.Text = txtSMTP_EmailAddress.Text;
                        }
                        else
                        {
                            txtUserName.Focus();
                            MessageBox.Show(MsgManager.GetMessage("M_9367") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // From here the properties hold the values being tested, even if a later check
                    // returns or the send fails.
                    SMailServer = txtSMTP_Server.Text;
                    SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                    Spassword = txtServer_Password.Text;
                    if (!txtSMTP_Port.Text.ToString().Trim().Equals(String.Empty))
                    {
                        PortNumber = oTools.ConvertToInt(txtSMTP_Port.Text.ToString());
                    }

                    sAuthentcationMailAddress = txtUserName.Text;
                    if (this.chkEnableAuthentication.Checked == true)
                    {
                        UseSmtpAuthentication = 1;
                    }
                    else
                    {
                        UseSmtpAuthentication = 0;
                    }
                    if (this.chkUserAuthEnabled.Checked == true)
                    {
                        iUserAuthentication = 1;
                    }
                    else
                    {
                        iUserAuthentication = 0;
                    }
                    // SelectedIndex is -1 when nothing is chosen, which matches none of the SSL
                    // branches below.
                    SSLMode = this.cmbSSLMode.SelectedIndex;

                    if (txtToMailAddress.Text.ToString().Trim().Equals(string.Empty))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9358") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (chkErrorLog.Checked == true)
                    {
                        if (txtLogPath.Text.Trim().Length == 0)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_9359") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnBrowsePath.Focus();
                            return;
                        }
                        // An existing log is deleted first, so the file shows only this attempt.
                        if (File.Exists(txtLogPath.Text.Trim()))
                        {
                            File.Delete(txtLogPath.Text.Trim());
                        }
                        mailer.Log.Enabled = true;
                        mailer.Log.Filename = txtLogPath.Text;
                    }


                    // mailer is reused across clicks, so clearing both lists keeps servers added
                    // by earlier tests out of this send.
                    mailer.DnsServers.Clear();
                    mailer.SmtpServers.Clear();

                    if (sMailServer.Length == 0)
                        mailer.DnsServers.Autodetect();
                    else
                    {
                        // Either checkbox turns on SASL LOGIN or PLAIN. The account name is the
                        // SMTP address box, and the password is the value copied into sPassword
                        // above.
                        if ((iUseSmtpAuthentication == 1) || (this.iUserAuthentication  == 1))
                        {
                            SmtpServer smtpServer = mailer.SmtpServers.Add(sMailServer, this.txtSMTP_EmailAddress.Text, this.sPassword, AuthenticationMethods.SaslLogin | AuthenticationMethods.SaslPlain);
                            // A zero port leaves port and SSL choice to MailBee. Any other port
                            // turns off the global flag, which is static and stays off for later
                            // sends in the process, and maps the index: 1 OnConnect, 2
                            // UseStartTls, 3 UseStartTlsIfSupported, 4 Manual. Example: port 465
                            // with index 1 gives OnConnect.
                            if (iPortNumber != 0)
                            {
                                //If you customize port number, autodetect method 
                                //should be switched off, because at port autodetect is now 
                                //on first place whereas your customized port goes to second:
                                MailBee.Global.AutodetectPortAndSslMode = false;
                                smtpServer.Port = iPortNumber;
                                if (iSSLMode == 1)
                                    smtpServer.SslMode = SslStartupMode.OnConnect;
                                else if (iSSLMode == 2)
                                    smtpServer.SslMode = SslStartupMode.UseStartTls;
                                else if (iSSLMode == 3)
                                    smtpServer.SslMode = SslStartupMode.UseStartTlsIfSupported;
                                else if (iSSLMode == 4)
                                    smtpServer.SslMode = SslStartupMode.Manual;
                            }
                            mailer.SmtpServers.Add(smtpServer);
                        }
                        else
                        {
                            // Without authentication, only the host name is registered.
                            SmtpServer smtpServer = mailer.SmtpServers.Add(sMailServer);
                            if (iPortNumber != 0)
                            {
                                //If you customize port number, autodetect method 
                                //should be switched off, because at port autodetect is now 
                                //on first place whereas your customized port goes to second:
                                MailBee.Global.AutodetectPortAndSslMode = false;
                                smtpServer.Port = iPortNumber;
                                if (iSSLMode == 1)
                                    smtpServer.SslMode = SslStartupMode.OnConnect;
                                else if (iSSLMode == 2)
                                    smtpServer.SslMode = SslStartupMode.UseStartTls;
                                else if (iSSLMode == 3)
                                    smtpServer.SslMode = SslStartupMode.UseStartTlsIfSupported;
                                else if (iSSLMode == 4)
                                    smtpServer.SslMode = SslStartupMode.Manual;
                                mailer.SmtpServers.Add(smtpServer);
                            }
                        }
                    }

                    // The sender address comes from the user name box, not the SMTP address box.
                    mailer.From.AsString = txtUserName.Text;
                    mailer.To.AsString = txtToMailAddress.Text;
                    mailer.Subject = txtMailSubject.Text;
                    mailer.Message.BodyPlainText = txtMailBody.Text;

                    // Only a true result shows the success message.
                    if (mailer.Send())
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9357"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (MailBeeException tException)
                {
                    // With logging on, the error message is followed by opening the log file
                    // through oDocumentTools. A connection failure adds a second message either
                    // way.
                    if (chkErrorLog.Checked == true)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9358") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        oDocumentTools.View(txtLogPath.Text.ToString().Trim(), ref sContents);
                    }
                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9359") ,oTools.ApplicationName , System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (tException is MailBeeConnectionException)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_9360"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception tException)
                {
                    // Other exceptions, such as file errors while deleting an old log, show their
                    // own text.
                    MessageBox.Show(tException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Combo items come from Enum.GetValues, which orders them by underlying value, so SSLMode
        /// is used as a position in that list. Any exception is swallowed, leaving the controls as
        /// set up to that point; for example, an out-of-range SSLMode leaves no SSL choice
        /// selected.
        /// </summary>
        private void frmTestMail_Load(object sender, EventArgs e)
        {
            try 
            {
                this.cmbSSLMode.Items .Clear ();
                foreach(Shared .Enumerators.SSLMode s in Enum.GetValues(typeof(Shared .Enumerators.SSLMode)))
                {
                    this.cmbSSLMode.Items.Add(s);

                }
                this.chkEnableAuthentication.CheckState = CheckState.Unchecked;
                this.txtSMTP_EmailAddress.Text = this.SsystemEmailAddress;
                this.txtSMTP_Server.Text = this.SMailServer;
                // The user name starts as the system address. No separate user name value is
                // loaded.
                this.txtUserName.Text = SsystemEmailAddress;
                this.txtServer_Password.Text  = this.Spassword;
                this.txtSMTP_Port.Text = this.PortNumber.ToString();
                if (this.UseSmtpAuthentication == 1)
                {
                    this.chkEnableAuthentication.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chkEnableAuthentication.CheckState = CheckState.Unchecked;
                }
                if (this.UserAuthentication == 1)
                {
                    this.chkUserAuthEnabled.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chkUserAuthEnabled.CheckState = CheckState.Unchecked;
                }
                this.cmbSSLMode.SelectedIndex = this.SSLMode;

            }
            catch { }
        }

        

        /// <summary>
        /// These handlers are wired in the designer but do nothing. The checkbox states are read
        /// only when testing or applying.
        /// </summary>
        private void chkUserAuthEnabled_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkUserAuthEnabled_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkEnableAuthentication_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }

        private void chkEnableAuthentication_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txtSMTP_EmailAddress_TextChanged(object sender, EventArgs e)
        {
            // While user authentication is checked, the user name follows every edit of the SMTP
            // address.
            if(chkUserAuthEnabled.CheckState ==  CheckState.Checked)
            {
                 txtUserName.Text = txtSMTP_EmailAddress.Text;
            }
            
        }

        private void txtSMTP_Port_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtSMTP_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass. Any other character that is not a digit is
            // swallowed, so typing 'a' does nothing and '5' is entered.
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
                e.Handled = true;
        }

        /// <summary>
        /// Copies the controls into the properties without the checks the Test button makes. A
        /// blank port keeps the previous PortNumber. Setting DialogResult closes the form when it
        /// is shown modally.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SMailServer = txtSMTP_Server.Text;
            SsystemEmailAddress = txtSMTP_EmailAddress.Text;
            Spassword = txtServer_Password.Text;
            if (!txtSMTP_Port.Text.ToString().Trim().Equals(String.Empty))
            {
                PortNumber = oTools.ConvertToInt(txtSMTP_Port.Text.ToString());
            }
            if (this.chkEnableAuthentication.CheckState  == CheckState.Checked)
            {
                UseSmtpAuthentication = 1;
            }
            else
            {
                UseSmtpAuthentication = 0;
            }
            if (this.chkUserAuthEnabled.CheckState == CheckState.Checked)
            {
                UserAuthentication = 1;
            }
            else
            {
                UserAuthentication = 0;
            }
            SSLMode = this.cmbSSLMode.SelectedIndex;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnBrowsePath_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling leaves SelectedPath empty, which fails Directory.Exists and keeps the
                // current path. Choosing a folder sets the path to MailBeelog.txt inside it and
                // deletes any existing file there. All errors are swallowed.
                FolderBrowserDialog fbdMailLogFolder = new FolderBrowserDialog();
                fbdMailLogFolder.ShowDialog();
                if(Directory.Exists(fbdMailLogFolder.SelectedPath))
                {
                    txtLogPath.Text = Path.Combine(fbdMailLogFolder.SelectedPath,"MailBeelog.txt");
                    if (File.Exists(txtLogPath.Text.Trim()))
                    {
                        File.Delete(txtLogPath.Text.Trim());
                    }
                
                }
            }
            catch { }
        }
    }
}
