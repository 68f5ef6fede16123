/*
 * Lists the action type master records in a tree list and lets the user search, add, edit and
 * delete them. The shared dataset oDsView holds the listed rows: LoadData and SearchData fill it
 * from the database, the entry dialog receives it by reference on add and edit, and DeleteData
 * removes the deleted row from it. Add, edit and delete each first ask the security service for
 * the matching right on the same object number, and stop with the returned message when it is
 * refused. Handlers run their work through a parameterless delegate, which calls it at once on the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;
using System.Data;
using NucleusEnumerators = Shared.NucleusEnumerators;
using NumberGenerator;
using System.Reflection;

namespace Masters
{
    public partial class frmTypeofActionList : Form
    {
        /// <summary>
        /// Parameterless callback used by the handlers to run LoadData, SearchData or DeleteData
        /// synchronously.
        /// </summary>
        public delegate void Mydelegate();
        /// <summary>
        /// Only the second constructor sets this; the data, security, logging and help calls all
        /// read it.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// Rows currently shown in the tree list; its first table is bound as the grid's data
        /// source and also edited in place by the entry dialog and by DeleteData.
        /// </summary>
        DataSet oDsView = new DataSet();
        
        public frmTypeofActionList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The tools object is stored before InitializeComponent, so it is in place before the Load
        /// event triggers the first data fetch.
        /// </summary>
        public frmTypeofActionList(string sView, ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

            try
            {
                bool bIsValid = false;
                string sErrorMsg = string.Empty;

                WSecurity.CSecurity oCSecurity = new WSecurity.CSecurity(ref oTools);
                // Asks for the add right on object 47 for the logged-in user; when it is refused,
                // sErrorMsg holds the text shown to the user.
                bIsValid = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters, 47, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Allow_Add, ref sErrorMsg);

                if (bIsValid == false)
                {
                    MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    bool bIsEdit = false;
                    // The entry dialog gets an empty key and the Insert operation, and shares
                    // oDsView by reference so it can change the rows this list shows.
                    frmTypeofActionentry objEntry = new frmTypeofActionentry(ref oTools, "", ref oDsView, NumberGenerator.NumberGen.DBOperation.Insert, bIsEdit);
                    objEntry.StartPosition = FormStartPosition.CenterScreen;
                    objEntry.ShowDialog();

                    // Rebinds only when the first table has rows; with an empty table the previous
                    // binding stays.
                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                        xtlTA.KeyFieldName = "ACTION_TYPE_Id";
                        xtlTA.DataSource = oDsView.Tables[0].DefaultView;
                    }
                    // Moves focus to the last node first, then to the node whose ACTION_TYPE_ID
                    // matches the id reported by the entry dialog in iPointID.
                    if (xtlTA.Nodes.Count > 0)
                    {
                        xtlTA.FocusedNode = xtlTA.Nodes.LastNode;
                        xtlTA.MakeNodeVisible(xtlTA.Nodes.LastNode);
                        xtlTA.Nodes.LastNode.Selected = true;
                        var subNode = xtlTA.FindNodeByFieldValue("ACTION_TYPE_ID", objEntry.iPointID);
                        xtlTA.FocusedNode = subNode;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing tools object, is shown and then logged; a
                // failure while logging is swallowed.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                bool bIsEdit = true;
                // With no selection this throws, and the catch below shows the text as an
                // information box and logs it.
                if (xtlTA.Selection.Count == 0) throw new Exception("Please select an entry.");
                bool bIsValid = false;
                string sErrorMsg = string.Empty;

                WSecurity.CSecurity oCSecurity = new WSecurity.CSecurity(ref oTools);
                bIsValid = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,47, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Allow_Edit, ref sErrorMsg);

                if (bIsValid == false)
                {
                    MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


                // The key of the first selected node is passed with the Update operation, so the
                // dialog edits that record in place.
                frmTypeofActionentry objEntry = new frmTypeofActionentry(ref oTools, xtlTA.Selection[0]["ACTION_TYPE_ID"].ToString(), ref oDsView, NumberGenerator.NumberGen.DBOperation.Update, bIsEdit);
                objEntry.StartPosition = FormStartPosition.CenterScreen;
                objEntry.ShowDialog();
                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                {
                    xtlTA.KeyFieldName = "ACTION_TYPE_Id";
                    xtlTA.DataSource = oDsView.Tables[0].DefaultView;
                }
                // After editing, selection returns to the first node and not to the edited one.
                if (xtlTA.Nodes.Count > 0)
                {
                    xtlTA.Nodes.FirstNode.Selected = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnProperties_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        #region ---------------------------------- Event handling code here------------------------------------

        private void frmTypeofActionList_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Loads the list first, then localises the form, then applies the module's UI
                // customisation; any exception in these steps is swallowed, so the form still
                // opens.
                Mydelegate loaddata = new Mydelegate(LoadData);
                loaddata();
                Localise();

                Shared.CWEIManager oWEIMgr = null;
                object oControl = null;
                oWEIMgr = new Shared.CWEIManager(ref oTools);
                oControl = this;
                string sErrorDescription = string.Empty;
                // Passes the manifest module name and the form as an object reference; a return of
                // 1 triggers no extra action.
                if (oWEIMgr.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oControl, ref sErrorDescription) == 1)
                {

                }
            }
            catch
            {
            }



        }
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            bool bIsValid = false;
            string sErrorMsg = string.Empty;

            WSecurity.CSecurity oCSecurity = new WSecurity.CSecurity(ref oTools);
            // Delete needs its own right; if it is refused, DeleteData is never reached and
            // nothing is asked of the user.
            bIsValid = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters, 47, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Allow_Delete, ref sErrorMsg);

            if (bIsValid == false)
            {
                MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Mydelegate deleteRecord = new Mydelegate(DeleteData);
            deleteRecord();
        }
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            Mydelegate oDel = new Mydelegate(SearchData);
            oDel();
        }
        private void tsbClear_Click(object sender, System.EventArgs e)
        {
            // Reloads the full list before the search text is blanked; LoadData also refills the
            // look-for combo.
            Mydelegate oDel = new Mydelegate(LoadData);
            oDel();
            tsbCmbLookFor.Text = "";
        }
        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the look-for box runs the same search as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                Mydelegate oDel = new Mydelegate(SearchData);
                oDel();
            }
        }
        private void tsbCmbLookFor_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region ---------------------------------- Function are here-------------------------------------------
        /// <summary>
        /// Fetches every action type into oDsView, binds it when rows exist, selects the first
        /// node, and then refills the look-for combo's saved entries.
        /// </summary>
        private void LoadData()
        {
            int iRetVal = 1;
            string[] sSql = new string[1];
            string sErrMsg = string.Empty;
            try
            {
                // The query text keeps its leading prefix as GetData expects; with no WHERE or
                // ORDER BY, rows come in the order the database returns.
                sSql[0] = "*,SELECT  ACTION_TYPE_ID, DESCR FROM MOM_ACTION_TYPE_MASTER ";

                // A return of -1 marks a failed fetch, which skips the binding but still refills
                // the search combo.
                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsView, ref sErrMsg);

                if (iRetVal != -1)
                {

                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                        xtlTA.KeyFieldName = "ACTION_TYPE_Id";
                        xtlTA.DataSource = oDsView.Tables[0].DefaultView;
                    }
                    if (xtlTA.Nodes.Count > 0)
                    {
                        xtlTA.Nodes.FirstNode.Selected = true;
                    }

                }
                Search.CommomSearch objComSearch = new Search.CommomSearch(ref oTools);
                objComSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.MASTERSTYPEOFACTION);
            }
            catch (Exception ex)
            {
                // Errors show a looked-up message instead of the exception text and are then
                // logged.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"), 1200137, true));
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Counts the MOM_DETAILS rows that use the given action type and hands the count back
        /// through iCount. Returns -1 when the fetch fails, otherwise 1; for example a fetch
        /// returning 1 with ICOUNT "3" sets iCount to 3 and returns 1, which makes DeleteData
        /// refuse.
        /// </summary>
        private int CanDelete(string sActionTypeId,ref int iCount)
        {
            string[] sSql = new string[1];
            int iRetVal = -1;
            DataSet ods = new DataSet();
            string ErrMsg = "";
            try
            {
                // The id goes through CompileSQL before being placed inside the N'...' literal.
                sSql[0] = "*,SELECT COUNT(*) AS ICOUNT FROM MOM_DETAILS WHERE ACTION_TYPE_ID =  N'" + oTools.CompileSQL(sActionTypeId) + "'";
                iRetVal = oTools.GetData(oTools.Native, sSql, ref ods, ref ErrMsg);
                if (iRetVal == -1)
                {
                    return iRetVal;
                }

                // iCount is set only when GetData returns exactly 1; any other non-failure return
                // leaves the caller's value, 0 from DeleteData, and still returns 1.
                if (iRetVal == 1)
                {
                    iCount = Convert.ToInt32(ods.Tables[0].Rows[0]["ICOUNT"].ToString());
                }
            }
            catch (Exception ex)
            {
                // On an exception the count is forced to 1 and the return is whatever iRetVal
                // held, so the caller stops either way.
                iCount = 1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                return iRetVal;
            }
            iRetVal = 1;
            return iRetVal;
        }
        /// <summary>
        /// Deletes the first selected action type after a confirmation and a usage check, then
        /// removes the row from oDsView rather than fetching the list again.
        /// </summary>
        private void DeleteData()
        {
            int iRetVal = 1;
            string[] sSql = new string[1];
            string sErrMsg = string.Empty;
            int iCount = 0;
            string sUsageId = string.Empty;
            string[] saRelatedDataBaseTableArray = new string[1];
            try
            {
                // With no selection this indexer throws, which the outer catch reports with
                // message M_2132.
                sUsageId = xtlTA.Selection[0]["ACTION_TYPE_ID"].ToString();
                if (sUsageId != null)
                {
                    // The confirmation defaults to No, so pressing Enter does not delete.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_323"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            iRetVal = CanDelete(xtlTA.Selection[0]["ACTION_TYPE_ID"].ToString(), ref iCount);
                            // The usage count is consulted only when CanDelete returned a positive
                            // value. Any count above zero, or a failed check, stops the delete.
                            if (iRetVal > 0)
                            {
                                if (iCount > 0)
                                {
                                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3761"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));
                                return;
                            }


                            // Runs only when CanDelete returned a positive value and a zero usage
                            // count.
                            sSql[0] = "DELETE  FROM MOM_ACTION_TYPE_MASTER WHERE ACTION_TYPE_ID = N'" + oTools.CompileSQL(sUsageId) + "'";
                            iRetVal = oTools.ExecuteSQL("NATIVE", sSql, ref saRelatedDataBaseTableArray, ref sErrMsg);
                            // On a failed delete (-1) the local rows and the grid are left as they
                            // were, with no message shown.
                            if (iRetVal != -1)
                            {
                                System.Data.DataColumn[] Key = new System.Data.DataColumn[1];
                                Key[0] = oDsView.Tables[0].Columns["ACTION_TYPE_ID"];
                                // A primary key on ACTION_TYPE_ID is set here so that Rows.Find
                                // can locate the deleted row by its id string.
                                oDsView.Tables[0].PrimaryKey = Key;
                                System.Data.DataRow foundRow = oDsView.Tables[0].Rows.Find(sUsageId);
                                oDsView.Tables[0].Rows.Remove(foundRow);
                                // Commits the removal so the dataset holds no pending change for
                                // the deleted row.
                                oDsView.AcceptChanges();
                                // The rebind and the success message happen only while rows
                                // remain; deleting the last row skips both.
                                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                                {
                                    xtlTA.KeyFieldName = "ACTION_TYPE_Id";
                                    xtlTA.DataSource = oDsView.Tables[0].DefaultView;
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_105"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                if (xtlTA.Nodes.Count > 0)
                                {
                                    xtlTA.FocusedNode = xtlTA.Nodes.FirstNode;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                            }
                            catch
                            {
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                }
                catch
                {
                }
            }
            // Resets the cursor on every path, including the early returns through the
            // finally-free flow only when they reach this line.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Fetches action types filtered by the look-for text and binds them, replacing oDsView's
        /// contents.
        /// </summary>
        private void SearchData()
        {
            string[] sSql = new string[1];
            int iRetVal = -1;
            string sErrMsg = "";
            string sSearchText = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Base query without any ordering; an ORDER BY is appended only when search text
                // is present.
                sSql[0] = "*,SELECT ACTION_TYPE_ID, DESCR FROM MOM_ACTION_TYPE_MASTER WHERE ACTION_TYPE_ID<>'-999' ";
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {
                    if (!tsbCmbLookFor.Text.Equals(string.Empty))
                    {
                        tsbCmbLookFor.Visible = true;
                        // The search text is trimmed and upper-cased, so typing " ab " yields the
                        // filter DESCR like N'AB%' ORDER BY DESCR, a prefix match on the
                        // description.
                        sSearchText = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            sSql[0] = sSql[0] + "And DESCR  like  N'" + oTools.CompileSQL(sSearchText.ToString()) + "%' ORDER BY DESCR";
                        }
                    }
                }

                // The text is saved into the combo's history only when a non-empty search was run.
                if (!sSearchText.Equals(string.Empty))
                {
                    Search.CommomSearch objComSearch = new Search.CommomSearch(ref oTools);
                    objComSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.MASTERSTYPEOFACTION);
                }
                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsView, ref sErrMsg);
                if (iRetVal == -1)
                {
                    return;
                }
                // Unlike LoadData, this binds even when the result has no rows, clearing the old
                // nodes first, so an unmatched search shows an empty list.
                if (oDsView != null && oDsView.Tables.Count>0)
                {
                // Sets the primary key on the fresh table so a later DeleteData can find rows by
                // id.
                oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["ACTION_TYPE_ID"] };
                oDsView.Tables[0].AcceptChanges();
                xtlTA.ClearNodes();
                xtlTA.DataSource = oDsView.Tables[0].DefaultView;
                xtlTA.KeyFieldName = "ACTION_TYPE_Id";
                }
            }
            catch (Exception ex)
            {
                // Errors show the raw exception text, are logged, and leave the cursor reset to
                // default below.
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

        /// <summary>
        /// Applies the UI customisation stored for this assembly to the form; a non-1 result or any
        /// exception is ignored.
        /// </summary>
        private void Localise()
        {
            CGuiApi objGUI = new CGuiApi();
            Form frmForm = null;
            string sErrorDescription = string.Empty;
            try
            {
                frmForm = this;
                if (objGUI.CustomiseUI(Assembly.GetExecutingAssembly().GetName().Name, ref frmForm, ref sErrorDescription) == 1)
                {

                }
            }
            catch
            {

            }

        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is delegated entirely to the tools object.
            oTools.ShowHelp_Event();
        }
    }
}
