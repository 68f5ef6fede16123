/*
 * Loads the rows of PART_GROUP_MSTR, each joined to its GENEALOGY string, into a DataSet and shows
 * them in the xtlPGM tree list, where the user can filter, add, edit and remove them. On load the
 * search combos are filled and FillPGMList runs the query, keys the table on GROUP_CODE and binds
 * its DefaultView to the list. Searching only sets a RowFilter on that view and never queries the
 * database again. New and Edit check the user's access through WSecurity, then hand a copy of the
 * DataSet and one row to frmSystemMasterEntry; Remove checks access, then deletes from the
 * database before removing the local row. Edit and delete find rows with Rows.Find, so they depend
 * on the primary key that FillPGMList sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMsg;
using Shared;
using String = System.String;

namespace Masters
{
	/// <summary>
	/// List of system masters with search, add, edit and remove.
	/// </summary>
	public class frmSystemMasterList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared tools object passed in by reference; every data access, message, log and security
		/// call in this form goes through it.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Holds the loaded list in Tables[0], whose DefaultView is the tree list's data source, so
		/// adding, deleting or filtering rows here changes what is shown.
		/// </summary>
		private System.Data.DataSet oDsSML = new System.Data.DataSet();
		/// <summary>
		/// Replaced with a fresh Copy of oDsSML before each add or edit and passed to the entry
		/// dialog, so nothing the dialog does to it reaches oDsSML.
		/// </summary>
		private DataSet oDsSMLCopy;
		/// <summary>
		/// One-element query array; element 0 is the text that FillPGMList passes to GetData.
		/// </summary>
		private string[] sSql = new string[1];

		/// <summary>
		/// Holds the most recently opened entry dialog; New reads its bclick flag after ShowDialog
		/// returns.
		/// </summary>
		private frmSystemMasterEntry ofrmEntry = null;

		private string sEmptyString = "";

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripTextBox ttxtRStest;
		private System.Windows.Forms.ToolStripButton tbtnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbtnNew;
		private System.Windows.Forms.ToolStripButton tbtnEdit;
		private System.Windows.Forms.ToolStripButton tbtnRemove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbtnClear;
		private System.Windows.Forms.ToolStripButton tbtnClose;

		private DevExpress.XtraTreeList.TreeList treelist;
		private DevExpress.XtraTreeList.TreeList xtlPGM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartGroupCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartGroupDesc;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartGroupRemarks;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcServerID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSICode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedBy;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedOn;
		private System.Windows.Forms.ToolStripComboBox tsCmbLookFor;
		private System.Windows.Forms.ToolStripComboBox tsCmbSearch;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tcGroupID;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParGeno;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartGenoKey;
		private ToolStripButton tsbHelp;
		/// 
        /// Required designer variable.
        /// 
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Plain constructor; the Close button keeps whatever visibility the designer resources
		/// give it.
		/// </summary>
		public frmSystemMasterList(ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			oTools = roTools;
			InitializeComponent();
		}

		/// <summary>
		/// Shows the Close button only when sView is exactly "Classic", a case-sensitive match; any
		/// other value hides it.
		/// </summary>
		public frmSystemMasterList(string sView , ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			oTools = roTools;
			InitializeComponent();
			if(sView=="Classic")
				tbtnClose.Visible=true;
			else
				tbtnClose.Visible=false;
		}
		
		/// <summary>
		/// Errors anywhere in loading are swallowed, so a failure part way leaves the form open
		/// with only the steps that ran before it.
		/// </summary>
		private void frmSystemMasterList_Load(object sender, System.EventArgs e)
		{
			int iReturn=-1;
			string sLoginName;
			WSecurity.Tools oSecTools;

			try									
			{
				oTools.Msg("Loading...");
				Cursor.Current = Cursors.WaitCursor;
				oTools.Localize(this,Shared.Enumerators.FormID.SYS_MASTER_LIST);
				sLoginName=oTools.LoginName;
				oSecTools=new WSecurity.Tools(ref oTools);

				tbtnEdit.Enabled=false;
				tbtnRemove.Enabled=false;

				// The genealogy column is hidden (VisibleIndex -1) when IntegratePart is 0 and
				// placed at index 4 for any other value.
				if(oTools.IntegratePart ==0)
				{
					tlcParGeno.VisibleIndex=-1;
				}
				else
					tlcParGeno.VisibleIndex=4;

				tbtnNew.Enabled=true;
				tbtnEdit.Enabled=true;
				tbtnRemove.Enabled=true;
				tbtnClear.Enabled=true;
				tbtnClose.Enabled=true;

				FillSearchCriteria();
				Search.CommomSearch oSearch;
				oSearch =new Search.CommomSearch(ref oTools);
				oSearch.FillSearchCombo(tsCmbLookFor , Search.CommomSearch.SearhModule.SYSTEM );

				sSql[0] ="*,SELECT PART_GROUP_MSTR.GROUP_ID, PART_GROUP_MSTR.GROUP_CODE, PART_GROUP_MSTR.GROUP_DESC, PART_GROUP_MSTR.REMARKS,PART_GROUP_MSTR.PART_GENO_KEY,  PART_GROUP_MSTR.SRV_ID, PART_GROUP_MSTR.IDENTIFIER_CODE, PART_GROUP_MSTR.LAST_EDITED_BY,  PART_GROUP_MSTR.LAST_EDITED_ON, GENEALOGY.GENEALOGY_STRING  FROM  PART_GROUP_MSTR LEFT JOIN  GENEALOGY ON PART_GROUP_MSTR.PART_GENO_KEY = GENEALOGY.GENO_KEY ";
					
				// FillPGMList returns 1 only when the data was loaded and bound, so the list is
				// selected only after a successful load.
				iReturn=FillPGMList(sSql);

				if(iReturn==1)
					SelectFromPGMList(0);
				if(iReturn==1)
				{
					if(xtlPGM.Nodes.Count>0)
					{
						xtlPGM.Nodes.FirstNode.Selected =true;
					}
				}
				ttxtRStest.Focus();
				Localise();
			}
			catch
			{}
		}

		/// 
		/// This Function is to select a node in the list..
		/// 
		/// 0 For Select First node
		/// 1 For Require a selected node in the list
		/// 2 For Select Last Node 

		private int SelectFromPGMList(int viSelectMode)
		{
			// Modes: 0 selects the first node, 2 selects the last, 1 needs an existing selection;
			// any other mode clears the selection, selects nothing and still returns 1. Returns -1
			// when the list is empty or an error is caught.
			try
			{
				if(xtlPGM.Nodes.FirstNode == null) 
					return -1;
				// With mode 1 and a selection present, the selection is cleared below and no node
				// is selected again, and 1 is still returned.
				if(viSelectMode == 1 && xtlPGM.Selection[0] == null) 
					return -1;

				if( xtlPGM.Selection[0] != null)
				{
					xtlPGM.Selection.Clear();
				}
				// Select First Node form list
				if( viSelectMode == 0 )
				{
					xtlPGM.Nodes.FirstNode.Selected =true;
				}
					// Select last Node form list
				else if( viSelectMode == 2 )
				{
					xtlPGM.Nodes.LastNode.Selected =true;
				}
				return 1;
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3696")+Environment.NewLine+ex.Message,1100414,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"SelectFromPGMList",this.Name,"Masters");
				}
				catch{}
			}
			return -1;
		}

		/// <summary>
		/// Runs sSystem[0] through GetData into oDsSML and binds the result; returns 1 on success
		/// and -1 when GetData fails or an exception is caught, and restores the cursor and status
		/// text in both cases.
		/// </summary>
		private int FillPGMList(string[] sSystem)
		{
			int iReturn = -1;
			string sError= sEmptyString;
			string[] sMasterSql = new string[1];

			Cursor.Current =Cursors.WaitCursor;
			oTools.Msg("Loading Data...");		
			try
			{
				sMasterSql[0] = sSystem[0];
				
				iReturn = oTools.GetData(oTools.Native , sMasterSql , ref oDsSML , ref sError );
				
				// GetData reports failure as -1 with its text in sError, which is added to the
				// message shown before jumping to the shared exit.
				if(iReturn == -1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3682")+Environment.NewLine+sError,1100411,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					goto Result;	
				}

				// Set Primary key for search.
				oDsSML.Tables[0].PrimaryKey = new DataColumn[]{oDsSML.Tables[0].Columns["GROUP_CODE"]};

				// Binding the DefaultView, not the table, is what lets GenerateSearch and Clear
				// filter the list through RowFilter alone.
				xtlPGM.DataSource = oDsSML.Tables[0].DefaultView;
				xtlPGM.KeyFieldName = "GROUP_CODe";
				iReturn = 1;
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3682")+Environment.NewLine+ex.Message,1100412,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"FillPGMList",this.Name,"Masters");
				}
				catch{}
				iReturn = -1;
			}
			Result:
			Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iReturn;
			
		}

		/// <summary>
		/// Returns 1 once the database delete succeeds, even if removing the local row then fails,
		/// and -1 when the list is empty, nothing is selected, the user answers No, or the delete
		/// fails.
		/// </summary>
		private int DeleteCurrentRecord()
		{
			int iReturn = -1;
			string sError = sEmptyString;
			string sGroupCode;
			string[] sMasterSql= new string[1];
			string[] sOUTReturn = null;

			Cursor.Current = Cursors.WaitCursor;
			if(!(xtlPGM.Nodes.Count>0))
			{
				MessageBox.Show(oTools.GetMessage("List is empty, No entry to delete.",1100429,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				goto Result;
			}
			if(xtlPGM.Selection[0] == null)
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3241"),1100430,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);	
				goto Result;
			}
			
			// Answering No skips the delete and leaves iReturn at -1.
			if(MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_319")+Environment.NewLine+"System  Code:"+xtlPGM.Selection[0].GetValue("GROUP_CODE").ToString() ,1100433,false),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
				goto Result;

			// This Rows.Find sits outside the try below, so an exception here is not caught in
			// this method and reaches the caller.
			oTools.Msg("Saving Changes...");		
			//Search Which row to delete in dataset
			sGroupCode = oDsSML.Tables[0].Rows.Find(xtlPGM.Selection[0].GetValue("GROUP_CODE"))["GROUP_CODE"].ToString();

			//Remove record using GROUP_CODE
			sMasterSql[0] = "DELETE FROM PART_GROUP_MSTR WHERE GROUP_CODE= N'"+oTools.CompileSQL(xtlPGM.Selection[0].GetValue("GROUP_CODE").ToString())+"'";

			// The database row goes first and the local row only after that succeeds, so a failed
			// delete leaves the list unchanged.
			try
			{
				iReturn = oTools.ExecuteSQL(oTools.Native , sMasterSql , ref sOUTReturn , ref sError);

				if(iReturn == -1)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3787"),1100350,false),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					goto Result;
				}
				// Set before the local removal, so if that removal fails the method still reports
				// 1 because the database row is already gone.
				iReturn = 1;

				try
				{
					//Delete from Local dataset
					DataRow deleteRow =oDsSML.Tables[0].Rows.Find(xtlPGM.Selection[0].GetValue("GROUP_CODE"));
					deleteRow.Delete();
					// AcceptChanges turns the Deleted row into a real removal, so the DefaultView
					// and the tree list no longer show it.
					oDsSML.AcceptChanges();
				}
                catch(Exception ex)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3695")+Environment.NewLine+"Code:"+sGroupCode+Environment.NewLine+"But failed to remove from the list you are viewing..."+Environment.NewLine+ex.Message,1100435,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					try
					{
						oTools.ErrorLog(ex.ToString(),ex.Message,"DeleteCurrentRecord",this.Name,"Masters");
					}
					catch{}
					goto Result;
				}
			}
            catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3683")+Environment.NewLine+ex.Message,1100436,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"DeleteCurrentRecord",this.Name,"Masters");
				}
				catch{}
				iReturn = -1;
			}
		
			Result:
				Cursor.Current = Cursors.Default;
			oTools.Msg();
			return iReturn;
		}


		/// <summary>
		/// Each entry is a visible label, padding from GetString, then a column name;
		/// GenerateSearch reads the column name back from the end of the entry text. Index 0 is
		/// selected when any entry exists.
		/// </summary>
		private void FillSearchCriteria()
		{
			tsCmbSearch.Items.Add("System Code" + oTools.GetString(" " , 1000) + "GROUP_CODE");
			tsCmbSearch.Items.Add("System Description" + oTools.GetString(" " , 1000) + "GROUP_DESC");
			tsCmbSearch.Items.Add("System Identifier Code"+ oTools.GetString(" " , 1000) + "IDENTIFIER_CODE");
			tsCmbSearch.SelectedIndex = tsCmbSearch.Items.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// Filters the bound view by prefix. Example: field entry "System Code" with its padding
		/// and GROUP_CODE, and typed text "AB", give the RowFilter GROUP_CODE LIKE 'AB%'.
		/// </summary>
		private void GenerateSearch()
		{
			try
			{

				string sData = oTools.CompileSQL(tsCmbLookFor.Text.ToString().Trim());
				// Drops the first 850 characters and trims the rest, so only the column name is
				// left as long as the label plus padding runs past offset 850.
				string sField = tsCmbSearch.Text.Substring( 850 , tsCmbSearch.Text.Length - 850).Trim();
				if(sData != string.Empty)
				{
					try
					{
						// An expression the view rejects shows a message and returns early, so the
						// search text is not saved to the combo history.
						oDsSML.Tables[0].DefaultView.RowFilter = sField + " LIKE '" + sData + "%'";
					}
					catch
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						return;
					}
				}
				else
				{
					// With no search text, this filter replaces any earlier one and shows the rows
					// whose GROUP_ID is not -999.
					oDsSML.Tables[0].DefaultView.RowFilter = "GROUP_ID <>"+ (-999).ToString();
				}
				// The current text is saved to the search combo history only when a column name
				// was found.
				if(!sField.Equals(""))
				{ 
					Search.CommomSearch oSearch;
					oSearch =new Search.CommomSearch(ref oTools); 
					oSearch.SaveSearchCombo(tsCmbLookFor , Search.CommomSearch.SearhModule.SYSTEM );
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3683")+Environment.NewLine+ex.Message,1100436,true),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{	
					oTools.ErrorLog(ex.ToString(),ex.Message,"GenerateSearch",this.Name,"Masters");
				}
				catch{}
			}
		}

		/// <summary>
		/// Requires ADD access. The new row is built from oDsSML's table, so it has the list's
		/// columns, but it joins the table only when the dialog sets bclick and leaves a GROUP_CODE
		/// that is not blank after trimming.
		/// </summary>
		private void tbtnNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				oTools.Msg("Loading");
					bool _return = false;
					string _sMessage=string.Empty;
					WSecurity.CSecurity oSecurity;
					oSecurity=new WSecurity.CSecurity(ref oTools);
					_return=oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.System , 66 ,oTools.LoginName, WSecurity.CSecurity.SecurityAccess.ADD ,ref _sMessage );
					if(!_return)
					{
						MessageBox.Show(_sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);			
						return;
					}

				oDsSMLCopy = new DataSet();
				oDsSMLCopy = oDsSML.Copy();

				DataRow NewRow = oDsSML.Tables[0].NewRow();
				ofrmEntry = new frmSystemMasterEntry( ref oTools, ref oDsSMLCopy, ref NewRow, "ADD" );
				ofrmEntry.ShowDialog();
				if (ofrmEntry.bclick==true)
				{
					string sgroupcode=NewRow["GROUP_CODE"].ToString().Trim();

					if(!sgroupcode.Equals(sEmptyString))
					{
						oDsSML.Tables[0].Rows.Add( NewRow );
						// AcceptChanges marks the added row Unchanged, so the local list treats it
						// as already saved.
						oDsSML.AcceptChanges();

					}

					// Finds the node for the new code and makes it the focused and only selected
					// node.
					if (xtlPGM.Nodes.Count > 0)
					{
						DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlPGM.FindNodeByFieldValue("GROUP_CODE",sgroupcode);
						if (xtlPGM.FocusedNode != null)
							xtlPGM.FocusedNode.Focused.Equals(false);
						xtlPGM.Selection.Clear();
						xtlPGM.FocusedNode =oNode;
						oNode.Selected =true;
					}
					}
				else
				{
					// When the dialog was not confirmed, focus is set to the first node and then
					// cleared, and the selection is emptied.
					xtlPGM.FocusedNode = xtlPGM.Nodes.FirstNode;
					xtlPGM.FocusedNode = null;
					xtlPGM.Selection.Clear();
 
				}
			}
							
			catch(Exception ex)		
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(ex.ToString(),ex.Message,"tbtnNew_Click",this.Name,"Masters");
				}
				catch{}	
			}


		}

		/// <summary>
		/// Needs a non-empty list, a selected node and UPDATE access. The entry dialog gets the
		/// live row found by GROUP_CODE together with a copy of the data set, and all errors are
		/// swallowed.
		/// </summary>
		private void tbtnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{

				oTools.Msg("Checking...");
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				if(xtlPGM.Nodes.Count == 0)
					goto Result;
				if(xtlPGM.Selection.Count==0)
				{
					MessageBox.Show( WMsg.MsgManager.GetMessage("M_2680"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					goto Result;	
				}
				
				if(xtlPGM.Selection[0].Equals(""))
				{
					goto Result;
				}
				
						bool	_return;
						string _sMessage=string.Empty;
						WSecurity.CSecurity oSecurity;
						oSecurity=new WSecurity.CSecurity(ref oTools);
						_return=oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.System , 66,oTools.LoginName, WSecurity.CSecurity.SecurityAccess.UPDATE ,ref _sMessage );
						if(!_return)
						{
							MessageBox.Show(_sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);			
							goto Result;
						}

				DevExpress.XtraTreeList.Nodes.TreeListNode node = xtlPGM.Selection[0];
				

				oTools.Msg("Loading");
				oDsSMLCopy = new System.Data.DataSet();
				oDsSMLCopy = oDsSML.Copy();

				// Rows.Find works only because FillPGMList made GROUP_CODE the primary key.
				DataRow DataRows= oDsSML.Tables[0].Rows.Find(xtlPGM.Selection[0][("GROUP_CODE")].ToString());

				ofrmEntry = new frmSystemMasterEntry(ref oTools, ref oDsSMLCopy,ref DataRows,"EDIT");
				ofrmEntry.ShowDialog();
				
				// Runs whether or not the dialog was confirmed, and marks any change made to the
				// live row as accepted.
				oDsSML.AcceptChanges();
				// The node reference was taken before the dialog opened and is selected again once
				// it closes.
				node.Selected =true;
			}
			catch{}
			Result:
				oTools.Msg();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Requires DELETE access first; DeleteCurrentRecord's return value is ignored and any
		/// exception is swallowed.
		/// </summary>
		private void tbtnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
					bool _return = false;
					string _sMessage = string.Empty;
					WSecurity.CSecurity oSecurity;
					oSecurity = new WSecurity.CSecurity(ref oTools);
					_return = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.System, 66, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.DELETE, ref _sMessage);
					if(!_return)
					{
						MessageBox.Show(_sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);			
						return;
					}

				DeleteCurrentRecord();
			}
			catch{}
		}

		private void tbtnSearch_Click(object sender, System.EventArgs e)
		{
			try	
			{
				GenerateSearch();
			}	
			catch{}
		}

		/// <summary>
		/// Enter runs the same search as the Search button.
		/// </summary>
		private void tsCmbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try	
			{
				if(System.Windows.Forms.Keys.Return==(Keys)e.KeyCode)
				{
					GenerateSearch();
				}
			}
			catch{}
		}

		/// <summary>
		/// Applies the same filter that an empty search uses. Clearing the text also raises
		/// TextChanged, which runs GenerateSearch again with empty input.
		/// </summary>
		private void tbtnClear_Click(object sender, System.EventArgs e)
		{
			string[] _emptyString = new string[1];
			
			try	
			{
				oDsSML.Tables[0].DefaultView.RowFilter = "GROUP_ID <>"+ (-999).ToString();
				tsCmbLookFor.Text = string.Empty;
			}
			catch{}
		}

		private void tbtnClose_Click(object sender, System.EventArgs e)
		{			
			Close();
		}


		/// <summary>
		/// Repaints the list only when it has nodes and a selection.
		/// </summary>
		private void xtlPGM_Click(object sender, EventArgs e)
		{
			try
			{
				if(xtlPGM.Nodes.Count > 0)
				{
					if(xtlPGM.Selection.Count > 0)
					{
						xtlPGM.Refresh();
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Runs the search on every change to the text, so the list is filtered as the user types.
		/// </summary>
		private void tsCmbLookFor_TextChanged(object sender, System.EventArgs e)
		{
			try	
			{

				GenerateSearch();
			}
			catch{}
		}
		#region Localise
        /// 
        /// Summary description for Localise.
        /// 
        private void Localise()
        {
            // Passes this form and the executing assembly's name to CustomiseUI; a result other
            // than 1, or an exception, leaves the form as it is.
            CGuiApi oApi = new CGuiApi();
            Form ctrForm = null;
            string sErrorCode = String.Empty;
            try
            {
                ctrForm = this;
                int iResult = oApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref ctrForm, ref sErrorCode);
                if (iResult != 1)
                {
                	return;
                }
            }
            catch
            {
            }
        }
        #endregion Localise

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }



		/// 
		/// Clean up any resources being used.
		/// 
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only on an explicit dispose; the base class handles the
			// rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsCmbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.ttxtRStest = new System.Windows.Forms.ToolStripTextBox();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.treelist = new DevExpress.XtraTreeList.TreeList();
            this.xtlPGM = new DevExpress.XtraTreeList.TreeList();
            this.tlcPartGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPartGroupDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPartGroupRemarks = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcServerID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParGeno = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPartGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSICode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcGroupID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treelist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPGM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsCmbLookFor,
            this.tsCmbSearch,
            this.tbtnSearch,
            this.tbtnClear,
            this.toolStripSeparator4,
            this.tbtnNew,
            this.tbtnEdit,
            this.tbtnRemove,
            this.toolStripSeparator3,
            this.tbtnClose,
            this.ttxtRStest,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsCmbLookFor
            // 
            this.tsCmbLookFor.Name = "tsCmbLookFor";
            resources.ApplyResources(this.tsCmbLookFor, "tsCmbLookFor");
            this.tsCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsCmbLookFor_KeyDown);
            this.tsCmbLookFor.TextChanged += new System.EventHandler(this.tsCmbLookFor_TextChanged);
            // 
            // tsCmbSearch
            // 
            this.tsCmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsCmbSearch.Name = "tsCmbSearch";
            resources.ApplyResources(this.tsCmbSearch, "tsCmbSearch");
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbtnNew
            // 
            resources.ApplyResources(this.tbtnNew, "tbtnNew");
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbtnClose
            // 
            resources.ApplyResources(this.tbtnClose, "tbtnClose");
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // ttxtRStest
            // 
            this.ttxtRStest.Name = "ttxtRStest";
            resources.ApplyResources(this.ttxtRStest, "ttxtRStest");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // treelist
            // 
            resources.ApplyResources(this.treelist, "treelist");
            this.treelist.Name = "treelist";
            // 
            // xtlPGM
            // 
            this.xtlPGM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPartGroupCode,
            this.tlcPartGroupDesc,
            this.tlcPartGroupRemarks,
            this.tlcServerID,
            this.tlcParGeno,
            this.tlcPartGenoKey,
            this.tlcSICode,
            this.tlcLastEditedBy,
            this.tlcLastEditedOn,
            this.tcGroupID});
            resources.ApplyResources(this.xtlPGM, "xtlPGM");
            this.xtlPGM.Name = "xtlPGM";
            this.xtlPGM.OptionsBehavior.Editable = false;
            this.xtlPGM.OptionsMenu.EnableColumnMenu = false;
            this.xtlPGM.OptionsMenu.EnableFooterMenu = false;
            this.xtlPGM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPGM.OptionsView.AutoWidth = false;
            this.xtlPGM.OptionsView.ShowFocusedFrame = false;
            this.xtlPGM.OptionsView.ShowRoot = false;
            this.xtlPGM.Click += new System.EventHandler(this.xtlPGM_Click);
            // 
            // tlcPartGroupCode
            // 
            resources.ApplyResources(this.tlcPartGroupCode, "tlcPartGroupCode");
            this.tlcPartGroupCode.FieldName = "GROUP_CODE";
            this.tlcPartGroupCode.Name = "tlcPartGroupCode";
            this.tlcPartGroupCode.OptionsColumn.AllowMove = false;
            this.tlcPartGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPartGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPartGroupDesc
            // 
            resources.ApplyResources(this.tlcPartGroupDesc, "tlcPartGroupDesc");
            this.tlcPartGroupDesc.FieldName = "GROUP_DESC";
            this.tlcPartGroupDesc.Name = "tlcPartGroupDesc";
            this.tlcPartGroupDesc.OptionsColumn.AllowMove = false;
            this.tlcPartGroupDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPartGroupDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPartGroupRemarks
            // 
            resources.ApplyResources(this.tlcPartGroupRemarks, "tlcPartGroupRemarks");
            this.tlcPartGroupRemarks.FieldName = "REMARKS";
            this.tlcPartGroupRemarks.Name = "tlcPartGroupRemarks";
            this.tlcPartGroupRemarks.OptionsColumn.AllowMove = false;
            this.tlcPartGroupRemarks.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPartGroupRemarks.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcServerID
            // 
            resources.ApplyResources(this.tlcServerID, "tlcServerID");
            this.tlcServerID.FieldName = "SRV_ID";
            this.tlcServerID.Name = "tlcServerID";
            this.tlcServerID.OptionsColumn.AllowMove = false;
            this.tlcServerID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcServerID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcParGeno
            // 
            resources.ApplyResources(this.tlcParGeno, "tlcParGeno");
            this.tlcParGeno.FieldName = "GENEALOGY_STRING";
            this.tlcParGeno.Name = "tlcParGeno";
            this.tlcParGeno.OptionsColumn.AllowMove = false;
            this.tlcParGeno.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcPartGenoKey
            // 
            resources.ApplyResources(this.tlcPartGenoKey, "tlcPartGenoKey");
            this.tlcPartGenoKey.FieldName = "PART_GENO_KEY";
            this.tlcPartGenoKey.Name = "tlcPartGenoKey";
            this.tlcPartGenoKey.OptionsColumn.AllowMove = false;
            this.tlcPartGenoKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcSICode
            // 
            resources.ApplyResources(this.tlcSICode, "tlcSICode");
            this.tlcSICode.FieldName = "IDENTIFIER_CODE";
            this.tlcSICode.Name = "tlcSICode";
            this.tlcSICode.OptionsColumn.AllowEdit = false;
            this.tlcSICode.OptionsColumn.AllowMove = false;
            this.tlcSICode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSICode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedBy
            // 
            resources.ApplyResources(this.tlcLastEditedBy, "tlcLastEditedBy");
            this.tlcLastEditedBy.FieldName = "LAST_EDITED_BY";
            this.tlcLastEditedBy.Name = "tlcLastEditedBy";
            this.tlcLastEditedBy.OptionsColumn.AllowMove = false;
            this.tlcLastEditedBy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedOn
            // 
            resources.ApplyResources(this.tlcLastEditedOn, "tlcLastEditedOn");
            this.tlcLastEditedOn.FieldName = "LAST_EDITED_ON";
            this.tlcLastEditedOn.Name = "tlcLastEditedOn";
            this.tlcLastEditedOn.OptionsColumn.AllowMove = false;
            this.tlcLastEditedOn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedOn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tcGroupID
            // 
            this.tcGroupID.FieldName = "GROUP_ID";
            this.tcGroupID.Name = "tcGroupID";
            this.tcGroupID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSystemMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlPGM);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmSystemMasterList";
            this.Load += new System.EventHandler(this.frmSystemMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treelist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPGM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
