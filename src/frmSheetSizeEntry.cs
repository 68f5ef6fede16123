/*
 * Add-or-edit dialog for one sheet-size record in DOC_SIZE_MSTR. The caller passes a shared Tools
 * object, a DataRow and the action "ADD" or "EDIT". Load copies the row's description into the
 * text box. OK runs Add or UpDate, which write to the database and then copy the saved values back
 * into that same DataRow. bSuccess tells the caller whether the write succeeded. Both buttons hide
 * the form rather than close it, so the caller can still read bSuccess after ShowDialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Shared;

namespace Masters
{
	public class frmSheetSizeEntry : System.Windows.Forms.Form
	{
		#region Class Data Members

		/// <summary>
		/// Shared helper used for messages, SQL execution, dates and error logging. Only the
		/// three-argument constructor sets it; with the parameterless constructor it stays null.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// The caller's row. Add writes SHT_SIZE and SHT_DESC into it and UpDate writes SHT_DESC,
		/// so the caller sees the saved values in the same object.
		/// </summary>
		private DataRow oDrSSE;
		/// <summary>
		/// Expected to be "ADD" or "EDIT"; for any other value the OK button does nothing.
		/// </summary>
		private string sAction;
		/// <summary>
		/// True only after Add or UpDate returned exactly 1; the caller checks it once the dialog
		/// has returned.
		/// </summary>
		public bool bSuccess;

		private TableLayoutPanel tableLayoutPanel1;
		private GroupBox gbxDetails;
		private TextBox txtDesc;
		private Label lblAppreqDescr;
		private TableLayoutPanel tableLayoutPanel2;
		private Button btnCancel;
		private Button btnOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructors and Destructors

		public frmSheetSizeEntry()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The tools object and row are stored as references, so changes made here are visible to
		/// the caller.
		/// </summary>
		public frmSheetSizeEntry(ref Shared.Tools roTools,
								  ref DataRow roDrSSE, string csAction)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			oTools = roTools;
			oDrSSE = roDrSSE;
			sAction = csAction;
		}

		#endregion

		#region User Defined Events

		/// <summary>
		/// Setting DialogResult ends the modal ShowDialog loop; Hide keeps the object alive so the
		/// caller can still read bSuccess, which is false here.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
        {
                bSuccess = false;
                ClearTextBoxes();
                this.DialogResult = DialogResult.Cancel;
                this.Hide();
            }
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Reset first so that a failed retry never leaves an earlier true value behind.
			bSuccess = false;
			if(sAction == "ADD")
			{
				try
				{
					int iAdded = -1;
					iAdded = Add();
					// Any result other than 1 keeps the dialog open so the user can correct the
					// input. Add has already shown its own message, or has only logged the error
					// if the ID lookup failed.
					if (iAdded == 1)
					{
						bSuccess = true;
					}
					else
					{
						return;
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show(oTools.GetMessage(ex.Message,1100044,true),
						oTools.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);


					// A failure while logging is swallowed so that it cannot hide the original
					// error, which has already been shown.
					try
					{
						oTools.ErrorLog(ex.ToString(),ex.Message,"btnOK_Click",this.Name,"Masters");
						
					}
					catch{}
					return;
				}
				ClearTextBoxes();
				this.DialogResult = DialogResult.OK;
				this.Hide();
			}
			else if(sAction == "EDIT")
			{
				int iUpDated = -1;
				// The update runs only when the row's stored description, not the text box, is
				// non-empty. Otherwise the dialog closes with OK while bSuccess stays false.
				if(oDrSSE["SHT_DESC"].ToString().Trim() != "")
				{
					try
					{
						iUpDated = UpDate();
						if (iUpDated == 1)
						{
							bSuccess = true;
						}
						else
						{
							bSuccess = false;
							return;
						}
					}
					catch(Exception ex)
					{
						// Unlike the ADD branch there is no return here, so after an exception the
						// dialog still closes with OK and bSuccess false.
						MessageBox.Show(oTools.GetMessage(ex.Message,1100045,true),
							oTools.ApplicationName,
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);


						try
						{
							oTools.ErrorLog(ex.ToString(),ex.Message,"btnOK_Click",this.Name,"Masters");
							
						}
						catch{}
					}
				}
				ClearTextBoxes();
				this.DialogResult = DialogResult.OK;
				this.Hide();
			}
		}

		#endregion

		/// <summary>
		/// Fills the text box from the row, or clears it when there is no row, then localises the
		/// form and initialises CWEIManager with the module and form names. The Initialise result
		/// is not acted on, and every exception is swallowed so the form still opens.
		/// </summary>
		private void frmSheetSizeEntry_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(oDrSSE != null)
				{
					txtDesc.Text = oDrSSE["SHT_DESC"].ToString();
				}
				else
				{
					ClearTextBoxes();
				}
				Localise();
                        
                        Shared.CWEIManager fw_obj = null;
                        object ofrmCopy_Instance = null;
                        fw_obj = new Shared.CWEIManager(ref oTools);
                        ofrmCopy_Instance = this;
                        string sMessage = string.Empty;
                        if (fw_obj.Initialise(
                            Assembly.GetExecutingAssembly().ManifestModule.Name,
                            this.Name, ref ofrmCopy_Instance, ref sMessage) == 1)
                        {
                            //success
                        }
                        else
                        {
                            //show message that init failed
                        }
			}
			catch
			{}
		}

		private void ClearTextBoxes()
		{
			txtDesc.Text = "";
		}

		/// <summary>
		/// Returns -1 if the description is empty, if GetDate fails or if an exception is thrown;
		/// otherwise it returns the ExecuteSQL count. The row's SHT_DESC changes only after exactly
		/// one row was updated. Every path ends at dbErr, which restores the cursor and clears the
		/// status message.
		/// </summary>
		private int UpDate()
		{
			
			int iRowsUpdated = -1;
			int HasCategory = -1;
			string[] sSql = new string[1];
			string[] sTable = new string[1];
			string sErrMsg="";
			string sTime = "";
			string sLine = "";
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			oTools.Msg(oTools.GetMessage("Updating",1100033,false));

			// An empty result from CompileSQL on the trimmed text means there is nothing to save.
			// The box is cleared and focused, and -1 is returned.
			if(oTools.CompileSQL(txtDesc.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2477"),1100388,false),
					oTools.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);

				txtDesc.Text = "";
				txtDesc.Focus();
			}
			else
			{
				//Get the current date
				HasCategory = oTools.GetDate(ref sTime, ref sErrMsg);

				// GetDate supplies sTime, the value stored in LAST_EDITED_ON; on failure its error
				// text is shown and -1 is returned.
				if(HasCategory != 1)
				{
					MessageBox.Show(sErrMsg,
						oTools.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
				else
				{
					//Update the sheet description
					try
					{
						sLine = oTools.LoginName.ToString();
						// Text values go through CompileSQL before being concatenated. The key is
						// parsed as an int, so " 7 " gives WHERE SHT_SIZE=7; a non-numeric key
						// throws and goes to the catch.
						sSql[0] = "UPDATE DOC_SIZE_MSTR SET SHT_DESC =N'" + oTools.CompileSQL(txtDesc.Text) + "',"
							+ "LAST_EDITED_BY=N'" + oTools.CompileSQL(oTools.LoginName) + " ',"
							+ "LAST_EDITED_ON =N'" + sTime +  "' "
							+ "WHERE SHT_SIZE=" + System.Convert.ToInt32(oDrSSE["SHT_SIZE"].ToString().Trim()).ToString() + "" ;

						// This statement runs with oTools.ApplicationName as the first argument,
						// while Add and the list's Delete pass oTools.Native.
						iRowsUpdated = oTools.ExecuteSQL(oTools.ApplicationName,sSql,ref sTable,ref sErrMsg);

						if(iRowsUpdated != 1)
						{
							MessageBox.Show(sErrMsg,
								oTools.ApplicationName,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							goto dbErr;
						}
					}
                    catch (Exception etrr)
					{
						sErrMsg = etrr.Message;
						try
						{
						oTools.ErrorLog(etrr.ToString(),etrr.Message,"UpDate",this.Name,"Masters");
						}
						catch{}
						goto dbErr;
					}
					try
					{
						// Runs only after the database write succeeded. A failure here is only
						// logged, and the method still returns 1.
						oDrSSE["SHT_DESC"] = txtDesc.Text.ToString().Trim();
					}
					catch(Exception etrr)
					{
						sErrMsg = etrr.Message;
						try
						{
							oTools.ErrorLog(etrr.ToString(),etrr.Message,"UpDate",this.Name,"Masters");
						}
						catch{}
					}
				}
		
			}
			dbErr:
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iRowsUpdated;
		}

		/// <summary>
		/// Gets a new key from GetNextID, inserts the record, then copies the key and description
		/// into the caller's row. Returns -1 on an empty description, a GetDate failure, a failed
		/// ID lookup or an exception; otherwise it returns the insert's row count.
		/// </summary>
		private int Add()
		{
			int iRowsAdded = -1;
			int iHasEditPriviledge = -1;
			string[] sSql = new string[1];
			string[] sTable = new string[1];
			string sErrMsg = "";
			string sTime = "";
			string userName = "";
			string sLine = "";
			string sErrTime = "";

			int iMaxValue = 0;
			int iDocNo = -1;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			oTools.Msg(oTools.GetMessage("Adding", 1100029, false));

			if (oTools.CompileSQL(txtDesc.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7701"), 1100385, false),
					oTools.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);

				txtDesc.Text = "";
				txtDesc.Focus();
			}
			else
			{
				//Get the current date

				iHasEditPriviledge = oTools.GetDate(ref sTime, ref sErrMsg);

				if (iHasEditPriviledge != 1)
				{
					MessageBox.Show(sErrMsg,
						oTools.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				}
				else
				{
					try
					{
						//GET THE CURRENT DATE AND TIME FOR THE ERROR LOG
						oTools.GetDate(ref sTime, ref sErrTime);
						// GetNextID fills iMaxValue with the new SHT_SIZE. A -1 result is turned
						// into an exception, so the catch logs it and returns -1 without showing
						// the user a message.
						int iResult = oTools.GetNextID("NEXT_ID", "MASTER_MST", ref iMaxValue, "MASTER_ID", "42", ref sErrMsg);

						if (iResult == -1) throw new Exception(sErrMsg);
					}
					catch (Exception etrr)
					{
						try
						{
							oTools.ErrorLog(etrr.ToString(), etrr.Message, "", this.Name, "Masters");
						}
						catch
						{ }
						goto dbErr;
					}
					//Add the new sheet size to the Sizes Mster Table
					try
					{
						sLine = oTools.LoginName.ToString();
						sSql[0] = "INSERT INTO DOC_SIZE_MSTR(SHT_SIZE, SHT_DESC,"
						+ " LAST_EDITED_BY, LAST_EDITED_ON)"
						+ " VALUES("
						+ iMaxValue.ToString() + " , N'"
						+ oTools.CompileSQL(txtDesc.Text)
						+ "',N'" + oTools.CompileSQL(oTools.LoginName) + "',N'" + sTime + "'" + ")";

						// Exactly one inserted row counts as success.
						iRowsAdded = oTools.ExecuteSQL(oTools.Native, sSql, ref sTable, ref sErrMsg);

						if (iRowsAdded != 1)
						{
							MessageBox.Show(sErrMsg,
								oTools.ApplicationName,
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
							goto dbErr;
						}
					}
					catch (Exception etrr)
					{
						sErrMsg = etrr.Message;
						try
						{
							oTools.ErrorLog(etrr.ToString(), etrr.Message, "Add", this.Name, "Masters");
						}
						catch { }
						goto dbErr;
					}
					try
					{
						// The row gets the generated key only after the insert succeeded, so the
						// list can add it with the key it was stored under.
						oDrSSE["SHT_SIZE"] = iMaxValue;
						oDrSSE["SHT_DESC"] = txtDesc.Text;
					}
					catch (Exception etrr)
					{
						sErrMsg = etrr.Message;
						try
						{
							oTools.ErrorLog(etrr.ToString(), etrr.Message, "Add", this.Name, "Masters");
						}
						catch { }
					}
				}

			}
		dbErr:
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iRowsAdded;
		}

		/// <summary>
		/// Puts the cursor in the description box every time the window is activated.
		/// </summary>
		private void frmSheetSizeEntry_Activated(object sender, System.EventArgs e)
		{
			txtDesc.Focus();
		}

		
		/// <summary>
		/// Reads MAX of the column from the table, treating NULL as 0, and sets iMaxValue to that
		/// plus one (a maximum of 12 gives 13) and returns 1. On failure it returns -1 and adds one
		/// to the incoming iMaxValue instead.
		/// </summary>
		private int GetMaxID(string sColumnName, string sTableName,
			string srErrMaxID, ref int iMaxValue)
		{
			string[] sQry = new string[1];
			string[] sTable = new string[1];
			string sErrMsg = "";
			int Result = -1;
			int iDrCount = -1;
			System.Data.DataSet oDsMaxID = null;

			try
			{
				sQry[0]="*,SELECT ISNULL(MAX(" + sColumnName + "),0) FROM " + sTableName;
                
				iDrCount = oTools.GetData(oTools.Native, sQry, ref oDsMaxID, ref sErrMsg);
        
				if(iDrCount == -1)
				{
					srErrMaxID = sErrMsg;
					Result = iDrCount;
					iMaxValue = iMaxValue + 1;
					
					goto MaxIDErr;
				}

				iMaxValue = int.Parse(oDsMaxID.Tables[0].Rows[0].ItemArray[0].ToString()) + 1;
			}
			catch (Exception e)
			{
				srErrMaxID = sErrMsg;
				Result = iDrCount;
				iMaxValue = iMaxValue + 1;
				
				try
				{
					oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");

				}
				catch{}
				goto MaxIDErr;
			}
			Result = 1;

			MaxIDErr:
			return Result;
		}


		/// <summary>
		/// Applies UI customisation for this assembly through CGuiApi. A non-1 result or an
		/// exception leaves the form as designed.
		/// </summary>
		private void Localise()
		{
			//WS Localisation (GUIApi)
			CGuiApi oGuiApi = new CGuiApi();
			System.Windows.Forms.Form F = null;
			string sErrDesc = string.Empty;

			try
			{
				F = this;
				if (oGuiApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref F, ref sErrDesc) != 1) return;
			}
			catch { }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSheetSizeEntry));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblAppreqDescr = new System.Windows.Forms.Label();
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
            this.gbxDetails.Controls.Add(this.txtDesc);
            this.gbxDetails.Controls.Add(this.lblAppreqDescr);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // txtDesc
            // 
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Name = "txtDesc";
            // 
            // lblAppreqDescr
            // 
            resources.ApplyResources(this.lblAppreqDescr, "lblAppreqDescr");
            this.lblAppreqDescr.Name = "lblAppreqDescr";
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
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // frmSheetSizeEntry
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSheetSizeEntry";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmSheetSizeEntry_Activated);
            this.Load += new System.EventHandler(this.frmSheetSizeEntry_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
