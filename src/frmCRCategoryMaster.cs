/*
 * Shows the rows of CR_CATEGORY_MSTR, joined to their workflow team, in a tree list. The user can
 * filter the list by a description prefix. Add and edit go through a modal entry dialog, and
 * remove runs a direct DELETE. The oDs field holds the loaded table and is shared by every action:
 * FillGrid fills it and binds it to the list on load and again after each add, edit or remove.
 * Each of these three actions first checks the matching permission through a CSecurity instance
 * that is created on first use.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.OleDb;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using WSecurity;




namespace Masters
{
	public class frmCRCategoryMaster : System.Windows.Forms.Form
	{
		
		#region Variables

		/// <summary>
		/// Passed in by ref from the caller and used for data access, status messages, error
		/// logging, localization and help.
		/// </summary>
		private Shared.Tools		oTools;

		/// <summary>
		/// Single-statement batch used by FillGrid; DeleteNode declares its own local array of the
		/// same name.
		/// </summary>
		private string[]			sSql		= new string[1];
		/// <summary>
		/// Tables[0] is bound to the tree list and gets CATEGORY_ID as its primary key in FillGrid,
		/// which the Rows.Find calls in DeleteNode and tbtnEdit_Click depend on.
		/// </summary>
		private DataSet				oDs			= new DataSet();
		/// <summary>
		/// Row handed by ref to the entry dialog: a detached NewRow for ADD, or the row found by
		/// key for EDIT.
		/// </summary>
		private DataRow				oDrCat;
		private DataSet				oDsCopy;
		private frmCRCategoryMasterEntry ofrmEntry;
		CSecurity oNewSecurity;
		/// <summary>
		/// Reset to false before each permission check, so a denied or failed check never reuses an
		/// earlier grant.
		/// </summary>
		private bool				bRight		= false;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox tsCbSearch;
        private ToolStripButton tbtnSearch;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tbtnClear;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tbtnNew;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbtnEdit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbtnRemove;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripTextBox ttxtCauseDesc;
        private DevExpress.XtraTreeList.TreeList XtlCRCatList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryid;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCatDesc;
        private ToolStripButton tsbHelp;
        private System.ComponentModel.IContainer components = null;

		#endregion
 
		#region Constructors and Destructors

		public frmCRCategoryMaster(ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add any constructor code after InitializeComponent call
			//
			oTools				= roTools;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRCategoryMaster));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.tsCbSearch = new System.Windows.Forms.ToolStripComboBox();
			this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ttxtCauseDesc = new System.Windows.Forms.ToolStripTextBox();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.XtlCRCatList = new DevExpress.XtraTreeList.TreeList();
			this.tlcCategoryid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCatDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.XtlCRCatList)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel1,
			this.tsCbSearch,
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
			this.ttxtCauseDesc,
			this.tsbHelp});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			// 
			// tsCbSearch
			// 
			this.tsCbSearch.Name = "tsCbSearch";
			resources.ApplyResources(this.tsCbSearch, "tsCbSearch");
			this.tsCbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsCbSearch_KeyDown);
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
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// ttxtCauseDesc
			// 
			this.ttxtCauseDesc.Name = "ttxtCauseDesc";
			resources.ApplyResources(this.ttxtCauseDesc, "ttxtCauseDesc");
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// XtlCRCatList
			// 
			this.XtlCRCatList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.tlcCategoryid,
			this.tlcCatDesc});
			resources.ApplyResources(this.XtlCRCatList, "XtlCRCatList");
			this.XtlCRCatList.Name = "XtlCRCatList";
			this.XtlCRCatList.OptionsMenu.EnableColumnMenu = false;
			this.XtlCRCatList.OptionsMenu.EnableFooterMenu = false;
			this.XtlCRCatList.OptionsView.ShowRoot = false;
			// 
			// tlcCategoryid
			// 
			resources.ApplyResources(this.tlcCategoryid, "tlcCategoryid");
			this.tlcCategoryid.FieldName = "CATEGORY_ID";
			this.tlcCategoryid.Name = "tlcCategoryid";
			this.tlcCategoryid.OptionsColumn.AllowEdit = false;
			this.tlcCategoryid.OptionsColumn.AllowFocus = false;
			this.tlcCategoryid.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcCategoryid.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcCatDesc
			// 
			resources.ApplyResources(this.tlcCatDesc, "tlcCatDesc");
			this.tlcCatDesc.FieldName = "CATEGORY_DESCR";
			this.tlcCatDesc.Name = "tlcCatDesc";
			this.tlcCatDesc.OptionsColumn.AllowEdit = false;
			this.tlcCatDesc.OptionsColumn.AllowFocus = false;
			this.tlcCatDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcCatDesc.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// frmCRCategoryMaster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.XtlCRCatList);
			this.Controls.Add(this.toolStrip1);
			this.Name = "frmCRCategoryMaster";
			this.Load += new System.EventHandler(this.frmCRCategoryMaster_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.XtlCRCatList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Returns -1 when the read fails, 0 when the data was read but binding failed, and 1 on
		/// success; sFillErr carries the error text in both failure cases.
		/// </summary>
		private Int32 FillGrid(ref string sFillErr)
		{
			String sErr		= "";
			Int32 iReturn	= -1;

			try
			{
                // The LEFT JOIN keeps categories that have no team, with WF_TEAM_NAME null, and
                // isnull turns a missing edit flag into 0 so that column is never null.
                sSql[0] = "*,SELECT CATEGORY_ID,CATEGORY_DESCR,APPROVE_CR_WITHOUT_SUBMISSION,CCM.WF_TEAM_ID,WF_TEAM_NAME,isnull(ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION,0) as ALLOW_ACTIVE_STAGE_USER_TO_EDIT_CP_AFTER_SUBMISSION\r\n                                    FROM CR_CATEGORY_MSTR CCM\r\n                                    LEFT JOIN WF_TEAM_MST WTM ON WTM.WF_TEAM_ID=CCM.WF_TEAM_ID\r\n                                    ORDER BY CATEGORY_DESCR";
				// GetData fills oDs by ref; -1 means the read failed and sErr holds the reason.
				iReturn					= oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr);
				if (iReturn == -1)
				{
					sFillErr			= sErr;
					return iReturn;
				}
			}
			catch(Exception eErr)
			{
				sFillErr					= eErr.ToString();
				try{oTools.ErrorLog(eErr.ToString(), eErr.Message,"FillGrid", this.Name, "Masters");}catch{}
				iReturn						= -1;
				return iReturn;
			}

			try
			{					
				// Existing nodes are cleared before rebinding so a reload does not keep stale
				// rows.
				XtlCRCatList.ClearNodes();
				XtlCRCatList.DataSource		= oDs.Tables[0].DefaultView;
				XtlCRCatList.KeyFieldName	= "CATEGORY_Id";
				// Without a primary key, DataRowCollection.Find throws MissingPrimaryKeyException,
				// so the key is set again after each reload.
				oDs.Tables[0].PrimaryKey	= new DataColumn[] {oDs.Tables[0].Columns["CATEGORY_ID"]};
				
				// FirstNode is only touched when the list has nodes, so an empty table simply
				// shows nothing selected.
				if(XtlCRCatList.Nodes.Count>0)
				{
					XtlCRCatList.Nodes.FirstNode.Selected = true; 
                    
				}
                
                    this.ttxtCauseDesc.Focus();
                
			}
			catch( Exception eErr )
			{
				// Every caller checks only for -1, so a binding failure that returns 0 is logged
				// but shows the user no message.
				iReturn						= 0;
				sFillErr					= eErr.Message;
				try{oTools.ErrorLog(eErr.ToString(), eErr.Message,"FillGrid", this.Name, "Masters");}catch{}
				return iReturn;
			}
			
			iReturn							= 1;
			return iReturn;
		}
				
        /// <summary>
        /// Asks for confirmation, deletes the selected category in the database, then removes its
        /// row from oDs. Returns 1 when the user declines, -1 after showing and logging any error,
        /// and otherwise the ExecuteSQL result.
        /// </summary>
        private Int32 DeleteNode(ref string sErr)
        {
            String[] sSql = new string[1];
            String[] sTableName = new string[1];
            DataRow dr = null;

            Int32 iReturn = -1;
            try
            {
                sTableName[0] = "";
                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_339"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The id is parsed to Int32 and written back as a string, so "12" gives "...
                    // CATEGORY_ID= 12", while a non-numeric value throws FormatException and ends
                    // up in the catch below.
                    sSql[0] = "DELETE FROM  CR_CATEGORY_MSTR WHERE CATEGORY_ID= " + Convert.ToInt32(XtlCRCatList.Selection[0]["CATEGORY_ID"].ToString()).ToString();
                    iReturn = oTools.ExecuteSQL(oTools.Native, sSql, ref sTableName, ref sErr);

                    // Turning -1 into an exception sends a failed delete through the same
                    // message-and-log path as any other error.
                    if (iReturn == -1)
                    {
                        throw (new Exception(sErr));
                    }
                    // The local row is found by its primary key and removed, and AcceptChanges
                    // keeps oDs from treating the removal as a pending change.
                    dr = oDs.Tables[0].Rows.Find(XtlCRCatList.Selection[0].GetValue("CATEGORY_ID"));
                    oDs.Tables[0].Rows.Remove(dr);
                    oDs.AcceptChanges();
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception eErr)
            {
                MessageBox.Show(eErr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(eErr.ToString(), eErr.Message, "DeleteNode", this.Name, "Masters"); }  catch { }
                return -1;
            }
            finally
            {
            }
            return iReturn;
        }

		/// <summary>
		/// Filters the bound view by a description prefix without querying the database. For
		/// example, the text " ab " becomes "AB", which passes through CompileSQL into a filter of
		/// the form CATEGORY_DESCR LIKE '...%'.
		/// </summary>
		private void SearchCategory()
		{
			string  UPrentname   = string.Empty;
			string  sSearched   = string.Empty;
			try
			{
				// When the text is blank and nothing is selected, the else branch resets the
				// filter instead.
				if(tsCbSearch.Text.Trim()!=string.Empty || tsCbSearch.SelectedIndex!=-1)
				{
					if (! tsCbSearch.Text.Equals(""))
					{
					    tsCbSearch.Visible=true;
						sSearched = tsCbSearch.Text.ToString().Trim().ToUpper();
						if(!sSearched.Equals(string.Empty))
						{
							// An invalid filter expression throws; the handler shows a message and
							// returns early, so that text is not saved to the search history.
							try{oDs.Tables[0].DefaultView.RowFilter = "CATEGORY_DESCR LIKE '" +WBizLogics.CAccessGateway.CompileSQL(sSearched)+"%'";}
							catch{MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);return;}
							Search.CommomSearch sSearchbr=new Search.CommomSearch(ref oTools);
							// The search text is added to the combo history only after the filter
							// was applied successfully.
							sSearchbr.SaveSearchCombo(tsCbSearch, Search.CommomSearch.SearhModule.CRCATEGORY);
						}
					}
					
				}
				else
				{
					// Same reset filter as Clear: it keeps every row whose CATEGORY_ID is not
					// -999.
					oDs.Tables[0].DefaultView.RowFilter = "CATEGORY_ID <> "+(-999).ToString();
				}
			}
			catch(Exception eErr)
			{
				MessageBox.Show(eErr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try{oTools.ErrorLog(eErr.ToString(), eErr.Message,"SearchCategory", this.Name, "Masters");}catch{}	
			}
		}

		/// <summary>
		/// Resets only the text and the view filter; the data is not read again.
		/// </summary>
		private void Clear()
		{
			tsCbSearch.Text=string.Empty;
			oDs.Tables[0].DefaultView.RowFilter = "CATEGORY_ID <> "+(-999).ToString();
		}

		/// <summary>
		/// Order on load: status message, localization and button enabling, then the search combo
		/// history, then FillGrid, then cursor and status reset, Localise and the CWEIManager
		/// setup. A failed FillGrid shows a warning but the rest still runs. Any exception is only
		/// logged.
		/// </summary>
		private void frmCRCategoryMaster_Load(object sender, System.EventArgs e)
		{
			string			sErrMsg		= "";
			Int32			iReturn		= 0;
			string[]		sTables		= new string[1];
			try
			{
				WSecurity.Tools oNewTools	= new WSecurity.Tools(ref oTools);
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				oTools.Msg(oTools.GetMessage("Reading CR category Master details...", (int)Shared.ErrorCodes.UserMessages.UM_CR_CAUSE_READ, false));
				Shared.WidowsXP.XPVisualize(this);
				oTools.Localize(this, Shared.Enumerators.FormID.OrgBrandMaster);

                tbtnNew.Enabled = true;
                tbtnEdit.Enabled = true;
                tbtnRemove.Enabled = true;
                tbtnClear.Enabled = true;

				Search.CommomSearch sSearch=new Search.CommomSearch(ref oTools);
				sSearch.FillSearchCombo(tsCbSearch, Search.CommomSearch.SearhModule.CRCATEGORY);

				iReturn		= FillGrid(ref sErrMsg);
				if (iReturn == -1)
					MessageBox.Show(oTools.GetMessage("Error reading data:, " + sErrMsg, (int)Shared.ErrorCodes.ApplicationErrors.AE_DATAREADERROR, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				System.Windows.Forms.Cursor.Current = Cursors.Default;
				oTools.Msg();
				Localise();
                Shared.CWEIManager oCommonWei = null;
                object _this = null;
                oCommonWei = new Shared.CWEIManager(ref oTools);
                _this = this;
                string sResult = string.Empty;
                // A result other than 1 triggers no action, and the form stays open.
                if (oCommonWei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref _this, ref sResult) != 1)
                {
                }

			}
			catch(Exception eErr)
			{
				try{oTools.ErrorLog(eErr.ToString(), eErr.Message, "", this.Name, "Masters");}catch{}
			}	
		}
    
		private void tbtnClose_Click(object sender, System.EventArgs e)
		{
		}				
		
		private void tbtnSearch_Click(object sender, System.EventArgs e)
		{
			SearchCategory();
		}

		private void tbtnClear_Click(object sender, System.EventArgs e)
		{
			Clear();
		}

        /// <summary>
        /// Needs Insert access. The dialog works on a copy of oDs plus a new detached row, and
        /// after it closes the grid is read again from the database.
        /// </summary>
        private void tbtnNew_Click(object sender, System.EventArgs e)
        {
            Int32 iReturn = -1;
            string sErr = string.Empty;
			
            try
            {
                string sMessage = string.Empty;
                string sSecMessage = string.Empty;
                WSecurity.Tools oNewTools = new WSecurity.Tools(ref oTools);
                if (oNewSecurity == null) oNewSecurity = new CSecurity(ref oTools);


                bRight = false;
                // A denial with an empty message returns silently, without any dialog.
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Style_Master, (int)ReservedIds.User_Permisssion.Insert, oTools.LoginName, CSecurity.SecurityAccess.Insert, ref sSecMessage);

                if (!bRight)
                {
                    if (sSecMessage.Length > 0) MessageBox.Show(sSecMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                oDsCopy = new DataSet();
                oDrCat = null;
                // DataSet.Copy copies schema and data, so edits made inside the dialog do not
                // change oDs directly.
                oDsCopy = oDs.Copy();

                // NewRow only gives the row the table's schema; it is not added to oDs here.
                oDrCat = oDs.Tables[0].NewRow();
           
                ofrmEntry = new frmCRCategoryMasterEntry(ref oTools,oDsCopy,ref  oDrCat,"ADD");
                ofrmEntry.ShowDialog();

                // The ShowDialog result is not checked, so the grid is reloaded whether the dialog
                // was saved or cancelled.
                iReturn = FillGrid(ref sErr);
                if (iReturn == -1)
                    MessageBox.Show(oTools.GetMessage("Error reading data:, " + sErr, (int)Shared.ErrorCodes.ApplicationErrors.AE_DATAREADERROR, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                oDs.AcceptChanges();
            }
            catch { }
		}

		/// <summary>
		/// Needs Update access and edits the first selected node's row through the same
		/// dialog-then-reload path as tbtnNew_Click. Exceptions are swallowed silently.
		/// </summary>
		private void tbtnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				string sMessage = string.Empty;
				string sSecMessage = string.Empty;
				WSecurity.Tools oNewTools	= new WSecurity.Tools(ref oTools);
				string					sErrMsg		= "";
				Int32					iReturn		= -1;

				if (oNewSecurity == null) oNewSecurity = new CSecurity(ref oTools);

				bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Style_Master, (int)ReservedIds.User_Permisssion.Insert, oTools.LoginName, CSecurity.SecurityAccess.Update, ref sSecMessage);

				if (!bRight)
				{
					if (sSecMessage.Length >0)MessageBox.Show(sSecMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
					
				// The node reference is taken before FillGrid rebuilds the list and is marked
				// selected again afterwards.
				TreeListNode	oNode				= XtlCRCatList.Selection[0];
				string			sCategoryId		= XtlCRCatList.Selection[0]["CATEGORY_ID"].ToString().Trim();

				// Rows.Find relies on the CATEGORY_ID primary key set in FillGrid.
				oDrCat							= oDs.Tables[0].Rows.Find(sCategoryId);
				oDsCopy							= new DataSet();
				oDsCopy							= oDs.Copy();

				ofrmEntry						= new frmCRCategoryMasterEntry(ref oTools, oDsCopy, ref oDrCat, "EDIT");
				ofrmEntry.ShowDialog();				
				
				iReturn							= FillGrid(ref sErrMsg);
				if (iReturn == -1)
					MessageBox.Show(oTools.GetMessage("Error reading data:, " + sErrMsg, (int)Shared.ErrorCodes.ApplicationErrors.AE_DATAREADERROR, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				oDs.AcceptChanges();
				oNode.Selected					= true;
			}
			catch{}
		}

		/// <summary>
		/// Runs only when the list has nodes; otherwise it shows a message. Needs Remove access.
		/// Because declining the confirmation returns 1, the grid is reloaded then too; only a -1
		/// result skips the reload.
		/// </summary>
		private void tbtnRemove_Click(object sender, System.EventArgs e)
		{			
			Int32				iReturn				= -1;
			string				sErrMsg				= "";
			Int32				iRemoveErr			= 0;
			string[]			sMessage			= new string[1];
		
			try
			{
				if (XtlCRCatList.Nodes.Count > 0)
				{
					string sMeassge = string.Empty;
					WSecurity.Tools oNewTools	= new WSecurity.Tools(ref oTools);

					if (oNewSecurity == null) oNewSecurity = new CSecurity(ref oTools);


					bRight = false;
                    bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Style_Master, (int)ReservedIds.User_Permisssion.Insert, oTools.LoginName, CSecurity.SecurityAccess.Remove, ref sMeassge);

					if (!bRight)
					{
						if (sMeassge.Length >0)MessageBox.Show(sMeassge, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					iRemoveErr					= DeleteNode(ref sMeassge);
					if(iRemoveErr == -1)
					{
						return;
					}
					
					iReturn = FillGrid(ref sErrMsg);
					if (iReturn == -1)
						MessageBox.Show(oTools.GetMessage("Error reading data:, " + sErrMsg, (int)Shared.ErrorCodes.ApplicationErrors.AE_DATAREADERROR, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_4058"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Pressing Enter in the search combo runs the same search as the search button.
		/// </summary>
		private void tsCbSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(System.Windows.Forms.Keys.Return == e.KeyCode )
			{
				SearchCategory();
			}
		}
		#endregion		
		#region "Private Methods"
		/// <summary>
		/// Applies UI customisation for this assembly's name to the form; a result other than 1, or
		/// an exception, is ignored and the form keeps its current layout.
		/// </summary>
		private void Localise()
		{
			Shared.CGuiApi theGuiApi = new Shared.CGuiApi();
			System.Windows.Forms.Form form = null;
			string ErrMsg = string.Empty;
			int returnvalue=0;
			try
			{
				form = this;
				returnvalue = theGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref form, ref ErrMsg);
				if (returnvalue != 1)
					return;				
			}
			catch (Exception)
			{
			}
		}
		#endregion

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
	
	}
}
