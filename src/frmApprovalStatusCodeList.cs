/*
 * Lists approval status codes from APPROV_STAT_MSTR in a read-only tree list and lets the user
 * search, add, edit and delete them. The load handler and the search, clear and Enter-key paths
 * all go through FillTreeList, which builds a prefix query from the chosen criterion, replaces the
 * shared DataSet oDs and binds its first table to xtlASC. Add, edit and delete each pass a
 * security check first and then work on that same table: add appends a row filled in by
 * frmApprovalStatusCodeEntry, edit lets that form change the found row in place, and delete
 * removes the database row and then the matching DataSet row. FillTreeList must have run before
 * these, since they index oDs.Tables[0] and find rows by the primary key it sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
    public partial class frmApprovalStatusCodeList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Assigned only by the two-argument constructor; every query, message, log and help call
        /// goes through it, so a form built with the parameterless constructor cannot load.
        /// </summary>
        private Shared.Tools oTools;

        /// <summary>
        /// Holds the last result of FillTreeList; its first table is the tree's data source and the
        /// table that add, edit and delete change, so the tree and these handlers always work on
        /// the same rows.
        /// </summary>
        private DataSet oDs = new DataSet();

        /// <summary>
        /// Set to the trimmed code of the row being edited; it and sSelectedDesc are reset to empty
        /// on load.
        /// </summary>
        string sSelectedCode;
        string sSelectedDesc;
        System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnClose;
        private DevExpress.XtraTreeList.TreeList xtlASC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcResponseValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevRequired;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riRevReq;
        private System.Windows.Forms.ToolStripComboBox tsRevision;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileName;
        /// <summary>
        /// Created on the first add, edit or delete and reused for later checks; bSecurity keeps
        /// the result of the most recent check.
        /// </summary>
        private WSecurity.CSecurity oCSecurity = null;
        private bool bSecurity = false;  
        private System.ComponentModel.IContainer components = null;

        public frmApprovalStatusCodeList()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// The close button is shown only for the "Classic" view; any other value hides it.
        /// </summary>
        public frmApprovalStatusCodeList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            
            oTools = roTools;

            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
        }

        /// <summary>
        /// Runs in this order: fill the saved-search combo, load the list, select the code
        /// criterion, localise, then register the form with CWEIManager.
        /// </summary>
        private void frmApprovalStatusCodeListnew_Load(object sender, System.EventArgs e)
        {
            Shared.WidowsXP.XPVisualize(this);

            sSelectedCode = sSelectedDesc = "";

            int iRtnVal = -1;
            string sErr = "";
            // Read outside the try block, so a null oTools ends the load handler with an exception
            // instead of a log entry.
            string sLoginName = oTools.LoginName;

            // Load the saved search combo
            Search.CommomSearch oComSrch = new Search.CommomSearch(ref oTools);
            oComSrch.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.frmApprovalList);

            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // A return other than 1 adds a generic load-failure message; when GetData failed,
                // FillTreeList has already shown the database error text.
                iRtnVal = FillTreeList(xtlASC, ref sErr);

                if (iRtnVal != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // Selecting index 0 fires tsSearchcryteria_SelectedIndexChanged, which shows the
                // free-text search box and hides the Yes/No revision box.
                tsSearchcryteria.SelectedIndex = 0;

                System.Windows.Forms.Cursor.Current = Cursors.Default;

                Localise();

                Shared.CWEIManager oWEI = null;
                object oCustomForm = null;
                oWEI = new Shared.CWEIManager(ref oTools);
                oCustomForm = this;
                string sErrMsg = string.Empty;
                int iResponse = -1;
                // Passes the form to CWEIManager, keyed by this module's file name and the form
                // name; the return value and message are not checked.
                iResponse = oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oCustomForm, ref sErrMsg);
            }
            catch (Exception ex)
            {
                try
                {
                    // A failure while logging is swallowed so the catch block itself never throws.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmApprovalStatusCodeListnew_Load", this.Name, "Masters");
                }
                catch
                {
                }
                sErr = ex.Message;
            }
        }

        /// <summary>
        /// Count the customer references of the status code
        /// return 1 - if the count was read into iCount
        ///       -1 - Error
        /// </summary>
        /// <returns></returns>
        private int CanDelete(string sStatCode, ref int iCount)
        {
            string[] sSql = new string[2];
            int iRslt = -1;
            DataSet ods = new DataSet();
            string sErrMsg = "";

            try
            {
                //check for reference in the CUSTOMER_APPR_MAP table
                sSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM CUSTOMER_APPR_MAP WHERE APP_STAT_CODE = N'" + oTools.CompileSQL(sStatCode) + "'";
                // GetData gives 1 on success and -1 on error; any other code leaves iCount as the
                // caller passed it and the method still returns 1.
                iRslt = oTools.GetData(oTools.Native, sSql, ref ods, ref sErrMsg);

                if (iRslt == -1)
                    return iRslt;
                else if (iRslt == 1)
                {
                    // Taken from the single COUNT(*) row; for example two customer mappings give
                    // iCount 2, which Delete treats as in use.
                    iCount = Convert.ToInt32(ods.Tables[0].Rows[0]["ICOUNT"].ToString());
                }

            }
            catch (Exception)
            {
                // A failure after the query, such as an unreadable count, sets iCount to 1 so the
                // caller treats the code as referenced; the return is the GetData result, so 1 if
                // the query ran and -1 if GetData threw.
                iCount = 1;
                return iRslt;
            }

            return 1;
        }

        /// <summary>
        /// Count the order references of the status code
        /// return 1 - if the count was read into iCount
        ///       -1 - Error
        /// </summary>
        /// <returns></returns>
        private int CanDelete_Order(string sStatCode, ref int iCount)
        {
            string[] sSql = new string[2];
            int iRslt = -1;
            DataSet ods = new DataSet();
            string sErrMsg = "";

            try
            {
                //check for reference in the ORDER_APP_STATUS_CODES table
                sSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM ORDER_APP_STATUS_CODES WHERE APP_STAT_CODE = N'" + oTools.CompileSQL(sStatCode) + "'";
                // Same contract as CanDelete, but counts rows in ORDER_APP_STATUS_CODES.
                iRslt = oTools.GetData(oTools.Native, sSql, ref ods, ref sErrMsg);

                if (iRslt == -1)
                    return iRslt;
                else if (iRslt == 1)
                {
                    iCount = Convert.ToInt32(ods.Tables[0].Rows[0]["ICOUNT"].ToString());
                }

            }
            catch (Exception)
            {
                // As in CanDelete, iCount 1 makes Delete refuse, and the return is the GetData
                // result.
                iCount = 1;
                return iRslt;
            }

            return 1;
        }


        /// <summary>
        /// Chooses one of five queries: criteria 0, 1 and 2 match APP_STAT_CODE, DESCRIPTION or
        /// RESPONSE_VALUE starting with the trimmed search text, criterion 3 matches
        /// REVISION_REQUIRED from the revision box, and an empty visible search box returns every
        /// row; all are ordered by code. Returns 1 on success or GetData's code when the query
        /// fails.
        /// </summary>
        public int FillTreeList(DevExpress.XtraTreeList.TreeList roTreeList, ref string rsErr)
        {
            int iErrNum = -1;
            string[] sSQL = new string[1];
            string sRevReq = string.Empty;

            xtlASC.Nodes.Clear();
            try
            {
                // The revision box is visible only for criterion 3; "Yes" maps to "1" and anything
                // else to "0", so "Yes" gives WHERE REVISION_REQUIRED LIKE N'1%'.
                if (tsRevision.Visible)
                {
                    sRevReq = tsRevision.Text.ToString().Trim();
                    if (sRevReq == "Yes")
                    {
                        sRevReq = "1";
                    }
                    else
                    {
                        sRevReq = "0";
                    }

                }
                // The Visible test stops criterion 3 from being taken as an empty search, because
                // the text box is hidden then and its text is ignored.
                if (tsSearch.Text.ToString().Trim() == "" && tsSearch.Visible == true)
                {
                    sSQL[0] = "*, SELECT APP_STAT_CODE, DESCRIPTION, REVISION_REQUIRED, RESPONSE_VALUE,STAMP_FILE_ID,ORIGINAL_F_NAME FROM  APPROV_STAT_MSTR ORDER BY APP_STAT_CODE";
                }
                else if (tsSearchcryteria.SelectedIndex == 0)
                    sSQL[0] = "*, SELECT APP_STAT_CODE, DESCRIPTION, REVISION_REQUIRED, RESPONSE_VALUE,STAMP_FILE_ID,ORIGINAL_F_NAME FROM  APPROV_STAT_MSTR WHERE APP_STAT_CODE LIKE  N'" + oTools.CompileSQL(tsSearch.Text.ToString().Trim()) + "%'" + " ORDER BY APP_STAT_CODE";
                else if (tsSearchcryteria.SelectedIndex == 1)
                    sSQL[0] = "*, SELECT APP_STAT_CODE, DESCRIPTION, REVISION_REQUIRED, RESPONSE_VALUE,STAMP_FILE_ID,ORIGINAL_F_NAME FROM  APPROV_STAT_MSTR WHERE DESCRIPTION LIKE  N'" + oTools.CompileSQL(tsSearch.Text.ToString().Trim()) + "%'" + " ORDER BY APP_STAT_CODE";
                else if (tsSearchcryteria.SelectedIndex == 2)
                    sSQL[0] = "*, SELECT APP_STAT_CODE, DESCRIPTION, REVISION_REQUIRED, RESPONSE_VALUE,STAMP_FILE_ID,ORIGINAL_F_NAME FROM  APPROV_STAT_MSTR WHERE RESPONSE_VALUE LIKE  N'" + oTools.CompileSQL(tsSearch.Text.ToString().Trim()) + "%'" + " ORDER BY APP_STAT_CODE";
                else if (tsSearchcryteria.SelectedIndex == 3)
                    sSQL[0] = "*, SELECT APP_STAT_CODE, DESCRIPTION, REVISION_REQUIRED, RESPONSE_VALUE,STAMP_FILE_ID,ORIGINAL_F_NAME FROM  APPROV_STAT_MSTR WHERE REVISION_REQUIRED LIKE  N'" + sRevReq + "%'" + " ORDER BY APP_STAT_CODE";

                // Replaces the contents of oDs; rsErr receives GetData's error text.
                iErrNum = oTools.GetData(oTools.Native, sSQL, ref oDs, ref rsErr);

                //SAVE SEARCH CRITERIA
                if (!tsSearch.Text.ToString().Trim().Equals(""))
                {
                    // Non-empty search text is stored in the saved-search list before the result
                    // is checked, so it is kept even when the query fails.
                    Search.CommomSearch oComSrch = new Search.CommomSearch(ref oTools);
                    oComSrch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.frmApprovalList);
                    oComSrch = null;
                }

                if (iErrNum != 1)
                {
                    MessageBox.Show(rsErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iErrNum;
                }
                // With no table returned the method gives back GetData's 1 without binding,
                // leaving the tree empty because its nodes were cleared above.
                if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    return iErrNum;
                }

                xtlASC.KeyFieldName = "APP_STAT_CODe";
                // This key is what lets Rows.Find in btnEdit_Click and Delete locate a row by
                // code; duplicate codes in the result would throw here and reach the catch.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APP_STAT_CODE"] };

                // Binding the DefaultView lets rows added or deleted in the table appear in the
                // tree without rebinding.
                xtlASC.DataSource = oDs.Tables[0].DefaultView;
                if (xtlASC.Nodes.Count > 0)
                {
                    // Selecting the first node gives Edit and Delete a selection right after a
                    // load.
                    xtlASC.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception X)
            {
                try
                {
                    oTools.ErrorLog(X.ToString(), X.Message, 
                    "FillTreeList", this.Name, "Masters");
                }
                catch
                {
                }
                rsErr = X.Message;
                // Returns -1 if the exception came before GetData, or GetData's code if after, so
                // a throw after a successful query still returns 1.
                return iErrNum;
            }
            return 1;
        }

        /// <summary>
        /// Delete the selected row
        /// </summary>
        /// <returns></returns>
        private int Delete()
        {
            int iErrNum = -1;
            int iRsl = -1;
            int iCnt = 0;
            string[] sSQL = new string[1];
            string[] sRes = new string[1];
            string sErrMsg = "";

            try
            {
                #region Verify if there any selected

                // Guards against an empty table or no selection before Selection[0] is read.
                if (oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0 || xtlASC.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1100065, false),
                       oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return iErrNum;
                }

                #endregion Verify if there any selected

                // Customer mappings are counted before the user is asked to confirm, but the count
                // is acted on only after a Yes.
                iRsl = CanDelete(xtlASC.Selection[0]["APP_STAT_CODE"].ToString(), ref iCnt);

                if (iRsl == -1)
                    return iErrNum;

                if (MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_326"), 1100067, false), 
                    oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return iErrNum;

                // When the check ran, iRsl is 1 here, and any customer mapping blocks the delete
                // with its own message.
                if (iRsl > 0)
                {
                    if (iCnt > 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3767"),
                          oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return iErrNum;
                    }
                }

                iRsl = -1;

                // The order check reuses iCnt, which is 0 at this point, so an order query that
                // returns neither 1 nor -1 leaves it 0 and lets the delete go on.
                iRsl = CanDelete_Order(xtlASC.Selection[0]["APP_STAT_CODE"].ToString(), ref iCnt);

                if (iRsl == -1)
                    return iErrNum;

                if (iRsl > 0)
                {
                    if (iCnt > 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3768"),
                          oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return iErrNum;
                    }
                }
 

                #region delete row from database

                try
                {
                    // Deletes by the trimmed code, passed through CompileSQL before it goes into
                    // the quoted N'' literal.
                    sSQL[0] = " DELETE FROM APPROV_STAT_MSTR where APP_STAT_CODE= N'" + 
                        oTools.CompileSQL(xtlASC.Selection[0].GetValue("APP_STAT_CODE").ToString().Trim())+ "' ";

                    iErrNum = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRes, ref sErrMsg);

                    // A failed delete shows the database message and leaves the DataSet unchanged.
                    if (iErrNum != 1)
                    {
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return iErrNum;
                    }

                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "Delete", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    sErrMsg = ex.Message;
                    return iErrNum;
                }

                #endregion 

                // Remove the row from the dataset
                try
                {
                    // Find relies on the primary key set in FillTreeList; deleting the row and
                    // accepting changes drops it from the bound view and so from the tree.
                    DataRow odr = oDs.Tables[0].Rows.Find(
                        xtlASC.Selection[0].GetValue("APP_STAT_CODE"));

                    odr.Delete();

                    oDs.AcceptChanges();

                }
                catch (Exception ex)
                {
                    try
                    {
                        // Logged only; the method still returns 1 because the database row is
                        // already gone.
                        oTools.ErrorLog(ex.ToString(), ex.Message, "Delete", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    sErrMsg = ex.Message;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns.
                Cursor.Current = Cursors.WaitCursor;
                oTools.Msg();
            }

            return iErrNum;
        }
            
        /// <summary>
        /// Swaps the input box for the chosen criterion: 3 hides the free-text search and shows the
        /// revision box at its first item, while 0 to 2 do the reverse. Index -1 is ignored.
        /// </summary>
        private void tsSearchcryteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tsSearchcryteria.SelectedIndex == -1)
                return;
            
            // This local DataSet hides the form's oDs, so the distinct values read below never
            // touch the list data.
            DataSet oDs = new DataSet();
            string sErr = "";
            int iErrNum = -1;
            string[] SqlStmts = new string[1];
            try
            {
                if (tsSearchcryteria.SelectedIndex == 3)
                {
                    tsSearch.Visible = false;
                    tsRevision.Visible = true;
                    tsRevision.SelectedIndex = 0;
                }
                else
                {                   
                    tsRevision.Visible = false;
                    tsSearch.Visible = true;
                }
                if (tsSearchcryteria.SelectedIndex == 0)
                    SqlStmts[0] = "*, Select DISTINCT APP_STAT_CODE From APPROV_STAT_MSTR ORDER BY APP_STAT_CODE";
                else if (tsSearchcryteria.SelectedIndex == 1)
                    SqlStmts[0] = "*, Select DISTINCT DESCRIPTION From APPROV_STAT_MSTR ORDER BY DESCRIPTION";
                else if (tsSearchcryteria.SelectedIndex == 2)
                    SqlStmts[0] = "*, Select DISTINCT RESPONSE_VALUE From APPROV_STAT_MSTR ORDER BY RESPONSE_VALUE";
                else if (tsSearchcryteria.SelectedIndex == 3)
                    SqlStmts[0] = "*, Select DISTINCT REVISION_REQUIRED From APPROV_STAT_MSTR ORDER BY REVISION_REQUIRED";

                // Errors here are swallowed, so a failed read leaves the criterion switch in place
                // with no message.
                iErrNum = oTools.GetData(oTools.Native, SqlStmts, ref oDs, ref sErr);
            }
            catch 
            {
            }
                
        }

        /// <summary>
        /// Also run by the Enter-key handlers. It refills the list with the current criterion and
        /// text, then saves the search box through CommomSearch whatever its text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            int iRtnVal = -1;
            string sErr = "";

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Load the data from database to tree view
                iRtnVal = FillTreeList(xtlASC, ref sErr);

                if (iRtnVal != 1)
                {
                    // Shown in addition to any database message FillTreeList displayed.
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), 
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                Cursor.Current = Cursors.Default;

                Search.CommomSearch oComSrch = new Search.CommomSearch(ref oTools);
                oComSrch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.frmApprovalList);
                oComSrch = null;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSearch_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }//End of btnSearch_Click()
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new row comes from oDs.Tables[0] before the security check, so the list must
            // have loaded a table first.
            DataRow odr = oDs.Tables[0].NewRow();

            string sErrMsg = string.Empty;
            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
            bSecurity = false;
            // Checks ADD access on Code_Master with code 37 for the logged-in user; a refusal with
            // no message returns silently.
            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Code_Master, 37, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.ADD, ref sErrMsg);
            if (!bSecurity)
            {
                if (sErrMsg != string.Empty)
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            // The entry form gets the new row by reference and fills it; the row joins the table
            // only when bSuccess is set.
            frmApprovalStatusCodeEntry frmEntry = new frmApprovalStatusCodeEntry(ref oTools, ref odr, "ADD");

            frmEntry.StartPosition = FormStartPosition.CenterScreen;

            frmEntry.ShowDialog();

            if (frmEntry.bSuccess)
            {
                oDs.Tables[0].Rows.Add(odr);
                oDs.AcceptChanges();
                frmEntry.Dispose();

                // Focus goes to the last node, then to the node whose APP_STAT_CODE equals
                // frmEntry.iPonitID, and the last node is scrolled into view.
                xtlASC.FocusedNode = xtlASC.Nodes.LastNode; 
                // focus the added node 
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlASC.FindNodeByFieldValue("APP_STAT_CODE", frmEntry.iPonitID);                    
                xtlASC.FocusedNode = oNode;

                xtlASC.MakeNodeVisible(xtlASC.Nodes.LastNode);
            }
        }

        /// <summary>
        /// Finds the DataRow by the trimmed code of the first selected node, checks EDIT access,
        /// and lets the entry form change that row in place. On success AcceptChanges commits the
        /// edit and Refresh redraws the tree. Any exception is swallowed, so the button then does
        /// nothing.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataRow odr;

            try
            {
                if (xtlASC.Nodes.Count > 0)
                {
                    if (xtlASC.Selection[0] != null)
                    {
                        sSelectedCode = xtlASC.Selection[0]["APP_STAT_CODE"].ToString().Trim();
                        // Rows.Find uses the primary key set in FillTreeList; no match means no
                        // form is shown.
                        odr = oDs.Tables[0].Rows.Find(sSelectedCode);

                        if (odr != null)
                        { 
                            #region Security precheck

                            string sErrMsg = string.Empty;
                            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                            bSecurity = false;
                            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Code_Master, 37, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.EDIT, ref sErrMsg);
                            if (!bSecurity)
                            {
                                if (sErrMsg != string.Empty)
                                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            #endregion

                            frmApprovalStatusCodeEntry frmEntry = new frmApprovalStatusCodeEntry(ref oTools, ref odr, "EDIT");

                            frmEntry.StartPosition = FormStartPosition.CenterScreen;
                            frmEntry.ShowDialog();

                            if (frmEntry.bSuccess)
                            {
                                oDs.AcceptChanges();
                                // Refresh the tree list
                                xtlASC.Refresh();
                                frmEntry.Dispose();
                            }
                        }//End of if cond - check the row exist or not
                    }//End of if cond - check any row has been selected   
                }

            }//End of try() 
            catch
            {
            }
       }

        /// <summary>
        /// Rejects an empty selection, checks DELETE access the same way as add and edit, then
        /// calls Delete, which shows its own messages.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iRtnVal = -1;
            string sErr = "";

            if (xtlASC.Selection.Count == 0)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2753"), 1100046, false),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string sErrMsg = string.Empty;
            if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
            bSecurity = false;
            bSecurity = oCSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Code_Master, 37, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.DELETE, ref sErrMsg);
            if (!bSecurity)
            {
                if (sErrMsg != string.Empty)
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
          
            iRtnVal = Delete();

            if (iRtnVal != 1)
            {
                if (sErr != "")
                {
                    MessageBox.Show(oTools.GetMessage(sErr, 1100047, true),
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empties the search text and selects criterion 0, so FillTreeList takes the full-list
        /// branch. It then removes the focus and selection that FillTreeList put on the first node,
        /// and selects criterion 0 once more at the end.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                int iRtnVal = -1;
                string sErr = "";

                Cursor.Current = Cursors.WaitCursor;
                tsSearch.Text = "";
                tsSearchcryteria.SelectedIndex = 0;
                // Load the data from database to tree view
                iRtnVal = FillTreeList(xtlASC, ref sErr);

                if (iRtnVal != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), 
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                //check count of number of rows 
                if (xtlASC.Nodes.Count > 0)
                {
                    xtlASC.FocusedNode = xtlASC.Nodes.FirstNode;
                    xtlASC.FocusedNode = null;
                    xtlASC.Selection.Clear();
                }
                Cursor.Current = Cursors.Default;
                tsSearchcryteria.SelectedIndex = 0;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter in the search text box runs the same search as the button.
        /// </summary>
        private void tsSearch_KeyUp(object sender, KeyEventArgs e)
        {
            //on pressing Enter it should search
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }
        /// <summary>
        /// Enter in the Yes/No revision box runs the criterion 3 search.
        /// </summary>
        private void tsRevision_KeyUp(object sender, KeyEventArgs e)
        {
            //on pressing Enter it should search
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// The criterion combo reacts on KeyDown, unlike the two boxes above, which use KeyUp.
        /// </summary>
        private void tsSearchcryteria_KeyDown(object sender, KeyEventArgs e)
        {
            //on pressing Enter it should search
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// For localisation
        /// </summary>
        private void Localise()
        {
            // CustomiseUI applies UI customisation to this form using the executing assembly's
            // name; a result other than 1 and any exception both end the method quietly.
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();

            System.Windows.Forms.Form oLocForm = null;

                string sErr = string.Empty;

                try
                {
                    oLocForm = this;

                    if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oLocForm, ref sErr) != 1)
                    {
                        return;
                    }
                }
                catch 
                {
                }

        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is handled by oTools.ShowHelp_Event.
            oTools.ShowHelp_Event();
        }

    }

}
