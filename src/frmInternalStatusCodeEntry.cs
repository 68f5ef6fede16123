/*
 * Adds or edits one internal status record and the optional stamp image attached to it. The caller
 * passes the shared Tools, the DataRow to show and fill, and an action of "ADD" or "EDIT". Load
 * copies the row into the controls. OK first stores or removes the stamp document, then runs Add
 * or UpDate, which write INT_STAT_MSTR by SQL and copy the saved values back into the row. The
 * stamp state lives in txtSP: Text holds a local path just chosen, the placeholder "<Stamp file
 * attached>", or nothing, while Tag holds a stored file id, 0, or an empty string for a path not
 * yet uploaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Shared;

namespace Masters
{
    public partial class frmInternalStatusCodeEntry : Form
    {
        /// <summary>
        /// Shared helper for SQL, messages, dates, login and error logging. Only the three-argument
        /// constructor sets it, and most handlers use it, so the form must be created through that
        /// constructor for them to work.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Read by Load and written by Add and UpDate after a successful save. The form holds the
        /// caller's own DataRow object, so the caller sees these changes.
        /// </summary>
        System.Data.DataRow oDrISC = null;
        /// <summary>
        /// Expected to be "ADD" or "EDIT". With any other value, OK only handles the stamp, and
        /// txtCode keeps its designer ReadOnly setting.
        /// </summary>
        string sAction;
        /// <summary>
        /// File name saved to ORIGINAL_F_NAME. It is loaded from the row, replaced when txtSP holds
        /// an existing local path, and emptied by the clear button.
        /// </summary>
        string sFileName = string.Empty;
        /// <summary>
        /// Becomes true only after Add or UpDate returns 1. It is reset to false at the start of
        /// each save and on Cancel, so callers can read it after the form hides.
        /// </summary>
        public bool bSuccess;
        /// <summary>
        /// Add sets this to the entered code before the insert runs, so it holds that code even if
        /// the insert then fails.
        /// </summary>
        public string iPonitID = null;

        public frmInternalStatusCodeEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ref parameters are only read. The form keeps the same Tools and DataRow objects the
        /// caller passed.
        /// </summary>
        public frmInternalStatusCodeEntry(ref Tools roTools, ref DataRow roDrISC, string csAction)
        {
            InitializeComponent();
            this.oTools = roTools;
            this.oDrISC = roDrISC;
            this.sAction = csAction;
        }

        /// <summary>
        /// Clears code and description, then hides with Cancel. The row is untouched because only
        /// Add and UpDate write to it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            bSuccess = false;
            ClearTextBoxes();
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// Runs in three stages: match the stored stamp document to txtSP, save the record for the
        /// current action, then hide on success. The stamp stage must run first because Add and
        /// UpDate read txtSP.Tag as the STAMP_FILE_ID they write.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int iFileId = -1;
            int iRetValue = -1;
            string sMessage = string.Empty;
            try
            {
                // A missing or empty Tag comes from a new record, a path just chosen, or a cleared
                // path. Setting it to 0 keeps the Convert.ToInt32 calls below from failing on an
                // empty string.
                if ((this.txtSP.Tag == null) || (this.txtSP.Tag.ToString() == string.Empty))
                    this.txtSP.Tag = 0;
                // No path is shown, but a nonzero id is still held. The stored document is removed
                // and Tag is reset to 0, so the saved row gets STAMP_FILE_ID 0. If the removal
                // fails, the save stops and the form stays open.
                if ((this.oTools.CompileSQL(this.txtSP.Text.ToString().Trim()) == "") && ((this.txtSP.Tag != null) && (this.txtSP.Tag.ToString() != "") && (Convert.ToInt32(this.txtSP.Tag.ToString()) != 0)))
                {
                    if (Convert.ToInt32(this.txtSP.Tag.ToString()) != 0)//has to delete exiting file
                    {
                        Utilities.DocumentTools docCls = new Utilities.DocumentTools(ref oTools);
                        iFileId = Convert.ToInt32(this.txtSP.Tag.ToString());
                        iRetValue = docCls.Remove_File(iFileId, ref sMessage);
                        if (iRetValue == -1)
                        {
                            MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        
                        this.txtSP.Tag = 0;
                    }
                }

                // A real path, rather than the placeholder for an already stored stamp, means a
                // new file to upload. Any nonzero Tag is removed first. After btnSF the Tag is
                // already 0 by this point, so only the upload runs.
                if (this.oTools.CompileSQL(this.txtSP.Text.ToString().Trim()) != "" && !this.txtSP.Text.ToString().Equals("<Stamp file attached>"))
                {
                    Utilities.DocumentTools oDM = new Utilities.DocumentTools(ref this.oTools);
                    if (Convert.ToInt32(this.txtSP.Tag.ToString()) != 0)
                    {
                        iFileId = Convert.ToInt32(this.txtSP.Tag.ToString());
                        iRetValue = oDM.Remove_File(iFileId, ref sMessage);
                    }
                    string sFileLoc = this.txtSP.Text.ToString().Trim();
                    // Add_File returns the new document id through this ref argument. That value
                    // goes into Tag before the result is checked.
                    iFileId = -1;
                    iRetValue = oDM.Add_File(ref iFileId, sFileLoc, ref sMessage, Shared.NucleusEnumerators.Document.DocumentType.ISC_STAMP);
                    this.txtSP.Tag = iFileId;
                    // When the upload fails, the message is shown and the save stops with the form
                    // still open, so the user can try again.
                    if (iRetValue == -1)
                    {
                        MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                this.bSuccess = false;
                if (this.sAction == "ADD")
                {
                    try
                    {
                        int iReturn = -1;
                        iReturn = this.Add();
                        
                        // Any result other than 1 jumps to Escape. The form stays visible with its
                        // entries, after Add has shown its own message.
                        if (iReturn == 1)
                            bSuccess = true;
                        else
                            goto Escape;

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this.oTools.GetMessage(ex.Message, 1100044, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        #region log error
                        try
                        { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); }
                        catch { }
                        #endregion
                        goto Escape;
                    }
                    // Reached only on success: the fields are cleared, OK is reported and the form
                    // hides.
                    this.ClearTextBoxes();
                    this.DialogResult = DialogResult.OK;
                    this.Hide();
                Escape: ;
                }
                else if (this.sAction == "EDIT")
                {
                    int iEditRetValue = -1;
                    #region try
                    try
                    {
                        iEditRetValue = this.UpDate();
                        // UpDate returns 1 only when the UPDATE succeeded. Otherwise it has
                        // already shown its message, and returning here keeps the form open.
                        if (iEditRetValue != 1)
                        {
                            bSuccess = false;
                            return;
                        }
                        else
                            bSuccess = true;
                    }
                    catch (Exception ex)
                    {
                        #region log error
                        try
                        { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); }
                        catch { }
                        #endregion
                        MessageBox.Show(this.oTools.GetMessage(ex.Message, 1100045, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    #endregion
                    // Also reached after an exception caught above, where bSuccess is still false.
                    // Callers therefore need bSuccess as well as DialogResult.
                    this.ClearTextBoxes();
                    this.DialogResult = DialogResult.OK;
                    this.Hide();
                }
            }
            #region catch
            catch (Exception ex)
            {
                // Catches failures from the stamp stage, such as a Tag that is not a number. The
                // form is left open.
                MessageBox.Show(this.oTools.GetMessage(ex.Message, 1100045, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters"); }
                catch { }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Fills the controls from the row when one is given, applies UI customisation, then sets
        /// txtCode's ReadOnly by action. Every failure in the first part is swallowed, so the
        /// action setup below still runs.
        /// </summary>
        private void frmInternalStatusCodeEntry_Load(object sender, EventArgs e)
        {
            #region populate details to textbox if in 'EDIT' mode
            try
            {
                if (oDrISC != null)
                {
                    txtCode.Text = oDrISC["INTR_STAT_CODE"].ToString();
                    txtDesc.Text = oDrISC["INTR_STAT_DESC"].ToString();
                    // Tag receives the id as a string. A DBNull id becomes an empty string and
                    // falls to the last branch below.
                    this.txtSP.Tag = oDrISC["STAMP_FILE_ID"].ToString();
                    this.sFileName = oDrISC["ORIGINAL_F_NAME"].ToString();
                    // Only the value 1 checks the box. An empty value leaves the box as the
                    // designer set it.
                    if (oDrISC["REVISION_REQUIRED"] != null && oDrISC["REVISION_REQUIRED"].ToString() != "")
                    {
                        if (Convert.ToInt32(oDrISC["REVISION_REQUIRED"].ToString()) == 1)
                        {
                            this.chkRevReq.Checked = true;
                        }
                        else
                        {
                            this.chkRevReq.Checked = false;
                        }
                    }
                    if (!this.txtSP.Tag.ToString().Equals(""))
                    {
                        // A positive id means a stamp is stored. The placeholder text marks it so
                        // OK does not upload it again, and the link opens it by id. Zero or
                        // negative ids show no stamp.
                        if (Convert.ToInt32(this.txtSP.Tag.ToString()) > 0)
                        {
                            this.txtSP.Text = "<Stamp file attached>";
                            this.llblShowStamp.Enabled = true;
                        }
                        else
                        {
                            this.txtSP.Text = "";
                            this.llblShowStamp.Enabled = false;
                        }
                    }
                    else
                    {
                        this.txtSP.Text = "";
                        this.llblShowStamp.Enabled = false;
                    }
                }
                else
                {
                    // With no row, as when adding, the fields start empty.
                    this.ClearTextBoxes();
                }
                Localise();
                //specific Form Information
                CWEIManager oCWEIManager = null;
                object oForm = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oForm = (object)this;
                string sRetMsg = string.Empty;
                // Initialise gets the module name, the form name and the form itself. A result
                // other than 1 has no effect here.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sRetMsg) != 1)
                {
                }
                //specific Form Information
            }
            catch
            {
            }
            #endregion
            #region Prepare UI for EDIT/ADD
            if (sAction == "EDIT")
            {
                // UpDate uses the code as its WHERE key, so it must not change while editing. A
                // changed code would make the UPDATE match a different record.
                this.txtCode.ReadOnly = true;
            }
            else if (sAction == "ADD")
            {
                this.txtCode.ReadOnly = false;
            }
            this.txtDesc.Focus();
            #endregion
        }

        #region Function
        /// <summary>
        /// Clears only code and description. The checkbox, the stamp fields and sFileName keep
        /// their values.
        /// </summary>
        private void ClearTextBoxes()
        {
            txtCode.Text = "";
            txtDesc.Text = "";
        }

        /// <summary>
        /// Checks the description, gets the date, then updates the record whose INTR_STAT_CODE
        /// equals the trimmed code, and copies the new values into oDrISC. It returns 1 on success.
        /// A failed check, date lookup or exception returns -1. A failed ExecuteSQL returns its own
        /// result. Every path goes through Escape to restore the cursor and clear the status
        /// message.
        /// </summary>
        private int UpDate()
        {
            int iRetValue = -1;
            int iDateRet = -1;
            int iRevReq = 0;
            int iFileId = 0;
            string[] saFields = new string[1];
            string[] saValues = new string[1];
            string sMessage = "";
            string sDate = "";
            string sLoginName = "";

            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg(oTools.GetMessage("Updating", 1100033, false));

            #region Validation for empty Description
            // The CompileSQL result of the trimmed text is compared with an empty string, so a
            // blank or all-space description is rejected before anything is written.
            if (oTools.CompileSQL(this.txtDesc.Text.Trim()) == "")
            {
                MessageBox.Show(this.oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7701"), 1100388, false),
                        this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtDesc.Text = "";
                this.txtDesc.Focus();
                goto Escape;
            }
            #endregion
            #region get date & check return value
            // The date string returned here is written to LAST_EDITED_ON.
            iDateRet = oTools.GetDate(ref sDate, ref sMessage);
            if (iDateRet != 1)
            {
                MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                goto Escape;
            }
            #endregion
            iRevReq = (this.chkRevReq.Checked == true) ? 1 : 0;
            try
            {
                // Only an existing local path updates sFileName. With the placeholder text,
                // File.Exists is false, so the name loaded from the row is kept. For example, a
                // path ending in stamp.png stores stamp.png.
                if (System.IO.File.Exists(this.txtSP.Text))
                    this.sFileName = System.IO.Path.GetFileName(this.txtSP.Text);
            }
            catch { }
            #region update internal status details to DB
            try
            {
                sLoginName = oTools.LoginName.ToString();

                // Tag holds 0 or the id set by OK. If it does not parse, TryParse leaves iFileId
                // at 0.
                Int32.TryParse(this.txtSP.Tag.ToString(), out iFileId);
                // Text values pass through CompileSQL before going into N'' literals, while
                // numbers are written as plain digits.
                saFields[0] = "UPDATE INT_STAT_MSTR SET INTR_STAT_DESC= N'" + oTools.CompileSQL(txtDesc.Text) +
                    "',SRV_ID=" + oTools.ServerID.ToString() + ",LAST_EDITED_BY= N'" + oTools.CompileSQL(oTools.LoginName) +
                    "',LAST_EDITED_ON= N'" + sDate + "', REVISION_REQUIRED=" + iRevReq.ToString() + ",STAMP_FILE_ID = " + iFileId.ToString() +
                    ",ORIGINAL_F_NAME =  N'" + oTools.CompileSQL(this.sFileName) + "' " +
                    " WHERE INTR_STAT_CODE= N'" + oTools.CompileSQL(txtCode.Text.ToString().Trim()) + "'";

                // Add passes oTools.Native as the first argument instead of ApplicationName.
                iRetValue = oTools.ExecuteSQL(oTools.ApplicationName, saFields, ref saValues, ref sMessage);
                if (iRetValue != 1)
                {
                    MessageBox.Show(sMessage,
                        this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    #region log error
                    try
                    { this.oTools.ErrorLog(sMessage, sMessage, "UpDate", this.Name, "Masters"); }
                    catch { }
                    #endregion
                    goto Escape;
                }
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpDate", this.Name, "Masters"); }
                catch { }
                #endregion
                goto Escape;
            }
            // The row is updated only after the UPDATE succeeded. A failure here is logged, and
            // the method still returns 1.
            try
            {
                oDrISC["INTR_STAT_DESC"] = this.txtDesc.Text.ToString().Trim();
                oDrISC["STAMP_FILE_ID"] = iFileId;
                oDrISC["ORIGINAL_F_NAME"] = this.sFileName;
                oDrISC["REVISION_REQUIRED"] = iRevReq;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "UpDate", this.Name, "Masters"); }
                catch { }
                #endregion
            }
            #endregion
        Escape:
            Cursor.Current = Cursors.Default;
            this.oTools.Msg();
            return iRetValue;
        }

        /// <summary>
        /// Works like UpDate, with two differences: it also requires a code, and it inserts a new
        /// record under an id taken from SYS_COUNTERS. It returns 1 once the insert succeeds and -1
        /// on every earlier failure.
        /// </summary>
        private int Add()
        {
            int iRetValue = -1;
            int iNewId = -1;
            int iReturn = -1;
            int iDateRet = -1;
            int iRevReq = -1;
            int iFileId = 0;
            string[] sSQLs = new string[1];
            string[] saValues = new string[1];
            string sMessage = "";
            string sDate = "";
            string sLoginName = "";

            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg(oTools.GetMessage("Adding", 1100029, false));

            #region Validation for empty Code
            // The code is checked before the description, so an empty code is reported and focused
            // first.
            if (oTools.CompileSQL(this.txtCode.Text.Trim()) == "")
            {
                MessageBox.Show(this.oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2449"), 1100384, false),
                        this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtCode.Text = "";
                this.txtCode.Focus();
                goto Escape;
            }
            #endregion

            #region Validation for empty Description
            if (oTools.CompileSQL(this.txtDesc.Text.Trim()) == "")
            {
                MessageBox.Show(this.oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7701"), 1100385, false),
                        this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtDesc.Text = "";
                this.txtDesc.Focus();
                goto Escape;
            }
            #endregion
            #region get date & check return value
            iDateRet = oTools.GetDate(ref sDate, ref sMessage);
            if (iDateRet != 1)
            {
                MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto Escape;
            }
            #endregion
            // The checkbox becomes 1 or 0 for REVISION_REQUIRED. The -1 set above is never
            // written.
            iRevReq = (this.chkRevReq.Checked == true) ? 1 : 0;
            iPonitID = txtCode.Text;
            try
            {
                if (System.IO.File.Exists(this.txtSP.Text))
                    this.sFileName = System.IO.Path.GetFileName(this.txtSP.Text);
            }
            catch { }
            #region get id from SYS_COUNTER & Insert data into DB
            try
            {
                // get next id from SYS_COUNTERS
                iRetValue = oTools.GetNextID("NEXT_INT_STAT_MSTR_INTR_STAT_ID", "SYS_COUNTERS", ref iNewId, ref sMessage);
                // Stops only when both the result and the id are negative. For example, a result
                // of -1 with an id of 5 still goes on to insert id 5.
                if (iRetValue < 0 && iNewId < 0)
                {
                    iRetValue = -1;
                    return iRetValue;
                }
                sLoginName = oTools.LoginName.ToString();
                // Tag holds 0 or the id set by OK. If it does not parse, TryParse leaves iFileId
                // at 0.
                Int32.TryParse(this.txtSP.Tag.ToString(), out iFileId);
                sSQLs[0] = "INSERT INTO INT_STAT_MSTR (INTR_STAT_ID,INTR_STAT_CODE, INTR_STAT_DESC, SRV_ID, LAST_EDITED_BY, LAST_EDITED_ON," +
                    "REVISION_REQUIRED,STAMP_FILE_ID,ORIGINAL_F_NAME) values(" + iNewId.ToString() + ", N'"
                + oTools.CompileSQL(txtCode.Text) + "' ,  N'" + oTools.CompileSQL(txtDesc.Text) + "' ,"
                + oTools.ServerID.ToString() + ",  N'" + oTools.CompileSQL(oTools.LoginName) + "' , N'" + sDate + "'," + iRevReq.ToString()
                + "," + iFileId.ToString() + ", N'" + oTools.CompileSQL(this.sFileName) + "')";

                // Any result other than 1 shows the message and leaves iReturn as that result.
                iReturn = oTools.ExecuteSQL(oTools.Native, sSQLs, ref saValues, ref sMessage);
                if (iReturn != 1)
                {
                    MessageBox.Show(sMessage,
                        this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    goto Escape;
                }
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "Add", this.Name, "Masters"); }
                catch { }
                #endregion
                goto Escape;
            }
            // Set once the insert has succeeded. Later failures while copying to the row are
            // logged without changing it, including a null oDrISC.
            iReturn = 1;
            try
            {
                oDrISC["INTR_STAT_CODE"] = this.txtCode.Text.ToString().Trim();
                oDrISC["INTR_STAT_DESC"] = this.txtDesc.Text.ToString().Trim();
                oDrISC["STAMP_FILE_ID"] = iFileId;
                oDrISC["ORIGINAL_F_NAME"] = this.sFileName;
                oDrISC["REVISION_REQUIRED"] = iRevReq;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "Add", this.Name, "Masters"); }
                catch { }
                #endregion
            }
            #endregion

        Escape:
            Cursor.Current = Cursors.Default;
            this.oTools.Msg();
            return iReturn;
        }
        #endregion
        #region frmInternalStatusCodeEntry_Activated
        /// <summary>
        /// Runs on every activation, not just the first. Focus returns to the editable field: the
        /// description when editing, the code otherwise.
        /// </summary>
        private void frmInternalStatusCodeEntry_Activated(object sender, EventArgs e)
        {
            if (this.sAction == "EDIT")
                this.txtDesc.Focus();
            else
                this.txtCode.Focus();
        }
        #endregion

        /// <summary>
        /// Asks CGuiApi to customise this form using the executing assembly's name. A result other
        /// than 1, or any exception, leaves the form as the designer built it.
        /// </summary>
        private void Localise()
        {
            CGuiApi oCGuiApi = new CGuiApi();
            System.Windows.Forms.Form oForm = default(System.Windows.Forms.Form);
            string sMessage = string.Empty;
            try
            {
                oForm = this;
                if (oCGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm,
                    ref sMessage) != 1)
                    return ;
            }
            catch { }
        }

        #region SP
        /// <summary>
        /// Lets the user pick one image and accepts it only if it is not read-only, at most 30 by
        /// integer kilobytes, and at most 230 pixels wide and 50 high. An accepted file is not
        /// uploaded here; OK uploads it.
        /// </summary>
        private void btnSF_Click(object sender, EventArgs e)
        {
            string sError = string.Empty;
            try
            {
                this.ofdSP.CheckFileExists = true;
                this.ofdSP.CheckPathExists = true;
                this.ofdSP.Multiselect = false;
                this.ofdSP.Filter = "All image files (*.fli;*.flc;*.cal;*.mil;*.rst;*.cg4;*.gp4;*.cals;*.bil;*.gif;*.ig4;*.jpg;*.pct;*.pict;*.png;*.rlc;*.tif;*.tiff;*.tga;*.bmp;*.dib;*.rle;*.pcx)|" +
                                   "*.fli;*.flc;*.cal;*.mil;*.rst;*.cg4;*.gp4;*.cals;*.bil;*.gif;*.ig4;*.jpg;*.pct;*.pict;*.png;*.rlc;*.tif;*.tiff;*.tga;*.bmp;*.dib;*.rle;*.pcx|" +
                                   "Autodesk Animator (*.fli,*.flc)|*.fli;*.flc|" +
                                   "CALS Type (*.cal,*.mil,*.rst,*.cg4,*.gp4,*.cals)|*.cal;*.mil;*.rst;*.cg4;*.gp4;*.cals|" +
                                   "GIS-GeoSPOT (*.bil)|*.bil|" +
                                   "Grpahics Interchange Format (*.gif)|*.gif|" +
                                   "Image Systems CCITT Group 4 (*.ig4)|*.ig4|" +
                                   "JPEG File Interchange Format (*.jpg)|*.jpg|" +
                                   "Macintosh PICT (*.pct,*.pict)|*.pct;*.pict|" +
                                   "Portable Network Graphics file (*.png)|*.png|" +
                                   "RLC (*.rlc)|*.rlc|" +
                                   "Tagged Image File Format (*.tif,*.tiff)|*.tif;*.tiff|" +
                                   "Truevision Targa (*.tga)|*.tga|" +
                                   "Windows Bitmap (*.bmp,*.dib,*.rle)|*.bmp;*.dib;*.rle|" +
                                   "ZSoft PC Paintbrush (*.pcx)|*.pcx";

                if (this.ofdSP.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    // A read-only file raises an exception with a localised message, which the
                    // catch below shows and logs.
                    FileAttributes attrib = File.GetAttributes(ofdSP.FileName);
                    if ((attrib & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        sError = oTools.GetMessage("The selected file is 'Read-only', cannot add 'Read-only' file as stamp.", 2020109, true);
                        throw new Exception(sError);
                    }

                    //Stamp File Size restrict
                    System.IO.FileStream logStream = new System.IO.FileStream(this.ofdSP.FileName, System.IO.FileMode.Open);
                    // The stream is opened only to read the length and is closed right away.
                    long size = logStream.Length;
                    logStream.Close();
                    //Stamp File Dimentin Restriction
                    Image iImage = Image.FromFile(this.ofdSP.FileName);
                    // Width and height are read, then the image is disposed at once, because
                    // Image.FromFile keeps the file open until it is disposed.
                    int iWidth = iImage.Width;
                    int iHeight = iImage.Height;
                    iImage.Dispose();
                    // size / 1024 is integer division, so 31,743 bytes gives 30 and passes, while
                    // 31,744 bytes gives 31 and fails. A 230x50 image passes; a 231x50 image does
                    // not.
                    if (30 >= size / 1024 && 230 >= iWidth && 50 >= iHeight)
                    {
                        this.txtSP.Text = ofdSP.FileName;
                        // An empty Tag marks the path as not yet stored. OK turns it into 0 and
                        // then uploads the file.
                        this.txtSP.Tag = string.Empty;
                        this.llblShowStamp.Enabled = true;
                    }
                    else
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3638"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnSF_Click", this.Name, "Masters"); }
                catch { }
                #endregion
            }
        }

        /// <summary>
        /// Clears the stamp on screen and drops the id from Tag. If OK is pressed next, neither
        /// stamp branch runs, and the record is saved with STAMP_FILE_ID 0 and an empty
        /// ORIGINAL_F_NAME.
        /// </summary>
        private void btnPathClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txtSP.Text != "")
                {
                    this.txtSP.Text = "";
                    this.llblShowStamp.Enabled = false;
                }
                this.txtSP.Tag = string.Empty;
                this.sFileName = string.Empty;
            }
            catch { }
        }

        /// <summary>
        /// A positive Tag is opened from storage by its id. Otherwise a nonempty txtSP is treated
        /// as a local path, which must exist and is opened through the viewer. Local-path failures
        /// are raised as exceptions so the catch shows and logs them.
        /// </summary>
        private void llblShowStamp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int iRetStamp = -1;
            string sMessage = "";
            int iDocId = 0;
            #region Stamp
            Utilities.DocumentTools docCls = new Utilities.DocumentTools(ref oTools);
            try
            {
                //check stamp file attached before
                if (this.txtSP.Tag != null && this.txtSP.Tag.ToString().Trim() != string.Empty && Convert.ToInt32(this.txtSP.Tag.ToString()) > 0)
                {
                    // Convert.ToInt32 handles both forms Tag takes: the string set by Load and the
                    // int set by OK.
                    iDocId = Convert.ToInt32(this.txtSP.Tag);
                    iRetStamp = docCls.View_File(iDocId, ref sMessage);
                    if (iRetStamp != 1)
                    {
                        // A storage viewing failure shows its message and returns without logging,
                        // unlike the local-path failures below.
                        MessageBox.Show(this.oTools.GetMessage(sMessage.ToString(), 1100352, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                    if (this.txtSP.Text != string.Empty)
                    {
                        //check file exist or not
                        if (!File.Exists(this.txtSP.Text.ToString().Trim()))
                        {
                            throw new Exception("Selected file does not exist.");
                        }
                        #region View
                        docCls.IsviewerSet = true;
                        docCls.iUser_Viewer = 1;
                        iRetStamp = docCls.View(this.txtSP.Text.ToString().Trim(), ref sMessage);
                        if (iRetStamp != 1)
                        {
                            throw new Exception(sMessage);
                        }
                        #endregion
                    }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                #region log error
                try
                { this.oTools.ErrorLog(ex.ToString(), ex.Message, "llblShowStamp_LinkClicked", this.Name, "Masters"); }
                catch { }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
