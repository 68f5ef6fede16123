/*
 * Dialog for adding or editing one customer, which is sent to the service with ORIGIN_TYPE 0. The
 * caller passes its tools object, the customer's ID and code, its customer DataSet and whether to
 * add or update. On load, an existing row is copied into the text boxes, its stored logo is
 * decoded and its mail settings are read. OK validates the fields, posts them to the
 * Master/ManageOrigin web endpoint, runs SQL for the logo and any pending mail-settings query, and
 * then writes the same values into the caller's DataSet. The mail-settings link and the logo
 * buttons only stage state in fields and control tags, which the save methods read later.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using AV = Shared;
using DBOperation = NumberGenerator.NumberGen.DBOperation;

#endregion

namespace Masters
{
    #region CLASS frmCustomerEntry

    public class frmCustomerEntry : System.Windows.Forms.Form
    {
        #region FORM VARIABLES

        /// <summary>
        /// Shared helper passed in by the caller. It is used for data access, SQL execution, the
        /// session token, ID counters, error logging and the message box title.
        /// </summary>
        private AV.Tools oTools;
        /// <summary>
        /// Chosen by the caller. Add runs InsertCustomerMaster on OK. Update runs
        /// UpdateCustomerMaster, makes the code box read-only and lets FormClosing offer to save
        /// staged mail settings.
        /// </summary>
        private NumberGenerator.NumberGen.DBOperation dbOper;

        /// <summary>
        /// Key of the row being edited, empty in Add mode, which makes Load skip FillValues. The
        /// update path finds the DataSet row and writes the logo link using this value rather than
        /// txtCode.
        /// </summary>
        private string sCust_Code = String.Empty;
        /// <summary>
        /// The caller's own customer DataSet object, so rows added or changed here are visible to
        /// the caller. Tables[0] needs a primary key on the customer code for Rows.Find to work.
        /// </summary>
        private DataSet oDsCustomer = new DataSet();
        /// <summary>
        /// Row in Tables[0] last found by FillValues or built by a save for this customer.
        /// </summary>
        private DataRow oDrCust = null;
        /// <summary>
        /// Mail configuration row read in FillValues, handed to the mail dialog and replaced by the
        /// row that dialog returns on OK. It stays null when no settings exist.
        /// </summary>
        private DataRow oDrMailConfig = null;
        /// <summary>
        /// SQL text returned by the mail dialog, in which the #O#R#I#G#I#N# token stands for the
        /// customer code. It stays empty until that dialog is accepted, and it runs with the next
        /// save, or on close in Update mode if the user agrees.
        /// </summary>
        private string sMailSettingQuery = String.Empty;

        /// <summary>
        /// Logo file name taken from the customer row and shown in txtLogo after load. It keeps its
        /// earlier value when the row's LOGO_NAME is empty.
        /// </summary>
        string sFileName = string.Empty;
        #endregion

        #region FORM CONTROLS

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.LinkLabel lnkMailServerDtls;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.PictureBox pbLogo1;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMaxAllowedfilesize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAdditionalDetail;
        private System.Windows.Forms.Label lblAdditionalDetail;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region INITIALISATION

        
        /// <summary>
        /// Sent as ORIGIN_ID on update and written back to the row's ORIGIN_ID column. It is -1
        /// unless the caller supplies an ID.
        /// </summary>
        private int iCustomerID = -1;

        /// <summary>
        /// Parameterless form for the designer. It sets no tools object, code or DataSet, and
        /// dbOper keeps its default enum value.
        /// </summary>
        public frmCustomerEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's references before Load runs, because Load reads sCust_Code and
        /// oDsCustomer. In Update mode the code box is read-only, so the typed code stays equal to
        /// sCust_Code, which is used to find the row again.
        /// </summary>
        public frmCustomerEntry(ref AV.Tools roTools, int iCustomer_ID, string srCust_code, ref DataSet oDsrCustomer, DBOperation eDBop)
        {

            InitializeComponent();

            dbOper = eDBop;

            sCust_Code = srCust_code;

            oDsCustomer = oDsrCustomer;
            this.iCustomerID = iCustomer_ID;
            oTools = roTools;

            if (dbOper == DBOperation.Update)
            {
                txtCode.ReadOnly = true;
            }
           
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes designer-created components when called from Dispose(). The base class then
        /// disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Text, sizes and positions come from the form's resources, and
        /// this method wires the handlers below: the button clicks, the digit filters, the mail
        /// link, Load and FormClosing. The designer regenerates this method, so hand edits here can
        /// be overwritten.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaxAllowedfilesize = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pbLogo1 = new System.Windows.Forms.PictureBox();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lnkMailServerDtls = new System.Windows.Forms.LinkLabel();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAdditionalDetail = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblAdditionalDetail = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbxDetails, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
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
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtMaxAllowedfilesize);
            this.gbxDetails.Controls.Add(this.btnRemove);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.btnBrowse);
            this.gbxDetails.Controls.Add(this.pbLogo1);
            this.gbxDetails.Controls.Add(this.txtLogo);
            this.gbxDetails.Controls.Add(this.label10);
            this.gbxDetails.Controls.Add(this.lnkMailServerDtls);
            this.gbxDetails.Controls.Add(this.txtFax);
            this.gbxDetails.Controls.Add(this.txtAddress3);
            this.gbxDetails.Controls.Add(this.txtAdditionalDetail);
            this.gbxDetails.Controls.Add(this.txtEmail);
            this.gbxDetails.Controls.Add(this.lblAdditionalDetail);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtMobile);
            this.gbxDetails.Controls.Add(this.txtPhone);
            this.gbxDetails.Controls.Add(this.txtCity);
            this.gbxDetails.Controls.Add(this.txtAddress2);
            this.gbxDetails.Controls.Add(this.txtAddress1);
            this.gbxDetails.Controls.Add(this.txtName);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label5);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // txtMaxAllowedfilesize
            // 
            resources.ApplyResources(this.txtMaxAllowedfilesize, "txtMaxAllowedfilesize");
            this.txtMaxAllowedfilesize.Name = "txtMaxAllowedfilesize";
            this.txtMaxAllowedfilesize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxAllowedfilesize_KeyPress);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // pbLogo1
            // 
            this.pbLogo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pbLogo1, "pbLogo1");
            this.pbLogo1.Name = "pbLogo1";
            this.pbLogo1.TabStop = false;
            // 
            // txtLogo
            // 
            resources.ApplyResources(this.txtLogo, "txtLogo");
            this.txtLogo.Name = "txtLogo";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lnkMailServerDtls
            // 
            resources.ApplyResources(this.lnkMailServerDtls, "lnkMailServerDtls");
            this.lnkMailServerDtls.Name = "lnkMailServerDtls";
            this.lnkMailServerDtls.TabStop = true;
            this.lnkMailServerDtls.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMailServerDtls_LinkClicked);
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            // 
            // txtAdditionalDetail
            // 
            resources.ApplyResources(this.txtAdditionalDetail, "txtAdditionalDetail");
            this.txtAdditionalDetail.Name = "txtAdditionalDetail";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // lblAdditionalDetail
            // 
            resources.ApplyResources(this.lblAdditionalDetail, "lblAdditionalDetail");
            this.lblAdditionalDetail.Name = "lblAdditionalDetail";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPhone_KeyPress);
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // frmCustomerEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCustomerEntry";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCustomerEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmCustomerEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Localisation

        /// <summary>
        /// Passes this form by reference to CGuiApi.CustomiseUI, keyed by the executing assembly's
        /// name. The return code and sErr are not acted on, and any exception is swallowed so Load
        /// carries on.
        /// </summary>
        private void Localise()
        {
            AV.CGuiApi oGuiApi = new AV.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sErr = string.Empty;
            try
            {
                oForm = this;
                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) == 1)
                {

 }
            }
            catch
            {
            }
        }

        #endregion

        #region FORM CONTROL EVENTS

        #region OK BUTTON

        /// <summary>
        /// Runs the save that matches dbOper. Each save returns 1 on full success and a negative
        /// value on failure, with its error text in sErr, which is thrown so the catch shows and
        /// logs it. Only exactly 1 sets DialogResult to OK before closing, and that also stops
        /// FormClosing from offering the mail-settings save again. Example: Validate rejects the
        /// input, InsertCustomerMaster returns -1 with sErr still empty, the thrown message is
        /// empty, so no second box follows Validate's own, but the error is still logged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            int iRetVal = -1;
            try
            {
                // Any dbOper value other than Add or Update skips both cases. iRetVal then stays
                // -1 and the form stays open.
                switch (dbOper)
                {
                    case DBOperation.Add:
                        iRetVal = InsertCustomerMaster(ref sErr);
                        if (iRetVal < 0) throw new Exception(sErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case DBOperation.Update:
                        iRetVal = UpdateCustomerMaster(ref sErr);
                        if (iRetVal < 0) throw new Exception(sErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
                if (iRetVal == 1)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // An empty message, such as the one that follows a rejected Validate, is not
                // shown. Logging still runs.
                if (err.Message.ToString() != "")
                {
                    MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Failures while logging are swallowed so they cannot escape the click handler.
                try { oTools.ErrorLog(err.ToString(), err.Message, "btnOK_Click", this.Name, "Masters"); }
                catch { }
            }
        }
        #endregion

        #region CANCEL BUTTON

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region FORM LOAD EVENT

        /// <summary>
        /// Fills the controls only when a customer code was given. FillValues must return 1;
        /// otherwise its error text is thrown, and Localise and the WEI initialisation below are
        /// skipped.
        /// </summary>
        private void frmCustomerEntry_Load(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            try
            {
               

                if (sCust_Code.ToString() != "")
                {
                    iRetVal = FillValues(sCust_Code, ref sErr);
                    if (iRetVal != 1) throw new Exception(sErr);
                }

                

                // Localisation and WEI setup run after the values are filled. The result of
                // Initialise and sError are not checked.
                Localise();
                AV.CWEIManager oWEI = null;
                object oTemp;

                // The form is passed as an object variable because Initialise takes a ref object
                // parameter.
                oWEI = new AV.CWEIManager(ref oTools);
                oTemp = this;
                string sError = string.Empty;
                if (oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oTemp, ref sError) == 1)
                { }

            }
            catch (Exception err)
            {
                if (err.Message.ToString() != "")
                {
                    MessageBox.Show(err.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                try { oTools.ErrorLog(err.ToString(), err.Message, "frmCustomerEntry_Load", this.Name, "Masters"); }
                catch { }
            }
        }
        #endregion

        #region FORM KEY DOWN EVENT

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region Email Config

        /// <summary>
        /// Opens the mail configuration dialog with 0, sCust_Code and the current oDrMailConfig
        /// row. Only an OK result keeps the dialog's query and row. The query is not run here: it
        /// runs with the next save or at the close prompt, and its code token is filled from
        /// txtCode at that time, so a code typed later in Add mode is used. Any exception is
        /// swallowed, which leaves the earlier settings in place.
        /// </summary>
        private void lnkMailServerDtls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmMailConfigurationDetails frm = new frmMailConfigurationDetails(ref oTools, 0, sCust_Code);
                frm.oDrMailConfig = oDrMailConfig;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    sMailSettingQuery = frm.sQuery;
                    this.oDrMailConfig = frm.oDrMailConfig;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region FORM CLOING EVENT

        /// <summary>
        /// Offers to save staged mail settings when the form closes without a successful OK. Only
        /// Update mode asks. In Add mode nothing runs, and the staged query is discarded with the
        /// form.
        /// </summary>
        private void frmCustomerEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // After a successful save, DialogResult is OK and the query has already run as
                // part of that save, so this branch is skipped.
                if (DialogResult != DialogResult.OK && sMailSettingQuery.Trim().Length > 0)
                {
                    if (dbOper == DBOperation.Update)
                    {
                        if (MessageBox.Show("Do you want to save mail settings details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            string[] saQueries = new string[1];
                            string[] saMessages = new string[1];
                            string sErr = string.Empty;
                            // A Yes answer runs just this one statement, with the token replaced
                            // by the code text passed through CompileSQL. The ExecuteSQL result
                            // and sErr are ignored, and the form closes either way.
                            saQueries[0] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                            oTools.ExecuteSQL(oTools.Native, saQueries, ref saMessages, ref sErr);
                        }
                    }

                }
            }
            catch (Exception er)
            {
                // Errors are only logged. The close is never cancelled.
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        #endregion
        #region ImageBrowse Button

        /// <summary>
        /// Lets the user pick one image file and stages it. The picture shows the file from its
        /// path, pbLogo1.Tag is set to the empty literal to mark the logo as not yet encoded,
        /// txtLogo.Tag keeps the full path that ImageToBinary reads, and txtLogo.Text shows only
        /// the file name. Cancelling returns without changing anything.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.RestoreDirectory = true;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                dlg.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                string sTemp = dlg.FileName;
                dlg.Dispose();
                pbLogo1.ImageLocation = sTemp;
                pbLogo1.Tag = "";
                txtLogo.Tag = sTemp;
                txtLogo.Text = Path.GetFileName(sTemp.ToString());
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "BrowseLogo", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Remove Logo File

        /// <summary>
        /// Clears the picture and both text boxes and tags. In Update mode, an empty-literal
        /// pbLogo1.Tag together with an empty txtLogo makes the save delete the customer's logo
        /// link and write an empty LOGO_BINARY into the DataSet row.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                pbLogo1.ImageLocation = null;
                pbLogo1.Image = null;
                pbLogo1.Tag = "";
                txtLogo.Tag = string.Empty;
                txtLogo.Text = string.Empty;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "RemoveLogoFile", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// Accepts only digits and backspace (char 8). Setting Handled drops any other key, so
        /// letters, spaces and symbols such as + or - never reach the box.
        /// </summary>
        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {  try
            {
                if (!(Char.IsDigit(e.KeyChar) || (e.KeyChar == (char)8))) e.Handled = true;

            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);

                }
                catch
                {
                } 
            }
        }

        /// <summary>
        /// Same digit-and-backspace filter as the phone box.
        /// </summary>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(Char.IsDigit(e.KeyChar) || (e.KeyChar == (char)8))) e.Handled = true;

            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);

                }
                catch
                {
                } 
            }
        }

        /// <summary>
        /// Same digit-and-backspace filter as the phone box.
        /// </summary>
        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(Char.IsDigit(e.KeyChar) || (e.KeyChar == (char)8))) e.Handled = true;

            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);

                }
                catch
                {
                } 
            }
        }

        /// <summary>
        /// Allows digits and every control character, which includes backspace and Ctrl key
        /// combinations. The save methods parse this text as a whole number.
        /// </summary>
        private void txtMaxAllowedfilesize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }

           
        }

        #endregion

        #region FUNCTIONS

        #region FILLING VALUES TO THE CONTROLS

        /// <summary>
        /// Copies the row whose primary key equals srCustCode into the controls, loads that
        /// customer's mail settings and decodes its stored logo. It returns 1 only when the row is
        /// found. A null DataSet, no tables or no matching row return -1 with srErr unchanged, so
        /// Load throws an empty message that is logged but not shown. Exceptions, such as a missing
        /// primary key or invalid Base64, set srErr to their message.
        /// </summary>
        private int FillValues(string srCustCode, ref string srErr)
        {
            int iRetVal = -1;
            byte[] BinData = null;
            string sImage = string.Empty;
            try
            {
                if (oDsCustomer != null)
                {

                    if (oDsCustomer.Tables.Count > 0)
                    {
                        // Customer Start
                        this.oDrCust = oDsCustomer.Tables[0].Rows.Find(srCustCode);
                        // Fields are read by column name, so Tables[0] must contain every column
                        // used here. A DBNull value becomes an empty string through ToString.
                        if (oDrCust != null)
                        {
                            txtCode.Text = oDrCust["CUSTOMER_CODE"].ToString();
                            txtName.Text = oDrCust["NAME"].ToString();
                            txtPhone.Text = oDrCust["PHONE"].ToString();
                            txtMobile.Text = oDrCust["MOBILE"].ToString();
                            txtFax.Text = oDrCust["FAX"].ToString();
                            txtEmail.Text = oDrCust["EMAIL"].ToString();
                            txtAdditionalDetail.Text = oDrCust["ADDL_CONTACT_DETAILS"].ToString();
                            txtAddress1.Text = oDrCust["ADDR1"].ToString();
                            txtAddress2.Text = oDrCust["ADDR2"].ToString();
                            txtAddress3.Text = oDrCust["ADDR3"].ToString();
                            txtCity.Text = oDrCust["CITY"].ToString();
                            txtMaxAllowedfilesize.Text = oDrCust["MAXIMUM_ALLOWED_FILE_SIZE"].ToString();
                            if(oDrCust["LOGO_BINARY"]!=(object)"")
                                sImage = oDrCust["LOGO_BINARY"].ToString();
                            if (oDrCust["LOGO_NAME"].ToString() != "")
                                sFileName = oDrCust["LOGO_NAME"].ToString();

                            //// Customer End

                            //// Mail Settings

                            string[] saQuery = new string[1];
                            DataSet dsGet = new DataSet();
                            string sErr = string.Empty;
                            // Reads the mail settings for origin type 0 and this code, with the
                            // code passed through CompileSQL inside an N'' literal. It uses the
                            // sCust_Code field rather than srCustCode; Load passes the same value.
                            saQuery[0] = "*, SELECT ORIGIN_TYPE, ORIGIN_CODE, SMTP_SERVER_NAME, "+
                                "SMTP_PORT, SMTP_SENDER_ID, EMAIL_PASSWORD, "+
                                "IS_SMTP_AUTH_ENABLED, MAIL_FETCH_SERVER_NAME, MAIL_SERVER_TYPE, MAIL_FETCH_PORT, "+
                                "SSL_MODE, USER_AUTH_REQUIRED  "+
                                
                                "FROM MAIL_CONFIG_DTLS WHERE "+
                                " ORIGIN_TYPE=" + 0.ToString()+ " AND ORIGIN_CODE = N'" + oTools.CompileSQL(sCust_Code) + "'";
                            // This return code is overwritten with 1 below, so a failed or empty
                            // lookup does not fail the load, and oDrMailConfig keeps its previous
                            // value.
                            iRetVal = oTools.GetData(oTools.Native, saQuery, ref dsGet, ref sErr);
                            if (dsGet != null && dsGet.Tables.Count > 0 && dsGet.Tables[0].Rows.Count > 0)
                            {
                                // Only the first row is kept if several match.
                                oDrMailConfig = dsGet.Tables[0].Rows[0];
                            }
                            //// Mails Settings

                            ////Image Settings
                            if (sImage.Length > 0)
                            {
                                // LOGO_BINARY holds Base64 text, the same form ImageToBinary
                                // produces on save. The decoded bytes back a MemoryStream for
                                // Image.FromStream, with embedded colour management enabled.
                                byte[] byteBLOBData = Convert.FromBase64String(sImage);
                                MemoryStream stmBLOBData = new MemoryStream(byteBLOBData, 0, byteBLOBData.Length);
                                stmBLOBData.Write(byteBLOBData, 0, byteBLOBData.Length);
                                pbLogo1.Image = System.Drawing.Image.FromStream(stmBLOBData, true);
                                // Keeping the Base64 in pbLogo1.Tag marks the logo as already
                                // stored. UpdateCustomerMaster then reads no file for it and
                                // writes this text back to the row.
                                pbLogo1.Tag = sImage;
                            }
                            // txtLogo.Tag gets only the file name here. It is used as a file path
                            // only after Browse replaces it.
                            txtLogo.Text = sFileName;
                            txtLogo.Tag = sFileName;
                            iRetVal = 1;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                srErr = err.Message.ToString();
                try
                {

                    oTools.ErrorLog(err.ToString(), err.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }

            }
            return iRetVal;
        }

        #endregion

        #region IMAGE TO BINARY

        /// <summary>
        /// Reads the whole file named by txtLogo.Tag, which Browse sets to the chosen path. It
        /// returns the bytes in buffer and their Base64 text in base64String. It returns 1 on
        /// success. On any error, such as a missing file or a null Tag, it returns -1 with the
        /// message in ErrorOnFailure. The file length is cast to Int32 before ReadBytes.
        /// </summary>
        public int ImageToBinary(ref byte[] buffer, ref string base64String, ref string ErrorOnFailure)
        {
            int iRetval = -1;

            try
            {
                FileInfo fInfo = new FileInfo(txtLogo.Tag.ToString());
                long longLength = fInfo.Length;
                FileStream fstream = new FileStream(txtLogo.Tag.ToString(), FileMode.Open, FileAccess.Read);
                BinaryReader breader = new BinaryReader(fstream);
                buffer = breader.ReadBytes((Int32)longLength);
                base64String = Convert.ToBase64String(buffer);

                iRetval = 1;
            }
            catch (Exception err)
            {
                ErrorOnFailure = err.Message.ToString();
                iRetval = -1;
            }
            return iRetval;
        }
        #endregion

        #region INSERT QUERY

        /// <summary>
        /// Adds a new customer in stages, stopping at the first failure: fetch the database date,
        /// validate the form, post the customer to Master/ManageOrigin, run the logo and
        /// mail-settings SQL, then add the row to the caller's DataSet. It returns 1 on success and
        /// -1 otherwise, with the error text in srErrIns except after a rejected Validate, which
        /// leaves it unchanged. The service call comes before the SQL, so a later failure returns
        /// -1 after the service has accepted the customer.
        /// </summary>
        private int InsertCustomerMaster(ref string srErrIns)
        {
            int iRetVal = -1;
            // Slot 1 holds the logo insert, slot 2 the link insert and slot 3 the mail-settings
            // query. Slot 0 is never filled here, and unused slots stay null.
            string[] saQueries = new string[4];
            string[] saMessages = new string[4];
            string sError = "";
            string sDate = "";
            string sDir = "";
            int iValidation = 0;

            int iRetVal_Origin_ID = -1;
            int iLogoRetVal = -1;
            int iLogoLinkRetVal = -1;

            // Getting the Logo Image Binary Data
            byte[] BinData = null;
            string strBinData = string.Empty;
            Nucleus_GateWay.cWebAPI oApi = new Nucleus_GateWay.cWebAPI(ref oTools);

            // Getting date from database
            try
            {
                // Only the success of this call matters: a negative result becomes an error and
                // ends the insert before validation.
                iValidation = oTools.GetDate(ref sDate, ref sError);
                if (iValidation < 0) throw new Exception(sError);
            }
            catch (Exception err)
            {
                srErrIns = err.Message;
                try { oTools.ErrorLog(err.ToString(), err.Message, "InsertToDataBase", this.Name, "Masters"); }
                catch { }
                goto ReturnLine;
            }
            // Date Over
            if (Validate() == -1)
            {                
            }
            else
            {
                // A logo is encoded only when a file name is shown. An encoding failure ends the
                // insert with ImageToBinary's message.
                if (txtLogo.Text.Trim() != "")
                    if (ImageToBinary(ref BinData, ref strBinData, ref sError) == -1)
                    {
                        srErrIns = sError;
                        goto ReturnLine;
                    }

                #region Web API Call
                try
                {
                    string TokenID = string.Empty;
                    string ErrMsg = string.Empty;
                    Nucleus_GateWay.Masters.OriginMasterRequest RequestObj = new Nucleus_GateWay.Masters.OriginMasterRequest();
                    Nucleus_GateWay.Masters.OriginMaster originMaster = new Nucleus_GateWay.Masters.OriginMaster();
                    Nucleus_GateWay.Utilities.ProcessResponse response = new Nucleus_GateWay.Utilities.ProcessResponse();

                    // PROCESS_ID, OPERATION_ID and ORIGIN_TYPE are fixed codes. The update path
                    // sends OPERATION_ID 1 and also sets ORIGIN_ID, which stays unset here.
                    originMaster.PROCESS_ID = 01;
                    originMaster.ADDRESS1 = txtAddress1.Text.Trim();
                    originMaster.ADDRESS2 = txtAddress2.Text.Trim();
                    originMaster.ADDRESS3 = txtAddress3.Text.Trim();
                    originMaster.CITY = txtCity.Text.Trim();
                    originMaster.EMAIL = txtEmail.Text.Trim();
                    originMaster.ADDL_CONTACT_DETAILS = txtAdditionalDetail.Text.Trim();
                    originMaster.FAX = txtFax.Text.Trim();
                    // An empty size box sends 48. Otherwise the text must parse as a long, so
                    // '250' sends 250, and a value too large for Int64 throws, which ends the
                    // insert through the catch below.
                    if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                        originMaster.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                    else
                        originMaster.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                    originMaster.MOBILE = txtMobile.Text.Trim();
                    originMaster.OPERATION_ID = 00;
                    originMaster.ORIGIN_CODE = txtCode.Text.Trim();
                    originMaster.ORIGIN_NAME = txtName.Text.Trim();
                    originMaster.ORIGIN_TYPE = 00;
                    originMaster.PHONE = txtPhone.Text.Trim();
                    RequestObj.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>()
                    {
                        originMaster
                    };
                    RequestObj.Token = oTools.sToken;

                    response = oApi.Post<Nucleus_GateWay.Masters.OriginMasterRequest,
                        Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", RequestObj);

                    // An empty Token in the reply triggers Relogin, which refreshes oTools.sToken,
                    // and the same request is posted once more. If Relogin does not return 1, the
                    // first reply is used.
                    if (response != null && response.Token.ToString().Length == 0)
                    {
                        string ErrMessage = string.Empty;
                        if (oTools.Relogin(ref ErrMessage) == 1)
                        {
                            RequestObj.Token = oTools.sToken;
                            response = oApi.Post<Nucleus_GateWay.Masters.OriginMasterRequest,
                                                 Nucleus_GateWay.Utilities.ProcessResponse>
                                                 ("Master/ManageOrigin", RequestObj);
                        }
                    }
                    // Success is judged from the first ProcessDetails entry only.
                    if (response.ProcessDetails[0].ProcessStatus == 1)
                    {
                        // ObjectInfo[0].ObjectId is the ID returned by the service. It stays -1
                        // when ObjectInfo is null and is then written as -1 to the DataSet row.
                        if(response.ObjectInfo!=null)
                        iRetVal_Origin_ID = response.ObjectInfo[0].ObjectId;

                        // Each logo takes a fresh LOGO_ID and LOGO_LINK_ID from the SYS_COUNTERS
                        // counters. A result below 1 aborts before any SQL runs.
                        if (strBinData.Length > 0)
                        {
                            if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoRetVal, ref sError) < 1)
                                throw new ApplicationException(sError);
                            if ((oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkRetVal, ref sError) < 1))
                                throw new ApplicationException(sError);

                            // Stores the Base64 text and the displayed file name, then links that
                            // image to the typed customer code with link type 'C'.
                            saQueries[1] = "INSERT INTO LOGO_IMAGE_MSTR (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoRetVal.ToString()
                                           + ", N'" + strBinData + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";

                            saQueries[2] = "INSERT INTO LOGO_OBJECT_LINK " +
                                           "(LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkRetVal.ToString() +
                                           ",'C', N'" + oTools.CompileSQL(txtCode.Text).Trim() + "'," + iLogoRetVal.ToString() + ") ";
                        }
                        if (sMailSettingQuery.Length > 0)
                        {
                            // The token in the staged mail query is replaced with the typed code,
                            // passed through CompileSQL and trimmed.
                            saQueries[3] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                        }
                        // All slots go in one ExecuteSQL call. Only -1 is treated as failure.
                        iValidation = oTools.ExecuteSQL(oTools.Native, saQueries, ref saMessages, ref sError);
                        if (iValidation == -1)
                        {
                            srErrIns = sError;
                            goto ReturnLine;
                        }
                    }
                    else if ((response != null) && (response.ProcessDetails != null) && (response.ProcessDetails.Count > 0))
                    {
                        var resProcess = response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();

                        // The first error message of the first process entry becomes the error
                        // when present; otherwise a generic message is used. Either message
                        // reaches srErrIns through the catch below.
                        if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 &&
                            !String.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            sError = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                            srErrIns = sError;
                            throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                        throw new Exception("The customer could not be saved.");
                    }
                }
                catch (Exception er)
                {
                    // Any exception in the service or SQL stage, including one raised while
                    // reading the reply, returns -1 with its message.
                    srErrIns = er.Message;
                    try { oTools.ErrorLog(er.ToString(), er.Message, "InsertToDataBase", this.Name, "Masters"); }
                    catch { }
                    goto ReturnLine;
                }
                #endregion

                #region Post data in to DataSet
                // after Insertion in DataBase Update Dataset
                try
                {
                    // The caller's DataSet gets the new row only after the service and the SQL
                    // succeed. If the DataSet is null or has no tables, the row is skipped but the
                    // insert still returns 1.
                    if (oDsCustomer != null)
                    {

                        if (oDsCustomer.Tables.Count > 0)
                        {
                            // Customer Start
                            oDrCust = oDsCustomer.Tables[0].NewRow();
                            oDrCust["ORIGIN_ID"] = iRetVal_Origin_ID;
                            oDrCust["CUSTOMER_CODE"] = txtCode.Text.Trim();
                            oDrCust["NAME"] = txtName.Text.Trim();
                            oDrCust["PHONE"] = txtPhone.Text.Trim();
                            oDrCust["MOBILE"] = txtMobile.Text.Trim();
                            oDrCust["FAX"] = txtFax.Text.Trim();
                            oDrCust["EMAIL"] = txtEmail.Text.Trim();
                            oDrCust["ADDR1"] = txtAddress1.Text.Trim();
                            oDrCust["ADDR2"] = txtAddress2.Text.Trim();
                            oDrCust["ADDR3"] = txtAddress3.Text.Trim();
                            oDrCust["ADDL_CONTACT_DETAILS"] = txtAdditionalDetail.Text.Trim();
                            oDrCust["CITY"] = txtCity.Text.Trim();
                            // LOGO_BINARY gets the Base64 text, or an empty string when no logo
                            // was chosen, which is the form FillValues decodes.
                            oDrCust["LOGO_BINARY"] = strBinData;
                            oDrCust["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                            // The row keeps the size sent to the service: 48 for an empty box
                            // (any other text that was sent parses here).
                            long lMaxFileSize = 0;
                            if (!Int64.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out lMaxFileSize))
                                lMaxFileSize = 48;
                            oDrCust["MAXIMUM_ALLOWED_FILE_SIZE"] = lMaxFileSize;

                            // Rows.Add enforces the table's constraints, so a code that already
                            // exists as a primary key throws here and the insert returns -1.
                            oDsCustomer.Tables[0].Rows.Add(oDrCust);

                            // AcceptChanges marks the new row Unchanged, so the caller's DataSet
                            // does not hold it as a pending insert.
                            oDsCustomer.Tables[0].AcceptChanges();

                        }
                    }
                }
                catch (Exception err)
                {
                    srErrIns = err.Message.ToString();
                    try { oTools.ErrorLog(err.ToString(), err.Message, "InsertToDataBase", this.Name, "Masters"); }
                    catch { }
                    goto ReturnLine;
                }

                #endregion

                iRetVal = 1;
            }
            
        ReturnLine:
            return iRetVal;

        }

        #endregion

        #region UPDATE QUERY

        /// <summary>
        /// Saves changes to the customer being edited in the same stages as InsertCustomerMaster.
        /// It sends OPERATION_ID 1 with ORIGIN_ID, replaces or removes the logo link, and edits the
        /// existing DataSet row found by sCust_Code. It returns 1 on success and -1 after a service
        /// or SQL failure or a rejected Validate (the latter leaves srErrUpdate unchanged). A
        /// failure while updating the DataSet row returns 0.
        /// </summary>
        private int UpdateCustomerMaster(ref string srErrUpdate)
        {
            string[] saQueries = new string[4];
            string[] saMessages = new string[4];
            string sError = "";
            string sDate = "";
            string sDir = "";
            int iRetVal = -1;
            int iValidation = 0;
            int iLogoRetVal = -1;
            int iLogoLinkRetVal = -1;

            byte[] BinData = null;
            string strBinData = string.Empty;
            Nucleus_GateWay.cWebAPI oApi = new Nucleus_GateWay.cWebAPI(ref oTools);

            // Getting date from database
            try
            {
                // The return value of GetDate is not checked here. Only an exception stops the
                // update, and then iValidation, still 0, is returned with the sError text.
                iValidation = oTools.GetDate(ref sDate, ref sError);
            }
            catch (Exception err)
            {
                srErrUpdate = sError;
                iRetVal = iValidation;
                try { oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters"); }
                catch { }
                goto ReturnLine;
            }
            // Date Over

            if (Validate() == -1)
            {
            }
            else
            {


                // A file is read only when pbLogo1.Tag is the empty literal set by Browse or
                // Remove, compared by reference, and a file name is shown. After FillValues the
                // Tag holds the stored Base64, so an unchanged logo is not re-read; after Remove
                // the name is empty, so nothing is read.
                if (pbLogo1.Tag == (object)"" && txtLogo.Text.ToString().Trim() != "")
                    if (ImageToBinary(ref BinData, ref strBinData, ref sError) == -1)
                    {
                        srErrUpdate = sError;
                        goto ReturnLine;
                    }

                #region WebAPI Call
                try
                {
                    Nucleus_GateWay.Masters.MasterDataRequest Request = new Nucleus_GateWay.Masters.MasterDataRequest();
                    Nucleus_GateWay.Masters.MasterDataResponse Response = new Nucleus_GateWay.Masters.MasterDataResponse();
                    Nucleus_GateWay.Masters.OriginMasterRequest RequestObj = new Nucleus_GateWay.Masters.OriginMasterRequest();
                    Nucleus_GateWay.Masters.OriginMaster originMaster = new Nucleus_GateWay.Masters.OriginMaster();
                    Nucleus_GateWay.Utilities.ProcessResponse response = new Nucleus_GateWay.Utilities.ProcessResponse();

                    originMaster.PROCESS_ID = 01;
                    originMaster.ADDRESS1 = txtAddress1.Text.Trim();
                    originMaster.ADDRESS2 = txtAddress2.Text.Trim();
                    originMaster.ADDRESS3 = txtAddress3.Text.Trim();
                    originMaster.CITY = txtCity.Text.Trim();
                    originMaster.EMAIL = txtEmail.Text.Trim();
                    originMaster.ADDL_CONTACT_DETAILS = txtAdditionalDetail.Text.Trim();
                    originMaster.FAX = txtFax.Text.Trim();
                    if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                        originMaster.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                    else
                        originMaster.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                    originMaster.MOBILE = txtMobile.Text.Trim();
                    // OPERATION_ID is 1 here and ORIGIN_ID carries iCustomerID. The insert sends 0
                    // and no ID.
                    originMaster.OPERATION_ID = 01;
                    originMaster.ORIGIN_CODE = txtCode.Text.Trim();
                    originMaster.ORIGIN_ID = this.iCustomerID;
                    originMaster.ORIGIN_NAME = txtName.Text.Trim();
                    originMaster.ORIGIN_TYPE = 00;
                    originMaster.PHONE = txtPhone.Text.Trim();
                    RequestObj.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>()
                    {
                        originMaster
                    };
                    RequestObj.Token = oTools.sToken;

                    response = oApi.Post<Nucleus_GateWay.Masters.OriginMasterRequest,
                        Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", RequestObj);

                    // Same single retry after Relogin as in InsertCustomerMaster.
                    if (response != null && response.Token.ToString().Length == 0)
                    {
                        string ErrMessage1 = string.Empty;
                        if (oTools.Relogin(ref ErrMessage1) == 1)
                        {
                            RequestObj.Token = oTools.sToken;
                            response = oApi.Post<Nucleus_GateWay.Masters.OriginMasterRequest,
                                                 Nucleus_GateWay.Utilities.ProcessResponse>
                                                 ("Master/ManageOrigin", RequestObj);
                        }
                    }
                    if (response.ProcessDetails[0].ProcessStatus == 1)
                    {
                        // A newly encoded logo is inserted as a new image row with fresh counter
                        // IDs, as in the insert path.
                        if (strBinData.Length > 0)
                        {
                            if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoRetVal, ref sError) < 1)
                                throw new ApplicationException(sError);
                            if ((oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkRetVal, ref sError) < 1))
                                throw new ApplicationException(sError);

                            saQueries[1] = "INSERT INTO LOGO_IMAGE_MSTR" +
                                          " (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoRetVal.ToString() + ", N'" + strBinData + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";

                            // Creates the customer's 'C' link when none exists. Otherwise it
                            // points the existing link at the new LOGO_ID.
                            saQueries[2] = "IF NOT EXISTS (SELECT 1 FROM LOGO_OBJECT_LINK WHERE LOGO_LINK_TYPE='C'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sCust_Code.Trim()) + "')\r\n " +
                                           "              BEGIN INSERT INTO LOGO_OBJECT_LINK" +
                                           " (LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkRetVal.ToString() + ",'C', N'" + oTools.CompileSQL(sCust_Code.Trim()) + "'," + iLogoRetVal.ToString() + ") \r\n " +
                                           "              END ELSE BEGIN UPDATE LOGO_OBJECT_LINK SET LOGO_ID=" + iLogoRetVal.ToString() + " WHERE LOGO_LINK_TYPE='C'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sCust_Code.ToString()) + "' END";
                        }
                        else if (pbLogo1.Tag == (object)"" && pbLogo1.Tag.ToString() == "" && txtLogo.Text.ToString().Trim() == "")
                        {
                            // With no new image, an empty-literal Tag and no file name (the state
                            // after Remove), the link row is deleted. The image row itself is not
                            // touched.
                            saQueries[1] = "DELETE FROM LOGO_OBJECT_LINK" +
                                               " WHERE LOGO_LINK_TYPE = 'C' AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sCust_Code).Trim() + "'";
                        }
                        if (sMailSettingQuery.Length > 0)
                        {
                            saQueries[3] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                        }
                        // Only -1 counts as failure, and that -1 is returned.
                        iValidation = oTools.ExecuteSQL(oTools.Native, saQueries, ref saMessages, ref sError);
                        if (iValidation == -1)
                        {
                            srErrUpdate = sError;
                            iRetVal = iValidation;
                            goto ReturnLine;
                        }
                        // Storing the new Base64 in the Tag feeds LOGO_BINARY below. It also keeps
                        // a second save from re-reading the file, since the Tag is no longer the
                        // empty literal.
                        if (strBinData.Length > 0)
                            pbLogo1.Tag = strBinData;
                    }
                    else if ((response != null) && (response.ProcessDetails != null) && (response.ProcessDetails.Count > 0))
                    {
                        var resProcess = response.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();

                        // Same error-message selection as in InsertCustomerMaster.
                        if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 &&
                            !String.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        {
                            sError = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                            srErrUpdate = sError;
                            throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                        }
                        throw new Exception("The customer could not be saved.");
                    }
                }
                catch (Exception err)
                {
                    // Service and SQL errors return -1 with the exception message.
                    iRetVal = -1;
                    srErrUpdate = err.Message;
                    try { oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters"); }
                    catch { }
                    goto ReturnLine;
                }
                #endregion

                #region Post data in to DataSet
                // after updation in DataBase Update DataSet
                try
                {
                    // Finds the row by the original code. If the row is not there, the indexer
                    // below throws and the method returns 0.
                    oDrCust = oDsCustomer.Tables[0].Rows.Find(sCust_Code);
                    oDrCust["ORIGIN_ID"] = iCustomerID;
                    oDrCust["CUSTOMER_CODE"] = txtCode.Text.Trim();
                    oDrCust["NAME"] = txtName.Text.Trim();
                    oDrCust["PHONE"] = txtPhone.Text.Trim();
                    oDrCust["MOBILE"] = txtMobile.Text.Trim();
                    oDrCust["EMAIL"] = txtEmail.Text.Trim();
                    oDrCust["ADDL_CONTACT_DETAILS"] = txtAdditionalDetail.Text.Trim();
                    oDrCust["ADDR1"] = txtAddress1.Text.Trim();
                    oDrCust["ADDR2"] = txtAddress2.Text.Trim();
                    oDrCust["ADDR3"] = txtAddress3.Text.Trim();
                    oDrCust["CITY"] = txtCity.Text.Trim();
                    oDrCust["FAX"] = txtFax.Text.Trim();
                    long lMaxFileSize = 0;
                    if (!Int64.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out lMaxFileSize))
                        lMaxFileSize = 48;
                    oDrCust["MAXIMUM_ALLOWED_FILE_SIZE"] = lMaxFileSize;
                    // LOGO_BINARY is left as it was when the Tag is null, as when a customer with
                    // no stored logo is saved without browsing. After Remove, the Tag is empty and
                    // the column is cleared.
                    if (pbLogo1.Tag != null)
                        oDrCust["LOGO_BINARY"] = pbLogo1.Tag.ToString();
                    oDrCust["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                    // AcceptChanges runs on the whole DataSet, so pending edits in its other rows
                    // and tables are committed too.
                    oDsCustomer.AcceptChanges();
         
                    
                }
                catch (Exception err)
                {
                    // A failure here returns 0 with sError, which is empty unless an earlier step
                    // set it. btnOK closes the form only on 1.
                    srErrUpdate = sError;
                    iRetVal = 0;
                    try { oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters"); }
                    catch { }
                    goto ReturnLine;
                }
                #endregion

                iRetVal = 1;
            }
            
        ReturnLine:

            return iRetVal;

        }
        #endregion

        #region VALIDATION

        /// <summary>
        /// Checks the code, then the name, then the e-mail, stopping at the first problem: it shows
        /// a message, focuses the box and returns -1. A result of 1 means all checks passed. Code
        /// and name are tested after trimming and CompileSQL, and an all-space entry is cleared
        /// from its box. No other field is checked here.
        /// </summary>
        private int Validate()
        {
            int iRetVal = -1;

            try
            {
                if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2493"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Text = "";
                    txtCode.Focus();
                    goto ReturnLine;
                }
                else if (oTools.CompileSQL(txtName.Text.Trim()) == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2505"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Text = "";
                    txtName.Focus();
                    goto ReturnLine;
                }
                else if (txtEmail.Text != "")
                {
                    try
                    {
                        System.Text.RegularExpressions.Regex Email_regex = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                        System.Text.RegularExpressions.Match Email_result = Email_regex.Match(txtEmail.Text);

                        // With no match, Value is empty and cannot equal the non-empty text. This
                        // condition is therefore true exactly when the pattern finds no match.
                        if (!Email_result.Success && !Email_result.Value.Equals(txtEmail.Text))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1844"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtEmail.Focus();
                            goto ReturnLine;
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        try { oTools.ErrorLog(err.ToString(), err.Message, "Validate", this.Name, "Masters"); }
                        catch { }
                        goto ReturnLine;
                    }
                }
                iRetVal = 1;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(err.ToString(), err.Message, "Validate", this.Name, "Masters"); }
                catch { }
            }

        ReturnLine:
            return iRetVal;
        }
        #endregion

        #endregion
    }
    #endregion
}
