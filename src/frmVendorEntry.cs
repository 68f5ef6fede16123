/*
 * Provides a Windows Forms dialog that creates or edits one vendor record and its logo, default
 * user, specialisation and location links, and mail settings. The overloaded constructor stores
 * the shared tools object, the origin id, the vendor code, the caller's cached DataSet and the
 * operation. Load fills the controls from the cached row and from database queries. OK calls
 * InsertToDataBase or UpdateDataBase, which validate, encode any newly chosen logo, post the
 * record to the "Master/ManageOrigin" web call, run logo and mail SQL, and then copy the values
 * back into the cached DataSet. Child dialogs return their choices through the fields
 * oDsSpecialisation, oDsLocation and sMailSettingQuery, which are read only when saving.
 */
#region InBuilt NameSpaces    
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;
#endregion

#region User Defined NameSpace
using Shared;
using WMsg;
using static NumberGenerator.NumberGen;
using System.Drawing;
using System.Collections.Generic;
using Nucleus_GateWay;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;
using System.Linq;
#endregion

namespace Masters
{
    /// <summary>
    /// Summary description for frmVendorEntry.
    /// </summary>
    public class frmVendorEntry : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated fields

        /// <summary>
        /// Vendor code passed in by the caller. An empty value puts Load into new-record mode. In
        /// edit mode it is the key for Rows.Find and for the logo link and mail-setting SQL.
        /// </summary>
        string sVendor_Code = string.Empty;
        /// <summary>
        /// Set to the entered code only after a successful insert, so the caller can read which
        /// record was added once the dialog closes with OK.
        /// </summary>
        public string keyFieldValue = string.Empty;
        Tools oTools;
        /// <summary>
        /// Chooses the insert or update path in btnOK_Click, makes the code box read-only in edit
        /// mode, and decides whether FormClosing offers to save pending mail settings.
        /// </summary>
        DBOperation dbOper;
        /// <summary>
        /// The caller's own DataSet, not a copy. Its first table must have a primary key on the
        /// vendor code, because Rows.Find(code) is used both to read and to update the cached row.
        /// </summary>
        DataSet oDsVendor = new DataSet();
        /// <summary>
        /// Value that Validate compares the SQL-prepared code, name and email texts against to
        /// detect blank input.
        /// </summary>
        string sEmptyString = string.Empty;

        /// <summary>
        /// Cached vendor row: found in FillValues and UpdateDataBase, created in InsertToDataBase.
        /// </summary>
        DataRow oDrVE = null;
        /// <summary>
        /// Origin id from the caller, -1 until one is given. It filters the user, default-user and
        /// link queries and is sent as ORIGIN_ID on update.
        /// </summary>
        int iVendorId = -1;
        /// <summary>
        /// Specialisation rows with a ROW_STATUS column. On save, 'A' rows become add operations,
        /// and in edit mode 'D' rows become delete operations.
        /// </summary>
        DataSet oDsSpecialisation = new DataSet();
        /// <summary>
        /// Location rows handled the same way as oDsSpecialisation, keyed by LOCATION_ID.
        /// </summary>
        DataSet oDsLocation = new DataSet();
        /// <summary>
        /// Current MAIL_CONFIG_DTLS row, or null when none exists. It is handed to the mail dialog
        /// and replaced by that dialog's row when it returns OK.
        /// </summary>
        DataRow oDrMailConfig = null;
        /// <summary>
        /// Table 0 holds the selectable users with a blank first row, and table 1 holds the
        /// origin's stored default user id.
        /// </summary>
        DataSet oDsUserGroups = new DataSet();
        /// <summary>
        /// SQL text returned by the mail dialog. It contains the placeholder "#O#R#I#G#I#N#", which
        /// is replaced with the vendor code just before execution. An empty value means no mail
        /// change is pending.
        /// </summary>
        string sMailSettingQuery = string.Empty;
        /// <summary>
        /// Stored logo file name read from the cached row and shown in txtLogo.
        /// </summary>
        string sFileName = string.Empty;
        #endregion
        #region OnOpen Constructor
        /// <summary>
        /// Designer constructor. It only builds the controls, so every field keeps its initial
        /// value and sVendor_Code stays empty.
        /// </summary>
        public frmVendorEntry()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion
        #region OnNew/Edit Constructor
        /// <summary>
        /// Constructor overloaded for new and Edit calls
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="iOriginId"></param>
        /// <param name="srV_code"></param>
        /// <param name="oDsrV"></param>
        /// <param name="eDBop"></param>
        public frmVendorEntry(ref Tools roTools, int iOriginId, string srV_code, ref DataSet oDsrV, DBOperation eDBop)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Stored first because Load, the user query and the link queries all filter on this
            // id.
            iVendorId = iOriginId;
            dbOper = eDBop;
            sVendor_Code = srV_code;
            // Keeps a reference to the caller's DataSet, so rows added or changed after a save are
            // visible to the caller without any copy-back step.
            oDsVendor = oDsrV;

            oTools = roTools;

