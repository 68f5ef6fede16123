/*
 * Windows Forms master screen that lists CUSTOM_CLASS_MSTR rows in a DevExpress tree list and lets
 * the user search, add, edit and delete them. On load the rows are read into oDsClass with
 * CLASS_ID as primary key, so later merges and Rows.Find can match rows by id; the search combos
 * are then filled and the UI is localised. New and Update each check a permission, pass a copy of
 * oDsClass by ref to the entry dialog and merge that copy back once the dialog closes. Remove
 * checks permission and asks for confirmation. It refuses while CUSTOM_CLASS_CHAR_MSTR rows carry
 * the class id, and otherwise deletes the link and master rows and drops the local row. All
 * database access goes through oTools.GetData and oTools.ExecuteSQL, whose -1 return the code
 * treats as failure.
 */
#region Namespaces

using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraTreeList.Nodes;

#endregion

#region Custom_Types

using Shared;
using NumberGenerator;
using WSecurity;
using Search;

#endregion

namespace Masters
{
	/// <summary>
	/// Summary description for frmCustomClassMaster.
	/// </summary>
	public class frmCustomClassMaster : System.Windows.Forms.Form
	{
		#region Windows.Forms - Standard_Variable_Declaration
		/// <summary>
		/// Host panel holding the tree list, the name group box and the tool strip.
		/// </summary>
		private System.Windows.Forms.Panel pnlMain;
		
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnNewCLass;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnUpdateClass;
		private System.Windows.Forms.ToolStripButton btnRemoveClass;
		private System.Windows.Forms.ToolStripButton btnClear;

		private System.Windows.Forms.ToolStripLabel tslLookFor;
		/// <summary>
		/// Free-text search box; its contents are filled and saved by CommomSearch under the CLASS
		/// module.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
		private System.Windows.Forms.ToolStripButton btnSearch;
		/// <summary>
		/// Holds the search-column items built in FillSearchCriteria; SearchClass reads the column
		/// name out of the selected item's text.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		#endregion

		#region Custom_Variable_Declaration
		/// <summary>
		/// Shared helper supplied by the constructors; every query, message, status text and error
		/// log goes through it, so it must be set before Load runs.
		/// </summary>
		private Shared.Tools oTools;
		private WSecurity.Tools oSecurity ;

		/// <summary>
		/// Working copy of the class list bound to the tree; the primary key on CLASS_ID set after
		/// each fill lets Merge update matching rows and lets Rows.Find locate a row for deletion.
		/// </summary>
		private System.Data.DataSet oDsClass = new DataSet();
		/// <summary>
		/// Snapshot of oDsClass handed by ref to the entry dialog; it is rebuilt with Copy before
		/// each dialog so edits reach the grid only through the later Merge.
		/// </summary>
		private System.Data.DataSet oDsClassCopy = new DataSet() ;
		private string sEmptyString = string.Empty;
		/// <summary>
		/// Id passed to the entry dialog: 0 for a new class, the selected row's CLASS_ID for an
		/// update.
		/// </summary>
		private int iClassId = 0;
		#endregion
		
		#region Custom_Variable_Array_Def
		/// <summary>
		/// Bound to CLASS_NAME in InitializeComponent; Load widens it to 655.
		/// </summary>
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
		/// <summary>
		/// Bound to CLASS_ID in InitializeComponent.
		/// </summary>
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		#endregion
		
		#region Member Declaration

		System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTreeList.TreeList xtlClassType;
		/// <summary>
		/// Created on first use by any of the New, Update or Remove handlers, then reused for later
		/// permission checks.
		/// </summary>
		WSecurity.CSecurity oCsecurity = null;
		bool bSecurity = false;
		private System.Windows.Forms.GroupBox gbCT;
		private System.Windows.Forms.Label lblDescr;
		private System.Windows.Forms.TextBox txtName;
		/// <summary>
		/// Filled only by ListALLClass through Merge; btnSaveClass adds to its first table, so that
		/// table must already exist.
		/// </summary>
		public System.Data.DataSet oDsAllClassList = new DataSet();
		private DevExpress.XtraTreeList.Columns.TreeListColumn tcInherit;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiInherit;
		#endregion
			
		#region Constructor Code
		
