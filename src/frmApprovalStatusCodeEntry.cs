/*
 * Adds or edits one approval status record in APPROV_STAT_MSTR: a code, a description, a response
 * value of at most 100, a revision-required flag and an optional small stamp image kept through
 * Utilities.DocumentTools. The caller passes the shared Tools object, the DataRow to show and
 * fill, and the action "ADD" or "EDIT", and Load copies that row into the controls. A stored stamp
 * appears as placeholder text with its document id in txtSP.Tag, while a newly picked stamp puts a
 * local path in txtSP.Text and empties the tag. On OK the stamp document is removed or stored
 * first so the tag holds the final id, then Add or UpDate validates the fields, runs the SQL,
 * writes the values back into the caller's row, and the dialog hides with bSuccess set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    public partial class frmApprovalStatusCodeEntry : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller; used for messages, SQL execution, dates, ids, the
        /// login name and error logging.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// Row shown on load and written back after a successful save, so the caller's DataTable
        /// reflects the change without a reload; null on load means the controls are cleared
        /// instead.
        /// </summary>
        private System.Data.DataRow oDrASC;
        /// <summary>
        /// Chooses the save path in btnOK_Click and whether txtCode is editable; only "ADD" and
        /// "EDIT" are acted on.
        /// </summary>
        private string sAction;
        /// <summary>
        /// Original name of the stamp file saved with the record; starts from the row's
        /// ORIGINAL_F_NAME and is replaced only when txtSP names a file that exists on disk.
        /// </summary>
        private string sFileName = string.Empty;
        /// <summary>
        /// 1 or 0 from chkRevisionReq, set just before building the SQL and reused for the row's
        /// REVISION_REQUIRED.
        /// </summary>
        private int iCheckBox;
        /// <summary>
        /// Result flag read by the caller after the dialog hides; true only after Add or UpDate
        /// returns 1.
        /// </summary>
        public bool bSuccess;
        /// <summary>
        /// Set by Add to the entered code before the new id is taken, for the caller to read.
        /// </summary>
        public string iPonitID = null;
        public frmApprovalStatusCodeEntry()
        {
            // Only the designer setup runs here; oTools, the row and the action stay unset, and
            // most handlers below call oTools, so the three-argument constructor is the one that
            // prepares the form for saving.
            InitializeComponent();
        }

        public frmApprovalStatusCodeEntry(ref Tools roTools, ref System.Data.DataRow roDrASC, string csAction)
        {
            InitializeComponent();
            // The Tools object and the row are kept as references, so later writes to oDrASC land
            // in the caller's row.
            oTools = roTools;
            oDrASC = roDrASC;
            sAction = csAction;
        }

        #region EVENTS

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the flag tells the caller nothing was saved even if the same instance was
            // used before.
            bSuccess = false;
            ClearTextBoxes();
            this.DialogResult = DialogResult.Cancel;
            // The form is hidden rather than closed, so the instance and its public fields stay
            // readable by the caller.
            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int iDocumentTypeID = -1;
            int iReturnStatus = -1;
            string sMessage = string.Empty;
            try
            {
                // A null or empty tag (new record, or a path just picked or cleared) becomes 0 so
                // the Convert.ToInt32 calls below get a number.
                if (txtSP.Tag == null || txtSP.Tag.ToString() == string.Empty)
                    txtSP.Tag = 0;

                // An empty path box with a nonzero id left in the tag means the stored stamp
                // should go: the document is removed and the tag reset to 0; if Remove_File
                // returns -1 its message is shown and nothing is saved.
                if (oTools.CompileSQL(txtSP.Text.ToString().Trim()) == "" && txtSP.Tag != null && txtSP.Tag.ToString() != "" && Convert.ToInt32(txtSP.Tag.ToString()) != 0)
                {
                    if (Convert.ToInt32(txtSP.Tag.ToString()) != 0)
                    {
                        Utilities.DocumentTools oDocumentTools = new Utilities.DocumentTools(ref oTools);
                        iDocumentTypeID = Convert.ToInt32(txtSP.Tag.ToString());
                        iReturnStatus = oDocumentTools.Remove_File(iDocumentTypeID, ref sMessage);
                        if (iReturnStatus == -1)
                        {
                            MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        txtSP.Tag = 0;
                    }
                }

                // Text that is neither empty nor the placeholder is a path picked with btnSF, so
                // any document still named by the tag is removed (its result is not checked) and
                // the file is stored as a new APPSTAMPFILE document.
                if (oTools.CompileSQL(txtSP.Text.ToString().Trim()) != "" && !txtSP.Text.ToString().Equals("<Stamp file attached>"))
                {
                    Utilities.DocumentTools oDocumentTools = new Utilities.DocumentTools(ref oTools);
                    if (Convert.ToInt32(txtSP.Tag.ToString()) != 0)
                    {
                        iDocumentTypeID = Convert.ToInt32(txtSP.Tag.ToString());
                        iReturnStatus = oDocumentTools.Remove_File(iDocumentTypeID, ref sMessage);

                    }
                    string sFile = txtSP.Text.ToString().Trim();
                    iDocumentTypeID = -1;
                    // Add_File receives -1 by reference and fills in the new document id, which
                    // goes into the tag before the status check so Add or UpDate reads it through
                    // int.TryParse.
                    iReturnStatus = oDocumentTools.Add_File(ref iDocumentTypeID, sFile, ref sMessage, Shared.NucleusEnumerators.Document.DocumentType.APPSTAMPFILE);
                    txtSP.Tag = iDocumentTypeID;
                    if (iReturnStatus == -1)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                #region ADD
                // Reset before either branch so a failed or invalid save leaves bSuccess false.
                bSuccess = false;
                if (sAction == "ADD")
                {
                    try
                    {
                        int iReturn = -1;
                        // Add returns 1 only after the INSERT succeeds; validation failures return
                        // -1 after showing their own message, so returning here keeps the dialog
                        // open for correction.
                        iReturn = Add();
                        if (iReturn == 1)
                        {
                            bSuccess = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                    catch (Exception oEx)
                    {
                        // Exceptions thrown from Add are shown through GetMessage with this
                        // message id and logged; a failure inside ErrorLog is ignored so the
                        // warning still stands.
                        MessageBox.Show(oTools.GetMessage(oEx.Message, 1100044, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        try
                        {
                            oTools.ErrorLog(oEx.ToString(), oEx.Message, "btnOK_Click", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        return;
                    }
                    // The fields are cleared before hiding so a reused instance opens empty.
                    ClearTextBoxes();
                    this.DialogResult = DialogResult.OK;
                    this.Hide();
                }
                #endregion

                #region EDIT
                else
                    if (sAction == "EDIT")
                    {
                        int iReturn = -1;
                        try
                        {
                            // UpDate follows the same contract as Add: 1 on a written row, -1
                            // after a validation or SQL failure it has already reported.
                            iReturn = UpDate();
                            if (iReturn == 1)
                            {
                                bSuccess = true;
                            }
                            else
                            {
                                bSuccess = false;
                                return;
                            }
                        }
                        catch (Exception oEx)
                        {
                            MessageBox.Show(oTools.GetMessage(oEx.Message, 1100045, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            try
                            {
                                oTools.ErrorLog(oEx.ToString(), oEx.Message, "btnOK_Click", this.Name, "Masters");
                            }
                            catch
                            {
                            }
                            return;
                        }
                        ClearTextBoxes();
                        this.DialogResult = DialogResult.OK;
                        this.Hide();
                    }
                #endregion
            }
            catch (Exception oEx)
            {
                // Catches failures from the stamp steps above, such as Remove_File, Add_File or a
                // tag that does not convert to a number.
                MessageBox.Show(oTools.GetMessage(oEx.Message, 1100045, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void frmApprovalStatusCodeEntry_Load(object sender, EventArgs e)
        {
            try
            {
                if (oDrASC != null)
                {
                    // Each column is read with ToString, so DBNull values come through as empty
                    // strings.
                    txtCode.Text = oDrASC["APP_STAT_CODE"].ToString();
                    txtDesc.Text = oDrASC["DESCRIPTION"].ToString();
                    txtPerComp.Text = oDrASC["RESPONSE_VALUE"].ToString();
                    // The spinner is only set when the row has a response value; Convert.ToInt32
                    // needs a whole-number string here, and an exception jumps to the empty catch
                    // below, skipping the rest of this block.
                    if (oDrASC["RESPONSE_VALUE"] != null && oDrASC["RESPONSE_VALUE"].ToString() != "")
                        nupCustRespValue.Value = Convert.ToInt32(oDrASC["RESPONSE_VALUE"].ToString());
                    // The tag keeps the id as a string; later code converts it with
                    // Convert.ToInt32 or int.TryParse.
                    txtSP.Tag = oDrASC["STAMP_FILE_ID"].ToString();
                    sFileName = oDrASC["ORIGINAL_F_NAME"].ToString();

                    if (oDrASC["REVISION_REQUIRED"] != null && oDrASC["REVISION_REQUIRED"].ToString() != "")
                    {
                        // Only a stored value of 1 checks the box; any other number leaves it
                        // unchecked, and an empty value leaves the box as it is.
                        if (Convert.ToInt32(oDrASC["REVISION_REQUIRED"].ToString()).Equals(1))
                        {
                            chkRevisionReq.Checked = true;
                        }
                        else
                        {
                            chkRevisionReq.Checked = false;
                        }
                    }

                    // A positive id means a stored stamp exists: the path box gets the placeholder
                    // text, which btnOK_Click recognises and does not upload again, and the viewer
                    // link is enabled. Zero, negative or empty ids show an empty box and disable
                    // the link.
                    if (!txtSP.Tag.ToString().Equals(""))
                    {
                        if (Convert.ToInt32(txtSP.Tag.ToString()) > 0)
                        {
                            txtSP.Text = "<Stamp file attached>";
                            llblShowStamp.Enabled = true;
                        }
                        else
                        {
                            txtSP.Text = "";
                            llblShowStamp.Enabled = false;
                        }
                    }
                    else
                    {
                        txtSP.Text = "";
                        llblShowStamp.Enabled = false;
                    }
                }
                else
                {
                    ClearTextBoxes();
                }

                CWEIManager oCWEIManager = null;
                object oForm = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oForm = this;
                string sMessage = string.Empty;
                // Initialise is handed this form as an object by reference; a result other than 1
                // and any exception in this block are ignored, so loading goes on.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sMessage) != 1)
                {
                }
            }
            catch
            {
            }
            // In EDIT the code is the key in the UPDATE's WHERE clause, so it is made read-only;
            // in ADD the user types it.
            if (sAction == "EDIT")
            {
                txtCode.ReadOnly = true;
            }
            else if
                (sAction == "ADD")
            {
                txtCode.ReadOnly = false;
            }
            txtDesc.Focus();
            // Localise runs last, after the values and read-only state are in place.
            Localise();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets code, description, spinner and checkbox only; txtPerComp, the path box, its tag
        /// and sFileName keep their values.
        /// </summary>
        private void ClearTextBoxes()
        {
            txtCode.Text = "";
            txtDesc.Text = "";
            nupCustRespValue.Value = 0;
            chkRevisionReq.Checked = false;
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message and returns -1: empty
        /// description, then a response value that is not numeric or is over 100, then a failed
        /// date lookup; an empty response value falls to the final else. Example: "75" passes and
        /// is written, "150" is rejected, "" shows the M_2463 message.
        /// </summary>
        private int UpDate()
        {
            int iReturn = -1, iDateReturn = -1, iSPID = 0;
            string[] sSQL = new string[1];
            string[] sDummyArray = new string[1];
            string sMessage = "", sDate = "";
            string sUserName = "";
            // The wait cursor and status text set here are restored in the finally block on every
            // return path.
            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg(oTools.GetMessage("Updating", 1100033, false));
            try
            {
                if (oTools.CompileSQL(txtDesc.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4931"), 1100037, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDesc.Focus();
                }
                else if (oTools.CompileSQL(txtPerComp.Text.Trim()) != string.Empty)
                {
                    bool isNumeric = CustomRegularExpressions.IsNumeric(txtPerComp.Text.ToString());
                    if (!isNumeric)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2365"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Only the upper bound of 100 is checked here.
                        int i = Convert.ToInt32(txtPerComp.Text.ToString());
                        if (i > 100)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2364"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtPerComp.Focus();
                        }
                        else
                        {
                            // The date comes from oTools.GetDate rather than the local clock and
                            // is written as LAST_EDITED_ON.
                            iDateReturn = oTools.GetDate(ref sDate, ref sMessage);
                            if (iDateReturn != 1)
                            {
                                MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                try
                                {
                                    // The placeholder text is not an existing file, so an
                                    // unchanged stored stamp keeps the name read on load; a path
                                    // picked with btnSF replaces it. A bad path throws inside
                                    // File.Exists or GetFileName and is ignored.
                                    if (File.Exists(txtSP.Text))
                                        sFileName = Path.GetFileName(txtSP.Text);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    if (chkRevisionReq.Checked)
                                    {
                                        iCheckBox = 1;
                                    }
                                    else
                                    {
                                        iCheckBox = 0;
                                    }


                                    sUserName = oTools.LoginName.ToString();


                                    // TryParse leaves iSPID at 0 when the tag is empty or not a
                                    // number, so the row is saved with no stamp.
                                    int.TryParse(txtSP.Tag.ToString(), out iSPID);


                                    // Text values pass through CompileSQL and are wrapped as
                                    // N'...' literals; REVISION_REQUIRED, RESPONSE_VALUE and
                                    // STAMP_FILE_ID are written as bare numbers. The row is found
                                    // by its code, which Load made read-only for EDIT.
                                    sSQL[0] = "UPDATE  " + "APPROV_STAT_MSTR" + " SET "
                                         + "DESCRIPTION" + " =  N'" + oTools.CompileSQL(txtDesc.Text.Trim()) + "',"
                                         + "REVISION_REQUIRED" + " = " + (iCheckBox).ToString() + " , "
                                         + "RESPONSE_VALUE" + " = " + oTools.CompileSQL(txtPerComp.Text).Trim() + " ,"
                                         + "LAST_EDITED_BY" + "= N'" + oTools.CompileSQL(sUserName) + "',"
                                         + "LAST_EDITED_ON" + "= N'" + sDate + "',"
                                         + "STAMP_FILE_ID" + " = " + iSPID + ","
                                         + "ORIGINAL_F_NAME" + " =  N'" + oTools.CompileSQL(sFileName) + "'  "
                                         + "where " + "APP_STAT_CODE" + "= N'"+ oTools.CompileSQL(txtCode.Text.ToString().Trim())  + "' ";

                                    // Executed against the connection named by
                                    // oTools.ApplicationName; anything other than 1 shows the
                                    // returned message and is passed back as the result.
                                    iReturn = oTools.ExecuteSQL(oTools.ApplicationName, sSQL, ref sDummyArray, ref sMessage);
                                    if (iReturn != 1)
                                    {
                                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return iReturn;
                                    }
                                }
                                catch (Exception oEx)
                                {
                                    try
                                    {
                                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "UpDate", this.Name, "Masters");
                                    }
                                    catch
                                    {
                                    }
                                    // The exception text is kept only in the local sMessage; the
                                    // -1 result is what tells btnOK_Click the save failed.
                                    sMessage = oEx.Message;
                                    return iReturn;
                                }
                                try
                                {
                                    // The database write has already succeeded here, so a failure
                                    // while writing the row is only logged and iReturn stays 1.
                                    oDrASC["DESCRIPTION"] = txtDesc.Text.Trim();
                                    oDrASC["REVISION_REQUIRED"] = iCheckBox.ToString();
                                    oDrASC["STAMP_FILE_ID"] = iSPID;
                                    oDrASC["ORIGINAL_F_NAME"] = sFileName;
                                    oDrASC["RESPONSE_VALUE"] = txtPerComp.Text.ToString();
                                }
                                catch (Exception oEx)
                                {
                                    try
                                    {
                                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "UpDate", this.Name, "Masters");
                                    }
                                    catch
                                    {
                                    }
                                    sMessage = oEx.Message;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2463"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPerComp.Focus();
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
                oTools.Msg();
            }
            return iReturn;
        }

        /// <summary>
        /// Follows UpDate's contract with extra steps: the code must not be empty, and a new
        /// APP_STAT_ID is taken from GetNextMasterID before the INSERT. Validation failures show a
        /// message and return -1; a successful INSERT returns 1 and fills the caller's row.
        /// </summary>
        private int Add()
        {
            int iReturn = -1, iDateReturn = -1, iSPID = 0;
            string[] sSQL = new string[1];
            string[] sDummyArray = new string[1];
            string sMessage = "", sDate = "";
            string sUserName = "";
            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg(oTools.GetMessage("Adding", 1100029, false));
            try
            {
                if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2489"), 1100031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCode.Focus();
                }
                else if (oTools.CompileSQL(txtDesc.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2490"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtDesc.Focus();
                }
                else if (oTools.CompileSQL(txtPerComp.Text.Trim()) != string.Empty)
                {
                    bool isNumeric = CustomRegularExpressions.IsNumeric(txtPerComp.Text.ToString());
                    if (!isNumeric)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2362"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        int i = Convert.ToInt32(txtPerComp.Text.ToString());
                        if (i > 100)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2361"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtPerComp.Focus();
                        }
                        else
                        {
                            iDateReturn = oTools.GetDate(ref sDate, ref sMessage);
                            if (iDateReturn != 1)
                            {
                                MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                if (chkRevisionReq.Checked)
                                {
                                    iCheckBox = 1;
                                }
                                else
                                {
                                    iCheckBox = 0;
                                }

                                // Set as soon as validation passes, before the id lookup, so it
                                // holds the entered code even if a later step fails.
                                iPonitID = txtCode.Text;

                                int iPointID = -1;
                                // Passes 37 and receives the next id through iPointID; any result
                                // other than 1 shows M_1351, logs the returned message and ends
                                // the add with -1.
                                int iValue = oTools.GetNextMasterID(37, ref iPointID, ref sMessage);

                                if (iValue != 1)
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1351"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    try
                                    {
                                        oTools.ErrorLog(sMessage, sMessage, "", this.Name, "WrenchBlog");
                                    }
                                    catch
                                    {
                                    }
                                    return iReturn;
                                }

                                try
                                {
                                    if (File.Exists(txtSP.Text))
                                        sFileName = Path.GetFileName(txtSP.Text);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    sUserName = oTools.LoginName.ToString();


                                    int.TryParse(txtSP.Tag.ToString(), out iSPID);


                                    // The new row's id comes from GetNextMasterID and SRV_ID from
                                    // oTools.ServerID; unlike UpDate, RESPONSE_VALUE is sent as a
                                    // quoted N'...' literal.
                                    sSQL[0] = " INSERT INTO " + "APPROV_STAT_MSTR" + " ("
                                        + "APP_STAT_ID" + ","
                                         + "APP_STAT_CODE" + ", "
                                         + "DESCRIPTION" + ", "
                                         + "SRV_ID" + ", "
                                         + "REVISION_REQUIRED" + ", "
                                          + "RESPONSE_VALUE" + ", "
                                         + "LAST_EDITED_BY" + ", "
                                         + "LAST_EDITED_ON" + ","
                                         + "STAMP_FILE_ID" + ","
                                         + "ORIGINAL_F_NAME"
                                         + ")  VALUES "
                                         + "(" + iPointID.ToString() + ","
                                         + "N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "', "
                                         + "N'" + oTools.CompileSQL(txtDesc.Text.Trim()) + "',"
                                         + "" + oTools.ServerID.ToString() + ","
                                         + "" + iCheckBox.ToString() + ", "
                                         + "N'" + oTools.CompileSQL(txtPerComp.Text).Trim() + "', "
                                         + "N'" + oTools.CompileSQL(sUserName) + "', "
                                         + "N'" + sDate + "'," + iSPID.ToString() + ", "
                                         + "N'" + oTools.CompileSQL(sFileName) + "')";

                                    // Run against oTools.Native, whereas UpDate uses
                                    // oTools.ApplicationName.
                                    iReturn = oTools.ExecuteSQL(oTools.Native, sSQL, ref sDummyArray, ref sMessage);
                                    if (iReturn != 1)
                                    {
                                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return iReturn;
                                    }
                                }
                                catch (Exception oEx)
                                {
                                    try
                                    {
                                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "Add", this.Name, "Masters");
                                    }
                                    catch
                                    {
                                    }
                                    sMessage = oEx.Message;
                                    return iReturn;
                                }
                                // Set to 1 explicitly, so a later failure while filling the row
                                // does not change the result of a database write that already
                                // succeeded.
                                iReturn = 1;
                                try
                                {
                                    // The code is written into the row here because a new row
                                    // starts without one.
                                    oDrASC["APP_STAT_CODE"] = txtCode.Text.ToString().Trim();
                                    oDrASC["DESCRIPTION"] = txtDesc.Text.ToString().Trim();
                                    oDrASC["REVISION_REQUIRED"] = iCheckBox.ToString();
                                    oDrASC["STAMP_FILE_ID"] = iSPID;
                                    oDrASC["ORIGINAL_F_NAME"] = sFileName;
                                    oDrASC["RESPONSE_VALUE"] = txtPerComp.Text.ToString();
                                }
                                catch (Exception oEx)
                                {
                                    try
                                    {
                                        oTools.ErrorLog(oEx.ToString(), oEx.Message, "Add", this.Name, "Masters");
                                    }
                                    catch
                                    {
                                    }
                                    sMessage = oEx.Message;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2506"), 1110031, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPerComp.Focus();
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                oTools.Msg();
            }
            return iReturn;
        }


        /// <summary>
        /// Rounds the spinner to a whole number, then moves the value one step away and back so two
        /// real changes happen, which makes the control raise ValueChanged and refresh its text
        /// even when the number itself is unchanged. At Maximum it steps down first and at Minimum
        /// up first, so the step stays in range. Example: 7.6 rounds to 8, then goes to 9 and back
        /// to 8. Math.Round on a decimal rounds halves to even, so 2.5 becomes 2. If Maximum equals
        /// Minimum the step throws and the empty catch leaves the rounded value.
        /// </summary>
        private void ValidateNumericUpDownControl(ref NumericUpDown roNumericUpDown)
        {
            try
            {
                roNumericUpDown.Value = Math.Round(roNumericUpDown.Value);
                if (roNumericUpDown.Value == roNumericUpDown.Maximum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                }
                else if (roNumericUpDown.Value == roNumericUpDown.Minimum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
                else
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets CGuiApi.CustomiseUI adjust this form, keyed by the executing assembly's name; a
        /// result other than 1 or an exception simply ends the method.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi(); Form oControl = null;
            string sMessage = string.Empty;
            try
            {
                oControl = this;
                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oControl, ref sMessage) != 1) return;
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Wired to Activated in the designer; the empty body means activation changes nothing.
        /// </summary>
        private void frmApprovalStatusCodeEntry_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when focus leaves the spinner; e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void nupCustRespValue_Validating(object sender, CancelEventArgs e)
        {
            ValidateNumericUpDownControl(ref nupCustRespValue);
        }

        private void nupCustRespValue_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler and the two below it are wired in the designer but empty; txtPerComp's only
        /// input filtering is in txtPerComp_KeyPress, and the range check happens on save.
        /// </summary>
        private void txtPerComp_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtPerComp_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void txtPerComp_Validating(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Picks a stamp image and accepts it only if it is small enough. The file size is read
        /// through a FileStream and the size in pixels through Image.FromFile, and each is released
        /// before the checks. An unreadable or non-image file throws, and the catch shows and logs
        /// it.
        /// </summary>
        private void btnSF_Click(object sender, EventArgs e)
        {
            try
            {
                ofdSP.CheckFileExists = true;
                ofdSP.CheckPathExists = true;
                ofdSP.Multiselect = false;
                ofdSP.Filter = "All image files |(*.fli;*.flc;*.cal;*.mil;*.rst;*.cg4;*.gp4;*.cals;*.bil;*.gif;*.ig4;" +
                               "*.jpg;*.pct;*.pict;*.png;*.rlc;*.tif;*.tiff;*.tga;*.bmp;*.dib;*.rle;*.pcx)" +
                               "|Autodesk Animator (*.fli,*.flc)|*.fli;*.flc" +
                               "|CALS Type (*.cal,*.mil,*.rst,*.cg4,*.gp4,*.cals)|*.cal;*.mil;*.rst;*.cg4;*.gp4;*.cals" +
                               "|GIS-GeoSPOT (*.bil)|*.bil|Grpahics Interchange Format (*.gif)|*.gif" +
                               "|Image Systems CCITT Group 4 (*.ig4)|*.ig4" +
                               "|JPEG File Interchange Format (*.jpg)|*.jpg" +
                               "|Macintosh PICT (*.pct,*.pict)|*.pct;*.pict|Portable Network Graphics file (*.png)|*.png" +
                               "|RLC (*.rlc)|*.rlc|Tagged Image File Format (*.tif,*.tiff)|*.tif;*.tiff" +
                               "|Truevision Targa (*.tga)|*.tga" +
                               "|Windows Bitmap (*.bmp,*.dib,*.rle)|*.bmp;*.dib;*.rle" +
                               "|ZSoft PC Paintbrush (*.pcx)|*.pcx";

                // Any result other than Cancel is taken as a chosen file.
                if (ofdSP.ShowDialog() != DialogResult.Cancel)
                {
                    FileStream oFile = new FileStream(ofdSP.FileName, FileMode.Open);
                    long fileSize = oFile.Length;
                    oFile.Close();

                    Image oImage = Image.FromFile(ofdSP.FileName);
                    var imgWidth = oImage.Width;
                    var imgHeight = oImage.Height;

                    oImage.Dispose();

                    //Check file size and file width & height
                    if (fileSize / 1024 <= 30 && imgWidth <= 230 && imgHeight <= 50)
                    {
                        // The path goes into the box and the tag is emptied, so btnOK_Click sees a
                        // new file to store and replaces any stamp the tag named.
                        txtSP.Text = ofdSP.FileName;
                        txtSP.Tag = string.Empty;
                        llblShowStamp.Enabled = true;
                    }
                    else
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3638"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "btnSF_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the path box and link, and empties the tag and sFileName, so the next save writes
        /// STAMP_FILE_ID 0 and an empty file name; an empty tag becomes 0 in btnOK_Click, so no
        /// document is removed there.
        /// </summary>
        private void btnPathClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtSP.Text != "")
                {
                    txtSP.Text = "";
                    llblShowStamp.Enabled = false;
                }

                txtSP.Tag = string.Empty;
                sFileName = string.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the stamp from one of two sources: a positive id in the tag is a stored document
        /// opened with View_File, while otherwise a non-empty path box names a local file just
        /// picked. The tag checks short-circuit, so an empty tag after a pick never reaches
        /// Convert.ToInt32.
        /// </summary>
        private void llblShowStamp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int iReturn = -1;
            string sReturn = "";
            int iDocumentID = 0;
            Utilities.DocumentTools oDocumentTools = new Utilities.DocumentTools(ref oTools);
            try
            {
                if (txtSP.Tag != null && txtSP.Tag.ToString().Trim() != string.Empty && (Convert.ToInt32(txtSP.Tag.ToString()) > 0))
                {
                    iDocumentID = Convert.ToInt32(txtSP.Tag);
                    iReturn = oDocumentTools.View_File(iDocumentID, ref sReturn);
                    if (iReturn != 1)
                    {
                        // A failed View_File shows its message and returns without logging, unlike
                        // the path branch, whose failures are thrown into the catch below.
                        MessageBox.Show(oTools.GetMessage(sReturn.ToString(), 1100352, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else if (txtSP.Text != string.Empty)
                {
                    if (!File.Exists(txtSP.Text.ToString().Trim()))
                    {
                        throw new Exception("Selected file does not exist.");
                    }
                    // Both viewer settings are set before View opens the local file.
                    oDocumentTools.IsviewerSet = true;
                    oDocumentTools.iUser_Viewer = 1;
                    iReturn = oDocumentTools.View(txtSP.Text.ToString().Trim(), ref sReturn);
                    if (iReturn != 1)
                    {
                        throw new Exception(sReturn);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "llblShowStamp_LinkClicked", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Blocks any key that is not a control key, a digit or '.', and blocks a second '.';
        /// control keys such as Backspace pass. Example: with "12" typed, '.' is accepted, but with
        /// "12.5" it is ignored. Pasted text is not filtered here.
        /// </summary>
        private void txtPerComp_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
