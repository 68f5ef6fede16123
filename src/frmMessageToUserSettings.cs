/*
 * A WinForms dialog that sends a subject and message to users in one of two modes. In "next login"
 * mode the user first picks recipients through a search dialog. The picks are kept in a shared
 * DataSet, and Send writes one MESSAGE_QUEUE row per recipient, with ids taken from a block
 * reserved in SYS_COUNTERS by GetBulkID. In "window alert" mode Send instead queries users whose
 * login session has no logout time and passes them to the mail tool. On load, the Send button is
 * disabled when the admin-access check returns 0, and localisation and CWEIManager initialisation
 * are then skipped.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace Masters
{
    public class frmMessageToUserSettings : System.Windows.Forms.Form
    {
        #region Private Variable
        /// <summary>
        /// Shared tools object passed in by reference at construction; every database call, error
        /// log and helper object on this form goes through it.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Recipient list filled by the user-picker search, cleared when window-alert mode is
        /// chosen, and read by Send; it is the only state the handlers share.
        /// </summary>
        DataSet oDsCustMsgUsers = new DataSet();

        #endregion

        #region Windows Fields
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCustMsgUsers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMessage;
        private DevExpress.XtraTreeList.TreeList xtlCustMsgRes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CustMailteamId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CustMailStageId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CustLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn CustMailUserName;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.RadioButton rbtWindAlert;
        private System.Windows.Forms.RadioButton rbtDisplayMsgOnNextLogin;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblMsg;

        private System.ComponentModel.IContainer components = null; 
        #endregion

        /// <summary>
        /// The caller must pass an initialised tools object, because the Load handler uses it
        /// straight away for the admin-access check.
        /// </summary>
        public frmMessageToUserSettings(ref Shared.Tools roTools)
        {
            // Required for Windows Form 
            InitializeComponent();

            oTools = roTools;
        }

        private void frmMessageToUserSettings_Load(object sender, System.EventArgs e)
        {
            WSecurity.Tools oWSTools = new WSecurity.Tools(ref oTools);

            try
            {
                string sXml = string.Empty;
                // sXml is required by the call's signature but is not read afterwards; only the
                // integer result decides what happens next.
                int iReturn = oWSTools.GetAdminAccess(oTools.LoginName, ref sXml);

                // A result of 0 disables Send and returns early, so Localise and
                // CWEIManager.Initialise are not run for that user.
                if (iReturn == 0)
                {
                    btnSend.Enabled = false;
                    return;
                }

                Localise();
                Shared.CWEIManager oCWEIManager = null;
                object oObject = null;
                oCWEIManager = new Shared.CWEIManager(ref oTools);

                oObject = this;               
                string sErrorMsg = string.Empty;
                // Initialise receives the module file name and the form name, plus the form itself
                // by reference; a result of 1 currently triggers nothing further.
                int iresult = oCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sErrorMsg);
                if (iresult == 1)
                {
                    // put the control designing code here if any .. not used now 

                }
            }
            catch (System.Exception e1)
            {
                // Any failure during loading is shown to the user and then logged; the nested
                // catch stops a logging failure from throwing out of the Load event.
                MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(e1.ToString(), e1.Message, " ", this.Name, " Document");
                }
                catch { }
                finally
                {
                }
            }
            finally
            {
                oWSTools = null;
            }
        }

        /// <summary>
        /// Wired only to the window-alert radio button, but because the two radio buttons share a
        /// panel, checking either one raises this event.
        /// </summary>
        private void rbtWindAlert_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtWindAlert.Checked)
                {
                    btnCustMsgUsers.Enabled=false;
                    // Clearing the dataset discards the picked recipients, so switching back to
                    // next-login mode requires the user to pick recipients again before Send
                    // passes validation.
                    oDsCustMsgUsers.Clear();
                    xtlCustMsgRes.DataSource = null;
                }
                else
                    btnCustMsgUsers.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch { }
                finally
                {
                }
            }
        }

        private void btnCustMsgUsers_Click(object sender, EventArgs e)
        {
            int iRet = -1;

            string sErr = string.Empty;

            // Passed by reference to the search call as the selection type; the value 1 is what
            // this form always asks for.
            int selType = 1;
            try
            {
                Search.CommomSearch oCS = new Search.CommomSearch(ref oTools);
                // The search fills oDsCustMsgUsers in place; only a return of 1 rebinds the grid,
                // and any other result shows sErr if it has text.
                iRet = oCS.Get_SelectUsers(ref oDsCustMsgUsers, ref sErr,ref selType);
                if (iRet != 1)
                {
                    if (sErr != string.Empty && sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (iRet == 1)
                {
                    if (oDsCustMsgUsers != null && oDsCustMsgUsers.Tables.Count > 0)
                    {
                        // Keeps rows whose ROW_STATUS is A, O or U; ToTable then copies just those
                        // rows into a new table, so the grid shows a snapshot rather than the live
                        // shared table.
                        oDsCustMsgUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' OR ROW_STATUS='O' OR ROW_STATUS='U'";
                        System.Data.DataTable dr = oDsCustMsgUsers.Tables[0].DefaultView.ToTable();
                        xtlCustMsgRes.DataSource = dr.DefaultView;
                        xtlCustMsgRes.KeyFieldName = "LOGIN_NAMe";
                    }
                    else
                        xtlCustMsgRes.DataSource = null;
                }
                // Refresh runs on every outcome, including when the search failed and the grid was
                // left unchanged.
                xtlCustMsgRes.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch { }
                finally
                {
                }
            }

        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string[] sSQL = null;
            string[] sNewSQLs = null;
            DataSet oDs = new DataSet();
            Utilities.MailTools omailTool = new Utilities.MailTools(ref oTools);

            try
            {
                int ir = -1;
                string sErr = string.Empty;
                int iNextId = 0;
                string sTransacationDate = string.Empty;
                // Checks run in a fixed order, and each failing check focuses the matching control
                // and stops: recipients (next-login mode only), then subject, then message.
                if (rbtDisplayMsgOnNextLogin.Checked && (oDsCustMsgUsers == null || oDsCustMsgUsers.Tables.Count == 0 || oDsCustMsgUsers.Tables[0].Rows.Count == 0))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2925"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnCustMsgUsers.Focus(); 
                    return;
                }
                if (txtSubject.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2481"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);//Enter Title
                    txtSubject.Focus(); return;
                }
                if (txtMessage.Text.Length == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2455"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);//Enter Message
                    txtMessage.Focus(); return;
                }

                // Supplies the SENT_ON value written into each queued row; the date comes back as
                // a string and is inserted as it is.
                ir = oTools.GetDate(ref sTransacationDate, ref sErr);
               
                if (rbtDisplayMsgOnNextLogin.Checked)
                {
                    if (oDsCustMsgUsers != null && oDsCustMsgUsers.Tables.Count > 0 && oDsCustMsgUsers.Tables[0].Rows.Count > 0)
                    {
                        // The same status filter used for the grid is applied again, so only A, O
                        // and U rows receive a message.
                        oDsCustMsgUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS='A' OR ROW_STATUS='O' OR ROW_STATUS='U'";
                        System.Data.DataTable dr = oDsCustMsgUsers.Tables[0].DefaultView.ToTable();

                        if (dr !=null && dr.Rows.Count > 0)
                        {
                            sSQL = null;
                            sSQL = new string[dr.Rows.Count];
                            sNewSQLs = new string[dr.Rows.Count];

                            int i = 0;
                            // Reserves a block of ids before building the inserts; the requested
                            // size is the row count of the unfiltered table.
                            ir = GetBulkID("SYS_COUNTERS", "NEXT_MESSAGE_ID", oDsCustMsgUsers.Tables[0].Rows.Count, ref iNextId, ref sErr);
                            if (ir == -1)
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                
                            // Each filtered recipient gets consecutive ids starting at the
                            // reserved value; for example, three recipients with iNextId 10
                            // receive ids 10, 11 and 12.
                            foreach (System.Data.DataRow dp in dr.Rows)
                            {
                                // Each text value passes through CompileSQL before being placed in
                                // an N'' literal; POPUP_STATUS and DISPLAY_MODE are both written
                                // as 0.
                                sSQL[i] = "INSERT INTO MESSAGE_QUEUE(MESSAGE_ID,LOGIN_NAME,SUBJECT,POPUP_MESSAGE,POPUP_STATUS,DISPLAY_MODE,SENT_BY,SENT_ON) VALUES (" + iNextId.ToString() + ",N'" + oTools.CompileSQL(dp["LOGIN_NAME"].ToString()) + "',N'" + oTools.CompileSQL(txtSubject.Text) + "',N'" + oTools.CompileSQL(txtMessage.Text) + "',0,0,N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sTransacationDate + "')";
                                iNextId++;
                                i++;
                            }

                            // All the inserts are handed to ExecuteSQL as a single array; the
                            // success message appears only when it returns 1.
                            ir = oTools.ExecuteSQL(oTools.Native, sSQL, ref sNewSQLs, ref sErr);
                            if (ir == -1)
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (ir == 1)
                            {
                                //Message has sent
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1994"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                else if(rbtWindAlert.Checked)
                {
                    sSQL = new string[1];
                    // Selects distinct logged-in users (LOGOUT_ON IS NULL) and adds CC,
                    // NO_OF_COPIES and EXT_MAIL_ID columns set to 0, giving the mail tool the
                    // column shape it is given here.
                    sSQL[0] = "*,SELECT DISTINCT USER_LOG.LOGIN_NAME,USER_MSTR.USER_NAME,0 as CC,0 as NO_OF_COPIES,0 as EXT_MAIL_ID FROM USER_LOG LEFT JOIN USER_MSTR ON USER_LOG.LOGIN_NAME=USER_MSTR.LOGIN_NAME WHERE LOGOUT_ON IS NULL";
                    ir = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                    if (ir != -1)
                    {
                        // If nobody is logged in, nothing is sent and no message is shown.
                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                        {
                            DataSet odsAttachment = new DataSet();
                            // Sent with an empty attachment DataSet and the SendToAllLoggedInUsers
                            // list option; -1 shows sErr, and 1 shows the sent message.
                            ir = omailTool.SendMail(oTools.LoginName, oDs, txtSubject.Text.ToString(), txtMessage.Text,odsAttachment, 0, Shared.NucleusEnumerators.Nucleus_Objects.MessageQueue.ToString(), 0, Shared.Enumerators.Mail.ExternalMailList.SendToAllLoggedInUsers, ref sErr);
                            if (ir == -1)
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (ir == 1)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1994"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch { }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Reads the counter held in sFiledName of sTableName and returns its current value as the
        /// first id, then advances the stored counter by iNoOfIds. Returns 1 on success and -1 on a
        /// failed read, a failed update or an exception, with sErr set by the called code or by the
        /// catch block.
        /// </summary>
        private int GetBulkID(string sTableName, string sFiledName, int iNoOfIds, ref int iNextId, ref string sErr)
        {
            try
            {
                string[] sSQL = new string[1];
                string[] sNewSQLs = new string[1];
                DataSet oDs = new DataSet();
                int ir = -1;

                sSQL[0] = "*,SELECT " + sFiledName + " FROM " + sTableName;
                ir = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);

                if (ir == 1)
                {
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        // An empty or DBNull counter gives an empty string here, so numbering
                        // starts at 1.
                        if (oDs.Tables[0].Rows[0][sFiledName].ToString() != string.Empty)
                            iNextId = Convert.ToInt32(oDs.Tables[0].Rows[0][sFiledName].ToString());
                        else
                            iNextId = 1;

                        // ISNULL(field,1) matches the fallback above. For example, a stored 5 with
                        // three ids gives iNextId 5 and a new stored value of 8; a null counter
                        // with three ids gives iNextId 1 and a stored value of 4.
                        sSQL[0] = "UPDATE " + sTableName + " SET " + sFiledName + "=ISNULL(" + sFiledName + ",1)+" + iNoOfIds.ToString();
                        ir = oTools.ExecuteSQL(oTools.Native, sSQL, ref sNewSQLs, ref sErr);

                        if (ir == -1)
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    // A read that returns no rows still falls through to return 1, leaving iNextId
                    // unchanged and the counter not updated.
                    return -1;
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, "Masters");
                }
                catch { }
                // Exceptions are turned into -1 with sErr set to the message, so callers only need
                // to check the return value.
                return -1;
            }
            return 1;
        }
      

        #region Close
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region "Localise The Form"
        void Localise()
        {
            Shared.CGuiApi oGUI = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string strErr = string.Empty;

            try
            {
                oForm = this;
                // Customises the form's UI using the assembly's simple name; a non-1 result and
                // any exception are both ignored, so the form still opens without localisation.
                int ires = oGUI.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref strErr);
                if (ires != 1) return;

            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed explicitly; the tools object was passed in
            // from outside and is left for its owner.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageToUserSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbtWindAlert = new System.Windows.Forms.RadioButton();
            this.rbtDisplayMsgOnNextLogin = new System.Windows.Forms.RadioButton();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCustMsgUsers = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.xtlCustMsgRes = new DevExpress.XtraTreeList.TreeList();
            this.CustMailteamId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CustMailStageId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CustLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CustMailUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustMsgRes)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.rbtWindAlert);
            this.panel1.Controls.Add(this.rbtDisplayMsgOnNextLogin);
            this.panel1.Controls.Add(this.btnSend);
            this.panel1.Controls.Add(this.btnCustMsgUsers);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtMessage);
            this.panel1.Controls.Add(this.xtlCustMsgRes);
            this.panel1.Controls.Add(this.txtSubject);
            this.panel1.Controls.Add(this.lblSubject);
            this.panel1.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbtWindAlert
            // 
            resources.ApplyResources(this.rbtWindAlert, "rbtWindAlert");
            this.rbtWindAlert.Name = "rbtWindAlert";
            this.rbtWindAlert.UseVisualStyleBackColor = true;
            this.rbtWindAlert.CheckedChanged += new System.EventHandler(this.rbtWindAlert_CheckedChanged);
            // 
            // rbtDisplayMsgOnNextLogin
            // 
            resources.ApplyResources(this.rbtDisplayMsgOnNextLogin, "rbtDisplayMsgOnNextLogin");
            this.rbtDisplayMsgOnNextLogin.Checked = true;
            this.rbtDisplayMsgOnNextLogin.Name = "rbtDisplayMsgOnNextLogin";
            this.rbtDisplayMsgOnNextLogin.TabStop = true;
            this.rbtDisplayMsgOnNextLogin.UseVisualStyleBackColor = true;
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCustMsgUsers
            // 
            this.btnCustMsgUsers.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnCustMsgUsers, "btnCustMsgUsers");
            this.btnCustMsgUsers.Name = "btnCustMsgUsers";
            this.btnCustMsgUsers.Click += new System.EventHandler(this.btnCustMsgUsers_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtMessage
            // 
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            // 
            // xtlCustMsgRes
            // 
            this.xtlCustMsgRes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.CustMailteamId,
            this.CustMailStageId,
            this.CustLoginName,
            this.CustMailUserName});
            this.xtlCustMsgRes.KeyFieldName = "";
            resources.ApplyResources(this.xtlCustMsgRes, "xtlCustMsgRes");
            this.xtlCustMsgRes.Name = "xtlCustMsgRes";
            this.xtlCustMsgRes.OptionsMenu.EnableColumnMenu = false;
            this.xtlCustMsgRes.OptionsMenu.EnableFooterMenu = false;
            this.xtlCustMsgRes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCustMsgRes.OptionsView.ShowRoot = false;
            // 
            // CustMailteamId
            // 
            resources.ApplyResources(this.CustMailteamId, "CustMailteamId");
            this.CustMailteamId.FieldName = "WF_TEAM_ID";
            this.CustMailteamId.Name = "CustMailteamId";
            this.CustMailteamId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.CustMailteamId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // CustMailStageId
            // 
            resources.ApplyResources(this.CustMailStageId, "CustMailStageId");
            this.CustMailStageId.FieldName = "STAGE_ID";
            this.CustMailStageId.Name = "CustMailStageId";
            this.CustMailStageId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.CustMailStageId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // CustLoginName
            // 
            resources.ApplyResources(this.CustLoginName, "CustLoginName");
            this.CustLoginName.FieldName = "LOGIN_NAME";
            this.CustLoginName.Name = "CustLoginName";
            this.CustLoginName.OptionsColumn.AllowEdit = false;
            this.CustLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.CustLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // CustMailUserName
            // 
            resources.ApplyResources(this.CustMailUserName, "CustMailUserName");
            this.CustMailUserName.FieldName = "USER_NAME";
            this.CustMailUserName.Name = "CustMailUserName";
            this.CustMailUserName.OptionsColumn.AllowEdit = false;
            this.CustMailUserName.OptionsColumn.AllowMove = false;
            this.CustMailUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.CustMailUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // txtSubject
            // 
            resources.ApplyResources(this.txtSubject, "txtSubject");
            this.txtSubject.Name = "txtSubject";
            // 
            // lblSubject
            // 
            resources.ApplyResources(this.lblSubject, "lblSubject");
            this.lblSubject.Name = "lblSubject";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // frmMessageToUserSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageToUserSettings";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmMessageToUserSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustMsgRes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
