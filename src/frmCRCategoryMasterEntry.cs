/*
 * A dialog that adds or edits one CR category row: its description, its approve-without-submission
 * flag, its workflow team and its edit-after-submission flag. The caller passes a Tools helper, a
 * DataSet of existing categories, the DataRow to fill or edit, and an action string. Load copies
 * the row into the controls, and for "ADD" it also reads the approval default from CONFIG_CR. OK
 * sends "ADD" to SaveCategory and InsertToDataBase, and "EDIT" to UpdateCategory and
 * UpdateDataBase; on success both paths write back into the shared row and close the form. Picking
 * a team stores its id in iTeamID, which both writes use, and the edit-after-submission box is
 * enabled only for the team named "Unguided Workflow".
 */
using System;
using System.Data ;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient ;
using System.Reflection;

using Shared;
using Workflow;


namespace Masters
{
	/// <summary>
	/// Summary description for frmCRCategoryMasterEntry.
	/// </summary>
	public class frmCRCategoryMasterEntry : System.Windows.Forms.Form
	{
		#region Private Variables
		/// <summary>
		/// Helper passed in by the caller; every query, message, ID lookup and error log goes
		/// through it.
		/// </summary>
		private Tools oTools = null;
		/// <summary>
		/// Existing categories; used only for the duplicate-description check when adding.
		/// </summary>
		private DataSet oDsCM = null;
		/// <summary>
		/// Row shared with the caller and changed in place, so the caller sees the new ID and
		/// description after a successful save.
		/// </summary>
		private DataRow oDrCm = null;
		private string sRFChange=null;
		/// <summary>
		/// Either "ADD" or "EDIT"; it chooses the load defaults and the save path, and any other
		/// value makes OK do nothing.
		/// </summary>
		private string sAction=null;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescr;
		private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExit;
        private CheckBox chkApproveCRwithoutSubmit;
        private Button btnSelectWFT;
        private Label lblWorkTeam;
        private TextBox txtWFTeam;
        /// <summary>
        /// One-statement batch used by UpdateDataBase; InsertToDataBase declares its own local of
        /// the same name.
        /// </summary>
        private string[] sSql = new string[1];
        private string sErr = "";
		/// <summary>
		/// Workflow team id written into WF_TEAM_ID by both insert and update; it stays -1 unless
		/// Load parses the row or a team is picked.
		/// </summary>
		private int iTeamID = -1;
		private int iRet = -1;
		private System.ComponentModel.IContainer components = null;

        private CheckBox chkAllowactivestageuserCP;
        #endregion
        
        #region Constructor
		/// <summary>
		/// Builds the controls only; oTools, the row and the action stay null.
		/// </summary>
		public frmCRCategoryMasterEntry()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Keeps references to the caller's objects; any exception here, including from
		/// InitializeComponent, is swallowed.
		/// </summary>
		public frmCRCategoryMasterEntry(ref Tools roTools,DataSet oDsCopy,ref DataRow drRCList,string Action)
		{

			try 
			{
				oTools=roTools;
				InitializeComponent();
				oDrCm=drRCList;
				oDsCM=oDsCopy;
				sAction = Action;
			}
			catch
			{}
		}
		#endregion
        #region CategoryMethods
		/// <summary>
		/// Validates, inserts and closes. On a validation failure it returns early and the form
		/// stays open; on an insert failure the catch shows sErr and logs it.
		/// </summary>
		private void SaveCategory()
		{
			int iRet=0 ;
			string sErr=string.Empty ;
			try 
			{
				
				//first check whether the category description is empty or not
				if(oTools.CompileSQL(txtDescription.Text.Trim())==string.Empty)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2435"),1100167,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtDescription.Text = "";
					txtDescription.Focus();
					return;
				}
				// DataTable string comparisons ignore case unless CaseSensitive is set, so typing
				// "audit" when "Audit " exists finds one row and blocks the save.
				if(oDsCM.Tables[0].Select("TRIM(CATEGORY_DESCR)='" + oTools.CompileSQL(txtDescription.Text.Trim()) + "'").Length>0)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4113"),1100167,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtDescription.Focus();
					return;
				}


				Cursor.Current=Cursors.WaitCursor; 
				//then insert it to database
				iRet= InsertToDataBase(ref sErr);
				Cursor.Current=Cursors.Default;

				// Anything other than 1 is turned into an exception so the catch below shows the
				// message and logs it.
				if(iRet!=1)
					throw(new Exception(sErr));

