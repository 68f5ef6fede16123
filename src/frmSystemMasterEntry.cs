/*
 * Lets the user add or edit one part group record in PART_GROUP_MSTR (code, description, remarks,
 * identifier code and an optional part genealogy link). The caller passes a shared tools object,
 * its own DataRow and an action string; Load copies the row into the text boxes, and OK dispatches
 * on the action to Add or Update. Each of those validates the boxes, runs one SQL statement
 * through oTools, then writes the saved values back into the caller's DataRow so its list shows
 * the change without another fetch. iGeno_key and sGenString carry the chosen genealogy from Load
 * and the browse and clear buttons into the save. bclick reports to the caller whether a save
 * returned 1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
	/// <summary>
	/// Summary description for frmSystemMasterEntry.
	/// </summary>
	public class frmSystemMasterEntry : System.Windows.Forms.Form
	{

		/// <summary>
		/// Shared tools object used for every database call, message lookup, status text and error
		/// log in this form.
		/// </summary>
		private Shared.Tools oTools;		// application tools reference
		private int iRSId;

		private int iRet = -1;
		private string sErr = "";

		private string sEmptyString = "";
		private string sAction;						// "ADD", "EDIT" for insert, update respectively
		private string sCCDescr;
		private string sCCode;
		private string sCurrentDate;

		//for add
		public bool bclick = false;

		private string[] sSql = new string[1];
		private string[] sStat = new string[1];


		// to store the edited rights
		private DataSet oDsSMEntry;
		/// <summary>
		/// The caller's row, passed by ref; it is read in Load and overwritten after a successful
		/// save, so the caller's grid changes through this reference.
		/// </summary>
		private DataRow drSMEntry = null;

		string sGenString = string.Empty;
		/// <summary>
		/// -1 means no genealogy is chosen, and that -1 is written as PART_GENO_KEY by both Add and
		/// Update.
		/// </summary>
		int iGeno_key = -1;

		#region controls

		private System.Windows.Forms.GroupBox gbxDetails;
		private System.Windows.Forms.TextBox txtSICode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label lblBarCode;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtRemarks;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnClearTag;
		private System.Windows.Forms.Button btnBrows;
		private System.Windows.Forms.Label lblPartGeno;
		private System.Windows.Forms.TextBox txtPartGeno;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region constructors
		/// <summary>
		/// Sets neither the row nor the action, so OK matches neither case of the switch in
		/// btnOk_Click.
		/// </summary>
		public frmSystemMasterEntry(ref Shared.Tools roTools)
		{
			
			oTools = roTools;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}

		/// <summary>
		/// Keeps the row and the action, but leaves the code box's ReadOnly as the designer set it.
		/// </summary>
		public frmSystemMasterEntry(ref Shared.Tools roTools, ref DataRow drSMList, string Action)
		{
			oTools = roTools;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			drSMEntry = drSMList;

			sAction = Action;
		}

		public frmSystemMasterEntry(ref Shared.Tools roTools, ref DataSet oDsSMListCopy, ref DataRow drSMList, string Action)
		{
			oTools = roTools;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			drSMEntry = drSMList;

			oDsSMEntry = oDsSMListCopy;
			sAction = Action;
			
			// The code box is locked in EDIT mode because Update locates the record by the row's
			// original GROUP_CODE and rejects any change to it.
			if (sAction == "EDIT")
			{
				txtCode.ReadOnly = true;
			}
			else
			{
				txtCode.ReadOnly = false;
			}

		}

		#endregion constructors

		private void frmSystemMasterEntry_Load(object sender, System.EventArgs e)
		{
			try
			{
				// An IntegratePart of 0 hides all four genealogy controls, so iGeno_key stays -1
				// unless the row already holds a key.
				if (oTools.IntegratePart == 0)
				{
					txtPartGeno.Visible = false;
					btnBrows.Visible = false;
					btnClearTag.Visible = false;
					lblPartGeno.Visible = false;
				}
				// A non-blank GROUP_CODE means the row already holds data to show; a blank one
				// gets empty boxes and no Tag.
				if(!drSMEntry["GROUP_CODE"].ToString().Trim().Equals(sEmptyString))
				{
					txtCode.Text = drSMEntry["GROUP_CODE"].ToString();
					txtDesc.Text = drSMEntry["GROUP_DESC"].ToString();
					txtRemarks.Text = drSMEntry["REMARKS"].ToString();
					txtSICode.Text = drSMEntry["IDENTIFIER_CODE"].ToString();
					txtPartGeno.Text = drSMEntry["GENEALOGY_STRING"].ToString();
					txtPartGeno.Tag = drSMEntry["PART_GENO_KEY"];

					// A DBNull key converts to an empty string, so a row without a key keeps
					// iGeno_key at -1 instead of failing in Convert.
					if (drSMEntry["PART_GENO_KEY"].ToString() != "")
					{
						iGeno_key = Convert.ToInt32(drSMEntry["PART_GENO_KEY"].ToString());
						sGenString = drSMEntry["GENEALOGY_STRING"].ToString();
					}
				}
				else
				{
					txtCode.Text = "";
					txtDesc.Text = "";
					txtRemarks.Text = "";
					txtSICode.Text = "";
					txtPartGeno.Text = "";
					txtPartGeno.Tag = null;
				}
				// Localisation runs after the boxes are filled; the CWEI manager is then
				// initialised with the module and form name, and its return code and message are
				// not checked. Any exception in Load is swallowed.
				Localise();
				
                Shared.CWEIManager CWEIMgr = null;
                object parent = null;
                string sErrMessage = string.Empty;
                CWEIMgr = new Shared.CWEIManager(ref oTools);
                parent = this;

                int iretcode = -1;

                sErrMessage = string.Empty;

                iretcode = CWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref parent, ref sErrMessage);

			}
			catch
			{
			}
		}


		/// <summary>
		/// Returns 1 when the insert succeeds, -1 on a blank code or any failure, and -2 on a blank
		/// description; the block at GOTO_FINISH turns that code into closing the form or focusing
		/// a box.
		/// </summary>
		private int Add()
		{
			int iRetVal = -1;
			string sErrString = "";
			int iIdRet = -1;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor; 

			oTools.Msg("Saving Data...");

			// A code that is empty after trimming and CompileSQL leaves iRetVal at -1, so the
			// finish block selects the code box.
			if(oTools.CompileSQL(txtCode.Text.Trim()).Equals(sEmptyString))
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_2509"),1100415,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else if(oTools.CompileSQL(txtDesc.Text.Trim()).Equals(sEmptyString))
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_2510"),1100416,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				iRetVal = -2;
			}
			else
			{
			
				try
				{
					string sCurrentDate = "";

					// The date is fetched before the ID so that a date failure consumes no new ID.
					if (GetCurrentDate(ref sCurrentDate) == -1) 
					{
						goto GOTO_FINISH;
					}

                    int iNewId = -1;

                    // A result other than 1 means iNewId was not filled; iRetVal stays -1 and the
                    // code box gets focus.
                    iIdRet = oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iNewId, "MASTER_ID", "66", ref sErrString);
                    if (iIdRet != 1)
                    {
                        goto GOTO_FINISH;
                    }

					// creating the SQL string to Insert...
					string[] sSql = {"INSERT INTO PART_GROUP_MSTR(GROUP_ID,GROUP_CODE,GROUP_DESC,REMARKS,SRV_ID,IDENTIFIER_CODE,LAST_EDITED_BY,LAST_EDITED_ON,PART_GENO_KEY) VALUES("+iNewId.ToString() +
                                    ",N'" + oTools.CompileSQL(txtCode.Text.ToString()).Trim() + "',N'" + oTools.CompileSQL(txtDesc.Text.ToString()).Trim() +
                                    "',N'" + oTools.CompileSQL(txtRemarks.Text.ToString()).Trim() + "'," + oTools.ServerID.ToString() +
                                    ",N'" + oTools.CompileSQL(txtSICode.Text.ToString()).Trim() + "',N'" + oTools.CompileSQL(oTools.LoginName) + "',N'" + sCurrentDate + "'," +
                                    iGeno_key.ToString() + ")"};
                    string[] sStatus = null;

                    // The INSERT above wraps each text value from CompileSQL in an N'' Unicode
                    // literal and writes SRV_ID and PART_GENO_KEY unquoted, so an unchosen
                    // genealogy is stored as -1.
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sStatus, ref sErrString);

                    if (iRetVal == -1)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_129") + sErrString, 1100417, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto GOTO_FINISH;
                    }

					// The entered code is kept for the message shown if updating the caller's row
					// fails.
					string sNewCode = txtCode.Text;
					iRetVal = 1;

					try
					{
						// add the details in the existing dataset so that no more fetching is need...
						drSMEntry["GROUP_ID"] = iNewId;
						// Mirrors the inserted values into the caller's row, including the
						// genealogy text, which is not a column of the INSERT.
						drSMEntry["GROUP_CODE"] = txtCode.Text.Trim();
						drSMEntry["GROUP_DESC"] = txtDesc.Text.Trim();
						drSMEntry["REMARKS"] = txtRemarks.Text.Trim();
						drSMEntry["SRV_ID"] = oTools.ServerID.ToString();
						drSMEntry["IDENTIFIER_CODE"] = txtSICode.Text.Trim();
						drSMEntry["LAST_EDITED_BY"] = oTools.LoginName;
						drSMEntry["LAST_EDITED_ON"] = sCurrentDate;
						drSMEntry["PART_GENO_KEY"] = iGeno_key;
						drSMEntry["GENEALOGY_STRING"] = sGenString;
					}
					catch(Exception excError)
					{
						// The insert is already done at this point and iRetVal is 1, so the form
						// still closes after this message.
						MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_2036") + System.Environment.NewLine + "Code:" + sNewCode + System.Environment.NewLine + "But failed to display in the list you are viewing..." + System.Environment.NewLine + excError.Message,1100418,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						try
						{
							oTools.ErrorLog (excError.ToString(),excError.Message,"Add",this.Name,"Masters");
						}
						catch
						{}

						goto GOTO_FINISH;
					}

					// Always true here, because iRetVal was set to 1 before the row update and
					// this line is reached only when that update succeeded.
					if(iRetVal == 1)
					{
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3660") + sErrString, 1100426, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						goto GOTO_FINISH;
					}
				}
				catch(Exception excError)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_127") + System.Environment.NewLine + excError.Message, 1100419, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					try
					{
						oTools.ErrorLog (excError.ToString(),excError.Message,"Add",this.Name,"Masters");
					}
					catch
					{}
					
					// Any exception from the date, ID or SQL steps ends here, and the method
					// returns -1 at the next return without passing through GOTO_FINISH.
					iRetVal = -1;
				}

				return iRetVal;
			}
		// Resets the cursor and status text, then acts on the result: 1 closes the form, -1
		// selects the code box and -2 selects the description box.
		GOTO_FINISH:
			// cursor is set to Default
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default ; 
			oTools.Msg();


			if (iRetVal == 1)
			{
				Close();
			}
			else if (iRetVal == -1)
			{
				SelectAndFocusTextBox(ref txtCode, 1);
			}
			else if (iRetVal == -2)
			{
				SelectAndFocusTextBox(ref txtDesc, 1);
			}
			
			return iRetVal;
		}

		/// <summary>
		/// Fills rsCurrentDate from oTools and returns 1, or shows the error text and returns -1,
		/// so callers only need to test for -1.
		/// </summary>
		private int GetCurrentDate(ref string rsCurrentDate)
		{
			string sMsg = "";

			if(oTools.GetDate(ref rsCurrentDate,ref sMsg) == -1)
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_644") + System.Environment.NewLine + sMsg,1100413,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				return -1;
			}
			else
				return 1;
		}

		/// <summary>
		/// Mode 1 focuses the box and selects its whole text; any other mode only focuses it.
		/// Returns -1 for a null box or any exception, otherwise 1.
		/// </summary>
		private int SelectAndFocusTextBox(ref TextBox roTextBox, int viSelectMode)
		{

			if (roTextBox == null)
				return -1;

			try
			{
				// set Focus on the box
				roTextBox.Focus();

				// 1 - Select all the text
				if (viSelectMode == 1)
					roTextBox.Select(0, roTextBox.Text.Length );

				return 1;
	
			}
			catch
			{
				return -1;
			}		

		}


		/// <summary>
		/// Follows the same return codes and finish block as Add: 1 closes the form, -1 selects the
		/// code box and -2 selects the description box.
		/// </summary>
		private int Update()
		{
			int iRetVal = -1;
			string sErrMsg = sEmptyString;

			
			if(oTools.CompileSQL(txtCode.Text.Trim()).Equals(sEmptyString))
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_1888"),1100422,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else if(!drSMEntry["GROUP_CODE"].ToString().Trim().Equals(txtCode.Text.ToString().Trim()))
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_4627"),1100423,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else if(oTools.CompileSQL(txtDesc.Text.Trim()).Equals(sEmptyString))
			{
				MessageBox.Show(oTools.GetMessage (WMsg.MsgManager.GetMessage ("M_1890"),1100424,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				iRetVal = -2;
			}
			else
			{
				oTools.Msg("Saving Changes...");

				string sCurrentDate = sEmptyString;

				if (GetCurrentDate(ref sCurrentDate) == -1) 
				{
					goto GOTO_FINISH;
				}

				string sNew = txtCode.Text;
				// sErrMsg is preset with message 1100425 and passed by ref to ExecuteSQL, and its
				// value is appended to the success or failure message that follows.
				sErrMsg = oTools.GetMessage(sEmptyString, 1100425, true);
				string[] sStatus = null;

				// creating the SQL string...
				string[] sSql = {"UPDATE PART_GROUP_MSTR SET  GROUP_DESC=N'" + oTools.CompileSQL(txtDesc.Text.ToString()).Trim() + "',REMARKS=N'" + oTools.CompileSQL(txtRemarks.Text.ToString()).Trim() + "',SRV_ID=" + oTools.ServerID.ToString() + ",IDENTIFIER_CODE=N'" + oTools.CompileSQL(txtSICode.Text.ToString()).Trim() + "', LAST_EDITED_BY=N'" + oTools.CompileSQL(oTools.LoginName) + "',LAST_EDITED_ON=N'" + sCurrentDate + "',PART_GENO_KEY=" + iGeno_key.ToString() + "  WHERE GROUP_CODE=N'" + oTools.CompileSQL(drSMEntry["GROUP_CODE"].ToString().Trim() ) + "'"};

				// The UPDATE above finds the record by the row's original GROUP_CODE and never
				// sets GROUP_CODE or GROUP_ID, so the key columns stay as loaded.
				try
				{
					iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sStatus, ref sErrMsg);
                    if(iRetVal==-1)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4379") + sErrMsg, 1100426, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					    goto GOTO_FINISH;
                    }

					iRetVal = 1;
						
					// update the edit details in the dataset
					try
					{
						// Copies the row's code into the box rather than the box into the row, so
						// the row's GROUP_CODE never changes in an edit.
						txtCode.Text = drSMEntry["GROUP_CODE"].ToString();
						drSMEntry["GROUP_DESC"] = txtDesc.Text.Trim();
						drSMEntry["REMARKS"] = txtRemarks.Text.Trim();
						drSMEntry["SRV_ID"] = oTools.ServerID.ToString();
						drSMEntry["IDENTIFIER_CODE"] = txtSICode.Text.Trim();
						drSMEntry["LAST_EDITED_BY"] = oTools.LoginName;
						drSMEntry["LAST_EDITED_ON"] = sCurrentDate;
						drSMEntry["PART_GENO_KEY"] = iGeno_key;
						drSMEntry["GENEALOGY_STRING"] = sGenString;

						// Marks the row unchanged, so the caller's DataSet does not hold these
						// edits as pending changes.
						drSMEntry.AcceptChanges();
					}
					catch(Exception excError)
					{
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3684") + System.Environment.NewLine + "Code:" + sNew + System.Environment.NewLine + "But failed to display in the list you are viewing..." + System.Environment.NewLine + excError.Message, 1100427, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						try
						{
							oTools.ErrorLog (excError.ToString(),excError.Message,"Update",this.Name,"Masters");
						}
						catch
						{}

						goto GOTO_FINISH;
					}

					// Always true here, because iRetVal was set to 1 after ExecuteSQL and the row
					// update did not throw.
					if(iRetVal == 1)
					{
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4373") + sErrMsg, 1100426, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						goto GOTO_FINISH;
					}

				}
				catch(Exception excError)
				{
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3685") + System.Environment.NewLine + excError.Message, 1100428, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					try
					{
						oTools.ErrorLog (excError.ToString(),excError.Message,"Update",this.Name,"Masters");
					}
					catch
					{}

					iRetVal = -1;
				}

				// Reached only from the outer catch, which returns -1 without the cursor reset or
				// focus in the finish block.
				return iRetVal;
			}
			GOTO_FINISH:
			// cursor is set to Default
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default ; 
			oTools.Msg();

			if (iRetVal == 1)
			{
				Close();
			}
			else if (iRetVal == -1)
			{
				SelectAndFocusTextBox(ref txtCode, 1);
			}
			else if (iRetVal == -2)
			{
				SelectAndFocusTextBox(ref txtDesc, 1);
			}

			return iRetVal;


		}

	

		/// <summary>
		/// bclick becomes true only when Add or Update returns 1; any other action string does
		/// nothing. An exception shows its full text, is logged, and closes the form.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				switch (sAction)
				{
					case "ADD":
						
						if(Add() == 1)
							bclick = true;
						break;
					case "EDIT":
						if(Update() == 1)
							bclick = true;
						break;
				}
			}
			catch(Exception excError)
			{
				MessageBox.Show(excError.ToString());
				try
				{
					oTools.ErrorLog (excError.ToString(),excError.Message,"btnOk_Click",this.Name,"Masters");
				}
				catch
				{}
				Close();
			}
	
		}

		/// <summary>
		/// Clears bclick so the caller sees that no save was made, even if an earlier save had set
		/// it.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			bclick = false;
			Close();
		}

		private int GetMaxID(string sColumName, string sTableName, ref string srErrMaxID, ref int iMaxValue)
		{
			string[] sSQLs = new string[1];
			string[] sStatusString = new string[1];
			string sError = string.Empty;
			int iRetVal = -1;
			int iReturn = -1;
			DataSet dsTemp = null;


			try
			{
				#region Get next Id

				sSQLs[0] = "*,SELECT ISNULL(MAX(" + sColumName + "),0) FROM " + sTableName;
				iReturn = oTools.GetData(oTools.Native, sSQLs, ref dsTemp, ref sError);
				if(iReturn == -1)
				{
					srErrMaxID = sError;
					iRetVal = iReturn;
					iMaxValue = iMaxValue + 1;
					goto GOTO_FINISH;
				}
				if (dsTemp.Tables[0].Rows[0].ItemArray[0] == System.DBNull.Value)
				{
					iMaxValue = 1;
				}
				else
				{
					iMaxValue = int.Parse(dsTemp.Tables[0].Rows[0].ItemArray[0].ToString()) + 1;
				}
				#endregion Get next Id
			}
			catch(Exception excError)
			{
				MessageBox.Show(excError.Message);
				srErrMaxID = sError;
				iRetVal = iReturn;
				iMaxValue = iMaxValue + 1;

				try
				{
					oTools.ErrorLog (excError.ToString(),excError.Message,"GetMaxID",this.Name,"Masters");
				}
				catch
				{}
				goto GOTO_FINISH;
			}
			iRetVal = 1;
			GOTO_FINISH: return iRetVal;
		}

		/// <summary>
		/// Opens the part genealogy search and uses only the first returned row; a null or empty
		/// table returns early, keeping the previous selection. The search's return code is not
		/// checked, and any exception is swallowed.
		/// </summary>
		private void btnBrows_Click(object sender, System.EventArgs e)
		{
			int iRet = -1;
			string sSearchGenString = "";
			DataTable dtTemp = new DataTable();
			int iSelectedPartGenoKey = -1;
			string sPartLastRevNo = "";
			
			try
			{
				Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
				iRet = oSearch.Get_Genealogy (Shared.Enumerators.Objects.PART, false, ref iSelectedPartGenoKey, ref sPartLastRevNo, ref dtTemp, ref sSearchGenString);

				if(dtTemp == null || dtTemp.Rows.Count == 0)
				{
					return;
				}

				// Both the genealogy text and its key are stored in fields, because Add and Update
				// read those fields rather than the text box.
				sGenString = dtTemp.Rows[0]["GENEALOGY_STRING"].ToString().Trim();
				iGeno_key = Convert.ToInt32( dtTemp.Rows[0]["GENO_KEY"].ToString().Trim());

				txtPartGeno.Text = sGenString;
				txtPartGeno.Tag = iGeno_key;
			}
			catch
			{}
			
		}

		/// <summary>
		/// Puts the -1 key and an empty genealogy text back, so the next save writes -1 to
		/// PART_GENO_KEY.
		/// </summary>
		private void btnClearTag_Click(object sender, System.EventArgs e)
		{
			txtPartGeno.Tag = null;
			txtPartGeno.Text = string.Empty;
			iGeno_key = -1;
			sGenString = string.Empty;
		}

		/// <summary>
		/// Passes this form and the assembly name to CGuiApi.CustomiseUI; the returned sError is
		/// not read, and any exception is ignored.
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi oapi = new Shared.CGuiApi();	// initialise a localise api object
			Form poParent;
			string sError = string.Empty;
			try
			{
				/////////////////////////////
				// pass the parent reference
				/////////////////////////////
				poParent = this;

				/////////////////////////////////
				// call the CustomiseUI method
				/////////////////////////////////
				oapi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name , ref poParent, ref sError );
			}
			catch {}
		}
		
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer component container; the base Form then
			// runs its own cleanup.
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemMasterEntry));
        this.gbxDetails = new System.Windows.Forms.GroupBox();
        this.btnClearTag = new System.Windows.Forms.Button();
        this.btnBrows = new System.Windows.Forms.Button();
        this.lblPartGeno = new System.Windows.Forms.Label();
        this.txtPartGeno = new System.Windows.Forms.TextBox();
        this.txtSICode = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.txtCode = new System.Windows.Forms.TextBox();
        this.txtDesc = new System.Windows.Forms.TextBox();
        this.lblBarCode = new System.Windows.Forms.Label();
        this.lblDescription = new System.Windows.Forms.Label();
        this.txtRemarks = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.btnOk = new System.Windows.Forms.Button();
        this.btnExit = new System.Windows.Forms.Button();
        this.gbxDetails.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbxDetails
        // 
        this.gbxDetails.Controls.Add(this.btnClearTag);
        this.gbxDetails.Controls.Add(this.btnBrows);
        this.gbxDetails.Controls.Add(this.lblPartGeno);
        this.gbxDetails.Controls.Add(this.txtPartGeno);
        this.gbxDetails.Controls.Add(this.txtSICode);
        this.gbxDetails.Controls.Add(this.label4);
        this.gbxDetails.Controls.Add(this.txtCode);
        this.gbxDetails.Controls.Add(this.txtDesc);
        this.gbxDetails.Controls.Add(this.lblBarCode);
        this.gbxDetails.Controls.Add(this.lblDescription);
        this.gbxDetails.Controls.Add(this.txtRemarks);
        this.gbxDetails.Controls.Add(this.label1);
        resources.ApplyResources(this.gbxDetails, "gbxDetails");
        this.gbxDetails.Name = "gbxDetails";
        this.gbxDetails.TabStop = false;
        // 
        // btnClearTag
        // 
        resources.ApplyResources(this.btnClearTag, "btnClearTag");
        this.btnClearTag.Name = "btnClearTag";
        this.btnClearTag.UseVisualStyleBackColor = true;
        this.btnClearTag.Click += new System.EventHandler(this.btnClearTag_Click);
        // 
        // btnBrows
        // 
        resources.ApplyResources(this.btnBrows, "btnBrows");
        this.btnBrows.Name = "btnBrows";
        this.btnBrows.UseVisualStyleBackColor = true;
        this.btnBrows.Click += new System.EventHandler(this.btnBrows_Click);
        // 
        // lblPartGeno
        // 
        resources.ApplyResources(this.lblPartGeno, "lblPartGeno");
        this.lblPartGeno.Name = "lblPartGeno";
        // 
        // txtPartGeno
        // 
        resources.ApplyResources(this.txtPartGeno, "txtPartGeno");
        this.txtPartGeno.Name = "txtPartGeno";
        // 
        // txtSICode
        // 
        resources.ApplyResources(this.txtSICode, "txtSICode");
        this.txtSICode.Name = "txtSICode";
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // txtCode
        // 
        resources.ApplyResources(this.txtCode, "txtCode");
        this.txtCode.Name = "txtCode";
        // 
        // txtDesc
        // 
        resources.ApplyResources(this.txtDesc, "txtDesc");
        this.txtDesc.Name = "txtDesc";
        // 
        // lblBarCode
        // 
        resources.ApplyResources(this.lblBarCode, "lblBarCode");
        this.lblBarCode.Name = "lblBarCode";
        // 
        // lblDescription
        // 
        resources.ApplyResources(this.lblDescription, "lblDescription");
        this.lblDescription.Name = "lblDescription";
        // 
        // txtRemarks
        // 
        resources.ApplyResources(this.txtRemarks, "txtRemarks");
        this.txtRemarks.Name = "txtRemarks";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // btnOk
        // 
        resources.ApplyResources(this.btnOk, "btnOk");
        this.btnOk.Name = "btnOk";
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnExit
        // 
        resources.ApplyResources(this.btnExit, "btnExit");
        this.btnExit.Name = "btnExit";
        this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        // 
        // frmSystemMasterEntry
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.gbxDetails);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnExit);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmSystemMasterEntry";
        this.ShowInTaskbar = false;
        this.Load += new System.EventHandler(this.frmSystemMasterEntry_Load);
        this.gbxDetails.ResumeLayout(false);
        this.gbxDetails.PerformLayout();
        this.ResumeLayout(false);

    }
		#endregion
	}
}
