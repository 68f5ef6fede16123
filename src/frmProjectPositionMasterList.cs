/*
 * Lists project positions (code, name, hourly cost) from PROJECT_POSITION in a tree list and runs
 * add, edit, delete and search from the tool strip. One DataSet, oDsView, holds the shared state.
 * LoadData and SearchData fill it, and the entry dialog receives it by reference for add and edit.
 * DeleteData removes the deleted row from it, and each of these paths then rebinds the tree list
 * to its first table's DefaultView. Add, edit and delete each pass a security check with their own
 * access level before acting. On load the data is read first, then the search-column combo is
 * filled, then the form is localised and handed to CWEIManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using WSecurity;
using WMsg;
using Utilities;
using Search;
using Shared;
using static Shared.NucleusEnumerators;
using NumberGenerator;
using Tools = Shared.Tools;


namespace Masters
{
    public partial class frmProjectPositionMasterList : System.Windows.Forms.Form
    {
        #region Variable Declarations

        /// <summary>
        /// Backing data for the tree list. Its first table is what every rebind uses, and the entry
        /// dialog may change it through the ref parameter.
        /// </summary>
        private DataSet oDsView = new DataSet();
        /// <summary>
        /// SearchData declares a local iRet and LoadData a local sErr, so those methods leave these
        /// public fields untouched.
        /// </summary>
        public int iRet=1;
        public string sErr = string.Empty;
        public Tools oTools; 

        #endregion

        #region Functions
        
        /// <summary>
        /// Parameterless callback used to run LoadData, SearchData and DeleteData. The Load handler
        /// binds it to LoadData by method name through reflection.
        /// </summary>
        public delegate void Mydelegate();

        public frmProjectPositionMasterList(string sView,ref Tools roTools)
        {
            // Stored before InitializeComponent so that the handlers wired there, and the entry
            // dialogs given it by ref, all share the same tools instance.
            oTools = roTools;
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                bool bReturnValue = false;
                string sMessage = string.Empty;
                CSecurity oCS = new CSecurity(ref oTools);

                // Adding needs the Allow access level on the project-position object. When
                // refused, the message filled in by the check is shown and nothing opens.
                bReturnValue = oCS.SM_CheckSecurity(Nucleus_Objects.ProjectPosition_BMBS, 64, this.oTools.LoginName, CSecurity.SecurityAccess.Allow, ref sMessage);

                if (bReturnValue == false)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                bool bFlag = false;
                // Empty key plus Insert opens the entry dialog in add mode. Because oDsView is
                // passed by ref, any row the dialog adds is visible here once the modal ShowDialog
                // returns.
                frmProjectPositionMasterEntry frmProjectPositionMasterEntry = new frmProjectPositionMasterEntry(ref oTools, "", ref oDsView, NumberGen.DBOperation.Insert, bFlag);

                frmProjectPositionMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                frmProjectPositionMasterEntry.ShowDialog();

                if (oDsView != null)
                {
                    if (oDsView.Tables != null)
                    {
                        // Rebinding is skipped when the table has no rows, which leaves the
                        // previous binding in place.
                        if (oDsView.Tables[0].Rows.Count > 0)
                        {
                            xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                            xtlProjectPosition.DataSource = oDsView.Tables[0].DefaultView;
                        }
                    }
                }
                if (xtlProjectPosition.Nodes.Count > 0)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode myNode;
                    // Looks up the node whose POSITION_CODE equals the key the dialog reports in
                    // sKeyVal. The list is scrolled to its last node and focus then moves to the
                    // found node.
                    myNode = xtlProjectPosition.FindNodeByFieldValue("POSITION_CODE", frmProjectPositionMasterEntry.sKeyVal);
                    xtlProjectPosition.MakeNodeVisible(xtlProjectPosition.Nodes.LastNode);
                    xtlProjectPosition.FocusedNode = myNode;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the rebind or node lookup, is shown to the user as its
                // raw message and then logged. A failure while logging is ignored.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch{}
            }
        }

        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                bool bFlag = true;

                // A missing selection is raised as an exception, so the catch below shows "Please
                // select an entry." and also writes it to the error log.
                if (xtlProjectPosition.Selection.Count == 0 || xtlProjectPosition.Selection[0] == null)
                    throw new Exception("Please select an entry.");

                bool bReturnValue = false;
                string sMessage = string.Empty;
                CSecurity oCS = new CSecurity(ref oTools);

                // Editing needs the Modify access level, the same object and arguments as add
                // otherwise.
                bReturnValue = oCS.SM_CheckSecurity(Nucleus_Objects.ProjectPosition_BMBS, 64, this.oTools.LoginName, CSecurity.SecurityAccess.Modify, ref sMessage);

                if (bReturnValue == false)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The selected row's POSITION_CODE plus Edit opens the dialog on that record, with
                // bFlag true where add passes false.
                frmProjectPositionMasterEntry frmProjectPositionMasterEntry = new frmProjectPositionMasterEntry(ref oTools, xtlProjectPosition.Selection[0]["POSITION_CODE"].ToString(), ref oDsView, NumberGen.DBOperation.Edit, bFlag);

                frmProjectPositionMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                frmProjectPositionMasterEntry.ShowDialog();

                if (oDsView != null)
                {
                    if (oDsView.Tables != null)
                    {
                        if (oDsView.Tables[0].Rows.Count > 0)
                        {
                            xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                            xtlProjectPosition.DataSource = oDsView.Tables[0].DefaultView;
                        }
                    }
                }
                if (xtlProjectPosition.Nodes.Count > 0)
                {
                    // After editing, selection returns to the first node rather than the edited
                    // one.
                    xtlProjectPosition.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnProperties_Click", this.Name, "Masters");
                }
                catch{}
            }
        }

        private void frmProjectPositionMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                // The final false means a failed bind yields null instead of throwing.
                // DynamicInvoke on null would then throw and be caught and logged below, skipping
                // the remaining setup steps.
                Delegate oDelLoadData = Delegate.CreateDelegate(typeof(Mydelegate), this, "LoadData", false);
                oDelLoadData.DynamicInvoke(null);
                // Runs after LoadData, so the search-column combo is empty while data first loads.
                FillSearchCriteria();
                Localise();

                CWEIManager oCWEIManager = new CWEIManager(ref oTools);
                object otempForm = this;
                string sMsg = string.Empty;

                // Registers this form with CWEIManager under the executing module's file name and
                // the form name. Any message it returns in sMsg is not inspected here.
                oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref otempForm, ref sMsg);
            }
            catch (Exception ex)
            {
                // Load failures are only logged, with no message box, so the form can open empty.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlProjectPosition.Selection.Count == 0 || xtlProjectPosition.Selection[0] == null)
                {
                    // Checked before security so that a user with nothing selected gets the
                    // selection message instead of an access prompt.
                    MessageBox.Show(MsgManager.GetMessage("M_7714"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                bool bReturnValue = false;
                string sMessage = string.Empty;
                CSecurity oCS = new CSecurity(ref oTools);

                // Deleting needs the Delete access level. DeleteData itself asks for confirmation
                // and reports its own errors.
                bReturnValue = oCS.SM_CheckSecurity(Nucleus_Objects.ProjectPosition_BMBS, 64, this.oTools.LoginName, CSecurity.SecurityAccess.Delete, ref sMessage);

                if (bReturnValue == false)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Mydelegate oDelLoadData = new Mydelegate(DeleteData);
                oDelLoadData.Invoke();
            }
            catch (Exception ex)
            {
                // Exceptions reaching here are only logged. The errors DeleteData expects are
                // caught and shown inside it.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs the search synchronously on the UI thread through the delegate.
                Mydelegate oDelLoadData = new Mydelegate(SearchData);
                oDelLoadData.Invoke();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the unfiltered list, then resets the filter text and sets the column
                // combo back to its first entry. FillSearchCriteria must have added items for
                // index 0 to be valid.
                Mydelegate oDelLoadData = new Mydelegate(LoadData);
                oDelLoadData.Invoke();

                tsbCmbLookFor.Text = @"";
                tsbCmbStatus.SelectedIndex = (0);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the look-for box runs the same search as the Search button.
            if (e.KeyCode == (Keys.Enter))
            {
                
                try
                {
                    
                    Mydelegate oDelLoadData = new Mydelegate(SearchData);
                    oDelLoadData.Invoke();
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "tsbCmbLookFor_KeyUp", this.Name, "Masters");
                    }
                    catch { }
                }
            }
        }

        private void xtlProjectPosition_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Both handlers only ever enable these buttons; nothing in this class sets them
                // back to disabled.
                btnProperties.Enabled = true;
                btnRemove.Enabled = true;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project");
                }
                catch { }
            }
        }

        private void xtlProjectPosition_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            btnProperties.Enabled = true;
            btnRemove.Enabled = true;
        }

        #endregion

        #region User Additions

        private void LoadData()
        {
            int iRetVal = 1;
            string[] sSQLs = new string[1];
            string sErr = string.Empty;
            

            try
            {
                

                // Unfiltered read of every position. Unlike SearchData there is no ORDER BY, so
                // ordering comes from the DefaultView sort set below.
                sSQLs[0] = "*,SELECT  POSITION_CODE, POSITION_NAME,COST_PER_HR " + "FROM PROJECT_POSITION ";
                // A return of -1 marks failure. On failure the grid is left unchanged, but the
                // look-for combo is still refilled.
                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsView, ref sErr);                
                if (iRetVal != -1)
                {
                    if (oDsView != null)
                    {
                        if (oDsView.Tables != null)
                        {
                            if (oDsView.Tables[0].Rows.Count > 0)
                            {

                                // Sorts the view by code, so the first node selected below is the
                                // lowest POSITION_CODE.
                                oDsView.Tables[0].DefaultView.Sort = "POSITION_CODE";
                                xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                                xtlProjectPosition.DataSource = oDsView.Tables[0].DefaultView;
                            }
                        }
                    }
                    if (xtlProjectPosition.Nodes.Count > 0)
                    {
                        xtlProjectPosition.Nodes.FirstNode.Selected = true;
                    }
                }
                CommomSearch oCommomSearch = new CommomSearch(ref oTools);
                // Refills the look-for dropdown from the search history that SearchData records
                // through SaveSearchCombo for the same module.
                oCommomSearch.FillSearchCombo(this.tsbCmbLookFor, CommomSearch.SearhModule.ProjectPosition);
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2127"), 1200137, true));
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void DeleteData()
        {
            
            int iRetVal = 1;
            string[] sSQLs = new string[1];
            string sErr = "";
            string sKeyValue = string.Empty;
            WBSPublicTools wBSPublicTools = new WBSPublicTools(ref oTools);
            string[] sEvents = new string[1];
            try
            {
                // Takes the code from the first selected node. An empty selection throws here and
                // is reported by the outer catch with message M_2132.
                sKeyValue = xtlProjectPosition.Selection[0]["POSITION_CODE"].ToString();
                if (sKeyValue != null)
                {
                    // Button2 makes No the default, so pressing Enter on the prompt cancels the
                    // delete.
                    if (MessageBox.Show(MsgManager.GetMessage("M_344"), this.oTools.ApplicationName
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            // The key is passed through CompileSQL before being placed inside the
                            // N'' Unicode literal of the DELETE statement.
                            sSQLs[0] = "DELETE  FROM PROJECT_POSITION WHERE POSITION_CODE = N'" + oTools.CompileSQL(sKeyValue) + "'";

                            // Runs against the "NATIVE" connection name. A return of -1 means the
                            // delete failed, and M_3873 is shown instead.
                            iRetVal = oTools.ExecuteSQL("NATIVE", sSQLs, ref sEvents, ref sErr);

                            if (iRetVal != -1)
                            {
                                // Rows.Find needs a primary key, so POSITION_CODE is set as the
                                // key just before looking up the deleted row in the local copy.
                                oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["POSITION_CODE"] };
                                DataRow row = oDsView.Tables[0].Rows.Find(sKeyValue);
                                // Keeps the in-memory table in step with the database without a
                                // reload. AcceptChanges then commits the removal locally.
                                oDsView.Tables[0].Rows.Remove(row);
                                oDsView.AcceptChanges();
                                if (oDsView != null)
                                {
                                    if (oDsView.Tables != null)
                                    {
                                        // When the last row was deleted, the count is 0 and
                                        // rebinding is skipped.
                                        if (oDsView.Tables[0].Rows.Count > 0)
                                        {
                                            xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                                            xtlProjectPosition.DataSource = oDsView.Tables[0].DefaultView;
                                        }
                                    }
                                }
                                if (xtlProjectPosition.Nodes.Count > 0)
                                {
                                    xtlProjectPosition.FocusedNode = xtlProjectPosition.Nodes.FirstNode;
                                }
                            }
                            else
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_3873"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_978"), 1200137, true));
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2132"), 1100343, false), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                }
                catch { }
            }

            // Restores the cursor on every path, including a cancelled confirmation.
            Cursor.Current = Cursors.Default;
        }

        private void FillSearchCriteria()
        {
            // Each item is a display label, padding from GetString and the column name. SearchData
            // recovers the column by skipping the first 850 characters and trimming, so the
            // padding must carry the column name past that offset.
            tsbCmbStatus.Items.Add("Code" + oTools.GetString(" ",1000) + "POSITION_CODE");
            tsbCmbStatus.Items.Add("Position" + oTools.GetString(" ", 1000) + "POSITION_NAME");
          

            // Selects the first column, Code, whenever any item exists.
            tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0 ? 0 : -1);
        }

        private void SearchData()
        {
            string[] sSQLs = new string[1];
            int iRet = -1;
            string sErrMsg = "";
            string stext = string.Empty;
            string scondition = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The WHERE clause is always present so that the optional filter can be appended
                // starting with AND.
                sSQLs[0] = "*,SELECT POSITION_CODE, POSITION_NAME,COST_PER_HR "
                         
                         + "FROM PROJECT_POSITION WHERE POSITION_CODE<>'##@#@' ";
                // No text and no dropdown choice gives all rows ordered by code. Whitespace-only
                // text with a chosen dropdown item reaches the next branch, adds no filter and no
                // ORDER BY, and leaves stext empty.
                if ((tsbCmbLookFor.Text.Trim() == string.Empty && tsbCmbLookFor.SelectedIndex == -1) == true)
                {
                    sSQLs[0] = sSQLs[0] + " ORDER BY POSITION_CODE";
                }
                else if (tsbCmbLookFor.Text.Equals("") == false)
                {
                    tsbCmbLookFor.Visible = true;
                    // Example: with "Position" selected, the text after character 850 trims to
                    // POSITION_NAME, which becomes the filtered column.
                    scondition = tsbCmbStatus.Text.Substring(850, tsbCmbStatus.Text.Length - 850).Trim();
                    stext = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                    if (tsbCmbLookFor.Text.ToString().Trim().Equals("") == false)
                    {
                        // Example: typing "eng" with Position selected appends AND POSITION_NAME
                        // like N'ENG%' ORDER BY POSITION_NAME, a prefix match on the upper-cased
                        // text.
                        sSQLs[0] = sSQLs[0] +  "AND " + oTools.CompileSQL(scondition) + " like  N'"
                            + oTools.CompileSQL(stext.ToString()) + "%' ORDER BY POSITION_NAME";
                    }
                }
                else
                {   
                    sSQLs[0] = sSQLs[0] + " ORDER BY POSITION_CODE";
                }
                // Only a non-empty search term is saved to the look-for history.
                if (stext.Equals("") == false)
                {
                    CommomSearch oCommomSearch = new CommomSearch(ref oTools);
                    oCommomSearch.SaveSearchCombo(this.tsbCmbLookFor, CommomSearch.SearhModule.ProjectPosition);
                }
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsView, ref sErrMsg);

                if (iRet != -1 && oDsView != null && oDsView.Tables.Count > 0)
                {
                    // Sets the key and accepts changes so that later Rows.Find calls in DeleteData
                    // work on search results too.
                    oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["POSITION_CODE"] };
                    oDsView.Tables[0].AcceptChanges();
                    // Rebinds even when the result is empty, so a search with no matches clears
                    // the list, unlike the other rebind paths.
                    xtlProjectPosition.ClearNodes();
                    xtlProjectPosition.DataSource = oDsView.Tables[0].DefaultView;
                    xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }

            Cursor.Current = Cursors.Default;
        }

        private void tsbCmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the column combo runs the same path as clicking Search, including its
                // logging.
                btnSearch_Click(sender, e);
            }
        }

        private void Localise()
        {
            CGuiApi oCGuiApi = new CGuiApi();
            Form oParentForm = default(Form);
            string sErrMessage = string.Empty;
            try
            {
                oParentForm = this;
                // Applies UI customisation by assembly name to this form. A non-1 result or any
                // exception is silently ignored, so the form keeps its designer texts.
                if (oCGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oParentForm, ref sErrMessage) != 1)
                    return;
            }
            catch { }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is handled entirely by the shared tools object.
            oTools.ShowHelp_Event();
        }


        #endregion
    }
}
