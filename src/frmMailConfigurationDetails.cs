/*
 * Dialog that edits one outgoing and incoming mail setup for a given origin type and origin code,
 * and turns it into SQL text instead of writing it to the database. A caller can put an existing
 * row into oDrMailConfig before showing the form; Load runs FillData, which fills the two combo
 * boxes and copies that row into the controls. Save runs SaveSMTPSettings, which validates the
 * input and writes the controls back into oDrMailConfig, then GenerateMailSettingsQuery, which
 * builds sQuery from that row. If every field is left empty, the row becomes null and sQuery
 * becomes a DELETE. The caller reads sQuery and oDrMailConfig after the dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace Masters
{
    public partial class frmMailConfigurationDetails : Form
    {
        private CheckBox chkUserAuthEnabled;
        private ComboBox cmbSSLMode;
        private Label lblSslMode;
        private CheckBox chkEnableAuthentication;

        private Button btnTestMail;

        #region "Global Variables"

        //global variables section
        private Shared.Tools oTools = null;
        /// <summary>
        /// Origin type and code identify the settings being edited. They are used in the schema
        /// lookup and in every generated statement, and are set only by the three-argument
        /// constructor.
        /// </summary>
        private int iOriginType = -1;
        private string sOriginCode = string.Empty;
        /// <summary>
        /// Receives the result of the schema lookup in SaveSMTPSettings. Only its first table's
        /// column layout is used, to create a row with matching columns.
        /// </summary>
        private DataSet oDsMailConfig = new DataSet();
        /// <summary>
        /// Both input and output: a row set here before Load prefills the form, and after Save it
        /// holds the edited values, or null when everything was cleared. It may be a detached row
        /// from NewRow that was never added to its table.
        /// </summary>
        public  DataRow  oDrMailConfig= null;
        /// <summary>
        /// Output of GenerateMailSettingsQuery: an insert-or-update batch, or a DELETE when
        /// oDrMailConfig is null. It stays empty unless Save succeeds.
        /// </summary>
        public string sQuery = string.Empty;
        private ComboBox cmbMailServerType;
        private Label label53;
        private TextBox txtServer_Password;

        #endregion
        private Label label50;
        private TextBox txtSMTP_EmailAddress;
        private Label label29;
        private TextBox txtPOP3_Port;
        private TextBox txtPOP3_Server;
        private Label label46;
        private Label label45;
        private TextBox txtSMTP_Port;
        private TextBox txtSMTP_Server;
        private Button btnSMTP_Save;
        private Label label30;
        private Label label31;
        private GroupBox groupBox7;
        private Button button1;
        private GroupBox groupBox1;
        private Panel panel1;
        private Button btnClear;

        /// <summary>
        /// Stores the shared tools object and the origin keys after the controls exist. Every error
        /// message uses oTools.ApplicationName, and the queries use oTools for SQL escaping.
        /// </summary>
        public frmMailConfigurationDetails(ref Shared.Tools roTools, int riOriginType, string rsOriginCode)
        {
            InitializeComponent();
            oTools = roTools;
            iOriginType = riOriginType;
            sOriginCode = rsOriginCode;
        }
        
        #region "Constructor"

        public frmMailConfigurationDetails()
        {
            InitializeComponent();
        }

        #endregion

        private void label25_Click(object sender, EventArgs e)
        {

        }

        #region "Control Events"

        //Save button click event
        private void btnSMTP_Save_Click(object sender, EventArgs e)
        {
            // The query is built only after a successful save, so sQuery always reflects the row
            // that SaveSMTPSettings just wrote.
            if (SaveSMTPSettings() == 1)
            {
                GenerateMailSettingsQuery();
                this.Close();
            }
        }
        
        #endregion

        #region "Methods"

        //Validates the input data for mandatory fields
        private int ValidateData()
        {
            // Each rule focuses the offending control and throws with a message looked up by key.
            // The catch shows the message and returns -1, so the first rule that fails ends the
            // check. It returns 1 when every rule passes.
            try
            {
                // SMTP server and port are a pair: either both are filled or neither is. Values
                // are compared after trimming, so blanks count as empty.
                if (!txtSMTP_Server.Text.ToString().Trim().Equals(string.Empty))
                {
                    if (txtSMTP_Port.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtSMTP_Port.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9351"));
                    }
                }

                if (!txtSMTP_Port.Text.ToString().Trim().Equals(string.Empty))
                {
                    if (txtSMTP_Server.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtSMTP_Server.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9351"));
                    }
                }

                

                // A server name also requires a sender address. The address can still be filled on
                // its own, with no server.
                if (!txtSMTP_Server.Text.ToString().Trim().Equals(string.Empty))
                {
                    if (txtSMTP_EmailAddress.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtSMTP_EmailAddress.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9352"));
                    }
                }

                if (!txtSMTP_EmailAddress.Text.ToString().Trim().Equals(string.Empty))
                {
                    // Any non-blank address must match the pattern in IsValidEmailAddress.
                    if (IsValidEmailAddress(txtSMTP_EmailAddress.Text.ToString()) == false)
                    {
                        txtSMTP_EmailAddress.SelectAll();
                        txtSMTP_EmailAddress.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9353"));
                    }
                }

                // The POP3 server and port are a pair in the same way as the SMTP ones, each with
                // its own message key.
                if (!txtPOP3_Server.Text.ToString().Trim().Equals(string.Empty))
                {
                    if (txtPOP3_Port.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtPOP3_Port.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9354"));
                    }
                }

                if (!txtPOP3_Port.Text.ToString().Trim().Equals(string.Empty))
                {
                    if (txtPOP3_Server.Text.ToString().Trim().Equals(string.Empty))
                    {
                        txtPOP3_Server.Focus();
                        throw new Exception(WMsg.MsgManager.GetMessage("M_9355"));
                    }
                }
                // A mail server type is always required. This method is only reached when at least
                // one field is filled, so a fully empty form is never blocked by this rule.
                if (cmbMailServerType.SelectedItem == null || !(cmbMailServerType.SelectedItem.ToString().Length > 0))
                {
                    cmbMailServerType.Focus();
                    throw new Exception(WMsg.MsgManager.GetMessage("M_9356"));
                }
                return 1;
            }
            catch (Exception ex)
            {
                // A message is shown only if the exception carries text.
                if(ex.Message.Length>0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return -1;
            }
        }

        //Save SMTP Settings
        private int SaveSMTPSettings()
        {
            // Returns 1 on success and -1 on a validation, lookup or runtime failure. Every
            // failure path shows its own message, except an empty schema result, which returns
            // without one.
            string sErrMsg = string.Empty;

            try
            {
                // A completely empty form counts as removing the configuration. The row is set to
                // null and validation is skipped, which makes GenerateMailSettingsQuery emit a
                // DELETE.
                if (txtSMTP_EmailAddress.Text.Trim().Length <= 0 &&
                    txtSMTP_Server.Text.Trim().Length <= 0 &&
                    txtSMTP_Port.Text.Trim().Length <= 0 &&
                    txtPOP3_Server.Text.Trim().Length <= 0 &&
                    txtSMTP_EmailAddress.Text.Trim().Length <= 0 &&
                    txtPOP3_Port.Text.Trim().Length <= 0 &&
                    chkUserAuthEnabled.Checked == false &&
                    chkEnableAuthentication.Checked == false &&
                    cmbMailServerType.SelectedIndex < 0 &&
                    cmbSSLMode.SelectedIndex < 0
                    )
                {
                    oDrMailConfig = null;
                }
                else
                {


                    // Only a partly filled form is validated.
                    if (ValidateData() != 1)
                        return -1;


                    // With no row supplied by the caller, the stored record is fetched only to get
                    // a table with the right columns. NewRow then gives an empty row that is not
                    // attached to that table.
                    if (oDrMailConfig == null)
                    {
                        string[] asFieldNames = new string[] 
                                               {
                                                   "*, SELECT ORIGIN_TYPE, ORIGIN_CODE, SMTP_SERVER_NAME, SMTP_PORT, SMTP_SENDER_ID, " +
                                                    "EMAIL_PASSWORD, IS_SMTP_AUTH_ENABLED, MAIL_FETCH_SERVER_NAME, " +
                                                   "MAIL_SERVER_TYPE, MAIL_FETCH_PORT, " +
                                                   "SSL_MODE, USER_AUTH_REQUIRED  " + 
                                                    " FROM MAIL_CONFIG_DTLS WHERE  " +
                                                    "ORIGIN_TYPE=" + this.iOriginType.ToString() +
                                                   " AND ORIGIN_CODE = N'" + oTools.CompileSQL(sOriginCode) + "'"
                                            };
                        int iRetval = -1;
                        iRetval = oTools.GetData(oTools.Native, asFieldNames, ref oDsMailConfig, ref sErrMsg);
                        // A return value of zero or less from GetData is treated as failure.
                        if (iRetval <= 0)
                        {
                            if (sErrMsg.Length > 0)
                                MessageBox.Show(sErrMsg,oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Warning );
                            return -1;
                        }

                        if (oDsMailConfig == null || oDsMailConfig.Tables.Count == 0 || oDsMailConfig.Tables[0].Columns.Count == 0)
                        {
                            return -1;
                        }

                        oDrMailConfig = oDsMailConfig.Tables[0].NewRow();
                    }

                    if (oDrMailConfig != null)
                    {
                        oDrMailConfig["SMTP_SENDER_ID"] = txtSMTP_EmailAddress.Text;

                        // A non-blank password is stored encrypted. A blank one is stored as an
                        // empty string, not left with its previous value.
                        if (txtServer_Password.Text.Trim().Length > 0)
                        {
                            string sEncryptedPassword = string.Empty;
                            Shared.Cryptography.Encrypt_String(txtServer_Password.Text.Trim(), ref sEncryptedPassword, ref sErrMsg);
                            oDrMailConfig["EMAIL_PASSWORD"] = sEncryptedPassword;
                        }
                        else
                        {
                            oDrMailConfig["EMAIL_PASSWORD"] = "";
                        }


                        oDrMailConfig["SMTP_SERVER_NAME"] = txtSMTP_Server.Text;
                        oDrMailConfig["SMTP_PORT"] = txtSMTP_Port.Text;
                        oDrMailConfig["MAIL_FETCH_SERVER_NAME"] = txtPOP3_Server.Text;
                        oDrMailConfig["MAIL_FETCH_PORT"] = txtPOP3_Port.Text;

                        // Checkbox states are stored as 1 or 0.
                        if (chkEnableAuthentication.CheckState == CheckState.Checked)
                            oDrMailConfig["IS_SMTP_AUTH_ENABLED"] = 1;
                        else
                            oDrMailConfig["IS_SMTP_AUTH_ENABLED"] = 0;

                        if (chkUserAuthEnabled.CheckState == CheckState.Checked)
                            oDrMailConfig["USER_AUTH_REQUIRED"] = 1;
                        else
                            oDrMailConfig["USER_AUTH_REQUIRED"] = 0;

                        // The type and SSL mode are stored as combo indices, which match the enum
                        // order used by FillData. If nothing is selected, the row keeps its
                        // earlier value, which is DBNull for a new row.
                        if (cmbMailServerType.SelectedIndex >= 0)
                        {
                            oDrMailConfig["MAIL_SERVER_TYPE"] = cmbMailServerType.SelectedIndex;
                        }

                        if (cmbSSLMode.SelectedIndex >= 0)
                        {
                            oDrMailConfig["SSL_MODE"] = cmbSSLMode.SelectedIndex;
                        }
                    }
                }

                // OK is set on both the delete path and the update path. The caller tells them
                // apart by whether oDrMailConfig is null.
                DialogResult = DialogResult.OK;

                return 1;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
        }

        /// <summary>
        /// Builds sQuery from oDrMailConfig. Every value passes through oTools.CompileSQL and is
        /// placed into the text with string.Format. On an exception, the error is logged and sQuery
        /// keeps whatever it held before.
        /// </summary>
        private void GenerateMailSettingsQuery()
        {
            string sDefSetVal = string.Empty;

            try
            {
                
                if (oDrMailConfig == null)
                {
                    sQuery = string.Format("DELETE FROM MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE={0} AND ORIGIN_CODE=N'{1}'", this.iOriginType, oTools.CompileSQL(sOriginCode));
                    return;
                }

                // This fixed marker fills ORIGIN_CODE ({1}) in both INSERT and UPDATE. The
                // existence test and the UPDATE filter use {12}, the real origin code.
                sDefSetVal = "#O#R#I#G#I#N#";

                // A single T-SQL batch inserts the row when no row exists for the origin type and
                // code, and updates it otherwise. USE_ORG_MAIL_ID_ONLY is copied from CONFIG_MAIL,
                // and a NULL there becomes 0. In the UPDATE, {6} and {8} are written without
                // quotes.
                sQuery = string.Format("IF NOT EXISTS (SELECT 1 from MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE={0} AND ORIGIN_CODE=N'{12}')\r\n" +
                            "INSERT INTO MAIL_CONFIG_DTLS(\r\n" +
                                "ORIGIN_TYPE, \r\n" +
                                "ORIGIN_CODE, \r\n" +
                                "SMTP_SERVER_NAME, \r\n" +
                                "SMTP_PORT, \r\n" +
                                "SMTP_SENDER_ID,          \r\n" +
                                "EMAIL_PASSWORD, \r\n" +
                                "IS_SMTP_AUTH_ENABLED, \r\n" +
                                "MAIL_FETCH_SERVER_NAME, \r\n" +
                                "MAIL_SERVER_TYPE, MAIL_FETCH_PORT,                            \r\n"+
                                "SSL_MODE, \r\n" +
                                "USER_AUTH_REQUIRED,\r\n"+
                                "USE_ORG_MAIL_ID_ONLY\r\n" +
                                ") VALUES({0},N'{1}',N'{2}',N'{3}',N'{4}',N'{5}',N'{6}',N'{7}',N'{8}'," +
                                "N'{9}',N'{10}',N'{11}'," +
                                "(SELECT isnull( USE_ORG_MAIL_ID_ONLY,0) FROM CONFIG_MAIL) \r\n" +

                                ")\r\n" +
                            "ELSE\r\n" +
                            "UPDATE MAIL_CONFIG_DTLS SET\r\n" +
                                "ORIGIN_TYPE={0}, \r\n" +
                                "ORIGIN_CODE=N'{1}',  \r\n" +
                                "SMTP_SERVER_NAME = N'{2}', \r\n" +
                                "SMTP_PORT = N'{3}', \r\n" +
                                "SMTP_SENDER_ID = N'{4}', \r\n" +
                                "EMAIL_PASSWORD = N'{5}', \r\n" +
                                "IS_SMTP_AUTH_ENABLED ={6},\r\n" +
                                "MAIL_FETCH_SERVER_NAME = N'{7}', \r\n" +
                                "MAIL_SERVER_TYPE={8},\r\n" +
                                "MAIL_FETCH_PORT = N'{9}', \r\n" +
                                "SSL_MODE =   '{10}',\r\n" +
                                "USER_AUTH_REQUIRED = N'{11}' ,\r\n" +
                                "USE_ORG_MAIL_ID_ONLY= (SELECT isnull( USE_ORG_MAIL_ID_ONLY,0) FROM CONFIG_MAIL)\r\n" +
                                "WHERE  ORIGIN_TYPE={0} AND ORIGIN_CODE=N'{12}'  ",
                                new object[] { iOriginType,
                                      oTools.CompileSQL(sDefSetVal),
                                      oTools.CompileSQL(oDrMailConfig["SMTP_SERVER_NAME"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["SMTP_PORT"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["SMTP_SENDER_ID"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["EMAIL_PASSWORD"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["IS_SMTP_AUTH_ENABLED"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["MAIL_FETCH_SERVER_NAME"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["MAIL_SERVER_TYPE"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["MAIL_FETCH_PORT"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["SSL_MODE"].ToString()),
                                      oTools.CompileSQL(oDrMailConfig["USER_AUTH_REQUIRED"].ToString()),
                                      oTools.CompileSQL(sOriginCode)
                                    });
            }
            catch (Exception ex)
            {
                try 
	            {	        
		            // Logging failures are swallowed, so an error here never reaches the user.
		            oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
	            }
	            catch {}
            }

          
        }

        private bool IsValidEmailAddress(string strEmail)
        {
            string strRegex = @"^([0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";
            return MatchString(strEmail, strRegex);
        }

        private bool MatchString(string str, string regexstr)
        {
            // Trimming happens here, so surrounding spaces never cause a mismatch.
            str = str.Trim();
            System.Text.RegularExpressions.Regex r =
                            new System.Text.RegularExpressions.Regex(regexstr);
            return r.IsMatch(str);
        }
        
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. oDrMailConfig and
            // sQuery are left as they were.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Passes the unsaved values on screen to the test dialog, and copies them back only if
        /// that dialog returns OK. Changes made there therefore replace what is in the fields.
        /// </summary>
        private void btnTestMail_Click(object sender, EventArgs e)
        {
            try
            {
                frmTestMailSetting ofrmTestMailSetting = new frmTestMailSetting();

                ofrmTestMailSetting.SMailServer = txtSMTP_Server.Text;
                ofrmTestMailSetting.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                ofrmTestMailSetting.Spassword = txtServer_Password.Text;

                // The port is converted only when it is not blank; otherwise the test form keeps
                // its own default.
                if (!txtSMTP_Port.Text.ToString().Trim().Equals(string.Empty))
                {
                    ofrmTestMailSetting.PortNumber = oTools.ConvertToInt(txtSMTP_Port.Text.ToString());
                }

                if (chkEnableAuthentication.CheckState == CheckState.Checked)
                {
                    ofrmTestMailSetting.UseSmtpAuthentication = 1;
                }
                else
                {
                    ofrmTestMailSetting.UseSmtpAuthentication = 0;
                }
                if (chkUserAuthEnabled.CheckState == CheckState.Checked)
                {
                    ofrmTestMailSetting.UserAuthentication = 1;
                }
                else
                {
                    ofrmTestMailSetting.UserAuthentication = 0;
                }
                // Sends -1 when no SSL mode is chosen.
                ofrmTestMailSetting.SSLMode = cmbSSLMode.SelectedIndex;

                ofrmTestMailSetting.ShowDialog();

                if (ofrmTestMailSetting.DialogResult == DialogResult.OK)
                {
                    txtSMTP_Server.Text = ofrmTestMailSetting.SMailServer;
                    txtSMTP_EmailAddress.Text = ofrmTestMailSetting.SsystemEmailAddress;
                    txtServer_Password.Text = ofrmTestMailSetting.Spassword;
                    // The port comes back as a number, so a blank port can return as the test
                    // form's default value.
                    txtSMTP_Port.Text = ofrmTestMailSetting.PortNumber.ToString();

                    if (ofrmTestMailSetting.UseSmtpAuthentication == 1)
                        chkEnableAuthentication.CheckState = CheckState.Checked;
                    else
                        chkEnableAuthentication.CheckState = CheckState.Unchecked;

                    if (ofrmTestMailSetting.UserAuthentication == 1)
                        chkUserAuthEnabled.CheckState = CheckState.Checked;
                    else
                        chkUserAuthEnabled.CheckState = CheckState.Unchecked;
                    cmbSSLMode.SelectedIndex = ofrmTestMailSetting.SSLMode;
                }
                // Dispose is skipped if anything above throws, because the catch returns first.
                ofrmTestMailSetting.Dispose();
            }        
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void frmMailConfigurationDetails_Load(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// The combo items are added in enum declaration order, so an item's index is its position
        /// in the enum. The saved MAIL_SERVER_TYPE and SSL_MODE indices rely on this.
        /// </summary>
        private void FillData()
        {
            string sErrMsg = string.Empty;
            try
            {
                cmbMailServerType.Items.Clear();
                //Fill Mail Server Type 
                foreach (Shared.Enumerators.MailServerType type in Enum.GetValues(typeof(Shared.Enumerators.MailServerType)))
                {
                    cmbMailServerType.Items.Add(type);
                }
                cmbSSLMode.Items.Clear();
                //Fill SSL Mode
                foreach (Shared.Enumerators.SSLMode sslMode in Enum.GetValues(typeof(Shared.Enumerators.SSLMode)))
                {
                    cmbSSLMode.Items.Add(sslMode);
                }

                // Runs only when the caller supplied a row; otherwise the form opens empty.
                if (oDrMailConfig != null)
                {
                    txtSMTP_EmailAddress.Text =oDrMailConfig["SMTP_SENDER_ID"].ToString().Trim();
                    if (oDrMailConfig["EMAIL_PASSWORD"].ToString().Trim().Length>0)
                    {
                        string sDecrptPassword = string.Empty;

                        Shared.Cryptography.Decrypt_String(oDrMailConfig["EMAIL_PASSWORD"].ToString().Trim(), ref sDecrptPassword, ref sErrMsg);
                        // NUL characters left by decryption are removed before the password is
                        // shown.
                        sDecrptPassword = sDecrptPassword.Replace("\0", "");
                        txtServer_Password.Text = sDecrptPassword;
                    }
                    txtSMTP_Server.Text = oDrMailConfig["SMTP_SERVER_NAME"].ToString().Trim();
                    txtSMTP_Port.Text =oDrMailConfig["SMTP_PORT"].ToString().Trim();
                    txtPOP3_Server.Text = oDrMailConfig["MAIL_FETCH_SERVER_NAME"].ToString().Trim();
                    txtPOP3_Port.Text = oDrMailConfig["MAIL_FETCH_PORT"].ToString().Trim();

                    // Checkboxes are only ever checked here, so they stay at their unchecked
                    // designer default unless the stored value converts to 1.
                    if (oTools.ConvertToInt(oDrMailConfig["IS_SMTP_AUTH_ENABLED"].ToString().Trim()) == 1)
                        chkEnableAuthentication.Checked = true;

                    if (oTools.ConvertToInt(oDrMailConfig["USER_AUTH_REQUIRED"].ToString().Trim()) == 1)
                        chkUserAuthEnabled.Checked = true;

                    // This local shares the field's name but holds the mail server type index; the
                    // iOriginType field is not changed.
                    int iOriginType = oTools.ConvertToInt(oDrMailConfig["MAIL_SERVER_TYPE"].ToString());
                    // An index outside the combo's range throws, and the catch below shows the
                    // message. Any fields not yet filled stay empty.
                    cmbMailServerType.SelectedIndex = iOriginType;

                    int iSSLMode = oTools.ConvertToInt(oDrMailConfig["SSL_MODE"].ToString());
                    cmbSSLMode.SelectedIndex = iSSLMode;
                }
            }            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Puts the form into the fully empty state that SaveSMTPSettings treats as a delete
        /// request.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtSMTP_EmailAddress.Text = string.Empty;
                txtServer_Password.Text = string.Empty;
                txtSMTP_Server.Text = string.Empty;
                txtSMTP_Port.Text = string.Empty;
                txtPOP3_Server.Text = string.Empty;
                txtPOP3_Port.Text = string.Empty;
                chkEnableAuthentication.Checked = false;
                chkUserAuthEnabled.Checked = false;
                cmbMailServerType.SelectedIndex = -1;
                cmbSSLMode.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        private void chkEnableAuthentication_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void chkUserAuthEnabled_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void txtSMTP_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character outside '0' to '9' is marked handled and never reaches the box. This
            // includes control characters such as Backspace, so only digits can be typed.
            if (e.KeyChar < '0' || e.KeyChar > '9')
                e.Handled = true;
        }

        
       
    }
}