				this.Close();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(sErr,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"",this.Name,"Masters");
				}
				catch{}
			}
		}
		/// <summary>
		/// Same empty check as SaveCategory but with no duplicate check, so an edit may reuse
		/// another category's description.
		/// </summary>
		private void UpdateCategory()
		{
			int iRet=-1;
			string sErr="";
			try 
			{
				//first check whether the category description is empty or not
				if(oTools.CompileSQL(txtDescription.Text.Trim())=="")
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2435"),1100169,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtDescription.Text="";
					txtDescription.Focus();
					return;
				}
				Cursor.Current=Cursors.WaitCursor; 
				//then update it to database
				iRet=UpdateDataBase(ref sErr);
				if(iRet==1)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else
				{
					throw(new Exception(sErr));
				}
				this.Close();
			}
			catch (Exception Ex)
			{
				MessageBox.Show(sErr,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"",this.Name,"Masters");
				}
				catch
				{}
			}
		}
		/// <summary>
		/// Maps both checkboxes to 0 or 1 and updates the row keyed by its CATEGORY_ID. Returns
		/// ExecuteSQL's result, or -1 if an exception occurs before it is set.
		/// </summary>
		private int UpdateDataBase(ref string srErrUpdate)
		{
			string[] sDesc = new string[1];
			
			string sErr = "";
			int iRetValue1 = -1;
			int iRetValue2 = -1;

			int RetValueApprove=-1;
			int iAllowactivestageuserCP = -1;
			try
			{
				
				if(chkApproveCRwithoutSubmit.Checked)
					RetValueApprove=1;
				else
					RetValueApprove=0;

                if (chkAllowactivestageuserCP.Checked)
                    iAllowactivestageuserCP = 1;
                else
                    iAllowactivestageuserCP = 0;

                sDesc[0]="";
				sSql[0]="UPDATE CR_CATEGORY_MSTR SET CATEGORY_DESCR= N'" + oTools.CompileSQL(txtDescription.Text) + "',APPROVE_CR_WITHOUT_SUBMISSION=" + RetValueApprove.ToString() + ",WF_TEAM_ID="+iTeamID.ToString()+",ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION="+ iAllowactivestageuserCP.ToString()+ "WHERE CATEGORY_ID=" + oDrCm["CATEGORY_ID"].ToString().Trim()  ;
				iRetValue1=oTools.ExecuteSQL(oTools.Native,sSql,ref sDesc,ref sErr);

				// Only the trimmed description is copied back into the row; the flags and team id
				// in the row keep their old values.
				if(iRetValue1==1)
				{
					oDrCm["CATEGORY_DESCR"]=txtDescription.Text.ToString().Trim();
					srErrUpdate=sErr;
					iRetValue2=iRetValue1;
				}
				else
				{
					srErrUpdate=sErr;
					iRetValue2=iRetValue1;
				}
				
			}
			catch(Exception Ex)
			{
				srErrUpdate=sErr;
				try 
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"",this.Name,"Masters");
				}
				catch{}
			}
			return iRetValue2;
		}
		/// <summary>
		/// Reserves a new ID, inserts the category and returns ExecuteSQL's result, or -1 on any
		/// exception.
		/// </summary>
		private int InsertToDataBase(ref string srErrIns)
		{
			int iRetValue1 = -1;
			int iNextID = -1;
			string sErr1 = string.Empty;
			string[] sSql = new string[1];
			string[] sDesc = new string[1];

			int RetValueApprove=-1;
			int iAllowactivestageuserCP = -1;
            
			try
			{
                
				if(chkApproveCRwithoutSubmit.Checked)
					RetValueApprove=1;
				else
					RetValueApprove=0;

                if (chkAllowactivestageuserCP.Checked)
                    iAllowactivestageuserCP = 1;
                else
                    iAllowactivestageuserCP = 0;

				// A result of -1 aborts before the insert; the catch then returns -1 with sErr1 as
				// the message.
				iRetValue1=oTools.GetNextID("NEXT_ID","MASTER_MST",ref iNextID,"MASTER_ID","23",ref sErr1);
				if(iRetValue1==-1)
				{
					throw( new Exception(sErr1));  
				}
				
                sDesc[0]="" ;
                sSql[0]= "INSERT INTO  CR_CATEGORY_MSTR(CATEGORY_ID,CATEGORY_DESCR,APPROVE_CR_WITHOUT_SUBMISSION,WF_TEAM_ID,ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION)values (" + iNextID.ToString() + ", N'" + oTools.CompileSQL(txtDescription.Text) + "'," + RetValueApprove.ToString() + "," + iTeamID.ToString() + "," + iAllowactivestageuserCP.ToString()+ ")";
				iRetValue1=oTools.ExecuteSQL(oTools.Native,sSql,ref sDesc,ref sErr1);
				
				if(iRetValue1==-1)
				{
					srErrIns=sErr1;
				}
				else
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_633"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				// These run whenever no exception occurred, including when ExecuteSQL returned -1.
				oDrCm["CATEGORY_ID"]=iNextID;
				oDrCm["CATEGORY_DESCR"]=txtDescription.Text.ToString().Trim();
				
			}
			catch(Exception Ex)
			{
				srErrIns=sErr1;
				try 
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"",this.Name,"Masters");
				}
				catch{}
				iRetValue1=-1;
			}
			return iRetValue1;
		}
        #endregion
		/// <summary>
		/// Fills the controls, sets which controls are enabled, localises the form and starts
		/// workflow assistance. All errors are swallowed.
		/// </summary>
		private void frmCRCategoryMasterEntry_Load(object sender, System.EventArgs e)
		{
			string[] sSQL=new string[1];
			DataSet dsApprove=new DataSet();
			string sErr=string.Empty; 
			try
			{
                if (sAction == "ADD")
                {
                    sSQL[0] = "*, Select APPROVE_CR_WITHOUT_SUBMIT From CONFIG_CR";
                    iRet = oTools.GetData(oTools.Native, sSQL, ref dsApprove, ref sErr);
                    if (dsApprove != null && dsApprove.Tables.Count > 0 && dsApprove.Tables[0].Rows.Count > 0)
                    {
                        // Any value other than "0" checks the box; for a row that already has a
                        // description, the row's own flag below replaces this.
                        if (dsApprove.Tables[0].Rows[0]["APPROVE_CR_WITHOUT_SUBMIT"].ToString() == "0")
                            chkApproveCRwithoutSubmit.CheckState = CheckState.Unchecked;
                        else
                            chkApproveCRwithoutSubmit.CheckState = CheckState.Checked;
                    }


                }
				// A non-empty description marks a row that already holds data; an empty one leaves
				// the defaults.
				if(oDrCm["CATEGORY_DESCR"].ToString().Trim()!="")
				{
					txtDescription.Text=oDrCm["CATEGORY_DESCR"].ToString().Trim();
					// TryParse leaves 0 when WF_TEAM_ID is empty or not numeric, for example when
					// the field is DBNull, whose string is "".
					int.TryParse(oDrCm["WF_TEAM_ID"].ToString(), out iTeamID);
					// Changing this CheckState fires chkApproveCRwithoutSubmit_CheckedChanged
					// while txtWFTeam is still empty, so the check below recomputes the flag box
					// once the team name is known.
					if (oDrCm["APPROVE_CR_WITHOUT_SUBMISSION"].ToString() == "0")
						chkApproveCRwithoutSubmit.CheckState = CheckState.Unchecked;
					else
						chkApproveCRwithoutSubmit.CheckState = CheckState.Checked;
					txtWFTeam.Text = oDrCm["WF_TEAM_NAME"].ToString();
                    if (oDrCm["ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION"].ToString() == "0")
                        chkAllowactivestageuserCP.CheckState = CheckState.Unchecked;
                    else
                        chkAllowactivestageuserCP.CheckState = CheckState.Checked;
				
					txtDescription.Focus();
				}
				else
				{
					txtDescription.Text="";
					txtDescription.Focus();
				}

                // Only the exact name "Unguided Workflow" enables the box; for any other team it
                // is also unchecked, replacing the loaded flag.
                if (txtWFTeam.Text == "Unguided Workflow")
                {
                    chkAllowactivestageuserCP.Enabled = true;
                }
                else
                {
                    chkAllowactivestageuserCP.Enabled = false;
                    chkAllowactivestageuserCP.CheckState = CheckState.Unchecked;
                }
                

				Localise();

				//Workflow assistance
				CWEIManager oCWEIMan=null;
				object oData=null;
				oCWEIMan=new CWEIManager(ref oTools);
				oData=(object)this;
				string sErrDescr=string.Empty;

				// The result is not acted on; the form works the same whether or not assistance
				// starts.
				if(oCWEIMan.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oData,ref sErrDescr)!=1)
				{
				}

			}
			catch
			{
			}
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try 
			{
                
				switch(sAction)
				{
					case "ADD":	SaveCategory();
						break;
					case "EDIT":UpdateCategory();
						break;
				}
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.ToString());
				try 
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnOk_Click",this.Name,"Masters");
				}
				catch{}
			}
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txtDescription_TextChanged(object sender, System.EventArgs e)
		{
		
		}
        
		/// <summary>
		/// Hands the form to CGuiApi.CustomiseUI keyed by the assembly name; a failed call or an
		/// exception leaves the designer text unchanged.
		/// </summary>
		private void Localise()
		{
			CGuiApi cgaApi = new CGuiApi() ;
			Form fmTemp=null;
			string sErr=string.Empty;
		
			try
			{
				fmTemp=this;

				if(cgaApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref fmTemp,ref sErr)!=1)
				{
                    return;
				}
			}
			catch
			{
			}
		}

        private void btnSelectWFT_Click(object sender, EventArgs e)
		{
			try
			{
				SelectWorkflowTeam();
			}
			catch(Exception er)
			{
				try
				{
					oTools.ErrorLog(er.ToString(),er.Message,"btnSelectWFT_Click",this.Name,"Masters");
				}
				catch
				{}
			}
			finally
			{}
		}
		/// <summary>
		/// Opens the team search and applies the first returned row to txtWFTeam, its Tag, iTeamID
		/// and the flag box. Tag is set only here, so the first pick after opening uses the
		/// overload without a current id.
		/// </summary>
		private void SelectWorkflowTeam()
		{
			int iRet=-1;
			string sErr="";
			
			bool bIncludeInactive=false;
			bool bIncludeInactiveModules=true;
			
			DataSet dsScope=new DataSet();
			string sFormCalledfrom = string.Empty;

			oTools.Msg("Initialising...");
			Cursor.Current=Cursors.WaitCursor;
			bool bViewAll=true;

	
            try
            {
                Workflow.CommonSearch cs = new Workflow.CommonSearch(ref oTools);
                if (cs != null)
                {
                    // sFormCalledfrom is always empty here, so ICalledFrom is set to 0.
                    if (sFormCalledfrom == "TSK")
                        cs.ICalledFrom = 1;
                    else
                        cs.ICalledFrom = 0;
                }

                if (txtWFTeam.Tag == null || txtWFTeam.Tag.ToString().Trim().Equals(string.Empty))
                {
                    // bViewAll is always true, so the bIncludeInactive (false) calls are the ones
                    // reached.
                    if (bViewAll)
                        iRet = cs.Get_WFTeam(ref dsScope, ref bIncludeInactive, ref sErr);
                    else
                        iRet = cs.Get_WFTeam(ref dsScope, ref bIncludeInactiveModules, ref sErr);
                }
                else
                {
                    if (bViewAll)
                        iRet = cs.Get_WFTeam(ref dsScope, ref bIncludeInactive, ref sErr, Convert.ToInt32(txtWFTeam.Tag.ToString().Trim()));
                    else
                        iRet = cs.Get_WFTeam(ref dsScope, ref bIncludeInactiveModules, ref sErr, Convert.ToInt32(txtWFTeam.Tag.ToString().Trim()));
                }

                if (iRet == -1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (iRet == 0 || dsScope == null || dsScope.Tables.Count == 0 || dsScope.Tables[0].Rows.Count == 0)
                {
                }
                else
                {
                    bool bPopulate = false;

                    if (txtWFTeam.Text.Length > 0)
                    {
                        if (dsScope != null && dsScope.Tables.Count > 0 && dsScope.Tables[0].Rows.Count > 0)
                        {
                            if (txtWFTeam.Text.Trim().Equals(dsScope.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString()))
                            {
                                bPopulate = true;
                            }
                        }
                    }
                    // Only the first row is used, even if several are returned.
                    txtWFTeam.Tag = dsScope.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                    txtWFTeam.Text = dsScope.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                    if (txtWFTeam.Text == "Unguided Workflow")
                    {
                        chkAllowactivestageuserCP.Enabled = true;
                    }
                    else
                    {
                        chkAllowactivestageuserCP.Enabled = false;
                        chkAllowactivestageuserCP.CheckState = CheckState.Unchecked;
                    }
                    // A non-numeric WF_TEAM_ID sets iTeamID to 0.
                    int.TryParse(dsScope.Tables[0].Rows[0]["WF_TEAM_ID"].ToString(), out iTeamID);
                    
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "SelectWorkflowTeam", this.Name, "Masters");
                }

                catch
                { }
            }
		
			// Runs after the try/catch, so the status text and cursor are reset on both success
			// and failure.
			oTools.Msg();
			Cursor.Current=Cursors.Default;
		}

        /// <summary>
        /// Also fires when Load sets this box from code, but only if the state really changes.
        /// </summary>
        private void chkApproveCRwithoutSubmit_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				// Approving without submission turns off team selection and clears the
				// edit-after-submission flag. Unchecking enables team selection again, and the
				// flag box only for the unguided workflow.
				if(chkApproveCRwithoutSubmit.CheckState == CheckState.Checked)
                {
                    btnSelectWFT.Enabled = false;
                    chkAllowactivestageuserCP.Enabled = false;
                    chkAllowactivestageuserCP.CheckState = CheckState.Unchecked;

                }
                else
                {
                    btnSelectWFT.Enabled = true;
                    // Same name test as in Load and SelectWorkflowTeam, so the box stays
                    // unavailable for every other team.
                    chkAllowactivestageuserCP.Enabled = (txtWFTeam.Text == "Unguided Workflow");
                }
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

				try
				{
					oTools.ErrorLog(er.ToString(), er.Message, "chkApproveCRwithoutSubmit_CheckedChanged", this.Name, "Masters");
				}

				catch
				{ }
			}
        }

        #region Dispose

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

        #endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRCategoryMasterEntry));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSelectWFT = new System.Windows.Forms.Button();
			this.lblWorkTeam = new System.Windows.Forms.Label();
			this.txtWFTeam = new System.Windows.Forms.TextBox();
			this.chkApproveCRwithoutSubmit = new System.Windows.Forms.CheckBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblDescr = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.chkAllowactivestageuserCP = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkAllowactivestageuserCP);
			this.groupBox1.Controls.Add(this.btnSelectWFT);
			this.groupBox1.Controls.Add(this.lblWorkTeam);
			this.groupBox1.Controls.Add(this.txtWFTeam);
			this.groupBox1.Controls.Add(this.chkApproveCRwithoutSubmit);
			this.groupBox1.Controls.Add(this.txtDescription);
			this.groupBox1.Controls.Add(this.lblDescr);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// btnSelectWFT
			// 
			resources.ApplyResources(this.btnSelectWFT, "btnSelectWFT");
			this.btnSelectWFT.Name = "btnSelectWFT";
			this.btnSelectWFT.Click += new System.EventHandler(this.btnSelectWFT_Click);
			// 
			// lblWorkTeam
			// 
			resources.ApplyResources(this.lblWorkTeam, "lblWorkTeam");
			this.lblWorkTeam.Name = "lblWorkTeam";
			// 
			// txtWFTeam
			// 
			resources.ApplyResources(this.txtWFTeam, "txtWFTeam");
			this.txtWFTeam.Name = "txtWFTeam";
			this.txtWFTeam.ReadOnly = true;
			// 
			// chkApproveCRwithoutSubmit
			// 
			resources.ApplyResources(this.chkApproveCRwithoutSubmit, "chkApproveCRwithoutSubmit");
			this.chkApproveCRwithoutSubmit.Name = "chkApproveCRwithoutSubmit";
			this.chkApproveCRwithoutSubmit.UseVisualStyleBackColor = true;
			this.chkApproveCRwithoutSubmit.CheckedChanged += new System.EventHandler(this.chkApproveCRwithoutSubmit_CheckedChanged);
			// 
			// txtDescription
			// 
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// lblDescr
			// 
			resources.ApplyResources(this.lblDescr, "lblDescr");
			this.lblDescr.Name = "lblDescr";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// chkAllowactivestageuserCP
			// 
			resources.ApplyResources(this.chkAllowactivestageuserCP, "chkAllowactivestageuserCP");
			this.chkAllowactivestageuserCP.Name = "chkAllowactivestageuserCP";
			this.chkAllowactivestageuserCP.UseVisualStyleBackColor = true;
			// 
			// frmCRCategoryMasterEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCRCategoryMasterEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmCRCategoryMasterEntry_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
