/*
 * Lists the submittal document types from SUBMITTAL_DOC_TYPE in a DevExpress tree list, and lets
 * the user search, add, edit and remove them. LoadData, SearchData and the entry form all fill or
 * change the one DataSet oDs, and its first table's DefaultView is bound to the tree with
 * DOC_TYPE_ID as the key field. Add, edit and remove first check the matching access right for
 * object 87 under Masters. Only after that check passes do they open the entry form with oDs
 * passed by reference, or run DeleteData. DeleteData refuses any type still referenced in
 * SUBMITTAL_DET, and after a successful delete it removes the row from oDs in memory instead of
 * reloading. The Look For combo keeps a search history through CommomSearch.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using WSecurity;
using System.Data;
using NumberGenerator;
using WMsg;
using Search;

namespace Masters
{
	/// <summary>
	/// List of submittal document types.
	/// </summary>
	public class frmSubmittalDocTypeList : System.Windows.Forms.Form
	{
		private WSecurity.Tools oSecurity;
		/// <summary>
		/// Parameterless delegate used to call LoadData, SearchData and DeleteData from the
		/// handlers; each call runs synchronously on the UI thread.
		/// </summary>
		public delegate void Mydelegate();
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubDocType;
		/// <summary>
		/// Shared tools object from the ref constructor, used for the login name, data access,
		/// messages, help and error logging.
		/// </summary>
		Shared.Tools oTools = null;
		private DevExpress.XtraTreeList.TreeList xtlSubmittalDocType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubDocTypeID;
		private System.Windows.Forms.ToolStripLabel tlSearch;
		private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.Windows.Forms.ToolStrip TSUsers;
		private System.Windows.Forms.ToolStripButton btnDelete;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Single DataSet behind the tree: LoadData and SearchData refill it, the entry form
		/// receives it by reference, and DeleteData removes rows from Tables[0].
		/// </summary>
		System.Data.DataSet oDs = new System.Data.DataSet();
		/// <summary>
		/// Created on the first add, edit or remove click and reused afterwards.
		/// </summary>
		private WSecurity.CSecurity oCSecurity = null;
		private bool bSecurity = false;
		private System.ComponentModel.IContainer components = null;
		
		public frmSubmittalDocTypeList()
		{
			InitializeComponent();		
		}
        /// <summary>
        /// oTools is assigned before InitializeComponent, so it is set by the time the Load event
        /// runs.
        /// </summary>
        public frmSubmittalDocTypeList(ref Shared.Tools roTools)
        {			
        	oTools=roTools;
			InitializeComponent();		
		}
		
		/// <summary>
		/// Opens the entry form in add mode, passing -1 as the id. After the modal dialog closes,
		/// the handler focuses the node whose DOC_TYPE_ID matches the entry form's iPointID. Any
		/// exception ends the handler without a message or log entry.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int iOption = -1;
			try
			{
				string sFormName=string.Empty;
				if (oCSecurity==null)oCSecurity = new WSecurity.CSecurity(ref oTools);
				bSecurity=false;
				bSecurity=oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,87,oTools.LoginName ,WSecurity.CSecurity.SecurityAccess.canCreate ,ref sFormName );
				// A false result blocks the action only when sFormName carries a message; false
				// with an empty sFormName lets the action continue.
				if (bSecurity == false && sFormName != string.Empty)
				{
					MessageBox.Show (sFormName ,oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Warning );
					return;
				}
				frmSubmittalDocTypeEntry frmEntry = new  frmSubmittalDocTypeEntry(ref oTools,iOption,ref oDs ,NumberGen.DBOperation.add);//create add mode of above form
				frmEntry.StartPosition= FormStartPosition.CenterScreen ;
				frmEntry.ShowDialog();
				// Focus first goes to the last node and scrolls it into view, then moves to the
				// node found for the new id, while the Selected flag is set on the last node.
				if(xtlSubmittalDocType.Nodes.Count > 0)
				{
					xtlSubmittalDocType.FocusedNode=xtlSubmittalDocType.Nodes.LastNode;
					xtlSubmittalDocType.MakeNodeVisible(xtlSubmittalDocType.Nodes.LastNode);
					TreeListNode newvalue = xtlSubmittalDocType.FindNodeByFieldValue("DOC_TYPE_ID",frmEntry.iPointID);
					xtlSubmittalDocType.FocusedNode=newvalue;
					xtlSubmittalDocType.Nodes.LastNode.Selected=true;
					btnEdit.Enabled=true;
					btnDelete.Enabled=true;
				}								
			}
			catch(Exception)
			{					
			}
		}

		/// <summary>
		/// Opens the entry form in edit mode for the first selected node. An empty tree raises an
		/// exception that is logged but not shown to the user.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{							
			try
			{
				if (xtlSubmittalDocType.Nodes.Count == 0) throw new Exception("Select one item.");
				string sFormName=string.Empty;
				if (oCSecurity==null)oCSecurity = new WSecurity.CSecurity(ref oTools);
				bSecurity=false;
				bSecurity=oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,87,oTools.LoginName ,WSecurity.CSecurity.SecurityAccess.Edit  ,ref sFormName );
				if (bSecurity == false && sFormName != string.Empty)
				{
					MessageBox.Show (sFormName ,oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Warning );
					return;
				}
				// Selection[0] is the first selected node; its DOC_TYPE_ID is read as text and
				// converted, so "12" becomes 12.
				frmSubmittalDocTypeEntry frmEntry = new  frmSubmittalDocTypeEntry(ref oTools,Convert.ToInt32(xtlSubmittalDocType.Selection[0]["DOC_TYPE_ID"].ToString()),ref oDs ,NumberGen.DBOperation.edit  );
				frmEntry.StartPosition= FormStartPosition.CenterScreen ;
				frmEntry.ShowDialog();				
			}
			catch (Exception Exp)
			{
				try
				{
					oTools.ErrorLog(Exp.ToString(),Exp.Message,"btnEdit_Click",this.Name,"Masters");
				}
				catch{}
			}
		}

		/// <summary>
		/// Runs the same security check with the delete right, then calls DeleteData; this handler
		/// has no try block of its own.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			
			string sFormName=string.Empty;
			if (oCSecurity==null)oCSecurity = new WSecurity.CSecurity(ref oTools);
			bSecurity=false;
			
			bSecurity=oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,87,oTools.LoginName ,WSecurity.CSecurity.SecurityAccess.canDelete  ,ref sFormName );
			if (bSecurity == false && sFormName != string.Empty)
			{
				MessageBox.Show (sFormName ,oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Warning );
				return;
			}
			Mydelegate md;
			md = new Mydelegate(DeleteData);
			md();				
		}

		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			oTools.ShowHelp_Event();	
		}

		/// <summary>
		/// Reloads the full list through LoadData, then empties the search text.
		/// </summary>
		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			Mydelegate md;
			md = new Mydelegate(LoadData);
			md();	
			tsbCmbLookFor.Text = "";			
		}
		
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			Mydelegate md;			
			md = new Mydelegate(SearchData);	
			md();		
		}
		
		private void tsbCmbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys.Enter and Keys.Return share one value, so both tests match the same key.
			if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return)
			{ 
				Mydelegate md;
				md = new Mydelegate(SearchData);
				md();
			}
		}

		/// <summary>
		/// Loads data first, then applies UI customisation and the CWEIManager initialisation;
		/// their return values are ignored and any exception is swallowed.
		/// </summary>
		private void frmSubmittalDocTypeList_Load(object sender, System.EventArgs e)
		{
			try
			{
				Mydelegate md;
				md = new Mydelegate(LoadData);	
				md();
									
				Localise();
				Shared.CWEIManager oWrenchEditor = null;
				object oFormObject = null;
				oWrenchEditor = new Shared.CWEIManager(ref oTools);
				oFormObject = (object)this;
				string strErrMsg = string.Empty;
				if (oWrenchEditor.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oFormObject, ref strErrMsg) == 1) { }

			}
			catch{}
		}
		/// <summary>
		/// Hands this form to CGuiApi.CustomiseUI together with the executing assembly's name; the
		/// result and error text are not used.
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi oGuiLocal = new Shared.CGuiApi();
			Form FormToken = null;
			string ReturnError = string.Empty;
			try
			{
				FormToken = this;
				if (oGuiLocal.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref FormToken, ref ReturnError) != 1) { };
			}
			catch{}
		}
		#region Utilities

		/// <summary>
		/// Removes the selected type after a Yes/No confirmation whose default button is No.
		/// Deletion happens only when the usage query returns a table with zero rows. If GetData
		/// returns no table at all, nothing happens and no message appears.
		/// </summary>
		private void DeleteData()
		{
			string [] strQuery = new string[1];
			string [] strInfo = new string[1];
			string sReturnError = string.Empty;
			string sKeyValue = string.Empty;
			string[] sQry=new string[1];
			System.Data.DataSet dtCheckUsed=new System.Data.DataSet();
			string strErrMsg=string.Empty;
			int iRetValue=1;
			try
			{
				// If reading the selection fails, the outer catch shows the M_2132 message and
				// logs the error.
				sKeyValue = xtlSubmittalDocType.Selection[0]["DOC_TYPE_ID"].ToString();
				if(sKeyValue != null)
				{
					if (MessageBox.Show("Are you sure to remove the submittal document type?",oTools.ApplicationName , MessageBoxButtons.YesNo ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
												
						try
						{
							// Usage check: any SUBMITTAL_DET row whose SUBMITTAL_DOC_TYPE_ID
							// equals this key blocks deletion. The key passes through CompileSQL
							// before it is quoted.
							strInfo[0]= "*, SELECT SUBMITTAL_ID FROM SUBMITTAL_DET WHERE SUBMITTAL_DOC_TYPE_ID =  N'" + oTools.CompileSQL(sKeyValue) + "'";
							iRetValue=oTools.GetData(oTools.Native,strInfo,ref dtCheckUsed,ref sReturnError);
							if (dtCheckUsed!= null && dtCheckUsed.Tables.Count >0 && dtCheckUsed.Tables[0].Rows.Count> 0)
							{
								MessageBox.Show(oTools.GetMessage("Not able to remove Submittal Document Type as it is already used.",1100343 ,false),oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );
								return;
							}
							
							if (dtCheckUsed!= null && dtCheckUsed.Tables.Count >0 && dtCheckUsed.Tables[0].Rows.Count==0)
							{
								strQuery[0] = "DELETE  FROM SUBMITTAL_DOC_TYPE WHERE DOC_TYPE_ID = N'" + oTools.CompileSQL(sKeyValue) + "'";
								iRetValue = oTools.ExecuteSQL("NATIVE",strQuery,ref sQry,ref sReturnError);
								// ExecuteSQL returning -1 means failure, which leads to the M_3769
								// message; on any other value the row is removed locally.
								if(iRetValue!= -1)
								{
									// The primary key is set so that Rows.Find can locate the row
									// by its DOC_TYPE_ID text.
									DataColumn[] PKey = new DataColumn[1];
									PKey[0] = oDs.Tables[0].Columns["DOC_TYPE_ID"];
									oDs.Tables[0].PrimaryKey = PKey;						
									DataRow dr = oDs.Tables[0].Rows.Find(sKeyValue);
									oDs.Tables[0].Rows.Remove(dr);
									oDs.AcceptChanges();
									// The tree is rebound only while rows remain. It then focuses
									// the first node, or disables Edit and Remove when no nodes
									// are left.
									if(oDs!= null && oDs.Tables != null && oDs.Tables[0].Rows.Count > 0) 
									{
										xtlSubmittalDocType.KeyFieldName = "DOC_TYPE_ID";
										xtlSubmittalDocType.DataSource = oDs.Tables[0].DefaultView;
									}
									if(xtlSubmittalDocType.Nodes.Count > 0) 
									{
										xtlSubmittalDocType.FocusedNode = xtlSubmittalDocType.Nodes.FirstNode;
									}
									else
									{
										btnEdit.Enabled = false;
										btnDelete.Enabled = false;
									}
								}
								else
								{
									MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3769"),1100343 ,false),oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );			
								}
							}
						}
						catch(Exception ex)
						{
							// Errors during the check or delete show the M_978 message and are
							// logged; this is separate from the outer catch.
							MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_978"),1200137 ,true));
							try
							{
								oTools.ErrorLog(ex.ToString(),ex.Message,"DeleteData",this.Name ,"Masters");
							}
							catch{}
						}						
					}
				}
			}
			catch(Exception exp)
			{				
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2132"),1100343 ,false),oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );			
				try
				{
					oTools.ErrorLog(exp.ToString(),exp.Message,"DeleteData",this.Name ,"Masters");
				}
				catch{}				
			}
			System.Windows.Forms.Cursor.Current=System.Windows.Forms.Cursors.Default ;
		}
		/// <summary>
		/// Builds the base query, which skips DOC_TYPE_ID -999. Non-blank search text is trimmed,
		/// upper-cased and passed through CompileSQL, then added as a prefix filter. For example, "
		/// abc " adds "And DOC_TYPE like N'ABC%' ORDER BY DOC_TYPE". Blank text runs the base query
		/// with no ORDER BY.
		/// </summary>
		private void SearchData()
		{
			string[] strQuery = new string[1];
			int iRetValue = -1;
			string strReturnError="";
			string strsSearchWord=string.Empty;
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;								
				// The trailing space lets the appended "And" clause join correctly.
				strQuery[0] = "*,SELECT DOC_TYPE_ID  ,DOC_TYPE   FROM  SUBMITTAL_DOC_TYPE WHERE DOC_TYPE_ID<> -999 " ;
				

				if(tsbCmbLookFor.Text.Trim() != string.Empty)
				{	
					if (!tsbCmbLookFor.Text.Equals(""))
					{
						strsSearchWord = tsbCmbLookFor.Text.Trim().ToString().ToUpper();
					}
					if (!tsbCmbLookFor.Text.Trim().Equals(""))
					{
						strQuery[0] = strQuery[0] + "And DOC_TYPE like  N'" + oTools.CompileSQL(strsSearchWord.ToString()) + "%' ORDER BY DOC_TYPE";

					}				
				}
				// Non-blank search text is saved into the combo's history before the query runs.
				if (!tsbCmbLookFor.Text.Trim().Equals(""))
				{
					CommomSearch objSearch=new CommomSearch(ref oTools);
					objSearch.SaveSearchCombo(tsbCmbLookFor ,CommomSearch.SearhModule.MS_SUB_DOC_TYPE_LIST);
				}
				 
				iRetValue = oTools.GetData(oTools.Native,strQuery,ref oDs,ref strReturnError);
				if(iRetValue != -1 && oDs!= null && oDs.Tables.Count >0)
				{
					// Sets DOC_TYPE_ID as the primary key of the new result and accepts changes,
					// then clears the nodes before rebinding.
					oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["DOC_TYPE_ID"] };
					oDs.Tables[0].AcceptChanges();
					xtlSubmittalDocType.ClearNodes();
					xtlSubmittalDocType.DataSource = oDs.Tables[0].DefaultView;
					xtlSubmittalDocType.KeyFieldName = "DOC_TYPE_ID";
				}		
			}
			catch (Exception ex)
			{	
				MessageBox.Show(ex.Message ,oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk );
				try
				{	
					oTools.ErrorLog(ex.ToString(),ex.Message,"SearchData",this.Name,"Masters");
				}
				catch{}				
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default ;
		}
		/// <summary>
		/// Loads all types ordered by DOC_TYPE and binds them. With rows, it enables Edit and
		/// Remove and selects the first node; with none, it disables both. The search history is
		/// refilled in either case. A -1 result shows M_1050 after the combo is filled. Exceptions
		/// are logged only.
		/// </summary>
		private void LoadData()
		{
			Shared.WidowsXP.XPVisualize(this);
			int iRetValue = -1;
			string strReturnError = string.Empty;
			string UserID = oTools.LoginName;
			string [] strInfo=new string[1];				
			try
			{
				strInfo[0] = "*,SELECT  DOC_TYPE_ID  , DOC_TYPE  FROM SUBMITTAL_DOC_TYPE ORDER BY DOC_TYPE ";
				iRetValue=oTools.GetData(oTools.Native,strInfo,ref oDs ,ref strReturnError);				
				if(iRetValue != -1) 
				{
					if(oDs!=null && oDs.Tables!= null)
					{
						xtlSubmittalDocType.KeyFieldName = "DOC_TYPE_ID";
						xtlSubmittalDocType.DataSource = oDs.Tables[0].DefaultView;
					}
					if(xtlSubmittalDocType.Nodes.Count > 0) 
					{
						this.btnEdit.Enabled = true;
						this.btnDelete.Enabled=true;
						xtlSubmittalDocType.Nodes.FirstNode.Selected =true;
					}
					else
					{
						this.btnEdit.Enabled = false;
						this.btnDelete.Enabled=false;
					}	
				}
				CommomSearch objSearch=new CommomSearch(ref oTools);
				objSearch.FillSearchCombo(tsbCmbLookFor ,CommomSearch.SearhModule.MS_SUB_DOC_TYPE_LIST);
				if (iRetValue == -1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1050"),1100043 ,true),oTools.ApplicationName ,MessageBoxButtons.OK ,MessageBoxIcon.Warning );
				}
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default ;
				
			}
			catch(Exception ex)
			{				
				try
				{					
					oTools.ErrorLog(ex.ToString(),ex.Message,"LoadData",this.Name ,"Masters");
				}
				catch{}
				strReturnError = ex.Message;
					
			}
		}
		#endregion Utilities

		#region Dispose
		/// <summary>
		/// Disposes the designer container's components before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
      
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubmittalDocTypeList));
			this.tlcSubDocType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.xtlSubmittalDocType = new DevExpress.XtraTreeList.TreeList();
			this.tlcSubDocTypeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlSearch = new System.Windows.Forms.ToolStripLabel();
			this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.TSUsers = new System.Windows.Forms.ToolStrip();
			this.btnDelete = new System.Windows.Forms.ToolStripButton();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.xtlSubmittalDocType)).BeginInit();
			this.TSUsers.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlcSubDocType
			// 
			this.tlcSubDocType.Caption = "Submittal Document Type";
			this.tlcSubDocType.FieldName = "DOC_TYPE";
			this.tlcSubDocType.Name = "tlcSubDocType";
			this.tlcSubDocType.OptionsColumn.AllowEdit = false;
			this.tlcSubDocType.OptionsColumn.AllowMove = false;
			this.tlcSubDocType.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcSubDocType.OptionsColumn.ShowInCustomizationForm = false;
			this.tlcSubDocType.Visible = true;
			this.tlcSubDocType.VisibleIndex = 0;
			this.tlcSubDocType.Width = 638;
			// 
			// xtlSubmittalDocType
			// 
			this.xtlSubmittalDocType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSubDocType});
			this.xtlSubmittalDocType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtlSubmittalDocType.Location = new System.Drawing.Point(0, 0);
			this.xtlSubmittalDocType.Name = "xtlSubmittalDocType";
			this.xtlSubmittalDocType.OptionsBehavior.Editable = false;
			this.xtlSubmittalDocType.OptionsMenu.EnableColumnMenu = false;
			this.xtlSubmittalDocType.OptionsMenu.EnableFooterMenu = false;
			this.xtlSubmittalDocType.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlSubmittalDocType.OptionsView.ShowFocusedFrame = false;
			this.xtlSubmittalDocType.OptionsView.ShowRoot = false;
			this.xtlSubmittalDocType.Size = new System.Drawing.Size(535, 437);
			this.xtlSubmittalDocType.TabIndex = 57;
			// 
			// tlcSubDocTypeID
			// 
			this.tlcSubDocTypeID.Caption = "Submittal Document Type ID";
			this.tlcSubDocTypeID.FieldName = "DOC_TYPE_ID";
			this.tlcSubDocTypeID.Name = "tlcSubDocTypeID";
			this.tlcSubDocTypeID.OptionsColumn.AllowEdit = false;
			// 
			// tlSearch
			// 
			this.tlSearch.Name = "tlSearch";
			this.tlSearch.Size = new System.Drawing.Size(56, 22);
			this.tlSearch.Text = "Look For:";
			// 
			// tsbCmbLookFor
			// 
			this.tsbCmbLookFor.Name = "tsbCmbLookFor";
			this.tsbCmbLookFor.Size = new System.Drawing.Size(121, 25);
			this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
			// 
			// btnSearch
			// 
			this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(62, 22);
			this.btnSearch.Text = "&Search";
			this.btnSearch.ToolTipText = "Click to search the association purpose";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbClear
			// 
			this.tsbClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbClear.Image")));
			this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClear.Name = "tsbClear";
			this.tsbClear.Size = new System.Drawing.Size(54, 22);
			this.tsbClear.Text = "C&lear";
			this.tsbClear.ToolTipText = "Click to clear the association purpose";
			this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(51, 22);
			this.btnAdd.Text = "&New";
			this.btnAdd.ToolTipText = "Click to create a new association purpose";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btnEdit
			// 
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(47, 22);
			this.btnEdit.Text = "&Edit";
			this.btnEdit.ToolTipText = "Click to edit details in the association purpose";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbHelp
			// 
			this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
			this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Size = new System.Drawing.Size(52, 20);
			this.tsbHelp.Text = "He&lp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// TSUsers
			// 
			this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.toolStripSeparator1,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.toolStripSeparator3,
            this.btnEdit,
            this.toolStripSeparator4,
            this.btnDelete,
            this.toolStripSeparator5,
            this.tsbHelp});
			this.TSUsers.Location = new System.Drawing.Point(0, 0);
			this.TSUsers.Name = "TSUsers";
			this.TSUsers.Size = new System.Drawing.Size(535, 25);
			this.TSUsers.TabIndex = 56;
			this.TSUsers.Text = "toolStrip1";
			// 
			// btnDelete
			// 
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(70, 22);
			this.btnDelete.Text = "&Remove";
			this.btnDelete.ToolTipText = "Click to delete the association purpose ";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.xtlSubmittalDocType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(535, 437);
			this.panel1.TabIndex = 58;
			// 
			// frmSubmittalDocTypeList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(585, 462);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.TSUsers);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSubmittalDocTypeList";
			this.ShowInTaskbar = false;
			this.Text = "Submittal Document Type";
			this.Load += new System.EventHandler(this.frmSubmittalDocTypeList_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlSubmittalDocType)).EndInit();
			this.TSUsers.ResumeLayout(false);
			this.TSUsers.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
