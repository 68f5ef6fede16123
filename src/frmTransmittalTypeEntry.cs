#region NameSpaces
// System NameSpaces

using System;
using System.Data;
using System.Windows.Forms;


// Shared NameSpaces

using Shared;

// Application NameSpaces

using NumberGenerator;
using Utilities;

using LevelManager;

#endregion NameSpaces

namespace Masters
{

    #region Form Class
    /// <summary>
    /// A modal editor for one transmittal type record. The caller passes a shared Tools helper, the
    /// type code, a DataSet whose first table lists the existing types, the Add or Modify operation
    /// and a flag. Load fills the template and mail-template lists and, if a code is given, finds
    /// that row by TRANS_CODE and maps its 0/1 flag columns onto the controls. The category combo
    /// decides which options can be edited. OK calls InsertData or UpdateData; each builds SQL
    /// text, sends it as one ExecuteSQL batch, then copies the values into the caller's table and
    /// accepts the changes.
    /// </summary>
    public class frmTransmittalTypeEntry : System.Windows.Forms.Form
    {

        #region Constructor, disposer and destructor


        /// <summary>
        /// The references are stored before InitializeComponent runs; Load reads them later. roDs
        /// is a reference type, so oDs becomes the caller's own DataSet, and rows added or edited
        /// here appear in the caller's table. An empty srTranstype means no existing row is loaded.
        /// </summary>
        public frmTransmittalTypeEntry(ref Tools roTools, string srTranstype, ref DataSet roDs, NumberGen.DBOperation rdbOper, bool brChk)
        {
            // set the properties
            sTranstype = srTranstype;
            // Shares the caller's DataSet object, so the row edits made by InsertData and
            // UpdateData reach the caller without any copying back.
            oDs = roDs;
            // btnOk_Click reads this to choose InsertData or UpdateData; any other operation value
            // saves nothing and leaves the form open.
            dbOper = rdbOper;
            oTools = roTools;
            // Read only in Load: true locks the code box, false pre-checks the auto-expire option.
            bChk = brChk;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion Constructor, disposer and destructor

        #region Event handlers

        /// <summary>
        /// Saves the form. It takes the chosen distribution list from txtDistribution.Tag, runs the
        /// insert or update that matches dbOper, and closes only when that returns exactly 1.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {

            // Distribution list selected for the type
            if (txtDistribution.Tag != null && txtDistribution.Tag.ToString().Length > 0)
            {
                // Tag holds DIST_LIST_ID as text, set by Load's lookup or by ShowDistributionList.
                // If Tag is null or empty, iDistListId keeps its current value: 0 for a new type,
                // or the id Load read from the row.
                iDistListId = oTools.ConvertToInt(txtDistribution.Tag.ToString());
            }


            // Call the insert or update, dependant upon the operation

            string sErr = string.Empty;
            // Stays -1 when dbOper is neither Add nor Modify, so the test below does not close the
            // form.
            int iRet = -1;
            try
            {
                switch (dbOper)
                {
                    case NumberGen.DBOperation.Add:
                        iRet = InsertData(ref sErr);
                        if (iRet < 0)
                        {
                            // A negative result becomes an exception that carries sErr, so one
                            // catch block handles both the message and the log. For validation
                            // failures InsertData leaves sErr empty, so the exception has an empty
                            // message.
                            throw new Exception(sErr);
                        }
                        break;

                    case NumberGen.DBOperation.Modify:
                        iRet = UpdateData(ref sErr);
                        if (iRet < 0)
                        {
                            // UpdateData returns the ExecuteSQL result or -1; a negative value
                            // ends up in the catch below in the same way as the insert path.
                            throw new Exception(sErr);
                        }
                        break;
                }
                // If insert or update is successful then close the form down
                if (iRet == 1)
                {
                    // Only 1 counts as success. Any other non-negative result keeps the dialog
                    // open with no further message.
                    Close();
                }
            }
            catch (Exception err)
            {
                // Skips an empty message. Validation failures in InsertData already showed their
                // own prompt and throw with an empty sErr, so this avoids a blank second box; the
                // failure is still logged.
                if (err.Message.ToString() != "")
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                try
                {
                    // Logging has its own try so that a failing logger cannot throw out of the
                    // click handler.
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "btnOk_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                sErr = null;
            }
        }
        private void btncancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; the caller's DataSet is not touched.
            Close();
        }
        /// <summary>
        /// Builds the dialog. The order matters: the template combo must be bound before
        /// TEMPLATE_ID can select a value, and oDsmailTemp must be filled before setting
        /// cmbCategory raises the category handler, which filters it to enable the mail link. Any
        /// exception stops the rest of the load; the catch shows and logs it, and the form stays
        /// open with the fields filled so far.
        /// </summary>
        private void frmTransmittalTypeEntry_Load(object sender, EventArgs e)
        {
            int iRet = -1;
            string sErr = string.Empty;
            DataSet oDsDistList = new DataSet();
            try
            {
                // View starts disabled; no code in this form turns it back on.
                btnView.Enabled = false;
                // method to populate template names
                iRet = PopulateTemplateName();

                //method to get mail template list
                iRet = PopulateMailTemplate();

                // True makes the code read-only, so the UPDATE, which is keyed by the code in
                // txtCode, stays on the row that was loaded.
                if (bChk)
                {
                    txtCode.Enabled = false;
                }
                else
                {
                    // New types default to auto-expiring links; setting Checked raises
                    // chkAtoExpireTransDistLink_CheckedChanged, which shows the expiry-days
                    // controls.
                    chkAtoExpireTransDistLink.Checked = true;
                }

                // The combo starts at -1, so this change raises cmbCategory_SelectedIndexChanged.
                // That enables the transmittal options, replaces oDtMailTemplate with an empty
                // table, and sets the mail link from oDsmailTemp.
                cmbCategory.SelectedIndex = 0;

                // Populate all the fields if required
                if (sTranstype.Trim() != string.Empty)
                {
                    DataRow oRow;
                    DataColumn[] keyColumns = new DataColumn[1];
                    // Rows.Find needs a primary key, so TRANS_CODE is made the key here. Setting
                    // PrimaryKey throws if the caller's table holds duplicate codes.
                    keyColumns[0] = oDs.Tables[0].Columns["TRANS_CODE"];
                    oDs.Tables[0].PrimaryKey = keyColumns;
                    // Find returns null when no row has this code; the first column read below
                    // then throws, and the outer catch reports it.
                    oRow = oDs.Tables[0].Rows.Find(sTranstype);

                    txtCode.Text = oRow["TRANS_CODE"].ToString();
                    txtDes.Text = oRow["TRANS_DESC"].ToString();
                    // The category of an existing type is fixed; it is set from the row further
                    // down but cannot be changed.
                    cmbCategory.Enabled = false;
                    // A null or blank TEMPLATE_ID asks the combo for value 0 instead of a template
                    // id.
                    if (oRow["TEMPLATE_ID"] != DBNull.Value && oRow["TEMPLATE_ID"].ToString() != string.Empty)
                        cboTemplateName.SelectedValue = Convert.ToInt32(oRow["TEMPLATE_ID"].ToString());
                    else
                        cboTemplateName.SelectedValue = 0;

                    // Every flag column is read the same way: only a value equal to 1 checks the
                    // box. A DBNull or empty value fails the empty-string test (DBNull.ToString()
                    // is empty), so it leaves the box cleared. For example, "1" checks the box,
                    // while "0", "" or "2" clear it.
                    if (oRow["RELEASE_MAIL_MODE"] != DBNull.Value && oRow["RELEASE_MAIL_MODE"].ToString() != string.Empty && Convert.ToInt32(oRow["RELEASE_MAIL_MODE"].ToString()) == 1)
                    {
                        chkSendMailAutomatically.Checked = true;
                    }
                    else
                    {
                        chkSendMailAutomatically.Checked = false;
                    }

                    // The DBNull test is not needed here because DBNull.ToString() returns an
                    // empty string. Non-numeric text makes Convert.ToInt32 throw, which ends the
                    // load in the catch.
                    if (oRow["IS_CLIENT_DOC_NO_MANDATORY"].ToString() != string.Empty && Convert.ToInt32(oRow["IS_CLIENT_DOC_NO_MANDATORY"].ToString()) == 1)
                    {
                        chkClientDocNoMandatory.Checked = true;
                    }
                    else
                    {
                        chkClientDocNoMandatory.Checked = false;
                    }

                    // Kept in a field: UpdateData uses it to rewrite TYPE_MAIL_TEMP_DTLS, and the
                    // mail configuration dialog receives it. It stays 0 for a new type.
                    iTransTypeID = oTools.ConvertToInt(oRow["TRANS_TYPE_ID"].ToString());

                    if (oRow["IS_CONVERT_RPT_TO_PDF"].ToString() != string.Empty && Convert.ToInt32(oRow["IS_CONVERT_RPT_TO_PDF"].ToString()) == 1)
                    {
                        chkConvertToPDF.Checked = true;
                    }
                    else
                    {
                        chkConvertToPDF.Checked = false;
                    }

                    if (oRow["REF_DOC_DET_IN_COVERSHEET"] != DBNull.Value && oRow["REF_DOC_DET_IN_COVERSHEET"].ToString() != string.Empty && Convert.ToInt32(oRow["REF_DOC_DET_IN_COVERSHEET"].ToString()) == 1)
                    {
                        chkRefDocDetInCoversheet.Checked = true;
                    }
                    else
                    {
                        chkRefDocDetInCoversheet.Checked = false;
                    }

                    if (oRow["IS_LCS_MANDATORY"].ToString() != string.Empty && Convert.ToInt32(oRow["IS_LCS_MANDATORY"].ToString()) == 1)
                    {
                        chkLcsMandatory.Checked = true;
                    }
                    else
                    {
                        chkLcsMandatory.Checked = false;
                    }

                    // Uses oTools.ConvertToInt instead of Convert.ToInt32; the value must still
                    // equal 1 to check the box.
                    if (oRow["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"].ToString()) == 1)
                    {
                        chkAllowMultiTransOnARevision.Checked = true;
                    }
                    else
                    {
                        chkAllowMultiTransOnARevision.Checked = false;
                    }

                    // Same 0/1 rule; the value is compared to 1 after conversion to text.
                    if (oRow["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"] != null && oRow["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"].ToString()) == 1)
                    {
                        chkAssignTransmittalRecToWFStage.Checked = true;
                    }
                    else
                    {
                        chkAssignTransmittalRecToWFStage.Checked = false;
                    }

                    // Converts the column object directly. The empty-string test comes first and
                    // rules out DBNull, which Convert.ToInt32 cannot cast.
                    if (oRow["SEND_MAILS_IN_BCC"].ToString() != string.Empty && Convert.ToInt32(oRow["SEND_MAILS_IN_BCC"]) == 1)
                    {
                        chkSendMailsInBcc.Checked = true;
                    }
                    else
                    {
                        chkSendMailsInBcc.Checked = false;
                    }
                    // Drives chkTransCoverSheetMandatory; both save methods write its state back
                    // to IS_TRANS_REPORT_MANDATORY.
                    if (oRow["IS_TRANS_REPORT_MANDATORY"] != DBNull.Value && oRow["IS_TRANS_REPORT_MANDATORY"].ToString() != string.Empty && oTools.ConvertToInt(oRow["IS_TRANS_REPORT_MANDATORY"].ToString()) == 1)
                    {
                        chkTransCoverSheetMandatory.Checked = true;
                    }
                    else
                    {
                        chkTransCoverSheetMandatory.Checked = false;
                    }
                    // The column name is spelled OVRRIDE here and in both SQL statements, so it
                    // must keep that spelling.
                    if (oRow["OVRRIDE_DISTRIBUTION_LIST"].ToString() != string.Empty && Convert.ToInt32(oRow["OVRRIDE_DISTRIBUTION_LIST"].ToString()) == 1)
                    {
                        chkOvrDistributionList.Checked = true;
                    }
                    else
                    {
                        chkOvrDistributionList.Checked = false;
                    }

                    if (oRow["AUTOMATIC_LIVE_COMMENTS"].ToString() != string.Empty && oTools.ConvertToInt(oRow["AUTOMATIC_LIVE_COMMENTS"].ToString()) == 1)
                    {
                        chkLiveCommenting.Checked = true;
                    }
                    else
                    {
                        chkLiveCommenting.Checked = false;
                    }

                    // For an existing type this replaces the default set for new types, so the
                    // stored value decides the box.
                    if (oRow["AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK"].ToString() != string.Empty && oTools.ConvertToInt(oRow["AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK"].ToString()) == 1)
                    {
                        chkAtoExpireTransDistLink.Checked = true;
                    }
                    else
                    {
                        chkAtoExpireTransDistLink.Checked = false;
                    }


                    // ALLOW_DOC_WITH_TRANS_LCS goes to chkSameIssuePurposeForAll, and
                    // ALLOW_DOC_WITH_SAME_LCS below goes to chkSameIssuePurposeForAllDocuments.
                    // InsertData and UpdateData use the same pairing, so keep them matched.
                    if (oRow["ALLOW_DOC_WITH_TRANS_LCS"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ALLOW_DOC_WITH_TRANS_LCS"].ToString()) == 1)
                    {
                        chkSameIssuePurposeForAll.Checked = true;
                    }
                    else
                    {
                        chkSameIssuePurposeForAll.Checked = false;
                    }
                    if (oRow["ALLOW_DOC_WITH_SAME_LCS"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ALLOW_DOC_WITH_SAME_LCS"].ToString()) == 1)
                    {
                        chkSameIssuePurposeForAllDocuments.Checked = true;
                    }
                    else
                    {
                        chkSameIssuePurposeForAllDocuments.Checked = false;
                    }


                    if (oRow["ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS"].ToString()) == 1)
                    {
                        // Mirrors ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS; the save methods write
                        // i_REC_ACK_TRANS back to this column.
                        chk_Recp_TranAck.Checked = true;
                    }
                    else
                    {
                        chk_Recp_TranAck.Checked = false;
                    }

                    // ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK
                    if (oRow["ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK"].ToString() != string.Empty && oTools.ConvertToInt(oRow["ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK"].ToString()) == 1)
                    {
                        // Restores the OTP option; both save methods write it back to the same
                        // column.
                        CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Checked = true;
                    }
                    else
                    {
                        CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Checked = false;
                    }

                    // Multi Company Structure
                    if (oRow["RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER"].ToString() != string.Empty && oTools.ConvertToInt(oRow["RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER"].ToString()) == 1)
                    {
                        // Mirrors RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER; the column name is
                        // spelled VISIBLITY in both SQL statements too.
                        chk_Restrict_Tran_Visibility_To_User.Checked = true;
                    }
                    else
                    {
                        chk_Restrict_Tran_Visibility_To_User.Checked = false;
                    }


                    // Distribution list of the type
                    iDistListId = oTools.ConvertToInt(oRow["DIST_LIST_ID"].ToString());
                    // Fills the first slot of the shared sSql field with the distribution list
                    // lookup. Like every query this form passes to GetData, the text starts with
                    // "*,".
                    sSql[0] = "*,SELECT  DIST_LIST_ID,DIST_LIST_CODE  FROM DISTRIBUTION_LIST_MSTR WHERE DIST_LIST_ID=" + iDistListId.ToString();

                    // Category 0: enables the transmittal-only options and puts into sSql[1] a
                    // count of TRANSMITTAL_MST rows that use this code.
                    if (oRow["CATEGORY"].ToString() != string.Empty && oTools.ConvertToInt(oRow["CATEGORY"].ToString()) == 0)
                    {
                        cmbCategory.SelectedIndex = 0;
                        chkClientDocNoMandatory.Enabled = true;
                        chkLcsMandatory.Enabled = true;
                        chkAssignTransmittalRecToWFStage.Enabled = true;
                        chkConvertToPDF.Enabled = true;
                        chkRefDocDetInCoversheet.Enabled = true;
                        nudAgeingDays.Enabled = true;
                        cboTemplateName.Enabled = true;
                        chkOvrDistributionList.Enabled = true;
                        chkLiveCommenting.Enabled = true;
                        chkTransCoverSheetMandatory.Enabled = true;
                        chkAtoExpireTransDistLink.Enabled = true;

                        // checks if transaction type is used in any transmittal
                        sSql[1] = "*,SELECT COUNT(TRANS_TYPE_CODE) CNT FROM TRANSMITTAL_MST WHERE TRANS_TYPE_CODE = N'" + oTools.CompileSQL(oRow["TRANS_CODE"].ToString()) + "'";
                    }
                    else if (oRow["CATEGORY"].ToString() != string.Empty && oTools.ConvertToInt(oRow["CATEGORY"].ToString()) == 1)
                    {
                        // Category 1: moving the combo from 0 to 1 raises the category handler,
                        // which also clears most options. The explicit clearing here also turns
                        // off options that the handler leaves alone, such as chkConvertToPDF's
                        // checked state.
                        cmbCategory.SelectedIndex = 1;
                        chkClientDocNoMandatory.Checked = false;
                        chkClientDocNoMandatory.Enabled = false;
                        chkLcsMandatory.Checked = false;
                        chkLcsMandatory.Enabled = false;
                        chkAssignTransmittalRecToWFStage.Checked = false;
                        chkAssignTransmittalRecToWFStage.Enabled = false;
                        chkConvertToPDF.Checked = false;
                        chkConvertToPDF.Enabled = false;
                        chkTransCoverSheetMandatory.Enabled = false;
                        chkTransCoverSheetMandatory.Checked = false;
                        chkRefDocDetInCoversheet.Checked = false;
                        chkRefDocDetInCoversheet.Enabled = false;
                        chkAtoExpireTransDistLink.Enabled = false;
                        nudAgeingDays.Enabled = false;
                        // Forced to 0 here, but a non-empty AGING_DAYS value further down
                        // overwrites it.
                        nudAgeingDays.Value = 0;
                        cboTemplateName.Enabled = false;
                        chkOvrDistributionList.Enabled = false;
                        chkLiveCommenting.Enabled = false;

                        // checks if submittal type is used in any submittal
                        sSql[1] = "*,SELECT COUNT(SUBMITTAL_ID) CNT FROM SUBMITTAL_MST WHERE SUBMITTAL_TYPE = N'" + oTools.CompileSQL(oRow["TRANS_CODE"].ToString()) + "'";
                    }
                    else if (oRow["CATEGORY"].ToString() != string.Empty && oTools.ConvertToInt(oRow["CATEGORY"].ToString()) == 2)
                    {
                        // The handler runs twice: first at -1, where no category branch matches
                        // and the mail link is turned off with the filter "CATEGORY=-1", then at
                        // 2. Category 2 leaves sSql[1] unchanged.
                        cmbCategory.SelectedIndex = -1;
                        cmbCategory.SelectedIndex = 2;
                        chkClientDocNoMandatory.Checked = false;
                        chkClientDocNoMandatory.Enabled = false;
                        chkLcsMandatory.Checked = false;
                        chkLcsMandatory.Enabled = false;
                        chkAssignTransmittalRecToWFStage.Checked = false;
                        chkAssignTransmittalRecToWFStage.Enabled = false;
                        chkTransCoverSheetMandatory.Enabled = false;
                        chkTransCoverSheetMandatory.Checked = false;
                        chkConvertToPDF.Checked = false;
                        chkConvertToPDF.Enabled = false;
                        chkRefDocDetInCoversheet.Checked = false;
                        chkRefDocDetInCoversheet.Enabled = false;
                        chkAtoExpireTransDistLink.Enabled = false;
                        nudAgeingDays.Enabled = false;
                        nudAgeingDays.Value = 0;
                        // Clearing the editable text blanks the template combo's display for
                        // category 2.
                        cboTemplateName.Text = string.Empty;
                        cboTemplateName.Enabled = false;
                        chkOvrDistributionList.Enabled = false;
                        chkLiveCommenting.Enabled = false;
                    }
                    // The return code is not checked; the fields are filled only if the first
                    // table has a row, so with no matching list the distribution box keeps its
                    // designer text and a null Tag.
                    iRet = oTools.GetData(oTools.Native, sSql, ref oDsDistList, ref sErr);
                    if (oDsDistList != null && oDsDistList.Tables.Count > 0 && oDsDistList.Tables[0].Rows.Count > 0)
                    {
                        // The id is stored as text in Tag; btnOk_Click parses it back into
                        // iDistListId.
                        txtDistribution.Tag = oDsDistList.Tables[0].Rows[0]["DIST_LIST_ID"].ToString();
                        txtDistribution.Text = oDsDistList.Tables[0].Rows[0]["DIST_LIST_CODE"].ToString();
                    }
                    // nudAgeingDays allows 0 to 999. A stored value outside that range makes the
                    // Value setter throw ArgumentOutOfRangeException, which ends the load in the
                    // catch.
                    if (!((oRow["AGING_DAYS"].ToString()).Equals("")))
                    {
                        nudAgeingDays.Value = Convert.ToInt32(oRow["AGING_DAYS"]);
                    }

                    // The same 0 to 999 range applies. This is loaded even when auto-expire is
                    // off, but the save methods write 0 in that case.
                    if (!((oRow["DISTRIBUTION_LINK_EXPIRY_DAYS"].ToString()).Equals("")))
                    {
                        nudExpiryDays.Value = Convert.ToInt32(oRow["DISTRIBUTION_LINK_EXPIRY_DAYS"]);
                    }

                }

                // Apply the language to the dialogue
                Localise();


                // ******* CWEI CUSTOMISATION LOGIC *******
                CWEIManager m_oCWEIManager;
                // The CWEI manager gets the module name, the form name and the form itself.
                // Initialise returning -1 just ends Load, since nothing follows it.
                object m_oFormObject;
                string sWEIErr;

                m_oCWEIManager = null;
                m_oFormObject = null;
                m_oCWEIManager = new CWEIManager(ref oTools);
                m_oFormObject = this;
                sWEIErr = string.Empty;

                if (m_oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref m_oFormObject, ref sWEIErr) == -1)
                {
                    return;
                }
            }
            catch (Exception err)
            {
                // Any failure above leaves a partly filled dialog open after showing the message
                // and writing a log entry.
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "frmTransmittalTypeEntry_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }


        #endregion Event handlers

        #region Local methods

        //Method to add a record
        private int InsertData(ref string sErr)
        {
            // Adds a new type. It validates the code and description, takes a TRANS_TYPE_ID and a
            // TRANSMITTAL_CODE_ID from counters, sends one INSERT plus one detail INSERT per
            // configured mail template in a single ExecuteSQL call, and then adds a matching row
            // to the caller's table. iRet1 is the result returned: it stays -1 unless ExecuteSQL
            // runs, and is set back to -1 by the outer catch.
            int iRet = -1;
            int iRet1 = -1;
            int iId = -1;
            string sDate = "";
            string sLoginName = "";
            string[] sSQL = new string[1];
            string[] sStatus = new string[1];

            oDocTools = new DocumentTools(ref oTools);

            int iTransType = 0;
            int iWFStageAssigned = 0;
            int iClientDocNoMandatory = 0;
            int iConvToPDF = 0;
            int iRefDocInCoverSheet = 0;
            int iLcsMandatory = 0;
            int iMailMode = 0;
            int iCoverSheetMandatory = 0;
            // -1 means no template; it changes only for category 0 with a selected combo item.
            int iType = -1;
            int iOvrDistListMandatory = 0;
            int iBcc = 0;
            int iMulTransPerRev = 0;
            int iAutoLiveCommenting = 0;

            int iAtoExpireTransDistributionLink = 0;

            int iSameIssuePurposeForAllDocuments = 0;
            int iSameIssuePurposeForAll = 0;
            int i_REC_ACK_TRANS = 0;
            int iEnableOTPTransmittalDistributionLink = 0;
            int iOTP_VALIDENDMINUTE = 0;

            // Multi Company Structure
            int iRestrict_Trans_Visiblity_To_Usr = 0;

            // check if code is entered
            if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
            {
                // Validation uses the trimmed text after CompileSQL. On failure the focus moves
                // and the method falls through to OverAndOut, returning -1 with sErr still empty.
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_956"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtCode.Focus();
            }

            // check if description is entered
            else if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_957"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDes.Focus();
            }

            else
            {
                // Only category 0 stores a template; for categories 1 and 2 iType stays -1 and the
                // INSERT writes NULL.
                if (cmbCategory.SelectedIndex == 0)
                {
                    // The blank item added by PopulateTemplateName can be selected here; whatever
                    // it converts to, only a positive iType is written as an id.
                    if (cboTemplateName.SelectedIndex >= 0)
                        iType = oTools.ConvertToInt(cboTemplateName.SelectedValue.ToString());
                    else
                        iType = -1;
                }

                // Checkboxes become the 0/1 integers that Load reads back, with checked as 1.
                if (chkClientDocNoMandatory.Checked) iClientDocNoMandatory = 1; else iClientDocNoMandatory = 0;
                if (chkAllowMultiTransOnARevision.Checked) iMulTransPerRev = 1; else iMulTransPerRev = 0;
                if (chkAssignTransmittalRecToWFStage.Checked) iWFStageAssigned = 1; else iWFStageAssigned = 0;
                iConvToPDF = chkConvertToPDF.Checked ? 1 : 0;
                iRefDocInCoverSheet = chkRefDocDetInCoversheet.Checked ? 1 : 0;
                iLcsMandatory = chkLcsMandatory.Checked ? 1 : 0;
                iMailMode = chkSendMailAutomatically.Checked ? 1 : 0;
                iCoverSheetMandatory = chkTransCoverSheetMandatory.Checked ? 1 : 0;
                iOvrDistListMandatory = chkOvrDistributionList.Checked ? 1 : 0;
                iBcc = chkSendMailsInBcc.Checked ? 1 : 0;
                iAutoLiveCommenting = chkLiveCommenting.Checked ? 1 : 0;
                iAtoExpireTransDistributionLink = chkAtoExpireTransDistLink.Checked ? 1 : 0;
                iSameIssuePurposeForAll = chkSameIssuePurposeForAll.Checked ? 1 : 0;
                iSameIssuePurposeForAllDocuments = chkSameIssuePurposeForAllDocuments.Checked ? 1 : 0;
                i_REC_ACK_TRANS = chk_Recp_TranAck.Checked ? 1 : 0;
                iEnableOTPTransmittalDistributionLink = CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Checked ? 1 : 0;

                // Multi Company Structure
                iRestrict_Trans_Visiblity_To_Usr = chk_Restrict_Tran_Visibility_To_User.Checked ? 1 : 0;

                // Expiry days are kept only when auto-expire is checked; otherwise 0 is stored.
                // For example, unchecked with the spinner at 30 stores
                // DISTRIBUTION_LINK_EXPIRY_DAYS = 0.
                if (iAtoExpireTransDistributionLink == 1)
                {
                    iOTP_VALIDENDMINUTE = Convert.ToInt32(nudExpiryDays.Value.ToString());
                }




                try
                {
                    // The wait cursor is reset at OverAndOut, which every exit path reaches.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;


                    // Step : 1 Get the next serial no
                    iRet = oTools.GetNextID("NEXT_TRANS_TYPE_ID", "CONFIG_TRANSMITTAL", ref iId, ref sErr);
                    // If the id counter fails, sErr is shown here; iRet1 is still -1, so
                    // btnOk_Click treats the call as failed.
                    if (iRet != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        goto OverAndOut;
                    }

                    // Status text; oTools.Msg() at the end clears it.
                    oTools.Msg("Adding a new row");

                    // Step : 2 Get the date
                    iRet = oTools.GetDate(ref sDate, ref sErr);

                    // The category index is stored as is (0, 1 or 2); an index of -1 leaves
                    // iTransType at 0.
                    if (cmbCategory.SelectedIndex == 0)
                    {
                        iTransType = 0;
                    }
                    else if (cmbCategory.SelectedIndex == 1)
                    {
                        iTransType = 1;
                    }
                    else if (cmbCategory.SelectedIndex == 2)
                    {
                        iTransType = 2;
                    }

                    // This checks the GetDate result from the step above; the category mapping in
                    // between does not change iRet.
                    if (iRet != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        goto OverAndOut;
                    }


                    // Public field set to the entered code before the insert runs, so it holds the
                    // code even if the insert later fails.
                    iPointID = txtCode.Text;
                    // Step : 3 Do the data insertion
                    try
                    {
                        // Holds the configured mail-template rows; it stays null when none are
                        // configured, and then no detail inserts are added.
                        DataRow[] dTypesel = null;

                        //count data type length
                        if (oDtMailTemplate != null && oDtMailTemplate.Rows.Count > 0)
                        {
                            // Only rows with a positive MAIL_TMPL_ID are saved. oDtMailTemplate is
                            // replaced by an empty table on each category change, so a
                            // configuration made before changing category is lost.
                            dTypesel = oDtMailTemplate.Select("MAIL_TMPL_ID IS NOT NULL AND MAIL_TMPL_ID >0");
                            if (dTypesel != null && dTypesel.Length > 0)
                            {
                                // One slot for the master INSERT plus one per template row. For
                                // example, 3 rows give length 4: slot 0 is the master row and
                                // slots 1 to 3 are the detail rows. With no rows the array keeps
                                // its length of 1.
                                sSQL = new string[dTypesel.Length + 1];
                                sStatus = new string[dTypesel.Length + 1];
                            }
                        }

                        // Revision and Transmittal Code
                        int iSrvId = oTools.ServerID;
                        sLoginName = oTools.LoginName;
                        int iCounterId = -1;

                        // A second counter supplies TRANSMITTAL_CODE_ID; failing here also ends
                        // the method with -1.
                        iRet = oTools.GetNextID("NEXT_TRANSMITTAL_CODE_ID", "SYS_COUNTERS", ref iCounterId, ref sErr);
                        if (iRet != 1)
                        {
                            System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            goto OverAndOut;
                        }
                        // The 29 column names and the values appended below must stay in the same
                        // order. Text goes through CompileSQL into N'' literals, numbers are added
                        // as they are, and the TEMPLATE_ID value is appended separately just
                        // below.
                        sSQL[0] = "INSERT INTO TRANSMITTAL_TYPE_MSTR (RELEASE_MAIL_MODE,TRANSMITTAL_CODE_ID,IS_TRANS_REPORT_MANDATORY,"
                        + "TRANS_CODE, TRANS_DESC, SRV_ID,  LAST_EDITED_BY, LAST_EDITED_ON,TEMPLATE_ID,"
                        + "IS_CLIENT_DOC_NO_MANDATORY, IS_CONVERT_RPT_TO_PDF,REF_DOC_DET_IN_COVERSHEET,"
                        + "IS_LCS_MANDATORY,TRANS_TYPE_ID ,DIST_LIST_ID,AGING_DAYS,CATEGORY,"
                        + "SEND_MAILS_IN_BCC,ALLOW_MULT_TRANS_FOR_SAME_DOC_REV, OVRRIDE_DISTRIBUTION_LIST,"
                        + "AUTOMATIC_LIVE_COMMENTS,ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE,AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK,"
                        + "DISTRIBUTION_LINK_EXPIRY_DAYS, ALLOW_DOC_WITH_TRANS_LCS,ALLOW_DOC_WITH_SAME_LCS,ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS,"
                        + "ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK,RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER) VALUES ("
                        + iMailMode.ToString() + "," + iCounterId.ToString() + "," + iCoverSheetMandatory.ToString() + ", N'"
                        + oTools.CompileSQL(txtCode.Text.Trim()) + "', N'" + oTools.CompileSQL(txtDes.Text.Trim()) + "'," + iSrvId.ToString() + ", N'" + oTools.CompileSQL(sLoginName)
                        + "', N'" + sDate + "',";



                        // Only a positive template id is stored; -1 or 0 becomes NULL.
                        if (iType > 0)
                            sSQL[0] = sSQL[0] + iType.ToString() + ",";
                        else
                            sSQL[0] = sSQL[0] + "NULL ,";

                        // Continues the VALUES list from IS_CLIENT_DOC_NO_MANDATORY to
                        // RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER. iId becomes TRANS_TYPE_ID and
                        // iTransType becomes CATEGORY.
                        sSQL[0] = sSQL[0] + iClientDocNoMandatory.ToString() + "," + iConvToPDF.ToString() + "," + iRefDocInCoverSheet.ToString() + ","
                                         + iLcsMandatory.ToString() + ","
                                         + iId.ToString() + "," + iDistListId.ToString()
                                         + "," + nudAgeingDays.Value.ToString() + "," + iTransType.ToString() + "," + iBcc.ToString() + "," + iMulTransPerRev.ToString() + "," + iOvrDistListMandatory.ToString()
                                         + "," + iAutoLiveCommenting.ToString() + "," + iWFStageAssigned.ToString() + "," + iAtoExpireTransDistributionLink.ToString() + "," + iOTP_VALIDENDMINUTE.ToString() + "," + iSameIssuePurposeForAll.ToString()
                                         + "," + iSameIssuePurposeForAllDocuments.ToString() + "," + i_REC_ACK_TRANS.ToString() + "," + iEnableOTPTransmittalDistributionLink.ToString() + "," + iRestrict_Trans_Visiblity_To_Usr.ToString() + " )";

                        //count data type length condition
                        if (dTypesel != null && dTypesel.Length > 0)
                        {
                            // Each detail row is keyed by the new iId. OPERATION_ID and
                            // MAIL_TMPL_ID come from the dialog's table and are added without
                            // quotes.
                            for (int i = 0; i < dTypesel.Length; i++)
                            {
                                sSQL[i + 1] = string.Format(@"INSERT INTO TYPE_MAIL_TEMP_DTLS (TRANS_TYPE_ID,OPERATION_ID,MAIL_TMPL_ID)
                                            VALUES({0},{1},{2})
                                            ", iId, dTypesel[i]["OPERATION_ID"].ToString(), dTypesel[i]["MAIL_TMPL_ID"].ToString());
                            }


                        }
                        // The master INSERT and all detail INSERTs go in one call. On failure,
                        // sErr from ExecuteSQL reaches btnOk_Click, which shows it.
                        iRet1 = oTools.ExecuteSQL(oTools.Native, sSQL, ref sStatus, ref sErr);
                        if (iRet1 != 1)
                        {
                            txtCode.Select();
                            txtCode.Focus();
                            goto OverAndOut;
                        }
                        else
                        {
                            // Shown before the caller's table is updated; a failure below is still
                            // reported by the outer catch.
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4233"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception err)
                    {
                        // Any exception while building or running the SQL gives a generic message
                        // plus a log entry, and the method returns -1.
                        System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_6"), 1200037, true));
                        try
                        {
                            oTools.ErrorLog(err.ToString(), err.Message.ToString(), "InsertData", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        goto OverAndOut;
                    }
                    // Step : 4 Update the dataset
                    DataRow oRow;
                    // Step 4 mirrors the new record into the caller's table so its list matches
                    // without a reload. Only the columns assigned below are filled; any other
                    // column keeps its default for the new row.
                    oRow = oDs.Tables[0].NewRow();
                    oRow["TRANS_CODE"] = txtCode.Text.Trim();
                    oRow["TRANS_DESC"] = txtDes.Text.Trim();
                    // Stored as text, so "no template" appears as "-1" here even though the
                    // database got NULL.
                    oRow["TEMPLATE_ID"] = iType.ToString();
                    oRow["TRANS_TYPE_ID"] = iId;
                    oRow["IS_CLIENT_DOC_NO_MANDATORY"] = Convert.ToString(iClientDocNoMandatory);
                    oRow["IS_CONVERT_RPT_TO_PDF"] = Convert.ToString(iConvToPDF);
                    oRow["REF_DOC_DET_IN_COVERSHEET"] = Convert.ToString(iRefDocInCoverSheet);
                    oRow["IS_LCS_MANDATORY"] = Convert.ToString(iLcsMandatory);
                    oRow["DIST_LIST_ID"] = iDistListId;
                    oRow["AGING_DAYS"] = nudAgeingDays.Value;
                    oRow["CATEGORY"] = iTransType;

                    // These three columns are set only if the caller's table has them. The
                    // unconditional assignments throw if their column is missing, and the outer
                    // catch then returns -1 even though the database insert has already succeeded.
                    if (oDs.Tables[0].Columns.Contains("ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"))
                        oRow["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iMulTransPerRev;
                    if (oDs.Tables[0].Columns.Contains("ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"))
                        oRow["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"] = iWFStageAssigned;
                    if (oDs.Tables[0].Columns.Contains("AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK"))
                        oRow["AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK"] = iAtoExpireTransDistributionLink;

                    oRow["OVRRIDE_DISTRIBUTION_LIST"] = iOvrDistListMandatory;
                    oRow["AUTOMATIC_LIVE_COMMENTS"] = iAutoLiveCommenting;
                    // Taken from the checkbox directly; this is the same value as
                    // iCoverSheetMandatory.
                    oRow["IS_TRANS_REPORT_MANDATORY"] = (chkTransCoverSheetMandatory.Checked ? 1 : 0);
                    oRow["RELEASE_MAIL_MODE"] = iMailMode;
                    oRow["SEND_MAILS_IN_BCC"] = iBcc;
                    oRow["ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK"] = iEnableOTPTransmittalDistributionLink;

                    // Stores the expiry days kept above, so this is 0 whenever auto-expire was
                    // unchecked.
                    oRow["DISTRIBUTION_LINK_EXPIRY_DAYS"] = iOTP_VALIDENDMINUTE;

                    oDs.Tables[0].Rows.Add(oRow);
                    // Marks the added row as unchanged so the caller's DataSet does not count it
                    // as a pending insert.
                    oDs.AcceptChanges();
                }
                catch (Exception err)
                {
                    System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(err.ToString(), err.Message.ToString(), "InsertData", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    // Any failure in the steps above makes the method return -1, so btnOk_Click
                    // keeps the dialog open.
                    iRet1 = -1;
                    goto OverAndOut;
                }

            }

        #region Finalisations
        // Shared exit for validation failures, failed steps and success alike; it resets the
        // cursor and status text before returning.
        OverAndOut:
            ;

            // Finalise any resources
            oDocTools = null;
            sSQL = null;
            sDate = null;
            sLoginName = null;

            #endregion Finalisations
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            oTools.Msg();
            return iRet1;
        }

        /// <summary>
        /// Saves edits to an existing type. It checks the date and description, builds one UPDATE
        /// keyed by the code in txtCode, replaces the mail-template detail rows only if any are
        /// configured, runs everything with one ExecuteSQL call, then copies the values into the
        /// matching row of oDs. It returns the ExecuteSQL result, or -1 if it stops before that
        /// call.
        /// </summary>
        private int UpdateData(ref string sErr)
        {
            // iRet is the value returned; iRet1 holds only the GetDate result.
            int iRet = -1;
            int iRet1 = -1;
            string sDate = "";

            int iType = 0;
            int iTransType = 0;
            int iWFStageAssigned = 0;
            int iClientDocNoMandatory = 0;
            int iConvToPDF = 0;
            int iRefDocInCoverSheet = 0;
            int iLcsMandatory = 0;
            int iMailMode = 0;
            // Never set in this method, so the TRANS_MAIL_TMPL_ID column mirrored below always
            // gets 0.
            int iMailTemplate = 0;
            int iOvrDistListMandatory = 0;
            int iBcc = 0;

            string[] sSQL = new string[1];
            string[] sStatus = new string[1];
            string sLoginName = "";
            int iMulTransPerRev = 0;
            int iAutoLiveCommenting = 0;

            int iAtoExpireTransDistributionLink = 0;

            int iSameIssuePurposeForAllDocuments = 0, iSameIssuePurposeForAll = 0;
            int i_REC_ACK_TRANS = 0;
            int iEnableOTPTransmittalDistributionLink = 0;
            int iOTP_VALIDENDMINUTE = 0;

            // Multi Company Structure
            int iRestrict_Trans_Visiblity_To_Usr = 0;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            oDocTools = new DocumentTools(ref oTools);

            try
            {
                // Step : 1 Get the date
                iRet1 = oTools.GetDate(ref sDate, ref sErr);
                // A date failure shows sErr and returns -1, since iRet has not been assigned yet.
                if (iRet1 != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto OverAndOut;
                }

                // check if description is entered
                if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_484"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtDes.Focus();
                    goto OverAndOut;
                }

                // Unlike InsertData, the template is read whatever the category; any value that is
                // not positive is written as NULL below.
                if (cboTemplateName.SelectedIndex >= 0)
                {
                    iType = oTools.ConvertToInt(cboTemplateName.SelectedValue.ToString());
                }
                else
                    iType = -1;

                if (chkClientDocNoMandatory.Checked) iClientDocNoMandatory = 1; else iClientDocNoMandatory = 0;
                if (chkAllowMultiTransOnARevision.Checked) iMulTransPerRev = 1; else iMulTransPerRev = 0;

                if (chkSendMailAutomatically.Checked) iMailMode = 1; else iMailMode = 0;
                iConvToPDF = chkConvertToPDF.Checked ? 1 : 0;
                iRefDocInCoverSheet = chkRefDocDetInCoversheet.Checked ? 1 : 0;
                iLcsMandatory = chkLcsMandatory.Checked ? 1 : 0;
                iBcc = chkSendMailsInBcc.Checked ? 1 : 0;
                iOvrDistListMandatory = chkOvrDistributionList.Checked ? 1 : 0;
                iAutoLiveCommenting = chkLiveCommenting.Checked ? 1 : 0;
                iWFStageAssigned = chkAssignTransmittalRecToWFStage.Checked ? 1 : 0;
                iAtoExpireTransDistributionLink = chkAtoExpireTransDistLink.Checked ? 1 : 0;
                iSameIssuePurposeForAll = chkSameIssuePurposeForAll.Checked ? 1 : 0;
                iSameIssuePurposeForAllDocuments = chkSameIssuePurposeForAllDocuments.Checked ? 1 : 0;
                i_REC_ACK_TRANS = chk_Recp_TranAck.Checked ? 1 : 0;
                iEnableOTPTransmittalDistributionLink = CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Checked ? 1 : 0;

                // Multi Company Structure
                iRestrict_Trans_Visiblity_To_Usr = chk_Restrict_Tran_Visibility_To_User.Checked ? 1 : 0;

                // Same rule as InsertData: expiry days are stored only when auto-expire is
                // checked, otherwise 0.
                if (iAtoExpireTransDistributionLink == 1)
                {
                    iOTP_VALIDENDMINUTE = Convert.ToInt32(nudExpiryDays.Value.ToString());
                }


                // The category index becomes the stored CATEGORY value; an index of -1 leaves 0.
                if (cmbCategory.SelectedIndex == 0)
                {
                    iTransType = 0;
                }
                else if (cmbCategory.SelectedIndex == 1)
                {
                    iTransType = 1;
                }
                else if (cmbCategory.SelectedIndex == 2)
                {
                    iTransType = 2;
                }

                // Step : 2 Do the data update
                try
                {
                    // Null when no mail-template rows are configured; then the existing detail
                    // rows are not changed.
                    DataRow[] dTypesel = null;

                    //count data type length
                    if (oDtMailTemplate != null && oDtMailTemplate.Rows.Count > 0)
                    {
                        dTypesel = oDtMailTemplate.Select("MAIL_TMPL_ID IS NOT NULL AND MAIL_TMPL_ID >0");
                        if (dTypesel != null && dTypesel.Length > 0)
                        {
                            // Two fixed slots plus one per template row: slot 0 is the UPDATE,
                            // slot 1 the DELETE, and slots 2 onward the INSERTs. For example, 2
                            // rows give length 4.
                            sSQL = new string[dTypesel.Length + 2];
                            sStatus = new string[dTypesel.Length + 2];
                        }
                    }

                    sLoginName = oTools.LoginName.ToString();
                    // The SET list is built in several pieces; each piece ends with a comma except
                    // the last one before WHERE, so keep that pattern when adding columns.
                    sSQL[0] = " update  TRANSMITTAL_TYPE_MSTR set RELEASE_MAIL_MODE =" + iMailMode.ToString() + " ,IS_TRANS_REPORT_MANDATORY=" + (chkTransCoverSheetMandatory.Checked ? 1 : 0).ToString() + " ,"
                        + " TRANS_DESC= N'" + oTools.CompileSQL(txtDes.Text.Trim()) + "',"
                        + "DIST_LIST_ID= " + iDistListId.ToString() + ",LAST_EDITED_BY= N'" + oTools.CompileSQL(sLoginName) + "',"
                        + "LAST_EDITED_ON= N'" + sDate + "' ,ALLOW_TRANS_ACK_ONLY_TO_RECIPIENTS=" + i_REC_ACK_TRANS.ToString() + ",";

                    // A positive id is written as is, otherwise TEMPLATE_ID is set to NULL.
                    if (iType > 0)
                        sSQL[0] = sSQL[0] + "TEMPLATE_ID= " + iType.ToString();
                    else
                        sSQL[0] = sSQL[0] + "TEMPLATE_ID=NULL";

                    sSQL[0] = sSQL[0] + ",IS_CLIENT_DOC_NO_MANDATORY=" + iClientDocNoMandatory.ToString() + ","
                                     + "IS_CONVERT_RPT_TO_PDF = " + iConvToPDF.ToString() + ", "
                                     + "REF_DOC_DET_IN_COVERSHEET = " + iRefDocInCoverSheet.ToString() + ", "
                                     + "IS_LCS_MANDATORY = " + iLcsMandatory.ToString() + ", "
                                     + "AGING_DAYS = " + nudAgeingDays.Value.ToString() + ",";

                    // Writes the same flag columns, with the same checkbox pairing, as the INSERT
                    // in InsertData.
                    sSQL[0] = sSQL[0] + "CATEGORY=" + iTransType.ToString()
                                      + ",SEND_MAILS_IN_BCC=" + iBcc.ToString() + ",ALLOW_MULT_TRANS_FOR_SAME_DOC_REV=" + iMulTransPerRev.ToString()
                                      + ",OVRRIDE_DISTRIBUTION_LIST=" + iOvrDistListMandatory.ToString()
                                      + ",AUTOMATIC_LIVE_COMMENTS=" + iAutoLiveCommenting.ToString() + ",ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE=" + iWFStageAssigned.ToString()
                                      + ",AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK=" + iAtoExpireTransDistributionLink.ToString()
                                      + ",ALLOW_DOC_WITH_TRANS_LCS=" + iSameIssuePurposeForAll.ToString() + ",ALLOW_DOC_WITH_SAME_LCS=" + iSameIssuePurposeForAllDocuments.ToString()
                                      + ",DISTRIBUTION_LINK_EXPIRY_DAYS=" + iOTP_VALIDENDMINUTE.ToString() + ",ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK=" + iEnableOTPTransmittalDistributionLink.ToString()
                                      + ",RESTRICT_TRANSMITTAL_VISIBLITY_TO_USER=" + iRestrict_Trans_Visiblity_To_Usr.ToString();

                    // The row to update is chosen only by the trimmed, CompileSQL-escaped code.
                    sSQL[0] = sSQL[0] + " where TRANS_CODE = N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "' ";

                    if (dTypesel != null && dTypesel.Length > 0)
                    {
                        // The DELETE comes before the new INSERTs in the array, so the type's old
                        // detail rows are replaced by the current set. It uses iTransTypeID from
                        // Load.
                        sSQL[1] = string.Format("DELETE FROM TYPE_MAIL_TEMP_DTLS WHERE TRANS_TYPE_ID={0}", iTransTypeID);

                        for (int i = 0; i < dTypesel.Length; i++)
                        {
                            sSQL[i + 2] = string.Format(@"INSERT INTO TYPE_MAIL_TEMP_DTLS (TRANS_TYPE_ID,OPERATION_ID,MAIL_TMPL_ID)
                                            VALUES({0},{1},{2})
                                            ", iTransTypeID, dTypesel[i]["OPERATION_ID"].ToString(), dTypesel[i]["MAIL_TMPL_ID"].ToString());
                        }
                    }

                    // Passes the connection name as the literal "NATIVE", where InsertData uses
                    // oTools.Native.
                    iRet = oTools.ExecuteSQL("NATIVE", sSQL, ref sStatus, ref sErr);
                    if (iRet != 1)
                    {
                        goto OverAndOut;
                    }
                    else
                    {
                        // Shown before the caller's row is updated.
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_59"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Step : 3 Update the dataset
                    DataColumn[] keyColumns = new DataColumn[1];
                    keyColumns[0] = oDs.Tables[0].Columns["TRANS_CODE"];
                    oDs.Tables[0].PrimaryKey = keyColumns;
                    // If the caller's table has no row with this code, the assignments below
                    // throw. The catch reports it after the database is already updated, and iRet
                    // still holds the ExecuteSQL result.
                    DataRow oRow = oDs.Tables[0].Rows.Find(txtCode.Text.Trim());



                    oRow["TRANS_DESC"] = txtDes.Text.Trim();
                    // Stored as an int, so "no template" is -1 here while the database holds NULL.
                    oRow["TEMPLATE_ID"] = iType;
                    oRow["IS_CLIENT_DOC_NO_MANDATORY"] = Convert.ToString(iClientDocNoMandatory);
                    oRow["IS_CONVERT_RPT_TO_PDF"] = Convert.ToString(iConvToPDF);
                    oRow["REF_DOC_DET_IN_COVERSHEET"] = Convert.ToString(iRefDocInCoverSheet);
                    oRow["IS_LCS_MANDATORY"] = Convert.ToString(iLcsMandatory);
                    oRow["DIST_LIST_ID"] = iDistListId;
                    // Always 0, because iMailTemplate is never changed in this method.
                    oRow["TRANS_MAIL_TMPL_ID"] = iMailTemplate;

                    oRow["AGING_DAYS"] = nudAgeingDays.Value;
                    oRow["CATEGORY"] = iTransType;

                    oRow["ALLOW_MULT_TRANS_FOR_SAME_DOC_REV"] = iMulTransPerRev;
                    oRow["OVRRIDE_DISTRIBUTION_LIST"] = iOvrDistListMandatory;
                    oRow["AUTOMATIC_LIVE_COMMENTS"] = iAutoLiveCommenting;
                    oRow["ASSIGN_TRANS_RECIPIENTS_TO_WF_STAGE"] = iWFStageAssigned;
                    oRow["AUTO_EXPIRE_TRANS_DISTRIBUTION_LINK"] = iAtoExpireTransDistributionLink;
                    oRow["RELEASE_MAIL_MODE"] = iMailMode;
                    oRow["SEND_MAILS_IN_BCC"] = iBcc;
                    oRow["ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK"] = iEnableOTPTransmittalDistributionLink;

                    // Accepts the edits so the row is not treated as pending.
                    oDs.AcceptChanges();
                }
                catch (Exception err)
                {
                    // Runs for failures while building the SQL or copying into the dataset. If
                    // ExecuteSQL already returned 1, that result is still returned and btnOk_Click
                    // closes the dialog.
                    System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(err.ToString(), err.Message.ToString(), "UpdateData", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    goto OverAndOut;
                }
            }
            catch (Exception err)
            {
                // Catches failures outside the inner block, such as in GetDate or CompileSQL. It
                // only logs them, with no message box.
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "UpdateData", this.Name, "Masters");
                }
                catch
                {
                }
            }
        #region Finalisations
        // Shared exit: resets the cursor and returns iRet, which is -1 unless ExecuteSQL ran.
        OverAndOut:
            ;

            // Finalise any resources
            sSQL = null;
            sDate = null;
            sLoginName = null;
        #endregion Finalisations

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return iRet;
        }
        //Method to populate template name combo
        private int PopulateTemplateName()
        {
            // Binds cboTemplateName to the cover-sheet templates. It returns the GetData result,
            // which Load does not use.
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            int iRet = -1;
            try
            {
                // This local oDs hides the form's oDs field inside this method, so the caller's
                // DataSet is not touched.
                DataSet oDs = new DataSet();
                // Adds a blank row through UNION SELECT NULL,NULL. UNION removes duplicates, so
                // that is one blank row whenever TRANSMITTAL_TEMPLATE has any rows, and none when
                // it is empty. OBJECT_TYPE is compared with the integer value of the enum member.
                sSQL[0] = "*, SELECT TEMPLATE_ID,TEMPLATE_NAME FROM TRANSMITTAL_TEMPLATE " +
                          " WHERE OBJECT_TYPE=" + ((int)DocumentType.TRANSMITTAL_COVER_TEMPLATE).ToString() + " " +
                          " UNION SELECT NULL,NULL FROM TRANSMITTAL_TEMPLATE ORDER BY TEMPLATE_NAME";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDs, ref sErr);
                // Binding to the table's DefaultView lets SelectedValue return TEMPLATE_ID while
                // the list shows TEMPLATE_NAME.
                cboTemplateName.DataSource = oDs.Tables[0].DefaultView;
                cboTemplateName.ValueMember = "TEMPLATE_ID";
                cboTemplateName.DisplayMember = "TEMPLATE_NAME";

                // Selects the first item after sorting, so the combo starts with a selection
                // whenever the query returns rows.
                if (cboTemplateName.Items.Count > 0) cboTemplateName.SelectedIndex = 0;
                return iRet;
            }
            catch (Exception err)
            {
                // The error text stays in this local; only the log records the failure.
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "PopulateTemplateName", this.Name, "Masters");
                }
                catch
                {
                }
                return iRet;
            }
        }

        //Method to get the mail template list
        private int PopulateMailTemplate()
        {
            // Loads every mail template with its CATEGORY into the field oDsmailTemp. The category
            // handler filters that table to decide whether lnkMailConfig is enabled. Load does not
            // use the return value.
            int iRet = -1;
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            try
            {
                // No category filter here; cmbCategory_SelectedIndexChanged applies a RowFilter on
                // CATEGORY later.
                sSQL[0] = "*,SELECT TRANS_MAIL_TMPL_ID,DESCRIPTION,CATEGORY FROM TRANS_MAIL_TMPL_MSTR";
                if (oTools.GetData(oTools.Native, sSQL, ref oDsmailTemp, ref sErr) == 1)
                {
                    if (oDsmailTemp != null && oDsmailTemp.Tables.Count > 0 && oDsmailTemp.Tables[0].Rows.Count > 0)
                    {
                        // Clears any pending row states in the loaded table.
                        oDsmailTemp.AcceptChanges();
                    }
                }
                iRet = -1;
                return iRet;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "PopulateMailTemplate", this.Name, "Masters");
                }
                catch
                {
                }
                return iRet;
            }
            finally
            {
                sSQL = null;
            }
        }
        //Event to open the template file
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Lets the user pick an .xls file and copies its path into txtTemplate. The dialog
            // result is not checked, so cancelling puts the empty FileName into the box.
            try
            {
                OpenFileDialog openExlFileDialog = new OpenFileDialog();
                openExlFileDialog.Filter = "Excel Files (*.xls)|*.xls";
                openExlFileDialog.ShowDialog();
                txtTemplate.Text = openExlFileDialog.FileName;

            }
            catch
            {
            }
        }

        //Method to Remove the Attached template File
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Removes the attached template. A positive id in txtTemplate.Tag means a stored file:
            // the file is removed through DocumentTools and then FILE_ID is cleared by
            // RemoveFileID. Otherwise only the path text is cleared. A goto to OverAndOut leaves
            // the try, so the finally block runs before the cursor is reset.
            oDocTools = new DocumentTools(ref oTools);

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // A non-numeric Tag makes Convert.ToInt32 throw; the catch logs it and resets the
                // cursor.
                if (txtTemplate.Tag != null && txtTemplate.Tag.ToString() != string.Empty && Convert.ToInt32(txtTemplate.Tag.ToString()) > 0)
                {
                    iDocid = Convert.ToInt32(txtTemplate.Tag.ToString());

                    if (iDocid != 0)
                    {
                        // The stored file is removed first; if that fails, FILE_ID is left
                        // unchanged.
                        iRet = oDocTools.Remove_File(iDocid, ref sErr);
                        if (iRet != 1)
                            goto OverAndOut;

                        // Clears FILE_ID in the master table and in the caller's row; a failure
                        // skips the success message and keeps the Tag.
                        iRet = RemoveFileID(ref sErr, iDocid);
                        if (iRet != 1)
                            goto OverAndOut;
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_394"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // Tag has not changed since the outer test, so this always takes the first
                        // branch and disables btnView.
                        if (txtTemplate.Tag != null && txtTemplate.Tag.ToString() != string.Empty && Convert.ToInt32(txtTemplate.Tag.ToString()) > 0)
                        {
                            btnView.Enabled = false;
                        }
                        else
                        {
                            btnView.Enabled = true;
                        }

                        // Clearing the Tag means a second Clear only blanks the text and does not
                        // try to remove a file again.
                        txtTemplate.Tag = string.Empty;
                        txtTemplate.Text = string.Empty;

                        // Set combo selected index to 0
                        cboFormatCode.SelectedIndex = 0;
                        cboFormatCode.Enabled = false;
                    }
                }
                else if (txtTemplate.Text.ToString().Trim() != string.Empty)
                {
                    txtTemplate.Tag = string.Empty;
                    txtTemplate.Text = string.Empty;
                    // Set combo selected index to 0
                    cboFormatCode.SelectedIndex = 0;
                    cboFormatCode.Enabled = false;
                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "btnClear_Click", this.Name, "Masters");
                }
                catch
                {
                }
                // The catch resets the cursor itself because a thrown exception does not pass
                // through the goto path.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            finally
            {
                // oDocTools is created for this one action and released here.
                oDocTools = null;
            }
        OverAndOut:
            ;

            // Finalise any resources
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        //Method to remove files 
        public int RemoveFileID(ref string sErr, int iDocId)
        {
            // Sets FILE_ID to null on every master row that points to iDocId, then clears FILE_ID
            // and FILE_FORMAT_CODE on the current code's row in oDs. It returns the ExecuteSQL
            // result, or the field iRet after an error.
            try
            {
                // Uses the shared field array. Only slot 0 is set here, and the whole array is
                // passed to ExecuteSQL, so slot 1 still holds whatever Load placed there.
                sSql[0] = " UPDATE TRANSMITTAL_TYPE_MSTR set FILE_ID = null WHERE FILE_ID=" + iDocId.ToString();
                // iRet and sStatus here are the form's fields, not locals.
                iRet = oTools.ExecuteSQL("NATIVE", sSql, ref sStatus, ref sErr);
                if (iRet != 1)
                    goto OverAndOut;

                // Update the data set
                DataColumn[] keyColumns = new DataColumn[1];
                keyColumns[0] = oDs.Tables[0].Columns["TRANS_CODE"];
                oDs.Tables[0].PrimaryKey = keyColumns;
                // Rows.Find needs the TRANS_CODE key set just above; if no row matches, the
                // assignments throw and the catch reports it.
                DataRow oRow = oDs.Tables[0].Rows.Find(txtCode.Text.Trim());

                // Writes the CompileSQL output into the dataset, where InsertData and UpdateData
                // store the plain trimmed text.
                oRow["TRANS_DESC"] = oTools.CompileSQL(txtDes.Text.Trim());
                oRow["FILE_ID"] = DBNull.Value;
                oRow["FILE_FORMAT_CODE"] = DBNull.Value;

                // Returning inside try still runs the finally block.
                return iRet;
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "RemoveFileID", this.Name, "Masters");
                }
                catch
                {
                }
                goto OverAndOut;
            }
            finally
            {
                // Sets the shared sSql field to null each time this method ends.
                sSql = null;
            }

