/*
 * A dialog for adding or editing one board record: code, description, convenor and chairman. The
 * constructor takes the shared tools object, the board code, the caller's DataSet and the
 * operation mode. On Load, the fields are filled from the row found by that code, if one was
 * given. OK sends Save mode to InsertToDataBase and Edit mode to UpdateDataBase. Each validates,
 * builds an array of SQL statements, runs them in a single ExecuteSQL call, and then applies the
 * same change to table 0 of the caller's DataSet so the caller sees it without reloading.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Masters
{
	/// <summary>
	/// Summary description for Board.
	/// </summary>
	public class frmBoardMasterEntry : System.Windows.Forms.Form
	{
		#region Private Variables
		private Shared.Tools oTools;
		private NumberGenerator.NumberGen.DBOperation dbOper;
		private TableLayoutPanel tableLayoutPanel1;
		private GroupBox gbxDetails;
		private TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// An empty code means no existing record is loaded; Load skips FillValues in that case.
		/// </summary>
		private string sBoardCode = string.Empty;
		/// <summary>
		/// The constructor replaces this with the caller's DataSet, so rows added or changed here
		/// are the caller's rows.
		/// </summary>
		private DataSet oDsBoard = new DataSet();
		/// <summary>
		/// Holds the row last found or created in table 0; FillValues, InsertToDataBase and
		/// UpdateDataBase overwrite it.
		/// </summary>
		private DataRow oDrBrd = null;
		private Button btnCancel;
		private Button btnOK;
		private Button btnSelectChairperson;
		private Button btnSelectConvenor;
		private TextBox txtCharPerson;
		private TextBox txtConvenor;
		private TextBox txtCode;
		private TextBox txtName;
		private Label lblChairPerson;
		private Label lblBarCode;
		private Label lblDescription;
		private Label lblConvenor;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Only builds the controls; oTools is left null, so the handlers that call oTools need the
		/// other constructor.
		/// </summary>
		public frmBoardMasterEntry()
		{
			InitializeComponent();
		}

		/// <summary>
		/// In Edit mode the code box is made read-only, so the code shown stays equal to
		/// sBoardCode, which the update uses in its WHERE clause and in its Find on the local
		/// table.
		/// </summary>
		public frmBoardMasterEntry(ref Shared.Tools roTools,string sBoard_Code,
			ref DataSet oDsrBoard,NumberGenerator.NumberGen.DBOperation eDBop)
		{
			InitializeComponent();
			dbOper=eDBop;
			sBoardCode=sBoard_Code;
			oDsBoard=oDsrBoard;
			oTools = roTools;
			if (dbOper==NumberGenerator.NumberGen.DBOperation.Edit)
			{
				txtCode.ReadOnly=true;
			}		
		}
		#endregion
		/// <summary>
		/// Returns 1 only when table 0 has a row whose primary key equals the code. A null DataSet,
		/// no tables or no matching row give -1 with srErr unchanged. Load then throws an Exception
		/// with an empty message and shows no box. Rows.Find needs table 0 to have a primary key;
		/// without one it throws, and that path logs the error and returns its message.
		/// </summary>
		private int FillValues(string sBoard_Code,ref string srErr)
		{
			int iRetVal=-1;

			try
			{
				if(oDsBoard!=null)
				{
					if(oDsBoard.Tables.Count>0)
					{
						oDrBrd=oDsBoard.Tables[0].Rows.Find(sBoard_Code);
						if(oDrBrd!=null)
						{
							txtCode.Text=oDrBrd["BOARD_CODE"].ToString();
							txtName.Text=oDrBrd["DESCRIPTION"].ToString();
							txtConvenor.Text=oDrBrd["CONVENOR"].ToString();
							txtCharPerson.Text=oDrBrd["CHAIRMAN"].ToString();
							iRetVal=1;
						}
					}
				}
			}
			catch(Exception ex)
			{
				try
				{
					this.oTools.ErrorLog(ex.ToString(),ex.Message, "FillValues",this.Name,"Masters");
					
				}
				catch{}
				srErr=ex.Message.ToString();
				return -1;
			}	
			return iRetVal;
		}
		/// <summary>
		/// Checks code, convenor, chairman and name in that order, each on its trimmed text passed
		/// through CompileSQL, and stops at the first one whose result is empty. It shows that
		/// field's message, focuses the field and returns -1. Code and name are also cleared;
		/// convenor and chairman are read-only boxes filled by the select buttons, so they are left
		/// as they are. An exception also returns -1 after showing its message.
		/// </summary>
		private int Validate()
		{
			int iRetValue=-1;			

			try
			{
				if (this.oTools.CompileSQL(txtCode.Text.Trim()) == "")
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2430"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtCode.Text="";
					txtCode.Focus();
					return iRetValue;
				}
				
				if (this.oTools.CompileSQL(txtConvenor.Text.Trim()) == "")
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2836"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtConvenor.Focus();
					return iRetValue;
				}

				if (this.oTools.CompileSQL(txtCharPerson.Text.Trim()) == "")
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2835"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					txtCharPerson.Focus();
					return iRetValue;
				}

					if (this.oTools.CompileSQL(txtName.Text.Trim()) == "")
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_2446"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						txtName.Text="";
						txtName.Focus();
						return iRetValue;
					}
				iRetValue=1;
			}
			catch(Exception _Ex)
			{
				MessageBox.Show(_Ex.Message,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);	
				
				try
				{
					this.oTools.ErrorLog(_Ex.ToString(),_Ex.Message, "Validate",this.Name,"Masters");
				}
				catch{}
			}
			return iRetValue;
		}
		/// <summary>
		/// The order is: get the server date, validate, build the statements, execute, then add the
		/// row locally. Any failure before execution returns -1 with nothing written.
		/// </summary>
		private int InsertToDataBase(ref string srErrIns)
		{
			int iRetValue=-1;
			string[] sQryArray=new string[3];
			string[] oRetVals=new string[3];
				
			var sErr = string.Empty;
			var sCurDate = string.Empty;
			var sDateTime = string.Empty;
			var iRet = 0;
			
		try
		{
		    // sDateTime becomes LAST_EDITED_ON in the insert. An exception here ends the method
		    // before Validate runs, so no validation message is shown.
		    iRet = this.oTools.GetDate(ref sDateTime,ref  sCurDate);
		}
		catch(Exception ExDate)
		{
		    srErrIns =ExDate.Message;
		    return -1;
		}

			if(Validate() == -1)
			{
				return iRetValue;
			}
			try
			{
                // Statement 0 inserts the master row. Each value is trimmed after CompileSQL, and
                // the editing user is taken from oTools.LoginName.
                sQryArray[0] = "INSERT INTO BOARD_MSTR(BOARD_CODE,DESCRIPTION,CONVENOR,CHAIRMAN,LAST_EDITED_BY,LAST_EDITED_ON) values(" +
                    " N'" + this.oTools.CompileSQL(txtCode.Text).Trim() + "'," +
                    " N'" + this.oTools.CompileSQL(txtName.Text).Trim() + "'," +
                    " N'" + this.oTools.CompileSQL(txtConvenor.Text).Trim() + "'," +
                    " N'" + this.oTools.CompileSQL(txtCharPerson.Text).Trim() + "'," +
                    " N'" + this.oTools.CompileSQL(this.oTools.LoginName) + "'," +
                    " N'" + sDateTime + "')";

				int iNo=-1;
                // Each default-user row takes its own id from the NEXT_BOARD_DEF_UR_ID counter, so
                // when convenor and chairman differ the counter is read twice.
                iRet = oTools.GetNextID("NEXT_BOARD_DEF_UR_ID", "SYS_COUNTERS", ref iNo, ref sErr);
                sQryArray[1] = "INSERT INTO BOARD_DEFAULT_USERS(BOARD_DEF_UR_ID,BOARD_CODE,	LOGIN_NAME,	USER_TYPE) " +
                    "VALUES(" + iNo.ToString() + ", N'" + oTools.CompileSQL(txtCode.Text).Trim() + "', N'" + oTools.CompileSQL(txtConvenor.Text).Trim() + "',0)";

                // This compares the untrimmed text. When both boxes hold the same login, only one
                // default-user row is built, for the convenor.
                if (txtConvenor.Text != txtCharPerson.Text)
                {
                     iRet = oTools.GetNextID("NEXT_BOARD_DEF_UR_ID", "SYS_COUNTERS", ref iNo, ref sErr);
                     sQryArray[2] = "INSERT INTO BOARD_DEFAULT_USERS(BOARD_DEF_UR_ID,BOARD_CODE,	LOGIN_NAME,	USER_TYPE) " +
                    "VALUES(" + iNo.ToString() + ", N'" + oTools.CompileSQL(txtCode.Text).Trim() + "', N'" + oTools.CompileSQL(txtCharPerson.Text).Trim() + "',0)";
                }
				// All built statements are passed in one call. A -1 result returns ExecuteSQL's
				// error text to btnOK_Click.
				iRetValue=oTools.ExecuteSQL(oTools.Native, sQryArray, ref oRetVals, ref sErr);
				if(iRetValue==-1)
				{
					srErrIns=sErr;
					return iRetValue;
				}						
			}
			catch(Exception Ex)
			{
				srErrIns=Ex.Message.ToString();
				iRetValue=-1;
				try
				{
					this.oTools.ErrorLog(Ex.ToString(),Ex.Message, "InsertToDataBase",this.Name, "Masters");
				}
				catch{}
				return iRetValue;
			}
			// The database statements have already run here, so a -1 from this block reports a
			// failure in the local table only.
			try
			{
				if(oDsBoard!=null)
				{
					if(oDsBoard.Tables.Count>0)
					{
						oDrBrd=oDsBoard.Tables[0].NewRow();
						oDrBrd["BOARD_CODE"]=txtCode.Text.Trim();
						oDrBrd["DESCRIPTION"]=txtName.Text.Trim();
						oDrBrd["CONVENOR"]=txtConvenor.Text.Trim();
						oDrBrd["CHAIRMAN"]=txtCharPerson.Text.Trim();
						oDsBoard.Tables[0].Rows.Add(oDrBrd);
						// AcceptChanges marks the new row as unchanged, so the caller's DataSet
						// does not list it as a pending insert.
						oDsBoard.Tables[0].AcceptChanges();
					}
				}
			}
			catch(Exception Ex)
			{
				srErrIns=Ex.Message.ToString();
				try
				{
					this.oTools.ErrorLog(Ex.ToString(),Ex.Message, "InsertToDataBase",this.Name, "Masters");		
				}
				catch{}
				iRetValue=-1;				
				return iRetValue;
			}
			iRetValue=1;		
			return iRetValue;
		}
		/// <summary>
		/// Up to five statements are built. They update the master row located by sBoardCode,
		/// delete this board's default users except those with USER_TYPE 3, re-insert the convenor
		/// and, if different, the chairman with USER_TYPE 0, and copy both names into MOM_MASTER
		/// rows of this board whose STATUS is 0.
		/// </summary>
		private int UpdateDataBase(ref string srErrUpdate)
		{
			int iRetValue=-1;
			string[] sQryArray=new string[5];
			string[] oInserted=new string[1];
			string[] oRetVals=new string[1];
				
			var sErr = string.Empty;
			var sCurDate = string.Empty;
			var sDateTime = string.Empty;
			var iRet = 0;

		try
		{
		    iRet = this.oTools.GetDate(ref sDateTime, ref sCurDate);
		}
		catch(Exception ExDate)
		{
		    srErrUpdate = ExDate.Message;
		    return -1;
		}			

		if(Validate() == -1)
		{
			return iRetValue;
		}

			try
			{
                sQryArray[0] = "UPDATE BOARD_MSTR SET DESCRIPTION= N'" + this.oTools.CompileSQL(txtName.Text).Trim() + "'," +
                  "CONVENOR= N'" + this.oTools.CompileSQL(txtConvenor.Text).Trim() + "'," +
                  "CHAIRMAN= N'" + this.oTools.CompileSQL(txtCharPerson.Text).Trim() + "'," +
                  "LAST_EDITED_BY= N'" + this.oTools.CompileSQL(oTools.LoginName) + "'," +
                  "LAST_EDITED_ON= N'" + sDateTime + "' " +
                  "WHERE BOARD_CODE= N'" + this.oTools.CompileSQL(sBoardCode) + "'";
                // Unlike the master update, this statement takes the board code from txtCode. In
                // Edit mode that box is read-only and matches sBoardCode.
                sQryArray[1] = "DELETE FROM BOARD_DEFAULT_USERS WHERE BOARD_CODE= N'" + this.oTools.CompileSQL(txtCode.Text.ToString()) + "' AND USER_TYPE<>3";

                int iNo = -1;
                iRet = oTools.GetNextID("NEXT_BOARD_DEF_UR_ID", "SYS_COUNTERS", ref iNo, ref sErr);
                sQryArray[2] = "INSERT INTO BOARD_DEFAULT_USERS(BOARD_DEF_UR_ID,BOARD_CODE,	LOGIN_NAME,	USER_TYPE) " +
                    "VALUES(" + iNo.ToString() + ", N'" + oTools.CompileSQL(txtCode.Text).Trim() + "', N'" + oTools.CompileSQL(txtConvenor.Text).Trim() + "',0)";

                // Same rule as in the insert: an equal convenor and chairman text produces a
                // single default-user row.
                if (txtConvenor.Text != txtCharPerson.Text)
                {
                    iRet = oTools.GetNextID("NEXT_BOARD_DEF_UR_ID", "SYS_COUNTERS", ref iNo, ref sErr);
                    sQryArray[3] = "INSERT INTO BOARD_DEFAULT_USERS(BOARD_DEF_UR_ID,BOARD_CODE,	LOGIN_NAME,	USER_TYPE) " +
                   "VALUES(" + iNo.ToString() + ", N'" + oTools.CompileSQL(txtCode.Text).Trim() + "', N'" + oTools.CompileSQL(txtCharPerson.Text).Trim() + "',0)";
                }

                sQryArray[4] = string.Format("UPDATE MOM_MASTER SET CONVENER = N'{0}', CHAIRMAN = N'{1}' WHERE BOARD_CODE = N'{2}' AND STATUS = {3}",
                                                    oTools.CompileSQL(txtConvenor.Text).Trim(), oTools.CompileSQL(txtCharPerson.Text).Trim(), oTools.CompileSQL(sBoardCode), 0);
				iRetValue=oTools.ExecuteSQL(oTools.Native, sQryArray, ref oRetVals, ref sErr);
				if(iRetValue==-1)
				{
					srErrUpdate=sErr;
					return iRetValue;
				}
			}
			catch(Exception Ex)
			{
				srErrUpdate=Ex.Message.ToString();
				try
				{
					this.oTools.ErrorLog(Ex.ToString(),Ex.Message, "UpdateDataBase",this.Name, "Masters");
				}
				catch{}
				iRetValue=-1;	
				return iRetValue;
			}
			// Returns 0 rather than -1 when the local row cannot be updated, for example when Find
			// returns null and the indexer throws. btnOK_Click then shows the success message,
			// because 0 is not below zero, but keeps the form open, because 0 is not 1.
			try
			{
				oDrBrd=oDsBoard.Tables[0].Rows.Find(sBoardCode);                
				oDrBrd["BOARD_CODE"]=txtCode.Text.Trim();
				oDrBrd["DESCRIPTION"]=txtName.Text.Trim();
				oDrBrd["CONVENOR"]=txtConvenor.Text.Trim();
				oDrBrd["CHAIRMAN"]=txtCharPerson.Text.Trim();
				// AcceptChanges here covers the whole DataSet, while the insert path accepts only
				// table 0.
				oDsBoard.AcceptChanges();
				
			}
			catch(Exception)
			{
				srErrUpdate=sErr;
				iRetValue=0;
				return iRetValue;
			}
			iRetValue=1;			
			return iRetValue;
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch(Exception _Ex)
			{
				try
				{
					this.oTools.ErrorLog(_Ex.ToString(),_Ex.Message,"",this.Name,"Project");
				}
				catch{}
			}
			
		}
		/// <summary>
		/// Only the first row of the returned table is used, and only its LOGIN_NAME. Any result
		/// other than 1, or an empty result, leaves the convenor box unchanged.
		/// </summary>
		private void btnSelectConvenor_Click(object sender, System.EventArgs e)
		{
			int iResult=-1;				
			string sErr="";
			DataSet oDsBoardID=new DataSet();
			Search.CommomSearch oSearch;
			try
			{
				oSearch=new Search.CommomSearch(ref this.oTools);
				if(txtConvenor.Text.ToString().Trim().Equals(""))
				{
					iResult=oSearch.Get_GroupUsers(ref oDsBoardID,ref sErr);
				}
				else
				{
					iResult=oSearch.Get_GroupUsers(ref oDsBoardID,ref sErr);
				}

				if(iResult!=1)
					return;
				if(oDsBoardID==null)
					return;
				if(oDsBoardID.Tables.Count==0)
					return;
				if(oDsBoardID.Tables[0].Rows.Count==0)
					return;
				
				this.txtConvenor.Text=oDsBoardID.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					this.oTools.ErrorLog(ex.ToString(),ex.Message, "btnSelectConvenor_Click",this.Name,"Masters");
				}
				catch{}
			}
		}

		/// <summary>
		/// Works like the convenor button, writing the first returned LOGIN_NAME into the chairman
		/// box.
		/// </summary>
		private void btnSelectChairperson_Click(object sender, System.EventArgs e)
		{
			int iResult=-1;				
			string sErr="";
			DataSet oDsBoardID=new DataSet();
			Search.CommomSearch oSearch;
			try
			{
				oSearch=new Search.CommomSearch(ref this.oTools);
				if(txtCharPerson.Text.ToString().Trim().Equals(""))
				{
					iResult=oSearch.Get_GroupUsers(ref oDsBoardID,ref sErr);
				}
				else
				{
					iResult=oSearch.Get_GroupUsers(ref oDsBoardID,ref sErr);
				}

				if(iResult!=1)
					return;
				if(oDsBoardID==null)
					return;
				if(oDsBoardID.Tables.Count==0)
					return;
				if(oDsBoardID.Tables[0].Rows.Count==0)
					return;
				
				this.txtCharPerson.Text=oDsBoardID.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					this.oTools.ErrorLog(ex.ToString(),ex.Message, "btnSelectChairperson_Click",this.Name,"Masters");
				}
				catch{}
			}
		}

		private void frmBoardMasterEntry_Load(object sender, System.EventArgs e)
		{
			int iResult=-1;
			string sErr=string.Empty;

			try
			{

				// FillValues runs before Localise and the CWEIManager setup. When it fails, the
				// throw skips both steps and the form shows its resource texts.
				if(sBoardCode.ToString()!="")
				{
					iResult=FillValues(sBoardCode, ref sErr);
					if(iResult!=1)
						throw(new Exception(sErr));
				}
		
				this.Localise();	
				Shared.CWEIManager oCWEIManager = null;
				object oParentObject = null;
				
				oCWEIManager = new Shared.CWEIManager(ref this.oTools);

				oParentObject = this;
				string sInitErr = string.Empty;
				// The form instance is passed by reference together with the module and form
				// names.
				if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sInitErr)!=1)
				{
				}
			}
			catch(Exception ex)
			{
				// An empty message, as thrown after FillValues finds no row, produces no message
				// box, but the error is still logged.
				if(ex.Message.ToString()!="")
				{
					MessageBox.Show(ex.Message.ToString(),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				try
				{
					this.oTools.ErrorLog(ex.ToString(),ex.Message,"frmBoardMasterEntry_Load",this.Name,"Masters");
				}
				catch{}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string sErr=string.Empty;
			int iResult=-1;

			try
			{
				// In any mode other than Save or Edit, iResult stays -1, so nothing is written and
				// the form stays open.
				switch(dbOper)
				{
					case NumberGenerator.NumberGen.DBOperation.Save:
						//save mode
						iResult=InsertToDataBase(ref sErr);
						// A negative result becomes an exception carrying the method's error text,
						// which the catch below shows when it is not empty.
						if(iResult<0)
							throw(new Exception(sErr));
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_119"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						break;

					case NumberGenerator.NumberGen.DBOperation.Edit:
						//update mode
						iResult=UpdateDataBase(ref sErr);
						if(iResult<0)
							throw(new Exception(sErr));
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_4372"),this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						break;
				}
				
				// Only a full success, 1, closes the form. A 0 from UpdateDataBase leaves it open
				// after the success message.
				if(iResult==1)
					this.Close();
			}
			catch(Exception ex)
			{
				if(ex.Message.ToString()!="")
				{
					MessageBox.Show(ex.Message,this.oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				try
				{
					this.oTools.ErrorLog(ex.ToString(),ex.Message, "btnOK_Click",this.Name,"Masters");
				}
				catch{}
			}
		}

		/// <summary>
		/// Passes the executing assembly's name and this form to CustomiseUI. Any result other than
		/// 1 and any exception are ignored, so the layout from InitializeComponent stays in place.
		/// </summary>
		private void Localise()
		{
			
			Shared.CGuiApi oApi = new Shared.CGuiApi();
			Form oFrm=null;
			string sErr = string.Empty;	
			try
			{
				oFrm=this;
				if (oApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oFrm, ref sErr) != 1) return;		
			}
			catch { }
		}
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose, not from the
			// finalizer, and then lets the base Form release its controls.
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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBoardMasterEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.btnSelectChairperson = new System.Windows.Forms.Button();
            this.btnSelectConvenor = new System.Windows.Forms.Button();
            this.txtCharPerson = new System.Windows.Forms.TextBox();
            this.txtConvenor = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblChairPerson = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblConvenor = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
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
            this.gbxDetails.Controls.Add(this.btnSelectChairperson);
            this.gbxDetails.Controls.Add(this.btnSelectConvenor);
            this.gbxDetails.Controls.Add(this.txtCharPerson);
            this.gbxDetails.Controls.Add(this.txtConvenor);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.txtName);
            this.gbxDetails.Controls.Add(this.lblChairPerson);
            this.gbxDetails.Controls.Add(this.lblBarCode);
            this.gbxDetails.Controls.Add(this.lblDescription);
            this.gbxDetails.Controls.Add(this.lblConvenor);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // btnSelectChairperson
            // 
            resources.ApplyResources(this.btnSelectChairperson, "btnSelectChairperson");
            this.btnSelectChairperson.Name = "btnSelectChairperson";
            this.btnSelectChairperson.Click += new System.EventHandler(this.btnSelectChairperson_Click);
            // 
            // btnSelectConvenor
            // 
            resources.ApplyResources(this.btnSelectConvenor, "btnSelectConvenor");
            this.btnSelectConvenor.Name = "btnSelectConvenor";
            this.btnSelectConvenor.Click += new System.EventHandler(this.btnSelectConvenor_Click);
            // 
            // txtCharPerson
            // 
            resources.ApplyResources(this.txtCharPerson, "txtCharPerson");
            this.txtCharPerson.Name = "txtCharPerson";
            this.txtCharPerson.ReadOnly = true;
            // 
            // txtConvenor
            // 
            resources.ApplyResources(this.txtConvenor, "txtConvenor");
            this.txtConvenor.Name = "txtConvenor";
            this.txtConvenor.ReadOnly = true;
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // lblChairPerson
            // 
            resources.ApplyResources(this.lblChairPerson, "lblChairPerson");
            this.lblChairPerson.Name = "lblChairPerson";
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
            // lblConvenor
            // 
            resources.ApplyResources(this.lblConvenor, "lblConvenor");
            this.lblConvenor.Name = "lblConvenor";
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
            // frmBoardMasterEntry
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmBoardMasterEntry";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmBoardMasterEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
