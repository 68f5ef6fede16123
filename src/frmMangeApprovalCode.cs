/*
 * Windows Forms dialog that adds, edits or deletes one customer's approval-code rows in
 * CUSTOMER_APPR_MAP. The caller passes the customer code, a shared DataSet and a Shared.Tools
 * object, then sets isSelectedApprovalCode and CurrentSelectedIndex before the form loads so Load
 * can fill the fields from row iSelectedIndex of Tables[0]. Add, Update and Delete each check the
 * fields, build SQL text, run it through oTools.ExecuteSQL and raise eOnAddSucc when it succeeds.
 * Update and Delete also close the form; Add leaves it open. The FIRST_ANTICIPATED flag is handled
 * by clearing it on every row of the customer before saving a row that has it checked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Masters
{
	/// <summary>
	/// Summary description for ApprovalCode.
	/// </summary>
	public class frmMangeApprovalCode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised after a successful add, update or delete so the owner can reload its data; it is
		/// null unless the caller assigns it.
		/// </summary>
		public System.EventHandler eOnAddSucc=null;
		/// <summary>
		/// 1 means the form opens on an existing row and Load fills the fields from it; 0 means a
		/// new entry. Load resets it to 0 when the row cannot be read.
		/// </summary>
		int isSelected=0;
		/// <summary>
		/// Row index into oDs.Tables[0] that Load, Update and Delete all read the original key and
		/// flags from.
		/// </summary>
		int iSelectedIndex=0;
		DataSet oDs = new DataSet();
		string sSharedCustomerCode="";
		/// <summary>
		/// Mirrors the first-anticipated checkbox as 1 or 0; -1 until the constructor or the
		/// checkbox sets it.
		/// </summary>
		int iChk=-1;
		private System.ComponentModel.IContainer components = null;
		private Shared.Tools oTools;
		private WSecurity.Tools oSecurity;
		
		private System.Windows.Forms.GroupBox grbApproval;
		private System.Windows.Forms.TextBox txtClientCode;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblResponse;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudPercentage;
		private System.Windows.Forms.CheckBox chkFirstAnticipated;
		private System.Windows.Forms.CheckBox chkRevisionRequired;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnClear;

		public int isSelectedApprovalCode
		{
			get
			{
				return isSelected;
			}
			set
			{
				isSelected=value;
			}
		}
		public int CurrentSelectedIndex
		{
			get
			{
				return iSelectedIndex;
			}
			set
			{
				iSelectedIndex=value;
			}
		}

		/// <summary>
		/// Keeps references to the caller's DataSet and tools rather than copies. The FAC check
		/// reads row 0, because iSelectedIndex still holds its initial 0 here: CurrentSelectedIndex
		/// can only be set after construction.
		/// </summary>
		public frmMangeApprovalCode(string sCustomerCode, ref DataSet oDsAppr, ref Shared.Tools roTools)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				oTools = roTools;
				oDs=oDsAppr;
				sSharedCustomerCode = sCustomerCode;
				if(oDs.Tables.Count>0)
					if(oDs.Tables[0].Rows.Count>0)
						if(System.Convert.ToInt32(oDs.Tables[0].Rows[iSelectedIndex]["FAC"].ToString())==1)
							iChk=1; 
								
				oSecurity = new WSecurity.Tools(ref roTools); 
			}
			catch{}
		}
		
		private void frmMangeApprovalCode_Load(object sender, System.EventArgs e)
		{
			try
			{
				int iAdmin=-1;
				string sErr="";
				bool bFilled=true;
				Shared.WidowsXP.XPVisualize(this);

				// Only existing rows get the admin check and field fill; a new entry keeps every
				// button enabled and goes straight to localisation.
				if(isSelected == 1)
				{
					iAdmin = oSecurity.GetAdminAccess(oTools.LoginName,ref sErr);
					// GetAdminAccess returning -1 or 0 leaves the form read-only by disabling all
					// three edit buttons.
					if(iAdmin==-1 || iAdmin==0)
					{
						btnAdd.Enabled=false;
						btnUpdate.Enabled=false;
						btnDelete.Enabled=false;
					}
										
					// iAdmin is reused to hold FillTextBox's result. On -1, which includes an
					// empty table, the form falls back to new-entry mode with Update and Delete
					// disabled.
					iAdmin = FillTextBox(ref sErr);
					if(iAdmin==-1)
					{
						isSelected=0;
						bFilled=false;
						btnDelete.Enabled=false;
						btnUpdate.Enabled=false;
					}

	
				}
				// Localise runs only when the fill did not fail, so a failed fill leaves the form
				// unlocalised.
				if(bFilled)
				{
					if(isSelected==0)
					{
						btnDelete.Enabled=false;
						btnUpdate.Enabled=false;
					}
					Localise(); 
				}
				/* **************** CWEI Added ****************************** */
				Shared.CWEIManager oWEIManager = null;
				object oObject = null;
				oWEIManager = new Shared.CWEIManager(ref oTools) ;

				oObject = this;
				string sToolTipFilePath  = string.Empty;
				// The result of Initialise is not used; the empty branch does nothing either way.
				if( oWEIManager.Initialise( System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, 
					this.Name, ref oObject,ref sToolTipFilePath ) == 1 )
				{
				}
				/* **************** CWEI Added ****************************** */
			}
			catch
			{
			}
		}
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int iReturn=-1;
			string srErrInsert="";
			int iCount=0;
			// A field counts as blank when CompileSQL of its trimmed text returns an empty string.
			// The checks run in order and the first one that fails shows its message and stops the
			// save.
			if(oTools.CompileSQL(txtCode.Text.Trim())=="")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7700"), 1100395, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
			else if(oTools.CompileSQL(txtDesc.Text.Trim())=="")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7701"), 1100396, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
			else
				if(nudPercentage.Value < 0)
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7702"), 1100397, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
				else
			{
				
				try
				{
					//added for addding first anticipated for importing sector code 
					iReturn = FindIfCustomerExists(sSharedCustomerCode,ref iCount,ref srErrInsert);
					if(iReturn==-1)
					{
						return;
					}
					// When the customer has no rows yet, the new row is forced to be first
					// anticipated. For example, a count of 0 ticks the box, so InsertToDataBase
					// queues the clearing UPDATE followed by an INSERT with FIRST_ANTICIPATED
					// N'1'.
					if(iCount==0)
					{
						if(!chkFirstAnticipated.Checked)
							chkFirstAnticipated.Checked=true;
					}
					
					iReturn=InsertToDataBase(ref srErrInsert);
					if(iReturn==-1)
					{
						MessageBox.Show(srErrInsert,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					if(iReturn>0)
					{
						if(eOnAddSucc!=null)
						{           
							eOnAddSucc(this, new System.EventArgs());
						}
					}                                  
				}
				catch{}
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			int iReturn=-1;
			string srErrUpdate="";
			if(oTools.CompileSQL(txtCode.Text.Trim())=="")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7700"), 1100398, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
			else if(oTools.CompileSQL(txtDesc.Text.Trim())=="")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7701"), 1100399, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
			else if(nudPercentage.Value < 0)
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7702"), 1100400, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtCode.Focus();
			}
			else
			{
				try
				{
					// The code field is the row's key together with the customer code and cannot
					// be renamed here. The comparison is exact and untrimmed, so even added spaces
					// stop the update.
					if(oDs.Tables[0].Rows[iSelectedIndex]["APP_STAT_CODE"].ToString()!=txtCode.Text)
					{
						MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4600"), 1100401, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						txtCode.Focus();
						return;
					}
					
					iReturn=UpdateDataBase(ref srErrUpdate);
					if(iReturn==-1)
					{
						MessageBox.Show(srErrUpdate,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					if(iReturn>0)
					{
						if(eOnAddSucc!=null)
						{           
							eOnAddSucc(this, new System.EventArgs());
						}
						Close();
					}                                  
				}
				catch{}
			}
		}
		/// <summary>
		/// Builds and runs a batch of SQL statements and returns 1 on success or -1 with srErrIns
		/// set on an ExecuteSQL failure. sAppDate from GetDate becomes LAST_EDITED_ON.
		/// </summary>
		private int InsertToDataBase(ref string srErrIns)
		{
			System.Int32 iReturn=-1;
			string[] sSQL;
			string[] sArrOP = null;
			string sErr="";
			string sDate="";
			string sAppDate="";
			int iDateFlag=0;
			int iChkFirst=0;
			int iChkReq=0;
			string sSql="";
			System.Collections.ArrayList alSQL = new System.Collections.ArrayList(0);
			
			try
			{
				// Getting Server Date
				iDateFlag=oTools.GetDate(ref sAppDate, ref sDate);
			}
			catch(Exception e)
			{				
				srErrIns = sErr;
				iReturn=iDateFlag;
				// Error logging
				try
				{
					oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Masters");
				}
				catch{}
				return iReturn;			
			}
			try
			{
				//checking if first anticipated alfone is checked and unchecking first anticipated
				if(chkFirstAnticipated.Checked)
				{
					iChkFirst=1;
					sSql="UPDATE CUSTOMER_APPR_MAP SET FIRST_ANTICIPATED="+0+" WHERE CUSTOMER_CODE=N'"+oTools.CompileSQL(sSharedCustomerCode)+"'";
					alSQL.Capacity+=1;
					alSQL.Add(sSql);
				}
				if(chkRevisionRequired.Checked)
				{
					iChkReq=1;
				}

				//insert statement

				sSql = "INSERT INTO CUSTOMER_APPR_MAP(CUSTOMER_CODE, "+
						"APP_STAT_CODE, "+
						"DESCRIPTION,"+
						"CLIENT_CODE, "+
						"RESPONSE_VALUE, "+
						"FIRST_ANTICIPATED,"+
						"REVISION_REQUIRED,"+
						"LAST_EDITED_BY,"+
						"LAST_EDITED_ON)"+
						"VALUES(N'"+
						oTools.CompileSQL(sSharedCustomerCode)+"',N'" +
						oTools.CompileSQL(txtCode.Text)+"',N'"+
						oTools.CompileSQL(txtDesc.Text)+"',N'"+
						oTools.CompileSQL(txtClientCode.Text)+"'," +
						nudPercentage.Value.ToString()+",N'"+
						iChkFirst.ToString()+"',N'"+
						iChkReq.ToString()+"',N'"+
						oTools.CompileSQL(oTools.LoginName)+"',N'"+
						sAppDate+"')";
				alSQL.Capacity+=1;
				alSQL.Add(sSql);
				
				// Copies the ArrayList into the string array that ExecuteSQL takes. sArrOP is
				// sized to match and passed by reference.
				sSQL=new string[alSQL.Count];
				sArrOP=new string[alSQL.Count];
				for (int i=0; i<alSQL.Count; i++)
				{
					sSQL[i]=alSQL[i].ToString();
				}
			
			
				if(sSQL.Length==0)
					return iReturn;
			
			
				// Executing statements
				iDateFlag = oTools.ExecuteSQL(oTools.Native, sSQL, ref sArrOP, ref sErr);

				if(iDateFlag==-1)
				{
					srErrIns = sErr;
					iReturn=iDateFlag;
					return iReturn;
				}
          	
			}
			catch(Exception eUpdate)
			{
				iReturn=-1;
				// Error logging
				try
				{
					oTools.ErrorLog(eUpdate.ToString(), eUpdate.Message, "", this.Name, "Masters");
				}
				catch{}
				return iReturn;
			}
			iReturn=1;
			return iReturn;
		}

		/// <summary>
		/// Copies the selected row into the controls and returns 1, or -1 with sErrSel set when the
		/// table is empty or any step throws. A RESPONSE_VALUE that is not an integer, or one
		/// outside the spinner's range, ends up on that -1 path. The checkboxes are only ever set,
		/// never cleared, so it relies on a freshly built form.
		/// </summary>
		private int FillTextBox(ref string sErrSel)
		{
			int iReturn=-1;
			try
			{
				if(oDs.Tables[0].Rows.Count<1)
					return iReturn;
				
				txtCode.Text = oDs.Tables[0].Rows[iSelectedIndex]["APP_STAT_CODE"].ToString();
				txtDesc.Text = oDs.Tables[0].Rows[iSelectedIndex]["DESCRIPTION"].ToString();
				txtClientCode.Text = oDs.Tables[0].Rows[iSelectedIndex]["CAC"].ToString();
				nudPercentage.Value = System.Convert.ToInt32(oDs.Tables[0].Rows[iSelectedIndex]["RESPONSE_VALUE"].ToString());
				if(System.Convert.ToInt32(oDs.Tables[0].Rows[iSelectedIndex]["FAC"].ToString())==1)
					chkFirstAnticipated.Checked=true;
				if(System.Convert.ToInt32(oDs.Tables[0].Rows[iSelectedIndex]["REQ"].ToString())==1)
					chkRevisionRequired.Checked=true;

			}
			catch(Exception e)
			{
				sErrSel = e.Message.ToString();
				iReturn = -1;
				try
				{
					oTools.ErrorLog(e.ToString(), e.Message, "FillTextBox", this.Name, "Masters");
				}
				catch{}
				return iReturn;
			}
			iReturn=1;
			return iReturn;
		}

		/// <summary>
		/// Works like InsertToDataBase but ends with an UPDATE whose WHERE clause keys on the
		/// customer and the APP_STAT_CODE stored in oDs, not on the text box. An ExecuteSQL failure
		/// returns -1 with srErrUpdate set.
		/// </summary>
		private int UpdateDataBase(ref string srErrUpdate)
		{
			System.Int32 iReturn=-1;
			string[] sSQL=new string[1];
			string[] sArrOP=new string[1];
			string sErr="";
			object[] oTrans = new object[1];
			string sDate="";
			string sAppDate="";
			int iDateFlag=0;
			string sSql="";
			int iChkFirst=0;
			int iChkReq=0;
			System.Collections.ArrayList alSQL = new System.Collections.ArrayList(0);
			try
			{
				// Getting Server Date
				iDateFlag=oTools.GetDate(ref sAppDate, ref sDate);
			}
			catch(Exception e)
			{				
				srErrUpdate = sErr;
				iReturn=iDateFlag;
				// Error logging
				try
				{
					oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Masters");
				}
				catch{}
				return iReturn;			
			}
			try
			{
				//checking if first anticipated alfone is checked and unchecking first anticipated
				if(chkFirstAnticipated.Checked)
				{
					iChkFirst=1;
					sSql="UPDATE CUSTOMER_APPR_MAP SET FIRST_ANTICIPATED="+0+" WHERE CUSTOMER_CODE=N'"+oTools.CompileSQL(sSharedCustomerCode)+"'";
					alSQL.Capacity+=1;
					alSQL.Add(sSql);
				}
				if(chkRevisionRequired.Checked)
				{
					iChkReq=1;
				}

			    //update statement
				sSql = "UPDATE CUSTOMER_APPR_MAP SET "+
						"DESCRIPTION=N'"+
						oTools.CompileSQL(txtDesc.Text)+"'," +
						"CLIENT_CODE=N'"+
						oTools.CompileSQL(txtClientCode.Text)+"',"+
						"RESPONSE_VALUE=N'"+
						nudPercentage.Value.ToString()+"'," +
						"FIRST_ANTICIPATED=N'"+
						iChkFirst.ToString()+"', "+
						"REVISION_REQUIRED=N'"+
						iChkReq.ToString()+"', "+
						"LAST_EDITED_BY=N'"+
						oTools.CompileSQL(oTools.LoginName)+"'," +
						"LAST_EDITED_ON=N'"+
						sAppDate+"'"+ 
						" WHERE CUSTOMER_CODE=N'" +
						oTools.CompileSQL(sSharedCustomerCode)+ "'" +
						" AND APP_STAT_CODE=N'"+
						oTools.CompileSQL(oDs.Tables[0].Rows[iSelectedIndex]["APP_STAT_CODE"].ToString()) + "'";

				alSQL.Capacity+=1;
				alSQL.Add(sSql);
				
				sSQL=new string[alSQL.Count];
				sArrOP=new string[alSQL.Count];
				for (int i=0; i<alSQL.Count; i++)
				{
					sSQL[i]=alSQL[i].ToString();
				}
			
			
				if(sSQL.Length==0)
					return iReturn;

				// Executing statements
				iDateFlag = oTools.ExecuteSQL(oTools.Native, sSQL, ref sArrOP, ref sErr);

				if(iDateFlag==-1)
				{
					srErrUpdate = sErr;
					return iReturn;
				}
          	
			}
			catch(Exception e)
			{
				srErrUpdate = e.Message;
				iReturn=-1;
				// Error logging
				try
				{
					oTools.ErrorLog(e.ToString(), e.Message, "UpdateDataBase", this.Name, "Masters");
				}
				catch{}
				return iReturn;

			}
			iReturn=1;
			return iReturn;
		}

		/// <summary>
		/// Deletes the single row keyed by customer code and the stored APP_STAT_CODE. It returns 1
		/// on success and -1 on failure, with srEDelete set only when ExecuteSQL reports -1.
		/// </summary>
		private int DeleteFromDataBase(ref string srEDelete)
		{
			System.Int32 iReturn=-1;
			string[] sSQL=new string[1];
			string[] sArrOP=new string[1];
			string sErr="";
			int iVal=0;
			try
			{
				sArrOP[0]="";
				sSQL[0]="DELETE FROM CUSTOMER_APPR_MAP WHERE "+
					"CUSTOMER_CODE=N'"+oTools.CompileSQL(sSharedCustomerCode)+ "'" +
					" AND APP_STAT_CODE=N'"+
					oTools.CompileSQL(oDs.Tables[0].Rows[iSelectedIndex]["APP_STAT_CODE"].ToString()) + "'";
				
				// Executing statements
				iVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sArrOP, ref sErr);

				if(iVal==-1)
				{
					srEDelete = sErr;
					iReturn=iVal;
					return iReturn;
				}
          	
			}
			catch(Exception e)
			{
				iReturn=-1;
				try
				{
					oTools.ErrorLog(e.ToString(), e.Message, "", this.Name, "Masters");
				}
				catch{}
				return iReturn; 
			}
			
			iReturn=1;
          	return iReturn;
		}

		/// <summary>
		/// Counts the customer's rows into iCount, which is left unchanged unless GetData returns
		/// 1. The value is quoted without an N prefix, unlike the other statements.
		/// </summary>
		private int FindIfCustomerExists(string sCustomerCode,ref int iCount,ref string sErr)
		{
			string[] sSQL = new string[2];
			int iReturn=-1;
			DataSet oDsCookingContract = new DataSet();
			sSQL[0]="*,SELECT "+
				" COUNT(*) AS ICOUNT "+
				" FROM "+
				" CUSTOMER_APPR_MAP "+ 
				" WHERE CUSTOMER_CODE = '"+oTools.CompileSQL(sCustomerCode)+"'";
			try
			{
				iReturn=oTools.GetData(oTools.Native,sSQL,ref oDsCookingContract,ref sErr);
				if(iReturn==-1)
					return iReturn;
				if(iReturn==1)
				{
					iCount=System.Convert.ToInt32(oDsCookingContract.Tables[0].Rows[0]["ICOUNT"].ToString());
				}

			}
			catch
			{
				iReturn=-1;
			}
			iReturn=1;
			return iReturn;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			int iReturn=-1;
			string srErrDelete="";
			const int M_CONFIRM_MSG = 1100402;
			try
			{
				if(MessageBox.Show(this, oTools.GetMessage("Are you sure you want to " +
					"delete approval code details ?",M_CONFIRM_MSG,true),
					oTools.ApplicationName, MessageBoxButtons.YesNo,
					MessageBoxIcon.Asterisk, 
					MessageBoxDefaultButton.Button2)==DialogResult.Yes)
				{
					// The check reads the FAC value held in oDs, not the database, and blocks
					// removal of the row carrying the first-anticipated flag. It runs after the
					// Yes/No prompt, whose default button is No.
					if(System.Convert.ToInt32(oDs.Tables[0].Rows[iSelectedIndex]["FAC"].ToString())==1)
					{
						MessageBox.Show(oTools.GetMessage(" You cannot delete,must provide first anticiapted...", 1100403, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					iReturn=DeleteFromDataBase(ref srErrDelete);
					if(iReturn==-1)
					{
						MessageBox.Show(srErrDelete,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					if(iReturn>0)
					{
						if(eOnAddSucc!=null)
						{           
							eOnAddSucc(this, new System.EventArgs());
						}
						Close();
					}                                  
				}
			
			}
			catch{}			
		}

		/// <summary>
		/// Resets the fields for a new entry and disables Update and Delete. isSelected and
		/// iSelectedIndex are left unchanged, and Add stays available.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			txtCode.Text="";
			txtClientCode.Text="";
			txtDesc.Text="";
			nudPercentage.Value=0;
			chkFirstAnticipated.Checked=false;
			chkRevisionRequired.Checked=false;
			btnDelete.Enabled=false;
			btnUpdate.Enabled=false;
		}

		private void nudPercentage_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateNumericUpDownControl(ref nudPercentage);
		}

		private void chkFirstAnticipated_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!chkFirstAnticipated.Checked)
				iChk=0;
			if(chkFirstAnticipated.Checked)
				iChk=1;
		}
	
		/// <summary>
		/// Rounds the spinner to a whole number and then moves it one step away and back.
		/// NumericUpDown ignores assigning the value it already holds, so the round trip makes it
		/// take and redisplay the value. The direction keeps each step inside the bounds: at
		/// Maximum it goes down first, elsewhere up first. For example, 7.6 rounds to 8, goes to 9
		/// and back to 8. Decimal rounding sends halves to even, so 2.5 becomes 2.
		/// </summary>
		private void ValidateNumericUpDownControl(ref NumericUpDown roNumericUpDown)
		{
			try
			{
				roNumericUpDown.Value = Math.Round(roNumericUpDown.Value);
				if (roNumericUpDown.Value == roNumericUpDown.Maximum)
				{
					roNumericUpDown.Value = roNumericUpDown.Value - 1;
					roNumericUpDown.Value = roNumericUpDown.Value + 1;
				}
				else if (roNumericUpDown.Value == roNumericUpDown.Minimum)
				{
					roNumericUpDown.Value = roNumericUpDown.Value + 1;
					roNumericUpDown.Value = roNumericUpDown.Value - 1;
				}
				else
				{
					roNumericUpDown.Value = roNumericUpDown.Value + 1;
					roNumericUpDown.Value = roNumericUpDown.Value - 1;
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Hands the form to CGuiApi.CustomiseUI with this assembly's name. Its result and output
		/// string are not used, and any exception is swallowed.
		/// </summary>
		private void Localise()
		{
			//........Added for Localization of C#.net files
			Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
			Form oForm = null;
			string sOutputString=string.Empty;
            try
            {
                oForm = this;
                if (!(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sOutputString) == 1))
                {
                }
            }
            catch
            {
            }
            //........Till Here

        }
		#region Windows Form Designer generated code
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

		/// <summary>
		/// Besides building the layout from resources, it wires the Load, Validating,
		/// CheckedChanged and button Click handlers that drive the rest of the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMangeApprovalCode));
			this.grbApproval = new System.Windows.Forms.GroupBox();
			this.nudPercentage = new System.Windows.Forms.NumericUpDown();
			this.txtClientCode = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.chkRevisionRequired = new System.Windows.Forms.CheckBox();
			this.chkFirstAnticipated = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblResponse = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.grbApproval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).BeginInit();
			this.SuspendLayout();
			// 
			// grbApproval
			// 
			this.grbApproval.Controls.Add(this.nudPercentage);
			this.grbApproval.Controls.Add(this.txtClientCode);
			this.grbApproval.Controls.Add(this.txtCode);
			this.grbApproval.Controls.Add(this.txtDesc);
			this.grbApproval.Controls.Add(this.chkRevisionRequired);
			this.grbApproval.Controls.Add(this.chkFirstAnticipated);
			this.grbApproval.Controls.Add(this.label1);
			this.grbApproval.Controls.Add(this.lblCode);
			this.grbApproval.Controls.Add(this.lblResponse);
			this.grbApproval.Controls.Add(this.lblDesc);
			resources.ApplyResources(this.grbApproval, "grbApproval");
			this.grbApproval.Name = "grbApproval";
			this.grbApproval.TabStop = false;
			// 
			// nudPercentage
			// 
			resources.ApplyResources(this.nudPercentage, "nudPercentage");
			this.nudPercentage.Name = "nudPercentage";
			this.nudPercentage.Validating += new System.ComponentModel.CancelEventHandler(this.nudPercentage_Validating);
			// 
			// txtClientCode
			// 
			resources.ApplyResources(this.txtClientCode, "txtClientCode");
			this.txtClientCode.Name = "txtClientCode";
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
			// chkRevisionRequired
			// 
			resources.ApplyResources(this.chkRevisionRequired, "chkRevisionRequired");
			this.chkRevisionRequired.Name = "chkRevisionRequired";
			// 
			// chkFirstAnticipated
			// 
			resources.ApplyResources(this.chkFirstAnticipated, "chkFirstAnticipated");
			this.chkFirstAnticipated.Name = "chkFirstAnticipated";
			this.chkFirstAnticipated.CheckedChanged += new System.EventHandler(this.chkFirstAnticipated_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lblCode
			// 
			resources.ApplyResources(this.lblCode, "lblCode");
			this.lblCode.Name = "lblCode";
			// 
			// lblResponse
			// 
			resources.ApplyResources(this.lblResponse, "lblResponse");
			this.lblResponse.Name = "lblResponse";
			// 
			// lblDesc
			// 
			resources.ApplyResources(this.lblDesc, "lblDesc");
			this.lblDesc.Name = "lblDesc";
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnUpdate
			// 
			resources.ApplyResources(this.btnUpdate, "btnUpdate");
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// frmMangeApprovalCode
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.grbApproval);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMangeApprovalCode";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmMangeApprovalCode_Load);
			this.grbApproval.ResumeLayout(false);
			this.grbApproval.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
