/*
 * Windows Forms list screen for part types (ID, code, description, assembly flag), shown in a
 * DevExpress TreeList bound to the DefaultView of the first table in oDsSearchResults. Load
 * fetches that DataSet through CPartTypeMaster, FillData and FillGrid bind it, and the search
 * combos, localisation and workflow manager are then set up. Search narrows the same DefaultView
 * with a RowFilter, so the grid updates without reloading. New and Edit check security, pass a
 * one-row clone of the DataSet by ref to the frmPartTypeMaster dialog, then merge it back by the
 * PART_TYPE_ID primary key that FillGrid sets. Remove confirms, deletes through CPartTypeMaster
 * and drops the node.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WBizLogics;
using WMstLogics;
using Shared;
using WSecurity;
using Search;
using WMsg;
using Tools = Shared.Tools;


namespace Masters
{
	public class frmPartTypeMasterList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared data behind the grid; FillGrid binds its first table's DefaultView, so filters
		/// and merges applied here appear in the tree list directly.
		/// </summary>
		private System.Data.DataSet oDsSearchResults;
		/// <summary>
		/// Tools instance handed in by the constructor; used for error logging, status messages,
		/// the login name and the application name in every message box.
		/// </summary>
		private Tools oTools ;
		private frmPartTypeMaster ofrmPartTypeMaster;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbtnRemove;
		private System.Windows.Forms.ToolStripButton tbtnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tbtnClear;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tbtnNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbtnEdit;
		private System.Windows.Forms.ToolStripButton btnRefresh;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox tsSearch;
		private System.Windows.Forms.ToolStripLabel tlSearch;
		private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
		private DevExpress.XtraTreeList.TreeList xtlPartTypeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPARTTYPEID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPART_TYPE_DESC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPART_TYPE_CODE;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsAssembly;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		/// <summary>
		/// Error text filled by the CPartTypeMaster calls in Remove, Refresh and Clear; Load
		/// declares its own local of the same name instead.
		/// </summary>
		private string sErr = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmPartTypeMasterList(ref Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Load, the click handlers and every catch block use oTools, so the form is usable
			// only through this constructor.
			oTools = roTools;
		}

		/// <summary>
		/// Creates a part type: checks Create rights, gives the dialog a blank row, and shows the
		/// row in the grid if the dialog leaves a saved ID in it.
		/// </summary>
		private void tbtnNew_Click(object sender, System.EventArgs e)
		{
			DataSet oDs=new DataSet();
			DataRow oDr=null;
			try
			{	
				bool blnCanCreate=false;
				string sMessage=string.Empty;
				//Check the user has rights to create
				CSecurity oSecurity = new CSecurity(ref oTools);
				blnCanCreate = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Parts, 
					57,oTools.LoginName,CSecurity.SecurityAccess.Create,ref sMessage);
				if(!blnCanCreate)
				{
					MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// Clone copies the schema, including the primary key, but no rows, so the dialog
				// receives exactly one row; if oDsSearchResults is null the exception is only
				// logged, with no message shown.
				oDs=oDsSearchResults.Clone();
				oDr=oDs.Tables[0].NewRow();
				// ID 0 marks the row as not yet saved; the check after the dialog relies on this
				// value.
				oDr["PART_TYPE_ID"]=0;
				oDr["PART_TYPE_CODE"]=string.Empty;
				oDr["PART_TYPE_DESC"]=string.Empty;
				oDr["IS_ASSEMBLY"]="NO";

				oDs.Tables[0].Rows.Add(oDr);
				oDs.AcceptChanges();
				
				ofrmPartTypeMaster = new frmPartTypeMaster(ref oTools,ref oDs);
				ofrmPartTypeMaster.ShowDialog();
				
				if (oDs!=null && oDs.Tables.Count>0 && oDs.Tables[0].Rows.Count>0)
				{
					// A positive ID means the dialog stored the record and wrote its new ID into
					// the row; 0 means nothing was saved and the grid is left untouched.
					if (Convert.ToInt32(oDs.Tables[0].Rows[0]["PART_TYPE_ID"].ToString())>0)
					{
						if (oDsSearchResults!=null && oDsSearchResults.Tables.Count>0 && oDsSearchResults.Tables[0].Rows.Count>0)
							oDsSearchResults.Tables[0].DefaultView.RowFilter = "PART_TYPE_CODE  LIKE '%'";
						
						// Merge matches rows on PART_TYPE_ID; the new ID is not yet in the table,
						// so the row is added, and the code then focuses the last node, taking it
						// to be that row.
						oDsSearchResults.Merge(oDs) ;
						oDsSearchResults.AcceptChanges();
						
						if (this.xtlPartTypeList.Nodes.Count >0)
						{
							this.xtlPartTypeList.FocusedNode = this.xtlPartTypeList.Nodes.LastNode;
							this.xtlPartTypeList.MakeNodeVisible(xtlPartTypeList.Nodes.LastNode);
							this.xtlPartTypeList.Nodes.LastNode.Selected = true;
						}
					}
				}
				
			}
			catch(Exception e1)
			{
				try{oTools.ErrorLog(e1.ToString(),e1.Message,"tbtnNew_Click", this.Name, "Masters");}catch{}
			}
		}

		/// <summary>
		/// Startup order: styling, data load and binding, recent-search combo, criteria combo,
		/// localisation, then workflow initialisation; any exception is shown and logged, leaving
		/// the form open.
		/// </summary>
		private void frmPartTypeMasterList_Load(object sender, System.EventArgs e)
		{
			string sErr="";
			CEnum.ReturnCodes iRC = CEnum.ReturnCodes.FAILED;
			try
			{
				CWEIManager oMgr;
				System.Object oParent;
				// Consider Skins and Fonts.
				Shared.WidowsXP.XPVisualize(this);

				CPartTypeMaster oPartTypeDetails = new CPartTypeMaster() ;
				// Fills oDsSearchResults by ref; on failure the grid stays unbound and later New,
				// Edit or Search calls end in their own catch blocks.
				iRC = oPartTypeDetails.GetPartTypeDetails(ref oDsSearchResults, ref sErr);
				if (iRC == CEnum.ReturnCodes.SUCCESS)
					FillData(ref oDsSearchResults, ref sErr);
					
				//Get the recent search result and show in the combo box from the file
				CommomSearch oCommomSearch = new CommomSearch(ref oTools) ;
				oCommomSearch.FillSearchCombo(tsSearch,CommomSearch.SearhModule.PARTTYPE);

				//Fill the SearchCriteria combo with predefined items
				FillSearchCriteria();
				Localise();
				

				//************Form level code for WorkFlow******************
				
				oMgr = new CWEIManager(ref oTools);
				// Initialise takes a ref object, and this cannot be passed by ref, so the form is
				// copied into a local first.
				oParent = this ;
				string sMessage=string.Empty;
				// The result of the workflow initialisation is not acted on; a failure still
				// leaves the form running.
				if(oMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oParent,ref sMessage)==(int)CEnum.ReturnCodes.FAILED)
				{
				}
				//***********************************************************
				
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message ,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try{oTools.ErrorLog(err.ToString() ,err.Message,"frmPartTypeMasterList_Load", this.Name, "Masters");}catch{}
			}
			finally
			{
				sErr = null;
			}
		}

		private void tbtnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				SearchPartType();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message ,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try{oTools.ErrorLog(err.ToString(),err.Message,"tbtnSearch_Click", this.Name, "Masters");}catch{}
			}
		}

		/// <summary>
		/// Edits the selected part type: needs a selection and Edit rights, then passes a one-row
		/// copy to the dialog.
		/// </summary>
		private void tbtnEdit_Click(object sender, System.EventArgs e)
		{
			int iPartTypeId =0;
			DataSet oDsTemp=new DataSet();
			DataRow oDr=null;
			try
			{
				if (xtlPartTypeList.Selection[0] == null)
				{
					MessageBox.Show(MsgManager.GetMessage("M_3247"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					bool blnCanEdit=false;
					string sMessage=string.Empty;
					//Check the user has rights to Edit
					CSecurity oSecurity = new CSecurity(ref oTools);
					blnCanEdit = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Parts, 
						57,oTools.LoginName,CSecurity.SecurityAccess.Edit,ref sMessage);
					if(!blnCanEdit)
					{
						MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}

					// ID of the selected node, used to find the matching row in the bound table.
					iPartTypeId = Convert.ToInt32(xtlPartTypeList.Selection[0]["PART_TYPE_ID"].ToString());
					oDsTemp=null;
					oDsTemp= oDsSearchResults.Clone();

					// Rows.Find requires the primary key that FillGrid sets; ImportRow copies the
					// row's values into the clone so the dialog does not work on the displayed
					// row.
					oDr=oDsSearchResults.Tables[0].Rows.Find(iPartTypeId) ;
					oDsTemp.Tables[0].ImportRow(oDr); 
					oDsTemp.AcceptChanges();

					ofrmPartTypeMaster = new frmPartTypeMaster(ref oTools,ref oDsTemp) ;
					ofrmPartTypeMaster.ShowDialog();

					// Only a successful save is merged; Merge on the primary key overwrites the
					// existing row with the edited values.
					if (ofrmPartTypeMaster.bAddEditSuccess)
					{
						oDsSearchResults.Merge(oDsTemp) ;
						oDsSearchResults.AcceptChanges();
                        tsSearch.Text = string.Empty;
                        tsSearchcryteria.Text = string.Empty;
					}
				}
			}
			catch(Exception err)
			{
				try{oTools.ErrorLog(err.ToString(),err.Message,"tbtnEdit_Click", this.Name, "Masters");}catch{}
			}			
		}

		/// <summary>
		/// Delete flow in order: selection check, Delete rights, a Yes/No prompt defaulting to No,
		/// the database delete, then removal of the node.
		/// </summary>
		private void tbtnRemove_Click(object sender, System.EventArgs e)
		{
			CEnum.ReturnCodes iRC = CEnum.ReturnCodes.FAILED;			
			CPartTypeMaster clsPartTypeMaster = new CPartTypeMaster() ;
			try
			{
				if (xtlPartTypeList.Selection[0] == null)
				{
					MessageBox.Show(MsgManager.GetMessage("M_3249"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}

				bool blnCanDelete=false;
				string sMessage=string.Empty;
				//Check the user has rights to delete
				CSecurity oSecurity = new CSecurity(ref oTools);
				blnCanDelete = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Parts, 
					57,oTools.LoginName,CSecurity.SecurityAccess.Delete,ref sMessage);
				if(!blnCanDelete)
				{
					MessageBox.Show(sMessage,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}

				if (MessageBox.Show(MsgManager.GetMessage("M_342"),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					sErr = "";
					// sErr is reset first so the text checked afterwards comes only from this
					// delete call.
					iRC =clsPartTypeMaster.Delete(Convert.ToInt32(xtlPartTypeList.Selection[0]["PART_TYPE_ID"]),ref sErr);
					if(iRC != CEnum.ReturnCodes.SUCCESS)
					{
						// A failed delete is thrown so the catch below shows sErr to the user and
						// logs it; the node is not removed.
						throw new Exception(sErr);
					}
					this.xtlPartTypeList.Nodes.Remove(xtlPartTypeList.Selection[0]);

					if(sErr != MsgManager.GetMessage("")) MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}	
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message ,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try{oTools.ErrorLog(err.ToString(),err.Message,"tbtnRemove_Click", this.Name, "Masters");}catch{}
			}
			finally
			{			
			}
		}

		/// <summary>
		/// Reloads the data and rebinds the grid; unlike Load and Clear, FillData runs whatever
		/// code GetPartTypeDetails returns.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				CEnum.ReturnCodes iRC = CEnum.ReturnCodes.FAILED;			
				CPartTypeMaster clsPartTypeDetails = new CPartTypeMaster();
				sErr = "";
				iRC=clsPartTypeDetails.GetPartTypeDetails(ref oDsSearchResults,ref sErr);
				FillData(ref oDsSearchResults, ref sErr);
				
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message ,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try{oTools.ErrorLog(err.ToString(),err.Message,"btnRefresh_Click", this.Name, "Masters");}catch{}
			}
			finally
			{			
			}
		}

		/// <summary>
		/// Empties the search text, reloads the data and rebinds the grid on success; both catch
		/// blocks swallow errors without a message or a log entry.
		/// </summary>
		private void tbtnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				CEnum.ReturnCodes iRC = CEnum.ReturnCodes.FAILED;			
				CPartTypeMaster clsPartTypeDetails = new CPartTypeMaster();
				try
				{
					tsSearch.Text ="";
					iRC = clsPartTypeDetails.GetPartTypeDetails(ref oDsSearchResults,ref sErr);
					
					if (iRC == CEnum.ReturnCodes.SUCCESS)
						FillData(ref oDsSearchResults, ref sErr);

				}
				catch{}
				finally
				{
					clsPartTypeDetails = null;
				}
			}
			catch{}
		}

		/// <summary>
		/// Wraps FillGrid with a status-bar message and the error dialog; returns 0 if an exception
		/// is caught, otherwise SUCCESS as an int.
		/// </summary>
		private int FillData(ref DataSet orDsSearchResults, ref string sErr)
		{
			int iRC = -1 ;
			int iRet = -1;

			try
			{ 
				oTools.Msg("Searching...");				
				iRet = FillGrid(ref orDsSearchResults, ref sErr) ;
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				oTools.Msg();
				
				if (iRet == -1)
				{
					MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception e1)
			{
				MessageBox.Show(e1.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

				iRC=0;
				try{oTools.ErrorLog(e1.ToString(),e1.Message,"FillData",this.Name,"Masters");}catch{}
				return iRC;			
			}
			finally
			{
				// Runs on every path, including the early return in the catch, so the cursor and
				// status bar are always reset.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				oTools.Msg();
			}
			iRC = (int)CEnum.ReturnCodes.SUCCESS;
			return(iRC);
		}
		
		/// <summary>
		/// Binds the first table to the tree list and selects the first node; a null DataSet, or
		/// one without tables, also returns SUCCESS without binding anything.
		/// </summary>
		private int FillGrid (ref DataSet roDsSearchResults,ref string rsErr)
		{
			string[] sArrCOl = new String[1];
			int iRC = -1;

			try
			{
				if (roDsSearchResults !=null && roDsSearchResults.Tables.Count > 0)
				{
					// Sets PART_TYPE_ID as the primary key; Rows.Find in Edit and the key matching
					// of Merge in New and Edit depend on it.
					roDsSearchResults.Tables[0].PrimaryKey= new DataColumn[]{roDsSearchResults.Tables[0].Columns["PART_TYPE_ID"]};
					roDsSearchResults.AcceptChanges();

					// Binding to DefaultView rather than the table lets SearchPartType change
					// RowFilter and have the grid follow.
					xtlPartTypeList.ClearNodes();
					xtlPartTypeList.KeyFieldName="PART_TYPE_Id";
					xtlPartTypeList.DataSource=roDsSearchResults.Tables[0].DefaultView;
					
					if(xtlPartTypeList.Nodes.Count > 0)
					{
						// Selecting the first node gives Edit and Remove a selection without a
						// click.
						xtlPartTypeList.Nodes.FirstNode.Selected = true;
					}
					iRC = (int)CEnum.ReturnCodes.SUCCESS;
					return iRC;				
				}
			}
			catch(Exception e)
			{
				iRC = 0;
				try{oTools.ErrorLog(e.ToString(),e.Message,"",this.Name,"Masters");}catch{}
				return iRC;				
			}
			iRC = (int)CEnum.ReturnCodes.SUCCESS;
			return iRC;
		}

        /// <summary>
        /// Turns the search box and criteria combo into a RowFilter on the shared view and, when a
        /// filter is applied, saves the search text to the recent-search list.
        /// </summary>
        private void SearchPartType()
        {
            string sField = string.Empty;
            string sText = string.Empty;

            
            try
            {
                //check for condition for empty combo boxes of textbox and combo
                if (tsSearch.Text.Trim() != string.Empty || tsSearchcryteria.SelectedIndex != -1)
                {
                    sText = tsSearch.Text.ToString().Trim().ToUpper();

                    // The criteria text is compared in upper case with the items added in
                    // FillSearchCriteria; any other text leaves sField empty and falls to the
                    // reset filter below.
                    if ((tsSearchcryteria.Text.ToUpper()).Equals("CODE"))
                    {
                        sField = "PART_TYPE_CODE";
                    }
                    else if ((tsSearchcryteria.Text.ToUpper()).Equals("DESCRIPTION"))
                    {
                        sField = "PART_TYPE_DESC";
                    }
                    // Both a search term and a column produce a prefix match: for text bol with
                    // Code, the filter is PART_TYPE_CODE LIKE followed by CompileSQL's result for
                    // BOL and a trailing %.
                    if (sText.Trim()!="" && sField.Trim()!="")
                    {
                        try
                        {
                            // An invalid filter expression throws here; the user gets M_2406 and
                            // the search is neither applied nor saved.
                            oDsSearchResults.Tables[0].DefaultView.RowFilter = sField + " LIKE '" + oTools.CompileSQL(sText) + "%'"; 
                        }
                        catch
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        
                        CommomSearch oCommomCode = new CommomSearch(ref oTools);
                        // Saved only after the filter was accepted, so rejected text is not added
                        // to the recent searches.
                        oCommomCode.SaveSearchCombo(tsSearch, CommomSearch.SearhModule.PARTTYPE) ;
                    }
                    else
                    {
                        // An empty term or unknown column shows every row with a positive ID,
                        // which in effect clears the search.
                        oDsSearchResults.Tables[0].DefaultView.RowFilter = "PART_TYPE_ID  > 0 ";
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(e1.ToString(), e1.Message, "SearchPartType", this.Name, "Masters"); }
                catch { }
            }
        }
        
   
		/// <summary>
		/// The two item texts are the ones SearchPartType matches on (upper-cased), so changing
		/// them changes which column is searched; Code is selected by default.
		/// </summary>
		private void FillSearchCriteria()
		{
			this.tsSearchcryteria.Items.Clear();
			this.tsSearchcryteria.Items.Add("Code");
			this.tsSearchcryteria.Items.Add("Description");
			this.tsSearchcryteria.SelectedIndex=this.tsSearchcryteria.Items.Count >0 ? 0 :-1;
		}

		/// <summary>
		/// Enter in the search box runs the same search as the Search button; other keys do
		/// nothing.
		/// </summary>
		private void tsSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				try 
				{
					SearchPartType();
				}
				catch(Exception e1)
				{
					try{oTools.ErrorLog(e1.ToString(),e1.Message,"tsSearch_KeyUp", this.Name, "Masters");}catch{}
				}
			}			
		}

		/// <summary>
		/// Applies the UI customisation for this assembly to the form; a failure return or
		/// exception leaves the form as designed.
		/// </summary>
		private void Localise()
		{			
			try
			{
				CGuiApi oguiApi = new CGuiApi() ;
				Form oForm;
				// CustomiseUI takes the form by ref, which this cannot be, so a local variable is
				// passed.
				oForm = this ;
				string sRetMsg=string.Empty;
				if (oguiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref oForm,ref sRetMsg)!=(int)CEnum.ReturnCodes.SUCCESS) 
				{
					return;
				}
			}
			catch
			{}
			finally
			{	
			}
		}
		

		/// <summary>
		/// Help request goes to oTools.ShowHelp_Event.
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			oTools.ShowHelp_Event();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the
			// finalizer.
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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPartTypeMasterList));
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlPartTypeList = new DevExpress.XtraTreeList.TreeList();
            this.tlcPARTTYPEID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPART_TYPE_DESC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPART_TYPE_CODE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIsAssembly = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPartTypeList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.tbtnSearch,
            this.toolStripSeparator3,
            this.tbtnClear,
            this.toolStripSeparator4,
            this.tbtnNew,
            this.toolStripSeparator1,
            this.tbtnEdit,
            this.toolStripSeparator2,
            this.tbtnRemove,
            this.toolStripSeparator5,
            this.btnRefresh,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsSearch
            // 
            this.tsSearch.Name = "tsSearch";
            resources.ApplyResources(this.tsSearch, "tsSearch");
            this.tsSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsSearchcryteria
            // 
            this.tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(this.tsSearchcryteria, "tsSearchcryteria");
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlPartTypeList
            // 
            this.xtlPartTypeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPARTTYPEID,
            this.tlcPART_TYPE_DESC,
            this.tlcPART_TYPE_CODE,
            this.tlcIsAssembly});
            resources.ApplyResources(this.xtlPartTypeList, "xtlPartTypeList");
            this.xtlPartTypeList.Name = "xtlPartTypeList";
            this.xtlPartTypeList.OptionsBehavior.Editable = false;
            this.xtlPartTypeList.OptionsMenu.EnableColumnMenu = false;
            this.xtlPartTypeList.OptionsMenu.EnableFooterMenu = false;
            this.xtlPartTypeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPartTypeList.OptionsView.ShowFocusedFrame = false;
            this.xtlPartTypeList.OptionsView.ShowRoot = false;
            // 
            // tlcPARTTYPEID
            // 
            resources.ApplyResources(this.tlcPARTTYPEID, "tlcPARTTYPEID");
            this.tlcPARTTYPEID.FieldName = "PART_TYPE_ID";
            this.tlcPARTTYPEID.Name = "tlcPARTTYPEID";
            this.tlcPARTTYPEID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPARTTYPEID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPART_TYPE_DESC
            // 
            resources.ApplyResources(this.tlcPART_TYPE_DESC, "tlcPART_TYPE_DESC");
            this.tlcPART_TYPE_DESC.FieldName = "PART_TYPE_DESC";
            this.tlcPART_TYPE_DESC.Name = "tlcPART_TYPE_DESC";
            this.tlcPART_TYPE_DESC.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPART_TYPE_DESC.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPART_TYPE_CODE
            // 
            resources.ApplyResources(this.tlcPART_TYPE_CODE, "tlcPART_TYPE_CODE");
            this.tlcPART_TYPE_CODE.FieldName = "PART_TYPE_CODE";
            this.tlcPART_TYPE_CODE.Name = "tlcPART_TYPE_CODE";
            this.tlcPART_TYPE_CODE.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPART_TYPE_CODE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcIsAssembly
            // 
            resources.ApplyResources(this.tlcIsAssembly, "tlcIsAssembly");
            this.tlcIsAssembly.FieldName = "IS_ASSEMBLY";
            this.tlcIsAssembly.Name = "tlcIsAssembly";
            this.tlcIsAssembly.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcIsAssembly.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmPartTypeMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlPartTypeList);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmPartTypeMasterList";
            this.Load += new System.EventHandler(this.frmPartTypeMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPartTypeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
