/*
 * A WinForms screen that lists DISCIPLINE_MSTR rows (code, name, USED_IN_DOCCAT) in a DevExpress
 * tree list and lets the user add, edit or delete them. On load, the user's admin access decides
 * whether editing is allowed, and FillTreeList fetches the table into oDs and binds table 0 to the
 * tree. Clicking or focusing a node copies the selected row into sACode, sADesc and iDept. The Add
 * and Update buttons open frmDisciplineMaintenance and read its returned values into the *change
 * fields, then write to the database and patch the cached table. Delete first asks
 * Can_DeleteOrginName for permission, then removes the row from the database and then from oDs.
 */
namespace Masters{
	public class frmDisciplineList:System.Windows.Forms.Form {
		/// <summary>
		/// Shared helper for SQL, messages, logging and the login name; Load and most handlers
		/// dereference it, so the form needs the ref constructor.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Server id written into SRV_ID by Add.
		/// </summary>
		private int isrvId;
		private DevExpress.XtraTreeList.TreeList xtlDiscipline;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescipline;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscipline;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDept;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClear;
		/// <summary>
		/// Holds the fetched table; table 0 is the tree's data source and gets DISPLN_CODE as its
		/// primary key so Rows.Find works in UpDate and btnDelete_Click.
		/// </summary>
		System.Data.DataSet oDs=new System.Data.DataSet();
		/// <summary>
		/// 1 lets a selection enable Update and Delete; set to 0 when admin access is not granted.
		/// </summary>
		private int iEditable=1;
		/// <summary>
		/// Values of the currently selected row, filled by SelectedValue and passed by ref to the
		/// maintenance dialog.
		/// </summary>
		string sACode="";
		string sADesc="";
		int iDept=0;
		/// <summary>
		/// Values read back from the maintenance dialog; Add and UpDate write these, except that
		/// UpDate matches the row by sACode.
		/// </summary>
		string sAcodechange="";
		string sAdeschange="";
		int iDeptchange=0;
		/// <summary>
		/// Passed by ref to the maintenance dialog: true from btnAdd_Click, false from
		/// btnUpdate_Click.
		/// </summary>
		private bool bclick=false;
		private System.ComponentModel.IContainer components=null;

		public frmDisciplineList() {
			InitializeComponent();
		}

		/// <summary>
		/// Focus changes go through the same path as a click, so keyboard navigation also refreshes
		/// the selected values and buttons.
		/// </summary>
		private void xtlDiscipline_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e) {
			xtlDiscipline_Click(sender, e);
		}

		public frmDisciplineList(ref Shared.Tools roTools) {
			InitializeComponent();
			oTools=roTools;
		}

		/// <summary>
		/// The return value of SelectedValue is ignored, so Update and Delete are enabled whenever
		/// editing is allowed, even if reading the row failed.
		/// </summary>
		private void xtlDiscipline_Click(object sender, System.EventArgs e) {
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			oTools.Msg("Selection");

			try {
				SelectedValue();
				if(iEditable==1) {
					btnUpdate.Enabled=true;
					btnDelete.Enabled=true;
				}
			}
			catch(System.Exception Exc) {
				System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try {
					oTools.ErrorLog(Exc.ToString(),Exc.Message,"xtlDiscipline_Click",this.Name,"Masters");
				}
				catch{

				}
			}
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg();
		}

