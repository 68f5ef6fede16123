/*
 * Shows activities in a tree list bound to the first table of oDSActList, where each row has a
 * SELECTS check box that is stored as 1 or 0. FillActivity loads the data through
 * CTimesheet.GetList, keys the table on ACTIVITY_ID and binds it. The remove, edit, description
 * and time-log handlers first post the check-box edit, then copy the bound view and pick out the
 * rows with SELECTS = 1. Add, edit, remove and time-log limits first call SM_CheckSecurity with
 * the same object value 48 and an access kind. The dataset is passed by ref to CTimesheet and to
 * the child dialogs, which may change or replace it, and the grid is rebound afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using Masters;

namespace Masters
{
	/// <summary>
	/// Displays the activity list.
	/// </summary>
	public partial class frmActivityList : System.Windows.Forms.Form 
	{
        #region Private Variables
        /// <summary>
        /// Shared tools object passed in by ref by the caller; used for the application name, login
        /// name, error logging and help, and passed on to every service and child dialog.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Reassigned with a new dialog on every add, edit or view; only the latest instance is
        /// kept.
        /// </summary>
        private frmActivityListEntry oFrmActEntry = null;
        private frmActivityTimeLogLimit oFrmActTimeLog = null;
        /// <summary>
        /// Created in FillActivity and again in btnRemove_Click; the two search handlers use it
        /// without creating it, so they rely on FillActivity having run during Load.
        /// </summary>
        private WBizLogics.CTimesheet ocTimesheet;
        /// <summary>
        /// Activity data whose first table feeds the grid; CTimesheet calls and the entry dialogs
        /// receive it by ref and may change or replace it.
        /// </summary>
        private DataSet oDSActList = null;
        /// <summary>
        /// Row located by ACTIVITY_ID in oDSActList for the edit, view and time-log dialogs; it
        /// stays null when Find gets no match.
        /// </summary>
        private DataRow oDrAct = null;
        //Role Based Security
        private WSecurity.CSecurity oCSecurity = null;
        /// <summary>
        /// Result of the most recent security check; each guarded handler overwrites it before
        /// reading it.
        /// </summary>
        private bool bSecurity = false;
        #endregion Private Variables
	
		#region Constructor, Destructor, Initialization

        
		/// <summary>
		/// Constructor
		/// </summary>
		public frmActivityList(ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Kept so every later handler and child form works with the caller's tools instance.
			oTools	= roTools;
		}
		#endregion

        #region Methods

		/********************************************************************************
		'Procedure Name		:frmActivityList_Load
		'Purpose		 		:Activity List 
		'Accepts	        	: Object, EventArgs                                                      
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void frmActivityList_Load(object sender, System.EventArgs e)
		{
			// Any exception during loading is swallowed, so the form still opens even if filling,
			// localising or WEI setup fails.
			try
			{
				// Binds the list and also creates ocTimesheet, which the search handlers need
				// later.
				FillActivity();
			    // Runs CustomiseUI over this form after the list has been bound.
			    Localise();

                //WEI Implementation 
                Shared.CWEIManager oWEIManager = null;
                object oParentObject = null;
                // The manager gets the tools by ref, and Initialise receives the module name, the
                // form name and the form itself as an object reference.
                oWEIManager = new Shared.CWEIManager(ref oTools);
                oParentObject = this;
                string sErrDescription = string.Empty;
                if (oWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref sErrDescription) == 1)
                {
                }
			}
			catch{}
		}

		/********************************************************************************
		'Procedure Name		:btnAdd_Click
		'Purpose		 		:Adds an Activity             
		'Accepts	        	: Object, EventArgs                                                       
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
            // Stays null in ADD mode, so the entry dialog receives no existing row to edit.
            DataRow oDRActivity = null;
			
			try
			{
                string sMessage = string.Empty;

                // Created once on first use and then shared with the edit, remove and time-log
                // handlers.
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref  oTools);

                // Checks Add access for the current login.
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.NUCLEUS_USER, 48, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sMessage);

                // The add is refused only when the check fails and also returns a message; a false
                // result with an empty message lets the add go ahead.
                if (bSecurity == false && sMessage != string.Empty)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The dialog gets oDSActList by ref, so any row it adds lands in the table the
                // grid is bound to.
                oFrmActEntry = new frmActivityListEntry(ref oTools, ref oDSActList, ref oDRActivity, Shared.Enumerators.Actions.ADD);
				oFrmActEntry.StartPosition = FormStartPosition.CenterScreen;
				oFrmActEntry.ShowDialog();
				
                // After the modal dialog closes, the last node is focused, scrolled into view and
                // selected; with an empty list nothing is focused.
                if (xtlAct.Nodes.Count > 0)
                {
                    xtlAct.FocusedNode = xtlAct.Nodes.LastNode;
                    xtlAct.MakeNodeVisible(xtlAct.Nodes.LastNode); // scroll
                    xtlAct.Nodes.LastNode.Selected = true;
                }
			}
			catch(Exception err)
			{
                // A failure while logging is ignored so that the original exception is still
                // rethrown to the caller.
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Masters");
                }
                catch { }
				throw;
			}
		}

		/********************************************************************************
		'Procedure Name		:btnProperties_Click
		'Purpose		 		: Edit Activity                               
		'Accepts	        	: Object, EventArgs                                                          
		'Returns			: Nothing                                                            
		 *********************************************************************************/
		private void btnProperties_Click(object sender, System.EventArgs e)
		{
            Edit();
		}

        /********************************************************************************
        'Procedure Name		:btnRemove_Click
        'Purpose		 		: Remove Activity                               
        'Accepts	        	: Object, EventArgs                                                          
        'Returns			: Nothing                                                            
         *********************************************************************************/
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            int iActivityId = 0;
            bool bIDExist = false;
            string sErrorDescription = string.Empty;
            DataRow[] dr = null;

            // An empty grid shows message M_3323 and nothing is removed.
            if (xtlAct.Nodes.Count == 0)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3323"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {

                string sMessage = string.Empty;

                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref  oTools);

                // Checks Delete access; as with add, the handler stops only when the check fails
                // and a message comes back.
                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.NUCLEUS_USER, 48, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMessage);

                if (bSecurity == false && sMessage != string.Empty)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {

                    // A fresh service instance is used for the existence checks and the removals
                    // below.
                    ocTimesheet = new WBizLogics.CTimesheet(ref oTools);
                    try
                    {

                        // Commits any pending check-box edit so that the SELECTS values reflect
                        // the user's last click.
                        xtlAct.PostEditor();
                        DataView oDV = (DataView)xtlAct.DataSource;
                        // ToTable copies only the rows that the bound view currently exposes, so
                        // only visible, checked rows are removed.
                        DataTable odtActivity = oDV.ToTable();
                        // Picks out the checked rows, since rpichkSelect stores 1 for checked and
                        // 0 for unchecked.
                        dr = odtActivity.Select("SELECTS= 1");

                        if (dr == null || dr.Length < 1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3323"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Asks for confirmation with No as the default button; answering No leaves
                        // everything unchanged.
                        if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_324"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }

                        // First pass checks every selected ID before any removal. If even one is
                        // found in a timesheet, the handler stops and nothing is deleted. An ID
                        // whose check does not return SUCCESS is not blocked here.
                        for (int i = 0; i < dr.Length; i++)
                        {
                            iActivityId = Convert.ToInt32(dr[i]["ACTIVITY_ID"].ToString());
                            if (ocTimesheet.CheckIDExistInTimeSheet(iActivityId, ref bIDExist) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                            {
                                if (bIDExist == true)
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3765"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }

                        // Second pass checks each ID again and then removes it. For checked IDs 3
                        // and 7, ID 3 is removed and the grid rebound, and then ID 7 is handled
                        // the same way.
                        for (int i = 0; i < dr.Length; i++)
                        {
                            iActivityId = Convert.ToInt32(dr[i]["ACTIVITY_ID"].ToString());
                            if (ocTimesheet.CheckIDExistInTimeSheet(iActivityId, ref bIDExist) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                            {
                                if (bIDExist == true)
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3765"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            // RemoveActivity updates oDSActList by ref; on failure its error text
                            // is shown below.
                            if (ocTimesheet.RemoveActivity(iActivityId, ref oDSActList, ref sErrorDescription) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                            {

                                // The grid is rebound only when the returned table still has rows.
                                if (oDSActList.Tables[0].Rows.Count > 0)
                                {
                                    xtlAct.KeyFieldName = "ACTIVITY_ID";
                                    xtlAct.DataSource = oDSActList.Tables[0].DefaultView;

                                    // Focus returns to the first node after each rebind.
                                    if (xtlAct.Nodes.Count > 0) xtlAct.FocusedNode = xtlAct.Nodes.FirstNode; // select first node
                                }
                            }
                            else
                            {
                                // A failed removal stops the loop; activities already removed in
                                // this pass stay removed.
                                MessageBox.Show(sErrorDescription, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        
                       
                        // Reached only when every selected activity passed both checks and was
                        // removed.
                        MessageBox.Show("Activities are removed successfully", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch (Exception err)
                    {
                        // Errors in this block are logged without a message box and are not
                        // rethrown.
                        try
                        {
                            oTools.ErrorLog(err.ToString(), err.Message, "btnRemove_Click", this.Name, "Masters");
                        }
                        catch { }
                    }
                }
            }

        }
   
		/********************************************************************************
		'Procedure Name		:btnSearch_Click
		'Purpose		 		: search Activity             
		'Accepts	        	: Object, EventArgs                                                       
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void btnSearch_Click(object sender, System.EventArgs e)
		{    
			
			string[] sFilter= new string[1];
			string sErrorDescription = string.Empty;
            string sComboText = string.Empty;
            string sSearchFor = string.Empty;                    
            // Passed to SearchActivity as -1, or as 1 when the search-in combo reads "Activity
            // Code".
            int iActivityId = -1;
            
            
			// When either combo is empty, sComboText stays empty and the search below runs with -1
			// and an empty string.
			if (!tsbCmbLookFor.Text.Equals("") && !tsbSearchIn.Text.Equals(""))
			{
                tsbCmbLookFor.Visible = true;
                // The look-for text is trimmed and upper-cased before it is used in the search and
                // in the saved history.
                sComboText = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                sSearchFor = tsbSearchIn.Text.ToString().Trim();
                if (sSearchFor.Equals("Activity Code"))
                {
                    if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                    {
                        sFilter[0] = sFilter[0] + "And DESCR  like  N'" + oTools.CompileSQL(sComboText.ToString())  + "%' ORDER BY CODE";
                    }
                    iActivityId = 1;
                }
                if (sSearchFor.Equals("Activity Description"))
                {
                    if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                    {
                        sFilter[0] = sFilter[0] + "And DESCR  like  N'" + oTools.CompileSQL(sComboText.ToString())  + "%' ORDER BY DESCR";
                    }
                }
			}
            // A copy is taken before SearchActivity refills oDSActList, so the earlier SELECTS
            // values can still be read afterwards.
            DataSet oDSTempActList = oDSActList.Copy();
            // Uses ocTimesheet, which must already have been created by FillActivity.
            if (ocTimesheet.SearchActivity(iActivityId, sComboText, ref oDSActList, ref sErrorDescription) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
            {
                // keep the selection state of the activities across the search
                oDSActList.AcceptChanges();
                // Distinct ACTIVITY_ID and SELECTS pairs taken from the data as it was before the
                // search.
                DataTable odtTemp = oDSTempActList.Tables[0].DefaultView.ToTable(true, new string[] { "ACTIVITY_ID", "SELECTS" });
                // Writes the old selection values into the search result.
                oDSActList.Tables[0].Merge(odtTemp);
                // Only rows in the ModifiedCurrent state stay visible through the default view.
                oDSActList.Tables[0].DefaultView.RowStateFilter = DataViewRowState.ModifiedCurrent;
                // The filtered rows are copied to a new table, so after a search the grid is no
                // longer bound to oDSActList's own rows.
                DataTable odtTempActivity = oDSActList.Tables[0].DefaultView.ToTable();
                xtlAct.DataSource = odtTempActivity.DefaultView;

                if (xtlAct.Nodes.Count > 0) xtlAct.FocusedNode = xtlAct.Nodes.FirstNode; // to select first node
            }
            else
            {
                // On failure the grid is rebound to whatever oDSActList holds after the call.
                xtlAct.DataSource = oDSActList.Tables[0].DefaultView;
            }

          // Only non-empty search text is saved to the search history, in its upper-cased form.
          if (sComboText.Equals("")== false)
            {
                Search.CommomSearch oCommSearch = new Search.CommomSearch(ref oTools);
                oCommSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ACTIVITY);
            }
		}

		/********************************************************************************
		'Procedure Name		:tsbClear_Click
		'Purpose		 		: Clear the search field..             
		'Accepts	        	: Object, EventArgs                                                       
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void tsbClear_Click(object sender, System.EventArgs e)
		{
			// Clearing reloads the full list and empties the look-for box.
			FillActivity();
		}

		/********************************************************************************
		'Procedure Name		:FillActivity
		'Purpose		 		: Bind the Activity to datagrid                      
		'Accepts	        	: Nothing                                                          
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void FillActivity()
		{
            string sErrorDescription = string.Empty;
            // Emptied before the history is reloaded into the combo below.
            tsbCmbLookFor.Text = "";
            // Each fill creates a new service instance, which the search handlers then reuse.
            ocTimesheet = new WBizLogics.CTimesheet(ref oTools);
			try
			{
                if (ocTimesheet.GetList(ref oDSActList, ref sErrorDescription) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
				{
                    xtlAct.KeyFieldName = "ACTIVITY_ID";
                    // Keying the table on ACTIVITY_ID lets Rows.Find(int) in Edit, View and the
                    // time-log handler locate rows; Find throws when the table has no primary key.
                    oDSActList.Tables[0].PrimaryKey = new DataColumn[] { oDSActList.Tables[0].Columns["ACTIVITY_ID"] };
                    xtlAct.DataSource = oDSActList.Tables[0].DefaultView;
                    // Selects the first node when the list is not empty.
                    if (xtlAct.Nodes.Count > 0) xtlAct.Nodes.FirstNode.Selected = true; // to select first node
				}

                // Loads the saved search history for the activity module into the look-for combo.
                Search.CommomSearch oCommSearch = new Search.CommomSearch(ref oTools);
                oCommSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ACTIVITY);
			
			}
			catch(Exception)
			{
				// Rethrown to the caller; during Load the exception is swallowed there.
				throw;
			}
		}

		/********************************************************************************
		'Procedure Name		:Edit
		'Purpose		 		:ActivityEdit form Caller.          
		'Accepts	        	: Nothing                                                       
		'Returns			: Nothing                                                             
		 *********************************************************************************/
		private void Edit()
		{
            DataRow[] drTemp = null; 
                try
				{

                    // Commits the pending check-box edit before the checked rows are read.
                    xtlAct.PostEditor();
                    DataView oDV = (DataView)xtlAct.DataSource;
				    DataTable odtActivity = oDV.ToTable();
					// Exactly one row must be checked: none shows "Please select an activity", and
					// two or more show the single-selection message.
					drTemp = odtActivity.Select("SELECTS= 1");
                    if (drTemp == null || drTemp.Length < 1)
                    {
                        MessageBox.Show("Please select an activity", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (drTemp == null || drTemp.Length > 1)
                    {
                        MessageBox.Show("Please select only one activity to edit.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }


                    string sMessage = string.Empty;

                    if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref  oTools);

                    // Update access is checked only after the selection count has been validated.
                    bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.NUCLEUS_USER, 48, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Update, ref sMessage);

                    if (bSecurity == false && sMessage != string.Empty)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    int iActivityId = -1;
                    // If parsing fails, TryParse sets iActivityId to 0 and not to -1.
                    int.TryParse(drTemp[0]["ACTIVITY_ID"].ToString(), out iActivityId);
		
					// The row is looked up in oDSActList, not in the bound copy, so the dialog
					// edits the dataset's own row; with no match, no dialog opens.
					oDrAct = oDSActList.Tables[0].Rows.Find(iActivityId);

					if(oDrAct != null)
					{
                        oFrmActEntry = new frmActivityListEntry(ref oTools, ref oDSActList, ref oDrAct, Shared.Enumerators.Actions.EDIT);
						oFrmActEntry.StartPosition = FormStartPosition.CenterScreen;
						oFrmActEntry.ShowDialog();
						// After the dialog closes, the grid is rebound to oDSActList's first table
						// and refreshed so that it shows the edits.
						if (xtlAct.Nodes.Count > 0)
						{
                            xtlAct.DataSource = oDSActList.Tables[0].DefaultView;
                            xtlAct.RefreshDataSource();
						}
					}
				}
				catch(Exception err)
				{
					try
					{
                        oTools.ErrorLog(err.ToString(), err.Message, "Edit", this.Name, "Masters");
					}
					catch{}
				}

		}

		/********************************************************************************
		'Procedure Name		:View
		'Purpose		 		: Activity View form Caller.          
		'Accepts	        	: Nothing                                                       
		'Returns			: Nothing                                                            
		 *********************************************************************************/
		private void View()
		{

			try
			{
                	// View works on the highlighted node rather than on the check boxes, and it
                	// does no security check.
                	if (xtlAct.Nodes.Count == 0)
                	{
                	    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3323"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                	    return;
                	}
		
					// Reads ACTIVITY_ID from the first selected node.
					int iActivityId = Convert.ToInt32(xtlAct.Selection[0]["ACTIVITY_ID"].ToString());
		
					oDrAct = oDSActList.Tables[0].Rows.Find(iActivityId);

					if(oDrAct != null)
					{
                            // Opens the entry dialog in VIEW mode.
                            oFrmActEntry = new frmActivityListEntry(ref oTools, ref oDSActList, ref oDrAct, Shared.Enumerators.Actions.VIEW);

						oFrmActEntry.StartPosition = FormStartPosition.CenterScreen;
						oFrmActEntry.ShowDialog();
						
					}
				
				}
			
			catch(Exception err)
			{
				try
				{
                    oTools.ErrorLog(err.ToString(), err.Message, "View", this.Name, "Masters");
				}
				catch{}
			}
		}

		/// <summary>
		/// Double-clicking the list opens the highlighted activity in view mode.
		/// </summary>
		private void xtlAct_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			View();
		}

        /// <summary>
        /// Event Raised in case of Key up for searching.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            string sErrorDescription = string.Empty;
            // Only the Enter key starts a search; other keys are ignored.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    string sComboText = string.Empty;
                    // Unlike btnSearch_Click, the raw text is used without trimming or
                    // upper-casing, and SearchActivity always gets -1.
                    sComboText = tsbCmbLookFor.Text;
                    if (ocTimesheet.SearchActivity(-1, sComboText, ref oDSActList, ref sErrorDescription) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                    {
                        // Binds straight to oDSActList, so any earlier check-box selections are
                        // not carried over.
                        xtlAct.DataSource = oDSActList.Tables[0].DefaultView;
                        if (xtlAct.Nodes.Count > 0) xtlAct.FocusedNode = xtlAct.Nodes.FirstNode; // to select first node
                    }
                    //Set value into the comboBox
                    if (!tsbCmbLookFor.Items.Contains(sComboText)) tsbCmbLookFor.Items.Add(sComboText);
                    // The history is saved even when the text is empty or the search failed.
                    Search.CommomSearch oCommSearch = new Search.CommomSearch(ref oTools);
                    oCommSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ACTIVITY);

                }
                catch (Exception err)
                {
                    try
                    {
                       oTools.ErrorLog(err.ToString(), err.Message, "tsbCmbLookFor_KeyUp", this.Name,"Masters");
                    }
                    catch { }
                }
            }
        }	

		/// <summary>
		/// Applies UI customisation keyed on the executing assembly name; a failure or a non-1
		/// return simply leaves the form as it is.
		/// </summary>
		private void Localise()
		{

            Shared.CGuiApi oGUIApi = new Shared.CGuiApi();
			Form pActiveForm = null;
			string sErrorDescription = string.Empty;

			try
			{
				
				pActiveForm = this;
                // The form is passed by ref as pActiveForm.
                if (oGUIApi.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref pActiveForm, ref sErrorDescription) != 1) return;
			}
			catch{}

		}

        /// <summary>
        /// Event Raised in case the Help Button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is handled entirely by the tools object.
            oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Unlike edit, this handler accepts any number of checked activities and does no security
        /// check.
        /// </summary>
        private void tsbSetActDesc_Click(object sender, EventArgs e)
        { 
        try
            { 
              DataRow[] drTemp = null; 
  
                xtlAct.PostEditor();
                DataView odvActivity = (DataView)xtlAct.DataSource;
				// If the grid has no data source, drTemp stays null and the "select" message is
				// shown.
				if (odvActivity != null)
				{
				    DataTable odtActivity = odvActivity.ToTable();
					drTemp = odtActivity.Select("SELECTS= 1");
				}
				
				if (drTemp == null || drTemp.Length < 1)
                {
                    // Message M_17628 is shown when no activity is checked.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17628"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }  

                // Holds one ID per checked row, in the same order as the rows.
                int[] iActivityIds = new int[drTemp.Length];

                for (int i = 0; i < drTemp.Length; i++)
                {
                    // An ACTIVITY_ID that cannot be parsed is stored as 0.
                    int.TryParse(drTemp[i]["ACTIVITY_ID"].ToString(),out iActivityIds[i]);
                }

                // The dialog gets every checked ID, the value true and the tools.
                Timesheet.frmActivityDesc oFrmActDesc = new Timesheet.frmActivityDesc(iActivityIds, true, ref oTools);
                oFrmActDesc.ShowDialog();
            }
            catch(Exception err)
            {
                // Here the error is shown to the user as well as logged, and only its message text
                // is recorded.
                MessageBox.Show(err.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                try
                {
                    oTools.ErrorLog(err.Message.ToString(), err.Message.ToString(), "tsbSetActDesc_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Posts each check-box change at once so that the SELECTS value in the bound row is
        /// current.
        /// </summary>
        private void rpichkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                xtlAct.PostEditor();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.Message.ToString(), err.Message.ToString(), "rpiChkSelect_CheckedChanged", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Works the same way as Edit: exactly one checked row and Update access, then a lookup by
        /// ACTIVITY_ID.
        /// </summary>
        private void tsbTimeLogLimits_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow[] drTemp = null;  
                xtlAct.PostEditor();
                DataView oDV = (DataView)xtlAct.DataSource;
                DataTable odtActivity = oDV.ToTable();
                drTemp = odtActivity.Select("SELECTS= 1");
                if (drTemp == null || drTemp.Length < 1)
                {
                    // No checked row shows M_17628; more than one shows M_17627.
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17628"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (drTemp == null || drTemp.Length > 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17627"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string sMessage = string.Empty;

                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref  oTools);

                bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.NUCLEUS_USER, 48, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Update, ref sMessage);

                if (bSecurity == false && sMessage != string.Empty)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                int iActivityId = -1;
                // If parsing fails, iActivityId becomes 0, and Find is then looked up with 0.
                int.TryParse(drTemp[0]["ACTIVITY_ID"].ToString(), out iActivityId);

                oDrAct = oDSActList.Tables[0].Rows.Find(iActivityId);

                if (oDrAct != null)
                {
                    // Opens the time-log limit dialog in EDIT mode on the dataset's own row, with
                    // the dataset passed by ref.
                    oFrmActTimeLog = new frmActivityTimeLogLimit(ref oTools, ref oDSActList, ref oDrAct, Shared.Enumerators.Actions.EDIT);
                    oFrmActTimeLog.StartPosition = FormStartPosition.CenterScreen;
                    oFrmActTimeLog.ShowDialog();
                    if (xtlAct.Nodes.Count > 0)
                    {
                        // Rebinds and refreshes so that changes made by the dialog appear in the
                        // grid.
                        xtlAct.DataSource = oDSActList.Tables[0].DefaultView;
                        xtlAct.RefreshDataSource();
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    // Errors are logged under this handler's name without a message box.
                    oTools.ErrorLog(err.ToString(), err.Message, "tsbTimeLogLimits_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        #endregion
	}
}
