/*
 * Shows a dialog that adds or edits one row of LIFECYCLE_STATUS_MASTER, working from a DataRow the
 * caller passes in. Load copies that row into the controls, or clears them when its STATUS_CODE is
 * empty. The OK button turns the radio buttons into iStatusType and then, by sAction, runs either
 * AddLifeCycleStatus, which validates and calls LifecycleStatusCodeInsertion to build an INSERT
 * with a new ID from SYS_COUNTERS, or UpdateLifeCycleStatus, which builds an UPDATE keyed on
 * STATUS_CODE. After the database write, the same DataRow is overwritten with the saved values so
 * the caller sees them. txtRevSeries.Tag carries the chosen revision series ID between the picker,
 * the checkbox handler and both save paths.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using RevisionManagement;
using Shared;
using WMsg;

namespace Masters
{
    public class frmLifeCycleStatusEntry : Form
    {
        #region Declaration
        /// <summary>
        /// Shared helper passed in by every constructor; used here for SQL execution, server date,
        /// counters, login name, status-bar messages and error logging.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Expected values are "ADD", "EDIT" or "CANTEDIT"; btnOk_Click acts only on ADD and EDIT,
        /// so any other value makes OK do nothing.
        /// </summary>
        string sAction = "";
        string sCurrentDate;
        string sErr;
        /// <summary>
        /// Set by AddLifeCycleStatus after CompileSQL and read by LifecycleStatusCodeInsertion, so
        /// the insert uses whatever these held when AddLifeCycleStatus last ran.
        /// </summary>
        string sStatusCode = "";
        string sStatusDesc = "";
        /// <summary>
        /// One-element batch handed to ExecuteSQL for the INSERT.
        /// </summary>
        string[] sSql = new string[1];
        /// <summary>
        /// Result buffer passed by ref to ExecuteSQL for the UPDATE; its contents are not read
        /// afterwards.
        /// </summary>
        string[] srStatus = new string[3];
        /// <summary>
        /// The caller's row; Load reads it directly, so it must be supplied through the second or
        /// third constructor before the form loads.
        /// </summary>
        DataRow drEntry;
        /// <summary>
        /// Form-level result used by AddLifeCycleStatus and ShowRevisionSeriesList; other methods
        /// declare a local iRet that hides this one.
        /// </summary>
        int iRet;

        public string sCustomerCode = string.Empty;
        DataSet oDsLStatus = new DataSet();
        /// <summary>
        /// Set by btnOk_Click just before a save: 0 for rdbWip, 1 for rdbRel, 2 for rdbFinalRel.
        /// </summary>
        int iStatusType = 0;
		public bool IsModal = false;
        #endregion

		/// <summary>
		/// Leaves drEntry null, so only code paths that check drEntry for null work with a form
		/// built this way.
		/// </summary>
		public frmLifeCycleStatusEntry(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }


        /// <summary>
        /// Keeps the caller's DataSet reference and row; in EDIT the code box is locked because
        /// UPDATE finds the record by STATUS_CODE.
        /// </summary>
        public frmLifeCycleStatusEntry(ref Tools roTools, ref DataSet oDsLCopy, ref DataRow drLSMList, string Action)
        {
            InitializeComponent();
            oTools = roTools;
            oDsLStatus = oDsLCopy;
            drEntry = drLSMList;
            sAction = Action;
            if (sAction == "EDIT")
            {
                txtStatusCode.Enabled = false;
            }
            else
            {
                txtStatusCode.Enabled = true;
            }
        }


        /// <summary>
        /// Like the DataSet constructor, but "CANTEDIT" disables OK so the entry can be viewed and
        /// not saved; the code box then keeps its designer state.
        /// </summary>
        public frmLifeCycleStatusEntry(ref Tools roTools,ref DataRow drLSMList, string Action )
        {
            InitializeComponent();
            oTools = roTools;

            drEntry = drLSMList;
            sAction = Action;
            if (sAction == "EDIT")
            {
                txtStatusCode.Enabled = false;
            }
            else if (sAction == "CANTEDIT")
            {
                btnOk.Enabled = false;
            }
            else
            {
                txtStatusCode.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the controls, then runs Localise and the CWEIManager setup; any exception goes to
        /// the empty catch, which skips every step after the failing one.
        /// </summary>
        private void frmLifeCycleStatusEntry_Load(object sender, EventArgs e)
        {

            try
            {
                // A non-empty code means an existing entry is shown; an empty one means a blank
                // row for a new entry.
                if (drEntry["STATUS_CODE"].ToString().Trim() != "" )
                {
                        txtStatusCode.Text = Convert.ToString(drEntry["STATUS_CODE"]);
                        txtStatusDesc.Text = Convert.ToString(drEntry["STATUS_DESC"]);
                        // STATUS_TYPE 0 checks rdbWip and 2 checks rdbFinalRel; for 1 neither is
                        // set, so rdbRel stays checked from the designer default.
                        rdbWip.Checked = ((Convert.ToInt32(drEntry["STATUS_TYPE"].ToString()) == 0) ? true : false);
                        rdbFinalRel.Checked = ((Convert.ToInt32(drEntry["STATUS_TYPE"].ToString()) == 2) ? true : false);
                        if (drEntry["REV_SERIES_ID"].ToString() != string.Empty)
                        {
                            // Stored as an int here, while ShowRevisionSeriesList stores a string;
                            // both save paths only use Tag through ToString or concatenation, so
                            // either form works.
                            txtRevSeries.Tag = Convert.ToInt32(drEntry["REV_SERIES_ID"].ToString());
                            txtRevSeries.Text = drEntry["DESCR"].ToString();
                        }
                        // The empty check comes first because Convert.ToInt32 throws on an empty
                        // string, which would abort the rest of Load.
                        if (drEntry["USE_EXT_REV_SERIES"].ToString() != string.Empty && Convert.ToInt32(drEntry["USE_EXT_REV_SERIES"].ToString()) == 1)
                        {
                            chkUseExRevSeries.Checked = true;
                            chkUseExRevSeries.Enabled = true;
                        }
                        else
                        {
                            chkUseExRevSeries.Checked = false;
                        }
                        // Same guarded 0/1 conversion, mapped onto the checkbox.
                        if (drEntry["RESTRICT_OVERRIDING_ON_TRANSMITTAL"].ToString() != string.Empty && Convert.ToInt32(drEntry["RESTRICT_OVERRIDING_ON_TRANSMITTAL"].ToString()) == 1 ) chkDontApplyLCSToDoc.Checked = true;else chkDontApplyLCSToDoc.Checked = false;
                }
                else
                {
                   
                        // Checking the box here fires CheckStateChanged, which disables the series
                        // buttons and sets Tag to 0, so a new entry starts with "use existing
                        // series" and no series.
                        chkUseExRevSeries.Checked = true;
                        ClearAllTextBoxes();
                   
                }

                Localise();

                // Initialise gets the module name, the form name and the form itself; its return
                // value and error text are not checked.
                CWEIManager oCom = new CWEIManager(ref oTools);
                object oRef = this;
                string sWEIErr = string.Empty;
                int iRet = oCom.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oRef, ref sWEIErr);
            }
            catch
            {
            }

        }


        /// <summary>
        /// Validates the code and description, then delegates to LifecycleStatusCodeInsertion and
        /// closes the form only when that returns 1.
        /// </summary>
        private void AddLifeCycleStatus()
        {
            try
            {
                oTools.Msg("Saving LifeCycleStatus details...");
                Cursor.Current = Cursors.WaitCursor;
                // Reset so that a validation failure or exception leaves iRet at -1 and the
                // finally block keeps the form open.
                iRet = -1;
                sStatusCode = "";
                sStatusDesc = "";

                // The emptiness checks run on the CompileSQL output; the text is not trimmed here,
                // unlike in UpdateLifeCycleStatus.
                sStatusCode = oTools.CompileSQL(txtStatusCode.Text.ToString());
                sStatusDesc = oTools.CompileSQL(txtStatusDesc.Text.ToString());
                if (sStatusCode == "")
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2980"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtStatusCode.Focus();
                }
                else if (sStatusDesc == "")
                {
                    MessageBox.Show(MsgManager.GetMessage("M_2981"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtStatusDesc.Focus();
                }
                else
                {
                        iRet = LifecycleStatusCodeInsertion();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("\u00A0Failed due to the,\n Reason:" + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "AddLifeCycleStatus", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                // Runs after exceptions too; iRet is 1 only when the insert succeeded.
                if (iRet == 1)
                    this.Close();
            }
        }

        /// <summary>
        /// Returns 1 on success; returns -1 for validation, counter or date failures, or the
        /// ExecuteSQL code when the INSERT fails. It reads iStatusType, sStatusCode and
        /// sStatusDesc, which the caller must already have set.
        /// </summary>
        public int LifecycleStatusCodeInsertion()
        {
            int iRet = -1;
            string sErr = "";
            string[] sUpdate = new string[1];
            int iUseExRevSeries = -1;
            int iRestrictOverridingOnTransmittal = -1;
            int iStatusID = -1;

            try
            {
                // By operator precedence this reads as "Tag is null, or Tag is non-null and equals
                // 0"; for example, Tag 0 from ClearAllTextBoxes becomes the string "null", which
                // the INSERT writes as SQL NULL.
                if ((txtRevSeries.Tag == null) || (txtRevSeries.Tag.ToString() == "0") && (txtRevSeries.Tag != null))
                {
                    txtRevSeries.Tag = "null";
                }
                // With no series and the checkbox unchecked, returns -1 before any database work,
                // so the form stays open for correction.
                if(txtRevSeries.Tag.ToString() == "null" && !chkUseExRevSeries.Checked)
                {
                    MessageBox.Show("Please select a series or the option 'Use existing revision series' to proceed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iRet;
                }

                // GetDate returns 1 on success; otherwise the throw goes to the outer catch, which
                // shows and logs the message and returns the GetDate result.
                iRet = oTools.GetDate(ref sCurrentDate, ref sErr);
                if (iRet != 1)
                    throw new Exception("Failed to get server date.");

                if (chkUseExRevSeries.Checked) iUseExRevSeries = 1; else iUseExRevSeries = 0;
                if (chkDontApplyLCSToDoc.Checked) iRestrictOverridingOnTransmittal = 1; else iRestrictOverridingOnTransmittal = 0;

                // Gives up only when the call returns a negative value and also leaves the ID
                // negative; if either is non-negative, the insert goes ahead with iStatusID.
                iRet = oTools.GetNextID("NEXT_LIFECYCLE_STATUS_MASTER_STATUS_ID", "SYS_COUNTERS", ref iStatusID, ref sErr);
                if (iRet < 0 && iStatusID < 0)
                {
                    iRet = -1;
                    return iRet;
                }

                // Text values are written as N'' Unicode literals and numbers bare; REV_SERIES_ID
                // receives either the ID or the literal null from the Tag normalisation above.
                sSql[0] = "INSERT INTO LIFECYCLE_STATUS_MASTER(STATUS_ID,STATUS_CODE,STATUS_DESC,STATUS_TYPE , REV_SERIES_ID,LAST_EDITED_BY,LAST_EDITED_ON,USE_EXT_REV_SERIES,RESTRICT_OVERRIDING_ON_TRANSMITTAL)" +
                            " VALUES (" + iStatusID.ToString() + ",  N'" + sStatusCode + "' ,  N'" + sStatusDesc + "'," + iStatusType.ToString() + "," + txtRevSeries.Tag + ", N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sCurrentDate + "'," + iUseExRevSeries.ToString() + "," + iRestrictOverridingOnTransmittal.ToString() + ")";

                iRet = oTools.ExecuteSQL(oTools.Native, sSql, ref sUpdate, ref sErr);

                // Any result other than 1 shows sErr and passes that code back to
                // AddLifeCycleStatus, which then leaves the form open.
                if (iRet != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return iRet;
                }
                // Mirrors the saved values into the caller's row; REV_SERIES_ID is left as it was
                // when no series is chosen.
                try
                {
                    drEntry["STATUS_CODE"] = txtStatusCode.Text.ToString().Trim();
                    drEntry["STATUS_DESC"] = txtStatusDesc.Text.ToString().Trim();
                    drEntry["STATUS_TYPE"] = iStatusType;
                    if (txtRevSeries.Tag.ToString() != "null")
                    {
                        drEntry["REV_SERIES_ID"] = txtRevSeries.Tag;
                    }


                    drEntry["DESCR"] = txtRevSeries.Text.ToString().Trim();
                    drEntry["USE_EXT_REV_SERIES"] = iUseExRevSeries;
                    drEntry["RESTRICT_OVERRIDING_ON_TRANSMITTAL"] = iRestrictOverridingOnTransmittal;
                }
                catch
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3660"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The database insert already succeeded, so 1 is still returned and the form
                    // closes even though the row could not be updated.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LifecycleStatusCodeInsertion", this.Name, "Masters");
                }
                catch { }
                return iRet;
            }
            return iRet;
        }


        /// <summary>
        /// Validates, runs an UPDATE keyed on STATUS_CODE, mirrors the values into drEntry and
        /// closes the form; its local iRet decides whether the finally block closes it.
        /// </summary>
        private void UpdateLifeCycleStatus()
        {
            int iRet = -1;
            oTools.Msg("Updating the data......");
            Cursor.Current = Cursors.WaitCursor;
            sStatusCode = "";
            sStatusDesc = "";
            string[] sUpdate = new string[1];
            int iUseExRevSeries = -1;
            int iRestrictOverridingOnTransmittal = -1;
            // Trimmed here, and CompileSQL is applied only inside the checks and the SQL text.
            sStatusCode = txtStatusCode.Text.ToString().Trim();
            sStatusDesc = txtStatusDesc.Text.ToString().Trim();
            if (oTools.CompileSQL(sStatusCode) == "")
            {
                MessageBox.Show(MsgManager.GetMessage("M_2993"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtStatusCode.Focus();


            }
            else if (drEntry["STATUS_CODE"].ToString().Trim() != sStatusCode)
            {
                MessageBox.Show(MsgManager.GetMessage("M_4654"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtStatusCode.Text = (drEntry["STATUS_CODE"].ToString().Trim());
                txtStatusCode.Focus();
            }
            else if (sStatusDesc == "")
            {
                MessageBox.Show(MsgManager.GetMessage("M_2992"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtStatusDesc.Focus();
            }
            else
            {
                int iUErr = -1;
                // This throw happens outside the try below, so it reaches btnOk_Click's catch,
                // which shows and logs it.
                iUErr = oTools.GetDate(ref sCurrentDate, ref sErr);
                if (iUErr != 1)
                    throw new Exception("Failed to get server date.");

                // Same Tag normalisation as in LifecycleStatusCodeInsertion: null or 0 becomes the
                // string "null".
                if ((txtRevSeries.Tag == null) || (txtRevSeries.Tag.ToString() == "0") && (txtRevSeries.Tag != null))
                {
                    txtRevSeries.Tag = "null";
                }
                if (txtRevSeries.Tag.ToString() == "null" && !chkUseExRevSeries.Checked)
                {
                    MessageBox.Show("Please select a series or the option 'Use existing revision series' to proceed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (chkUseExRevSeries.Checked) iUseExRevSeries = 1; else iUseExRevSeries = 0;
                if (chkDontApplyLCSToDoc.Checked) iRestrictOverridingOnTransmittal = 1; else iRestrictOverridingOnTransmittal = 0;

                try
                {
                    // Unlike the row mirror below, REV_SERIES_ID is always set here, to NULL when
                    // no series is chosen.
                    sUpdate[0] = "UPDATE LIFECYCLE_STATUS_MASTER SET STATUS_DESC=  N'" + oTools.CompileSQL(txtStatusDesc.Text.ToString().Trim()) + "', STATUS_TYPE= " + iStatusType.ToString() + ", REV_SERIES_ID= " + txtRevSeries.Tag + ", LAST_EDITED_BY =  N'" + oTools.CompileSQL(oTools.LoginName) + "', LAST_EDITED_ON =  N'" + sCurrentDate + "',USE_EXT_REV_SERIES = " + iUseExRevSeries.ToString() + ", RESTRICT_OVERRIDING_ON_TRANSMITTAL=" + iRestrictOverridingOnTransmittal.ToString() + " where STATUS_CODE =  N'" + oTools.CompileSQL(txtStatusCode.Text.ToString().Trim()) + "'";

                    iRet = oTools.ExecuteSQL(oTools.Native, sUpdate, ref srStatus, ref sErr);

                    // Only -1 counts as failure; the error is shown and iRet is set to 1, so the
                    // finally block still closes the form.
                    if (iRet == -1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iRet = 1;
                        return;
                    }

                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_4372"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        // Close does not leave the method, so the row mirror below still runs
                        // after the form starts closing.
                        Close();


                    }

                    try
                    {
                        drEntry["STATUS_DESC"] = sStatusDesc;
						drEntry["STATUS_TYPE"] = iStatusType;
                        if (txtRevSeries.Tag.ToString() != "null")
                        {
                            drEntry["REV_SERIES_ID"] = txtRevSeries.Tag;
                        }


                        drEntry["DESCR"] = txtRevSeries.Text.ToString().Trim();
                        drEntry["USE_EXT_REV_SERIES"] = iUseExRevSeries;
                        drEntry["RESTRICT_OVERRIDING_ON_TRANSMITTAL"] = iRestrictOverridingOnTransmittal;

                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateLifeCycleStatus", this.Name, "Masters");
                        }
                        catch { }
                        // A failed row mirror is only logged; iRet 0 stops the finally block from
                        // calling Close a second time.
                        iRet = 0;
                        return;
                    }
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Set to 1 so that, after the full exception text is shown, the finally block
                    // closes the form.
                    iRet = 1;
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "UpdateLifeCycleStatus", this.Name, "Masters");
                    }
                    catch { }
                    return;
                }
                finally
                {
                    // On the normal path iRet still holds the ExecuteSQL result, so a result of 1
                    // calls Close again after the Close above.
                    if (iRet == 1)
                        this.Close();
                }
            }
        }




        /// <summary>
        /// Puts the first row of the first table from Get_RevisionSeries into txtRevSeries: DESCR
        /// as the text and REV_SERIES_ID as the Tag string.
        /// </summary>
        private void ShowRevisionSeriesList()
        {
            oTools.Msg("Loading...");
            iRet = -1;
            DataSet Dset = new DataSet();
            try
            {
                RevisionManagement.RevisionManagement oRev = new RevisionManagement.RevisionManagement(ref oTools);
                iRet = oRev.Get_RevisionSeries(ref Dset, ref sErr);
                // Each failure check focuses btnRevSer and returns early, which also skips the
                // "Ready" message at the end.
                if (iRet < 1)
                {
                    btnRevSer.Focus();
                    return;
                }

                if (Dset == null) 
                {
                    btnRevSer.Focus();
                    return;
                }
                if (Dset.Tables.Count == 0) 
                {
                    btnRevSer.Focus();
                    return;
                }
                if (Dset.Tables[0].Rows.Count == 0)
                {
                    btnRevSer.Focus();
                    return;
                }

                txtRevSeries.Text = Dset.Tables[0].Rows[0]["DESCR"].ToString();
                txtRevSeries.Tag = Dset.Tables[0].Rows[0]["REV_SERIES_ID"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ShowRevisionSeriesList", this.Name, "Masters");
                }
                catch { }
            }
            oTools.Msg("Ready");
        }


        /// <summary>
        /// Tag 0 is later turned into "null" by the save paths, meaning no revision series.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            txtStatusCode.Text = "";
            txtStatusDesc.Text = "";
            txtRevSeries.Text = "";
            rdbRel.Enabled = true;
            txtRevSeries.Tag = 0;
            txtStatusCode.Focus();
            chkUseExRevSeries.Enabled = true;
        }


        /// <summary>
        /// rdbFinalRel is checked last and overrides the others; for example, with rdbFinalRel
        /// checked the result is 2. Both branches compute the type the same way, before calling the
        /// matching save method.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                switch (sAction)
                {
                    case "ADD":
                        iStatusType = 0;
                        if (rdbRel.Checked)
                        {
                                iStatusType = 1;
                        }
                        else
                        {
                            iStatusType = 0;
                        }
                        if (rdbFinalRel.Checked)
                        {
                            iStatusType = 2;
                        }
                        AddLifeCycleStatus();
                        break;
                    case "EDIT":
                        iStatusType = 0;
                        if (rdbRel.Checked)
                        {
                                iStatusType = 1;
                        }
                        else
                        {
                            iStatusType = 0;
                        }
                        if (rdbFinalRel.Checked)
                        {
                            iStatusType = 2;
                        }
                        UpdateLifeCycleStatus();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnRevSer_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRevisionSeriesList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRevSer_Click", this.Name, "Masters");
                }
                catch { }
            }

        }

        /// <summary>
        /// A null Tag is treated the same as 0 by the save paths, so clearing means no revision
        /// series.
        /// </summary>
        private void btnRSClear_Click(object sender, EventArgs e)
        {
            txtRevSeries.Text = "";
            txtRevSeries.Tag = null;
            chkUseExRevSeries.Enabled = true;


        }
        /// <summary>
        /// Checked: the series picker and clear buttons are disabled and the series is emptied.
        /// Unchecked: they are re-enabled and the row's saved series, if it has one, is restored.
        /// </summary>
        private void chkUseExRevSeries_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUseExRevSeries.Checked)
                {
                    btnRevSer.Enabled = false;
                    btnRSClear.Enabled = false;
                    txtRevSeries.Text = string.Empty;
                    txtRevSeries.Tag = 0;
                }
                if (!chkUseExRevSeries.Checked)
                {
                    btnRevSer.Enabled = true;
                    btnRSClear.Enabled = true;
                    // The null check is needed because the first constructor leaves drEntry null,
                    // and this handler can fire from Load.
                    if (drEntry != null && drEntry["REV_SERIES_ID"].ToString()!=string.Empty )
                    {
                        txtRevSeries.Tag = Convert.ToInt32(drEntry["REV_SERIES_ID"].ToString());
                        txtRevSeries.Text= drEntry["DESCR"].ToString();
                    }                    
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "chkUseExRevSeries_CheckStateChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Hands the form to CGuiApi.CustomiseUI with the assembly name; the result and any
        /// exception are ignored.
        /// </summary>
        private void Localise()
        {
            CGuiApi localise = new CGuiApi();
            Form frm = null;
            string str = string.Empty;
            try
            {
                frm = this;
                int iRet = localise.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref frm, ref str);
            }
            catch
            {
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRSClear;
        private System.Windows.Forms.Button btnRevSer;
        private System.Windows.Forms.TextBox txtRevSeries;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtStatusDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStatusCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rdbWip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkUseExRevSeries;
        private System.Windows.Forms.RadioButton rdbFinalRel;
        private System.Windows.Forms.RadioButton rdbRel;
        private System.Windows.Forms.CheckBox chkDontApplyLCSToDoc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: applies resources, wires the click and CheckStateChanged handlers, and
        /// checks rdbRel by default, which Load relies on for STATUS_TYPE 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLifeCycleStatusEntry));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbFinalRel = new System.Windows.Forms.RadioButton();
            this.chkUseExRevSeries = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRSClear = new System.Windows.Forms.Button();
            this.btnRevSer = new System.Windows.Forms.Button();
            this.rdbRel = new System.Windows.Forms.RadioButton();
            this.txtRevSeries = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbWip = new System.Windows.Forms.RadioButton();
            this.txtStatusDesc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStatusCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDontApplyLCSToDoc = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDontApplyLCSToDoc);
            this.groupBox1.Controls.Add(this.rdbFinalRel);
            this.groupBox1.Controls.Add(this.chkUseExRevSeries);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnRSClear);
            this.groupBox1.Controls.Add(this.btnRevSer);
            this.groupBox1.Controls.Add(this.rdbRel);
            this.groupBox1.Controls.Add(this.txtRevSeries);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rdbWip);
            this.groupBox1.Controls.Add(this.txtStatusDesc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtStatusCode);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbFinalRel
            // 
            resources.ApplyResources(this.rdbFinalRel, "rdbFinalRel");
            this.rdbFinalRel.Name = "rdbFinalRel";
            this.rdbFinalRel.UseVisualStyleBackColor = true;
            // 
            // chkUseExRevSeries
            // 
            resources.ApplyResources(this.chkUseExRevSeries, "chkUseExRevSeries");
            this.chkUseExRevSeries.Name = "chkUseExRevSeries";
            this.chkUseExRevSeries.UseVisualStyleBackColor = true;
            this.chkUseExRevSeries.CheckStateChanged += new System.EventHandler(this.chkUseExRevSeries_CheckStateChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnRSClear
            // 
            resources.ApplyResources(this.btnRSClear, "btnRSClear");
            this.btnRSClear.Name = "btnRSClear";
            this.btnRSClear.UseVisualStyleBackColor = true;
            this.btnRSClear.Click += new System.EventHandler(this.btnRSClear_Click);
            // 
            // btnRevSer
            // 
            resources.ApplyResources(this.btnRevSer, "btnRevSer");
            this.btnRevSer.Name = "btnRevSer";
            this.btnRevSer.UseVisualStyleBackColor = true;
            this.btnRevSer.Click += new System.EventHandler(this.btnRevSer_Click);
            // 
            // rdbRel
            // 
            resources.ApplyResources(this.rdbRel, "rdbRel");
            this.rdbRel.Checked = true;
            this.rdbRel.Name = "rdbRel";
            this.rdbRel.TabStop = true;
            this.rdbRel.UseVisualStyleBackColor = true;
            // 
            // txtRevSeries
            // 
            resources.ApplyResources(this.txtRevSeries, "txtRevSeries");
            this.txtRevSeries.Name = "txtRevSeries";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // rdbWip
            // 
            resources.ApplyResources(this.rdbWip, "rdbWip");
            this.rdbWip.Name = "rdbWip";
            this.rdbWip.UseVisualStyleBackColor = true;
            // 
            // txtStatusDesc
            // 
            resources.ApplyResources(this.txtStatusDesc, "txtStatusDesc");
            this.txtStatusDesc.Name = "txtStatusDesc";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtStatusCode
            // 
            resources.ApplyResources(this.txtStatusCode, "txtStatusCode");
            this.txtStatusCode.Name = "txtStatusCode";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkDontApplyLCSToDoc
            // 
            resources.ApplyResources(this.chkDontApplyLCSToDoc, "chkDontApplyLCSToDoc");
            this.chkDontApplyLCSToDoc.Name = "chkDontApplyLCSToDoc";
            this.chkDontApplyLCSToDoc.UseVisualStyleBackColor = true;
            // 
            // frmLifeCycleStatusEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLifeCycleStatusEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmLifeCycleStatusEntry_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
