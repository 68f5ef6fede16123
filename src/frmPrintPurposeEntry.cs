/*
 * Edits one print-purpose description: it either adds a new record or changes an existing one,
 * then mirrors the change into a DataSet supplied by the caller. The caller passes the shared
 * tools object, the id to edit (empty for a new record), a DataSet whose first table has
 * PURPOSE_ID and PURPOSE_DESC columns, and the operation to run. On load, an existing row is found
 * by primary key and its description is shown. On OK, the chosen operation writes to
 * PRINT_PURPOSE_MSTR through the tools object. Only when that write returns 1 is the in-memory row
 * updated and the form closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Masters
{
	public class frmPrintPurposeEntry : System.Windows.Forms.Form
	{	
		/// <summary>
		/// Selects which of InsertData or UpdateData runs on OK; any other value runs neither,
		/// leaving iRetVal at -1 and the form open.
		/// </summary>
		private NumberGenerator.NumberGen.DBOperation dbOper;
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.TextBox txtPurpose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;
		/// <summary>
		/// Set only by the four-argument constructor; supplies the date, next id, SQL execution,
		/// message text and error logging used throughout.
		/// </summary>
		private Shared.Tools oTools = null;
		/// <summary>
		/// An empty or blank value means a new record, so Load skips the row lookup and the
		/// Localise call.
		/// </summary>
		private string sPrintPurposeId = "";	
		/// <summary>
		/// The constructor assigns the caller's DataSet reference, so rows added or edited here are
		/// changes to the caller's own DataSet.
		/// </summary>
		public System.Data.DataSet oDs = new System.Data.DataSet();
		/// <summary>
		/// Holds the id obtained by InsertData; it stays 0 when no insert has fetched an id.
		/// </summary>
		public int iPointID = 0;
		private System.ComponentModel.IContainer components = null;

		public frmPrintPurposeEntry()
		{			
			InitializeComponent();
		}

		/// <summary>
		/// Fields are stored before InitializeComponent, so they are already set when the Load
		/// handler runs.
		/// </summary>
		public frmPrintPurposeEntry(ref Shared.Tools roTools, string srPrintPurposeId , ref System.Data.DataSet roDs , NumberGenerator.NumberGen.DBOperation rdbOper)
		{			
			sPrintPurposeId = srPrintPurposeId;

			oDs = roDs;
			dbOper = rdbOper;
			
			oTools = roTools;
			InitializeComponent();			
		}

		private void frmPointMasterEntry_Load(object sender, System.EventArgs e)
		{		
			try
            {
                // PURPOSE_ID is made the first table's primary key because Rows.Find needs a key.
                // If no row matches, Find returns null and reading the description throws, which
                // the catch below reports.
                if (sPrintPurposeId.Trim() != String.Empty)
                {
                    System.Data.DataRow drow;
                    System.Data.DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                    PrimaryKeyColumns[0] = oDs.Tables[0].Columns["PURPOSE_ID"];
                    oDs.Tables[0].PrimaryKey = PrimaryKeyColumns;
                    drow = oDs.Tables[0].Rows.Find(sPrintPurposeId);

                    txtPurpose.Text = drow["PURPOSE_DESC"].ToString();                    

                    Localise();
                }

                Shared.CWEIManager oCWEIManager = null;
                object oMenuForm = null;
                string sReturn = String.Empty;

                // Runs for both new and existing records, passing the module file name and the
                // form name; the returned sReturn is not inspected.
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oMenuForm = this;

                oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oMenuForm, ref sReturn);
            }
			catch(Exception ex)
			{
                // The logging call has its own empty catch so that a logging failure cannot escape
                // the Load handler.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmPrintPurposeEntry_Load", this.Name, "Masters");
                }
                catch 
                { 
                }
			}
		}

		private void bttnOK_Click(object sender, System.EventArgs e)
		{            
			// sRetMsg receives the error text from the chosen method. A negative result turns that
			// text into an exception for the catch below.
			string sRetMsg = String.Empty;
			int iRetVal = -1;
			try
			{								
				switch (dbOper)
				{
					case NumberGenerator.NumberGen.DBOperation.Add :						
                        iRetVal = InsertData(ref sRetMsg);
						if (iRetVal < 0)
							throw new Exception(sRetMsg);						
						break;
					case NumberGenerator.NumberGen.DBOperation.Modify :
						iRetVal = UpdateData(ref sRetMsg);						
						if (iRetVal < 0)
							throw new Exception(sRetMsg);						
						break;
				}

				// Both methods return 1 on success. A result of 0 or another non-negative value
				// other than 1 neither throws nor closes, so the form stays open.
				if (iRetVal==1)
					this.Close();
			}
			catch (System.Exception excep)
			{                
                // An exception with an empty message is dropped without a message box or log
                // entry, for example when sRetMsg was left empty.
                if (excep.Message.ToString() != "")
                {
                    MessageBox.Show(excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(excep.ToString(), excep.Message, "bttnOK_Click", this.Name, "Masters");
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

		private void Localise()
		{   
			Shared.CGuiApi oCGuiAPI = new Shared.CGuiApi();
			System.Windows.Forms.Form frmForm = null;
			string sReturn = string.Empty;

			try
			{                                
				frmForm = this;
                // Uses the assembly's simple name, whereas Load uses the module file name. Both
                // the result and any exception are ignored.
                if (oCGuiAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frmForm, ref sReturn) == 1)
				{
				}
			}
			catch
			{
			}			
		}

		#region DB Related
		/// <summary>
		/// Steps run in order: validate the text, get the date, fetch the next id from
		/// SYS_COUNTERS, execute the INSERT, then add the row to oDs. Returns -1 when validation or
		/// GetDate fails, or when an exception reaches the outer catch. Otherwise it returns
		/// ExecuteSQL's result.
		/// </summary>
		private int InsertData(ref string sErr)
		{			
			int iRetVal = -1;
			int iAuditRtn = -1;
			int iNextIdRtn = -1;
			int iID = 0;

			string sDate = "";
			string sUserName = "";
			string[] asSQLArray = new String[1];
			string[] asParameters = new String[1];
			
            // Text that CompileSQL reduces to an empty string is rejected with message M_939
            // before any database call, and the method returns -1.
            if (oTools.CompileSQL(txtPurpose.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_939"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtPurpose.Focus();
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    oTools.Msg("Adding a new Row");

                    iAuditRtn = oTools.GetDate(ref sDate, ref sErr);
                    if (iAuditRtn != 1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        goto FunctionReturn;
                    }

                    iNextIdRtn = oTools.GetNextID("NEXT_PURPOSE_ID", "SYS_COUNTERS", ref iID, ref sErr);
                    // Only -1 is treated as failure here. Throwing sends control to the outer
                    // catch, which shows the message and returns -1.
                    if (iNextIdRtn == -1)
                    {
                        throw new Exception(sErr);
                    }
                    // Set before the INSERT runs, so it keeps the new id even if the INSERT then
                    // fails.
                    iPointID = iID;
                    try
                    {
                        int iSrvID = oTools.ServerID;
                        sUserName = oTools.LoginName;

                        // Every value, including the numeric id and server id, is written as an
                        // N'...' literal. Only the description and user name pass through
                        // CompileSQL.
                        asSQLArray[0] = "INSERT INTO PRINT_PURPOSE_MSTR (PURPOSE_ID, PURPOSE_DESC,SRV_ID,LAST_EDITED_BY,LAST_EDITED_ON)" +
                                        "VALUES ( N'" + iID + "', " +
                                        "N'" + oTools.CompileSQL(txtPurpose.Text.Trim()) + "', " +
                                        "N'" + iSrvID + "', " +
                                        "N'" + oTools.CompileSQL(sUserName) + "', " +
                                        "N'" + sDate + "')";

                        iRetVal = oTools.ExecuteSQL("NATIVE" , asSQLArray , ref asParameters , ref sErr);
                        // On any result other than 1, that result is returned as-is and oDs is
                        // left untouched; focus goes back to the text box.
                        if (iRetVal != 1)
                        {													
                            txtPurpose.Select();
                            txtPurpose.Focus();
                            goto FunctionReturn;
                        }

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_704"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception exp)
                    {
                        // An exception during the INSERT block shows a generic message and skips
                        // adding the row. iRetVal stays -1 if ExecuteSQL itself threw.
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_41"), 1200037, true));
                        try
                        {
                            oTools.ErrorLog(exp.ToString(), exp.Message, "InsertData", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        goto FunctionReturn;
                    }

                    DataRow drNewRowDetails;
                    // Only the description and id are filled in; other columns keep their
                    // defaults. AcceptChanges marks every row in every table of oDs as unchanged.
                    drNewRowDetails = oDs.Tables[0].NewRow();
                    drNewRowDetails["PURPOSE_DESC"] = txtPurpose.Text.Trim();
                    drNewRowDetails["PURPOSE_ID"] = iID;
                    oDs.Tables[0].Rows.Add(drNewRowDetails);
                    oDs.AcceptChanges();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    iRetVal = -1;
                    try
                    {
                        oTools.ErrorLog(e.ToString(), e.Message, "InsertData", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
			
			// Every path, including validation failure, ends here to restore the cursor and clear
			// the status text.
			FunctionReturn : 
			Cursor.Current = Cursors.Default;			
            oTools.Msg();
			return iRetVal;
		}

		/// <summary>
		/// Unlike InsertData, this gets the date before validating the text. The WHERE clause uses
		/// the id passed to the constructor, not anything typed on the form.
		/// </summary>
		private int UpdateData(ref string sErr)
		{
			int iRetVal = -1;
			int iAuditRtn = -1;
			
			string[] asSQLArray = new String[1];
			string[] asParameters = new String[1];
			string sUserName = "";
			string sDate = "";
			
			Cursor.Current=Cursors.WaitCursor;
			
			try
			{

                iAuditRtn = oTools.GetDate(ref sDate, ref sErr);
                if (iAuditRtn != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto FunctionReturn;
                }
				

                // Blank or empty-after-CompileSQL text shows M_938 and returns -1 without touching
                // the database.
                if(oTools.CompileSQL(txtPurpose.Text.Trim())=="")
                {                    
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_938"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtPurpose.Focus();
                    goto FunctionReturn;
                }

                try
                {
                    sUserName = oTools.LoginName.ToString();

                    asSQLArray[0] = " update  PRINT_PURPOSE_MSTR set PURPOSE_DESC= N'" + oTools.CompileSQL(txtPurpose.Text.Trim()) + "'," +
                    "LAST_EDITED_BY= N'" + oTools.CompileSQL(sUserName) + "'," +
                    "LAST_EDITED_ON= N'" + sDate + "'  where PURPOSE_ID = N'" + oTools.CompileSQL(sPrintPurposeId) + "' ";

                    iRetVal = oTools.ExecuteSQL("NATIVE" , asSQLArray , ref asParameters , ref sErr);
                    // A non-1 result is returned unchanged and the in-memory row keeps its old
                    // description.
                    if (iRetVal != 1)
                    {
                        goto FunctionReturn;
                    }

                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_710"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The same primary-key setup as Load is repeated because Find needs it and the
                    // key may not be set yet.
                    System.Data.DataColumn[] PrimaryKeyColumns = new DataColumn[1];				
                    PrimaryKeyColumns[0] = oDs.Tables[0].Columns["PURPOSE_ID"];
                    oDs.Tables[0].PrimaryKey = PrimaryKeyColumns;
                    DataRow drow = oDs.Tables[0].Rows.Find(sPrintPurposeId);
				
                    drow["PURPOSE_DESC"] = txtPurpose.Text.Trim();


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
                    goto FunctionReturn;
                }
								
			}
			catch( Exception e)
			{
                // Catches failures outside the inner block, such as in GetDate. It logs without an
                // empty-check or message box and returns -1.
                try
                {
                    oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
			}
			
			FunctionReturn : 
			Cursor.Current=Cursors.Default;
            // Ends with the status text "Update Over", whereas InsertData clears the status text.
            oTools.Msg("Update Over");
			return iRetVal;
		}
		#endregion DB Related

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose, not during finalization; the
			// base class handles the child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
       
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPurposeEntry));
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.lblDescr = new System.Windows.Forms.Label();
            this.txtPurpose = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bttnOK = new System.Windows.Forms.Button();
            this.bttnCancel = new System.Windows.Forms.Button();
            this.gbxDetails.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxDetails
            // 
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Controls.Add(this.lblDescr);
            this.gbxDetails.Controls.Add(this.txtPurpose);
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // lblDescr
            // 
            resources.ApplyResources(this.lblDescr, "lblDescr");
            this.lblDescr.Name = "lblDescr";
            // 
            // txtPurpose
            // 
            resources.ApplyResources(this.txtPurpose, "txtPurpose");
            this.txtPurpose.Name = "txtPurpose";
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
            this.tableLayoutPanel1.Controls.Add(this.bttnOK, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.bttnCancel, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // bttnOK
            // 
            resources.ApplyResources(this.bttnOK, "bttnOK");
            this.bttnOK.Name = "bttnOK";
            this.bttnOK.UseVisualStyleBackColor = true;
            this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
            // 
            // bttnCancel
            // 
            resources.ApplyResources(this.bttnCancel, "bttnCancel");
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // frmPrintPurposeEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.gbxDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmPrintPurposeEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmPointMasterEntry_Load);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