            // if its an edit mode, code will be readonly
            if (dbOper == DBOperation.dbEdit)
            {
                // The code is the key used to find the cached row and the logo link in edit mode,
                // so it cannot change there.
                txtCode.ReadOnly = true;
            }

        }
        #endregion
        /// <summary>
        /// This function does the process for ok button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //SCR#2403 commit the record to database
        private void btnOK_Click(Object sender, System.EventArgs e)
        {
            // Filled by the insert or update routine and used as the exception message when that
            // routine fails.
            string sErr = string.Empty;
            int iRes = -1;
            try
            {
                // Any operation other than new or edit leaves iRes at -1, so nothing is saved and
                // the dialog stays open.
                switch (dbOper)
                {
                    case DBOperation.dbNew:
                        // A negative result is turned into an exception so that one catch block
                        // handles showing the message and logging. When Validate rejected the
                        // input, sErr is empty, so no second message appears.
                        iRes = InsertToDataBase(ref sErr);
                        if (iRes < 0) throw new Exception(sErr);
                        MessageBox.Show(MsgManager.GetMessage("M_119"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    case DBOperation.dbEdit:

                        // UpdateDataBase returns -1 on failure, 1 on full success, and 0 when the
                        // GetDate call throws or when the record is saved but the cached row could
                        // not be updated.
                        iRes = UpdateDataBase(ref sErr);
                        if (iRes < 0) throw new Exception(sErr);
                        MessageBox.Show(MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;

                }
                //return the result
                if (iRes == 1)
                {
                    // Only a result of exactly 1 closes the dialog. Setting DialogResult to OK
                    // first also stops FormClosing from offering to save mail settings.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();

                }
            }
            catch (Exception exc)
            {
                // Skips the message box for an empty message, such as a failure already reported
                // by Validate, but still logs below.
                if (exc.Message.ToString() != "")
                {
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Logging has its own try so that a failure while logging cannot escape the event
                // handler.
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// It will invoke when the user click on Cancel button.
        /// It will close the form when the user click the button.
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(Object sender, System.EventArgs e)
        {
            // Closing here leaves DialogResult not OK, so FormClosing may still ask whether to
            // store pending mail settings in edit mode.
            this.Close();
        }


        /// <summary>
        /// This function is called when form loads.
        /// </summary>
        /// <param name="sender">Form</param> 
        /// <param name="e">EventArgs</param>
        //SCR#2403 
        private void frmVendorEntry_Load(object sender, System.EventArgs e)
        {
            // Result of FillValues. Any value other than 1 aborts the rest of Load through the
            // catch block.
            int iRet = -1;
            string sErr = string.Empty;
            try
            {
                // A non-empty code means edit mode. The user list must be loaded before FillValues
                // so the combo already has its data when the stored default is selected.
                if (!(sVendor_Code.ToString().Equals("")))
                {

                    FillDefaultVendorGroup();
                    iRet = FillValues(sVendor_Code, ref sErr);
                    // FillValues returns -1 when the DataSet is empty or the code is not found. In
                    // that case sErr is empty, so the exception is only logged.
                    if (iRet != 1) throw new Exception(sErr);
                }
                // In new-record mode FillDefaultVendorGroup is never called, so the default-user
                // picker and its clear button are disabled and the combo stays unbound.
                if (sVendor_Code.ToString().Equals(""))
                {
                    label13.Enabled = false;
                    cboUserGroups.Enabled = false;
                    btnClearUserGroup.Enabled = false;
                }
                // Applies the localised text and layout before the customisation manager runs.
                Localise();
                CWEIManager oCwei = null;
                object oParentObject = null;
                // The customisation manager receives the form itself as its parent object, through
                // a ref parameter.
                oCwei = new CWEIManager(ref oTools);
                oParentObject = this;
                string ErrorOnCustomisation = string.Empty;
                // Passes the module file name and the form name. The return value is not acted on,
                // so a customisation failure does not stop the form.
                if (!(oCwei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref ErrorOnCustomisation) == 1))
                {
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.ToString() != "")
                {
                    // Any load failure with a message is shown to the user, and the form stays
                    // open with whatever values were filled in before the failure.
                    MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "frmVendorEntry_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Loads the users of this origin into the default-user combo and selects the stored
        /// default. It is also called again from cboUserGroups_SelectedIndexChanged to put the
        /// stored default back.
        /// </summary>
        private void FillDefaultVendorGroup()
        {
            string[] SqlArray = new string[2];
            string sErr = string.Empty;
            int iRet = -1;
            try
            {
                // The display text joins login and user name, so login "abc" with name "xyz" is
                // shown as "abc(xyz)". Only users with USERDISABLED = 0 for this origin are
                // listed.
                SqlArray[0] = "*, SELECT user_id, login_name + '(' + user_name +')' login_name,user_name FROM USER_MSTR where USERDISABLED = 0 and origin_id = " + iVendorId.ToString();
                // isnull turns a missing default into 0, so table 1 always yields a number when
                // the origin row exists.
                SqlArray[1] = "*, SELECT isnull(DEFAULT_USER_ID,0) DEFAULT_USER_ID FROM ORIGIN where origin_id = " + iVendorId.ToString();
                iRet = oTools.GetData(oTools.Native, SqlArray, ref oDsUserGroups, ref sErr);
                // A failed read throws only when error text is present. The empty catch below
                // swallows it, so the combo is just left unfilled.
                if (iRet != 1)
                {
                    if (!(sErr == string.Empty && sErr.Length <= 0)) 
                        throw new Exception(sErr);
                }

                // The combo is bound only when at least one user exists, so an origin with no
                // enabled users leaves the combo unbound.
                if (oDsUserGroups != null && oDsUserGroups.Tables.Count > 0 && oDsUserGroups.Tables[0].Rows.Count > 0)
                {


                    // Blank entry with user_id -1 inserted at index 0.
                    // cboUserGroups_SelectedIndexChanged treats index 0 as "no default user".
                    DataRow drSelect = oDsUserGroups.Tables[0].NewRow();
                    drSelect["user_id"] = -1;
                    drSelect["login_name"] = "";
                    drSelect["user_name"] = "";
                    oDsUserGroups.Tables[0].Rows.InsertAt(drSelect, 0);
                    // Commits the inserted blank row so it is not held as a pending addition in
                    // the DataSet.
                    oDsUserGroups.AcceptChanges();
                    // Binds to the default view. Display and value members refer to the columns
                    // returned by query 0.
                    cboUserGroups.DataSource = oDsUserGroups.Tables[0].DefaultView;
                    cboUserGroups.DisplayMember = "login_name";
                    cboUserGroups.ValueMember = "user_id";

                }

                // Table 1 exists only when the second query returned a row. Without it no
                // selection is made.
                if (oDsUserGroups != null && oDsUserGroups.Tables.Count > 1 && oDsUserGroups.Tables[1].Rows.Count > 0)
                {
                    // Raised before setting SelectedValue so the change event it causes does not
                    // ask the user to confirm the selection.
                    bOnLoad = true;
                    cboUserGroups.SelectedValue = oDsUserGroups.Tables[1].Rows[0]["DEFAULT_USER_ID"];
                }


            }

            catch (Exception exc)
            {

            }


        }
        /// <summary>
        /// This function receives the arguments of screen localisation.
        /// </summary>       
        private void Localise()
        {
            // Applies UI customisation for this assembly by name. The form is passed by ref as a
            // Form variable.
            CGuiApi oGuiApi = new CGuiApi();
            System.Windows.Forms.Form oForm;
            string ErrorOnFailure = string.Empty;

            try
            {
                oForm = this;
                // A result other than 1 only returns early. The catch below also ignores
                // exceptions, so localisation never blocks the form.
                if (!(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref ErrorOnFailure) == 1))
                {
                    return;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// This function is used to encode the image into binary string
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="base64String"></param>
        /// <param name="ErrorOnFailure"></param>
        /// <returns></returns>
        //SCR#2403 to save the image in the database
        public int ImageToBinary(ref byte[] buffer, ref string base64String, ref string ErrorOnFailure)
        {
            // Reads the file whose full path is in txtLogo.Tag into buffer and its Base64 text
            // into base64String. It returns 1 on success, or -1 with the message in
            // ErrorOnFailure.
            int functionReturnValue = default(int);
            try
            {
                // The Tag holds a full path only after btnBrowse_Click. In edit mode FillValues
                // puts just the file name there, which is why callers skip this method while
                // pbLogo1.Tag already holds Base64 data.
                FileInfo fsize = new FileInfo(txtLogo.Tag.ToString());
                // The file length is read before opening the file and used as the byte count to
                // read.
                long flength = fsize.Length;
                using (FileStream fs = new FileStream(txtLogo.Tag.ToString(), System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (BinaryReader binaryReader = new BinaryReader(fs))
                {
                    // Convert.ToInt32 throws OverflowException for files larger than int.MaxValue
                    // bytes, and the catch turns that into -1.
                    buffer = binaryReader.ReadBytes(Convert.ToInt32(flength));
                }
                // Base64 uses 4 characters per 3 bytes, rounded up. For example, a 1000-byte file
                // gives ceil(1000/3)*4 = 1336 characters, and that text is what ends up in the SQL
                // insert.
                base64String = Convert.ToBase64String(buffer);
                functionReturnValue = 1;
            }
            catch (Exception exc)
            {
                ErrorOnFailure = exc.Message.ToString();
                functionReturnValue = -1;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// This function sdoes the update operation
        /// </summary>
        /// <param name="srErrUpdate"></param>
        /// <returns></returns>
        private int UpdateDataBase(ref string srErrUpdate)
        {

            // Slot 0 holds the logo image insert or the link delete, slot 1 the logo link upsert,
            // and slot 2 the mail-setting statement. All three go to one ExecuteSQL call.
            String[] SqlStatement = new string[3];
            String[] sManyToManySql = new string[3];
            string sErr = string.Empty;
            string sServerDt = string.Empty;
            string sDt = string.Empty;
            int iRetVal = 0;
            int iRetValue = -1;
            // Logo and link ids are taken from SYS_COUNTERS only when a new logo is being stored.
            int iLogoId = -1;
            int iLogoLinkId = -1;
            byte[] base64 = null;
            string base64String = string.Empty;
            // Stays -1 when nothing is selected in the combo, which leads to DEFAULT_USER_ID being
            // set to int.MinValue below.
            int iSelUserId = -1;
            cWebAPI oWebApi = new cWebAPI(ref oTools);

            try
            {
                //get Sysdate and system time (server date and time)
                iRetVal = oTools.GetDate(ref sServerDt, ref sDt);
            }
            catch (Exception exc)
            {
                // sErr is still empty here, so this path reports 0 with no text, and btnOK_Click
                // neither shows a message nor closes the dialog.
                srErrUpdate = sErr;
                iRetValue = iRetVal;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                //make sure an error message is passed
                return iRetValue;

            }

            // Validate shows its own message, so -1 is returned with srErrUpdate left empty.
            if (Validate() == -1)
                return iRetValue;

            // Re-reads the file only when pbLogo1.Tag is empty (set to "" by Browse or Remove) and
            // a name is present. An unchanged stored logo keeps its Base64 in the Tag and is not
            // encoded again.
            if (pbLogo1.Tag == null || pbLogo1.Tag.ToString() == "")
                if (!(txtLogo.Text.ToString().Trim() == ""))
                    if (ImageToBinary(ref base64, ref base64String, ref srErrUpdate) == -1)
                        return iRetValue;
            try
            {
                // SelectedValue is null after the clear button and -1 for the blank row. Both
                // leave iSelUserId at or below 0.
                if (cboUserGroups.SelectedValue != null) iSelUserId = Convert.ToInt32(cboUserGroups.SelectedValue);

                // Request envelope that carries the single origin record and the session token.
                OriginMasterRequest ApiRequest = new OriginMasterRequest();
                OriginMaster oRequest = new OriginMaster();
                ProcessResponse ApiResponse = new ProcessResponse();

                //Initializing Headers
                oRequest.PROCESS_ID = 1;

                // All text fields are trimmed, so values made only of spaces are sent as empty
                // strings.
                oRequest.ADDRESS1 = txtAddress1.Text.Trim();
                oRequest.ADDRESS2 = txtAddress2.Text.Trim();
                oRequest.ADDRESS3 = txtAddress3.Text.Trim();
                oRequest.CITY = txtCity.Text.Trim();
                // An empty email is not assigned, so the request keeps its default for EMAIL.
                if (txtEmail.Text.Trim() != string.Empty)
                    oRequest.EMAIL = txtEmail.Text.Trim();
                oRequest.ADDL_CONTACT_DETAILS = txtAdditionalDetail.Text.Trim();
                oRequest.FAX = txtFax.Text.Trim();
                // Only a real user id above 0 is sent. Otherwise int.MinValue is assigned.
                if (iSelUserId > 0)
                    oRequest.DEFAULT_USER_ID = iSelUserId;
                else
                    oRequest.DEFAULT_USER_ID = int.MinValue;
                // A blank maximum file size is sent as 48. Text that cannot be read as a long
                // throws, and the catch below returns -1.
                if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                    oRequest.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                else
                    oRequest.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                oRequest.MOBILE = txtMobile.Text.Trim();
                // Operation 1 is used here for update, while InsertToDataBase sends 0. ORIGIN_ID
                // identifies the record to change.
                oRequest.OPERATION_ID = 1;
                oRequest.ORIGIN_CODE = txtCode.Text.Trim();
                oRequest.ORIGIN_ID = iVendorId;
                oRequest.ORIGIN_NAME = txtName.Text.Trim();
                oRequest.ORIGIN_TYPE = 1;
                oRequest.PHONE = txtPhone.Text.Trim();
                //Initializing a object array
                oRequest.originSpecialistaionLink = new List<OriginSpecialistaionLink>();
                oRequest.originLocationLink = new List<OriginLocationLink>();
                // Rows marked 'A' are sent with operation 0 and rows marked 'D' with operation 2;
                // rows with any other status, such as the null status of unlinked entries, are not
                // sent. For statuses A, null, D the list gets two entries: add, then delete. The
                // column lookup is not case-sensitive, so "Row_status" finds ROW_STATUS.
                if (oDsSpecialisation != null && oDsSpecialisation.Tables.Count > 0 &&
                    oDsSpecialisation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsSpecialisation.Tables[0].Rows.Count; i++)
                    {

                        // Rows that were already linked when the form loaded also carry 'A', so
                        // they are sent again as add operations on every update.
                        if (oDsSpecialisation.Tables[0].Rows[i]["Row_status"].Equals("A"))
                            oRequest.originSpecialistaionLink
                                                .Add(new OriginSpecialistaionLink()
                                                {
                                                    OPERATION_ID =0,
                                                          SPECIALISATION_ID = Convert.ToInt32(oDsSpecialisation
                                                                 .Tables[0].Rows[i]["SPECIALISATION_ID"]),

                                                });
                        else if (oDsSpecialisation.Tables[0].Rows[i]["Row_status"].Equals("D"))
                            oRequest.originSpecialistaionLink
                                                .Add(new OriginSpecialistaionLink()
                                                {
                                                    OPERATION_ID = 2,
                                                    SPECIALISATION_ID = Convert.ToInt32(oDsSpecialisation
                                                                 .Tables[0].Rows[i]["SPECIALISATION_ID"]),

                                                });
                    }
                }
                // Same rule for locations: 'A' becomes operation 0, 'D' becomes operation 2, and
                // any other status is skipped.
                if (oDsLocation != null && oDsLocation.Tables.Count > 0 &&
                    oDsLocation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsLocation.Tables[0].Rows.Count; i++)
                    {

                        if (oDsLocation.Tables[0].Rows[i]["Row_status"].Equals("A"))
                            oRequest.originLocationLink
                                                .Add(new OriginLocationLink()
                                                {
                                                    OPERATION_ID = 0,
                                                    LOCATION_ID = Convert.ToInt32(oDsLocation
                                                                 .Tables[0].Rows[i]["LOCATION_ID"]),

                                                });
                        else if (oDsLocation.Tables[0].Rows[i]["Row_status"].Equals("D"))
                            oRequest.originLocationLink
                                                .Add(new OriginLocationLink()
                                                {
                                                    OPERATION_ID = 2,
                                                    LOCATION_ID = Convert.ToInt32(oDsLocation
                                                                 .Tables[0].Rows[i]["LOCATION_ID"]),

                                                });
                    }
                }
                // The service takes a list of records, and this list always holds exactly one
                // entry here.
                ApiRequest.originMaster = new List<OriginMaster>();
                ApiRequest.originMaster.Add(oRequest);
                ApiRequest.Token = oTools.sToken;

                string sMessage = string.Empty;
                string sMessageCode = string.Empty;
                // Posts to the origin management endpoint and returns the service's process reply.
                ApiResponse = oWebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ApiRequest);

                // An empty token in the reply is handled by logging in again and posting the same
                // request once more with the new token. A failed relogin keeps the first reply.
                if (ApiResponse != null && ApiResponse.Token.ToString().Length == 0)
                {
                    string resp = string.Empty;
                    if (oTools.Relogin(ref resp) == 1)
                    {
                        ApiRequest.Token = oTools.sToken;
                        ApiResponse = oWebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ApiRequest);
                    }
                }

                // Only the first process detail is checked. A status other than 1 returns its
                // first error message to btnOK_Click for display.
                if (ApiResponse.ProcessDetails[0].ProcessStatus != 1)
                {
                    srErrUpdate = ApiResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                    iRetValue = -1;
                    return iRetValue;
                }

                //get logo id from sys_counters
                if (base64String.Length > 0)
                {
                    // A counter failure throws ApplicationException, which the catch below turns
                    // into -1.
                    if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoId, ref sErr) < 1) throw new ApplicationException(sErr);
                    if (oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkId, ref sErr) < 1) throw new ApplicationException(sErr);
                    SqlStatement[0] = "INSERT INTO LOGO_IMAGE_MSTR (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoId.ToString() + ", N'" + base64String + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";
                    // If a link of type 'V' already exists for this vendor code it is repointed to
                    // the new image. Otherwise a new link row is inserted.
                    SqlStatement[1] = "IF NOT EXISTS (SELECT 1 FROM LOGO_OBJECT_LINK WHERE LOGO_LINK_TYPE='V'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sVendor_Code.Trim()) + @"')
                               BEGIN INSERT INTO LOGO_OBJECT_LINK (LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkId.ToString() + ",'V', N'" + oTools.CompileSQL(sVendor_Code.Trim())
                           + "'," + iLogoId.ToString() + @") 
                               END ELSE BEGIN UPDATE LOGO_OBJECT_LINK SET LOGO_ID=" + iLogoId.ToString() + " WHERE LOGO_LINK_TYPE='V'  AND LOGO_OBJECT_CODE =  N'" + oTools.CompileSQL(sVendor_Code.ToString()) + "' END";

                }
                else if ((pbLogo1.Tag == null || pbLogo1.Tag.ToString() == "") && txtLogo.Text.ToString().Trim() == "")
                {
                    SqlStatement[0] = @"DELETE FROM LOGO_OBJECT_LINK WHERE LOGO_LINK_TYPE = 'V' AND LOGO_OBJECT_CODE =  N'" +
                                        oTools.CompileSQL(sVendor_Code).Trim() + "'";
                }
                // Mail settings chosen in the mail dialog are saved in the same batch. The
                // placeholder becomes the SQL-prepared vendor code.
                if (sMailSettingQuery.Length > 0)
                {
                    SqlStatement[2] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(sVendor_Code).Trim());
                }
                // Runs only after the service accepted the record. An error here returns -1 even
                // though the origin fields themselves are already saved.
                iRetVal = oTools.ExecuteSQL(oTools.Native, SqlStatement, ref sManyToManySql, ref sErr);
                if (iRetVal == -1)
                {
                    srErrUpdate = sErr;
                    iRetValue = iRetVal;
                    //return the error message
                    return iRetValue;
                }

                // Keeps the new Base64 in the Tag so the cached row below receives it and a second
                // save does not read the file again.
                if (base64String.Length > 0)
                    pbLogo1.Tag = base64String;

            }
            catch (Exception exc)
            {
                iRetValue = -1;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                return iRetValue;
            }

            try
            {
                // Needs a primary key on the cached table. A missing row makes the assignments
                // throw, which returns 0 below.
                oDrVE = oDsVendor.Tables[0].Rows.Find(sVendor_Code);
                //sets back the changed values to the data set
                oDrVE["VENDOR_NAME"] = txtName.Text.Trim();
                oDrVE["ADDR1"] = txtAddress1.Text.Trim();
                oDrVE["ADDR2"] = txtAddress2.Text.Trim();
                oDrVE["ADDR3"] = txtAddress3.Text.Trim();
                oDrVE["CITY"] = txtCity.Text.Trim();
                oDrVE["PHONE"] = txtPhone.Text.Trim();
                oDrVE["MOBILE"] = txtMobile.Text.Trim();
                oDrVE["FAX"] = txtFax.Text.Trim();
                oDrVE["EMAIL"] = txtEmail.Text.Trim();
                oDrVE["ADDL_CONTACT_DETAILS"] = txtAdditionalDetail.Text.Trim();
                // After Remove the Tag is "", so the cached LOGO_BINARY becomes blank. While the
                // Tag is null the column is left unchanged.
                if (pbLogo1.Tag != null)
                    oDrVE["LOGO_BINARY"] = pbLogo1.Tag.ToString();
                oDrVE["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                long lMaxAllowedFileSize = 0;
                // TryParse leaves 0 for blank or non-numeric text instead of throwing.
                long.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out lMaxAllowedFileSize);
                oDrVE["MAXIMUM_ALLOWED_FILE_SIZE"] = lMaxAllowedFileSize;

                // Commits all pending changes in the caller's DataSet, so the edited row is marked
                // unchanged.
                oDsVendor.AcceptChanges();

            }
            catch (Exception exc)
            {
                srErrUpdate = sErr;
                // Returns 0: the save has already been sent, only the cached copy failed to
                // update.
                iRetValue = 0;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                //send the error message OK
                return iRetValue;
            }
            //return 1 for successful update
            iRetValue = 1;
            return iRetValue;

        }

        /// <summary>
        /// This function does the validation
        /// </summary>
        /// <returns></returns>
        private int Validate()
        {
            // Returns 1 when all checks pass. On the first failing check it returns -1 after
            // showing that check's message and, for name and email, focusing the field.
            Int32 iRetValue = -1;
            try
            {

                // The code is passed through CompileSQL before the emptiness test, so what is
                // tested is the text as it would appear in SQL.
                if (oTools.CompileSQL(txtCode.Text.Trim()).Equals(sEmptyString))
                {
                    // Messages are looked up by key in MsgManager and then passed to
                    // oTools.GetMessage together with a numeric id.
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_954"), 1100449, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return iRetValue;
                }
                if (oTools.CompileSQL(txtName.Text.Trim()).Equals(sEmptyString))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_955"), 1100451, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtName.Focus();
                    return iRetValue;
                }
                // The email is checked only when it is not empty, so a blank email is accepted.
                if (!(oTools.CompileSQL(txtEmail.Text.Trim()).Equals(sEmptyString)))
                {
                    Regex oReg = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                    Match oMatchEmail = oReg.Match(txtEmail.Text);
                    // When there is no match, Value is empty and so differs from the non-empty
                    // text. In effect the test rejects exactly the inputs with no match.
                    if (!oMatchEmail.Success && !(oMatchEmail.Value.Equals(txtEmail.Text)))
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1846"), 1100453, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtEmail.Focus();
                        return iRetValue;
                    }
                }
                iRetValue = 1;
                return iRetValue;

            }
            catch (Exception exc)
            {

                // Any exception during validation is shown and logged, and -1 stops the save.
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "Validate", this.Name, "Masters");
                }
                catch
                {
                }
                return iRetValue;
            }


        }

        /// <summary>
        /// This function does the add opertion
        /// </summary>
        /// <param name="srErrIns"></param>
        /// <returns></returns>
        private int InsertToDataBase(ref string srErrIns)
        {
            //Array for Sql statements
            String[] SqlStatement = new string[3];
            // Same three-slot layout as in UpdateDataBase. Slot 1 here is a plain link insert.
            String[] sManyToManySql = new string[3];
            string sErr = string.Empty;
            string sServerDt = string.Empty;
            string sDt = string.Empty;
            int iRetVal = 0;
            int iRetValue = -1;
            byte[] base64 = null;
            int iLogoId = -1;
            int iLogoLinkId = -1;
            string base64String = string.Empty;
            cWebAPI oWebApi = new cWebAPI(ref oTools);
            // Id of the new origin taken from the service reply. It stays -1 when the reply
            // carries no object info.
            int iNewVendorId = -1;
            try
            {
                //get Sysdate and systemtime (servertime,org time)
                iRetVal = oTools.GetDate(ref sServerDt, ref sDt);
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                // sErr is empty at this point, so this path returns 0 without text and the dialog
                // stays open with no message.
                srErrIns = sErr;
                iRetValue = iRetVal;
                //make sure an error message is passed
                return iRetValue;
            }

            // Validate shows its own message, so -1 is returned with srErrIns left empty.
            if (Validate() == -1)
                return iRetValue;
            //For logo
            if (!(txtLogo.Text.Trim() == string.Empty))
                if (ImageToBinary(ref base64, ref base64String, ref srErrIns) == -1)
                    return iRetValue;
            try
            {
                OriginMasterRequest ApiRequest = new OriginMasterRequest();
                OriginMaster oRequest = new OriginMaster();
                ProcessResponse ApiResponse = new ProcessResponse();
                //Initializing Headers

                oRequest.PROCESS_ID = 1;

                oRequest.ADDRESS1 = txtAddress1.Text.Trim();
                oRequest.ADDRESS2 = txtAddress2.Text.Trim();
                oRequest.ADDRESS3 = txtAddress3.Text.Trim();
                oRequest.CITY = txtCity.Text.Trim();
                // Unlike the update path, the email is always assigned, even when empty. No
                // default user is sent because the user picker is disabled in new mode.
                oRequest.EMAIL = txtEmail.Text.Trim();
                oRequest.ADDL_CONTACT_DETAILS = txtAdditionalDetail.Text.Trim();
                oRequest.FAX = txtFax.Text.Trim();
                // A blank maximum file size is sent as 48. Text that cannot be read as a long
                // throws, and the catch below returns -1.
                if (txtMaxAllowedfilesize.Text.Trim().ToString() == "")
                    oRequest.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                else
                    oRequest.MAXIMUM_ALLOWED_FILE_SIZE = Convert.ToInt64(txtMaxAllowedfilesize.Text.Trim());
                oRequest.MOBILE = txtMobile.Text.Trim();
                // Operation 0 creates a record, and no ORIGIN_ID is set because the service
                // assigns it.
                oRequest.OPERATION_ID = 0;
                oRequest.ORIGIN_CODE = txtCode.Text.Trim();
                oRequest.ORIGIN_NAME = txtName.Text.Trim();
                oRequest.ORIGIN_TYPE = 1;
                oRequest.PHONE = txtPhone.Text.Trim();
                oRequest.originSpecialistaionLink = new List<OriginSpecialistaionLink>();
                oRequest.originLocationLink = new List<OriginLocationLink>();
                // Only 'A' rows are sent, all as add operations. 'D' rows are ignored because a
                // new origin has no existing links to delete.
                if (oDsSpecialisation != null && oDsSpecialisation.Tables.Count > 0 &&
                    oDsSpecialisation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsSpecialisation.Tables[0].Rows.Count; i++)
                    {

                        if (oDsSpecialisation.Tables[0].Rows[i]["Row_status"].Equals("A"))
                            oRequest.originSpecialistaionLink
                                                .Add(new OriginSpecialistaionLink()
                                                {
                                                    OPERATION_ID = 0,
                                                    SPECIALISATION_ID = Convert.ToInt32(oDsSpecialisation
                                                                 .Tables[0].Rows[i]["SPECIALISATION_ID"]),

                                                });
                    }
                }
                if (oDsLocation != null && oDsLocation.Tables.Count > 0 &&
                   oDsLocation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsLocation.Tables[0].Rows.Count; i++)
                    {

                        if (oDsLocation.Tables[0].Rows[i]["Row_status"].Equals("A"))
                            oRequest.originLocationLink
                                                .Add(new OriginLocationLink()
                                                {
                                                    OPERATION_ID = 0,
                                                    LOCATION_ID = Convert.ToInt32(oDsLocation
                                                                 .Tables[0].Rows[i]["LOCATION_ID"]),

                                                });
                    }
                }
                ApiRequest.originMaster = new List<OriginMaster>();
                ApiRequest.originMaster.Add(oRequest);
                ApiRequest.Token = oTools.sToken;

                string sMessage = string.Empty;
                string sMessageCode = string.Empty;
                // Posts to the origin management endpoint. An empty reply token triggers one
                // relogin and a single retry with the new token.
                ApiResponse = oWebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ApiRequest);
                if (ApiResponse != null && ApiResponse.Token.ToString().Length == 0)
                {
                    string resp = string.Empty;
                    if (oTools.Relogin(ref resp) == 1)
                    {
                        ApiRequest.Token = oTools.sToken;
                        ApiResponse = oWebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ApiRequest);
                    }
                }

                // Only the first process detail's status is checked. Its first error message is
                // returned for display.
                if (ApiResponse.ProcessDetails[0].ProcessStatus != 1)
                {
                    srErrIns = ApiResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                    iRetValue = -1;
                    return iRetValue;
                }
                //get logo id from sys_counters
                if (base64String.Length > 0)
                {

                    // Ids are drawn only when a logo file was encoded. A counter failure throws,
                    // and the catch below returns -1.
                    if (oTools.GetNextID("NEXT_LOGO_ID", "SYS_COUNTERS", ref iLogoId, ref sErr) < 1) throw new ApplicationException(sErr);

                    if (oTools.GetNextID("NEXT_LOGO_LINK_ID", "SYS_COUNTERS", ref iLogoLinkId, ref sErr) < 1) throw new ApplicationException(sErr);
                    SqlStatement[0] = "INSERT INTO LOGO_IMAGE_MSTR (LOGO_ID,LOGO_BINARY,LOGO_NAME) VALUES (" + iLogoId.ToString() + ", N'" + base64String + "', N'" + oTools.CompileSQL(txtLogo.Text.ToString().Trim()) + "')";
                    // The link is keyed by the entered code, because sVendor_Code is empty in new
                    // mode.
                    SqlStatement[1] = "INSERT INTO LOGO_OBJECT_LINK (LOGO_LINK_ID,LOGO_LINK_TYPE,LOGO_OBJECT_CODE,LOGO_ID) VALUES (" + iLogoLinkId.ToString() + ",'V', N'" + oTools.CompileSQL(txtCode.Text).Trim() + "'," + iLogoId.ToString() + ") ";

                }
                if (sMailSettingQuery.Length > 0)
                {
                    // The placeholder is replaced by the typed code, again because sVendor_Code is
                    // empty for a new vendor.
                    SqlStatement[2] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(txtCode.Text.ToString()).Trim());
                }
                iRetVal = oTools.ExecuteSQL(oTools.Native, SqlStatement, ref sManyToManySql, ref sErr);
                if (iRetVal == -1)
                {

                    srErrIns = sErr;
                    iRetValue = iRetVal;
                    return iRetValue;
                }
                // Set only after the SQL batch succeeds, using the untrimmed box text.
                keyFieldValue = txtCode.Text;
                // The id of the saved origin comes back in the reply, so the new row can be cached below.
                if (ApiResponse.ObjectInfo != null && ApiResponse.ObjectInfo.Count > 0)
                    iNewVendorId = ApiResponse.ObjectInfo[0].ObjectId;
            }
            catch (Exception exc)
            {
                iRetValue = -1;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                return iRetValue;
            }

            //Add a new row for in memory dataset, what user inserted in DB also will be added to in memory dataset
            try
            {
                // The cached row is added only when the caller's DataSet has a table and the
                // service returned an id above 0. Otherwise nothing is cached, but the method
                // still returns 1.
                if (!(oDsVendor == null))
                {
                    if (!(oDsVendor.Tables.Count <= 0))
                    {
                        if (iNewVendorId > 0)
                        {
                            oDrVE = oDsVendor.Tables[0].NewRow();
                            oDrVE["VENDOR_CODE"] = txtCode.Text.Trim();
                            oDrVE["VENDOR_NAME"] = txtName.Text.Trim();
                            oDrVE["ADDR1"] = txtAddress1.Text.Trim();
                            oDrVE["ADDR2"] = txtAddress2.Text.Trim();
                            oDrVE["ADDR3"] = txtAddress3.Text.Trim();
                            oDrVE["CITY"] = txtCity.Text.Trim();
                            oDrVE["PHONE"] = txtPhone.Text.Trim();
                            oDrVE["MOBILE"] = txtMobile.Text.Trim();
                            oDrVE["FAX"] = txtFax.Text.Trim();
                            oDrVE["EMAIL"] = txtEmail.Text.Trim();
                            oDrVE["ADDL_CONTACT_DETAILS"] = txtAdditionalDetail.Text.Trim();                            
                            // The cached logo is the Base64 just encoded, or empty when no file
                            // was chosen.
                            oDrVE["LOGO_BINARY"] = base64String;
                            oDrVE["LOGO_NAME"] = txtLogo.Text.ToString().Trim();
                            oDrVE["ORIGIN_ID"] = iNewVendorId;
                            long lMaxAllowedFileSize = 0;
                            // TryParse leaves 0 in the cached row for blank or non-numeric text.
                            long.TryParse(txtMaxAllowedfilesize.Text.Trim().ToString(), out lMaxAllowedFileSize);
                            oDrVE["MAXIMUM_ALLOWED_FILE_SIZE"] = lMaxAllowedFileSize;

                            oDsVendor.Tables[0].Rows.Add(oDrVE);
                            // Marks the added row as unchanged, so the caller does not see it as a
                            // pending insert.
                            oDsVendor.Tables[0].AcceptChanges();
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                // Here the record and SQL batch are already stored, and the -1 only reports that
                // the cached row could not be added.
                srErrIns = exc.Message.ToString();
                iRetValue = -1;
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
                //send the error message
                return iRetValue;
            }

            iRetValue = 1;
            return iRetValue;

        }
        /// <summary>
        /// This function does the process of filling the datas
        /// </summary>
        /// <param name="srVendorCode"></param>
        /// <param name="srErr"></param>
        /// <returns></returns>

        private int FillValues(string srVendorCode, ref string srErr)
        {
            // Stays -1 when the DataSet is missing, has no tables, or has no row for the code. It
            // becomes 1 only when a row was found and shown.
            int iRetVal = -1;
            string sDt = string.Empty;
            // Base64 logo text from the row. It stays empty when the row has no logo.
            string sLogo = string.Empty;

            try
            {
                if (!(oDsVendor == null))
                {
                    if (!(oDsVendor.Tables.Count <= 0))
                    {
                        // Requires a primary key on the cached table.
                        oDrVE = oDsVendor.Tables[0].Rows.Find(srVendorCode);
                        if (oDrVE != null)
                        {
                            //assign vendor entry values
                            txtCode.Text = oDrVE["VENDOR_CODE"].ToString();
                            txtName.Text = oDrVE["VENDOR_NAME"].ToString();
                            txtPhone.Text = oDrVE["PHONE"].ToString();
                            txtMobile.Text = oDrVE["MOBILE"].ToString();
                            txtFax.Text = oDrVE["FAX"].ToString();
                            txtEmail.Text = oDrVE["EMAIL"].ToString();
                            txtAdditionalDetail.Text = oDrVE["ADDL_CONTACT_DETAILS"].ToString();
                            txtAddress1.Text = oDrVE["ADDR1"].ToString();
                            txtAddress2.Text = oDrVE["ADDR2"].ToString();
                            txtAddress3.Text = oDrVE["ADDR3"].ToString();
                            txtCity.Text = oDrVE["CITY"].ToString();
                            // Only a non-empty stored logo is decoded below. Otherwise the picture
                            // box keeps no image and its Tag stays null.
                            if (!(oDrVE["LOGO_BINARY"].ToString().Equals("")))
                                sLogo = oDrVE["LOGO_BINARY"].ToString();

                            if (!(oDrVE["LOGO_NAME"].ToString().Equals("")))
                                sFileName = oDrVE["LOGO_NAME"].ToString();

                            // A DBNull size shows as an empty box, which a later save sends as 48.
                            txtMaxAllowedfilesize.Text = oDrVE["MAXIMUM_ALLOWED_FILE_SIZE"].ToString();

                            // The result of the link load is overwritten by the mail query below,
                            // so a failure there does not stop the form from loading.
                            iRetVal = FillSpecificationLocationData();

                            string[] SqlArray = new string[1];

                            DataSet ds = new DataSet();
                            string sErr = string.Empty;
                            // Reads the mail settings stored for this vendor code with origin type
                            // 1.
                            SqlArray[0] = "*, SELECT ORIGIN_TYPE, ORIGIN_CODE, SMTP_SERVER_NAME, SMTP_PORT, SMTP_SENDER_ID, EMAIL_PASSWORD, IS_SMTP_AUTH_ENABLED, MAIL_FETCH_SERVER_NAME, MAIL_SERVER_TYPE, MAIL_FETCH_PORT, SSL_MODE, USER_AUTH_REQUIRED "
                                                        + " FROM MAIL_CONFIG_DTLS WHERE "
                                                        + " ORIGIN_TYPE=1 AND ORIGIN_CODE = N'" + oTools.CompileSQL(srVendorCode) + "'";

                            iRetVal = oTools.GetData(oTools.Native, SqlArray, ref ds, ref sErr);

                            // Only the first row is kept for the mail dialog. With no row,
                            // oDrMailConfig stays null.
                            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            {
                                oDrMailConfig = ds.Tables[0].Rows[0];
                            }

                            if (!(sLogo.Length.Equals(0)))
                            {
                                // Decodes the stored Base64 back to image bytes for display.
                                // pbLogo1.Tag keeps the text, so a later update knows the stored
                                // logo is unchanged.
                                byte[] bytes1 = Convert.FromBase64String(sLogo);
                                System.IO.MemoryStream ms = new MemoryStream(bytes1, 0, bytes1.Length);
                                ms.Write(bytes1, 0, bytes1.Length);
                                pbLogo1.Image = Image.FromStream(ms, true);
                                pbLogo1.Tag = sLogo;
                            }
                            // Both Text and Tag get only the stored file name. Because pbLogo1.Tag
                            // holds data, UpdateDataBase will not try to read this name as a file
                            // path.
                            txtLogo.Text = sFileName;
                            txtLogo.Tag = sFileName;
                            //return if record is found
                            iRetVal = 1;

                        }
                    }

                }
            }
            catch (Exception exc)
            {
                srErr = exc.Message.ToString();
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;

            }
            return iRetVal;
        }
        /// <summary>
        /// Loads every specialisation and location, marks those linked to this origin, and lists
        /// the linked names in the read-only text boxes. It returns 1 on success and -1 on failure.
        /// </summary>
        private int FillSpecificationLocationData()
        {
            int iRetVal = -1;
            string sErr = string.Empty;
            try
            {
                string[] sSql = new string[2];

                DataSet dsTemp = new DataSet();
                // The left join keeps every specialisation. Linked ones get IS_CHECKED 1 and
                // ROW_STATUS 'A', unlinked ones get 0 and null. The location query uses the same
                // column names, so both pickers read ROW_STATUS and PROPERTY_NAME the same way.
                sSql[0] = "*,SELECT CASE WHEN SL.SPECIALISATION_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_CHECKED ," +
                                                 @"CASE WHEN SL.SPECIALISATION_ID IS NOT NULL THEN 'A' ELSE NULL END AS ROW_STATUS , 0 AS NEWLY_ADDED,
                            SM.SPECIALISATION_ID,SPECIALISATION_NAME PROPERTY_NAME FROM SPECIALISATION_MASTER SM
                            LEFT JOIN ORIGIN_SPECIALISATION_LINK SL ON SL.SPECIALISATION_ID=SM.SPECIALISATION_ID AND ORIGIN_ID = " + iVendorId.ToString();
                sSql[1] = "*,SELECT CASE WHEN OL.LOCATION_ID IS NOT NULL THEN 1 ELSE 0 END AS IS_CHECKED ," +
                                                @"CASE WHEN OL.LOCATION_ID IS NOT NULL THEN 'A' ELSE NULL END AS ROW_STATUS , 0 AS NEWLY_ADDED,
                            LM.LOCATION_ID,LOCATION_NAME PROPERTY_NAME FROM LOCATION_MASTER LM
                            LEFT JOIN ORIGIN_LOCATION_LINK OL ON OL.LOCATION_ID=LM.LOCATION_ID AND ORIGIN_ID = " + iVendorId.ToString();
                iRetVal = oTools.GetData(oTools.Native, sSql, ref dsTemp, ref sErr);
                // A failed read throws, and the catch below logs it and returns -1.
                if(iRetVal !=1) throw new Exception(sErr);
                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                {
                    // The full table is merged into oDsSpecialisation only when at least one entry
                    // is linked. With none linked, the picker later receives an empty DataSet.
                    DataRow[] rwSelect = dsTemp.Tables[0].Select("IS_CHECKED=1");
                    if (rwSelect != null && rwSelect.Length > 0)
                    {
                        oDsSpecialisation.Merge(dsTemp.Tables[0]);
                        for (int i = 0; i < rwSelect.Length; i++)
                        {
                            // Names are joined one per line. For example, linked names "A" and "B"
                            // are shown as "A", a newline, then "B".
                            if (txtSpecialisation.Text.Length > 0)
                            {
                                txtSpecialisation.AppendText(System.Environment.NewLine);
                                txtSpecialisation.AppendText(rwSelect[i]["PROPERTY_NAME"].ToString());
                            }
                            else
                                txtSpecialisation.Text = rwSelect[i]["PROPERTY_NAME"].ToString();
                        }
                    }
                }
                // Table 1 holds the locations, handled exactly like specialisations but merged
                // into oDsLocation.
                if (dsTemp != null && dsTemp.Tables.Count > 1 && dsTemp.Tables[1].Rows.Count > 0)
                {
                    DataRow[] rwSelect = dsTemp.Tables[1].Select("IS_CHECKED=1");
                    if (rwSelect != null && rwSelect.Length > 0)
                    {
                        oDsLocation.Merge(dsTemp.Tables[1]);
                        for (int i = 0; i < rwSelect.Length; i++)
                        {
                            if (txtLocation.Text.Length > 0)
                            {
                                txtLocation.AppendText(System.Environment.NewLine);
                                txtLocation.AppendText(rwSelect[i]["PROPERTY_NAME"].ToString());
                            }
                            else
                                txtLocation.Text = rwSelect[i]["PROPERTY_NAME"].ToString();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                sErr = exc.Message.ToString();
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "FillSpecificationLocation", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;

            }
            return iRetVal;
        }

        /// <summary>
        /// Opens the mail settings dialog for origin type 1 and this vendor code. sVendor_Code is
        /// empty in new mode.
        /// </summary>
        private void lnkMailServerDtls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmMailConfigurationDetails oeditform = new frmMailConfigurationDetails(ref oTools, 1, sVendor_Code);
                // Passes in the current settings row, or null when none is stored.
                oeditform.oDrMailConfig = oDrMailConfig;
                oeditform.ShowDialog();
                if (oeditform.DialogResult == DialogResult.OK)
                {
                    // The returned SQL is not run here. It waits for the save in InsertToDataBase
                    // or UpdateDataBase, or for the prompt in FormClosing.
                    sMailSettingQuery = oeditform.sQuery;
                    oDrMailConfig = oeditform.oDrMailConfig;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "lnkMailServerDtls_LinkClicked", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles a close without a successful save while mail settings are still pending.
        /// </summary>
        private void frmVendorEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //For edit and new mode,Change in mailtab and closing form without okbutton
                if (!(this.DialogResult == DialogResult.OK) && (sMailSettingQuery.Trim().Length > 0))
                {
                    // Only edit mode offers to save, because a new vendor has no stored code to
                    // replace the placeholder with. In new mode the pending settings are dropped.
                    if (dbOper == DBOperation.dbEdit)
                    {
                        if (MessageBox.Show("Do you want to save mail settings details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            string[] sSql = new string[1];
                            string[] sSql2 = new string[1];
                            string sErr = string.Empty;
                            //Inserting mailsetting query
                            sSql[0] = sMailSettingQuery.Replace("#O#R#I#G#I#N#", oTools.CompileSQL(sVendor_Code).Trim());
                            // The result and error text of this call are not checked.
                            oTools.ExecuteSQL(oTools.Native, sSql, ref sSql2, ref sErr);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "FillValues", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lets the user pick one existing image file, shows it as a preview, and marks it as a new
        /// logo for the next save.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog ofdOpenFile = new System.Windows.Forms.OpenFileDialog();
                ofdOpenFile.RestoreDirectory = true;
                ofdOpenFile.CheckFileExists = true;
                ofdOpenFile.CheckPathExists = true;
                ofdOpenFile.Multiselect = false;
                ofdOpenFile.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.bmp";
                // Cancelling leaves the current logo and all Tags unchanged.
                if (ofdOpenFile.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                //Canceled
                {
                    return;
                }

                string strFileData = ofdOpenFile.FileName;
                ofdOpenFile.Dispose();
                pbLogo1.ImageLocation = strFileData;
                // An empty Tag tells UpdateDataBase to encode the file at txtLogo.Tag instead of
                // keeping the stored logo.
                pbLogo1.Tag = "";
                // The full path is kept in the Tag for ImageToBinary, while the box shows only the
                // file name.
                txtLogo.Tag = strFileData;
                txtLogo.Text = Path.GetFileName(strFileData.ToString());
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "BrowseLogo", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the preview and every logo marker.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                pbLogo1.ImageLocation = null;
                pbLogo1.Image = null;
                // With the Tag "" and the name empty, UpdateDataBase deletes the vendor's logo
                // link, and InsertToDataBase stores no logo.
                pbLogo1.Tag = "";
                txtLogo.Tag = string.Empty;
                txtLogo.Text = string.Empty;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "RemoveLogoFile", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lets only digits and backspace (character 8) through. Any other character, such as '+',
        /// '-' or a space, is discarded by setting Handled.
        /// </summary>
        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((!char.IsDigit(e.KeyChar)) && (!e.KeyChar.Equals((char)(8)))) //Operations allowed to enter(Backspace,numbers)
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, base.GetType().Namespace);
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Same digits-and-backspace rule as the phone box.
        /// </summary>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((!char.IsDigit(e.KeyChar)) && (!e.KeyChar.Equals((char)(8)))) //Operations allowed to enter(Backspace,numbers)
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, base.GetType().Namespace);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same digits-and-backspace rule as the phone box.
        /// </summary>
        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((!char.IsDigit(e.KeyChar)) && (!e.KeyChar.Equals((char)(8)))) //Operations allowed to enter(Backspace,numbers)
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, base.GetType().Namespace);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Allows digits and every control character, not only backspace, so editing keys keep
        /// working.
        /// </summary>
        private void txtMaxAllowedfilesize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens the shared picker on the current specialisation rows and this origin id.
        /// </summary>
        private void btnBrowseSpecialisation_Click(object sender, EventArgs e)
        {

            frmSpecialisationLocation ofrm = new frmSpecialisationLocation(ref oTools, oDsSpecialisation, iVendorId);
            ofrm.bSpecialisation = true;
            ofrm.StartPosition = FormStartPosition.CenterScreen;
            ofrm.Text = "Specialisation";
           
            ofrm.ShowDialog();
            // On OK the dialog's DataSet replaces oDsSpecialisation, and its ROW_STATUS values
            // decide the link operations at save time. Cancel keeps the previous rows and text.
            if (ofrm.DialogResult == DialogResult.OK)
            {
                txtSpecialisation.Text = string.Empty;
                oDsSpecialisation = ofrm.oDsData;
                if (oDsSpecialisation != null && oDsSpecialisation.Tables.Count > 0 &&
                    oDsSpecialisation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsSpecialisation.Tables[0].Rows.Count; i++)
                    {
                        // The text box is rebuilt from rows marked 'A' only. Rows marked 'D' or
                        // with no status are not shown.
                        if (oDsSpecialisation.Tables[0].Rows[i]["ROW_STATUS"].ToString() == "A")
                        {
                            if (txtSpecialisation.Text.Length > 0)
                            {
                                txtSpecialisation.AppendText(System.Environment.NewLine);
                                txtSpecialisation.AppendText(oDsSpecialisation.Tables[0].Rows[i]["PROPERTY_NAME"].ToString());
                            }
                            else
                                txtSpecialisation.Text = oDsSpecialisation.Tables[0].Rows[i]["PROPERTY_NAME"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the same picker in location mode, working on oDsLocation.
        /// </summary>
        private void btnBrowseLocation_Click(object sender, EventArgs e)
        {
            frmSpecialisationLocation ofrm = new frmSpecialisationLocation(ref oTools, oDsLocation, iVendorId);
            ofrm.bLocation = true;
            ofrm.StartPosition = FormStartPosition.CenterScreen;
            ofrm.Text = "Location";

            ofrm.ShowDialog();
            if (ofrm.DialogResult == DialogResult.OK)
            {
                txtLocation.Text = string.Empty;
                // On OK the returned DataSet replaces oDsLocation and the location text is rebuilt
                // from its 'A' rows. Cancel keeps the previous rows and text.
                oDsLocation = ofrm.oDsData;
                if (oDsLocation != null && oDsLocation.Tables.Count > 0 &&
                    oDsLocation.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsLocation.Tables[0].Rows.Count; i++)
                    {
                        if (oDsLocation.Tables[0].Rows[i]["ROW_STATUS"].ToString() == "A")
                        {
                            if (txtLocation.Text.Length > 0)
                            {
                                txtLocation.AppendText(System.Environment.NewLine);
                                txtLocation.AppendText(oDsLocation.Tables[0].Rows[i]["PROPERTY_NAME"].ToString());
                            }
                            else
                                txtLocation.Text = oDsLocation.Tables[0].Rows[i]["PROPERTY_NAME"].ToString();
                        }
                    }
                }
            }
        }

        private void btnClearUserGroup_Click(object sender, EventArgs e)
        {
            // Index -1 makes SelectedValue null, so a save sends DEFAULT_USER_ID as int.MinValue.
            // The change event also enables the email box again.
            cboUserGroups.SelectedIndex = -1;
        }
        /// <summary>
        /// While true, the next selection change is treated as programmatic and skips the
        /// confirmation. It starts true, is set again by FillDefaultVendorGroup, and is cleared
        /// after every change.
        /// </summary>
        public bool bOnLoad = true;
        private void cboUserGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank row and -1 is no selection. Only a real user disables the email
            // box.
            if (cboUserGroups.SelectedIndex > 0)
            {
                txtEmail.Enabled = false;
                if (!bOnLoad)
                {
                    // For a user-made choice, a No answer reloads the list, which restores the
                    // stored default and sets bOnLoad so the re-selection does not ask again.
                    if (MessageBox.Show(MsgManager.GetMessage("M1_17175"),
               oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        FillDefaultVendorGroup();
                    }
                }
            }
            else
                txtEmail.Enabled = true;

            // Cleared after every change, so only the first change after a load or reload is
            // silent.
            bOnLoad = false;
        }

        #region Windows Form designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose: releases the designer container's components, then the
            // base form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVendorEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.btnClearUserGroup = new System.Windows.Forms.Button();
            this.cboUserGroups = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnBrowseLocation = new System.Windows.Forms.Button();
            this.btnBrowseSpecialisation = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblSpecialisation = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.txtSpecialisation = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaxAllowedfilesize = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).BeginInit();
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
            this.gbxDetails.Controls.Add(this.btnClearUserGroup);
            this.gbxDetails.Controls.Add(this.cboUserGroups);
            this.gbxDetails.Controls.Add(this.label13);
            this.gbxDetails.Controls.Add(this.btnBrowseLocation);
            this.gbxDetails.Controls.Add(this.btnBrowseSpecialisation);
            this.gbxDetails.Controls.Add(this.lblLocation);
            this.gbxDetails.Controls.Add(this.lblSpecialisation);
            this.gbxDetails.Controls.Add(this.txtLocation);
            this.gbxDetails.Controls.Add(this.txtSpecialisation);
            this.gbxDetails.Controls.Add(this.label12);
            this.gbxDetails.Controls.Add(this.label9);
            this.gbxDetails.Controls.Add(this.txtMaxAllowedfilesize);
            this.gbxDetails.Controls.Add(this.label11);
            this.gbxDetails.Controls.Add(this.btnRemove);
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
            // btnClearUserGroup
            // 
            resources.ApplyResources(this.btnClearUserGroup, "btnClearUserGroup");
            this.btnClearUserGroup.Name = "btnClearUserGroup";
            this.btnClearUserGroup.UseVisualStyleBackColor = true;
            this.btnClearUserGroup.Click += new System.EventHandler(this.btnClearUserGroup_Click);
            // 
            // cboUserGroups
            // 
            this.cboUserGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUserGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUserGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserGroups.FormattingEnabled = true;
            this.cboUserGroups.Items.AddRange(new object[] {
            resources.GetString("cboUserGroups.Items")});
            resources.ApplyResources(this.cboUserGroups, "cboUserGroups");
            this.cboUserGroups.Name = "cboUserGroups";
            this.cboUserGroups.SelectedIndexChanged += new System.EventHandler(this.cboUserGroups_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnBrowseLocation
            // 
            resources.ApplyResources(this.btnBrowseLocation, "btnBrowseLocation");
            this.btnBrowseLocation.Name = "btnBrowseLocation";
            this.btnBrowseLocation.UseVisualStyleBackColor = true;
            this.btnBrowseLocation.Click += new System.EventHandler(this.btnBrowseLocation_Click);
            // 
            // btnBrowseSpecialisation
            // 
            resources.ApplyResources(this.btnBrowseSpecialisation, "btnBrowseSpecialisation");
            this.btnBrowseSpecialisation.Name = "btnBrowseSpecialisation";
            this.btnBrowseSpecialisation.UseVisualStyleBackColor = true;
            this.btnBrowseSpecialisation.Click += new System.EventHandler(this.btnBrowseSpecialisation_Click);
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Name = "lblLocation";
            // 
            // lblSpecialisation
            // 
            resources.ApplyResources(this.lblSpecialisation, "lblSpecialisation");
            this.lblSpecialisation.Name = "lblSpecialisation";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            // 
            // txtSpecialisation
            // 
            resources.ApplyResources(this.txtSpecialisation, "txtSpecialisation");
            this.txtSpecialisation.Name = "txtSpecialisation";
            this.txtSpecialisation.ReadOnly = true;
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
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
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
            // frmVendorEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVendorEntry";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVendorEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmVendorEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }		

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
        /// <summary>
        /// Its Tag holds the stored logo as Base64 after load or save, "" after Browse or Remove,
        /// and null when no stored logo was shown.
        /// </summary>
        private System.Windows.Forms.PictureBox pbLogo1;
        /// <summary>
        /// Its Text is the logo file name shown to the user. Its Tag is the full path after Browse,
        /// or only the stored name after load.
        /// </summary>
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMaxAllowedfilesize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblSpecialisation;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.TextBox txtSpecialisation;
        private System.Windows.Forms.Button btnBrowseLocation;
        private System.Windows.Forms.Button btnBrowseSpecialisation;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Bound to the users of this origin, with a blank first row. Its selected value becomes
        /// DEFAULT_USER_ID on update.
        /// </summary>
        private System.Windows.Forms.ComboBox cboUserGroups;
        private System.Windows.Forms.Button btnClearUserGroup;
        private System.Windows.Forms.Label lblAdditionalDetail;
        private System.Windows.Forms.TextBox txtAdditionalDetail;
        /// <summary>
        /// Designer container released in Dispose. It stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
