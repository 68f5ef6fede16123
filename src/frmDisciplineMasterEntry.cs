/*
 * A dialog that adds or edits one discipline row in a DataSet shared with the caller, and sends
 * the change to a remote master-data service. The constructor stores the caller's DataSet, tools
 * object, operation kind, code and origin id. Load fills the text boxes from the matching row and
 * applies UI customisation. OK dispatches to InsertData or UpdateData, which validate input, post
 * to "Master/ManageMaster" (retrying once after a relogin), and on success update table 0 and
 * accept changes. The form closes only when the chosen method returns 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Shared;
using static NumberGenerator.NumberGen;

namespace Masters
{
	public class frmDisciplineMasterEntry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox gbxDetails;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.Label lblDescr;
		private System.Windows.Forms.CheckBox chkDepartment;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Replaced in the constructor by the caller's DataSet, so rows added or edited here are
		/// visible to the caller. Table 0 is read through its DISPLN_CODE, DISPLN_NAME and
		/// ORIGIN_ID columns.
		/// </summary>
		public DataSet oDs = new DataSet();
		/// <summary>
		/// Set by InsertData to the untrimmed code text before the post is made, whether or not the
		/// post succeeds.
		/// </summary>
		public string iPointID = null;

		private Tools oTools;
		private DBOperation dbOper;

		/// <summary>
		/// A blank or whitespace value means Load leaves the text boxes empty.
		/// </summary>
		private string sDiscipline = "";
		/// <summary>
		/// Sent as ORIGIN_ID by UpdateData to identify the record being changed.
		/// </summary>
		private int iDisciplineId = -1;

		/// <summary>
		/// When true, Load disables the code box, so the code cannot be edited.
		/// </summary>
		private bool bChk;
		#region MyDelegate
		/// <summary>
		/// Shared signature of InsertData and UpdateData. Both return 1 on success and -1
		/// otherwise, and may leave a message in sErr.
		/// </summary>
		public delegate int MyDelegate(ref string sErr);
		#endregion

		#region Disposal
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// The fields are assigned before InitializeComponent, and the Load handler reads them
		/// later.
		/// </summary>
		public frmDisciplineMasterEntry(ref Shared.Tools roTools, int iOriginId, string srDisplineCode, ref DataSet roDs, DBOperation rdbOper, bool brChk)
		{
			sDiscipline     = srDisplineCode;
			oDs             = roDs;
			dbOper          = rdbOper;
			oTools          = roTools;
			bChk            = brChk;
			iDisciplineId   = iOriginId;

			InitializeComponent();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// For any dbOper other than Add or Update, iReturn stays -1, so nothing is saved and the
		/// form stays open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iReturn = -1;

			try
			{

				switch (dbOper)
				{
					case DBOperation.Add:
						MyDelegate InsertDataDelegate = new MyDelegate(InsertData);
						iReturn = InsertDataDelegate(ref sErr);
						// A failure becomes an exception carrying sErr. That text is often empty,
						// because the validations in InsertData and UpdateData show their own
						// messages and leave sErr untouched.
						if (iReturn < 0)
							throw new Exception(sErr);
						break;
					case DBOperation.Update:
						MyDelegate UpdateDataDelegate = new MyDelegate(UpdateData);
						iReturn = UpdateDataDelegate(ref sErr);
						if (iReturn < 0)
							throw new Exception(sErr);
						break;
				}

				if (iReturn == 1)
					this.Close();
			}
			catch (Exception err)
			{
				// An empty message skips the box, so the user is not shown a blank dialog; the
				// error is still logged.
				if (err.Message.ToString() != "")
				{
					MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "btnOK_Click", this.Name, "Masters");
				}
				catch
				{ }
			}
		}

		private void frmDisciplineMasterEntry_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (bChk)
				{
					this.txtCode.Enabled = false;
				}

				// Makes DISPLN_CODE the table's primary key so that Rows.Find can look up the
				// code. If no row matches, Find returns null, the column read throws, and the
				// catch below reports the error.
				if (sDiscipline.Trim() != string.Empty)
				{
					DataRow dr;
					DataColumn[] pk = new DataColumn[1];
					pk[0] = this.oDs.Tables[0].Columns["DISPLN_CODE"];
					this.oDs.Tables[0].PrimaryKey = pk;
					dr = this.oDs.Tables[0].Rows.Find(sDiscipline);
					this.txtCode.Text = dr["DISPLN_CODE"].ToString();
					this.txtName.Text = dr["DISPLN_NAME"].ToString();
				}

				Localise();

				CWEIManager api = null;
				object objForm = null;
				string sErr = string.Empty;
				api = new CWEIManager(ref oTools);
				objForm = (object)this;
				// The result and sErr are not used; the call only lets the manager initialise
				// against this form.
				if (api.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objForm, ref sErr) == 1)
				{ }
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "frmDisciplineMasterEntry_Load", this.Name, "Masters");
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// Applies UI customisation for this assembly. Any failure or non-1 result is ignored and
		/// the form keeps its designer texts.
		/// </summary>
		private void Localise()
		{
			CGuiApi objApi = new CGuiApi();
			Form oForm = null;
			string sErr = string.Empty;

			try
			{
				oForm = (Form)this;
				if (objApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) != 1)
					return;
			}
			catch
			{ }
		}

		#region InsertData
		/// <summary>
		/// Validates the code and name, gets the date from oTools, posts an add request and, on
		/// success, appends the new row to table 0. Each early exit jumps to EXIT_FUNC with -1.
		/// </summary>
		private int InsertData(ref string sErr)
		{
			int iReturnValue = -1;
			int iRtn         = -1;
			string pv_sDteTme = "", sLoginName = "";
			int iDispCat;

			string[] aValues = new string[1];
			string[] aMulticlnSepParam = new string[1];
			DataRow dr;
			Nucleus_GateWay.cWebAPI apiCall = new Nucleus_GateWay.cWebAPI(ref oTools);

			// An empty result from CompileSQL for the trimmed code is rejected before any request
			// is made.
			if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_919"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtCode.Focus();
				goto EXIT_FUNC;
			}

			if (oTools.CompileSQL(txtName.Text.Trim()) == "")
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_918"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtName.Focus();
				goto EXIT_FUNC;
			}
			
			// Rejects a code that is only a single quote or only a comma. A code that merely
			// contains one of these passes these two checks.
			if (this.txtCode.Text.Trim().Equals("'"))
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_62"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.txtCode.Focus();
				goto EXIT_FUNC;
			}

			if (this.txtCode.Text.Trim().Equals(","))
			{
				MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_62"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.txtCode.Focus();
				goto EXIT_FUNC;
			}

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				oTools.Msg("Adding a new Row");

				iRtn = oTools.GetDate(ref pv_sDteTme, ref sErr);

				if (iRtn != 1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					goto EXIT_FUNC;
				}

				// The checkbox starts checked in the designer, so USED_IN_DOCCAT defaults to 1.
				if (chkDepartment.Checked)
				{
					iDispCat = 1;
				}
				else
				{
					iDispCat = 0;
				}

				this.iPointID = txtCode.Text;         

				try
				{
					System.Int32 ServerId = oTools.ServerID;
					sLoginName = oTools.LoginName;

					Nucleus_GateWay.Masters.MasterDataRequest objInput = new Nucleus_GateWay.Masters.MasterDataRequest();
					Nucleus_GateWay.Masters.MasterDataResponse objOutput = new Nucleus_GateWay.Masters.MasterDataResponse();
					string sPrcID = string.Empty;
					string sPrcDesc = string.Empty;
					objInput.MasterId = 90;
					objInput.Token = oTools.sToken;
					// Operation is 0 here and 1 in UpdateData; it is the only request field that
					// separates the add request from the update request.
					objInput.Operation = 0;
					objInput.InputMasterData = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
					System.Collections.Generic.Dictionary<string, object> input = new System.Collections.Generic.Dictionary<string, object>();
					System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> input2 = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
					input.Add("PROCESS_ID", 1);
					input.Add("ORIGIN", 3);
					input.Add("ORIGIN_STR", "I");
					input.Add("ORIGIN_TYPE", "INTERNAL");
					input.Add("ORIGIN_CODE", this.txtCode.Text.Trim());
					input.Add("ORIGIN_NAME", this.txtName.Text.Trim());
					input.Add("SRV_ID", ServerId);
					input.Add("USED_IN_DOCCAT", iDispCat);
					input2.Add(input);
					objInput.InputMasterData.Add(input2);

					objOutput = apiCall.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", objInput);
					// An empty token in the response leads to a relogin and one more post with the
					// new token. If the relogin fails, the first response is kept. A null response
					// skips this block, and the status read below throws into the catch at the end
					// of this try.
					if (objOutput != null && objOutput.Token.ToString().Length == 0)
					{
						string sRet = string.Empty;
						if (oTools.Relogin(ref sRet) == 1)
						{
							objInput.Token = oTools.sToken;
							objOutput = apiCall.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", objInput);
						}
					}

					// ProcessStatus 1 counts as success. iReturnValue becomes 1 even when no
					// object id comes back, so the dialog closes without adding a local row.
					if (objOutput.ProcessDetails[0].ProcessStatus == 1)
					{
						int iOriginId = -1;
						if (objOutput.ObjectInfo[0] != null)
							iOriginId = objOutput.ObjectInfo[0].ObjectId;

						MessageBox.Show(WMsg.MsgManager.GetMessage("M_713"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						iReturnValue = 1; 
						if (iOriginId > 0)
						{ 
							dr = this.oDs.Tables[0].NewRow();
							dr["DISPLN_CODE"] = this.txtCode.Text.Trim();
							dr["DISPLN_NAME"] = this.txtName.Text.Trim();
							dr["ORIGIN_ID"] = iOriginId;
							this.oDs.Tables[0].Rows.Add(dr);
							// AcceptChanges on the DataSet commits every pending change in all its
							// tables, not only the new row.
							this.oDs.AcceptChanges();
						}
					}
					else
					{
						// Shows the server's description, puts focus back on the code box and
						// returns -1 so the user can correct the input.
						MessageBox.Show(objOutput.ProcessDetails[0].ProcessDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.txtCode.Select();
						this.txtCode.Focus();
						goto EXIT_FUNC;
					}
				}
				catch (Exception ex)
				{
					// A failure during the request shows message M_714 rather than the exception
					// text, then logs the exception.
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_714"),1200037,true));
					try
					{
						oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
					}
					catch
					{ }
					goto EXIT_FUNC;
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				iReturnValue = -1;
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "InsertData", this.Name, "Masters");
				}
				catch
				{ }
			}
			// All paths pass here, so the wait cursor is reset and the status text cleared. On
			// validation failures the cursor was never changed.
			EXIT_FUNC:
			Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iReturnValue;
		}
		#endregion

		#region UpdateData
		/// <summary>
		/// Posts an update for the record identified by iDisciplineId, then renames the matching
		/// local row. Unlike InsertData, it sets the wait cursor at once, validates only the name
		/// and sends no SRV_ID or USED_IN_DOCCAT.
		/// </summary>
		private int UpdateData(ref string sErr)
		{
			int iReturnValue = -1;
			int iRtn         = -1;
			string[] aValues = new string[1];
			string[] aMulticlnSepParam = new string[1];

			string sLoginName = "", pv_sDteTme = "";
			Cursor.Current = Cursors.WaitCursor;

			Nucleus_GateWay.cWebAPI apiCall = new Nucleus_GateWay.cWebAPI(ref oTools);

			try
			{
				iRtn = oTools.GetDate(ref pv_sDteTme, ref sErr);

				if (iRtn != 1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					goto EXIT_FUNC;
				}
				
				try
				{
					// The name is checked only after the date fetch succeeds. An empty CompileSQL
					// result shows M_486 and returns -1.
					if (oTools.CompileSQL(txtName.Text.Trim()) == "")
					{
						MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_486"),1100343,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						this.txtName.Focus();
						goto EXIT_FUNC;
					}

					sLoginName = oTools.LoginName.ToString();

					Nucleus_GateWay.Masters.MasterDataRequest objInput = new Nucleus_GateWay.Masters.MasterDataRequest();
					Nucleus_GateWay.Masters.MasterDataResponse objOutput = new Nucleus_GateWay.Masters.MasterDataResponse();
					string sPrcID = string.Empty;
					string sPrcDesc = string.Empty;
					objInput.MasterId = 90;
					objInput.Token = oTools.sToken;
					objInput.Operation = 1;
					objInput.InputMasterData = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
					System.Collections.Generic.Dictionary<string, object> input = new System.Collections.Generic.Dictionary<string, object>();
					System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> input2 = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
					input.Add("PROCESS_ID", 1);
					input.Add("ORIGIN_ID", this.iDisciplineId);
					input.Add("ORIGIN", 3);
					input.Add("ORIGIN_STR", "I");
					input.Add("ORIGIN_TYPE", "INTERNAL");
					input.Add("ORIGIN_CODE", this.txtCode.Text.Trim());
					input.Add("ORIGIN_NAME", this.txtName.Text.Trim());
					input2.Add(input);
					objInput.InputMasterData.Add(input2);						

					objOutput = apiCall.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", objInput);
					// Uses the same relogin-and-retry-once handling as InsertData.
					if (objOutput != null && objOutput.Token.ToString().Length == 0)
					{
						string sRet = string.Empty;
						if (oTools.Relogin(ref sRet) == 1)
						{
							objInput.Token = oTools.sToken;
							objOutput = apiCall.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", objInput);

						}
					}
					
					if (objOutput.ProcessDetails[0].ProcessStatus == 1)
					{
						iReturnValue = 1;
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_716"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						// The server's description is shown only when it is non-empty. Either way
						// the method returns -1.
						if ((objOutput.ProcessDetails[0].ProcessDesc.ToString() != string.Empty) && (objOutput.ProcessDetails[0].ProcessDesc.ToString() != ""))
							MessageBox.Show(objOutput.ProcessDetails[0].ProcessDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						goto EXIT_FUNC;
					}

					// The local row is found by the current code text after the server has already
					// succeeded. If no row matches, the exception is shown and logged, but
					// iReturnValue is already 1, so the dialog still closes.
					DataColumn[] pk = new DataColumn[1];
					pk[0] = this.oDs.Tables[0].Columns["DISPLN_CODE"];
					this.oDs.Tables[0].PrimaryKey = pk;
					DataRow dr;
					dr = this.oDs.Tables[0].Rows.Find(this.txtCode.Text.Trim());
					dr["DISPLN_NAME"] = txtName.Text.Trim();
					this.oDs.AcceptChanges();
				}
				catch(Exception err)
				{
					MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					try
					{
						oTools.ErrorLog(err.ToString(), err.Message, "UpdateData", this.Name, "Masters");
					}
					catch
					{ }
					goto EXIT_FUNC;
				}
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "UpdateData", this.Name, "Masters");
				}
				catch
				{ }
			}

			EXIT_FUNC:
			Cursor.Current = Cursors.Default;
			return iReturnValue;
		}
		#endregion

		#region Component Designer generated code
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

		#region Designer generated code

		/// <summary>
		/// Sizes, positions and texts come from the form's resources. The designer leaves
		/// chkDepartment checked, wires the two button handlers and Load, and sets a fixed border
		/// with no maximize box and no taskbar entry.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisciplineMasterEntry));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbxDetails = new System.Windows.Forms.GroupBox();
			this.chkDepartment = new System.Windows.Forms.CheckBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblDescr = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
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
			this.gbxDetails.Controls.Add(this.chkDepartment);
			this.gbxDetails.Controls.Add(this.lblCode);
			this.gbxDetails.Controls.Add(this.lblDescr);
			this.gbxDetails.Controls.Add(this.txtName);
			this.gbxDetails.Controls.Add(this.txtCode);
			resources.ApplyResources(this.gbxDetails, "gbxDetails");
			this.gbxDetails.Name = "gbxDetails";
			this.gbxDetails.TabStop = false;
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
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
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
			// frmDisciplineMasterEntry
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmDisciplineMasterEntry";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmDisciplineMasterEntry_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gbxDetails.ResumeLayout(false);
			this.gbxDetails.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
