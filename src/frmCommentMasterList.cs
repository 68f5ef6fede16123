/*
 * Shows comment master records in a tree list and lets the user search, add, edit and delete them.
 * On load, LoadData fills the DataSet oDsView from COMMENT_MSTR and binds its first table to
 * xtlCM. SearchData rebinds the list to a description-prefix query, and the clear button reloads
 * the full list. Add and edit open frmCommentMasterEntry and pass oDsView by reference, so the
 * entry form works on the same DataSet the list is bound to. Add, edit and delete each first ask
 * WSecurity.CSecurity for the matching right on the comment master, and delete then removes the
 * row from the database and from oDsView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    public partial class frmCommentMasterList : Form
    {
        WSecurity.Tools oSecurity;


        /// <summary>
        /// Used for data access, security, messages and error logging. It stays null when the
        /// parameterless constructor is used, so the load, search, security and delete paths that
        /// dereference it need the second constructor.
        /// </summary>
        Shared.Tools oTools = null;
        public frmCommentMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backs the rows shown in xtlCM. LoadData and SearchData refill it, DeleteData removes
        /// rows from its first table, and it is handed by reference to the entry form.
        /// </summary>
        DataSet oDsView = new DataSet();

        public frmCommentMasterList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            // Keeps the caller's Tools instance for every later database, security, message and
            // logging call on this form.
            oTools = roTools;

        }
        /// <summary>
        /// Created on the first add, edit or delete and then reused. bSecurity holds the result of
        /// the most recent access check.
        /// </summary>
        WSecurity.CSecurity oCSecurity = null;
        bool bSecurity = false;
        /// <summary>
        /// Checks Add rights, opens the entry form modally in add mode with an empty ID, and after
        /// it closes moves focus in the list.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                string sMessage = string.Empty;
                if (oCSecurity == null)
                    oCSecurity = new WSecurity.CSecurity(ref oTools);

                bSecurity = false;

                bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Convert.ToInt32(Shared.NucleusEnumerators.Nucleus_Objects.MASTER), (int)WSecurity.CSecurity.Master_OperationsIds.CommentMaster, oTools.LoginName, (WSecurity.CSecurity.SecurityAccess)WSecurity.CSecurity.SecurityAccess.Add, ref sMessage);

                // Only a refusal that comes with a message stops the action. A false result with
                // an empty message falls through, and the entry form still opens.
                if (!bSecurity && sMessage != string.Empty)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                frmCommentMasterEntry ofrmCommentMasterEntry = new Masters.frmCommentMasterEntry(ref oTools, "", ref oDsView, NumberGenerator.NumberGen.DBOperation.Add);
                ofrmCommentMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                ofrmCommentMasterEntry.ShowDialog();
                // Focus first goes to the last node so the tree scrolls to it. It then moves to
                // the node whose COMMENT_ID equals the entry form's iPointID, and the last node is
                // also marked selected.
                if (xtlCM.Nodes.Count > 0)
                {
                    // focus last nod
                    xtlCM.FocusedNode = xtlCM.Nodes.LastNode;
                    xtlCM.MakeNodeVisible(xtlCM.Nodes.LastNode);


                    DevExpress.XtraTreeList.Nodes.TreeListNode node = xtlCM.FindNodeByFieldValue("COMMENT_ID", ofrmCommentMasterEntry.iPointID);
                    xtlCM.FocusedNode = node;
                    xtlCM.Nodes.LastNode.Selected = true;
                }
            }
            catch (Exception oException)
            {

                // A failure inside ErrorLog is swallowed, so this handler does not rethrow into
                // the UI.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "btnAdd_Click", this.Name, "Masters");

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Opens the entry form in update mode for the first selected node's COMMENT_ID, after a
        /// Modify rights check.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {

                // An empty list throws here. The catch below only logs it, so the user sees no
                // message.
                if (xtlCM.Nodes.Count == 0) { throw new Exception("Select one item."); }

                string sMessage = string.Empty;
                if (oCSecurity == null)
                    oCSecurity = new WSecurity.CSecurity(ref oTools);

                bSecurity = false;

                bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Convert.ToInt32(Shared.NucleusEnumerators.Nucleus_Objects.MASTER), (int)WSecurity.CSecurity.Master_OperationsIds.CommentMaster, oTools.LoginName, (WSecurity.CSecurity.SecurityAccess)WSecurity.CSecurity.SecurityAccess.Modify, ref sMessage);

                if (!bSecurity && sMessage != string.Empty)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Selection[0] is read without a count check. An empty selection on a non-empty
                // list ends in the same logging catch.
                frmCommentMasterEntry ofrmCommentMasterEntry = new Masters.frmCommentMasterEntry(ref oTools, xtlCM.Selection[0]["COMMENT_ID"].ToString(), ref oDsView, NumberGenerator.NumberGen.DBOperation.Update);
                ofrmCommentMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                ofrmCommentMasterEntry.ShowDialog();
            }
            catch (Exception oException)
            {

                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "btnProperties_Click", this.Name, "Masters");

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Runs the Delete rights check outside any try block, so an exception from the check is
        /// not caught in this handler. If the check passes, DeleteData runs synchronously.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {

            string sMessage = string.Empty;
            if (oCSecurity == null)
                oCSecurity = new WSecurity.CSecurity(ref oTools);

            bSecurity = false;

            bSecurity = oCSecurity.SM_CheckSecurity((Shared.NucleusEnumerators.Nucleus_Objects)Convert.ToInt32(Shared.NucleusEnumerators.Nucleus_Objects.MASTER), (int)WSecurity.CSecurity.Master_OperationsIds.CommentMaster, oTools.LoginName, (WSecurity.CSecurity.SecurityAccess)WSecurity.CSecurity.SecurityAccess.Delete, ref sMessage);

            if (!bSecurity && sMessage != string.Empty)
            {
                MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Mydelegate dlgt = new Mydelegate(DeleteData);
            dlgt.Invoke();
        }

        /// <summary>
        /// Loads the data, then localises the controls, then initialises CWEIManager for this form.
        /// A non-success return or any exception just ends the handler without a message.
        /// </summary>
        private void frmCommentMasterList_Load(object sender, EventArgs e)
        {
            object oApp = null;
            string sMessage = string.Empty;
            try
            {
                Mydelegate dlgt = new Mydelegate(LoadData);
                dlgt.Invoke();
                // traverse through the form and set the language information
                Localise();

                Shared.CWEIManager oCWEIManager = null;
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oApp = this;
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oApp, ref sMessage) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                {
                    return;
                }
            }
            catch
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tslsearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the full list before emptying the search text. LoadData also refills the combo's
        /// entries through FillSearchCombo.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            Mydelegate dlgt = new Mydelegate(LoadData);
            dlgt.Invoke();
            tsbCmbLookFor.Text = "";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Mydelegate dlgt = new Mydelegate(SearchData);
            dlgt.Invoke();
        }

        /// <summary>
        /// Pressing Enter in the search combo runs the same search as the search button.
        /// </summary>
        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Mydelegate dlgt = new Mydelegate(SearchData);
                dlgt.Invoke();
            }
        }

        private void xtlCM_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {

        }


        //Delete the data
        private void DeleteData()
        {
            // Deletes the first selected comment after a Yes/No confirmation whose default button
            // is No. It then drops the same row from oDsView, so the list updates without a new
            // query.
            int iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success;
            string[] sSql = new string[1];
            string message = string.Empty;
            string id = string.Empty;
            string[] Errmsg = new string[1];
            try
            {
                // Reading Selection[0] throws when nothing is selected. The outer catch then shows
                // M_2132 and logs the error.
                id = xtlCM.Selection[0]["COMMENT_ID"].ToString();

                if (id != null)
                {
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_337"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            // Builds a one-statement batch for ExecuteSQL on the NATIVE connection
                            // that deletes by COMMENT_ID.
                            sSql[0] = "DELETE  FROM COMMENT_MSTR WHERE COMMENT_ID = N'" + oTools.CompileSQL(id) + "'";

                            iRetVal = oTools.ExecuteSQL("NATIVE", sSql, ref Errmsg, ref message);

                            // Only a return value of -1 counts as failure. Any other value goes on
                            // to remove the row locally.
                            if (iRetVal != -1)
                            {
                                // Rows.Find needs a primary key, and LoadData does not set one, so
                                // the key is set on COMMENT_ID here before the lookup.
                                DataColumn[] pk = new DataColumn[1];
                                pk[0] = oDsView.Tables[0].Columns["COMMENT_ID"];
                                oDsView.Tables[0].PrimaryKey = pk;
                                DataRow dr = oDsView.Tables[0].Rows.Find(id);
                                oDsView.Tables[0].Rows.Remove(dr);
                                oDsView.AcceptChanges();

                                // The list is rebound and the success message shown only while
                                // rows remain. Deleting the last row skips both.
                                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                                {
                                    xtlCM.KeyFieldName = "COMMENT_Id";
                                    xtlCM.DataSource = oDsView.Tables[0].DefaultView;
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_596"), (long)Shared.NucleusEnumerators.ErrorCategory.Critical, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }
                                if (xtlCM.Nodes.Count > 0)
                                {
                                    xtlCM.FocusedNode = xtlCM.Nodes.FirstNode;
                                }

                            }

                            else
                            {
                                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3785"), (long)Shared.NucleusEnumerators.ErrorCategory.Critical, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch (Exception oException)
                        {
                            // Errors during the delete or local removal show M_978 and are then
                            // logged. Logging failures are ignored.
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), (long)Shared.NucleusEnumerators.ErrorCategory.Error, true));

                            try
                            {
                                oTools.ErrorLog(oException.ToString(), oException.Message, "DeleteData", this.Name, "Masters");

                            }
                            catch
                            {

                            }
                        }


                    }
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"), (long)Shared.NucleusEnumerators.ErrorCategory.Critical, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "DeleteData", this.Name, "Masters");

                }
                catch
                {

                }
            }


            // Restores the default cursor on every path through the method, including after
            // errors.
            Cursor.Current = Cursors.Default;




        }


        //Load the Neccessary Data
        private void LoadData()
        {
            // Fetches every COMMENT_ID and DESCR from COMMENT_MSTR into oDsView, binds table 0 to
            // the tree list and selects the first node. It then refills the search combo.
            int iRetVal = (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success;
            string[] sSql = new string[1];
            string message = string.Empty;

            try
            {

                // SearchData builds its query with the same leading "*," before SELECT, so the two
                // query strings must keep the same shape.
                sSql[0] = "*,SELECT  COMMENT_ID, DESCR FROM COMMENT_MSTR ";


                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsView, ref message);
                // On a -1 return the previous binding is left in place.
                if (iRetVal != -1)
                {
                    if (oDsView != null && oDsView.Tables != null)
                    {

                        xtlCM.KeyFieldName = "COMMENT_Id";
                        xtlCM.DataSource = oDsView.Tables[0].DefaultView;

                    }
                    if (xtlCM.Nodes.Count > 0)
                    {
                        xtlCM.Nodes.FirstNode.Selected = true;
                    }


                }
                // This runs outside the return-code check, so the combo is refilled even when the
                // query failed.
                Search.CommomSearch ocommonsearch = new Search.CommomSearch(ref oTools);
                ocommonsearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.COMMENTMASTER);
            }
            catch (Exception oException)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"), (long)Shared.NucleusEnumerators.ErrorCategory.Error, true));
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "LoadData", this.Name, "Masters");

                }
                catch
                {

                }
            }


        }



        #region Search Data
        //Search for the data
        private void SearchData()
        {
            // Starts from a query for all rows except COMMENT_ID -999. When the combo holds text,
            // it narrows the query to descriptions that start with that text in upper case. For
            // example, typing " ab " trims and uppercases to "AB" and appends DESCR like
            // N'<CompileSQL("AB")>%' ORDER BY DESCR. Blank text returns the unfiltered, unordered
            // set.
            string[] sSql = new string[1];
            int iRetVal = -1;
            string sMessage = "";
            string sItemCode = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                sSql[0] = "*,SELECT COMMENT_ID,DESCR  FROM  COMMENT_MSTR WHERE COMMENT_ID<> -999 ";


                // The nested checks all come down to the same test: the trimmed text is not empty.
                if (tsbCmbLookFor.Text.Trim() != string.Empty)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        sItemCode = tsbCmbLookFor.Text.Trim().ToString().ToUpper();
                    }
                    if (!tsbCmbLookFor.Text.Trim().Equals(""))
                    {
                        sSql[0] = sSql[0] + "And DESCR like  N'" + oTools.CompileSQL(sItemCode.ToString()) + "%' ORDER BY DESCR";
                    }


                }

                // Non-blank search text is saved into the combo's history before the query runs.
                if (!tsbCmbLookFor.Text.Trim().Equals(""))
                {



                    Search.CommomSearch ocommonsearch = new Search.CommomSearch(ref oTools);
                    ocommonsearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.COMMENTMASTER);
                }

                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsView, ref sMessage);
                // The primary key is set so that a later DeleteData can find rows. Nodes are
                // cleared before rebinding to the new view.
                if (iRetVal != -1 && oDsView != null && oDsView.Tables.Count > 0)
                {
                    oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["COMMENT_ID"] };
                    oDsView.Tables[0].AcceptChanges();

                    xtlCM.ClearNodes();
                    xtlCM.DataSource = oDsView.Tables[0].DefaultView;
                    xtlCM.KeyFieldName = "COMMENT_Id";
                }
            }
            catch (Exception ex)
            {
                // The raw exception message is shown to the user, then the exception is logged.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");

                }
                catch
                {

                }
            }

            Cursor.Current = Cursors.Default;

        }

        #endregion





        //Localise the User interface
        private void Localise()
        {
            // Passes this form to CGuiApi.CustomiseUI together with the executing assembly's name.
            // A failed return or an exception is ignored.
            Shared.CGuiApi apic = new Shared.CGuiApi();
            Form oApp = null;
            string sMessage = string.Empty;
            try
            {

                oApp = this;
                if (apic.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oApp, ref sMessage) != (int)Shared.NucleusEnumerators.ReturnCode_Nucleus.Success)
                    return;
            }
            catch
            {

            }


        }




        /// <summary>
        /// Parameterless signature through which LoadData, SearchData and DeleteData are invoked on
        /// the calling thread.
        /// </summary>
        public delegate void Mydelegate();

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
    }
}
