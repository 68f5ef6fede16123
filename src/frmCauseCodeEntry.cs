/*
 * Edits one cause-code description, either inserting a new CAUSE_CODE_MSTR row or updating an
 * existing one, and copies the saved values into the DataRow the caller passed in so its list
 * shows them without reloading. The constructor stores the Tools instance, the row and the action;
 * Load copies the row's description into the text box and applies UI customisation; button2 then
 * runs AddCauseCode for "ADD" or UpdateCauseCode for "EDIT". Both save methods share the iRet
 * field with their finally blocks. These close the dialog when iRet ends at 1 or 2 and leave it
 * open at -1 so the user can correct the input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    public class frmCauseCodeEntry : Form
    {
        #region ***GlobalDeclaration***
        private Tools oTools;
        /// <summary>
        /// Outcome code read by the finally blocks: -1 keeps the dialog open, 1 marks a save, and 2
        /// marks a failure after which the dialog still closes.
        /// </summary>
        private int iRet = -1;
        private string sErr = "";
        /// <summary>
        /// ExecuteSQL takes its statements as an array; each save writes its single statement into
        /// slot 0.
        /// </summary>
        private string[] sSql = new string[1];
        private string[] sStat = new string[1];
        private string sAction;
        private int iCCode;
        private string sCCDescr;
        private string sCCode;
        /// <summary>
        /// Row owned by the caller; Load reads it and both save methods write into it, so it must
        /// be non-null and hold CAUSE_CODE, CAUSE_DESCR, LAST_EDITED_BY and LAST_EDITED_ON.
        /// </summary>
        private DataRow drCCEntry = null;
        private string sCurrentDate;
        private DataSet oDSCCEntry;
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtCCDescription;
        private System.Windows.Forms.Label lblAppreqDescr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This overload leaves drCCEntry and sAction null, so Load's first row access throws into
        /// its empty catch, which skips Localise and the manager setup, and button2 matches no
        /// action.
        /// </summary>
        public frmCauseCodeEntry(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();

        }
        public frmCauseCodeEntry(ref Tools roTools, ref DataRow drCCList, string Action)
        {
            oTools = roTools;
            InitializeComponent();
            drCCEntry = drCCList;
            sAction = Action;
        }
        public frmCauseCodeEntry(ref Tools roTools, ref DataSet oDsCCListCopy, ref DataRow drCCList, string Action)
        {
            oTools = roTools;
            InitializeComponent();
            drCCEntry = drCCList;
            oDSCCEntry = oDsCCListCopy;
            sAction = Action;
        }

        private void frmCauseCodeEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // A description that is blank or only spaces shows as an empty box; either way the
                // text box gets focus.
                if (drCCEntry["CAUSE_DESCR"].ToString().Trim() != "")
                {
                    txtCCDescription.Text = drCCEntry["CAUSE_DESCR"].ToString().Trim();
                    txtCCDescription.Focus();
                }
                else
                {
                    txtCCDescription.Text = "";
                    txtCCDescription.Focus();
                }
                Localise();

                // Registers this form with CWEIManager under the module name and the form name;
                // the result and the error text are not checked, and any exception falls into the
                // empty catch so the dialog still opens.
                CWEIManager oCWEIManager = null;
                object oParentObject = null;

                oCWEIManager = new CWEIManager(ref oTools);
                oParentObject = this;
                string sWEIErr = string.Empty;
                int w_Result = oCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sWEIErr);
            }
            catch
            {

            }
        
        }


        /// <summary>
        /// Add Cause code
        /// </summary>
        private void AddCauseCode()
        {
            // Reset so that an early return after a validation failure leaves -1 and the finally
            // block keeps the dialog open.
            iRet = -1;
            int iCCodeNew = 0;
            try
            {
                // The empty check below tests the CompileSQL result of the trimmed text, not the
                // raw box contents.
                sCCDescr = oTools.CompileSQL(txtCCDescription.Text.ToString().Trim());

                Cursor.Current = Cursors.WaitCursor;
                oTools.Msg(oTools.GetMessage("Saving Data...", 1100141, false));

                // Chcking the Ccode 
                if (sCCDescr == "")
                { //CheckData
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_910"), 1100142, false),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCCDescription.Focus();
                    return;
                }

                // GetNextID fills iCCodeNew with the new code; a -1 result becomes an exception,
                // so the outer catch logs it, sets iRet to 2, and the dialog closes without
                // inserting.
                iRet = oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iCCodeNew, "MASTER_ID", "21", ref sErr);
                if (iRet == -1) throw new Exception(sErr);

                // A failed date lookup sets iRet to 2, so the dialog closes with nothing saved; on
                // success the same date string goes to the database and to the row.
                iRet = oTools.GetDate(ref sCurrentDate, ref sErr);
                if (iRet != 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_5994"), oTools.ApplicationName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    iRet = 2;
                    return;
                }

                // The description and the login name are written as N'' literals; the new code is
                // written as a bare number.
                sSql[0] = "INSERT INTO CAUSE_CODE_MSTR(CAUSE_CODE,CAUSE_DESCR,LAST_EDITED_BY,LAST_EDITED_ON) " +
                          "VALUES(" +
                          iCCodeNew.ToString() + ",  N'" + sCCDescr + "',  N'" + oTools.CompileSQL(oTools.LoginName) + "',  N'" + sCurrentDate + "')";
                iRet = oTools.ExecuteSQL(oTools.Native, sSql, ref sStat, ref sErr);

                // On success iRet is already 1 from ExecuteSQL, and that value lets the finally
                // block close the dialog after the row is filled.
                if (iRet != 1)
                {
                    iRet = -1;
                    // IndexOf returns -1 when the text is absent, and only a match at position 1
                    // or later picks the duplicate message, e.g. "Msg: ERROR: Duplicate" gives 5;
                    // anything else shows the generic message with sErr, and iRet -1 keeps the
                    // dialog open.
                    int i = int.Parse(sErr.IndexOf("ERROR: Duplicate").ToString());
                    if (i >= 1)
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_7892"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_121") + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                try
                {
                    // The row receives the trimmed text as typed, while the database received the
                    // CompileSQL result.
                    drCCEntry["CAUSE_CODE"] = iCCodeNew;
                    drCCEntry["CAUSE_DESCR"] = txtCCDescription.Text.ToString().Trim();
                    drCCEntry["LAST_EDITED_BY"] = oTools.LoginName;
                    drCCEntry["LAST_EDITED_ON"] = sCurrentDate;
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2019") +
                        System.Environment.NewLine + "But failed to display in the list you are viewing..." + System.Environment.NewLine + Ex.Message, 1100146, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The insert has already succeeded, so iRet 1 still closes the dialog even
                    // though the row could not be filled.
                    iRet = 1;
                    try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "AddCauseCode", this.Name, "Masters"); }
                    catch { }
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.ToString());
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "AddCauseCode", this.Name, "Masters"); }
                catch { }
                // Any unexpected failure shows the full exception text and closes the dialog.
                iRet = 2;
            }
            finally
            {
                // Runs on every path, including the validation returns, so the status message and
                // the wait cursor are reset whenever the method ends.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
                if (iRet == 1 || iRet == 2)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Returns the next free CAUSE_CODE as the current maximum plus one: ISNULL makes an empty
        /// table give 0 and so 1, and a maximum of 7 gives 8. Any query or conversion failure
        /// returns 0, so callers must treat 0 as no value.
        /// </summary>
        public int GetMaxID()
        {
            string sTable = "CAUSE_CODE_MSTR";
            string sField = "CAUSE_CODE";
            string[] sSql = { "*,SELECT ISNULL(MAX(" + sField + "),0) as MaxValue FROM " + sTable };
            string sErr = "";
            DataSet oDSMax = null;
            try
            {

                if (oTools.GetData(oTools.Native, sSql, ref oDSMax, ref sErr) == -1) return 0;

                try
                {
                    // The value is read first by name and then by index 0; both refer to the
                    // single MaxValue column the query selects.
                    if (oDSMax.Tables[0].Rows[0]["MaxValue"].ToString().Equals("")) return 1;
                    return 1 + Convert.ToInt32(oDSMax.Tables[0].Rows[0][0].ToString());
                }
                catch (Exception)
                {
                    return 0;
                }


            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Update Cause code Details
        /// </summary>
        private void UpdateCauseCode()
        {
            // Reset so that a validation return leaves -1 and the dialog stays open.
            iRet = -1;
            try
            {
                sCCDescr = oTools.CompileSQL(txtCCDescription.Text.ToString().Trim());
                // The code is placed unquoted in the WHERE clause, so it must hold a numeric value
                // from the row.
                sCCode = drCCEntry["CAUSE_CODE"].ToString().Trim();


                if (sCCDescr == null || sCCDescr == "")
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2399"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtCCDescription.Focus();
                    return;
                }

                try
                {
                    iRet = oTools.GetDate(ref sCurrentDate, ref sErr);
                    if (iRet != 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_5994"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iRet = 2;
                        return;
                    }

                    // to update the data to Database
                    sSql[0] = "UPDATE CAUSE_CODE_MSTR SET " +
                              " CAUSE_DESCR= N'" + sCCDescr + "',LAST_EDITED_BY= N'" + oTools.CompileSQL(oTools.LoginName) + "',LAST_EDITED_ON= N'" + sCurrentDate + "' WHERE " +
                              "CAUSE_CODE = " + sCCode;
                    iRet = oTools.ExecuteSQL(oTools.Native, sSql, ref sStat, ref sErr);
                    // Only -1 counts as a failure here; it sets iRet to 2, closes the dialog and
                    // leaves the row unchanged.
                    if (iRet == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4375") + sErr, 1100154, true),
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        iRet = 2;
                        return;
                    }
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4371") + sErr, 1100154, true),
                       oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Set before the row is filled so the dialog closes even if writing to the row
                    // fails below.
                    iRet = 1;
                    try
                    {
                        drCCEntry["CAUSE_DESCR"] = txtCCDescription.Text.ToString().Trim();
                        drCCEntry["LAST_EDITED_BY"] = oTools.LoginName;
                        drCCEntry["LAST_EDITED_ON"] = sCurrentDate;
                        // AcceptChanges marks the row Unchanged, so the caller's table does not
                        // report this edit as pending; the insert path in AddCauseCode leaves its
                        // row changes unaccepted.
                        drCCEntry.AcceptChanges();

                    }
                    catch (Exception Ex)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_521") + System.Environment.NewLine + System.Environment.NewLine +
                            "But failed to display in the list you are viewing..." + System.Environment.NewLine + Ex.Message, 1100155, true),
                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        iRet = 1;
                        try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "UpdateCauseCode", this.Name, "Masters"); }
                        catch { }
                        return;
                    }
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_523") + Environment.NewLine + Ex.Message, 1100156, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "UpdateCauseCode", this.Name, "Masters"); }
                    catch { }
                    // iRet 2 closes the dialog after a failed update.
                    iRet = 2;
                } //End update command execution

            } //Update OK
            catch (Exception Ex)
            {
                // This outer catch does not set iRet, so an exception before the inner try, such
                // as reading CAUSE_CODE, leaves -1 and the dialog stays open.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_523") + Environment.NewLine + Ex.Message, 1100156, true),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "UpdateCauseCode", this.Name, "Masters"); }
                catch { }

            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
                if (iRet == 1 || iRet == 2)
                {
                    Close();
                }
            }
        }
        /// <summary>
        /// Closes without saving and leaves the caller's row untouched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Any other sAction, including null, does nothing and the dialog stays open.
                switch (sAction)
                {
                    case "ADD":
                        AddCauseCode();
                        break;

                    case "EDIT":
                        UpdateCauseCode();
                        break;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(oTools.GetMessage(sAction + WMsg.MsgManager.GetMessage("M_1726") +
                    Environment.NewLine + Ex.Message, 1100156, true),
                     oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "button2_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        #region Localisation
        /// <summary>
        /// Passes the form by reference to CustomiseUI with the assembly name; any result other
        /// than 1 returns early. Exceptions are swallowed, so a customisation failure does not stop
        /// the dialog from loading.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
            Form oForm = null;
            string sGuiErr = string.Empty;
            try
            {
                oForm = this;
                if (oGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sGuiErr) != 1)
                    return;
            }
            catch
            {
            }
        }

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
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
        /// Only button1 (close) and button2 (save) get Click handlers, and Load is the only form
        /// event wired; layout and text come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(frmCauseCodeEntry));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.txtCCDescription = new System.Windows.Forms.TextBox();
            this.lblAppreqDescr = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gbxDetails, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtCCDescription);
            this.gbxDetails.Controls.Add(this.lblAppreqDescr);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // txtCCDescription
            // 
            resources.ApplyResources(this.txtCCDescription, "txtCCDescription");
            this.txtCCDescription.Name = "txtCCDescription";
            // 
            // lblAppreqDescr
            // 
            resources.ApplyResources(this.lblAppreqDescr, "lblAppreqDescr");
            this.lblAppreqDescr.Name = "lblAppreqDescr";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.button1, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.button2, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmCauseCodeEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCauseCodeEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCauseCodeEntry_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