		/// <summary>
		/// Leaves oTools unset; Load and every data method dereference it, so this form needs one
		/// of the overloads that take Tools before it is shown.
		/// </summary>
		public frmCustomClassMaster()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Overloaded Constructor of Form
		/// </summary>
		/// <param name="roTools"></param>
		public frmCustomClassMaster( string sExplorer , ref Shared.Tools roTools )
		{
			InitializeComponent();
			// The caller's Tools object is kept and handed on by ref to every helper and dialog
			// this form creates.
			oTools = roTools ;
		}

		public frmCustomClassMaster( ref Shared.Tools roTools )
		{
			InitializeComponent();
			oTools = roTools ;
		}

		#endregion

		#region GUI Control Code
		
		/// <summary>
		/// Loads every class row and binds its default view to the tree; any exception is swallowed
		/// and rsErr carries only what GetData reports.
		/// </summary>
		private void FillExistingClass( ref string rsErr)
		{
			int iRetVal = -1;
			DataSet oDsTemp = null;

			string sSQl = "*," + "select * from CUSTOM_CLASS_MSTR";
			string[] sCmdSql = {sSQl};
			
			try
			{
				iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp, ref rsErr);
				if(iRetVal != -1)
				{
					xtlClassType.DataSource = oDsTemp.Tables[0].DefaultView;
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Counts CUSTOM_CLASS_CHAR_MSTR rows for the class into iCount. It returns -1 when the
		/// query fails and 1 otherwise. A GetData result other than 1 or -1 leaves iCount
		/// unchanged.
		/// </summary>
		private int CanDelete(int ClassId, ref int iCount)
		{
			string[] sCmdSql = new string[1];
			int iRetVal = -1;
			DataSet oDsTemp = new DataSet();
			string sErrMsg = "";

			try
			{
				sCmdSql[0] = "*," + "SELECT COUNT(*) AS ICOUNT FROM CUSTOM_CLASS_CHAR_MSTR WHERE CLASS_ID = " + ClassId.ToString();
				iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp, ref sErrMsg);
				if(iRetVal == -1)
				{
					return iRetVal;
				}

				if(iRetVal == 1)
				{
					// Example: two characteristic rows give ICOUNT "2", iCount 2, and the caller
					// refuses the delete.
					iCount = Convert.ToInt32(oDsTemp.Tables[0].Rows[0]["ICOUNT"].ToString());

				}
			}
			catch(Exception exp)
			{
				// iCount is forced to 1 so that a failure after a successful query (iRetVal 1)
				// still reads as "in use", and btnRemoveClass blocks the delete.
				iCount = 1;
				try
				{
					oTools.ErrorLog(exp.ToString(), exp.Message,"",this.Name, "Masters");
				}
				catch
				{
				}
				return iRetVal;
			}
			return 1;

		}

		/// <summary>
		/// Returns the highest CLASS_ID plus one. COALESCE turns an empty table into 0, so the
		/// first class gets 1; a maximum of 7 gives 8. It returns -1 when the query fails.
		/// </summary>
		private int GetNextClassID(ref string rsErr)
		{
			int iRetVal = -1;
			string[] sCmdSql = new string[1];
			DataSet oDsTemp = null;

			string sSQl = "*," + "SELECT COALESCE(MAX(CLASS_ID), 0) AS Class_Count FROM CUSTOM_CLASS_MSTR";
			sCmdSql[0] = sSQl;
			iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp, ref rsErr);
			if(iRetVal != -1) 
			{
				if(oDsTemp != null && oDsTemp.Tables[0]!=null)
				{
					return Convert.ToInt32(oDsTemp.Tables[0].Rows[0]["CLASS_COUNT"].ToString()) + 1;
				}
			}
			return -1;
		}

		/// <summary>
		/// True when a row with exactly the upper-cased name exists, so whether mixed-case stored
		/// names match depends on the database collation. A failed query returns false, the same as
		/// "not found".
		/// </summary>
		private bool ExistClass(string vsClassName)
		{
			int iRetVal =-1;
			string sErrMsg = string.Empty;
			string sSQl = "*,Select * from Custom_Class_mstr where CLASS_NAME =  N'" + vsClassName.ToUpper() + "'" ;
			string[] sCmdSql = new string[1];
			DataSet oDsTemp = null;

			sCmdSql[0] = sSQl;
			iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp, ref sErrMsg);
			