        OverAndOut:
            ;

            // Finalise any resources
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Reached only after a failed update or an exception; returns the field iRet at that
            // moment.
            return iRet;
        }

        //Method to View Template
        private void btnView_Click(object sender, EventArgs e)
        {
            // Opens the stored template whose id is in txtTemplate.Tag through
            // DocumentTools.View_File. An empty Tag does nothing.
            oDocTools = new DocumentTools(ref oTools);
            try
            {
                oTools.Msg("Initialising...");
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Tag must hold a numeric id; other text makes Convert.ToInt32 throw, which is
                // logged.
                if (txtTemplate.Tag != null && txtTemplate.Tag.ToString() != string.Empty)
                {
                    iDocid = Convert.ToInt32(txtTemplate.Tag.ToString());

                    if (iDocid != 0)
                    {
                        // When iDocid is 0 this is skipped, and the field iRet keeps its previous
                        // value for the test below.
                        iRet = oDocTools.View_File(iDocid, ref sErr);
                    }
                    // Jumping to OverAndOut skips oTools.Msg(), so the "Initialising..." status
                    // text stays after a failed or empty view.
                    if (iRet != 1)
                        goto OverAndOut;
                }
                else
                    goto OverAndOut;

                oTools.Msg();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "btnView_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                // Runs before the code at OverAndOut because the goto leaves the try block.
                oDocTools = null;
            }
        OverAndOut:
            ;

            // Finalise any resources
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Applies the UI customisation for this form through CGuiApi, using the executing
        /// assembly's name. A -1 result and any exception are ignored, so the form keeps its
        /// designer texts.
        /// </summary>
        private void Localise()
        {
            // Create a GUI Wrapper object
            CGuiApi m_oGuiApi;
            Form oForm;
            string sGuiErr;

            m_oGuiApi = new CGuiApi();
            oForm = null;
            sGuiErr = string.Empty;

            try
            {

                oForm = this;
                // oForm is passed by ref, as CustomiseUI requires.
                if (m_oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sGuiErr) == -1)
                {
                    return;
                }
            }
            catch
            {
            }

        }



