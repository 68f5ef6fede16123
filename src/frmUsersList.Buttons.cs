/*
 * Handles the button and menu clicks of the user list form: adding, editing, searching, clearing
 * and refreshing the user grid, and resetting a user's password. The add and edit handlers open
 * modal dialogs. When a dialog reports OK through bOkclick, they reload gvUserMaster with
 * FillGridUsers, or with FillGridSearchUsers when a search is active (bclicksearch). A password
 * reset runs from tsUpdatepwd_Click through a dialog into fUserDetailsUpdationForResetPassword,
 * which saves the password, queues a notification mail and writes a log entry; the caller then
 * updates the USER_MASTER cache version. Handlers share state through form fields such as
 * sDetails, sUsername, sPwd, bPwdChange, bflag and the bclick flags, and most of them show and log
 * any exception instead of letting it escape.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Security.Policy;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        #region "events"
        /// <summary>
        /// Opens the contact dialog for the user held in sDetails and sUsername, and does nothing
        /// while xtlUsers has no selection.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            try
            {
                if (xtlUsers.Selection.Count > 0)
                {
                    // With no search active, bclick_Property is forced true so the first branch
                    // runs. The search branch is reached only when bclicksearch is true and
                    // bclick_Property is not true.
                    if (bclicksearch != true)
                    {
                        bclick_Property = true;

                    }

                    if (bclick_Property == true)
                    {

                        // The flags and names are passed by ref, so any value the dialog writes
                        // back to them is seen by this form after the dialog closes.
                        Masters.frmContact ofrmContact = new Masters.frmContact(ref oTools, ref  sDetails, ref sUsername, ref  bclick_Property);
                        ofrmContact.WindowState = FormWindowState.Normal;
                        ofrmContact.tcUserdetails.SelectedIndex = 0;
                        ofrmContact.ShowDialog();

                        // bOkclick is read only after ShowDialog returns, so the grid is reloaded
                        // only when the dialog was confirmed.
                        if (ofrmContact.bOkclick == true)
                        {
                            iRetVal = FillGridUsers(this.gvUserMaster);
                            // A return value of -1 from FillGridUsers signals a failed fill.
                            if (iRetVal == -1)
                            {
                                return;
                            }
                        }

                    }
                    else if (bclicksearch == true)
                    {
                        // bclicksearch is handed to the dialog in place of bclick_Property.
                        Masters.frmContact ofrmContact = new Masters.frmContact(ref oTools, ref  sDetails, ref sUsername, ref bclicksearch);
                        ofrmContact.WindowState = FormWindowState.Normal;
                        ofrmContact.tcUserdetails.SelectedIndex = 0;
                        ofrmContact.ShowDialog();

                        if (ofrmContact.bOkclick == true)
                        {
                            // Refills from the search so the grid keeps showing the filtered
                            // results after the edit.
                            iRetVal = FillGridSearchUsers(this.gvUserMaster);
                            if (iRetVal == -1)
                            {
                                return;
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Shows the exception text first, then tries to record the full exception under
                // the handler name and the "Masters" module.
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The empty catch keeps a failing logger from throwing out of the click handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnUpdate_Click",
                    this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Leaves bflag set to true and changes nothing else on the form.
        /// </summary>
        private void btnCLear_Click(object sender, System.EventArgs e)
        {
            try
            {
                bflag = false;
                bflag = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCLear_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets bclick_Add just before testing it, so the add dialog always opens. frmContact gets
        /// no user details here, only oTools and the add flag.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            bclick_Add = true;
            try
            {
                if (bclick_Add == true)
                {
                    Masters.frmContact ofrmContact = new Masters.frmContact(ref oTools, ref  bclick_Add);
                    ofrmContact.WindowState = FormWindowState.Normal;
                    ofrmContact.tcUserdetails.SelectedIndex = 0;
                    ofrmContact.ShowDialog();
                    if (ofrmContact.bOkclick == true)
                    {
                        // After an add, the full unfiltered list is reloaded even if a search was
                        // active.
                        iRetVal = FillGridUsers(this.gvUserMaster);
                        if (iRetVal == -1)
                        {
                            return;
                        }
                    }


                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click",
                    this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Clears txtsearch and reloads the full user list. On success it disables btnUpdate,
        /// btndelete and btnAdvanced, and on failure it shows a warning instead.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The status text and wait cursor are reset after the try/catch, so they are restored
            // both after success and after a caught exception.
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;

            try
            {

                int iRetVal = -1;
                txtsearch.Text = "";
                iRetVal = FillGridUsers(this.gvUserMaster);
                if (iRetVal == -1)
                {

                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1032"),
                    1100634, true), oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    iRetVal = 1;
                    bflag = true;

                    btnUpdate.Enabled = false;
                    btndelete.Enabled = false;
                    btnAdvanced.Enabled = false;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "refreshToolStripMenuItem_Click",
                    this.Name, "Masters");
                }
                catch
                {
                }
            }
            // Clears the status text that was set at the start of the handler.
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region "functions"

        /// <summary>
        /// Sets bclicksearch before searching, so later edits refresh with FillGridSearchUsers. The
        /// search itself runs only while lblQS reads exactly "User Name:"; otherwise only the
        /// empty-list check below runs.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;

            oTools.Msg("Initialising...");
            Cursor.Current = Cursors.WaitCursor;
            Shared.WidowsXP.XPVisualize((Form)this);
            bclicksearch = true;
            try
            {

                if (lblQS.Text == "User Name:")
                {
                    // Empties xtlUsers before gvUserMaster is refilled from the search.
                    this.xtlUsers.Nodes.Clear();
                    iRetVal = FillGridSearchUsers(this.gvUserMaster);
                    if (iRetVal == -1)
                    {

                        // This early return skips the common reset at the end of the handler, so
                        // the status text and cursor are restored here first.
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1032"),
                     1100635, true), oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oTools.Msg();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }

                // With no nodes left, clears the selection and disables update and delete, which
                // would otherwise still be enabled with nothing to act on.
                if (xtlUsers.Nodes.Count <= 0)
                {
                    xtlUsers.Selection.Clear();
                    btnUpdate.Enabled = false;
                    btndelete.Enabled = false;

                }
                bflag = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSearch_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        private void btnexit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Requires exactly one selected row. It copies that row's LOGIN_NAME and USER_NAME into
        /// sDetails and sUsername, then opens frmChangePassword when the row is the current login,
        /// or the reset dialog for any other user.
        /// </summary>
        private void tsUpdatepwd_Click(object sender, System.EventArgs e)
        {
            try
            {
                int iRetValUpdation = -1;
                string sUserDetailsUpdationRetValue = string.Empty;
                if (gvUserMaster.SelectedRowsCount != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2713"),
                                        1100636, true),
                                        oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Cleared before the dialog, so fUserDetailsUpdationForResetPassword acts only
                // when this reset is confirmed.
                bPwdChange = false;
                if (gvUserMaster.SelectedRowsCount == 1)
                {
                    // GetSelectedRows returns row handles, and with exactly one selected row,
                    // selectedrows[0] is that row.
                    int[] selectedrows = (gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();

                    if (selectedrows == null)
                        return;

                    sDetails = (gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(selectedrows[0])["LOGIN_NAME"].ToString();
                    sUsername = (gcUserMaster.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(selectedrows[0])["USER_NAME"].ToString();


                    int iFocusedRowHandle;
                    // The focused row is saved so it can be restored once the dialogs close. The
                    // restore is skipped on the cache-failure return and on exceptions.
                    iFocusedRowHandle = this.gvUserMaster.FocusedRowHandle;

                    // An exact, case-sensitive string comparison decides whether the user is
                    // changing their own password.
                    if (oTools.LoginName == sDetails)
                    {
                        Utilities.frmChangePassword ofrmChangePassword = new Utilities.frmChangePassword(ref oTools, sDetails, sUsername, 0);
                        ofrmChangePassword.ShowDialog();                       
                    }
                    else
                    {
                        Utilities.frmChangeUserPassword ofrmChangeUserPassword = new Utilities.frmChangeUserPassword(ref oTools, sDetails, sUsername);
                        // Set before ShowDialog so the dialog opens in reset mode.
                        ofrmChangeUserPassword.bFromResetPassword = true;
                        ofrmChangeUserPassword.ShowDialog();
                        ofrmChangeUserPassword.Text = "Reset Password";
                        // bClick true means the reset was confirmed; sPwd is then copied from the
                        // dialog.
                        if (ofrmChangeUserPassword.bClick == true)
                        {
                            bPwdChange = ofrmChangeUserPassword.bClick;
                            sPwd = ofrmChangeUserPassword.sPwd;
                            // The helper reads bPwdChange, sPwd and sDetails from the form fields,
                            // so all three must be set before this call.
                            this.fUserDetailsUpdationForResetPassword();

                            // A new CacheManager is built for each reset, and only the return code
                            // of UpdateCacheVersion is checked.
                            oCacheManager = new Shared.CacheManager(ref  oTools);

                            iRetValUpdation = this.oCacheManager.UpdateCacheVersion("USER_MASTER",ref sUserDetailsUpdationRetValue);
                            if (iRetValUpdation == -1)
                            {
                               

                                // Reports the cache failure as information and returns without
                                // restoring the focused row.
                                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1021"),
                                    1100637, true),
                                    oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    this.gvUserMaster.FocusedRowHandle = iFocusedRowHandle;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tsUpdatepwd_Click",
                    this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        #region "fUserDetailsUpdationForResetPassword"
        /// <summary>
        /// Does nothing unless bPwdChange is set. It builds a batch of SQL statements: the
        /// USER_MSTR update, plus the recent-password history changes when the password policy
        /// applies. It runs them in one ExecuteSQL call and stops on failure. On success it
        /// decrypts the new password, queues a templated mail to the user, clears bPwdChange and
        /// writes a "Password Reset" log entry against the user's LOGIN_ID.
        /// </summary>
        private void fUserDetailsUpdationForResetPassword()
        {
            int iRetVal = -1;
            int iRetValExecuteSQL = -1;
            string sDateTime = "";
            string sUserDetailsUpdationRetValue = "";
            string[] sSql = new string[1];
            string[] sRetValExecuteSQL = new string[1];
            System.Collections.ArrayList SQLArrayList = new ArrayList();
            DataSet oGetStrongPasswordDs = new DataSet();
            int iPasswordPolicy = 0;

            try
            {
                // One timestamp from fGetDate is reused for LAST_EDITED_ON, PWD_LAST_EDITED_ON and
                // the later converted date string.
                sDateTime = fGetDate();

                if (bPwdChange)
                {
                    // The three queries go to GetData in one call. Their results arrive as tables
                    // 0, 1 and 2: the strong-password flag, how many history rows already hold
                    // this password, and the user's highest history serial.
                    string[] sSqlVal = new string[3];
                    sSqlVal[0] = "*,SELECT IS_STRONG_PWD FROM SYS_CONFIG ";
                    sSqlVal[1] = "*,Select COUNT(SL_NO) CNT FROM USER_RECENT_PASSWORD WHERE LOGIN_NAME='" + oTools.CompileSQL(sDetails.ToString().Trim()) + "' AND PASSWORD='" + oTools.CompileSQL(sPwd) + "'";
                    sSqlVal[2] = "*,Select MAX(SL_NO) SL_NO FROM USER_RECENT_PASSWORD WHERE LOGIN_NAME = '" + oTools.CompileSQL(sDetails.ToString().Trim()) + "'";
                    iRetVal = oTools.GetData(oTools.Native, sSqlVal, ref oGetStrongPasswordDs, ref sUserDetailsUpdationRetValue);
                    // A failed lookup only shows a warning. The method carries on with
                    // iPasswordPolicy at 0, which skips the history changes.
                    if (iRetVal != 1)
                    {

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1587"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    if (oGetStrongPasswordDs != null)
                    {
                        // The policy is read only when all three result tables came back.
                        if (oGetStrongPasswordDs.Tables.Count == 3)
                        {
                            if (oGetStrongPasswordDs.Tables[0].Rows.Count > 0)
                            {
                                iPasswordPolicy = oTools.ConvertToInt(oGetStrongPasswordDs.Tables[0].Rows[0]["IS_STRONG_PWD"].ToString());
                            }
                        }
                    }
                    // PASSWORD and TEMP_PASSWORD both receive the same sPwd value. This update is
                    // always the first statement in the batch.
                    sSql[0] = "UPDATE USER_MSTR SET PASSWORD =N'" + oTools.CompileSQL(sPwd) + "' ,TEMP_PASSWORD=N'" + oTools.CompileSQL(sPwd) + "' , LAST_EDITED_BY =N'" + oTools.CompileSQL(oTools.LoginName) + "', LAST_EDITED_ON = N'" + sDateTime + "',PWD_LAST_EDITED_ON = N'" + sDateTime + "' WHERE LOGIN_NAME = N'" + oTools.CompileSQL(sDetails.ToString().Trim()) + "'";
                    SQLArrayList.Add(sSql[0]);
                    // History is kept only when the login being changed matches the current login,
                    // compared after CompileSQL and Trim.
                    if (oTools.LoginName == oTools.CompileSQL(sDetails.ToString().Trim()))
                    {

                        if (iPasswordPolicy == 1)
                        {
                            // A CNT of 0 means the new password is not already in the user's
                            // history, so it gets added.
                            if (oTools.ConvertToInt(oGetStrongPasswordDs.Tables[1].Rows[0]["CNT"].ToString()) == 0)
                            {
                                int iMaxSerial = 0;
                                iMaxSerial = oTools.ConvertToInt(oGetStrongPasswordDs.Tables[2].Rows[0]["SL_NO"].ToString());
                                // History is capped at serial 10. If the highest serial is 4, the
                                // new row is inserted as 5. If it is 10, the row at serial 1 is
                                // deleted, serials 2 to 10 shift down to 1 to 9, and the new row
                                // is inserted as 10.
                                if (iMaxSerial < 10)
                                {
                                    iMaxSerial = iMaxSerial + 1;

                                    sSql[0] = " INSERT INTO USER_RECENT_PASSWORD(SL_NO,LOGIN_NAME,PASSWORD) VALUES ( " + iMaxSerial + ",'" + oTools.CompileSQL(sDetails.ToString().Trim()) + "','" + oTools.CompileSQL(sPwd) + "')";
                                    SQLArrayList.Add(sSql[0]);
                                }

                                else
                                {
                                    // The delete must come before the shift. Shifting first would
                                    // turn the old serial 2 into 1, and the delete would then
                                    // remove it as well.
                                    sSql[0] = " DELETE FROM USER_RECENT_PASSWORD WHERE LOGIN_NAME='" + oTools.CompileSQL(sDetails.ToString().Trim()) + "' AND SL_NO=1 ";
                                    SQLArrayList.Add(sSql[0]);

                                    sSql[0] = " UPDATE USER_RECENT_PASSWORD SET SL_NO=SL_NO-1  WHERE LOGIN_NAME='" + oTools.CompileSQL(sDetails.ToString().Trim()) + "' ";
                                    SQLArrayList.Add(sSql[0]);

                                    sSql[0] = " INSERT INTO USER_RECENT_PASSWORD(SL_NO,LOGIN_NAME,PASSWORD) VALUES ( " + 10 + ",'" + oTools.CompileSQL(sDetails.ToString().Trim()) + "','" + oTools.CompileSQL(sPwd) + "')";
                                    SQLArrayList.Add(sSql[0]);
                                }

                            }
                        }
                    }
                    sUserDetailsUpdationRetValue = string.Empty;
                    sSql = null;
                    // The list always holds at least the USER_MSTR update, so this branch always
                    // runs once bPwdChange is set.
                    if (SQLArrayList.Count > 0)
                    {
                        sSql = new string[SQLArrayList.Count];
                        sRetValExecuteSQL = new string[SQLArrayList.Count];
                        // ExecuteSQL takes a string array, so the ArrayList is copied into one
                        // sized to its count.
                        SQLArrayList.CopyTo(sSql);
                        iRetValExecuteSQL = oTools.ExecuteSQL(oTools.Native, sSql, ref sRetValExecuteSQL, ref sUserDetailsUpdationRetValue);
                        // On failure the returned message is shown, and no mail or log entry is
                        // produced.
                        if (iRetValExecuteSQL != 1)
                        {
                            MessageBox.Show(sUserDetailsUpdationRetValue, oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        string sLogUserId;
                        String _sSubject = "";
                        String _sMessage = "";
                        DataSet _oDs = new DataSet();
                        String[] _sSql = new String[2];
                        DataSet oInputDs = new DataSet();
                        String[] sSqlre = null;
                        string sExternalAtomURL = string.Empty;
                        string sInternalAtomURL = string.Empty;
                        string sDateTimeUTC = string.Empty;
                        Nucleus_GateWay.cMail m_oMail = new Nucleus_GateWay.cMail(ref oTools);
                        sDateTimeUTC = Convert.ToDateTime(sDateTime).ToString("dd/MM/yyyy hh:mm:tt");

                        string strTimeZone = string.Empty;
                        TimeZone oTimeZone = TimeZone.CurrentTimeZone;
                        strTimeZone = oTimeZone.StandardName;
                        string sDetPTN = string.Empty;
                        // sPwd is decrypted into sDetPTN only when it is not blank, and the plain
                        // text is used only for the mail body.
                        if (sPwd.Trim().Length > 0)
                            iRetVal = Shared.Cryptography.Decrypt_String(sPwd, ref sDetPTN, ref sUserDetailsUpdationRetValue);
                        // Strips any NUL characters from the decrypted text before it is placed in
                        // the mail.
                        sDetPTN = sDetPTN.Replace("\0", "");

                        // GetSchema fills oInputDs with the input tables used below, INPUT_MAIN
                        // and INPUT_MAIL_RECIPIENTS_INTERNAL. A failure only shows a warning.
                        if (m_oMail.GetSchema(Shared.NucleusEnumerators.Mail.Operations.INSERT, ref oInputDs, ref sSqlre) != Shared.NucleusEnumerators.ReturnCode_Nucleus.PROCESSED)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1006"), oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (sPwd.Trim().Length > 0)
                        {
                            // Two queries in one call: the server's external and internal access
                            // URLs, and the subject and message of a mail template chosen by a
                            // fixed id.
                            _sSql[0] = string.Format("*, SELECT EXTERNAL_ATOM_URL, INTERNAL_ATOM_URL FROM SERVER_MST", System.Array.Empty<object>());
                            _sSql[1] = string.Format("*, SELECT SUBJECT,MESSAGE from MAIL_TEMPLATE_DEFAULT where TEMPLATE_DEFAULT_ID={0}", 11290031);

                            iRetVal = oTools.GetData(oTools.Native, _sSql, ref _oDs, ref sUserDetailsUpdationRetValue);
                            // Each result table is checked on its own. A missing URL row leaves
                            // the links empty, and a missing template leaves the subject and
                            // message empty.
                            if (iRetVal == 1 && _oDs != null && _oDs.Tables.Count > 0 && _oDs.Tables[0].Rows.Count > 0)
                            {
                                sExternalAtomURL = Convert.ToString(_oDs.Tables[0].Rows[0]["EXTERNAL_ATOM_URL"]);
                                sInternalAtomURL = Convert.ToString(_oDs.Tables[0].Rows[0]["INTERNAL_ATOM_URL"]);
                            }

                            if (iRetVal == 1 && _oDs != null && _oDs.Tables.Count > 1 && _oDs.Tables[1].Rows.Count > 0)
                            {
                                _sMessage = Convert.ToString(_oDs.Tables[1].Rows[0]["MESSAGE"]);
                                _sSubject = Convert.ToString(_oDs.Tables[1].Rows[0]["SUBJECT"]);
                            }
                            // Fills the template's placeholders: the login of the user making the
                            // change, the two access links, the target login name and the
                            // decrypted temporary password.
                            _sMessage = _sMessage.Replace("<<name of user who changed>>", oTools.LoginName);

                            _sMessage = _sMessage.Replace("<<External Web Access Link>>", ("<a href='" + sExternalAtomURL + "'" + " " + "target='_blank'" + ">" + ("Internal URL to access SmartProject") + " </a>"));
                            _sMessage = _sMessage.Replace("<<Internal Web Access Link>>", ("<a href='" + sInternalAtomURL + "'" + " " + "target='_blank'" + ">" + ("Internal URL to access SmartProject") + " </a>"));

                            _sMessage = _sMessage.Replace("<<Login Name>>", oTools.CompileSQL(sDetails.ToString().Trim()));
                            _sMessage = _sMessage.Replace("<<Temporary Password>>", oTools.CompileSQL(sDetPTN.ToString().Trim()));


                            DataRow oRow;
                            // Adds one INPUT_MAIN row for the message and one internal-recipient
                            // row for the target login. Both carry PROCESS_ID 1.
                            oRow = oInputDs.Tables["INPUT_MAIN"].NewRow();
                            oRow["PROCESS_ID"] = 1;
                            oRow["SUBJECT"] = _sSubject;
                            oRow["MESSAGE"] = _sMessage;
                            oRow["OBJECT_ID"] = 0;
                            oRow["OBJECT_TYPE"] = 24;
                            oRow["PRIORITY"] = 1;
                            oRow["OPERATION_ID"] = 129;
                            oRow["EXT_MAIL_TYPE"] = 1;
                            oInputDs.Tables["INPUT_MAIN"].Rows.Add(oRow);
                            oRow = oInputDs.Tables["INPUT_MAIL_RECIPIENTS_INTERNAL"].NewRow();
                            oRow["PROCESS_ID"] = 1;
                            oRow["LOGIN_NAME"] = oTools.CompileSQL(sDetails.ToString().Trim());
                            oRow["MAIL_MODE"] = 0;
                            oInputDs.Tables["INPUT_MAIL_RECIPIENTS_INTERNAL"].Rows.Add(oRow);

                            Shared.NucleusEnumerators.ReturnCode_Nucleus iRetValMail = Shared.NucleusEnumerators.ReturnCode_Nucleus.FAILED;

                            iRetValMail = m_oMail.MailOperations(Shared.NucleusEnumerators.Mail.Operations.INSERT, ref oInputDs, ref sSqlre);
                            // A failed mail is reported only when sSqlre holds text. The password
                            // has already been saved either way.
                            if (iRetValMail == Shared.NucleusEnumerators.ReturnCode_Nucleus.FAILED)
                            {
                                if ((sSqlre != null && sSqlre.Length > 0))
                                {
                                    MessageBox.Show(sSqlre[0].ToString(), oTools.ApplicationName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                        // Cleared so that a later call does nothing until another reset sets it
                        // again.
                        bPwdChange = false;
                        sLogUserId = string.Empty;
                        // sLogUserId was just emptied, so the LOGIN_ID lookup runs whenever
                        // sDetails is not blank.
                        if (sDetails.Trim().Length > 0 && sLogUserId.Trim().Length == 0)
                        {
                            oTools.GetFieldValue("SELECT LOGIN_ID FROM USER_MSTR WHERE LOGIN_NAME=N'" + oTools.CompileSQL(sDetails) + "'", ref sLogUserId, ref sUserDetailsUpdationRetValue);
                        }

                        // Logs the reset under the looked-up LOGIN_ID. If no id was found, that
                        // value is passed through ConvertToInt from an empty string.
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Add,
                        Shared.Enumerators.Objects.System,
                        oTools.ConvertToInt(sLogUserId.ToString()), 0, 0,
                        (int)Shared.Enumerators.MastersDetails.USER_ACCOUNTS, "Password Reset",
                        ref sUserDetailsUpdationRetValue);
                    }
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "fUserDetailsUpdation", this.Name, "Masters");
                }
                catch
                {
                }
            }



        }
        #endregion

        /// <summary>
        /// Opens the basic-details dialog for a new user, passing it the form's
        /// origin-administration and email-mandatory settings. On OK it reloads the full list and
        /// tries to focus and select the new user's row.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            int iRetVal = -1;
            bclick_Add = true;
            bclick_User = true;
            try
            {
                if (bclick_Add == true)
                {                    
                    // bclick_User is passed by ref, so the dialog can write back to it.
                    Utilities.frmBasicDetails ofrmContact = new Utilities.frmBasicDetails(ref oTools, ref  bclick_User);
                    ofrmContact.WindowState = FormWindowState.Normal;
                    ofrmContact.iEnableOriginAdministration = iEnableOriginAdministration;
                    ofrmContact.bEmailMandatory = bEmailMandatory;
                    ofrmContact.ShowDialog();
                    if (ofrmContact.bOkclick == true)
                    {
                        iRetVal = FillGridUsers(this.gvUserMaster);
                        if (iRetVal == -1)
                        {
                            return;
                        }
                        // Any failure while locating the new row falls into the empty catch, so a
                        // successful reload is never reported as an error.
                        try
                        {
                            
                            string _sLogin_Name = ofrmContact.sLoginMName;
                            string _sUser_Name = string.Empty;
                            
                            // The user name is looked up in oDs.Tables[0] by login name. A null
                            // login becomes an empty string, and single quotes are doubled for the
                            // filter, so a'b becomes a''b.
                            DataRow[] oDr = oDs.Tables[0].Select("LOGIN_NAME='" + (_sLogin_Name ?? string.Empty).Replace("'", "''") + "'");
                            if (oDr.Length > 0)
                                _sUser_Name = oDr[0]["USER_NAME"].ToString();

                            Utilities.DocumentTools odt = null;
                            // Both variables refer to the same focused view, cast once as a
                            // GridView for selection and once as a ColumnView for the lookup.
                            DevExpress.XtraGrid.Views.Grid.GridView oGrid = (DevExpress.XtraGrid.Views.Grid.GridView)this.gcUserMaster.FocusedView;
                            DevExpress.XtraGrid.Views.Base.ColumnView obase = (DevExpress.XtraGrid.Views.Base.ColumnView)this.gcUserMaster.FocusedView;
                            if (oGrid != null)
                            {
                                oGrid.ClearSelection();
                                // The row is matched on both LOGIN_NAME and USER_NAME, in that
                                // order, against the two values in oVal.
                                DevExpress.XtraGrid.Columns.GridColumn[] oColr = { oGrid.Columns["LOGIN_NAME"], oGrid.Columns["USER_NAME"] };
                                Object[] oVal = { _sLogin_Name, _sUser_Name };

                                if (oColr != null)
                                {
                                    odt = new Utilities.DocumentTools(ref oTools);
                                    int iRow = 0;
                                    iRow = odt.LocateRowByMultipleValues(obase, oColr, oVal, 0);
                                    // LocateRowByMultipleValues signals "not found" with
                                    // int.MinValue. In that case the selection stays cleared.
                                    if (iRow != int.MinValue)
                                    {
                                        // Focuses the row, scrolls it into view and selects it.
                                        oGrid.FocusedRowHandle = iRow;
                                        oGrid.MakeRowVisible(iRow, false);
                                        oGrid.SelectRow(iRow);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnNew_Click()",
                    this.Name, "Masters");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Resets every search input, including advanced-search values, the active cell editor,
        /// checked groups and tsSearch. It then reloads the full user list and disables the buttons
        /// that act on a selected row. Any exception is swallowed without a message.
        /// </summary>
        private void btnClear_Click_1(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int iRetVal = -1;

                // The VALUE column of oDtSearchUserDetails is blanked only in advanced-search mode
                // (iAdvancedSearch equal to 1).
                if (iAdvancedSearch == 1)
                {

                    foreach (DataRow oDataRow in oDtSearchUserDetails.Rows)
                    {
                        oDataRow["VALUE"] = "";
                    }
                    this.gcUserSearch.RefreshDataSource();

                }
                this.gvUserMaster.ClearSelection();

                // Clears the text of a cell editor that is still open, since its text is separate
                // from the VALUE cells blanked above.
                if (this.gvUserSearchDet.ActiveEditor != null)
                    this.gvUserSearchDet.ActiveEditor.Text = "";

                // The nested checks skip the group reset when the dataset is null, has no tables
                // or has no rows.
                if (oDsSelectedgrps != null)
                    if (oDsSelectedgrps.Tables.Count > 0)
                        if (oDsSelectedgrps.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] oDataRow1 = null;
                            // Unchecks every row with CHK=1. AcceptChanges then commits the edits,
                            // so the rows are no longer marked as modified.
                            oDataRow1 = oDsSelectedgrps.Tables[0].Select("CHK=1");
                            if (oDataRow1 != null && oDataRow1.Length > 0)
                            {
                                for (int x = 0; x < oDataRow1.Length; x++)
                                {
                                    oDataRow1[x]["CHK"] = 0;
                                }
                            }
                            oDsSelectedgrps.Tables[0].AcceptChanges();
                        }

                gcUserSearch.MainView.RefreshData();

                tsSearch.Text = string.Empty;
                // The full list is reloaded with FillGridUsers, which drops any earlier search
                // results from the grid.
                iRetVal = FillGridUsers(this.gvUserMaster);
                if (iRetVal == -1)
                {

                     MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1032"),
                                        1100638, true),
                                        oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Disables btnEdit, btnDisableUser and tsUpdatepwd after the reload.
                btnEdit.Enabled = false;
                btnDisableUser.Enabled = false;
                tsUpdatepwd.Enabled = false;
                Cursor.Current = Cursors.Default;
            }
            catch
            {
            }
        }

        #endregion
    }
}
