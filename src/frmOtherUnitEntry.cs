/*
 * Edits one other-unit record, either adding a new one or updating an existing one, and saves it
 * through the "Master/ManageOrigin" web API and then direct SQL. The constructor takes the shared
 * tools object, the record's ID and code, the caller's data set and the mode. On load, FillValues
 * copies the cached row into the fields. The mail-settings link and the logo Browse/Remove buttons
 * only stage changes in fields: sMailSettingQuery, pbLogo1.Tag and txtLogo.Tag. OK calls
 * InsertOtherUnitMasters or UpdateOtherUnitMasters, which validate the input, post the record, run
 * the staged logo and mail SQL, and then write the result back into the caller's data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using NumberGenerator;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;
using Nucleus_GateWay;

namespace Masters
{
    public partial class frmOtherUnitEntry : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller; it supplies messages, the application name, SQL
        /// execution, the session token, relogin and error logging for every method here.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Set only by the constructor; btnOK_Click picks the insert or update path from it, and
        /// FormClosing offers to save pending mail settings only when it is Update.
        /// </summary>
        private NumberGenerator.NumberGen.DBOperation dbOper;  //This is to determine Insert/Update or View mode
        /// <summary>
        /// Primary-key value used to find the cached row. It is also the LOGO_OBJECT_CODE in update
        /// mode and the code passed to the mail dialog; when empty, Load fills nothing.
        /// </summary>
        private string sOtherUnit_Code = string.Empty;
        /// <summary>
        /// Sent as ORIGIN_ID on update and written back to the cached row; keeps -1 when the
        /// designer constructor is used.
        /// </summary>
        private int iOtherUnitID = -1;
        /// <summary>
        /// The caller's data set, shared by reference, so the rows added or updated here are
        /// visible to the caller; Rows.Find on table 0 needs that table to have a primary key on
        /// the code column.
        /// </summary>
        private DataSet oDsOtherUnit = new DataSet();
        /// <summary>
        /// Comparison target in Validate for fields that are empty after trimming.
        /// </summary>
        private string sEmptyString = string.Empty;
        /// <summary>
        /// Row being edited; FillValues and UpdateOtherUnitMasters set it through Find, and
        /// InsertOtherUnitMasters sets it to a new row.
        /// </summary>
        private DataRow oDrOU = null;
        /// <summary>
        /// First MAIL_CONFIG_DTLS row read in FillValues; it is handed to the mail dialog and
        /// replaced by the dialog's row when that dialog returns OK.
        /// </summary>
        private DataRow oDrMailConfig = null;
        /// <summary>
        /// SQL built by the mail dialog, with the placeholder "#O#R#I#G#I#N#" standing for the unit
        /// code; empty means no mail change is pending.
        /// </summary>
        private string sMailSettingQuery = string.Empty;
        /// <summary>
        /// Logo file name from the cached row, shown in txtLogo after FillValues.
        /// </summary>
        private string sFileName = string.Empty;

        /// <summary>
        /// Parameterless constructor; it leaves oTools null, so the event handlers that use it work
        /// only through the other constructor.
        /// </summary>
        public frmOtherUnitEntry()
        {
            //For Form Designer
            InitializeComponent();
        }

        /// <summary>
        /// Stores the mode, code, ID, data set and tools before Load runs, because
        /// frmOtherUnitEntry_Load reads sOtherUnit_Code and oDsOtherUnit.
        /// </summary>
        public frmOtherUnitEntry(ref Shared.Tools roTools, int iOtherUnit_ID, string srOU_code, ref DataSet oDsrOU, NumberGenerator.NumberGen.DBOperation eDBop)
        {
            InitializeComponent();
            dbOper = eDBop;
            sOtherUnit_Code = srOU_code;
            iOtherUnitID = iOtherUnit_ID;
            oDsOtherUnit = oDsrOU;
            oTools = roTools;

            // The code is the key for the cached row and the logo link, so it is locked while
            // updating.
            if (dbOper == NumberGenerator.NumberGen.DBOperation.Update)  //while updating
            {
                txtCode.ReadOnly = true;
            }

        }

        /// <summary>
        /// Closes without setting DialogResult, so FormClosing may still ask to save pending mail
        /// settings in update mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the save for the current mode; only a result of exactly 1 closes the form with
        /// DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            int iAns = -1;

            try
            {
                switch (dbOper)
                {
                    //*************************************************
                    //Add Mode - to insert new record into DB
                    //*************************************************
                    case NumberGenerator.NumberGen.DBOperation.Add:

                        // A negative result is rethrown with the error text that the save method
                        // set. When Validate rejected the input, that text is empty, so the catch
                        // below shows no second message.
                        iAns = InsertOtherUnitMasters(ref sErr);
                        if (iAns < 0) throw new Exception(sErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    //*************************************************
                    //Update Mode - Updates modified record in DB
                    //*************************************************
                    case NumberGenerator.NumberGen.DBOperation.Update:

                        iAns = UpdateOtherUnitMasters(ref sErr);
                        if (iAns < 0) throw new Exception(sErr);
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }

                // A save can return 0 when the service call worked but the cached row could not be
                // updated; in that case the success message has already appeared but the form
                // stays open.
                if (iAns == 1)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception exp)
            {
                // An empty message means the failing step has already informed the user, so only
                // the log entry is written.
                if (exp.Message.ToString() != "")
                {
                    MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                try
                {
                    // Logging is wrapped in its own try so that a logging failure does not escape
                    // the click handler.
                    oTools.ErrorLog(exp.ToString(), exp.Message, "btnOK_Click",this.Name, "Masters");
                }
                catch   
                {
                    // ignored
                }
            }
        }


        /// <summary>
        /// Fills the fields for an existing code, applies UI customisation, then initialises the
        /// custom extension manager for this form.
        /// </summary>
        private void frmOtherUnitEntry_Load(object sender, EventArgs e)
        {
            int iRetFill = -1;
            string sErr = string.Empty;

            try
            {
                // Add mode passes an empty code, so nothing is looked up.
                if (sOtherUnit_Code.ToString() != "")
                {
                    iRetFill = FillValues(sOtherUnit_Code, ref sErr);
                    // FillValues returns -1 with an empty message when the code is not in the
                    // cached table; that case is only logged, because of the empty-message check
                    // below.
                    if (iRetFill != 1) throw new Exception(sErr);
                }

                // Runs after FillValues, so the customisation applies to the form with its values
                // already loaded.
                Localise();

                // CustomWEI.Start

                Shared.CWEIManager oCWEIManager = null;
                object oParent = null;

                // The manager receives the tools and this form as the parent. A return value other
                // than 1 is not acted on, and the load completes as normal.
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oParent = this;
                var sErrMsg = string.Empty;

                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref  oParent, ref sErrMsg) != 1)
                {
                }

                // CustomWEI.End


            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "frmOtherUnitEntry_Load",this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                if (exp.Message.ToString() != "")
                {
                    MessageBox.Show(exp.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Returns 1 when the code and name are present and any email matches the pattern;
        /// otherwise it shows its own message and returns -1, which the save methods pass back as
        /// failure.
        /// </summary>
        private int Validate()
        {
            int iAns = -1;
            try
            {
                // The trimmed text goes through CompileSQL before the empty comparison, so a field
                // of only spaces counts as missing.
                if (oTools.CompileSQL(txtCode.Text.Trim()).Equals(sEmptyString))
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_950"), 1100449, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iAns;
                }
                if (oTools.CompileSQL(txtName.Text.Trim()).Equals(sEmptyString))
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_951"), 1100451, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Focus();
                    return iAns;
                }
                // Email is optional; the pattern is checked only when the field has text.
                if (!oTools.CompileSQL(txtEmail.Text.Trim()).Equals(sEmptyString))
                {
                    System.Text.RegularExpressions.Regex reMatcher = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    System.Text.RegularExpressions.Match mMatcher = reMatcher.Match(txtEmail.Text);
                    if (!mMatcher.Success && !mMatcher.Value.Equals(txtEmail.Text))
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1846"), 1100453, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtEmail.Focus();
                        return iAns;
                    }
                }

                iAns = 1;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "Validate",this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
            }
            return iAns;
        }

        /// <summary>
        /// Saves edits to an existing unit: it validates, reads a newly chosen logo, posts the
        /// record with OPERATION_ID 1, runs the logo and mail SQL, and refreshes the cached row. It
        /// returns 1 on success, -1 on a validation, service or SQL failure, and 0 when only the
        /// cache update fails.
        /// </summary>
        private int UpdateOtherUnitMasters(ref string srErrUpdate)
        {
            // Slots 1 to 3 receive the logo and mail statements only when they are needed; slot 0
            // is not set here.
            string[] sQuery = new string[4];
            string[] sOutPut = new string[4];
            //This is to get Sysdate.(Database date)
            string[] sNone = new string[1];
            string sErrUpdate = string.Empty;
            string dt = string.Empty;
            string errDate = string.Empty;
            int iRetVal = 0;
            int iExitVal = -1;
            int iLogoId = -1;
            int iLogoLinkId = -1;
            byte[] buffer = null;
            string base64String = string.Empty;
            Nucleus_GateWay.cWebAPI oController = new Nucleus_GateWay.cWebAPI(ref oTools);     //API

            try
            {
                iRetVal = oTools.GetDate(ref dt, ref errDate);
            }
            catch (Exception exp)
            {
                srErrUpdate = sErrUpdate;
                iExitVal = iRetVal;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return iExitVal;
            }

            // Validate shows its own message; srErrUpdate stays empty, so btnOK_Click adds
            // nothing.
            if (Validate() == -1)  //Field validation for mandatory fields
            {
                return iExitVal;
            }

            // After Browse, pbLogo1.Tag is "" and txtLogo holds a file name, so the chosen file is
            // read into base64String. After Remove, the text is empty and nothing is read.
            if (pbLogo1.Tag == "" && txtLogo.Text.ToString().Trim() != "")
                if (ImageToBinary(ref buffer, ref base64String, ref sErrUpdate) == -1) return iExitVal;

            try
            {

                MasterDataRequest CreateOrUpdateOrigin = new MasterDataRequest();
                MasterDataResponse oOutputObj = new MasterDataResponse();
                string strZoneId = string.Empty;
                string strZoneName = string.Empty;
                OriginMasterRequest requestedData = new OriginMasterRequest();
                OriginMaster oOrigin = new OriginMaster();
                ProcessResponse oResponse = new ProcessResponse();
                // The OriginMaster here matches the insert path except for ORIGIN_ID and
                // OPERATION_ID, which is 1 here and 0 in InsertOtherUnitMasters.
                oOrigin.PROCESS_ID = 1;
                oOrigin.ADDRESS1 = txtAddress1.Text.Trim();
                oOrigin.ADDRESS2 = txtAddress2.Text.Trim();
                oOrigin.ADDRESS3 = txtAddress3.Text.Trim();
                oOrigin.CITY = txtCity.Text.Trim();
                oOrigin.EMAIL = txtEmail.Text.Trim();
                oOrigin.FAX = txtFax.Text.Trim();
                oOrigin.ORIGIN_ID = iOtherUnitID;
                // An empty box sends 48. Other text goes to Convert.ToInt64, so twenty nines would
                // overflow long and throw; the catch below then returns -1.
                if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                    oOrigin.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                else
                    oOrigin.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                oOrigin.OPERATION_ID = 1;
                oOrigin.ORIGIN_CODE = txtCode.Text.Trim();
                oOrigin.ORIGIN_NAME = txtName.Text.Trim();
                oOrigin.ORIGIN_TYPE = Convert.ToInt32(2);// other unit =2
                oOrigin.PHONE = txtPhone.Text.Trim();

                requestedData.originMaster = new List<OriginMaster>();
                requestedData.originMaster.Add(oOrigin);
                requestedData.Token = oTools.sToken;
                oResponse = oController.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", requestedData);
                // An empty token in the response is treated as an expired session: Relogin is
                // called and the same request is sent once more with the new token. If relogin
                // fails, the first response is kept.
                if (oResponse != null && oResponse.Token.ToString().Length == 0)
                {
                    string errMsg = string.Empty;
                    if (oTools.Relogin(ref errMsg) == 1)
                    {
                        requestedData.Token = oTools.sToken;
                        oResponse = oController.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", requestedData);
                    }
                }
                // The status of the first process detail decides success, and only then does any
                // local SQL run.
                if (oResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    if (base64String.Length > 0)
                    {
                        // Both counters are taken before the SQL is built; if either fails, the
                        // ApplicationException is caught below and the method returns -1.
                        if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoId, ref sErrUpdate) < 1) throw new ApplicationException(sErrUpdate);
                        if (oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkId, ref sErrUpdate) < 1) throw new ApplicationException(sErrUpdate);
                        sQuery[1] = "INSERT INTO LOGO_IMAGE_MSTR (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoId + ", N'" + base64String + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";
                        // Inserts a link for this code when none exists, or else points the
                        // existing link at the new logo row; the new link ID is used only on the
                        // insert branch.
                        sQuery[2] = "IF NOT EXISTS (SELECT 1 FROM LOGO_OBJECT_LINK WHERE LOGO_LINK_TYPE='OU'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sOtherUnit_Code.Trim())
                           + @"')
                               BEGIN INSERT INTO LOGO_OBJECT_LINK (LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkId + @",'OU', N'" + oTools.CompileSQL(sOtherUnit_Code.Trim()) + "'," + iLogoId + ") \r\n" +
                               @"                               END ELSE BEGIN UPDATE LOGO_OBJECT_LINK SET LOGO_ID=" + iLogoId + @" WHERE LOGO_LINK_TYPE='OU'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sOtherUnit_Code.ToString()) + "' END";
                    }
                    else
                        if (pbLogo1.Tag != null && pbLogo1.Tag.ToString() == "" && txtLogo.Text.ToString().Trim() == "")
                    {
                        // This branch is reached after Remove (Tag "" and no file name). Only the
                        // link row is deleted, and LOGO_IMAGE_MSTR is left as it is.
                        sQuery[1] = "DELETE FROM LOGO_OBJECT_LINK WHERE LOGO_LINK_TYPE = 'OU' AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sOtherUnit_Code).Trim() + "'";
                    }

                    if (sMailSettingQuery.Length > 0)
                    {
                        // The placeholder is replaced with the trimmed, CompileSQL-processed code
                        // so the mail statement targets this unit.
                        sQuery[3] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                    }

                    // All the filled slots go to ExecuteSQL in one call; -1 returns the error text
                    // to btnOK_Click.
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sQuery, ref sOutPut, ref sErrUpdate);

                    if (iRetVal == -1)
                    {
                        srErrUpdate = sErrUpdate;
                        iExitVal = iRetVal;
                        return iExitVal;
                    }
                    // Storing the new base64 in the Tag lets the cache update below copy it into
                    // LOGO_BINARY.
                    if (base64String.Length > 0)
                        pbLogo1.Tag = base64String;
                }
                else if (oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0)
                {
                    List<Nucleus_GateWay.Utilities.ProcessDetail> erroroccured = oResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();

                    // The first error message from the service is put into the output error and
                    // thrown; the catch keeps it and returns -1, so btnOK_Click shows it. Without
                    // a message, -1 is returned with empty text.
                    if (oResponse.ProcessDetails[0].ErrorDetails != null && oResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErrUpdate = oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        srErrUpdate = sErrUpdate;
                        throw new Exception(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                    return iExitVal;
                }


            }
            catch (Exception exp)
            {
                iExitVal = -1;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch   
                {
                    // ignored
                }
                return iExitVal;
            }
            //Updates the cached row.
            try
            {
                // The service and SQL have already succeeded here, so a failure while refreshing
                // the cache returns 0 rather than -1.
                oDrOU = oDsOtherUnit.Tables[0].Rows.Find(sOtherUnit_Code);
                oDrOU["ORIGIN_ID"] = iOtherUnitID;
                oDrOU["OTHER_UNIT_NAME"] = txtName.Text.Trim();
                oDrOU["ADDR1"] = txtAddress1.Text.Trim();
                oDrOU["ADDR2"] = txtAddress2.Text.Trim();
                oDrOU["ADDR3"] = txtAddress3.Text.Trim();
                oDrOU["CITY"] = txtCity.Text.Trim();
                oDrOU["PHONE"] = txtPhone.Text.Trim();
                oDrOU["FAX"] = txtFax.Text.Trim();
                oDrOU["EMAIL"] = txtEmail.Text.Trim();
                // The cached value is the one sent to the service: 48 for an empty box (any other
                // text that was sent parses here).
                var Result = 0L;
                if (!long.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out Result))
                    Result = 48;
                oDrOU["MAXIMUM_ALLOWED_FILE_SIZE"] = Result;
                // Tag is null when the row had no logo and none was chosen, which leaves
                // LOGO_BINARY as it was; after Remove, Tag is "" and the cached binary is cleared.
                if (pbLogo1.Tag != null)
                    oDrOU["LOGO_BINARY"] = pbLogo1.Tag.ToString();
                oDrOU["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                // Commits the edited values so the caller's data set holds no pending changes for
                // this row.
                oDsOtherUnit.AcceptChanges();
            }
            catch (Exception exp)
            {
                srErrUpdate = sErrUpdate;
                iExitVal = 0;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return iExitVal;
            }
            iExitVal = 1;
            return iExitVal;
        }

        /// <summary>
        /// Reads the whole file whose path Browse stored in txtLogo.Tag and returns both the bytes
        /// and their base64 text; a 3,000-byte file gives 4,000 characters. It returns 1 on
        /// success, or -1 with the exception message.
        /// </summary>
        public int ImageToBinary(ref byte[] buffer, ref string base64String, ref string ErrorOnFailure)
        {
            int iRetVal = -1;
            try
            {
                FileInfo fInfo = new FileInfo(txtLogo.Tag.ToString());
                long numBytes = fInfo.Length;
                FileStream fStream = new FileStream(txtLogo.Tag.ToString(), FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fStream);
                buffer = br.ReadBytes((Int32)numBytes);
                base64String = System.Convert.ToBase64String(buffer);
                iRetVal = 1;
            }
            catch (Exception exp)
            {
                ErrorOnFailure = exp.Message.ToString();
                iRetVal = -1;
            }
            return iRetVal;
        }

        /// <summary>
        /// Adds a new unit: it validates, reads any chosen logo, posts with OPERATION_ID 0, runs
        /// the logo and mail SQL, and appends a row to the cached table. It returns 1 on success
        /// and -1 on any failure, including the cache step.
        /// </summary>
        private int InsertOtherUnitMasters(ref string srErrIns)
        {
            int iReturn = -1;
            string[] sQuery = new string[4]; // Array Created to hold QueryStrings
            string[] sOutPut = new string[4]; // Array Out put field to be used in ExecuteSQL

            string sErrIns = string.Empty;
            string dt = string.Empty;
            string errDate = string.Empty;  //To hold date retrieval error status if any
            int iRetVal = 0, iExitVal = -1;
            Nucleus_GateWay.cWebAPI oController = new Nucleus_GateWay.cWebAPI(ref oTools);     //API
            byte[] buffer = null;     //This holds the Logo Image in bytes

            int iLogoId = -1;
            int iLogoLinkId = -1;
            string base64String = string.Empty;

            try
            {
                iRetVal = oTools.GetDate(ref dt, ref errDate);
                // A date failure is rethrown so that it is logged; the negative GetDate result
                // becomes the return value.
                if (iRetVal < 0) throw new Exception(errDate);
            }
            catch (Exception exp)
            {
                srErrIns = sErrIns;
                iExitVal = iRetVal;

                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return iExitVal;
            }


            if (Validate() == -1)  //Field validation for mandatory fields
            {
                return iExitVal;
            }
            // Same logo check as in UpdateOtherUnitMasters: only a freshly browsed file is read.
            if (pbLogo1.Tag == "" && txtLogo.Text.ToString().Trim() != "")
                if (ImageToBinary(ref buffer, ref base64String, ref sErrIns) == -1) return iExitVal;

            try
            {

                string strZoneId = string.Empty;
                string strZoneName = string.Empty;
                OriginMasterRequest requestedData = new OriginMasterRequest();
                OriginMaster oOrigin = new OriginMaster();
                ProcessResponse oResponse = new ProcessResponse();
                oOrigin.PROCESS_ID = 1;
                oOrigin.ADDRESS1 = txtAddress1.Text.Trim();
                oOrigin.ADDRESS2 = txtAddress2.Text.Trim();
                oOrigin.ADDRESS3 = txtAddress3.Text.Trim();
                oOrigin.CITY = txtCity.Text.Trim();
                oOrigin.EMAIL = txtEmail.Text.Trim();
                oOrigin.FAX = txtFax.Text.Trim();
                if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                    oOrigin.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                else
                    oOrigin.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                oOrigin.OPERATION_ID = 0;
                oOrigin.ORIGIN_CODE = txtCode.Text.Trim();
                oOrigin.ORIGIN_NAME = txtName.Text.Trim();
                oOrigin.ORIGIN_TYPE = Convert.ToInt32(2);// other unit =2
                oOrigin.PHONE = txtPhone.Text.Trim();

                requestedData.originMaster = new List<OriginMaster>();
                requestedData.originMaster.Add(oOrigin);
                requestedData.Token = oTools.sToken;
                oResponse = oController.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", requestedData);
                if (oResponse != null && oResponse.Token.ToString().Length == 0)
                {
                    string errMsg = string.Empty;
                    if (oTools.Relogin(ref errMsg) == 1)
                    {
                        requestedData.Token = oTools.sToken;
                        oResponse = oController.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", requestedData);
                    }
                }
                if (oResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    // The service's new object ID becomes ORIGIN_ID of the cached row; without
                    // ObjectInfo it stays -1.
                    if (oResponse.ObjectInfo != null)
                        iReturn = oResponse.ObjectInfo[0].ObjectId;

                    if (base64String.Length > 0)
                    {
                        if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoId, ref sErrIns) < 1) throw new ApplicationException(sErrIns);
                        if (oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkId, ref sErrIns) < 1) throw new ApplicationException(sErrIns);
                        sQuery[1] = "INSERT INTO LOGO_IMAGE_MSTR (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoId + ", N'" + base64String + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";
                        // A new unit has no existing link, so the link is inserted directly, keyed
                        // by the entered code.
                        sQuery[2] = "INSERT INTO LOGO_OBJECT_LINK (LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkId + @",'OU', N'" + oTools.CompileSQL(txtCode.Text).Trim() + "'," + iLogoId + ") ";

                    }

                    if (sMailSettingQuery.Length > 0)
                    {
                        sQuery[3] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                    }

                    // Runs the logo and mail statements in one call; -1 passes the error text
                    // back.
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sQuery, ref sOutPut, ref sErrIns);

                    if (iRetVal == -1)
                    {
                        srErrIns = sErrIns;
                        iExitVal = iRetVal;
                        return iExitVal;
                    }
                }
                else if (oResponse != null && oResponse.ProcessDetails != null && oResponse.ProcessDetails.Count > 0)
                {
                    List<Nucleus_GateWay.Utilities.ProcessDetail> erroroccured = oResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();

                    // The service's first error message is thrown and then copied into srErrIns by
                    // the catch, so btnOK_Click shows it.
                    if (oResponse.ProcessDetails[0].ErrorDetails != null && oResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErrIns = oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        srErrIns = sErrIns;
                        throw new Exception(oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                    return iExitVal;
                }

            }
            catch (Exception exp)
            {
                iExitVal = -1;
                // Unlike the update path, the exception text is returned so btnOK_Click can
                // display it.
                srErrIns = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "InsertToDataBase",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return iExitVal;
            }

            //Adds the new record to the cached data set
            try
            {
                // With no data set or no table, the cache step is skipped and the method still
                // returns 1.
                if (oDsOtherUnit != null)
                {
                    if (oDsOtherUnit.Tables.Count > 0)
                    {
                        oDrOU = oDsOtherUnit.Tables[0].NewRow();
                        oDrOU["ORIGIN_ID"] = iReturn;
                        oDrOU["OTHER_UNIT_CODE"] = txtCode.Text.Trim();
                        oDrOU["OTHER_UNIT_NAME"] = txtName.Text.Trim();
                        oDrOU["ADDR1"] = txtAddress1.Text.Trim();
                        oDrOU["ADDR2"] = txtAddress2.Text.Trim();
                        oDrOU["ADDR3"] = txtAddress3.Text.Trim();
                        oDrOU["CITY"] = txtCity.Text.Trim();
                        oDrOU["PHONE"] = txtPhone.Text.Trim();
                        oDrOU["FAX"] = txtFax.Text.Trim();
                        oDrOU["EMAIL"] = txtEmail.Text.Trim();
                        oDrOU["LOGO_BINARY"] = base64String;
                        oDrOU["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                        var Result = 0L;
                        if (!long.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out Result))
                            Result = 48;
                        oDrOU["MAXIMUM_ALLOWED_FILE_SIZE"] = Result;
                        // If the code already exists as a key in table 0, Add throws and the
                        // method returns -1, even though the service and SQL steps have run.
                        oDsOtherUnit.Tables[0].Rows.Add(oDrOU);
                        oDsOtherUnit.Tables[0].AcceptChanges();
                    }
                }
            }
            catch (Exception exp)
            {
                srErrIns = exp.Message.ToString();
                iExitVal = -1;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "InsertToDataBase",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return iExitVal;
            }

            iExitVal = 1;
            return iExitVal;

        }

        /// <summary>
        /// Loads the cached row for the code into the fields, reads that unit's mail configuration
        /// row, and shows the stored logo. It returns 1 when the row is found and -1 when it is not
        /// found or an error occurs.
        /// </summary>
        private int FillValues(string srOtherUnitCode, ref string srErr)
        {
            int iReturn = -1;
            byte[] imageBytes = null;
            string imageString = string.Empty;

            try
            {
                if (oDsOtherUnit != null)
                {
                    if (oDsOtherUnit.Tables.Count > 0)
                    {
                        oDrOU = oDsOtherUnit.Tables[0].Rows.Find(srOtherUnitCode);
                        if (oDrOU != null)
                        {
                            txtCode.Text = oDrOU["OTHER_UNIT_CODE"].ToString();
                            txtName.Text = oDrOU["OTHER_UNIT_NAME"].ToString();
                            txtPhone.Text = oDrOU["PHONE"].ToString();
                            txtFax.Text = oDrOU["FAX"].ToString();
                            txtEmail.Text = oDrOU["EMAIL"].ToString();
                            txtAddress1.Text = oDrOU["ADDR1"].ToString();
                            txtAddress2.Text = oDrOU["ADDR2"].ToString();
                            txtAddress3.Text = oDrOU["ADDR3"].ToString();
                            txtCity.Text = oDrOU["CITY"].ToString();
                            txtMaxAllowedfilesize.Text = oDrOU["MAXIMUM_ALLOWED_FILE_SIZE"].ToString();
                            // A stored logo is kept as base64 text and decoded further down.
                            if ((oDrOU["LOGO_BINARY"] != ""))
                                imageString = oDrOU["LOGO_BINARY"].ToString();
                            if ((oDrOU["LOGO_NAME"].ToString() != ""))
                                sFileName = oDrOU["LOGO_NAME"].ToString();

                            //Query for getting the mail setting details from database
                            DataSet oDsMailDetails = new DataSet();
                            string[] sQuery1 = new string[1];
                            string sError = string.Empty;
                            // Mail settings are looked up by origin type 2 and the entered code.
                            sQuery1[0] = "*, SELECT ORIGIN_TYPE, ORIGIN_CODE, SMTP_SERVER_NAME, SMTP_PORT, SMTP_SENDER_ID, EMAIL_PASSWORD, IS_SMTP_AUTH_ENABLED, MAIL_FETCH_SERVER_NAME, MAIL_SERVER_TYPE, MAIL_FETCH_PORT, SSL_MODE, USER_AUTH_REQUIRED  FROM MAIL_CONFIG_DTLS WHERE  ORIGIN_TYPE=" + 2 + " AND ORIGIN_CODE = N'" + oTools.CompileSQL(txtCode.Text) + "'";

                            // This GetData result is replaced by 1 below once the row is filled,
                            // so a failed mail lookup does not fail the load.
                            iReturn = oTools.GetData(oTools.Native, sQuery1, ref oDsMailDetails, ref sError);
                            // Only the first row is kept; when there is none, oDrMailConfig stays
                            // null for the mail dialog.
                            if (oDsMailDetails != null && oDsMailDetails.Tables.Count > 0)
                            {
                                if (oDsMailDetails.Tables[0].Rows.Count > 0)
                                {
                                    oDrMailConfig = oDsMailDetails.Tables[0].Rows[0];
                                }
                            }

                            //Code for converting base64 string back to byte[] to show in the picturebox
                            if (imageString.Length > 0)
                            {
                                // Decodes the stored base64 for display. Setting Tag to that text,
                                // rather than "", stops the save paths from reading txtLogo.Tag as
                                // a file.
                                imageBytes = Convert.FromBase64String(imageString);
                                MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
                                ms.Write(imageBytes, 0, imageBytes.Length);
                                pbLogo1.Image = Image.FromStream(ms, true);
                                pbLogo1.Tag = imageString;
                            }

                            // Tag receives the file name so that both Tags are set consistently; a
                            // later Browse replaces it with a full path.
                            txtLogo.Text = sFileName;
                            txtLogo.Tag = sFileName;
                            iReturn = 1;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                srErr = exp.Message.ToString();
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "FillValues",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
                return -1;
            }

            return iReturn;
        }

        /// <summary>
        /// Applies per-assembly UI customisation to this form; any failure or result other than 1
        /// leaves the designer layout in place.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi GuiApi = new Shared.CGuiApi();
            Form frm = null;
            string sErr = string.Empty;
            int iRet;

            try
            {
                frm = this;
                iRet = GuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frm, ref sErr);

                if (iRet != 1) return;

            }
            catch (Exception exp)
            {
            }

        }

        /// <summary>
        /// Opens the mail dialog for type 2 and this code, seeded with the current config row. On
        /// OK it keeps the generated SQL and row; that SQL runs only when the record is saved, or
        /// at close in update mode.
        /// </summary>
        private void lnkMailServerDtls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmMailConfigurationDetails oFrmMailConfiguration = new frmMailConfigurationDetails(ref oTools, 2, sOtherUnit_Code);
                oFrmMailConfiguration.oDrMailConfig = oDrMailConfig;
                oFrmMailConfiguration.ShowDialog();

                if (oFrmMailConfiguration.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    sMailSettingQuery = oFrmMailConfiguration.sQuery;
                    oDrMailConfig = oFrmMailConfiguration.oDrMailConfig;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                }
                catch   
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// When the form closes without a successful save while mail settings are pending, update
        /// mode asks whether to save them and, on Yes, runs only that statement with the code
        /// filled in. In add mode the pending settings are dropped.
        /// </summary>
        private void frmOtherUnitEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (((DialogResult != System.Windows.Forms.DialogResult.OK)) && sMailSettingQuery.Trim().Length > 0)
                {
                    if (dbOper == NumberGenerator.NumberGen.DBOperation.Update)
                    {
                        if (MessageBox.Show("Do you want to save mail settings details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string[] sSettingsQuery = new string[1];
                            string[] sCmdStrings = new string[1];
                            string sErr = string.Empty;
                            sSettingsQuery[0] = sMailSettingQuery;
                            sSettingsQuery[0] = sSettingsQuery[0].Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());

                            oTools.ExecuteSQL(oTools.Native, sSettingsQuery, ref sCmdStrings, ref sErr);

                        }
                    }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                }
                catch   
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Previews the chosen image. It marks pbLogo1.Tag "" so the save reads the file, keeps the
        /// full path in txtLogo.Tag for ImageToBinary, and shows only the file name; cancelling the
        /// dialog changes nothing.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string sImageName = string.Empty;

            try
            {

                OpenFileDialog choofdlog = new OpenFileDialog();
                choofdlog.RestoreDirectory = true;
                choofdlog.CheckFileExists = true;
                choofdlog.CheckPathExists = true;
                choofdlog.Multiselect = false;
                choofdlog.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp";

                if (choofdlog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

                sImageName = choofdlog.FileName;
                choofdlog.Dispose();
                pbLogo1.ImageLocation = sImageName;
                pbLogo1.Tag = "";
                txtLogo.Tag = sImageName;
                txtLogo.Text = Path.GetFileName(sImageName.ToString());
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "BrowseLogo",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
            }
        }

        /// <summary>
        /// Accepts only digit characters and backspace (code 8); any other key press is discarded
        /// by setting Handled.
        /// </summary>
        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    e.Handled = true;
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, System.Reflection.MethodBase.GetCurrentMethod().Name,  this.Name, GetType().Namespace);
                }
                catch   
                {
                // ignored
                }
            }
        }

        /// <summary>
        /// Same filter as the phone field: digits and backspace only.
        /// </summary>
        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                    e.Handled = true;
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, System.Reflection.MethodBase.GetCurrentMethod().Name,  this.Name, GetType().Namespace);
                }
                catch   
                {
                // ignored
                }
            }
        }

        /// <summary>
        /// Clears the preview and both logo fields; with Tag "" and no file name, an update deletes
        /// the logo link and an insert saves no logo.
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "RemoveLogoFile",  this.Name, "Masters");
                }
                catch   
                {
                // ignored
                }
            }
        }

        /// <summary>
        /// Unlike the phone and fax filters, this one lets every control character through, not
        /// only backspace.
        /// </summary>
        private void txtMaxAllowedfilesize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) &&       // allow control characters (backspace, delete, etc.)
                // allow digits 0-9
                !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;                   // otherwise ignore
            }
        }

    }
}
