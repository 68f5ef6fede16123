/*
 * Adds or edits one revision series, made of a description plus flags for minor revisions and for
 * BOM, document and project series. The caller passes a Tools instance, a DataRow and an action of
 * "ADD" or "EDIT". Load fills the controls from the row, and OK sends control to Add or Update,
 * which validate input and then call fRevisionSeriesInsertion or fRevisionUpdation. Those build
 * SQL against REV_SERIES_HDR_MST, run it through Tools, and only on success copy the saved values
 * back into the shared DataRow. bSaved and KeyValue report the outcome to the caller once the form
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

#region "Custom NameSpaces"
using Shared;
using WMsg;
#endregion
namespace Masters
{
	public class frmRevisionSeriesEntry : System.Windows.Forms.Form
	{
		#region "GLOBAL DECLARATION"
		/// <summary>
		/// Set only after a successful insert, to the untrimmed text of txtCode; an edit leaves it
		/// empty.
		/// </summary>
		public string KeyValue = string.Empty;
		/// <summary>
		/// Becomes true only when a save returns 1, so the caller can tell a save from the Exit
		/// button.
		/// </summary>
		public bool bSaved = false;
		Tools oTools;
		/// <summary>
		/// Result of the last save attempt. Add and Update reset it to -1 first, so a validation
		/// failure or an exception leaves -1 and the form stays open.
		/// </summary>
		private int iRet=-1;
		private string[] sSql = new string[1];
		private string[] sStat = new string[1];
		/// <summary>
		/// Chooses the path in btnOk_Click. Any value other than "ADD" or "EDIT", including null
		/// from the shorter constructors, makes OK do nothing.
		/// </summary>
		private string sAction;
		#endregion
		//END: FIELDS
		#region "Developer Defined Members."
		System.Data.DataRow drRSEntry = null;
		System.Data.DataSet oDsRSEntry=null;
		private System.Windows.Forms.Label lblrevision;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.GroupBox gboRev;
		private System.Windows.Forms.CheckBox chkUseMinorRevisionSeries;
		private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chkDOCSeries;
        private System.Windows.Forms.CheckBox chkBOMSeries;
        private CheckBox chkProjectSeries;
		private System.ComponentModel.IContainer components = null;

		#endregion
		//END: DEVELOPER DEFINED VARIABLES

		#region "CONSTRUCTORS/DESTRUCTORS"
		public frmRevisionSeriesEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Leaves the row and the action unset, so this form can only be used once those are
		/// supplied.
		/// </summary>
		public frmRevisionSeriesEntry(ref Tools roTools)
		{
			oTools=roTools;
			InitializeComponent();
		}
		/// <summary>
		/// The row is held by reference, so edits made here show up in the caller's table.
		/// </summary>
		public frmRevisionSeriesEntry(ref Tools roTools,ref System.Data.DataRow drRSList,string Action)
		{
			oTools=roTools;
			InitializeComponent();
			drRSEntry = drRSList;
			sAction =Action;
		}
		public frmRevisionSeriesEntry(ref Tools roTools,ref System.Data.DataSet oDsRSListCopy,ref System.Data.DataRow drRSList,string Action)
		{
			oTools=roTools;
			InitializeComponent();
			drRSEntry = drRSList;
			oDsRSEntry = oDsRSListCopy;
			sAction =Action;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		//END: CONSTRUCTORS/DESTRUCTORS

		#region "Windows Form Designer generated code"
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRevisionSeriesEntry));
			this.lblrevision = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.btnExit = new System.Windows.Forms.Button();
			this.gboRev = new System.Windows.Forms.GroupBox();
			this.chkProjectSeries = new System.Windows.Forms.CheckBox();
			this.chkDOCSeries = new System.Windows.Forms.CheckBox();
			this.chkBOMSeries = new System.Windows.Forms.CheckBox();
			this.chkUseMinorRevisionSeries = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.gboRev.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblrevision
			// 
			resources.ApplyResources(this.lblrevision, "lblrevision");
			this.lblrevision.Name = "lblrevision";
			// 
			// txtCode
			// 
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// gboRev
			// 
			this.gboRev.Controls.Add(this.chkProjectSeries);
			this.gboRev.Controls.Add(this.chkDOCSeries);
			this.gboRev.Controls.Add(this.chkBOMSeries);
			this.gboRev.Controls.Add(this.chkUseMinorRevisionSeries);
			this.gboRev.Controls.Add(this.lblrevision);
			this.gboRev.Controls.Add(this.txtCode);
			resources.ApplyResources(this.gboRev, "gboRev");
			this.gboRev.Name = "gboRev";
			this.gboRev.TabStop = false;
			// 
			// chkProjectSeries
			// 
			resources.ApplyResources(this.chkProjectSeries, "chkProjectSeries");
			this.chkProjectSeries.Name = "chkProjectSeries";
			this.chkProjectSeries.UseVisualStyleBackColor = true;
			// 
			// chkDOCSeries
			// 
			resources.ApplyResources(this.chkDOCSeries, "chkDOCSeries");
			this.chkDOCSeries.Name = "chkDOCSeries";
			this.chkDOCSeries.UseVisualStyleBackColor = true;
			// 
			// chkBOMSeries
			// 
			resources.ApplyResources(this.chkBOMSeries, "chkBOMSeries");
			this.chkBOMSeries.Checked = true;
			this.chkBOMSeries.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBOMSeries.Name = "chkBOMSeries";
			this.chkBOMSeries.UseVisualStyleBackColor = true;
			// 
			// chkUseMinorRevisionSeries
			// 
			resources.ApplyResources(this.chkUseMinorRevisionSeries, "chkUseMinorRevisionSeries");
			this.chkUseMinorRevisionSeries.Name = "chkUseMinorRevisionSeries";
			this.chkUseMinorRevisionSeries.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmRevisionSeriesEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.gboRev);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRevisionSeriesEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmRevisionSeriesEntry_Load);
			this.gboRev.ResumeLayout(false);
			this.gboRev.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region "DEVELOPER DEFINED METHODS"
		/// <summary>
		/// Validates input, runs the insert, then clears the status message and restores the cursor
		/// whatever the outcome.
		/// </summary>
		private void Add()
		{
			iRet=-1;
			oTools.Msg("Saving class details...");
			Cursor.Current = Cursors.WaitCursor;

			// A description that is empty after trimming and CompileSQL is rejected with M_2990
			// before any database call.
			if(oTools.CompileSQL(txtCode.Text.ToString().Trim())== "")
			{
                MessageBox.Show(MsgManager.GetMessage("M_2990"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtCode.Focus();
			}
            else if (chkBOMSeries.CheckState == CheckState.Unchecked && chkDOCSeries.CheckState == CheckState.Unchecked && chkProjectSeries.CheckState == CheckState.Unchecked)
			{
                MessageBox.Show(MsgManager.GetMessage("M_2991"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				chkBOMSeries.Focus();
			}
			else
			{
				try
				{
					iRet=fRevisionSeriesInsertion();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(ex.ToString(),ex.Message,"Add",this.Name,"Masters");
					}
					catch{}
				}	
				finally
				{
					oTools.Msg();
					Cursor.Current = Cursors.Default;					
					// On success the form closes and bSaved is set; otherwise focus returns to the
					// text box for another try.
					if(iRet==1)
					{
						this.Close();
						bSaved=true;
					}
					else
					{
						txtCode.Focus();
					}
				}
			}
		}
		/// <summary>
		/// To insert the data for the class having revision syeries enabled
		/// </summary>
		/// <returns>
		/// 1 - > for the successful insertion
		/// -1 -> for the failed insertion
		/// </returns>
		public int fRevisionSeriesInsertion()
		{
			// Serves as the return code and stays -1 on every failure path.
			int iRetries=-1;
			int iID=0;
			string sMsg="";
			int iServerID;
			string sLoginName;
			string sDate;
			string[] sSql = new string[1];
			string[] sStatus= new string[1];
			try
			{
				// GetNextID places the new key in iID. A result of -1 is turned into an exception
				// carrying sMsg, which the catch below shows and logs.
				iRetries=oTools.GetNextID("NEXT_ID","MASTER_MST",ref iID,"MASTER_ID","53",ref sMsg);
				if(iRetries==-1)
					throw (new System.Exception(sMsg));
				// Reset so that, when iID is not positive, nothing is inserted and -1 is returned
				// even though the ID fetch succeeded.
				iRetries=-1;
				iServerID=oTools.ServerID;
				sLoginName=oTools.LoginName;
				sDate=fGetDate();
				if(iID > 0)
				{
                    int iUseMinor = (chkUseMinorRevisionSeries.Checked ? 1 : 0); 
                    int iIsBomSeries = (chkBOMSeries.Checked ? 1 : 0); 
                    int iIsDocSeries = (chkDOCSeries.Checked ? 1 : 0); 
                    int iIsProjectSeries = (chkProjectSeries.Checked ? 1 : 0);
					// Text values pass through CompileSQL and are written as N'' Unicode literals,
					// and the flags as 0 or 1. For example, with minor and BOM ticked the
					// statement ends ",1,1,0,0)".
					string sSQL = "INSERT INTO REV_SERIES_HDR_MST (REV_SERIES_ID, DESCR, SRV_ID, LAST_EDITED_BY, LAST_EDITED_ON, USE_MINOR " +
                        ",IS_BOM_SERIES,IS_DOC_SERIES,IS_PROJECT_SERIES)" +
						"VALUES(" +
						iID.ToString() + ", " +
						"N'" +oTools.CompileSQL(txtCode.Text).Trim()+"', " +
						iServerID.ToString() + ", " + 
						"N'" +oTools.CompileSQL(sLoginName)+"', " + 
						"N'" +sDate+"', " +
						iUseMinor.ToString()+
                        ","+ iIsBomSeries.ToString() +
                        ","+ iIsDocSeries.ToString() +
                        ","+ iIsProjectSeries.ToString() + ")" ;

					sSql[0] = sSQL;
					// A non-1 result is shown and returned as is, and the row update below is
					// skipped, so the caller's row stays unchanged.
					iRetries = oTools.ExecuteSQL(oTools.Native,sSql,ref sStatus,ref sMsg);
					if(iRetries != 1)
					{
						MessageBox.Show(sMsg,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);	
						return iRetries;
					}
					// The row is written only after the database accepted the insert. DESCR holds
					// trimmed text, while KeyValue gets the raw text.
					drRSEntry["REV_SERIES_ID"] = iID;
					drRSEntry["DESCR"] = txtCode.Text.ToString().Trim();
					KeyValue = txtCode.Text;	
					drRSEntry["USE_MINOR"] = (chkUseMinorRevisionSeries.Checked ? 1 : 0);
					drRSEntry["IS_BOM_SERIES"] = iIsBomSeries;
					drRSEntry["IS_DOC_SERIES"] = iIsDocSeries;
					drRSEntry["IS_PROJECT_SERIES"] = iIsProjectSeries;
				}				
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"fRevisionSeriesInsertion",this.Name,"Masters");
				}
				catch{}
			}
			return iRetries;
		}
		/// <summary>
		/// Function to get the max value 
		/// </summary>
		/// <returns>
		///  1   > if sucessful
		///  -1  > if failed
		/// </returns>
		public int GetMaxValue()
		{
			// Returns the next REV_SERIES_ID, which is the current maximum plus one, or the
			// GetData code or -1 on failure. For example, a maximum of 7 yields 8.
			int iRetVal	= -1;
			string sMsg="";
			string[] sSQL = new string[1];
			System.Data.DataSet oDs = new System.Data.DataSet();
			try
			{
				// ISNULL turns an empty table into 0, so the result is then 1.
				sSQL[0] = "*, Select ISNULL(max(REV_SERIES_ID),0) from REV_SERIES_HDR_MST";
				iRetVal=oTools.GetData(oTools.Native,sSQL,ref oDs,ref sMsg);
				if(iRetVal != 1)
				{
					MessageBox.Show(sMsg,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return iRetVal;
				}
				// A DBNull first cell also yields 1.
				if(oDs.Tables[0].Rows[0][0] == System.DBNull.Value) 
				{
					iRetVal = 1;
				}
				else
				{
					iRetVal = int.Parse((oDs.Tables[0].Rows[0][0]).ToString());
					iRetVal++;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"GetMaxValue",this.Name,"Masters");
				}
				catch{}
			}
			return iRetVal;
		}
		/// <summary>
		/// Mirrors Add, but an empty description gives M_2989, and a failed update leaves focus
		/// where it was.
		/// </summary>
		private void Update()
		{
			iRet=-1;
			oTools.Msg("Saving data...");
			Cursor.Current = Cursors.WaitCursor;
			if(oTools.CompileSQL(txtCode.Text.ToString().Trim())== "")
			{
                MessageBox.Show(MsgManager.GetMessage("M_2989"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtCode.Focus();
			}
            else if (chkBOMSeries.CheckState == CheckState.Unchecked && chkDOCSeries.CheckState == CheckState.Unchecked && chkProjectSeries.CheckState == CheckState.Unchecked)
            {
                MessageBox.Show(MsgManager.GetMessage("M_2991"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				chkBOMSeries.Focus();
			}
			else
			{
				try
				{
					iRet=fRevisionUpdation();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					try
					{
						oTools.ErrorLog(ex.ToString(),ex.Message,"Update",this.Name,"Masters");
					}
					catch{}
				}	
				finally
				{
					oTools.Msg();
					Cursor.Current = Cursors.Default;
					if(iRet==1)
					{
						this.Close();
						bSaved=true;
					}
				}
			}
		}
		/// <summary>
		/// Returns true only when the first SYS_CONFIG row has CAN_CHANGE_REV_IN_ORDER equal to 0.
		/// A failed query, no rows, or a blank or non-numeric value all land in the catch and
		/// return false.
		/// </summary>
		public bool IsAllowProjectWiseRevisionMapSettingDisabled()
		{
			try{
                string sMsg = String.Empty;
                string[] sSQL = new string[1];
                System.Data.DataSet oDS = new System.Data.DataSet();
                sSQL[0] = "*, SELECT CAN_CHANGE_REV_IN_ORDER FROM SYS_CONFIG";
                if (oTools.GetData(oTools.Native, sSQL, ref oDS, ref sMsg) < 1)
                    throw (new Exception(sMsg));
                if (oDS == null || oDS.Tables.Count == 0 || oDS.Tables[0].Rows.Count == 0)
                    throw (new Exception("Failed to get control settings."));

                if(Convert.ToInt32(oDS.Tables[0].Rows[0]["CAN_CHANGE_REV_IN_ORDER"].ToString()) == 0)
                    return true;

                return false;
			}
			catch{
				return false;
			}
		}

		/// <summary>
		/// Updates the revision series
		/// </summary>
		/// <returns></returns>
		public int fRevisionUpdation()
		{
			// Updates the row keyed by the REV_SERIES_ID held in drRSEntry. Returns 1 on success;
			// a failed ExecuteSQL is thrown, so any failure returns -1 after a message and a log
			// entry.
			string sMsg="";
			string[] sSQL = new string[1];
			string[] sStatus= new string[1];
			try
			{
				int iServerID=oTools.ServerID;
				string sLoginName=oTools.LoginName;
				string sDate=fGetDate();

                int iUseMinor = (chkUseMinorRevisionSeries.Checked ? 1 : 0);
                int iIsBomSeries = (chkBOMSeries.Checked ? 1 : 0);
                int iIsDocSeries = (chkDOCSeries.Checked ? 1 : 0);
                int iIsProjectSeries = (chkProjectSeries.Checked ? 1 : 0);
				string sUpdatesql = "UPDATE REV_SERIES_HDR_MST" +
					" SET DESCR =  " + "N'" + oTools.CompileSQL(txtCode.Text).Trim() + "'" +
					", SRV_ID = " + iServerID.ToString() +
					", USE_MINOR = " + iUseMinor.ToString() +
					", LAST_EDITED_BY =  " +"N'" + oTools.CompileSQL(sLoginName) + " ',"+
					"LAST_EDITED_ON= N'"+sDate+"'" +
                    ",IS_BOM_SERIES =" + iIsBomSeries.ToString() +
                    ", IS_DOC_SERIES =" + iIsDocSeries.ToString() +
                    ", IS_PROJECT_SERIES = " + iIsProjectSeries.ToString() +
					" Where REV_SERIES_ID = " + drRSEntry["REV_SERIES_ID"]?.ToString();


				 
				// Here the statement travels in sStatus and sSQL receives the status, the reverse
				// of the names used in fRevisionSeriesInsertion.
				sStatus[0] = sUpdatesql;
				if(oTools.ExecuteSQL(oTools.Native,sStatus,ref sSQL,ref sMsg) != 1)
				{
					throw (new System.Exception(sMsg));
				}
				//show to the grid
				drRSEntry["DESCR"] = txtCode.Text.ToString().Trim();
				drRSEntry["USE_MINOR"] = (chkUseMinorRevisionSeries.Checked ? 1 : 0);
                drRSEntry["IS_BOM_SERIES"] = (chkBOMSeries.Checked ? 1 : 0);
                drRSEntry["IS_DOC_SERIES"] = (chkDOCSeries.Checked ? 1 : 0);
                drRSEntry["IS_PROJECT_SERIES"] = (chkProjectSeries.Checked ? 1 : 0);
				return 1;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"fRevisionUpdation",this.Name,"Masters");
				}
				catch{}	
				return -1;
			}
		}
		/// <summary>
		/// To get the current date
		/// </summary>
		/// <returns>
		/// Current date in string format
		/// </returns>
		public string fGetDate()
		{
			// Fetches the date string through oTools.GetDate. A non-1 result shows sMsg and
			// returns whatever sActDate holds, and an exception returns "Error". Callers place the
			// result straight into SQL.
			int iRetVal		=	-1;
			string sMsg		=	"";
			string sActDate	=	"";
			string Errval = "Error";
			try
			{
				iRetVal=oTools.GetDate(ref sActDate,ref sMsg);
				if(iRetVal!=1)
				{	
					MessageBox.Show(sMsg,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);				
					return sActDate;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"fGetDate",this.Name,"Masters");
				}
				catch{}
				return Errval;
			}
			return sActDate;
		}
		#endregion
		//END: DEVELOPER DEFINED METHODS
		
		#region "CONTROL EVENTS"
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// An exception escaping Add or Update is shown in full and closes the form with bSaved
			// still false.
			try
			{
				switch(sAction)
				{
					case "ADD":
						Add();
						break;
					case "EDIT":
						Update();
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"btnOk_Click",this.Name,"Masters");
				}
				catch{}
				this.Close();
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Closing here never sets bSaved, so the caller sees no save.
			this.Close();
		}

		private void frmRevisionSeriesEntry_Load(object sender, System.EventArgs e)
		{
            int iIsProjSeries = 0; 
			try
			{
                // With IntegrateBOM at 0, the BOM box is hidden and the document box is forced on
                // and locked, which satisfies the at-least-one-series check. Hiding the BOM box
                // does not change its checked state, which the savers still read.
                if (oTools.IntegrateBOM == 0)
                {
                    chkBOMSeries.Visible = false;
                    chkDOCSeries.Checked = true;
                    chkDOCSeries.Enabled = false;
                }
                else
                {
                    chkBOMSeries.Visible = true;
                    chkDOCSeries.Checked = true;
                    chkDOCSeries.Enabled = true;
                }
                // A non-empty DESCR is treated as an existing series and its values are loaded. An
                // empty one starts a blank entry, whatever sAction says.
                if (drRSEntry["DESCR"].ToString().Trim() != "")
				{
                    
					txtCode.Text = drRSEntry["DESCR"].ToString().Trim();

					chkUseMinorRevisionSeries.CheckState = CheckState.Unchecked;
					// Convert.ToInt32 throws on a blank or DBNull value, which ends Load in the
					// outer catch and skips Localise and CWEIManager.
					if(Convert.ToInt32(drRSEntry["USE_MINOR"].ToString()) == 1)
						chkUseMinorRevisionSeries.CheckState = CheckState.Checked;
                    else
                        chkUseMinorRevisionSeries.CheckState = CheckState.Unchecked;

                    if (Convert.ToInt32(drRSEntry["IS_BOM_SERIES"].ToString()) == 1)
                        chkBOMSeries.CheckState = CheckState.Checked;
                    else
                        chkBOMSeries.CheckState = CheckState.Unchecked;

                    if (Convert.ToInt32(drRSEntry["IS_DOC_SERIES"].ToString()) == 1)
                        chkDOCSeries.CheckState = CheckState.Checked;
                    else
                        chkDOCSeries.CheckState = CheckState.Unchecked;

                    // TryParse leaves 0 for a missing or non-numeric value, so the project box is
                    // then unchecked instead of aborting Load.
                    int.TryParse(drRSEntry["IS_PROJECT_SERIES"].ToString(), out iIsProjSeries);
                    if (iIsProjSeries == 1)
                        chkProjectSeries.CheckState = CheckState.Checked;
                    else
                        chkProjectSeries.CheckState = CheckState.Unchecked;

					txtCode.Focus();
				}
				else
				{
					txtCode.Text = "";
					txtCode.Focus();
				}
				

				// Localise runs after the controls are filled.
				Localise();

				CWEIManager oCWEM = null;
				object oParent = null;

				oCWEM = new CWEIManager(ref oTools);
				oParent = this;
				string sWEIErr = string.Empty;
				// The result of Initialise is ignored, and the outer catch swallows all errors, so
				// the form still opens.
				if (oCWEM.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParent, ref sWEIErr) != 1)
                {
                    //Don't do anything here
                }
			}
			
			catch{}
			
		}
		#endregion
		//END: CONTROL EVENTS

		private void Localise()
		{
			// CustomiseUI is given the assembly name and this form. A non-1 result or an exception
			// simply returns, leaving the UI as designed.
			CGuiApi oLocApi = new CGuiApi();
			Form oLocForm = null;
			string sLocErr = string.Empty;
			try
			{
				oLocForm = this;
				if (oLocApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oLocForm, ref sLocErr) != 1) { return; }
			}
			catch
			{
				return;
			}
		}
	}
}
