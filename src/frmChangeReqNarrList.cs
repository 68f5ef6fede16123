/*
 * Lists the rows of CHG_REQ_NARR_MSTR in a read-only tree list and lets the user search, add, edit
 * and remove narrations. Loading fills the search combo and binds every row through FillTreelist,
 * and a search reloads the list with a prefix filter and saves the typed text. New, Edit and
 * Remove each check the user's rights first, then either open frmChangeRequestNarrationEntry as a
 * modal dialog or delete, and finally reload the list from the database. The DataSet oDs holds the
 * bound rows, keyed on REQ_ID, and is shared by the edit, add and delete paths. Edit and delete
 * both refuse a narration whose text is still counted in CR_REQUESTS or DCN_REQUEST_DET.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using Search;
using Shared;
using DCRBL;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using WMsg;

using System.Reflection;
#endregion Using Directives
namespace Masters
{
    #region Change Request Narration List
    /// <summary>
    /// Description    : The Design Purpose To List, Update, Delete, New and Clear Change Request
    /// </summary>
    public class frmChangeReqNarrList : System.Windows.Forms.Form
    {
        #region Class Level Declarations
        /// <summary>
        /// Shared tool object handed in by the constructors and used for messages, data access,
        /// error logging, localisation and help.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// Result of the most recent rights check, set to false before each check by the New, Edit
        /// and Remove handlers.
        /// </summary>
        bool bRight=false;
        /// <summary>
        /// Entry dialog instance, built again each time an add or edit is started.
        /// </summary>
        frmChangeRequestNarrationEntry ofrmCRNEntry;
        /// <summary>
        /// Search helper, created on load to fill the search combo and created again on each search
        /// to save the typed text.
        /// </summary>
        CommomSearch oComenSearch;
        /// <summary>
        /// Security object, created on the first button click that needs a rights check and reused
        /// after that.
        /// </summary>
        WSecurity.CSecurity oNewSecurity;

        #region DataSet Declarations
        /// <summary>
        /// Dataset bound to the tree list, replaced on every FillTreelist call; its first table
        /// gets REQ_ID as primary key so Rows.Find works in UpdateCRN and fChangeRequestdeletion.
        /// </summary>
        DataSet oDs;
        /// <summary>
        /// Copy of oDs handed to the entry dialog, so the dialog works on its own tables rather
        /// than the bound ones.
        /// </summary>
        DataSet oDsCopyCRNL;
        #endregion DataSet Declarations

        #region DataRow Declarations
        /// <summary>
        /// Row passed by ref to the entry dialog: a new unattached row for an add, or the row found
        /// in oDs for an edit.
        /// </summary>
        DataRow drCRNList=null;
        #endregion DataRow Declarations
        

        #region String Variable Declarations
        /// <summary>
        /// Query array shared by UpdateCRN and DeleteChangeReq, which each replace it with a
        /// two-element array; FillTreelist and fChangeRequestdeletion use local arrays of the same
        /// name instead.
        /// </summary>
        string[] sSql = new string[1];
        /// <summary>
        /// Error text filled by GetData in the dependency checks and by SM_CheckSecurity in the
        /// button handlers.
        /// </summary>
        string sErr;
        /// <summary>
        /// Selected narration after CompileSQL, placed into both dependency count queries.
        /// </summary>
        string sCRNList;
        #endregion String Variable Declarations

        #region Integer Declarations
        /// <summary>
        /// Status of the last GetData call in UpdateCRN and DeleteChangeReq; FillTreelist and
        /// fChangeRequestdeletion declare a local iRet that hides this field.
        /// </summary>
        int iRet=-1;
        #endregion Integer Declarations

        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox ttxtChangeNarration;
        private ToolStripButton tbtnSearch;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbtnNew;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tbtnEdit;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton tbtnRemove;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tbtnClear;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tbtnClose;
        /// <summary>
        /// Tree list bound to oDs.Tables[0]; xclChangeId and tlcCode both show REQ_ID and
        /// xclChangeNarration shows REQ_NARRATION.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlCRNM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclChangeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclChangeNarration;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private ToolStripComboBox tsCbSearch;
        private ToolStripButton tsbHelp;
        private System.ComponentModel.IContainer components = null;
        #endregion Class Level Declarations

        #region Constructor
        /// <summary>
        /// With this constructor the Close button keeps the visibility given by the form resources.
        /// </summary>
        public frmChangeReqNarrList(ref Tools roTools)
        {   
            InitializeComponent();
            oTools = roTools;
        }
        /// <summary>
        /// Only the exact value "Classic" shows the Close button; any other value, null included,
        /// hides it.
        /// </summary>
        public frmChangeReqNarrList(string sView, ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            if (sView == "Classic")
                tbtnClose.Visible = true;
            else
                tbtnClose.Visible = false;
        }
        #endregion Constructor

        #region Delegates
		/// <summary>
		/// Parameterless delegate used by tsCbSearch_KeyUp to call SearchRequest.
		/// </summary>
		public delegate void Mydelegate();
        #endregion Delegates

        #region Methods

        #region To Handle the Loading of Change Request Form
        /*********************************************************************************/
        /// <summary>
        ///  Function Name   : frmChangeReqNarrList_Load
        ///  Parameters      : Form load related object "sender" and event e
        ///  Tables Used     : CHG_REQ_NARR_MSTR
        ///	 Description     : Form Load Event to fill the search combo and the Treelist 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /*********************************************************************************/
        private void frmChangeReqNarrList_Load(object sender, System.EventArgs e)
        {
            #region setting statusbar
            // The status text and wait cursor set here are reset in the finally block whether
            // loading succeeds or fails.
            oTools.Msg(oTools.GetMessage("Initilising...", 1100187, false));
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Shared.WidowsXP.XPVisualize((System.Windows.Forms.Form)this);
            // Localises the form's captions using this form's ID.
            oTools.Localize(this, Enumerators.FormID.ChangeRequestList);
            #endregion

            #region Form Load Code
            iRet = -1;
            sErr = "";
            try
            {
                // All action buttons start enabled; user rights are checked only when a button is
                // clicked.
                tbtnNew.Enabled = true;
                tbtnEdit.Enabled = true;
                tbtnRemove.Enabled = true;
                tbtnClear.Enabled = true;
                tbtnClose.Enabled = true;
                //Search class initializing
                oComenSearch = new Search.CommomSearch(ref oTools);
                //to fill  Search content combo 
                oComenSearch.FillSearchCombo(tsCbSearch, Search.CommomSearch.SearhModule.CHANGEREQUEST);
                // Fill the data into Treelist
                FillTreelist("");
                tsCbSearch.Focus();
                // Runs after the list is filled, so any UI customisation is applied to the loaded
                // form.
                Localise();

                #region HipTip code
                // The hip-tip manager is initialised with this module's file name and the form
                // name; the branch for a result of 1 is empty, so the outcome does not change the
                // flow.
                Shared.CWEIManager ulWEIManager = null;
                object ulParentObject = null;
                string sWEIErr = string.Empty;
                ulWEIManager = new Shared.CWEIManager(ref oTools);
                ulParentObject = (System.Windows.Forms.Form)this;
                if (ulWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref ulParentObject, ref sWEIErr) == 1)
                {
                }
                #endregion HipTip code
            }
            catch (Exception oDE)
            {
                // A failure anywhere in loading is shown once; the log call has its own try so a
                // logging failure cannot escape the handler.
                MessageBox.Show(oTools.GetMessage(oDE.Message,1100188, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
                try
                {
                    oTools.ErrorLog(oDE.ToString(), oDE.Message, "frmChangeReqNarrList_Load", this.Name, "Masters");
                }
                catch
                {}

            }
            finally
            {
                // Clears the status text set at the start of loading.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
            #endregion Form Load Code
        }
        #endregion To Handle the Loading of Change Request Form

        #region FillTreelist
        /// <summary>
        /// To Fill Tree list with Change Management Parameter                    
        /// </summary>
        /// <returns>Returns int as status code</returns>
        public int FillTreelist(string ChangeRequest)
        {
            // Returns 1 when the rows were loaded and bound, GetData's own code when it reports
            // failure, and -1 when an exception is caught.
            int iRet = -1;
            string ulErr = "";
            string[] sSql = new string[1];
            // A fresh dataset is made on every call, so a row found in the previous oDs belongs to
            // a set that is no longer bound.
            oDs = new DataSet();
            // Existing nodes are removed before the new data source is bound.
            xtlCRNM.ClearNodes();

            try
            {
                // Any non-null text becomes a prefix filter: "Sc" builds LIKE N'Sc%', and ""
                // builds LIKE N'%', which matches every row whose narration is not null. Callers
                // pass either "" or search text already passed through CompileSQL.
                if (ChangeRequest != null)
                {
                    sSql[0] = "*,Select * from CHG_REQ_NARR_MSTR   WHERE  (REQ_NARRATION LIKE  N'" + ChangeRequest +
                        "%')  ORDER BY REQ_NARRATION";
                }
                else
                {
                    // Null selects every row, sorted by narration.
                    sSql[0] = "*,Select * from CHG_REQ_NARR_MSTR ORDER BY REQ_NARRATION";
                }

                // Any result other than 1 shows GetData's error text and returns that result
                // unchanged, leaving the list empty.
                iRet = oTools.GetData(oTools.Native, sSql, ref oDs, ref ulErr);
                if (iRet != 1)
                {
                    MessageBox.Show(ulErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    //No data available
                }

                // The key field is set before the data source so the nodes are built with REQ_ID
                // as their key.
                xtlCRNM.KeyFieldName = "REQ_Id";
                xtlCRNM.DataSource = oDs.Tables[0].DefaultView;
                // The primary key is set here because UpdateCRN and fChangeRequestdeletion look
                // rows up with Rows.Find on REQ_ID.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["REQ_ID"] };
                // Selecting the first node gives Edit and Remove a selection right after each
                // reload.
                if (xtlCRNM.Nodes.Count > 0)
                {
                    xtlCRNM.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception while loading or binding is shown, logged and returned as -1.
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100178, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRet = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "FillTreelist", this.Name, "Masters");
                }
                catch
                { }
                return iRet;
            }

            return iRet;

        }//end FillTreelist()
        #endregion FillTreelist

        #region UpdateCRN(Call frmChangeRequestNarrationEntry Form)
        /*********************************************************************************/
        //	Funcion Name	:	UpdateCRN
        //  Parameters      :	Not Applicable
        //	Tables Used	    :	CHG_REQ_NARR_MSTR
        //	Description		:	The function is to call the frmChangeRequestNarrationEntry form so as to update changes to
        //                      selected narration.
        /*********************************************************************************/
        #endregion UpdateCRN(Call frmChangeRequestNarrationEntry Form)

        private void UpdateCRN()
        {
            try
            {
                // An empty list shows M_2192 and a missing selection shows M_2724; neither opens
                // the dialog.
                if (xtlCRNM.Nodes.Count > 0)
                {
                    if (xtlCRNM.Selection[0] != null)
                    {
                        oDsCopyCRNL = new DataSet();
                        // The narration is trimmed and passed through CompileSQL before it is
                        // placed into the count queries.
                        sCRNList = oTools.CompileSQL(xtlCRNM.Selection[0]["REQ_NARRATION"].ToString().Trim());
                        int iCount = 0;

                        //Check Record is Present in dependent Form like-CR_REQUESTS and DCN_REQUEST_DET
                        DataSet ods = new DataSet();
                        // Both counts run in one GetData call, so result table 0 holds the
                        // CR_REQUESTS count and table 1 holds the DCN_REQUEST_DET count.
                        sSql = new string[2];
                        sSql[0] = "*,select count(*) from CR_REQUESTS where CHANGE_DESCRIPTION= N'" + sCRNList + "'";
                        sSql[1] = "*,select count(*) from DCN_REQUEST_DET where DESC_OF_CHANGE_NEEDED= N'" + sCRNList + "'";
                        iRet = -1; sErr = "";
                        iRet = oTools.GetData(oTools.Native, sSql, ref ods, ref sErr);
                        // Only -1 stops here; other codes fall through to the table checks.
                        if (iRet == -1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // A nonzero count in either table refuses the edit with a message for that
                        // table; for example, a count of 3 in CR_REQUESTS shows M_7859 and no
                        // dialog opens. A missing dataset or a dataset with no tables shows
                        // M_1205.
                        if (ods != null && ods.Tables.Count != 0)
                        {
                            iCount = 0;
                            if (ods.Tables[0].Rows.Count != 0)
                            {
                                iCount = Convert.ToInt32(ods.Tables[0].Rows[0][0]);
                                if (iCount != 0)
                                {
                                    MessageBox.Show(MsgManager.GetMessage("M_7859") ,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            if (ods.Tables[1].Rows.Count != 0)
                            {
                                iCount = Convert.ToInt32(ods.Tables[1].Rows[0][0]);
                                if (iCount != 0)
                                {
                                    MessageBox.Show(MsgManager.GetMessage("M_7861"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_1205"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // The dialog gets a copy of oDs, but drCRNList is found in oDs itself, so
                        // changes to that row land in the bound table.
                        oDsCopyCRNL = oDs.Copy();
                        // Rows.Find depends on the REQ_ID primary key set in FillTreelist; the key
                        // is passed as trimmed text.
                        drCRNList = oDs.Tables[0].Rows.Find(xtlCRNM.Selection[0]["REQ_ID"].ToString().Trim());
                        //Keep the selected node to select it again after editing
                        TreeListNode treenod = xtlCRNM.Selection[0];
                        ofrmCRNEntry = new frmChangeRequestNarrationEntry(ref oTools, oDsCopyCRNL, ref drCRNList, "EDIT");
                        ofrmCRNEntry.ShowDialog();
                        // Commits any in-memory changes to oDs after the modal dialog closes.
                        // tbtnEdit_Click then calls FillTreelist, which rebuilds the list and
                        // selects the first node.
                        oDs.AcceptChanges();
                        treenod.Selected = true;
                    }
                    else
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2724"), 1100198, false),
                                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2192"), 1100198, false),
                                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception oUCE)
            {
                // Shows the full exception text, then logs it.
                MessageBox.Show(oUCE.ToString());

                try
                {
                    oTools.ErrorLog(oUCE.ToString(), oUCE.Message, "UpdateCRN", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        #region To Delete CR Narration
        /*********************************************************************************/
	    //		Funcion Name	:	DeleteChangeReq()
	    //      Parameters      :	NA
	    //		Tables Used	    :	CHG_REQ_NARR_MSTR
	    //		Description		:	The function is used to delete the change request records
        /*********************************************************************************/
        #endregion To Delete CR Narration

        private void DeleteChangeReq()
        {
            // Result of Can_DeleteChangeNarator; only a value of 0 stops the delete, while null
            // and other values let it go ahead.
            int? CountData = null;
            DCRBL.CRPublicTools ph = new CRPublicTools(ref oTools);
            string sDataResult = string.Empty;

            // Status text and wait cursor are set before any of the checks run.
            oTools.Msg("deleting data...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Checks run in order: an empty list, then no selection, then a selection equal to "",
            // each showing its own message and deleting nothing.
            if (xtlCRNM.Nodes.Count == 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2192"), 1100198, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (xtlCRNM.Selection.Count == 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1100198, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (xtlCRNM.Selection[0].Equals(""))
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1100198, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                int iCount = 0;
                DataSet ods = new DataSet();
                // The same two dependency counts as in UpdateCRN, for the selected narration.
                sCRNList = oTools.CompileSQL(xtlCRNM.Selection[0]["REQ_NARRATION"].ToString().Trim());
                sSql = new string[2];
                sSql[0] = "*,select count(*) from CR_REQUESTS where CHANGE_DESCRIPTION= N'" + sCRNList + "'";
                sSql[1] = "*,select count(*) from DCN_REQUEST_DET where DESC_OF_CHANGE_NEEDED= N'" + sCRNList + "'";
                iRet = -1; sErr = "";
                iRet = oTools.GetData(oTools.Native, sSql, ref ods, ref sErr);
                // A GetData result of -1 shows the error text and nothing is deleted.
                if (iRet == -1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // The user is asked to confirm before the counts are checked, with No as the
                    // default button; any answer other than Yes returns at once.
                    if (MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_333"), 1100199, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }

                    // A nonzero count in either table shows M_3776 and stops the delete; a missing
                    // dataset or one with no tables shows M_1205.
                    if (ods != null && ods.Tables.Count != 0)
                    {
                        if (ods.Tables[0].Rows.Count != 0)
                        {
                            iCount = Convert.ToInt32(ods.Tables[0].Rows[0][0]);
                            if (iCount != 0)
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3776") , oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        if (ods.Tables[1].Rows.Count != 0)
                        {
                            iCount = Convert.ToInt32(ods.Tables[1].Rows[0][0]);
                            if (iCount != 0)
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3776"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1205"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The narration text is read from the selected node through the column named
                    // xclChangeNarration.
                    sDataResult = xtlCRNM.Selection[0].GetValue(xtlCRNM.Columns.ColumnByName("xclChangeNarration").AbsoluteIndex).ToString();

                    // An empty narration skips the CRPublicTools check and goes straight to
                    // deletion.
                    if (sDataResult != string.Empty)
                    {

                        // The narration is passed to CRPublicTools along with the values 3 and 2;
                        // a result of 0 refuses the delete and resets the cursor and status text
                        // here.
                        CountData = ph.Can_DeleteChangeNarator(3, 2, sDataResult);

                        if (CountData == 0)
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3776"), 1100350, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Cursor.Current = Cursors.Default;
                            oTools.Msg();
                            return;
                        }
                    }


                    // fChangeRequestdeletion shows its own messages when the delete fails; this
                    // catch handles only exceptions that escape it.
                    try
                    {
                        fChangeRequestdeletion();
                    }
                    catch (Exception expDC)
                    {
                        MessageBox.Show(oTools.GetMessage(expDC.Message, 1100200, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        try
                        {
                            oTools.ErrorLog(expDC.ToString(), expDC.Message, "DeleteChangeReq", this.Name, "Masters");
                        }
                        catch
                        { }

                        return;
                    }
                    // Resets the cursor and status text after a successful delete.
                    Cursor.Current = Cursors.Default;
                    oTools.Msg();                                  
                }
            }
        }
        //Deletes the selected narration and removes its row from the dataset.
        public int fChangeRequestdeletion()
        {
            // Returns 1 only after both the database delete and the row removal succeed,
            // ExecuteSQL's code if that is not 1, and -1 after an exception.
            int iRet = -1;
            string sErr = "";
            string[] sDelOut = new string[1];
            string[] sSql = new string[1];
            try
            {

                // REQ_ID is read from the xclChangeId column and added without quotes; for id 17
                // the statement ends with "REQ_ID= 17".
                sSql[0] = "Delete from CHG_REQ_NARR_MSTR  Where REQ_ID= " +
                    xtlCRNM.Selection[0].GetValue(xtlCRNM.Columns.ColumnByName("xclChangeId").AbsoluteIndex).ToString() + "";
                iRet = oTools.ExecuteSQL(oTools.Native, sSql, ref sDelOut, ref sErr);

                // A result other than 1 shows ExecuteSQL's error text, and the row stays in oDs.
                if (iRet != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }
                // The deleted row is found through the REQ_ID primary key and removed from the
                // table, and AcceptChanges leaves no pending change behind.
                DataRow dr = oDs.Tables[0].Rows.Find(xtlCRNM.Selection[0].GetValue("REQ_ID"));
                oDs.Tables[0].Rows.Remove(dr);
                oDs.AcceptChanges();
            }
            catch (Exception oNT)
            {
                MessageBox.Show(oTools.GetMessage(oNT.Message, 1100186, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(oNT.ToString(), oNT.Message, "fChangeRequestdeletion", this.Name, "Masters");
                }
                catch
                { }

                return iRet;
            }
            // Reached only after ExecuteSQL returned 1 and the row was removed.
            iRet = 1;
            return iRet;
        }
        #region To Search CR Narration
        /*********************************************************************************/
        //	Funcion Name	:	SearchRequest
        //  Parameters      :	Not Applicable
        //	Tables Used	    :	CHG_REQ_NARR_MSTR
        //	Description		:	The function fills the Treelist with the narrations matching the search text
        //                      and saves the search text in the search combo
        /*********************************************************************************/

        #endregion To Search CR Narration

        private void SearchRequest()
        {
            try
            {
                // The combo text is trimmed and passed through CompileSQL before it becomes the
                // LIKE prefix in FillTreelist.
                string sTextToFind = oTools.CompileSQL(tsCbSearch.Text.ToString().Trim());
                // FillTreelist's result is not checked, so the search text is saved even when
                // loading reports an error.
                FillTreelist(sTextToFind);
                // A new search helper is created to save the text into the module's stored search
                // list.
                oComenSearch = new Search.CommomSearch(ref oTools);
                oComenSearch.SaveSearchCombo(tsCbSearch, Search.CommomSearch.SearhModule.CHANGEREQUEST);

            }
            catch (Exception oSE)
            {
                // Shows the full exception text, then logs it under SearchRequest.
                MessageBox.Show(oSE.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(oSE.ToString(), oSE.Message, "SearchRequest", this.Name, "Masters");
                }
                catch
                { }
            }
        }
        #endregion Methods

        #region To Access the Create New Request
        /*********************************************************************************/
        //	Funcion Name	:	tbtnNew_Click
        //  Parameters      :	Button click event "sender" and event e
        //	Tables Used	    :	CHG_REQ_NARR_MSTR
        //	Description		:	To Create New Change Request Narration by opening the 
        //                      frmChangeRequestNarrationEntry form
        /*********************************************************************************/
        #endregion To Access the Create New Request

        #region ButtonNew
        private void tbtnNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                WSecurity.Tools oWSTools = new WSecurity.Tools(ref oTools);

                // The security object is created on the first use and kept for later clicks.
                if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
                // bRight is set to false before the check so a result from an earlier click cannot
                // carry over.
                bRight = false;

                // Checks New access on the Masters object, item 22, for the logged-in user; when
                // it is denied, a message is shown only if the check returned error text.
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 22, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.New, 
                                                    ref sErr);
                if (!bRight)
                {
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The dialog works on a copy of the loaded data; oDs must already be loaded, or
                // oDs.Tables[0] throws and the catch below handles it.
                oDsCopyCRNL = new DataSet();
                drCRNList = null;
                oDsCopyCRNL = oDs.Copy();
                // NewRow gives a row with the table's columns that is not yet added to the table.
                drCRNList = oDs.Tables[0].NewRow();
                ofrmCRNEntry = new frmChangeRequestNarrationEntry(ref oTools, oDsCopyCRNL, ref drCRNList, "ADD");
                ofrmCRNEntry.ShowDialog();
                // The list is reloaded from the database after the dialog closes, so whatever the
                // dialog saved is shown.
                FillTreelist("");
            }
            catch (Exception oChgEx)
            {
                MessageBox.Show(oChgEx.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(oChgEx.ToString(), oChgEx.Message, "tbtnNew_Click", this.Name, "Masters");
                }
                catch
                { }
            }
        }
        #endregion ButtonNew

        #region To Access the Edit Request
        /*********************************************************************************/
        //	Funcion Name	:	tbtnEdit_Click
        //  Parameters      :	Button click event "sender" and event e
        //	Tables Used	    :	CHG_REQ_NARR_MSTR
        //	Description		:	To invoke the Edit Change Request by calling the UpdateCRN()
        /*********************************************************************************/
        #endregion To Access the Edit Request

        #region Button Edit
        private void tbtnEdit_Click(object sender, System.EventArgs e)
        {
            // Same rights check as tbtnNew_Click, but for Modify access and without a try block;
            // UpdateCRN catches its own exceptions.
            WSecurity.Tools oWSTools = new WSecurity.Tools(ref oTools);
            if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
            bRight = false;
            bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 22, oTools.LoginName, 
                                                    WSecurity.CSecurity.SecurityAccess.Modify, ref sErr);
            if (!bRight)
            {
                if (sErr.Length > 0)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The list is reloaded after UpdateCRN whether or not the edit went ahead.
            UpdateCRN();
            FillTreelist("");

        }
        #endregion Button Edit 

        #region To Access the Delete Request
        /*********************************************************************************/
        //	Funcion Name	:	tbtnRemove_Click
        //  Parameters      :	Button click event "sender" and event e
        //	Tables Used	    :	CHG_REQ_NARR_MSTR
        //	Description		:	To invoke the Delete Change Request by calling the DeleteChangeReq()
        /*********************************************************************************/
        #endregion To Access the Delete Request

        #region ButtonRemove
        private void tbtnRemove_Click(object sender, System.EventArgs e)
        {
            WSecurity.Tools oWSTools = new WSecurity.Tools(ref oTools);
            if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
            bRight = false;
            // Same rights check, for Delete access.
            bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 22, oTools.LoginName, 
                                                    WSecurity.CSecurity.SecurityAccess.Delete, ref sErr);
            if (!bRight)
            {
                if (sErr.Length > 0)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The list is reloaded after DeleteChangeReq whether or not a row was deleted.
            DeleteChangeReq();
            FillTreelist("");

        }
        #endregion ButtonRemove 

        #region To Clear Change Request
        /*********************************************************************************/
        //	Funcion Name	:	tbtnClear_Click
        //  Parameters      :	Button click event "sender" and event e
        //	Tables Used		:	NA
        //	Description		:	The function is used to Clear the search combo and reload the Treelist
        /*********************************************************************************/
        #endregion To Clear Change Request

        private void tbtnClear_Click(object sender, System.EventArgs e)
        {
            // Clears the search text without saving it and reloads every row.
            tsCbSearch.Text = "";
            FillTreelist("");

        }

        /// <summary>
        /// Runs the same steps as SearchRequest, but logs any error under its own name.
        /// </summary>
        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string sTextToFind = oTools.CompileSQL(tsCbSearch.Text.ToString().Trim());
                FillTreelist(sTextToFind);
                oComenSearch = new Search.CommomSearch(ref oTools);
                oComenSearch.SaveSearchCombo(tsCbSearch, Search.CommomSearch.SearhModule.CHANGEREQUEST);

            }
            catch (Exception oSE)
            {
                MessageBox.Show(oSE.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(oSE.ToString(), oSE.Message, "tbtnSearch_Click", this.Name, "Masters");
                }
                catch
                { }
            }
        }

        #region To Perform Close Operation
        /*********************************************************************************/
        //	Funcion Name	:	tbtnClose_Click
        //  Parameters      :	Button click event "sender" and event e
        //	Tables Used		:	NA
        //	Description		:	The function is used to Close the Change Request Form
        /*********************************************************************************/
        #endregion To Perform Close Operation
        private void tbtnClose_Click(object sender, System.EventArgs e)
        {
            // Closes the form; this button is visible only when the form is built with the
            // "Classic" view.
            Close();
        }

        #region Tool Strip Events

/// <summary>
/// Handles the KeyUp event of the tsCbSearch control.
/// </summary>
/// <param name="sender">The source of the event.</param>
/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void tsCbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Return key starts a search; SearchRequest handles its own exceptions, so
            // this catch only logs.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Mydelegate del = new Mydelegate(SearchRequest);
                    del.Invoke();
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "tsCbSearch_KeyUp", this.Name, "Masters");
                    }
                    catch
                    { }
                }
            }
        }
        #endregion

        /// <summary>
        /// Applies UI customisation for this assembly to the form; any exception is swallowed so a
        /// customisation failure cannot stop loading.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi ulGuiApi = new Shared.CGuiApi();
            System.Windows.Forms.Form ulForm = null;
            string sUserMsg = string.Empty;

            try
            {
                ulForm = (System.Windows.Forms.Form)this;
                if (ulGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref ulForm, ref sUserMsg)
                    == 1)
                {
                    
                }

            }
            catch
            {

            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Passes the help request to the shared tools object.
            this.oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when disposing, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the toolbar, which holds the search combo, action buttons and help, and the tree
        /// list, which is read-only with the root hidden. It also wires the KeyUp, Click and Load
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeReqNarrList));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsCbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClose = new System.Windows.Forms.ToolStripButton();
            this.ttxtChangeNarration = new System.Windows.Forms.ToolStripTextBox();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCRNM = new DevExpress.XtraTreeList.TreeList();
            this.xclChangeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclChangeNarration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRNM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsCbSearch,
            this.tbtnSearch,
            this.toolStripSeparator7,
            this.tbtnClear,
            this.toolStripSeparator1,
            this.tbtnNew,
            this.toolStripSeparator2,
            this.tbtnEdit,
            this.toolStripSeparator6,
            this.tbtnRemove,
            this.toolStripSeparator8,
            this.tbtnClose,
            this.ttxtChangeNarration,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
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
            this.tsCbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsCbSearch_KeyUp);
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbtnNew
            // 
            resources.ApplyResources(this.tbtnNew, "tbtnNew");
            this.tbtnNew.Name = "tbtnNew";
            this.tbtnNew.Click += new System.EventHandler(this.tbtnNew_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbtnEdit
            // 
            resources.ApplyResources(this.tbtnEdit, "tbtnEdit");
            this.tbtnEdit.Name = "tbtnEdit";
            this.tbtnEdit.Click += new System.EventHandler(this.tbtnEdit_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tbtnClose
            // 
            resources.ApplyResources(this.tbtnClose, "tbtnClose");
            this.tbtnClose.Name = "tbtnClose";
            this.tbtnClose.Click += new System.EventHandler(this.tbtnClose_Click);
            // 
            // ttxtChangeNarration
            // 
            this.ttxtChangeNarration.Name = "ttxtChangeNarration";
            resources.ApplyResources(this.ttxtChangeNarration, "ttxtChangeNarration");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlCRNM
            // 
            this.xtlCRNM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.xclChangeId,
            this.xclChangeNarration,
            this.tlcCode});
            resources.ApplyResources(this.xtlCRNM, "xtlCRNM");
            this.xtlCRNM.Name = "xtlCRNM";
            this.xtlCRNM.OptionsBehavior.Editable = false;
            this.xtlCRNM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCRNM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCRNM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCRNM.OptionsView.ShowFocusedFrame = false;
            this.xtlCRNM.OptionsView.ShowRoot = false;
            // 
            // xclChangeId
            // 
            resources.ApplyResources(this.xclChangeId, "xclChangeId");
            this.xclChangeId.FieldName = "REQ_ID";
            this.xclChangeId.Name = "xclChangeId";
            this.xclChangeId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclChangeId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclChangeNarration
            // 
            resources.ApplyResources(this.xclChangeNarration, "xclChangeNarration");
            this.xclChangeNarration.FieldName = "REQ_NARRATION";
            this.xclChangeNarration.Name = "xclChangeNarration";
            this.xclChangeNarration.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclChangeNarration.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "REQ_ID";
            this.tlcCode.Name = "tlcCode";
            // 
            // frmChangeReqNarrList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlCRNM);
            this.Controls.Add(this.toolStrip2);
            this.MaximizeBox = false;
            this.Name = "frmChangeReqNarrList";
            this.Load += new System.EventHandler(this.frmChangeReqNarrList_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRNM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
    #endregion Change Request Narration List
}