			if(iRetVal != -1) 
			{				
				if(Convert.ToInt32(oDsTemp.Tables[0].Rows.Count.ToString())==0)
					return false;
				else
					return true;

			}
			return false;
		}

		/// <summary>
		/// Returns the CLASS_ID of the first row with that name. With no matching row, Rows[0]
		/// throws, and the exception reaches the caller since there is no handler here.
		/// </summary>
		private int GetClassId(string vsClassName)
		{
			int iRetVal =-1;
			string sErrMsg=  string.Empty;
			string sSQl =     "*,Select * from Custom_Class_mstr where CLASS_NAME =  N'" + oTools.CompileSQL(vsClassName) + "'" ;
			string[] sCmdSql = new string[1];
			DataSet oDsTemp = null;
           
			sCmdSql[0] = sSQl;
			iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp,ref sErrMsg);
			
			if(iRetVal != -1) 
			{				
				return Convert.ToInt32(oDsTemp.Tables[0].Rows[0]["CLASS_ID"].ToString());
				
			}
			return -1;
		}

		/// <summary>
		/// Merges all class rows into oDsAllClassList rather than replacing it, so repeated calls
		/// update or append rows, then binds the tree directly to that table.
		/// </summary>
		private int ListALLClass( ref string rsErr)
		{
			int iRetVal = -1;
			DataSet oDsTemp = null;
			string sErrMsg = string.Empty ;
			string sSqlMain = "*,Select * from CUSTOM_CLASS_MSTR";
			String[] sCmdSql = new String[1];
			sCmdSql[0]= sSqlMain;
			iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref oDsTemp, ref sErrMsg);


			if(iRetVal != -1) 
			{
				oDsAllClassList.Merge(oDsTemp);
				oDsAllClassList.AcceptChanges();
				
				xtlClassType.DataSource = oDsAllClassList.Tables[0];
				xtlClassType.KeyFieldName = "CLASS_Id";

				xtlClassType.Refresh();
				return 1;
			
			} else {
				return -1;
			}
		}
		#endregion

		#region User Defined Functions

		///Method to Load the container of the Browse Criteria
		private void FillSearchCriteria()
		{
			// The item text is the visible label, then the oTools.GetString result, then the
			// column name that SearchClass extracts from offset 850 on.
			tsbCmbStatus.Items.Add("Class Name" + oTools.GetString(" ",1000) + "CUSTOM_CLASS_MSTR.CLASS_NAME");
			// Selects the first criterion so SearchClass always has a column name to read.
			tsbCmbStatus.SelectedIndex =tsbCmbStatus.Items.Count>0 ? 0:-1;
		}


		/// <summary>
		/// Method for Searching particular Class
		/// </summary>
		private void SearchClass() 
		{
			// Builds a filtered or ordered query, reloads oDsClass, rebinds the tree and saves the
			// look-for entry for the CLASS module.
			String[] sCmdSql = new String[1];
			int iRetVal = -1;
			string sErrorMessage = string.Empty;
			string sSearchMode =  string.Empty;
			string sTextToLook = string.Empty;
			string sFilterValue = string.Empty;

			try {

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// The always-true condition lets a search clause be appended with "And" without
				// first checking whether a WHERE exists.
				sCmdSql[0]="*,Select * from CUSTOM_CLASS_MSTR WHERE CLASS_ID <> -999"; //is a dummy filter

				// When an item is selected but the text is blank, neither branch below appends
				// anything, and the query runs with only the dummy filter and no ORDER BY.
				if( tsbCmbLookFor.Text.Trim() != String.Empty || tsbCmbLookFor.SelectedIndex != -1)
				 {
					if (!tsbCmbLookFor.Text.Equals(""))
					{
						tsbCmbLookFor.Visible = true;

						//Fetching Search mode
						sSearchMode = tsbCmbStatus.Text.Substring(850,tsbCmbStatus.Text.Length - 850).Trim();

						//Fetching Search Text
						sTextToLook = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
						if(!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
						{
							// Prefix match: typing "MO" produces CLASS_NAME like N'MO%'; the
							// search text is upper-cased and passed through CompileSQL before it
							// is embedded.
							sCmdSql[0] = sCmdSql[0] + "And " + sSearchMode + " like  N'" + oTools.CompileSQL(sTextToLook.ToString()) + "%' ORDER BY CLASS_NAME";
						}
					}
				}
				else
				{
					sCmdSql[0] = sCmdSql[0] + " ORDER BY CLASS_NAME" ;
				}

				iRetVal = oTools.GetData(oTools.Native, sCmdSql, ref  oDsClass, ref sErrorMessage);
				if(iRetVal != -1)
				{
					if(oDsClass!=null && oDsClass.Tables.Count>0)
					{
						// The key must be reset after each reload so that later Merge calls and
						// Rows.Find match rows by CLASS_ID.
						oDsClass.Tables[0].PrimaryKey = new DataColumn[] { oDsClass.Tables[0].Columns["CLASS_ID"] };
						oDsClass.Tables[0].AcceptChanges();

						xtlClassType.ClearNodes();
						xtlClassType.DataSource = oDsClass.Tables[0].DefaultView;
						xtlClassType.KeyFieldName = "CLASS_Id";

						// The look-for history is saved only after a successful search that
						// returned at least one table.
						CommomSearch oCommomSearch = new CommomSearch(ref oTools);

						//Saving the Search Combo after new search Selection 
						oCommomSearch.SaveSearchCombo(this.tsbCmbLookFor, CommomSearch.SearhModule.CLASS);
					}
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show(exp.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);				

				try 
				{
					oTools.ErrorLog(exp.ToString(), exp.Message, "SearchClass", this.Name, "Masters");
				}
				catch{}
						
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Clears the tree, reloads every class ordered by name into oDsClass, binds it and selects
		/// the first node. An empty result returns 1 and leaves the tree cleared.
		/// </summary>
		public int FillTreelist(DevExpress.XtraTreeList.TreeList xtlClassType)
		{
			int iRetVal = -1;
			String sErrMsg = "";
			string[] sSql = new string[1];

			xtlClassType.ClearNodes();

			try
			{
				sSql[0] = "*,SELECT * FROM CUSTOM_CLASS_MSTR ORDER BY CLASS_NAME";
				iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsClass, ref sErrMsg);
				// The key is set before the row check; if the load produced no table, this line
				// throws and the catch returns -1.
				oDsClass.Tables[0].PrimaryKey = new DataColumn[] { oDsClass.Tables[0].Columns["CLASS_ID"] };

				if(oDsClass.Tables[0].Rows.Count.Equals(0))
				{
					iRetVal = 1;
					return iRetVal;
				}

				// Any GetData result other than 1 is shown as a warning, and the tree stays
				// unbound.
				if(iRetVal != 1)
				{
					MessageBox.Show(sErrMsg, oTools.ApplicationName,
						MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return iRetVal;
				}

				xtlClassType.KeyFieldName = "CLASS_Id";
				xtlClassType.DataSource = oDsClass.Tables[0].DefaultView;

				if(xtlClassType.Nodes.Count > 0)
				{
					xtlClassType.Nodes.FirstNode.Selected=true;
				}
			}
			catch(Exception exp) 
			{
				MessageBox.Show(exp.Message, oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				iRetVal = -1;
				try 
				{
					oTools.ErrorLog(exp.ToString(), exp.Message, "FillTreelist", this.Name, "Masters");
				}
				catch{}
			}
			return iRetVal;
		}

		#endregion

		#region Events
		/// <summary>
		/// The tree is filled before the search combos and localisation; each step's exceptions are
		/// swallowed, and the finally block always restores the status text and cursor.
		/// </summary>
		private void frmCustomClassMaster_Load(object sender, System.EventArgs e)
		{
			oTools.Msg("Initilising...");
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Redraw the Active Window set By User.
			WidowsXP.XPVisualize(this);

			string sErrMsg		= string.Empty;
			oSecurity = new WSecurity.Tools (ref oTools);

			try 
			{
				// Fixed width for the name column.
				tlcCode.Width = 655;
				this.FillTreelist(this.xtlClassType);
				this.FillSearchCriteria();
				CommomSearch oCommomSearch = new CommomSearch(ref oTools);
				oCommomSearch.FillSearchCombo(this.tsbCmbLookFor, CommomSearch.SearhModule.CLASS);

				//Localization
				Localise();
				CWEIManager oCWEIManager = null;
				object oForm = null;

				oCWEIManager = new CWEIManager(ref oTools);
				oForm = (object)this;

				string sWEIErr = string.Empty;
				// The result of Initialise is not acted on; either outcome continues with the
				// load.
				if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sWEIErr) == 1)
				{
				}
			}
			catch
			{
			}
			finally
			{
				oTools.Msg();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		/// <summary>
		/// Requires Create permission, opens the entry dialog in New mode on a copy of oDsClass,
		/// merges that copy back, rebinds the tree and focuses its last node.
		/// </summary>
		private void btnNewCLass_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sMessage = string.Empty;

				
				if (oCsecurity == null)
					oCsecurity = new CSecurity(ref oTools);

				bSecurity = false;
				bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Modelling, (int)frmSecurityObjects.Modelling_Component_Class, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Create, ref sMessage);
				if (!bSecurity)
				{
					if (sMessage != string.Empty)
					{
						MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return;
				}

				iClassId = 0;

				// A fresh copy is taken each time, so rows the dialog added or changed arrive in
				// oDsClass only through the Merge after ShowDialog returns.
				oDsClassCopy = null;

				oDsClassCopy = oDsClass.Copy() ;

				frmCustomClassMasterEntry oClassMasterEntry = new frmCustomClassMasterEntry(ref oTools,iClassId, ref oDsClassCopy, NumberGen.DBOperation.New);
				oClassMasterEntry.StartPosition = FormStartPosition.CenterScreen;
				oClassMasterEntry.ShowDialog();

				// Merge runs whether the dialog was saved or cancelled; with the CLASS_ID key,
				// changed rows are updated in place and new ids are added.
				oDsClass.Merge(oDsClassCopy);
				oDsClass.AcceptChanges();

				// Clearing the data source first forces the tree to rebuild its nodes from the
				// merged table.
				xtlClassType.DataSource = null;

				xtlClassType.DataSource = oDsClass.Tables[0].DefaultView;

				xtlClassType.FocusedNode = xtlClassType.Nodes.LastNode;
				xtlClassType.MakeNodeVisible(xtlClassType.Nodes.LastNode);

			}
			catch(Exception exp) 
			{
				MessageBox.Show(exp.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				
				try 
				{
					oTools.ErrorLog( exp.ToString(), exp.Message,"btnNewCLass_Click",this.Name, "Masters" );
				}
				catch{}
			}

		}

		/// <summary>
		/// Validates the typed name, rejects duplicates, inserts the next id with the name, and
		/// then mirrors the row into oDsAllClassList; any exception is swallowed.
		/// </summary>
		private void btnSaveClass_Click(object sender, System.EventArgs e)
		{
			int iRetVal = -1;
			int iNextId = 0;

			string sClass = string.Empty;
			string sErrMsg = string.Empty;
			string sSQL =  string.Empty;

			string[] sCmdSql = new string[1];
			string[] sParamName = new string[1];

			try
			{

				if(txtName.Text.Trim()=="")
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2400"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				//Logic for preventing single quote

				sClass=oTools.CompileSQL(txtName.Text.Trim()) ;
				
				// sClass has already been through CompileSQL, and ExistClass upper-cases it before
				// comparing.
				if(ExistClass(sClass))
				{
					MessageBox.Show("Class already exist, Process terminated",oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				iNextId = GetNextClassID(ref sErrMsg);

				// Positional insert, so the table's column order must be id then name.
				sSQL = "Insert into CUSTOM_CLASS_MSTR values( " + iNextId.ToString() + " , N'" + sClass + "' )";
				
				sCmdSql[0]= sSQL;
				iRetVal = oTools.ExecuteSQL(oTools.Native, sCmdSql, ref sParamName, ref sErrMsg);
					
				if( iRetVal != -1)
				{
					MessageBox.Show( WMsg.MsgManager.GetMessage("M_568") ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);

					// This runs after the insert succeeded; if oDsAllClassList has no table, the
					// exception is swallowed and the database row still stands.
					DataRow row = oDsAllClassList.Tables[0].NewRow();
					row["CLASS_ID"] = iNextId;
					row["CLASS_NAME"] = sClass;
					oDsAllClassList.Tables[0].Rows.Add(row);
					
					oDsAllClassList.AcceptChanges();
				
					btnNewCLass.Enabled = true;
					txtName.Enabled = false ;
				}

			}catch{}
		}

		/// <summary>
		/// Requires a selected node and Modify permission, then opens the entry dialog in Update
		/// mode for the selected CLASS_ID and merges the edited copy back.
		/// </summary>
		private void btnUpdateClass_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty tree does nothing.
				if(xtlClassType.Nodes.Count == 0)
				{
				}
				else
				{
					if( xtlClassType.Selection.Count <= 0)
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_2721"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information );
					}
					else
					{
						string sMessage = string.Empty;

				
						if (oCsecurity == null)
							oCsecurity = new CSecurity(ref oTools);

						bSecurity = false;
						bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Modelling, (int)frmSecurityObjects.Modelling_Component_Class, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sMessage);
						if (!bSecurity)
						{
							if (sMessage != string.Empty)
							{
								MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							return;
						}

						if(xtlClassType.Selection[0] != null)
							this.xtlClassType.MakeNodeVisible(xtlClassType.Selection[0]);

						iClassId = Convert.ToInt32(xtlClassType.Selection[0]["CLASS_ID"].ToString().Trim());

						oDsClassCopy = null;

						oDsClassCopy = oDsClass.Copy() ;

						frmCustomClassMasterEntry oClassMasterEntry = new frmCustomClassMasterEntry(ref oTools,iClassId, ref oDsClassCopy, NumberGen.DBOperation.Update);
						oClassMasterEntry.StartPosition = FormStartPosition.CenterScreen;
						oClassMasterEntry.ShowDialog();
						// Unlike New, the tree keeps its current binding after this merge.
						oDsClass.Merge(oDsClassCopy);
						oDsClass.AcceptChanges();

					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Copies the first selected node's name into the name box and enables that box and the
		/// Remove button; any exception, such as an empty selection, is ignored.
		/// </summary>
		private void xtlClassType_Click(object sender, System.EventArgs e)
		{
			oSecurity = new WSecurity.Tools(ref oTools);
			string sMesg = string.Empty;

			try
			{
				if(xtlClassType.Nodes.Count > 0)
				{
					txtName.Enabled = true;
					btnRemoveClass.Enabled = true ;
					txtName.Text = xtlClassType.Selection[0]["CLASS_NAME"].ToString();
				}
			}
			catch{}

		}

		/// <summary>
		/// Reloads the full list and clears the search text. Focus is set to the first node and
		/// then removed, and selection goes back to the first node.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.FillTreelist(xtlClassType);
				this.xtlClassType.FocusedNode = this.xtlClassType.Nodes.FirstNode;

				this.xtlClassType.FocusedNode = null;

				if(xtlClassType.Nodes.Count>0)
				{
					xtlClassType.Nodes[0].Selected = true;
				}
				tsbCmbLookFor.Text = "";
			}
			catch { }

		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Close ();
			}
			catch{}
		}

		/// <summary>
		/// Each early exit below resets the status text and cursor itself, because the reset at the
		/// end of the method is skipped by return.
		/// </summary>
		private void btnRemoveClass_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			int iRetVal = -1;
			int iCount = 0;

			string sErrMsg = string.Empty;
			string sSQL =  string.Empty;
			int iClassID = 0;

			string[] sCmdSql = new	string[2];
			string[] sParamName = new string[2];

			try
			{
				if(xtlClassType.Nodes.Count > 0)
				{
					if(xtlClassType.Selection.Count <= 0)
					{
						MessageBox.Show( WMsg.MsgManager.GetMessage("M_2721") ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						oTools.Msg();
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return ;
					}
					else
					{
						// Kept for the Rows.Find step after the database delete.
						iClassID = Convert.ToInt32(xtlClassType.Selection[0]["CLASS_ID"]) ;
					}
				}
				else
				{
					oTools.Msg();
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}

				//Security check
				string sMessage = string.Empty;


				if (oCsecurity == null)
					oCsecurity = new CSecurity(ref oTools);

				bSecurity = false;
				bSecurity = oCsecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Modelling, (int)frmSecurityObjects.Modelling_Component_Class, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMessage);
				if (!bSecurity)
				{
					if (sMessage != string.Empty)
					{
						MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					oTools.Msg();
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}

				//Are you sure to delete
				DialogResult dlgResult = MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_371"),1100238,false) ,oTools.ApplicationName,
					MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);

				if ( dlgResult == DialogResult.Yes )
				{
					iRetVal = CanDelete(Convert.ToInt32(xtlClassType.Selection[0]["CLASS_ID"]),ref iCount);
				
					// A positive result with a zero count is the only path that goes on to delete;
					// a query failure shows M_978 and stops.
					if(iRetVal > 0)
					{
						if(iCount > 0)
						{
							MessageBox.Show( WMsg.MsgManager.GetMessage("M_3782") ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
							oTools.Msg();
							System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
							return;
						}
					}
					else
					{
						MessageBox.Show( WMsg.MsgManager.GetMessage("M_978") ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
						oTools.Msg();
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
						return;
					}

					// Link rows are deleted before the master row, both in a single command batch.
					sSQL = " DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK where CLASS_ID = " + Convert.ToInt32(xtlClassType.Selection[0]["CLASS_ID"]).ToString();
					sSQL+="; Delete from CUSTOM_CLASS_MSTR where CLASS_ID = " + Convert.ToInt32(xtlClassType.Selection[0]["CLASS_ID"]).ToString();

					sCmdSql[0]= sSQL;
					iRetVal = oTools.ExecuteSQL(oTools.Native, sCmdSql, ref sParamName, ref sErrMsg);
					
					if( iRetVal != -1)
					{
						// The key is set again so Rows.Find can locate the row by iClassID.
						// Deleting and then accepting removes the row from the table and from the
						// bound tree.
						oDsClass.Tables[0].PrimaryKey = new DataColumn[] { oDsClass.Tables[0].Columns["CLASS_ID"] };

						DataRow flRow;
						flRow =   oDsClass.Tables[0].Rows.Find(iClassID);
						flRow.Delete();
						oDsClass.AcceptChanges();

						MessageBox.Show(WMsg.MsgManager.GetMessage("M_569") ,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);	
					}
				}
			}
			catch(Exception exp){
				
				try 
				{
					oTools.ErrorLog( exp.ToString(), exp.Message,"btnRemoveClass_Click",this.Name, "Masters" );
				}
				catch{}
			}
			oTools.Msg();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.SearchClass();
			}
			catch {}
		}

		/// <summary>
		/// Pressing Enter in the look-for box runs the same search as the Search button.
		/// </summary>
		private void tsbCmbLookFor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{
					SearchClass();
				}
			}
			catch{}
		}

		/// <summary>
		/// Applies UI customisation keyed on this assembly's name to the form; a failure code or an
		/// exception leaves the form as designed.
		/// </summary>
		private void Localise()
		{
			CGuiApi oMyCodeApi = new CGuiApi();
			System.Windows.Forms.Form oSelectedForm = null;
			string sErrorMessage = string.Empty;
			try
			{
				//the final variable has to be set by the user invoking this method
				oSelectedForm = this;
				if (oMyCodeApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oSelectedForm, ref sErrorMessage) != 1) return;
			}
			catch
			{
			}
		}
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			oTools.ShowHelp_Event();
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container components are disposed only when called from Dispose, not from the
			// finalizer; base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomClassMaster));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.xtlClassType = new DevExpress.XtraTreeList.TreeList();
			this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tcInherit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpiInherit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gbCT = new System.Windows.Forms.GroupBox();
			this.lblDescr = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
			this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.btnClear = new System.Windows.Forms.ToolStripButton();
			this.btnNewCLass = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnUpdateClass = new System.Windows.Forms.ToolStripButton();
			this.btnRemoveClass = new System.Windows.Forms.ToolStripButton();
			this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlClassType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiInherit)).BeginInit();
			this.gbCT.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.xtlClassType);
			this.pnlMain.Controls.Add(this.gbCT);
			this.pnlMain.Controls.Add(this.toolStrip1);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// xtlClassType
			// 
			this.xtlClassType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDescription,
            this.tcInherit});
			resources.ApplyResources(this.xtlClassType, "xtlClassType");
			this.xtlClassType.Name = "xtlClassType";
			this.xtlClassType.OptionsBehavior.Editable = false;
			this.xtlClassType.OptionsMenu.EnableColumnMenu = false;
			this.xtlClassType.OptionsMenu.EnableFooterMenu = false;
			this.xtlClassType.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlClassType.OptionsView.AutoWidth = false;
			this.xtlClassType.OptionsView.ShowFocusedFrame = false;
			this.xtlClassType.OptionsView.ShowRoot = false;
			this.xtlClassType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiInherit});
			this.xtlClassType.Click += new System.EventHandler(this.xtlClassType_Click);
			// 
			// tlcCode
			// 
			resources.ApplyResources(this.tlcCode, "tlcCode");
			this.tlcCode.FieldName = "CLASS_NAME";
			this.tlcCode.Name = "tlcCode";
			this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcDescription
			// 
			resources.ApplyResources(this.tlcDescription, "tlcDescription");
			this.tlcDescription.FieldName = "CLASS_ID";
			this.tlcDescription.Name = "tlcDescription";
			this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tcInherit
			// 
			resources.ApplyResources(this.tcInherit, "tcInherit");
			this.tcInherit.ColumnEdit = this.rpiInherit;
			this.tcInherit.FieldName = "INHERIT_ON_REVISE";
			this.tcInherit.Name = "tcInherit";
			// 
			// rpiInherit
			// 
			resources.ApplyResources(this.rpiInherit, "rpiInherit");
			this.rpiInherit.Name = "rpiInherit";
			this.rpiInherit.ValueChecked = 1;
			this.rpiInherit.ValueUnchecked = 0;
			// 
			// gbCT
			// 
			this.gbCT.Controls.Add(this.lblDescr);
			this.gbCT.Controls.Add(this.txtName);
			resources.ApplyResources(this.gbCT, "gbCT");
			this.gbCT.Name = "gbCT";
			this.gbCT.TabStop = false;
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
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.btnClear,
            this.btnNewCLass,
            this.toolStripSeparator4,
            this.btnUpdateClass,
            this.btnRemoveClass,
            this.tsbCmbStatus,
            this.tsbHelp});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tslLookFor
			// 
			this.tslLookFor.Name = "tslLookFor";
			resources.ApplyResources(this.tslLookFor, "tslLookFor");
			// 
			// tsbCmbLookFor
			// 
			this.tsbCmbLookFor.Name = "tsbCmbLookFor";
			resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
			this.tsbCmbLookFor.Tag = "0";
			this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
			// 
			// btnSearch
			// 
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Tag = "1";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.Tag = "2";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnNewCLass
			// 
			resources.ApplyResources(this.btnNewCLass, "btnNewCLass");
			this.btnNewCLass.Name = "btnNewCLass";
			this.btnNewCLass.Tag = "3";
			this.btnNewCLass.Click += new System.EventHandler(this.btnNewCLass_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// btnUpdateClass
			// 
			resources.ApplyResources(this.btnUpdateClass, "btnUpdateClass");
			this.btnUpdateClass.Name = "btnUpdateClass";
			this.btnUpdateClass.Tag = "4";
			this.btnUpdateClass.Click += new System.EventHandler(this.btnUpdateClass_Click);
			// 
			// btnRemoveClass
			// 
			resources.ApplyResources(this.btnRemoveClass, "btnRemoveClass");
			this.btnRemoveClass.Name = "btnRemoveClass";
			this.btnRemoveClass.Tag = "5";
			this.btnRemoveClass.Click += new System.EventHandler(this.btnRemoveClass_Click);
			// 
			// tsbCmbStatus
			// 
			this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsbCmbStatus.Name = "tsbCmbStatus";
			resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
			this.tsbCmbStatus.Tag = "6";
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// frmCustomClassMaster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCustomClassMaster";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmCustomClassMaster_Load);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlClassType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiInherit)).EndInit();
			this.gbCT.ResumeLayout(false);
			this.gbCT.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
