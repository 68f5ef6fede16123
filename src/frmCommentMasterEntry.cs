/*
 * Adds or edits one comment record: the typed text is written to the COMMENT_MSTR table through
 * the shared tools object, then copied into the first table of a DataSet supplied by the caller.
 * Saving needs the four-argument constructor, because the parameterless one leaves oTools null. On
 * load, a non-blank id finds the existing row and fills the text box, then the form is localised
 * and a CWEI manager is initialised. OK sends the operation to InsertData or UpdateData and closes
 * the form only when that call returns 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Masters
{
    public class frmCommentMasterEntry : Form
    {
        /// <summary>
        /// Decides whether OK inserts or updates; any other value makes OK do nothing, because
        /// iRetVal stays -1.
        /// </summary>
        NumberGenerator.NumberGen.DBOperation dbOper;
        private GroupBox gbxDetails;
        private Label lblDescr;
        private TextBox txtComments;
        private TableLayoutPanel tableLayoutPanel1;
        private Button bttnOK;
        private Button bttnCancel;
        Shared.Tools oTools = null;
        /// <summary>
        /// Empty means a new comment; a non-blank id is used both to find the row on load and in
        /// the UPDATE's WHERE clause.
        /// </summary>
        string sCommentId = "";
        /// <summary>
        /// The caller's DataSet object; table 0 must have COMMENT_ID and DESCR columns, and it is
        /// changed in place after each successful save.
        /// </summary>
        public System.Data.DataSet oDs = new System.Data.DataSet();
        /// <summary>
        /// Public so the caller can read the id given to a newly inserted comment.
        /// </summary>
        public int iPointID = 0;
        private System.ComponentModel.IContainer components = null;

        public frmCommentMasterEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataSet is kept by reference, so rows added or edited here are visible through the
        /// caller's object.
        /// </summary>
        public frmCommentMasterEntry(ref Shared.Tools roTools, string srCommentId, ref System.Data.DataSet roDs, NumberGenerator.NumberGen.DBOperation rdbOper)
        {
            sCommentId = srCommentId;
            this.oDs = roDs;
            this.dbOper = rdbOper;
            oTools = roTools;
            InitializeComponent();
        }

        /// <summary>
        /// A negative result is rethrown with sErr as its message. A validation failure returns -1
        /// with an empty sErr, so its exception has an empty message and is skipped by the check in
        /// the catch, because the user has already been told.
        /// </summary>
        private void bttnOK_Click(object sender, System.EventArgs e)
        {
            string sErr = string.Empty;
            int iRetVal = -1;

            try
            {
                switch (this.dbOper)
                {
                    case NumberGenerator.NumberGen.DBOperation.Add:
                        iRetVal = InsertData(ref sErr);
                        if (iRetVal < 0)
                            throw new Exception(sErr);
                        break;
                    case NumberGenerator.NumberGen.DBOperation.Update:
                        iRetVal = UpdateData(ref sErr);
                        if (iRetVal < 0)
                            throw new Exception(sErr);
                        break;
                }
                // A result of 0 or any value above 1 leaves the form open with no message.
                if (iRetVal == 1)
                    this.Close();
            }
            catch (Exception ex)
            {
                if (ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Failures while logging are swallowed so that the error box remains the only
                    // effect.
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "bttnOK_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void bttnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void frmCommentMasterEntry_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A blank id means add mode: no row is loaded, and localisation and CWEI setup are
                // skipped as well.
                if (sCommentId.Trim() != string.Empty)
                {
                    System.Data.DataRow[] aoDataRows = new System.Data.DataRow[1];
                    System.Data.DataColumn[] aKeyClm = new System.Data.DataColumn[1];

                    // Setting the key makes Rows.Find work by comment id. If no row matches, Find
                    // returns null and the next line throws, which is reported by the catch below.
                    aKeyClm[0] = oDs.Tables[0].Columns["COMMENT_ID"];
                    oDs.Tables[0].PrimaryKey = aKeyClm;

                    aoDataRows[0] = oDs.Tables[0].Rows.Find(sCommentId);
                    txtComments.Text = aoDataRows[0]["DESCR"].ToString();

                    Localise();
                    Shared.CWEIManager oCWEIMgr = null;
                    object oParentObject = null;

                    oCWEIMgr = new Shared.CWEIManager(ref oTools);
                    oParentObject = this;
                    string sCWErr = string.Empty;
                    if (oCWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sCWErr) != 1)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmCommentMasterEntry_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Asks CGuiApi to customise this form by assembly name; a failure code or an exception is
        /// ignored, so the form still shows uncustomised.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            String sErr = String.Empty;
            try
            {

                oForm = this;
                if (!(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) == 1))
                {
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns -1 if validation fails, otherwise the ExecuteSQL result, or -1 after any
        /// exception in the outer try. The DataSet is changed only when the INSERT returns 1.
        /// </summary>
        private int InsertData(ref string sErr)
        {
            int iRetVal = -1;
            int iNextId = -1;
            int iTempId = 0;
            string[] saCols = new string[1];
            string[] saColVals = new string[1];

            // Text whose CompileSQL result is empty is rejected before an id is taken from the
            // counter.
            if (oTools.CompileSQL(txtComments.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_914"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtComments.Focus();
                Cursor.Current = Cursors.Default;
                oTools.Msg();
                return iRetVal;
            }


            try
            {
                Cursor.Current = Cursors.WaitCursor;
                oTools.Msg("Adding a new Row");
                // A return of -1 signals failure; the id actually used comes back through iTempId,
                // and iNextId serves only for this check.
                iNextId = oTools.GetNextID("NEXT_COMMENT_ID", "SYS_COUNTERS", ref iTempId, ref sErr);
                if (iNextId == -1)
                {
                    throw new Exception(sErr);
                }

                // Set before the INSERT runs, so iPointID keeps the new id even if the insert
                // later fails.
                iPointID = iTempId;

                try
                {
                    // The id is written as an N'' string literal, like the description.
                    saCols[0] = "INSERT INTO COMMENT_MSTR (COMMENT_ID, DESCR)" +
                                "VALUES (N'" + iTempId.ToString() + "'," +
                                "N'" + oTools.CompileSQL(txtComments.Text.Trim()) + "')";
                    iRetVal = oTools.ExecuteSQL("NATIVE", saCols, ref saColVals, ref sErr);
                    // Any result other than 1 is returned unchanged after the cursor and status
                    // text are reset.
                    if (iRetVal != 1)
                    {
                        txtComments.Select();
                        txtComments.Focus();
                        Cursor.Current = Cursors.Default;
                        oTools.Msg();
                        return iRetVal;
                    }
                    else
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_595"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (System.Exception exp)
                {
                    // Returns whatever iRetVal holds at this point, which is -1 unless ExecuteSQL
                    // has already returned.
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7"), 1200037, true));
                    try
                    {
                        oTools.ErrorLog(exp.ToString(), exp.Message, "InsertData", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    Cursor.Current = Cursors.Default;
                    oTools.Msg();
                    return iRetVal;
                }

                // The row is added only after the database insert succeeded; AcceptChanges then
                // marks it unchanged, so the DataSet has no pending edits.
                System.Data.DataRow oDtRow = oDs.Tables[0].NewRow();
                oDtRow["DESCR"] = txtComments.Text.Trim();
                oDtRow["COMMENT_ID"] = iTempId;
                oDs.Tables[0].Rows.Add(oDtRow);
                oDs.AcceptChanges();
            }

            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "InsertData", this.Name, "Masters");
                }
                catch
                {
                }
                // Forces -1 so the caller treats the save as failed, even if the INSERT had
                // already returned 1.
                iRetVal = -1;
            }
            Cursor.Current = Cursors.Default;
            oTools.Msg();
            return iRetVal;
        }

        /// <summary>
        /// Returns -1 on validation failure or an exception in the outer try, and otherwise the
        /// ExecuteSQL result; the DataSet row is edited only after a result of 1.
        /// </summary>
        private int UpdateData(ref string sErr)
        {
            int iRetVal = -1;
            string[] saCols = new string[1];
            string[] saColVals = new string[1];
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                if (oTools.CompileSQL(txtComments.Text.Trim()) == "")
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_483"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtComments.Focus(); Cursor.Current = Cursors.Default;  return iRetVal;
                }

                try
                {
                    // Matches the row by sCommentId as a quoted string.
                    saCols[0] = " update  COMMENT_MSTR set DESCR=N'" + oTools.CompileSQL(txtComments.Text.Trim()) + "' where COMMENT_ID ='" + oTools.CompileSQL(sCommentId) + "' ";
                    iRetVal = oTools.ExecuteSQL("NATIVE", saCols, ref saColVals, ref sErr);

                    if (iRetVal != 1)
                    {
                        Cursor.Current = Cursors.Default; 
                        return iRetVal;
                    }

                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_597"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The key is set again here so Find works even if load did not set it. If no
                    // row matches, the exception is caught below and 1 is returned, because the
                    // database update has already succeeded.
                    System.Data.DataColumn[] aKeyClm = new System.Data.DataColumn[1];

                    aKeyClm[0] = oDs.Tables[0].Columns["COMMENT_ID"];
                    oDs.Tables[0].PrimaryKey = aKeyClm;

                    System.Data.DataRow aoDataRow = oDs.Tables[0].Rows.Find(sCommentId);
                    aoDataRow["DESCR"] = txtComments.Text.Trim();
                    oDs.AcceptChanges();

                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(exp.ToString(), exp.Message, "UpdateData", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    Cursor.Current = Cursors.Default; return iRetVal;
                }

            }
            catch (Exception exp)
            {
                // This outer catch only logs and shows no message; the method then returns iRetVal
                // as it stood.
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "UpdateData", this.Name, "Masters");
                }
                catch
                {
                }
            }
            Cursor.Current = Cursors.Default;
            return iRetVal;

        }
    

        #region Windows Forms Designer generated code
        /// <summary>
        /// Disposes the designer's component container when called from Dispose(); the base class
        /// then releases the form's own resources.
        /// </summary>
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
        /// Builds the controls and takes their layout and text from the form's resources. It
        /// attaches the OK, Cancel and Load handlers, so removing these lines would disconnect
        /// saving and loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommentMasterEntry));
            gbxDetails = new GroupBox();
            lblDescr = new Label();
            txtComments = new TextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            bttnOK = new Button();
            bttnCancel = new Button();
            gbxDetails.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // gbxDetails
            // 
            gbxDetails.Controls.Add(lblDescr);
            gbxDetails.Controls.Add(txtComments);
            resources.ApplyResources(gbxDetails, "gbxDetails");
            gbxDetails.Name = "gbxDetails";
            gbxDetails.TabStop = false;
            // 
            // lblDescr
            // 
            resources.ApplyResources(lblDescr, "lblDescr");
            lblDescr.Name = "lblDescr";
            // 
            // txtComments
            // 
            resources.ApplyResources(txtComments, "txtComments");
            txtComments.Name = "txtComments";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(bttnOK, 3, 1);
            tableLayoutPanel1.Controls.Add(bttnCancel, 4, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // bttnOK
            // 
            resources.ApplyResources(bttnOK, "bttnOK");
            bttnOK.Name = "bttnOK";
            bttnOK.UseVisualStyleBackColor = true;
            bttnOK.Click += this.bttnOK_Click;
            // 
            // bttnCancel
            // 
            resources.ApplyResources(bttnCancel, "bttnCancel");
            bttnCancel.Name = "bttnCancel";
            bttnCancel.UseVisualStyleBackColor = true;
            bttnCancel.Click += this.bttnCancel_Click;
            // 
            // frmCommentMasterEntry
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(gbxDetails);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "frmCommentMasterEntry";
            ShowInTaskbar = false;
            Load += this.frmCommentMasterEntry_Load;
            gbxDetails.ResumeLayout(false);
            gbxDetails.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
