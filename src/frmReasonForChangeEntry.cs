/*
 * Adds or edits one row of the CHG_REASON_MSTR table through a single text box in a fixed-size
 * dialog. The caller passes a shared Tools object, a DataSet copy, the DataRow being worked on and
 * an action string. On OK, "ADD" rejects blank or duplicate text, takes a new ID from Tools and
 * inserts, while "EDIT" updates by the row's REASON_ID. After a successful write, the passed
 * DataRow gets the saved values and the form closes. Load fills the text box from that row and
 * then applies localisation and a manager initialisation to the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Shared;
using WMsg;

namespace Masters
{
	/// <summary>
	/// Entry form for a reason for change.
	/// </summary>
	public class frmReasonForChangeEntry : System.Windows.Forms.Form
	{
        /// <summary>
        /// Helper supplied by the caller, used here for SQL escaping, ID generation, statement
        /// execution, messages and error logging.
        /// </summary>
        private Tools oTools;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// One-element statement batch that UpdateDataBase fills and hands to ExecuteSQL.
        /// </summary>
        private string[] sSql = new string[1];

        /// <summary>
        /// Only its first table is read, as the source for the duplicate-name check when adding.
        /// </summary>
        private DataSet oDsRFC;
       
        /// <summary>
        /// The caller's row object: Load reads REASON_DESCR from it and successful saves write back
        /// into it, so the caller sees the new values.
        /// </summary>
        private DataRow drRCLEntry;
        /// <summary>
        /// Expected to be "ADD" or "EDIT"; any other value, including null, makes the OK button do
        /// nothing.
        /// </summary>
        private string sAction;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Sets only the Tools reference, leaving the row, data set and action unset, so OK
		/// performs no save with this constructor.
		/// </summary>
		public frmReasonForChangeEntry( ref Tools roTools)
		{
			
			oTools = roTools;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Constructor for the add and edit flows; it stores the caller's objects rather than
        /// copying their contents.
        /// </summary>
        public frmReasonForChangeEntry(ref Tools roTools,DataSet oDsCopy,ref DataRow drRCList,string Action)
        {
            try
            {
                oTools = roTools;		
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                drRCLEntry = drRCList;
                oDsRFC = oDsCopy;
                
                sAction = Action;
            }
            catch
            {
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReasonForChangeEntry));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescr = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtName);
			this.groupBox1.Controls.Add(this.lblDescr);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			// 
			// lblDescr
			// 
			resources.ApplyResources(this.lblDescr, "lblDescr");
			this.lblDescr.Name = "lblDescr";
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmReasonForChangeEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReasonForChangeEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmReasonForChangeEntry_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmReasonForChangeEntry_Load(object sender, System.EventArgs e)
		{
			try
			{
                // A blank or whitespace-only description shows an empty box, as for a new entry;
                // otherwise the trimmed text is shown for editing.
                if(drRCLEntry["REASON_DESCR"].ToString().Trim()!="")
                {
                    txtName.Text = drRCLEntry["REASON_DESCR"].ToString().Trim();
                    txtName.Focus();
                }
                else
                {
                    txtName.Text = "";
                    txtName.Focus();
                }

                // Localisation and the manager initialisation both receive the form itself; their
                // return codes are not acted on.
                Localise();

                CWEIManager oCWEIMgr = new CWEIManager(ref oTools);
                Object oFomr = this;

                string sErrMsg = string.Empty;
                // The manager is keyed by the module file name and the form's Name.
                if (oCWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oFomr, ref sErrMsg) == 1)
                {

                }
			}
			catch
			{
			}
		}

		/// <summary>
		/// Validates the entry, then inserts it; the form closes only when the insert reports a
		/// positive status, so a validation failure leaves the status at 0 and the form open.
		/// </summary>
		private void AddChangeRequest()
		{
			int iInsertStatus = 0;
			
			string sErrInsert="";
            // Text that is empty after trimming and escaping counts as no entry, so the box is
            // cleared and refocused.
            if (oTools.CompileSQL(txtName.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2437"), 1100167, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtName.Text = "";
                txtName.Focus();
            }
			//check for duplicate names
			else if (oDsRFC.Tables[0].Select("TRIM(REASON_DESCR)='" + oTools.CompileSQL(txtName.Text.Trim()) + "'").Length > 0)
			{
			    // Reached when any row of the first table has a trimmed REASON_DESCR equal to the
			    // escaped entry, matched by a DataTable filter expression.
			    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4115"), 1100167, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtName.Focus();
			}
			else
			{
				try
				{
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// The cursor is reset again at the end of the method, so an exception here
					// still ends with the default cursor.
					iInsertStatus=InsertToDataBase(ref sErrInsert);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;  
				}
				catch(Exception e1)
				{
				}
	
				// Both -1 (nothing saved) and 0 (saved, but the row not updated) show the error
				// text; for 0 the form also stays open, because only a positive status closes it.
				if(iInsertStatus!=1)
				{
					MessageBox.Show(sErrInsert,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					txtName.Focus();
				}
			}

			//Fix for bug 4663
			oTools.Msg("");
			//Fix ends here
			if (iInsertStatus > 0)
			{
				Close();
			}
            System.Windows.Forms.Cursor.Current = Cursors.Default;  
		}

        /// <summary>
        /// Returns 1 on full success, -1 when getting the ID, the date or running the insert fails,
        /// and 0 when the insert ran but writing to drRCLEntry failed; for non-1 results srErrIns
        /// carries the message.
        /// </summary>
        private int InsertToDataBase(ref string srErrIns)
		{ 
			string[] sIUDSql=new string[1];
			string[] sMaxValue=new string[1];
			int iMaxValue = 0;

			string sErrMessage="";
			string srTime = "";
		
			int iExec=-1;
			int iRetVal= -1;

            string sErrGetData = "";

			try
			{
                // The new ID comes back through iMaxValue; a -1 result is turned into an exception
                // so it is handled by the catch below with iExec still -1.
                iRetVal = oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iMaxValue, "MASTER_ID", "24", ref sErrGetData);
                if (iRetVal == -1)
                    throw new Exception(sErrGetData);

				sMaxValue[0]="";
				
				// The description is escaped by CompileSQL and written as an N-prefixed Unicode
				// literal.
				sIUDSql[0]="INSERT INTO CHG_REASON_MSTR(REASON_ID,REASON_DESCR)values ("+iMaxValue.ToString()+",N'"+oTools.CompileSQL(txtName.Text)+"')";
				
				// A failure to read the server date stops the method before the insert runs.
				iRetVal = oTools.GetDate(ref srTime,ref sErrMessage);
				if(iRetVal==-1)
				{
					iExec = iRetVal;
					srErrIns = sErrMessage;
			        goto Exit;				
				}			

				// sMaxValue is the output array that ExecuteSQL fills for this batch.
				iRetVal = oTools.ExecuteSQL(oTools.Native,sIUDSql,ref sMaxValue,ref sErrMessage);
				if(iRetVal==-1)
				{
					iExec = iRetVal;
					srErrIns = sErrMessage;
			        goto Exit;				
				}
				//After sucessfull insertion, display msg
                MessageBox.Show(MsgManager.GetMessage("M_633"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch(Exception et)
			{
				// The full exception text, stack included, goes back to the caller for display.
				srErrIns=et.ToString();
                try
                {
                    oTools.ErrorLog(et.ToString(), et.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
				goto Exit;
			}
            //Modification for 4245
			try
			{
				// Copies the new ID and trimmed text into the caller's row so it holds the saved
				// values.
				drRCLEntry["REASON_ID"] = iMaxValue;
				drRCLEntry["REASON_DESCR"] = txtName.Text.ToString().Trim();
			}
			catch(Exception ex)
			{
				srErrIns="Successfully added to the server But failed to show in the form \n Reason:"+ex.ToString();
				// 0 means the server has the row but the in-memory row does not.
				iExec=0;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "InsertToDataBase", this.Name, "Masters");
                }
                catch
                {
                }
				goto Exit;
			}
            //Modification for 34245 ends here

			iExec=1;
			Exit:
				return iExec;
		}

		/// <summary>
		/// Computes the column maximum plus one: if MAX returns 41, iMaxValue becomes 42, and an
		/// empty table gives ISNULL 0 and so 1. On failure it adds one to the value passed in and
		/// returns -1.
		/// </summary>
		private int GetMaxID(string sColumName,string sTableName,string srErrMaxID,ref int iMaxValue)
		{
			string[] sOpenSql=new string[1];
			string sCompleteSql="";

			int iRet=-1;
			int iExec=-1;
			DataSet oDs=null;
			
			try
			{
				sOpenSql[0]="*,SELECT ISNULL(MAX("+sColumName+"),0) FROM "+sTableName;
				iExec = oTools.GetData(oTools.Native,sOpenSql,ref oDs,ref sCompleteSql);					
			
				if(iExec==-1)
				{
					srErrMaxID=sCompleteSql;
					iRet=iExec;
					iMaxValue=iMaxValue+1;
					goto Exit;
				}
				
				// Reads the first column of the first returned row.
				iMaxValue = int.Parse(oDs.Tables[0].Rows[0].ItemArray[0].ToString())+1;
			}
			catch(Exception et1)
			{
				srErrMaxID=sCompleteSql;
				iRet=iExec;
				iMaxValue=iMaxValue+1;
				goto Exit;
			}

			iRet=1;

            Exit:
			return iRet;
		}

		//Update Change Request details
		private void UpdateReason()
		{
			// Starts at -1 so that blank input leaves the form open.
			int iUpdateRet = -1;
			string sErrInsert="";
            // Same blank check as the add path, with its own message ID.
            if (oTools.CompileSQL(txtName.Text.Trim()) == "")
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2436"), 1100169, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtName.Text = "";
                txtName.Focus();
            }
            else
            {

                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    iUpdateRet = UpdateDataBase(ref sErrInsert);
                    if (iUpdateRet == 1)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_3671"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(sErrInsert, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception et)
                {
                    MessageBox.Show(et.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Forcing the status to 1 means the form still closes after an unexpected
                    // exception.
                    iUpdateRet = 1;
                    try
                    {
                        oTools.ErrorLog(et.ToString(), et.Message, "UpdateReason", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;  
            if (iUpdateRet == 1)
            {
                Close();
            }
		}

		//End Update 
		private int UpdateDataBase(ref string srErrUpdate)
		{ 
			// Returns 1 when the update ran, even if writing back to the row then fails (that case
			// shows its own message), and -1 on failure, with the text placed in srErrUpdate.
			string[] sUpdateSql=new string[1];
			string sErrMessage="";
    
			int iExec=-1;
			int iRetVal= -1;
			try
			{
				sUpdateSql[0]="";
                // The WHERE clause uses the ID held in the caller's row; the statement is placed
                // in the shared sSql field.
                sSql[0] = "UPDATE CHG_REASON_MSTR SET REASON_DESCR=N'" + oTools.CompileSQL(txtName.Text) + "'WHERE REASON_ID=" + drRCLEntry["REASON_ID"].ToString().Trim();
				iRetVal = oTools.ExecuteSQL(oTools.Native,sSql,ref sUpdateSql,ref sErrMessage);
				if(iRetVal==-1)
				{
					srErrUpdate=sErrMessage;
			        iExec = iRetVal;
					goto Exit;				
				}
			}
			catch(Exception et)
			{
				srErrUpdate=et.ToString();
				iExec=iRetVal;
                try
                {
                    oTools.ErrorLog(et.ToString(), et.Message, "UpdateDataBase", this.Name, "Masters"); 
                }
                catch
                {
                }
				goto Exit;
			}
            //Modification for 4245
			try
			{
				// Only the description changes on edit; the row's ID stays as it was.
				drRCLEntry["REASON_DESCR"] = txtName.Text.ToString().Trim();
			}
			catch
			{
                MessageBox.Show(MsgManager.GetMessage("M_7829"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// Unlike the add path, a failed write-back here still reports success after
				// showing its message.
				iExec=1;
				goto Exit;
	
			}
            //Modification for 34245 ends here

			iExec=1;
			Exit:
				return iExec;
		}


		/// <summary>
		/// Chooses the save path by an exact, case-sensitive match on sAction.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				switch(sAction)
				{
					case "ADD":{
								   AddChangeRequest();
								   break;
							   }

					case "EDIT":{
									UpdateReason();
									break;
								}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());				
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch
                {
                }
			}
		}
        
        /// <summary>
        /// This will set the form caption based on language preferences selected by users
        /// </summary>
        private void Localise()
        {
            // CustomiseUI is keyed by the assembly name, while Load's manager uses the module file
            // name; any failure is ignored.
            CGuiApi LocalisationGUI = new CGuiApi();
            Form oFrm = null;
            string sErrMsg = string.Empty;
            try
            {
                oFrm = this;
                if (LocalisationGUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oFrm, ref sErrMsg) != 1)
                {
                }
            }
            catch
            {
            }
        }
	}
}
