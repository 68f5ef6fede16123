/*
 * A modal Windows Forms dialog for adding or editing one project position: a code, a name and an
 * hourly cost. The caller passes a Tools helper, a position code, a DataSet whose first table
 * holds the positions, an operation mode and a flag that locks the code box. Load fills the
 * controls from the matching row when a code is given, shows the configured currency symbol and
 * hands the form to a control manager. OK runs InsertData or UpdateData through a delegate, chosen
 * by the mode. Each of these writes to PROJECT_POSITION through the Tools helper, then copies the
 * change into the caller's DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using NumberGenerator;

namespace Masters
{
    public class frmProjectPositionMasterEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to the code box text after a successful insert and cleared when the insert statement
        /// fails, so the caller can read the key that was just added.
        /// </summary>
        public string sKeyVal;
        /// <summary>
        /// Chooses in btnOK_Click whether InsertData or UpdateData runs; any other value runs
        /// neither, so iRet stays -1 and the dialog stays open.
        /// </summary>
        NumberGenerator.NumberGen.DBOperation dbOper;
        /// <summary>
        /// When true, Load disables the code box so the key of an existing row cannot be changed.
        /// </summary>
        bool bChk = false;
        

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.CheckBox chkDepartment;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtPosition;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        public Shared.Tools oTools = null;							// Object to instantiate Tools class in shared dll
        /// <summary>
        /// Replaced by the caller's DataSet in the overloaded constructor; Tables[0] must have
        /// POSITION_CODE, POSITION_NAME and COST_PER_HR columns, since Load, InsertData and
        /// UpdateData index them by name.
        /// </summary>
        public System.Data.DataSet oDs = new DataSet();			// For storing the dataset that will be passed from the calling class
        private System.Windows.Forms.NumericUpDown nudCost;
        private System.Windows.Forms.Label lblCostperHr;
        private System.Windows.Forms.Label lblCurrency;
        /// <summary>
        /// Empty or blank means Load reads no row (add mode); otherwise it must match a
        /// POSITION_CODE in oDs.Tables[0].
        /// </summary>
        string sPositionCode = "";		    // For getting the position code from the calling function
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared signature of InsertData and UpdateData: 1 means success, and error text comes
        /// back through sErr.
        /// </summary>
        public delegate int MyDelegate(ref string sErr);
        
        #region Constructors

        /// <summary>
        /// Leaves oTools null and sPositionCode empty, while Load and OK both use oTools, so
        /// working use goes through the overloaded constructor.
        /// </summary>
        public frmProjectPositionMasterEntry()
        {
            //
            // Required for Windows Form Designer support
            //			
            InitializeComponent();
        }

        /// <summary>
        /// The arguments are stored before InitializeComponent; they are first read in Load, after
        /// the controls exist.
        /// </summary>
        public frmProjectPositionMasterEntry(ref Shared.Tools roTools, string srPositionCode, 
                        ref System.Data.DataSet roDs,NumberGenerator.NumberGen.DBOperation rdbOper,Boolean brChk)			// Overloaded constructor
        {
            //
            // Required for Windows Form Designer support
            //
            oTools = roTools;
            sPositionCode = srPositionCode;
            oDs = roDs;
            dbOper = rdbOper;
            oTools = roTools;
            bChk = brChk;

            InitializeComponent();
        }
        #endregion

        #region Button Events
        /// <summary>
        /// A negative result is turned into an exception so that one catch both logs it and shows
        /// sErr to the user.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string sErr = string.Empty;
            int iRet = -1;

            try
            {
              switch(dbOper)
                {
                    case NumberGenerator.NumberGen.DBOperation.Add:		// For inserting a new row // 
                        MyDelegate myDelInsert  = new MyDelegate(InsertData);
                        iRet = myDelInsert(ref sErr);
                        if(iRet < 0) throw(new Exception(sErr));
                        break;

                    case NumberGenerator.NumberGen.DBOperation.Modify:		// For updating existing row //
                        MyDelegate myDelUpdate  = new MyDelegate(UpdateData); 
                        iRet = myDelUpdate(ref sErr);
                        if(iRet < 0) throw(new Exception(sErr));
                         break;
                }
              // Only a result of 1 closes the dialog; any other result keeps the entered values on
              // screen for correction.
              if(iRet == 1)
                  Close();
            }
            catch (Exception ex)
            {
                // Logging is wrapped on its own so a failure while logging cannot stop the message
                // below from showing.
                try{oTools.ErrorLog(ex.ToString(),ex.Message,"btnOK_Click", this.Name, "Masters");}catch{}
                // Validation failures in InsertData return -1 with sErr still empty, so the thrown
                // exception has an empty message; this check stops a second, blank box from
                // following the validation prompt.
                if(ex.Message.ToString() != "")
                {
                    MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Closing here leaves oDs exactly as the caller passed it.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                try {oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");} catch{}
            }
        }

        #endregion

        #region Form Events
        /// <summary>
        /// Edit mode fills the controls from the caller's table; both modes then load the currency
        /// symbol and register the form with the control manager.
        /// </summary>
        private void frmProjectPositionMasterEntry_Load(object sender, System.EventArgs e)
        {
            try
                            {

                                if (bChk)
                                {
                                    txtCode.Enabled = false;
                                }
                                if (sPositionCode.Trim() != string.Empty)
                                {
                                    DataRow row;
                                    DataColumn[] keyColumn = new DataColumn[1];
                                    // Rows.Find needs a primary key, so POSITION_CODE is set as
                                    // the key on the caller's table. Setting it throws if that
                                    // column holds duplicate values, and the catch below reports
                                    // the error.
                                    keyColumn[0] = this.oDs.Tables[0].Columns["POSITION_CODE"];
                                    oDs.Tables[0].PrimaryKey = keyColumn;
                                    // If no row matches, Find returns null and the indexing that
                                    // follows throws, which the catch below reports.
                                    row = oDs.Tables[0].Rows.Find(sPositionCode);

                                    // Bind DataTable Columns to Respective Controls
                                    this.txtCode.Text = row["POSITION_CODE"].ToString();
                                    txtPosition.Text = row["POSITION_NAME"].ToString();
                                    // A DBNull or blank cost leaves nudCost at its designer
                                    // default instead of failing the conversion.
                                    if(row["COST_PER_HR"]!=System.DBNull.Value && row["COST_PER_HR"].ToString().Trim().Length>0)
                                        nudCost.Value = Convert.ToDecimal(row["COST_PER_HR"].ToString());

                                    //--// Updating Multilingualism //--//
                                    Localise();
                                }

                                // The return value is ignored because fCurrencySymbol shows its
                                // own error messages.
                                fCurrencySymbol();
                                Shared.CWEIManager iCtrlMngr = null;
                                object objForm = null;
                                string sErr = string.Empty;
            
                                iCtrlMngr = new Shared.CWEIManager(ref oTools);
                                objForm = this;
                                // The branch taken on a result of 1 is empty, so the result of
                                // Initialise does not change how the form loads.
                                if (iCtrlMngr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objForm, ref sErr) == 1)
                                {

                                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try{oTools.ErrorLog(ex.ToString(),ex.Message,"frmProjectPositionMasterEntry_Load", this.Name, "Masters");}catch{}
            }
            }
        #endregion
        /// <summary>
        /// Reads the first column of the first row returned from SYS_CONFIG and shows it in
        /// brackets; for example, a symbol of € gives "(€)". Returns 1 on success or when there are
        /// no rows, and otherwise GetData's code.
        /// </summary>
        private int fCurrencySymbol()
        {
            int retVal = -1;
            string symbol = "";
            string sErr = "";
            DataSet ds = new DataSet();
            string[] sqlStr = new string[1];
            try
            {
                // Cleared first so the label stays blank whenever no symbol is found.
                this.lblCurrency.Text = string.Empty;
                sqlStr[0] = "*,SELECT CURRENCY_SYMBOL FROM SYS_CONFIG";
                retVal = this.oTools.GetData(this.oTools.Native, sqlStr, ref ds, ref sErr);
                if (retVal != 1)
                {
                    MessageBox.Show(sErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return retVal;
                }
                else
                {
                    // An empty result counts as success and leaves the label blank.
                    if (ds.Tables[0].Rows.Count == 0)
                        return 1;
                    if (ds == null || ds.Tables.Count.Equals(0) || ds.Tables[0].Rows.Count == 0)
                        return 1;
                    // A DBNull or empty value also leaves the label blank.
                    if (ds.Tables[0].Rows[0][0] != System.DBNull.Value && ds.Tables[0].Rows[0][0].ToString().Length > 0)
                    {
                        symbol = ds.Tables[0].Rows[0][0].ToString();
                        this.lblCurrency.Text = "(" + symbol + ")";
                    }
                }
            }
            catch (System.Exception exception)
            {
                MessageBox.Show(exception.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exception.ToString(), exception.Message, "fCurrencySymbol", this.Name, "Masters");
                }
                catch
                {
                }
                // Returns GetData's code if the exception came after GetData had run, or -1 if
                // GetData itself threw.
                return retVal;
            }
            retVal = 1;
            return retVal;
        }
        #region Views
        ///<summary>
        /// The method that inserts a new row.It is a delegate method
        ///</summary>
        public int InsertData(ref string sErr)
        {
            // The method's result. It stays -1 on every validation failure and is set only by
            // ExecuteSQL or by the outer catch.
            int ret = -1;
          int iRetVal =-1;
            string sdate = "";
            string UserID = "";
            string[] strSqlStr = new string[1];
            string[] retStr = new string[1];
            DataRow row;
            int iID = -1;
                                                           
            // The checks run in order, and only the first one that fails shows a message and moves
            // focus; no ID is taken and nothing is written.
            if(oTools.CompileSQL(txtCode.Text.Trim())=="")
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_940"), 1100343, false)
                    ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                (txtCode).Focus();
            }
            else if(oTools.CompileSQL(txtPosition.Text.Trim())=="")
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_941"), 1100343, false),oTools.ApplicationName,
                    MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                (txtPosition).Focus();
            }
            else if(txtPosition.Text.Trim().Equals(","))
            {
                // A name made of only a comma is rejected with its own message.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_11"), 1100343, false), 
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                (txtPosition).Focus();
            }
            else
            {
                // The new POSITION_ID is taken before anything is written. This throw is outside
                // the try below, so it leaves InsertData and reaches btnOK_Click's catch.
                iRetVal = this.oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iID, "MASTER_ID", "64", ref sErr);
                if (iRetVal == -1)
                    throw new Exception(sErr);


                try 
                {
                    // The wait cursor and status text set here are reset at FunEnd on every path
                    // that reaches it.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    oTools.Msg("Adding a new Row");

                    
                    // The date string returned here is written to LAST_EDITED_ON. If GetDate
                    // fails, the code jumps to FunEnd with ret still -1.
                    iRetVal= oTools.GetDate(ref sdate,ref sErr);
                    if(iRetVal!=1)
                    {
                        MessageBox.Show(sErr,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        {
                            goto FunEnd;
                        }
                    }

                    try
                    {
                        UserID = oTools.LoginName;        
                        //updating to database
                        strSqlStr[0] = " INSERT INTO PROJECT_POSITION  (POSITION_ID,POSITION_CODE,POSITION_NAME ,LAST_EDITED_BY,LAST_EDITED_ON,COST_PER_HR) VALUES(" + iID.ToString() + ",N'" + oTools.CompileSQL(txtCode.Text.Trim()) 
                            + "'  ,N'" + oTools.CompileSQL(txtPosition.Text.Trim()) + "' ,  N'" + oTools.CompileSQL(UserID) 
                            + "', N'" + sdate + "'" + "," + nudCost.Value.ToString(CultureInfo.InvariantCulture).Trim() + ")"; 

                        // Text values go into the statement through CompileSQL inside N''
                        // literals. The cost uses the invariant culture, so it is written as 12.5
                        // even where the user's locale writes 12,5.
                        ret= oTools.ExecuteSQL("NATIVE",strSqlStr,ref retStr ,ref sErr);
                        if (ret!=1)
                        {
                            // A failed insert clears sKeyVal and returns focus to the code box,
                            // and ret's non-1 value keeps the dialog open.
                            sKeyVal = "";
                            txtCode.Select();
                            txtCode.Focus();
                            goto FunEnd;
                        }
                        sKeyVal=((this.txtCode.Text ==null)?"":this.txtCode.Text) ;

                        // Information MessageBox
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3084"), oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                        
                    }
                    catch(Exception exp)
                    {
                        // Any exception here skips the DataSet update and returns ret as it stood.
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3085"), 1200037, true));
                        try{oTools.ErrorLog(exp.ToString(),exp.Message,"InsertData", this.Name, "Masters");}catch{}
                        goto FunEnd;
                    }
                    // The caller's table is updated only after the database insert succeeds; the
                    // cost is rounded to two decimals to match nudCost's DecimalPlaces.
                    row = oDs.Tables[0].NewRow();
                    row["POSITION_CODE"] = txtCode.Text.Trim();
                    row["POSITION_NAME"] = txtPosition.Text.Trim();
                    row["COST_PER_HR"] = Math.Round(nudCost.Value,2);
                    this.oDs.Tables[0].Rows.Add(row);
                    // AcceptChanges marks the new row as unchanged, so the DataSet does not report
                    // it as a pending change.
                    this.oDs.AcceptChanges();
                    }
                    catch(Exception ex)
                    {
                        // An exception that comes after the ID is taken forces the result to -1.
                        MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        ret=-1;
                        try{oTools.ErrorLog(ex.ToString(),ex.Message,"InsertData", this.Name, "Masters");}catch{}
                    }
            }
        // Every path ends here, including validation failures, so the cursor and status text are
        // always reset.
        FunEnd: 
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            oTools.Msg();
            return ret;
        }

        /// <summary>
        /// The method that updates the row.It is a delegate method
        /// </summary>
        public int UpdateData(ref string  sErr)
        {
            int ret = -1;

            int iRetVal =-1;
            string[] strSqlStr = new string[1];
            string[] retStr = new string[1];
            string UserID = "";
            string sdate = "";
            // The wait cursor is set before any work and reset only at FunEnd.
            System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
            try
            {

                iRetVal= oTools.GetDate(ref sdate,ref sErr);
           
                    if(iRetVal!=1)
                    {
                        MessageBox.Show(sErr,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        {
                            goto FunEnd;
                        }
                    }
               
                    try
                    {
       
                        // Only the name is checked here; the code is not edited in this path, and
                        // it is used as the WHERE key.
                        if(oTools.CompileSQL(txtPosition.Text.Trim())=="")
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_487"), 1100343, false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            ((txtPosition)).Focus();
                            goto FunEnd;
                        }

                        UserID = oTools.LoginName.ToString()     ;
                        // The row is found by POSITION_CODE; POSITION_ID is left unchanged, and
                        // the cost again uses the invariant culture.
                        strSqlStr[0] = " UPDATE PROJECT_POSITION SET POSITION_NAME =  N'" + oTools.CompileSQL(txtPosition.Text.Trim()) 
                            + "' , COST_PER_HR =" + nudCost.Value.ToString(CultureInfo.InvariantCulture).Trim() + " , LAST_EDITED_BY=N'" + oTools.CompileSQL(UserID) + "' , LAST_EDITED_ON=N'" + sdate + "' where POSITION_CODE =N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "' "; 

                        ret= oTools.ExecuteSQL("NATIVE",strSqlStr,ref retStr ,ref sErr);
                        // A failed update returns ExecuteSQL's code, and btnOK_Click raises it
                        // with sErr.
                        if (ret!=1)
                        {
                            goto FunEnd;
                        }

                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                          //to data table

                            DataColumn[] keyColumn = new DataColumn[1];
                            // The same primary key is set as in Load so that Find can locate the
                            // edited row by its trimmed code.
                            keyColumn[0] = this.oDs.Tables[0].Columns["POSITION_CODE"];
                            oDs.Tables[0].PrimaryKey = keyColumn;
                            DataRow row = oDs.Tables[0].Rows.Find(txtCode.Text.Trim());
                            //updated to dataset
                            row["POSITION_NAME"] = txtPosition.Text.Trim();
                            row["COST_PER_HR"] = Math.Round(nudCost.Value,2);
                            // Accepting the changes keeps the edited values without marking the
                            // row as modified.
                            this.oDs.AcceptChanges();

                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                        try{oTools.ErrorLog(ex.ToString(),ex.Message,"UpdateData", this.Name, "Masters");}catch{}
                        goto FunEnd;
                    }
            }

            catch(Exception ex)
            {
                // This outer catch only logs; no message is shown, and ret keeps its -1 value
                // unless ExecuteSQL had already set it.
                try{oTools.ErrorLog(ex.ToString(),ex.Message,"UpdateData", this.Name, "Masters");}catch{}
            }

        FunEnd:
            System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
            return ret ;
        }
        /// <summary>
        /// Passes the assembly name and this form to CustomiseUI; both its result and any exception
        /// are ignored, so localisation never blocks Load.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi guiApi = new Shared.CGuiApi();
            Form obj = null;
            string Err = String.Empty;

            // Updating Multilingualism
            try
            {
                obj = this;

                if (guiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref obj, ref Err) == 1)
                    return;
            }
            catch{}
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls, applies their text and layout from the form's resources, gives
        /// nudCost two decimal places and wires the OK, Cancel and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectPositionMasterEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.nudCost = new System.Windows.Forms.NumericUpDown();
            this.lblCostperHr = new System.Windows.Forms.Label();
            this.chkDepartment = new System.Windows.Forms.CheckBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.txtPosition = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCost)).BeginInit();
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
            this.gbxDetails.Controls.Add(this.lblCurrency);
            this.gbxDetails.Controls.Add(this.nudCost);
            this.gbxDetails.Controls.Add(this.lblCostperHr);
            this.gbxDetails.Controls.Add(this.chkDepartment);
            this.gbxDetails.Controls.Add(this.lblCode);
            this.gbxDetails.Controls.Add(this.lblDescr);
            this.gbxDetails.Controls.Add(this.txtPosition);
            this.gbxDetails.Controls.Add(this.txtCode);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // lblCurrency
            // 
            resources.ApplyResources(this.lblCurrency, "lblCurrency");
            this.lblCurrency.Name = "lblCurrency";
            // 
            // nudCost
            // 
            this.nudCost.DecimalPlaces = 2;
            resources.ApplyResources(this.nudCost, "nudCost");
            this.nudCost.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            131072});
            this.nudCost.Name = "nudCost";
            // 
            // lblCostperHr
            // 
            resources.ApplyResources(this.lblCostperHr, "lblCostperHr");
            this.lblCostperHr.Name = "lblCostperHr";
            // 
            // chkDepartment
            // 
            resources.ApplyResources(this.chkDepartment, "chkDepartment");
            this.chkDepartment.Checked = true;
            this.chkDepartment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDepartment.Name = "chkDepartment";
            this.chkDepartment.UseVisualStyleBackColor = true;
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // txtPosition
            // 
            resources.ApplyResources(this.txtPosition, "txtPosition");
            this.txtPosition.Name = "txtPosition";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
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
            // frmProjectPositionMasterEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectPositionMasterEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmProjectPositionMasterEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCost)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