		/// <summary>
		/// Order matters: the access check and Fill_Load must finish before Localise, and a failed
		/// fill returns early so Localise and the interface setup below are skipped.
		/// </summary>
		private void frmDisciplineList_Load(object sender, System.EventArgs e) {
			int okStatus=-1;
			int AdminStatus=-1;
			string msg="";

			Shared.WidowsXP.XPVisualize(this);

			try {
				string user=oTools.LoginName;
				WSecurity.Tools oSecurity=new WSecurity.Tools(ref oTools);

				AdminStatus=oSecurity.GetAdminAccess(user,ref msg);
				// Both 0 and -1 from GetAdminAccess count as no admin access and make the form
				// read-only.
				if(AdminStatus==0 || AdminStatus==-1) {
					btnAdd.Enabled=false;
					btnDelete.Enabled=false;
					btnUpdate.Enabled=false;
                    iEditable = 0;
				}
				okStatus=Fill_Load();
				// No row is selected after loading, so Update and Delete start disabled whatever
				// the access level.
				btnUpdate.Enabled=false;
				btnDelete.Enabled=false;
				if(okStatus!=1) {
					System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1751"),1100319,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}
				Localise();
				{
					Shared.CWEIManager oCWEIManager = null;
					//CWEIManager dll object
					object frm = null;

					//will hold form object
					oCWEIManager = new Shared.CWEIManager(ref oTools);
					frm = this; // passing the Form instance
					string sWEIErr = string.Empty;
					//call the interface method
					if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref frm, ref sWEIErr) == 1) {
					}
				}
			}
			catch(System.Exception Exc) {
				System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try {
					oTools.ErrorLog(Exc.ToString(),Exc.Message,"frmDisciplineList_Load",this.Name,"Masters");
				}
				catch{

				}
			}
		}

		private void btnUpdate_Click(object sender, System.EventArgs e) {
			int iOkey=-1;
			// SelectedValue never changes bclick, so the test below is always true and the dialog
			// always opens for a selected row.
			bclick=false;
			try {
				if(xtlDiscipline.Selection.Count!=0) {
					SelectedValue();
					if(!bclick) {
						Masters.frmDisciplineMaintenance ofrmDisciplineMaintenance =new Masters.frmDisciplineMaintenance (ref oTools,ref sACode,ref sADesc,ref iDept,ref bclick);
						ofrmDisciplineMaintenance .ShowDialog();
						sAcodechange=ofrmDisciplineMaintenance .sACodesend;
						sAdeschange=ofrmDisciplineMaintenance .sADescsend;
						iDeptchange=ofrmDisciplineMaintenance .iDptsend;
					}
					// The database is written only when the dialog returned a non-empty code and
					// description; otherwise nothing happens.
					if(sAdeschange.ToString()!="" && sAcodechange.ToString()!="")
					{
						iOkey=UpDate();
						if(iOkey!=1)
							return;
					}
				}
			}
			catch(System.Exception Exc) {
				System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try {
					oTools.ErrorLog(Exc.ToString(),Exc.Message,"btnUpdate_Click",this.Name,"Masters");
				}
				catch{

				}
			}
		}

		/// <summary>
		/// Also called after a delete, to drop the stale selection.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e) {
			if(xtlDiscipline.Selection.Count>0)
				xtlDiscipline.Selection.Clear();
		}

		private void btnExit_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Clears the selected-row values first, so the dialog opens empty for a new entry.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e) {
			try {
				sACode="";
				sADesc="";
				iDept=0;
				int iOkey=-1;
				bclick=true;

				if(bclick) {
					frmDisciplineMaintenance ofrmDisciplineMaintenance =new frmDisciplineMaintenance(ref oTools,ref sACode,ref sADesc,ref iDept,ref bclick);
					ofrmDisciplineMaintenance.ShowDialog();
					sAcodechange=ofrmDisciplineMaintenance .sACodesend;
					sAdeschange=ofrmDisciplineMaintenance.sADescsend;
					iDeptchange=ofrmDisciplineMaintenance .iDptsend;
				}
				if(sAcodechange.ToString()!="" && sAdeschange.ToString()!="")
				{
					iOkey=Add();
					if(iOkey!=1)
						return;
				}
			}
			catch(System.Exception Exc) {
				System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
				try {
					oTools.ErrorLog(Exc.ToString(),Exc.Message,"btnAdd_Click",this.Name,"Masters"); 					
				}
				catch{

				}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {   
			int DeleteStatus=-1;
			string message="";
			string[] strInsDocView=new string [1];
			string[] strTablename=new string [1];
			int result=0;
			System.Data.DataRow rowtodelete;
			Utilities.WBSPublicTools objWBS=new Utilities.WBSPublicTools(ref oTools);
			// Each exit jumps to ErrHandel, which resets the cursor and clears the status message.
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg("Deleting a row");
			// The handler acts only on Selection[0], even though the tree allows multiple
			// selection.
			if(xtlDiscipline.Selection.Count==0) {	
				System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7714"),1100320,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
				goto ErrHandel;
			}
			if(System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_266"),1100321,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OKCancel,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button2)==System.Windows.Forms.DialogResult.OK){
				try {
					// A result of 0 means deletion is refused, so the database is left untouched.
					result=objWBS.Can_DeleteOrginName("I",xtlDiscipline.Selection[0].GetValue(0).ToString());//0-descipline code
					if(result==0)
					{
						System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7982"),1100322,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
						goto ErrHandel;
					}
					// Column 0 of the node is DISPLN_CODE, the first column added to the tree.
					strInsDocView[0]="Delete from DISCIPLINE_MSTR Where  DISPLN_CODE = N'"+oTools.CompileSQL(xtlDiscipline.Selection[0].GetValue(0).ToString())+"'";
					DeleteStatus=oTools.ExecuteSQL("NATIVE",strInsDocView,ref strTablename,ref message);
					if(DeleteStatus!=1) {
						System.Windows.Forms.MessageBox.Show(message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
						goto ErrHandel;
					}
				}
				catch(System.Exception Exc) {
					System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"btnDelete_Click",this.Name,"Masters");
					}
					catch{

					}goto ErrHandel;
				}

				try {
					//Delete a row from Datatable
					rowtodelete=oDs.Tables[0].Rows.Find(xtlDiscipline.Selection[0].GetValue("DISPLN_CODE"));
					rowtodelete.Delete();
					// AcceptChanges turns the Deleted row state into a real removal, so the bound
					// tree drops the node.
					oDs.AcceptChanges();
					btnClear_Click( sender,  e);
				}
				catch(System.Exception Exc) {
					System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"btnDelete_Click",this.Name,"Masters");
					}
					catch{

					}
				}
			}
			ErrHandel:
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg();
		}

		/// <summary>
		/// Runs on every activation, so the form always snaps back to the top-left corner at 600 by
		/// 500 pixels.
		/// </summary>
		private void frmDisciplineList_Activated(object sender, System.EventArgs e) {
			try {
				this.Top=0;
				this.Left=0;
				this.Width=600;
				this.Height=500;
			}
			catch{

			}
		}
		/// <summary>
		/// Returns ExecuteSQL's status: 1 on success, and -1 if the server date could not be read
		/// or an exception was thrown.
		/// </summary>
		private int UpDate() {
			int iOkay=-1;
			int iStatus=-1;
			string[] sSQLs=new string[1];
			string[] sTables=new string[1];
			string sErrMsg="";
			string sdate="";
			string suserid="";
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			oTools.Msg("Updating");

			// The server-side date is used for LAST_EDITED_ON; if it cannot be read, no SQL runs.
			iStatus=oTools.GetDate(ref sdate,ref sErrMsg);
			if(iStatus!=1) {
				System.Windows.Forms.MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
			else {
				try {
					suserid=oTools.LoginName.ToString();					
					// The WHERE clause uses sACode from the selection, not sAcodechange, so an
					// update never changes a discipline's code.
					sSQLs[0] =" update  DISCIPLINE_MSTR set DISPLN_NAME= N'"+ oTools.CompileSQL(sAdeschange)+"', USED_IN_DOCCAT = "+iDeptchange.ToString()+" ,LAST_EDITED_BY= N'"+oTools.CompileSQL(suserid)+"',LAST_EDITED_ON= N'"+sdate +"'  where DISPLN_CODE = N'"+  oTools.CompileSQL(sACode.ToString().Trim())  +"' ";
					iOkay=oTools.ExecuteSQL(oTools.Native,sSQLs,ref sTables,ref sErrMsg);
					if(iOkay!=1) {
						System.Windows.Forms.MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
						goto ErrHandel;
					}
				}
				catch(System.Exception Exc) {
					sErrMsg=Exc.Message;
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"UpDate",this.Name,"Masters"); 
					}
					catch{

					}
					goto ErrHandel;
				}
				//update grid
				try {
					// Failures in patching the cached row are only logged, so the method still
					// returns 1 and the database change stands.
					System.Data.DataRow rowchange=oDs.Tables[0].Rows.Find(xtlDiscipline.Selection[0].GetValue(0));
					rowchange["DISPLN_NAME"]=sAdeschange.ToString().Trim();
					rowchange["USED_IN_DOCCAT"]=iDeptchange;
					oDs.AcceptChanges();
				}
				catch(System.Exception Exc) {
					sErrMsg=Exc.Message;
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"UpDate",this.Name,"Masters"); 
					}
					catch{

					}
				}

			}
			ErrHandel:
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg();
			return iOkay;
		}

		/// <summary>
		/// Returns 1 only when the INSERT succeeded; the grid patch below cannot change that
		/// result.
		/// </summary>
		private int Add() {
			int iOkay=-1;
			int iStatus=-1;
			string[] sSQLs=new string[1];
			string[] sTables=new string[1];
			string sErrMsg="";
			string sdate="";
			string suserid="";
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
			oTools.Msg("Adding");

			iStatus=oTools.GetDate(ref sdate,ref sErrMsg);
			if(iStatus!=1) {
				System.Windows.Forms.MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			else {
				try {
					suserid=oTools.LoginName.ToString();
					// Read at each add, so the inserted SRV_ID follows oTools.ServerID at that
					// moment.
					isrvId=oTools.ServerID;
					sSQLs[0] ="INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME, SRV_ID, USED_IN_DOCCAT, LAST_EDITED_BY, LAST_EDITED_ON)" +
 	                         "VALUES ( N'"+oTools.CompileSQL(sAcodechange.ToString().Trim())+"', N'"+oTools.CompileSQL(sAdeschange.ToString().Trim())+"',"+isrvId.ToString()+","+iDeptchange.ToString()+",  N'"+oTools.CompileSQL(suserid)+"', N'"+sdate+"')" ;
					iOkay=oTools.ExecuteSQL(oTools.Native,sSQLs,ref sTables,ref sErrMsg);
					if(iOkay!=1) {
						System.Windows.Forms.MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						goto ErrHandel;
					}
				}
				catch(System.Exception Exc) {
					sErrMsg=Exc.Message;
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"Add",this.Name,"Masters"); 
					}
					catch{

					}
					goto ErrHandel;
				}
				// Sets success explicitly before the grid patch; a later failure only logs the
				// error.
				iOkay=1;
				//Update Grid
				try {
					// The new row is added locally instead of re-querying, and AcceptChanges marks
					// it unchanged so later Rows.Find calls see it.
					System.Data.DataRow rownew=oDs.Tables[0].NewRow();
					rownew["DISPLN_CODE"]=sAcodechange.ToString().Trim();
					rownew["DISPLN_NAME"]=sAdeschange.ToString().Trim();
					rownew["USED_IN_DOCCAT"]=iDeptchange;
					oDs.Tables[0].Rows.Add(rownew);
					oDs.AcceptChanges();
					if(xtlDiscipline.Selection.Count>0)
						xtlDiscipline.Selection.Clear();
					// Selects the last node as the newly added one.
					xtlDiscipline.Nodes.LastNode.Selected=true;
				}
				catch(System.Exception Exc) {
					sErrMsg=Exc.Message;
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"Add",this.Name,"Masters"); 
					}
					catch{

					}
				}
			}
			ErrHandel:
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg();
			return iOkay;
		}


		/// <summary>
		/// Returns -1 when the tree is empty or a value cannot be read or converted, and 1
		/// otherwise. With rows but no selection it still returns 1 and leaves the fields at their
		/// previous values.
		/// </summary>
		public int SelectedValue() {
			int functionReturnValue =-1;
			if(xtlDiscipline.Nodes.Count==0) { 
				return functionReturnValue;
			}

			try {
				if(xtlDiscipline.Selection.Count>0) {
					sACode=xtlDiscipline.Selection[0].GetValue("DISPLN_CODE").ToString();
					sADesc=xtlDiscipline.Selection[0].GetValue("DISPLN_NAME").ToString();
					// USED_IN_DOCCAT goes through ToString and Convert.ToInt32, so a non-numeric
					// value throws and makes the method return -1.
					iDept=System.Convert.ToInt32(xtlDiscipline.Selection[0].GetValue("USED_IN_DOCCAT").ToString());
				}
			}
			catch { 
				goto ErrHandle;
			}

			functionReturnValue=1;
			ErrHandle:
			return functionReturnValue;
		}

		/// <summary>
		/// Repeats the admin check from Load but disables editing only for 0. The tree loads unless
		/// the status is not 1 and a message came back; in that case the non-1 status is returned
		/// and Load stops.
		/// </summary>
		private int Fill_Load() {
			int iOkay=-1;
			string sErrMsg="";
			string user=oTools.LoginName;
			WSecurity.Tools oSecurity=new WSecurity.Tools(ref oTools);
			iOkay=oSecurity.GetAdminAccess(user,ref sErrMsg);
			
			if(iOkay==0) {
				btnAdd.Enabled=false;
				btnDelete.Enabled=false;
				btnUpdate.Enabled=false;
				iEditable=0;
			}

			// Example: status -1 with an empty message falls through to the fill, and the fill
			// result replaces iOkay.
			if(iOkay!=1 && sErrMsg!="") {
				iEditable=0;
				System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1063"),1100323,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
			}		
			else {
				try {
					System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.WaitCursor;
					oTools.Msg("Initilising...");
		
					#region FillTreeList
					try {
						iOkay=this.FillTreeList(ref sErrMsg);
						if(iOkay!=1) {
							System.Windows.Forms.MessageBox.Show(sErrMsg,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
							goto ErrHandle;
						}
					}
					catch(System.Exception e) {
						try {
							oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters"); 
						}
						catch{

						}goto ErrHandle;
					}
					#endregion	
				}
				catch(System.Exception Exc) {
					System.Windows.Forms.MessageBox.Show(Exc.Message,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					try {
						oTools.ErrorLog(Exc.ToString(),Exc.Message,"Fill_Load",this.Name,"Masters"); 
					}
					catch{

					}
				}		
			}
			ErrHandle:
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default;
			oTools.Msg("Ready");
			return iOkay;
		}
		/// <summary>
		/// Rebuilds the tree from the database. It returns 1 when data was bound and -1 on a fetch
		/// error, a missing table or an exception; the message goes back through rsErr.
		/// </summary>
		public int FillTreeList(ref string rsErr) {
			int result=-1;
			string[] sTableNames=new string[1];
			// Nodes are cleared before the fetch, so a failed fetch leaves the tree empty.
			xtlDiscipline.Nodes.Clear();

			try {
				sTableNames[0]="*,SELECT DISPLN_CODE, DISPLN_NAME, USED_IN_DOCCAT FROM DISCIPLINE_MSTR ORDER BY DISPLN_CODE";
				result=oTools.GetData(oTools.Native,sTableNames,ref oDs,ref rsErr);
				if(result!=1) {
					System.Windows.Forms.MessageBox.Show(rsErr,oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					goto ErrHandle;
				}
			
				if ((oDs==null) || oDs.Tables.Count.Equals(0)) {
					System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4083"),1100324,true),oTools.ApplicationName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					goto ErrHandle;
				}

				xtlDiscipline.KeyFieldName="DISPLN_CODe"; // Mention the Node Fieldname
				xtlDiscipline.DataSource=oDs.Tables[0].DefaultView; // Give the DataSource reference
				// The key is set after binding and is needed by every Rows.Find in this form.
				oDs.Tables[0].PrimaryKey=new System.Data.DataColumn[1]{oDs.Tables[0].Columns["DISPLN_CODE"]};
				// The first node is selected and then the selection is cleared, so the list opens
				// with nothing selected.
				if(oDs.Tables[0].Rows.Count>0) { // Selecting the First Node
					xtlDiscipline.Nodes.FirstNode.Selected=true;
				}
				if(xtlDiscipline.Nodes.Count>0) // UnSelect the Node
					xtlDiscipline.Selection.Clear();
				}
			catch(System.Exception e) {
				rsErr=e.Message;
				try {
					oTools.ErrorLog(e.ToString(),e.Message,"FillTreeList",this.Name,"Masters"); 
				}
				catch{

				}
				goto ErrHandle;
			}
			result=1;
			ErrHandle:
			return result;
		}

		/// <summary>
		/// Applies UI customisation by assembly name; a non-1 result or any exception is ignored
		/// and the form keeps its default texts.
		/// </summary>
		private void Localise() {
			Shared.CGuiApi oLocaliser=new Shared.CGuiApi();
			System.Windows.Forms.Form objInstance =null;
			string sError=string.Empty;
			try {
				//Instance to the current form
				objInstance=this;
				if(oLocaliser.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref objInstance,ref sError)!=1) return;

			}
			catch { }
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer setup: the three column FieldNames tie the tree to the query's columns.
		/// Editable is false, so all edits go through the maintenance dialog. Click and
		/// AfterFocusNode both route to the same selection handler.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisciplineList));
			this.xtlDiscipline = new DevExpress.XtraTreeList.TreeList();
			this.tlcDescipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDiscipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDept = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).BeginInit();
			this.SuspendLayout();
			// 
			// xtlDiscipline
			// 
			this.xtlDiscipline.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDescipline,
            this.tlcDiscipline,
            this.tlcDept});
			resources.ApplyResources(this.xtlDiscipline, "xtlDiscipline");
			this.xtlDiscipline.Name = "xtlDiscipline";
			this.xtlDiscipline.OptionsBehavior.Editable = false;
			this.xtlDiscipline.OptionsMenu.EnableColumnMenu = false;
			this.xtlDiscipline.OptionsMenu.EnableFooterMenu = false;
			this.xtlDiscipline.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlDiscipline.OptionsSelection.MultiSelect = true;
			this.xtlDiscipline.OptionsView.ShowFocusedFrame = false;
			this.xtlDiscipline.OptionsView.ShowRoot = false;
			this.xtlDiscipline.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlDiscipline_AfterFocusNode);
			this.xtlDiscipline.Click += new System.EventHandler(this.xtlDiscipline_Click);
			// 
			// tlcDescipline
			// 
			resources.ApplyResources(this.tlcDescipline, "tlcDescipline");
			this.tlcDescipline.FieldName = "DISPLN_CODE";
			this.tlcDescipline.Name = "tlcDescipline";
			this.tlcDescipline.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDescipline.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDiscipline
			// 
			resources.ApplyResources(this.tlcDiscipline, "tlcDiscipline");
			this.tlcDiscipline.FieldName = "DISPLN_NAME";
			this.tlcDiscipline.Name = "tlcDiscipline";
			this.tlcDiscipline.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDiscipline.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDept
			// 
			resources.ApplyResources(this.tlcDept, "tlcDept");
			this.tlcDept.FieldName = "USED_IN_DOCCAT";
			this.tlcDept.Name = "tlcDept";
			this.tlcDept.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDept.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// frmDisciplineList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.xtlDiscipline);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmDisciplineList";
			this.Activated += new System.EventHandler(this.frmDisciplineList_Activated);
			this.Load += new System.EventHandler(this.frmDisciplineList_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
