/*
 * Dialog that edits an e-mail address and password and can send a test mail with them. The caller
 * passes the address and an already encrypted password, and on load the password is decrypted into
 * the text box. OK checks the address, encrypts any entered password, and exposes both through the
 * public EmailId and Password fields before closing with DialogResult.OK. Test first queues a mail
 * through cMail with AddMail. It then uses UpdateSMTPMail to attach the entered address and the
 * encrypted password to that mail as its sender.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;
using WMsg;
using System.Reflection;

namespace Masters
{
    public partial class frmCommonMailConfig : Form
    {

        //********************************************************************
        //  Purpose : Acts as a container for common mail configuration
        //*******************************************************************
        Shared.Tools oTools = null;
        /// <summary>
        /// Values received from the caller. TestMail replaces _encryptedPwd with the encryption of
        /// the current password box, or with empty when the box is blank.
        /// </summary>
        string _EmailId = string.Empty;
        string _encryptedPwd = string.Empty;

        #region Public Members
        /// <summary>
        /// The caller reads these after OK. Password stays unchanged when the box is blank or
        /// encryption does not return Success.
        /// </summary>
        public string EmailId = string.Empty;
        public string Password = string.Empty;
        #endregion

        #region Constructors
        public frmCommonMailConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Password must arrive already encrypted, because FillDetails decrypts it before showing
        /// it.
        /// </summary>
        public frmCommonMailConfig(ref Shared.Tools roTools, string EmailId, string Password)
        {
            InitializeComponent();
            oTools = roTools;
            _EmailId = EmailId;
            _encryptedPwd = Password;
        }

        #endregion

        private void frmCommonMailConfig_Load(object sender, EventArgs e)
        {
            FillDetails();
        }
       
        /// <summary>
        /// If decryption does not return Success, the password box is left empty instead of showing
        /// the stored ciphertext.
        /// </summary>
        private void FillDetails()
        {
            try
            {
                txtEmailId.Text = _EmailId;
                if (!string.IsNullOrWhiteSpace(_encryptedPwd))
                {
                    string sClearText = string.Empty;
                    string sMessage = string.Empty;
                    if (Cryptography.Decrypt_String(_encryptedPwd, ref sClearText, ref sMessage) == (int)NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        txtPassword.Text = sClearText;
                    }
                }
            }
            catch (Exception oException)
            {
                oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
            }
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string sEncrypt = string.Empty;
            string sMessage = string.Empty;
            try
            {
                // A blank address shows M_17670 and keeps the dialog open.
                if (string.IsNullOrWhiteSpace(txtEmailId.Text))
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_17670"));
                    return;
                }
                this.EmailId = txtEmailId.Text;
                if (!string.IsNullOrWhiteSpace(txtPassword.Text))
                {
                    if (Cryptography.Encrypt_String(txtPassword.Text, ref sEncrypt, ref sMessage) == (int)NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        this.Password = sEncrypt;
                    }
                }
                // Setting DialogResult to OK tells the caller that EmailId and Password were set
                // in this call.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception oException)
            {
                oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
            }
        }

        private void btnTestMail_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(txtEmailId.Text))
                {

                    Cursor.Current = Cursors.WaitCursor;
                    // A blank address does not reach TestMail; it shows M_17670 with a warning
                    // icon instead.
                    TestMail();
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_17670"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception oException)
            {
                oTools.ErrorLog(oException.ToString(), oException.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
            }
        }

        private void TestMail()
        {
            DataSet odsInput = new DataSet();
            string[] sMessage = null;
            Nucleus_GateWay.cMail cNucleusMail = new Nucleus_GateWay.cMail(ref oTools);
            try
            {
                if (string.IsNullOrWhiteSpace(txtEmailId.Text))
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_17670"));
                    return; 
                }

                // Encrypts the current box contents so the test uses what is typed, not the value
                // passed in. A blank box clears the stored value, so the test sends an empty
                // password.
                if (!string.IsNullOrWhiteSpace(txtPassword.Text))
                {
                    string sEncrypt = string.Empty;
                    string sMessage2 = string.Empty;
                    if (Cryptography.Encrypt_String(txtPassword.Text, ref sEncrypt, ref sMessage2) == (int)NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        this._encryptedPwd = sEncrypt;
                    }
                }
                else
                    this._encryptedPwd = string.Empty;

                // Fills odsInput with the tables AddMail expects. INPUT_MAIN and
                // INPUT_MAIL_RECIPIENTS_EXTERNAL must exist before rows are added below.
                if ((NucleusEnumerators.ReturnCode_Nucleus)cNucleusMail.GetSchema(NucleusEnumerators.Mail.Operations.AddMail, ref odsInput, ref sMessage) != NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1006"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DataRow oNewRow;
                oNewRow = odsInput.Tables["INPUT_MAIN"].NewRow();
                oNewRow["PROCESS_ID"] = 1;
                oNewRow["SUBJECT"] = WMsg.MsgManager.GetMessage("M_17668");
                oNewRow["MESSAGE"] = "Greetings,\nThis mail is auto generated while testing the email account setting.\nThank You\nWrench Administrator";
                oNewRow["OBJECT_ID"] = 0;
                oNewRow["OBJECT_TYPE"] = (int)Shared.NucleusEnumerators.Nucleus_Objects.GENERALMAIL;
                oNewRow["PRIORITY"] = 1;
                oNewRow["OPERATION_ID"] = 69;
                odsInput.Tables["INPUT_MAIN"].Rows.Add(oNewRow);

                // The entered address is the only recipient, added in To mode.
                oNewRow = odsInput.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].NewRow();
                oNewRow["PROCESS_ID"] = 1;
                oNewRow["EXTERNAL_MAIL_ID"] = this.txtEmailId.Text;
                oNewRow["MAIL_MODE"] = (int)Shared.NucleusEnumerators.Mail.Modes.To;
                odsInput.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].Rows.Add(oNewRow);

                NucleusEnumerators.ReturnCode_Nucleus ReturnCode = NucleusEnumerators.ReturnCode_Nucleus.Failure;
                ReturnCode = cNucleusMail.MailOperations(NucleusEnumerators.Mail.Operations.AddMail, ref odsInput, ref sMessage);

                // Any message returned by MailOperations is treated as failure and shown, whatever
                // ReturnCode holds.
                if (sMessage != null && sMessage.Length > 0)
                {
                    MessageBox.Show(sMessage[0].ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (odsInput.Tables.Contains("INPUT_MAIN") && odsInput.Tables["INPUT_MAIN"].Rows.Count > 0)
                {
                    // Reads the MAIL_ID found in the first INPUT_MAIN row after AddMail, so the
                    // second step can refer to the queued mail.
                    int iMailId = oTools.ConvertToInt(odsInput.Tables["INPUT_MAIN"].Rows[0]["MAIL_ID"].ToString());
                    // GetSchema is called again on the same DataSet, this time for UpdateSMTPMail.
                    // The new INPUT_MAIN row carries the mail ID, sender address and encrypted
                    // password.
                    if ((NucleusEnumerators.ReturnCode_Nucleus)cNucleusMail.GetSchema(NucleusEnumerators.Mail.Operations.UpdateSMTPMail, ref odsInput, ref sMessage) == NucleusEnumerators.ReturnCode_Nucleus.Success)
                    {
                        oNewRow = odsInput.Tables["INPUT_MAIN"].NewRow();
                        oNewRow["PROCESS_ID"] = 1;
                        oNewRow["MAIL_ID"] = iMailId;
                        oNewRow["FROM_EMAIL_ID"] = txtEmailId.Text;
                        oNewRow["FROM_EMAIL_PWD"] = this._encryptedPwd;

                        odsInput.Tables["INPUT_MAIN"].Rows.Add(oNewRow);

                        ReturnCode = cNucleusMail.MailOperations(NucleusEnumerators.Mail.Operations.UpdateSMTPMail, ref odsInput, ref sMessage);
                        if (sMessage != null && sMessage.Length > 0)
                        {
                            MessageBox.Show(sMessage[0].ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        // The success message appears only when the update returned no message.
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17667"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception oException)
            {
                // Exceptions here are shown as raw text and are not logged, unlike the other
                // handlers in this form.
                MessageBox.Show(oException.Message);
            }
        }
             
    }
}