        //Button to search the distribution list
        private void btnSelectTransmittalType_Click(object sender, EventArgs e)
        {
            try
            {
                // The button opens the distribution list picker; errors are logged with an empty
                // method name.
                ShowDistributionList();

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        //Method to show distribution list
        private void ShowDistributionList()
        {
            // Shows the distribution list picker and copies the first selected row's id and code
            // into txtDistribution. If the picker returns nothing, the previous selection is kept.
            DataSet oDsPrevRes = null;
            try
            {
                if (oDsSearch != null)
                {
                    // Copy keeps a separate copy of the previous result, so the dialog's new data
                    // cannot change it before it is restored.
                    oDsPrevRes = oDsSearch.Copy();
                }

                frmSelectDistributionList objshosdis = new frmSelectDistributionList(ref oTools);
                objshosdis.ShowDialog();
                // Null means the dialog closed without a selection.
                oDsSearch = objshosdis.SelectedData;

                if (oDsSearch == null)
                {
                    //No change no search
                    if (oDsPrevRes == null)
                    {
                        // With no new and no earlier selection, the text box stays as it is.
                        return;
                    }
                    //restore as it was
                    oDsSearch = oDsPrevRes;
                    oDsPrevRes = null;
                }
                if (oDsSearch.Tables.Count < 0)
                {
                    return;
                }
                if (oDsSearch.Tables.Count > 0)
                {
                    // An empty result table leaves the current selection in place.
                    if (oDsSearch.Tables[0].Rows.Count < 1)
                    {
                        return;
                    }

                    // Only the first selected row is used; btnOk_Click later reads this Tag back
                    // into iDistListId.
                    txtDistribution.Tag = oDsSearch.Tables[0].Rows[0]["DIST_LIST_ID"].ToString();
                    txtDistribution.Text = oDsSearch.Tables[0].Rows[0]["DIST_LIST_CODE"].ToString();
                }

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears and disables the transmittal-only options when chkSubmittal is checked.
        /// Unchecking only enables them again and does not restore their earlier checked state.
        /// </summary>
        private void chkSubmittal_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {

                if (chkSubmittal.CheckState == CheckState.Checked)
                {
                    chkClientDocNoMandatory.Checked = false;
                    chkClientDocNoMandatory.Enabled = false;
                    chkLcsMandatory.Checked = false;
                    chkLcsMandatory.Enabled = false;
                    chkAssignTransmittalRecToWFStage.Checked = false;
                    chkAssignTransmittalRecToWFStage.Enabled = false;
                    chkConvertToPDF.Checked = false;
                    chkConvertToPDF.Enabled = false;
                    chkRefDocDetInCoversheet.Checked = false;
                    chkRefDocDetInCoversheet.Enabled = false;
                    nudAgeingDays.Enabled = false;
                    nudAgeingDays.Value = 0;
                    // Clearing the editable text blanks the template shown in the combo.
                    cboTemplateName.Text = string.Empty;
                    cboTemplateName.Enabled = false;

                }
                else
                {
                    chkClientDocNoMandatory.Enabled = true;
                    chkLcsMandatory.Enabled = true;
                    chkAssignTransmittalRecToWFStage.Enabled = true;
                    chkConvertToPDF.Enabled = true;
                    chkRefDocDetInCoversheet.Enabled = true;
                    nudAgeingDays.Enabled = true;
                    cboTemplateName.Enabled = true;
                }

            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enables the transmittal-only options without changing their checked state.
        /// </summary>
        private void optTransmittal_Click(object sender, EventArgs e)
        {
            try
            {
                chkClientDocNoMandatory.Enabled = true;
                chkLcsMandatory.Enabled = true;
                chkAssignTransmittalRecToWFStage.Enabled = true;
                chkConvertToPDF.Enabled = true;
                chkRefDocDetInCoversheet.Enabled = true;
                nudAgeingDays.Enabled = true;
                cboTemplateName.Enabled = true;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears and disables the same options as the checked branch of
        /// chkSubmittal_CheckStateChanged and sets the ageing days to 0.
        /// </summary>
        private void optSublittal_Click(object sender, EventArgs e)
        {
            try
            {
                chkClientDocNoMandatory.Checked = false;
                chkClientDocNoMandatory.Enabled = false;
                chkLcsMandatory.Checked = false;
                chkLcsMandatory.Enabled = false;
                chkAssignTransmittalRecToWFStage.Checked = false;
                chkAssignTransmittalRecToWFStage.Enabled = false;
                chkConvertToPDF.Checked = false;
                chkConvertToPDF.Enabled = false;
                chkRefDocDetInCoversheet.Checked = false;
                chkRefDocDetInCoversheet.Enabled = false;
                nudAgeingDays.Enabled = false;
                nudAgeingDays.Value = 0;
                cboTemplateName.Text = string.Empty;
                cboTemplateName.Enabled = false;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets which options apply to the chosen category. Index 0 enables everything. Indexes 1
        /// and 2 clear and disable the transmittal options, but some boxes, such as auto-expire,
        /// multiple transmittals, OTP and visibility restriction, are only disabled, so the save
        /// methods still read their current state. In every case the mail link is enabled only if a
        /// mail template exists for the category.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every category change, including the one Load makes, drops the mail-template
            // configuration, so it must be set again afterwards.
            oDtMailTemplate = new DataTable();
            if (cmbCategory.SelectedIndex == 0)
            {
                chkClientDocNoMandatory.Enabled = true;
                chkLcsMandatory.Enabled = true;
                chkAssignTransmittalRecToWFStage.Enabled = true;
                chkConvertToPDF.Enabled = true;
                chkRefDocDetInCoversheet.Enabled = true;
                nudAgeingDays.Enabled = true;
                cboTemplateName.Enabled = true;
                chkSendMailsInBcc.Enabled = true;
                chkAllowMultiTransOnARevision.Enabled = true;
                chkOvrDistributionList.Enabled = true;
                chkLiveCommenting.Enabled = true;
                chkAtoExpireTransDistLink.Enabled = true;
                chkTransCoverSheetMandatory.Enabled = true;
                chkSameIssuePurposeForAllDocuments.Enabled = true;
                chkSameIssuePurposeForAll.Enabled = true;
                chkAllowMultiTransOnARevision.Enabled = true;
                CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Enabled = true;
                chk_Recp_TranAck.Enabled = true;
                // The expiry controls follow the auto-expire box while category 0 is selected.
                if (chkAtoExpireTransDistLink.Checked)
                { lblExpiryDays.Visible = true; nudExpiryDays.Visible = true; }
                else
                { lblExpiryDays.Visible = false; nudExpiryDays.Visible = false; }


                // Multi Company Structure
                chk_Restrict_Tran_Visibility_To_User.Enabled = true;
                chkSendMailAutomatically.Enabled = true;
            }
            else if (cmbCategory.SelectedIndex == 1)
            {
                // Disabled but not cleared, so a checked state here is still saved as 1.
                chkAllowMultiTransOnARevision.Enabled = false;
                chkClientDocNoMandatory.Checked = false;
                chkClientDocNoMandatory.Enabled = false;
                chkLcsMandatory.Checked = false;
                chkLcsMandatory.Enabled = false;
                chkAssignTransmittalRecToWFStage.Checked = false;
                chkAssignTransmittalRecToWFStage.Enabled = false;
                chkSendMailsInBcc.Checked = false;
                chkSendMailsInBcc.Enabled = false;
                chkConvertToPDF.Checked = false;
                chkConvertToPDF.Enabled = false;
                chkRefDocDetInCoversheet.Checked = false;
                chkRefDocDetInCoversheet.Enabled = false;
                nudAgeingDays.Enabled = false;
                nudAgeingDays.Value = 0;
                cboTemplateName.Text = string.Empty;
                cboTemplateName.Enabled = false;
                chkOvrDistributionList.Enabled = false;
                chkOvrDistributionList.Checked = false;
                chkLiveCommenting.Enabled = false;
                chkLiveCommenting.Checked = false;
                chkSendMailAutomatically.Checked = false;
                chkSendMailAutomatically.Enabled = false;
                chkTransCoverSheetMandatory.Checked = false;
                chkTransCoverSheetMandatory.Enabled = false;
                // Auto-expire is disabled but keeps its checked state, so the save methods may
                // still write it and the expiry days.
                chkAtoExpireTransDistLink.Enabled = false;
                chkSameIssuePurposeForAllDocuments.Enabled = false;
                chkSameIssuePurposeForAll.Enabled = false;
                chkSameIssuePurposeForAllDocuments.Checked = false;
                chkSameIssuePurposeForAll.Checked = false;
                chk_Recp_TranAck.Checked = false;
                chk_Recp_TranAck.Enabled = false;

                // Hidden whatever the auto-expire state is.
                lblExpiryDays.Visible = false;
                nudExpiryDays.Visible = false;
                chk_Restrict_Tran_Visibility_To_User.Enabled = false;
                CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Enabled = false;
            }
            else if (cmbCategory.SelectedIndex == 2)
            {
                // Category 2 gets the same clearing and disabling as category 1.
                chkAllowMultiTransOnARevision.Enabled = false;
                chkClientDocNoMandatory.Checked = false;
                chkClientDocNoMandatory.Enabled = false;
                chkLcsMandatory.Checked = false;
                chkLcsMandatory.Enabled = false;
                chkAssignTransmittalRecToWFStage.Checked = false;
                chkAssignTransmittalRecToWFStage.Enabled = false;
                chkSendMailsInBcc.Checked = false;
                chkSendMailsInBcc.Enabled = false;
                chkConvertToPDF.Checked = false;
                chkConvertToPDF.Enabled = false;
                chkRefDocDetInCoversheet.Checked = false;
                chkRefDocDetInCoversheet.Enabled = false;
                nudAgeingDays.Enabled = false;
                nudAgeingDays.Value = 0;
                cboTemplateName.Text = string.Empty;
                cboTemplateName.Enabled = false;
                chkOvrDistributionList.Enabled = false;
                chkOvrDistributionList.Checked = false;
                chkLiveCommenting.Enabled = false;
                chkLiveCommenting.Checked = false;
                chkSendMailAutomatically.Checked = false;
                chkSendMailAutomatically.Enabled = false;
                chkTransCoverSheetMandatory.Checked = false;
                chkTransCoverSheetMandatory.Enabled = false;
                chkAtoExpireTransDistLink.Enabled = false;
                chkSameIssuePurposeForAllDocuments.Enabled = false;
                chkSameIssuePurposeForAll.Enabled = false;
                chkSameIssuePurposeForAllDocuments.Checked = false;
                chkSameIssuePurposeForAll.Checked = false;
                chk_Recp_TranAck.Checked = false;
                chk_Recp_TranAck.Enabled = false;

                lblExpiryDays.Visible = false;
                nudExpiryDays.Visible = false;
                chk_Restrict_Tran_Visibility_To_User.Enabled = false;
                CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Enabled = false;
            }

            // Turned off first; it is enabled only if the filtered template list is non-empty.
            lnkMailConfig.Enabled = false;
            if (oDsmailTemp != null && oDsmailTemp.Tables.Count > 0 && oDsmailTemp.Tables[0].Rows.Count > 0)
            {
                // The filter stays on the DefaultView until the next change. For example, index 1
                // gives "CATEGORY=1", and if no template has category 1 the link stays disabled.
                // Index -1 gives "CATEGORY=-1".
                oDsmailTemp.Tables[0].DefaultView.RowFilter = "CATEGORY=" + cmbCategory.SelectedIndex.ToString();
                // ToTable copies only the rows that pass the filter, so its count is the number of
                // templates for this category.
                if (oDsmailTemp.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                {
                    lnkMailConfig.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Opens the mail template configuration for the selected category and keeps its table only
        /// when the dialog returns OK. The saved rows become TYPE_MAIL_TEMP_DTLS entries on the
        /// next save.
        /// </summary>
        private void lnkMailConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (cmbCategory.SelectedIndex >= 0)
                {
                    // Passes iTransTypeID (0 for a new type), the category index and its display
                    // text.
                    frmMailTemplateConfiguration objfrmMailTemplConfig= new frmMailTemplateConfiguration(ref oTools, iTransTypeID, cmbCategory.SelectedIndex, cmbCategory.Text);
                    // The dialog starts from the current configuration; a cancelled dialog leaves
                    // oDtMailTemplate unchanged.
                    objfrmMailTemplConfig.oDtMailTemplate = oDtMailTemplate;
                    objfrmMailTemplConfig.ShowDialog();
                    if (objfrmMailTemplConfig.DialogResult==DialogResult.OK)
                        oDtMailTemplate = objfrmMailTemplConfig.oDtMailTemplate;

                }
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows the expiry-days controls only while auto-expire is checked. It also runs when Load
        /// or InsertData's defaults set Checked in code.
        /// </summary>
        private void chkAtoExpireTransDistLink_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAtoExpireTransDistLink.Checked)
            { lblExpiryDays.Visible = true; nudExpiryDays.Visible = true; }
            else
            { lblExpiryDays.Visible = false; nudExpiryDays.Visible = false; }
        }

        #endregion Local methods




        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only when called from Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: each control takes its text and placement from the form's resources.
        /// Event handlers are attached only here, so any new handler must also be wired here. The
        /// three category items come from resource strings and line up with indexes 0, 1 and 2,
        /// which the code stores as CATEGORY. Both day spinners have a maximum of 999.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransmittalTypeEntry));
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.nudExpiryDays = new System.Windows.Forms.NumericUpDown();
            this.lblExpiryDays = new System.Windows.Forms.Label();
            this.chk_Recp_TranAck = new System.Windows.Forms.CheckBox();
            this.chkSameIssuePurposeForAll = new System.Windows.Forms.CheckBox();
            this.chkSameIssuePurposeForAllDocuments = new System.Windows.Forms.CheckBox();
            this.chkAtoExpireTransDistLink = new System.Windows.Forms.CheckBox();
            this.chkTransCoverSheetMandatory = new System.Windows.Forms.CheckBox();
            this.chkSendMailAutomatically = new System.Windows.Forms.CheckBox();
            this.chk_Restrict_Tran_Visibility_To_User = new System.Windows.Forms.CheckBox();
            this.chkAssignTransmittalRecToWFStage = new System.Windows.Forms.CheckBox();
            this.chkRefDocDetInCoversheet = new System.Windows.Forms.CheckBox();
            this.chkLiveCommenting = new System.Windows.Forms.CheckBox();
            this.chkOvrDistributionList = new System.Windows.Forms.CheckBox();
            this.chkAllowMultiTransOnARevision = new System.Windows.Forms.CheckBox();
            this.CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK = new System.Windows.Forms.CheckBox();
            this.chkSendMailsInBcc = new System.Windows.Forms.CheckBox();
            this.lnkMailConfig = new System.Windows.Forms.LinkLabel();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.cboTemplateName = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkSubmittal = new System.Windows.Forms.CheckBox();
            this.nudAgeingDays = new System.Windows.Forms.NumericUpDown();
            this.btnSelectTransmittalType = new System.Windows.Forms.Button();
            this.txtDistribution = new System.Windows.Forms.TextBox();
            this.chkClientDocNoMandatory = new System.Windows.Forms.CheckBox();
            this.lblDistribution = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblAgeingDays = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.chkConvertToPDF = new System.Windows.Forms.CheckBox();
            this.lblAcPointDes = new System.Windows.Forms.Label();
            this.chkLcsMandatory = new System.Windows.Forms.CheckBox();
            this.chkAutoAttachSpecter = new System.Windows.Forms.CheckBox();
            this.btnView = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboFormatCode = new System.Windows.Forms.ComboBox();
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpiryDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeingDays)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.nudExpiryDays);
            this.gbxDetails.Controls.Add(this.lblExpiryDays);
            this.gbxDetails.Controls.Add(this.chk_Recp_TranAck);
            this.gbxDetails.Controls.Add(this.chkSameIssuePurposeForAll);
            this.gbxDetails.Controls.Add(this.chkSameIssuePurposeForAllDocuments);
            this.gbxDetails.Controls.Add(this.chkAtoExpireTransDistLink);
            this.gbxDetails.Controls.Add(this.chkTransCoverSheetMandatory);
            this.gbxDetails.Controls.Add(this.chkSendMailAutomatically);
            this.gbxDetails.Controls.Add(this.chk_Restrict_Tran_Visibility_To_User);
            this.gbxDetails.Controls.Add(this.chkAssignTransmittalRecToWFStage);
            this.gbxDetails.Controls.Add(this.chkRefDocDetInCoversheet);
            this.gbxDetails.Controls.Add(this.chkLiveCommenting);
            this.gbxDetails.Controls.Add(this.chkOvrDistributionList);
            this.gbxDetails.Controls.Add(this.chkAllowMultiTransOnARevision);
            this.gbxDetails.Controls.Add(this.CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK);
            this.gbxDetails.Controls.Add(this.chkSendMailsInBcc);
            this.gbxDetails.Controls.Add(this.lnkMailConfig);
            this.gbxDetails.Controls.Add(this.cmbCategory);
            this.gbxDetails.Controls.Add(this.cboTemplateName);
            this.gbxDetails.Controls.Add(this.lblCategory);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.chkSubmittal);
            this.gbxDetails.Controls.Add(this.nudAgeingDays);
            this.gbxDetails.Controls.Add(this.btnSelectTransmittalType);
            this.gbxDetails.Controls.Add(this.txtDistribution);
            this.gbxDetails.Controls.Add(this.chkClientDocNoMandatory);
            this.gbxDetails.Controls.Add(this.lblDistribution);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.lblAgeingDays);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.txtDes);
            this.gbxDetails.Controls.Add(this.chkConvertToPDF);
            this.gbxDetails.Controls.Add(this.lblAcPointDes);
            this.gbxDetails.Controls.Add(this.chkLcsMandatory);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // nudExpiryDays
            // 
            resources.ApplyResources(this.nudExpiryDays, "nudExpiryDays");
            this.nudExpiryDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudExpiryDays.Name = "nudExpiryDays";
            // 
            // lblExpiryDays
            // 
            resources.ApplyResources(this.lblExpiryDays, "lblExpiryDays");
            this.lblExpiryDays.Name = "lblExpiryDays";
            // 
            // chk_Recp_TranAck
            // 
            resources.ApplyResources(this.chk_Recp_TranAck, "chk_Recp_TranAck");
            this.chk_Recp_TranAck.Name = "chk_Recp_TranAck";
            this.toolTip1.SetToolTip(this.chk_Recp_TranAck, resources.GetString("chk_Recp_TranAck.ToolTip"));
            this.chk_Recp_TranAck.UseVisualStyleBackColor = true;
            // 
            // chkSameIssuePurposeForAll
            // 
            resources.ApplyResources(this.chkSameIssuePurposeForAll, "chkSameIssuePurposeForAll");
            this.chkSameIssuePurposeForAll.Name = "chkSameIssuePurposeForAll";
            this.toolTip1.SetToolTip(this.chkSameIssuePurposeForAll, resources.GetString("chkSameIssuePurposeForAll.ToolTip"));
            this.chkSameIssuePurposeForAll.UseVisualStyleBackColor = true;
            // 
            // chkSameIssuePurposeForAllDocuments
            // 
            resources.ApplyResources(this.chkSameIssuePurposeForAllDocuments, "chkSameIssuePurposeForAllDocuments");
            this.chkSameIssuePurposeForAllDocuments.Name = "chkSameIssuePurposeForAllDocuments";
            this.toolTip1.SetToolTip(this.chkSameIssuePurposeForAllDocuments, resources.GetString("chkSameIssuePurposeForAllDocuments.ToolTip"));
            this.chkSameIssuePurposeForAllDocuments.UseVisualStyleBackColor = true;
            // 
            // chkAtoExpireTransDistLink
            // 
            resources.ApplyResources(this.chkAtoExpireTransDistLink, "chkAtoExpireTransDistLink");
            this.chkAtoExpireTransDistLink.Name = "chkAtoExpireTransDistLink";
            this.toolTip1.SetToolTip(this.chkAtoExpireTransDistLink, resources.GetString("chkAtoExpireTransDistLink.ToolTip"));
            this.chkAtoExpireTransDistLink.UseVisualStyleBackColor = true;
            this.chkAtoExpireTransDistLink.CheckedChanged += new System.EventHandler(this.chkAtoExpireTransDistLink_CheckedChanged);
            // 
            // chkTransCoverSheetMandatory
            // 
            resources.ApplyResources(this.chkTransCoverSheetMandatory, "chkTransCoverSheetMandatory");
            this.chkTransCoverSheetMandatory.Name = "chkTransCoverSheetMandatory";
            this.chkTransCoverSheetMandatory.UseVisualStyleBackColor = true;
            // 
            // chkSendMailAutomatically
            // 
            resources.ApplyResources(this.chkSendMailAutomatically, "chkSendMailAutomatically");
            this.chkSendMailAutomatically.Name = "chkSendMailAutomatically";
            this.chkSendMailAutomatically.UseVisualStyleBackColor = true;
            // 
            // chk_Restrict_Tran_Visibility_To_User
            // 
            resources.ApplyResources(this.chk_Restrict_Tran_Visibility_To_User, "chk_Restrict_Tran_Visibility_To_User");
            this.chk_Restrict_Tran_Visibility_To_User.Name = "chk_Restrict_Tran_Visibility_To_User";
            this.chk_Restrict_Tran_Visibility_To_User.UseVisualStyleBackColor = true;
            // 
            // chkAssignTransmittalRecToWFStage
            // 
            resources.ApplyResources(this.chkAssignTransmittalRecToWFStage, "chkAssignTransmittalRecToWFStage");
            this.chkAssignTransmittalRecToWFStage.Name = "chkAssignTransmittalRecToWFStage";
            this.chkAssignTransmittalRecToWFStage.UseVisualStyleBackColor = true;
            // 
            // chkRefDocDetInCoversheet
            // 
            resources.ApplyResources(this.chkRefDocDetInCoversheet, "chkRefDocDetInCoversheet");
            this.chkRefDocDetInCoversheet.Name = "chkRefDocDetInCoversheet";
            this.chkRefDocDetInCoversheet.UseVisualStyleBackColor = true;
            // 
            // chkLiveCommenting
            // 
            resources.ApplyResources(this.chkLiveCommenting, "chkLiveCommenting");
            this.chkLiveCommenting.Name = "chkLiveCommenting";
            this.chkLiveCommenting.UseVisualStyleBackColor = true;
            // 
            // chkOvrDistributionList
            // 
            resources.ApplyResources(this.chkOvrDistributionList, "chkOvrDistributionList");
            this.chkOvrDistributionList.Name = "chkOvrDistributionList";
            this.chkOvrDistributionList.UseVisualStyleBackColor = true;
            // 
            // chkAllowMultiTransOnARevision
            // 
            resources.ApplyResources(this.chkAllowMultiTransOnARevision, "chkAllowMultiTransOnARevision");
            this.chkAllowMultiTransOnARevision.Name = "chkAllowMultiTransOnARevision";
            this.chkAllowMultiTransOnARevision.UseVisualStyleBackColor = true;
            // 
            // CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK
            // 
            resources.ApplyResources(this.CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK, "CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK");
            this.CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.Name = "CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK";
            this.CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK.UseVisualStyleBackColor = true;
            // 
            // chkSendMailsInBcc
            // 
            resources.ApplyResources(this.chkSendMailsInBcc, "chkSendMailsInBcc");
            this.chkSendMailsInBcc.Name = "chkSendMailsInBcc";
            this.chkSendMailsInBcc.UseVisualStyleBackColor = true;
            // 
            // lnkMailConfig
            // 
            resources.ApplyResources(this.lnkMailConfig, "lnkMailConfig");
            this.lnkMailConfig.Name = "lnkMailConfig";
            this.lnkMailConfig.TabStop = true;
            this.lnkMailConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMailConfig_LinkClicked);
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Items.AddRange(new object[] {
            resources.GetString("cmbCategory.Items"),
            resources.GetString("cmbCategory.Items1"),
            resources.GetString("cmbCategory.Items2")});
            resources.ApplyResources(this.cmbCategory, "cmbCategory");
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // cboTemplateName
            // 
            this.cboTemplateName.FormattingEnabled = true;
            resources.ApplyResources(this.cboTemplateName, "cboTemplateName");
            this.cboTemplateName.Name = "cboTemplateName";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.Name = "lblCategory";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkSubmittal
            // 
            resources.ApplyResources(this.chkSubmittal, "chkSubmittal");
            this.chkSubmittal.Name = "chkSubmittal";
            this.chkSubmittal.UseVisualStyleBackColor = true;
            this.chkSubmittal.CheckStateChanged += new System.EventHandler(this.chkSubmittal_CheckStateChanged);
            // 
            // nudAgeingDays
            // 
            resources.ApplyResources(this.nudAgeingDays, "nudAgeingDays");
            this.nudAgeingDays.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudAgeingDays.Name = "nudAgeingDays";
            // 
            // btnSelectTransmittalType
            // 
            this.btnSelectTransmittalType.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnSelectTransmittalType, "btnSelectTransmittalType");
            this.btnSelectTransmittalType.Name = "btnSelectTransmittalType";
            this.btnSelectTransmittalType.Click += new System.EventHandler(this.btnSelectTransmittalType_Click);
            // 
            // txtDistribution
            // 
            resources.ApplyResources(this.txtDistribution, "txtDistribution");
            this.txtDistribution.Name = "txtDistribution";
            this.txtDistribution.ReadOnly = true;
            // 
            // chkClientDocNoMandatory
            // 
            resources.ApplyResources(this.chkClientDocNoMandatory, "chkClientDocNoMandatory");
            this.chkClientDocNoMandatory.Name = "chkClientDocNoMandatory";
            this.chkClientDocNoMandatory.UseVisualStyleBackColor = true;
            // 
            // lblDistribution
            // 
            resources.ApplyResources(this.lblDistribution, "lblDistribution");
            this.lblDistribution.Name = "lblDistribution";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // lblAgeingDays
            // 
            this.lblAgeingDays.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblAgeingDays, "lblAgeingDays");
            this.lblAgeingDays.Name = "lblAgeingDays";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtDes
            // 
            resources.ApplyResources(this.txtDes, "txtDes");
            this.txtDes.Name = "txtDes";
            // 
            // chkConvertToPDF
            // 
            resources.ApplyResources(this.chkConvertToPDF, "chkConvertToPDF");
            this.chkConvertToPDF.Name = "chkConvertToPDF";
            this.chkConvertToPDF.UseVisualStyleBackColor = true;
            // 
            // lblAcPointDes
            // 
            resources.ApplyResources(this.lblAcPointDes, "lblAcPointDes");
            this.lblAcPointDes.Name = "lblAcPointDes";
            // 
            // chkLcsMandatory
            // 
            resources.ApplyResources(this.chkLcsMandatory, "chkLcsMandatory");
            this.chkLcsMandatory.Name = "chkLcsMandatory";
            this.chkLcsMandatory.UseVisualStyleBackColor = true;
            // 
            // chkAutoAttachSpecter
            // 
            resources.ApplyResources(this.chkAutoAttachSpecter, "chkAutoAttachSpecter");
            this.chkAutoAttachSpecter.Name = "chkAutoAttachSpecter";
            this.chkAutoAttachSpecter.UseVisualStyleBackColor = true;
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboFormatCode
            // 
            this.cboFormatCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatCode.FormattingEnabled = true;
            resources.ApplyResources(this.cboFormatCode, "cboFormatCode");
            this.cboFormatCode.Name = "cboFormatCode";
            // 
            // txtTemplate
            // 
            resources.ApplyResources(this.txtTemplate, "txtTemplate");
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.ReadOnly = true;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btncancel
            // 
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTemplate);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.cboFormatCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.btnOpen);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkAutoAttachSpecter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmTransmittalTypeEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxDetails);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTransmittalTypeEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTransmittalTypeEntry_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpiryDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeingDays)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Attributes

        /// <summary>
        /// Shared helper used for data access, counters, dates, messages and error logging; it
        /// comes from the caller.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Add or Modify, chosen by the caller; read by btnOk_Click.
        /// </summary>
        private NumberGen.DBOperation dbOper;
        private DataRow[] oRow;
        /// <summary>
        /// True locks the code box during Load.
        /// </summary>
        private bool bChk;
        private System.ComponentModel.IContainer components = null;

        #endregion Attributes

        #region Properties

        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtDes;
        private System.Windows.Forms.Label lblAcPointDes;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboFormatCode;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboTemplateName;
        private CheckBox chkClientDocNoMandatory;
        private CheckBox chkConvertToPDF;
        private CheckBox chkAutoAttachSpecter;
        private CheckBox chkLcsMandatory;

        private Button btnSelectTransmittalType;
        private TextBox txtDistribution;
        private Label lblDistribution;
        private NumericUpDown nudAgeingDays;
        private Label lblAgeingDays;

        /// <summary>
        /// The last distribution list search result, kept so that a cancelled picker can restore
        /// it.
        /// </summary>
        private DataSet oDsSearch = null;

        private Panel panel1;
        private CheckBox chkSubmittal;

        /// <summary>
        /// Code of the type to edit; an empty string means a new type and no row is loaded.
        /// </summary>
        private string sTranstype = "";

        /// <summary>
        /// The caller's DataSet; its first table must have a TRANS_CODE column, which is used as
        /// the key.
        /// </summary>
        public DataSet oDs = new DataSet();
        /// <summary>
        /// Every mail template with its CATEGORY; the category handler filters it to enable
        /// lnkMailConfig.
        /// </summary>
        public DataSet oDsmailTemp = new DataSet();


        /// <summary>
        /// Document id of the attached template, parsed from txtTemplate.Tag by btnClear_Click and
        /// btnView_Click.
        /// </summary>
        public int iDocid = 0;


        private DataSet oDsTemplate = null;
        private int iFileId = 0;

        /// <summary>
        /// Error text shared by btnClear_Click, btnView_Click and RemoveFileID; the save methods
        /// use their own ref parameter.
        /// </summary>
        private string sErr = string.Empty;
        /// <summary>
        /// Two slots: Load puts the distribution lookup in slot 0 and a usage count in slot 1.
        /// RemoveFileID reuses slot 0.
        /// </summary>
        private string[] sSql = new string[2];
        /// <summary>
        /// Result code shared by the template-file actions and RemoveFileID.
        /// </summary>
        private int iRet = -1;
        /// <summary>
        /// Id of the loaded type; 0 for new types. Used to key the mail-template detail rows on
        /// update.
        /// </summary>
        private int iTransTypeID = 0;
        /// <summary>
        /// Status array passed to ExecuteSQL by RemoveFileID.
        /// </summary>
        private string[] sStatus = new string[1];
        private string stemplate = string.Empty;
        /// <summary>
        /// Created by each file or save action and released at its end.
        /// </summary>
        private DocumentTools oDocTools = null;

        /// <summary>
        /// Distribution list id written to DIST_LIST_ID; set by Load and by btnOk_Click from
        /// txtDistribution.Tag.
        /// </summary>
        private int iDistListId = 0;

        private ComboBox cmbCategory;
        private Label lblCategory;
        
        /// <summary>
        /// Public copy of the entered code, set by InsertData before the insert runs.
        /// </summary>
        public string iPointID = null;
        
        private int mailtemplateId = -1;
        /// <summary>
        /// Mail-template configuration from the dialog; only rows with MAIL_TMPL_ID &gt; 0 are
        /// saved. Replaced by an empty table on every category change.
        /// </summary>
        private DataTable oDtMailTemplate = new DataTable();
        private LinkLabel lnkMailConfig;
        private CheckBox chkSendMailsInBcc;
        private CheckBox chkAllowMultiTransOnARevision;
        private CheckBox chkOvrDistributionList;
        private DataTable oDtMailConfigDts = new DataTable();
        private CheckBox chkLiveCommenting;
        private CheckBox chkRefDocDetInCoversheet;
        private CheckBox chkAssignTransmittalRecToWFStage;
        private CheckBox chkSendMailAutomatically;
        private CheckBox chkTransCoverSheetMandatory;
        private CheckBox chkAtoExpireTransDistLink;
        private ToolTip toolTip1;
        private CheckBox chkSameIssuePurposeForAll;
        private CheckBox chkSameIssuePurposeForAllDocuments;
        private CheckBox chk_Recp_TranAck;
        private CheckBox CHK_ENABLE_OTP_AUTH_IN_TRANSMITTAL_DIST_LINK;
        /// <summary>
        /// Link expiry days from 0 to 999; saved only while auto-expire is checked.
        /// </summary>
        private NumericUpDown nudExpiryDays;
        private Label lblExpiryDays;

        // Multi Company Structure
        private CheckBox chk_Restrict_Tran_Visibility_To_User;

        #endregion Properties

    }
    #endregion Form Class
}
