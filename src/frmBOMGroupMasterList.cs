/*
 * Lists BOM groups in a flat DevExpress tree list bound to the default view of one shared DataSet,
 * and lets the user add, edit, delete and filter them. On load, FillBOMGroup fetches the rows
 * through CBom and sets BOM_GROUP_ID as the primary key. Edit and Delete depend on that key,
 * because both locate rows with Rows.Find. Add and Edit hand a cloned, one-row DataSet by ref to
 * frmBOMGroupMasterEntry and merge it back into oDsBOMGroup after the dialog closes. Searching
 * only changes the RowFilter of the bound view, so the tree updates without a reload.
 */
using System;
using System.Windows.Forms;
using Shared;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;

using WBizLogics;

using Masters;

namespace Masters
{
    public partial class frmBOMGroupMasterList : Form
    {
        /// <summary>
        /// Builds only the designer controls and leaves oTools and oSecurity unset.
        /// </summary>
        public frmBOMGroupMasterList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the shared Tools instance that the handlers use for security checks, messages,
        /// help and error logging, and builds the form-level security helper from it.
        /// </summary>
        public frmBOMGroupMasterList(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            oSecurity = new WSecurity.Tools(ref roTools);
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            System.Data.DataSet oDstempBOMGroup = new System.Data.DataSet();
            System.Data.DataRow oDRWBOMGroup = null;
            try
            {
                string sMessage = string.Empty;
                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                // Add access is checked with a record id of 0, since no row exists yet. On refusal
                // the text returned through sMessage is shown and the method returns before any
                // dialog opens.
                if (!oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.BOMGroups, 0, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sMessage))
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // Clone copies only the schema, including the primary key. The temp dataset
                // therefore has the same columns and no rows.
                oDstempBOMGroup = oDsBOMGroup.Clone();

                oDRWBOMGroup = oDstempBOMGroup.Tables[0].NewRow();
                // A blank row with id 0 and IS_CONFIG 0 gives the entry dialog an empty record to
                // fill in.
                oDRWBOMGroup["BOM_GROUP_ID"] = 0;
                oDRWBOMGroup["BOM_GROUP"] = "";
                oDRWBOMGroup["BOM_GROUP_DESC"] = "";
                oDRWBOMGroup["IS_CONFIG"] = 0;
                
                oDstempBOMGroup.Tables[0].Rows.Add(oDRWBOMGroup);
                // AcceptChanges marks the blank row as unchanged before it is passed to the
                // dialog.
                oDstempBOMGroup.AcceptChanges();


                frmBOMGroupMasterEntry oFRMBOMGroupMasterEntry = new frmBOMGroupMasterEntry(ref oTools, ref oDstempBOMGroup);
                oFRMBOMGroupMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                oFRMBOMGroupMasterEntry.ShowDialog();

                if (oDstempBOMGroup != null && oDstempBOMGroup.Tables.Count > 0 && oDstempBOMGroup.Tables[0].Rows.Count > 0)
                {
                    // A BOM_GROUP_ID still at 0 after the dialog closes leaves the list untouched.
                    // Only a positive id is merged into oDsBOMGroup.
                    if (Convert.ToInt32(oDstempBOMGroup.Tables[0].Rows[0]["BOM_GROUP_ID"].ToString()) > 0)
                    {
                        // Merge matches rows by primary key, so a new id adds a row to the bound
                        // table and the tree gains a node.
                        oDsBOMGroup.Merge(oDstempBOMGroup);
                        oDsBOMGroup.AcceptChanges();

                        if (xtlBOMGroup.Nodes.Count > 0)
                        {
                            // Moves focus and selection to the last node and scrolls it into view.
                            xtlBOMGroup.FocusedNode = xtlBOMGroup.Nodes.LastNode;
                            xtlBOMGroup.MakeNodeVisible(xtlBOMGroup.Nodes.LastNode);
                            xtlBOMGroup.Nodes.LastNode.Selected = true;
                        }

                    }

                }

            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    // Logging is wrapped in its own empty catch, so a logging failure cannot raise
                    // a second error from inside the handler.
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally 
            {
                oDstempBOMGroup = null;
                oDRWBOMGroup = null;
            }
        }
        private void frmBOMGroupMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                Shared.WidowsXP.XPVisualize(this);
               
                // The data is loaded before the search combos are filled. Localise then runs after
                // every item has been created.
                FillBOMGroup();

                Search.CommomSearch oClsSearch = new Search.CommomSearch(ref oTools);
                // Fills the search text box with the entries that SaveSearchCombo stored for the
                // BOM_GROUP module.
                oClsSearch.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.BOM_GROUP);
                FillSearchCriteria();

                Localise();

                Shared.CWEIManager oWeimanager = null;
                object oForm = null;
                oWeimanager = new CWEIManager(ref oTools);
                oForm = this;
                string sMessage = string.Empty;
                // The form is passed as an object by ref, and any text returned through sMessage
                // is not read here.
                oWeimanager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sMessage);
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmBOMGroupMasterList_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            { }

        }
        private void FillSearchCriteria()
        {
            tsSearchcryteria.Items.Clear();
            tsSearchcryteria.Items.Add("Code");
            tsSearchcryteria.Items.Add("Description");
            // Two items were just added, so index 0 (Code) is selected. SearchBOMGroup maps this
            // selection to a column name.
            tsSearchcryteria.SelectedIndex = (tsSearchcryteria.Items.Count > 0) ? 0 : -1;
        }
        private void FillBOMGroup()
        {
            string sSQLCrieteria = string.Empty;
            try
            {
                // GetBOMGroup fills oDsBOMGroup by ref. An empty criteria string is passed, and
                // nothing is bound unless the call returns SUCCESS.
                if (oCBOM.GetBOMGroup(ref oDsBOMGroup, ref sSQLCrieteria) == CEnum.ReturnCodes.SUCCESS)
                {
                    if ((oDsBOMGroup != null) && (oDsBOMGroup.Tables.Count > 0))
                    {
                        // The primary key lets Rows.Find in Edit and Delete locate a row by id. It
                        // also lets Merge replace an existing row instead of appending a
                        // duplicate.
                        oDsBOMGroup.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDsBOMGroup.Tables[0].Columns["BOM_GROUP_ID"] };
                        oDsBOMGroup.AcceptChanges();
                       
                        xtlBOMGroup.Nodes.Clear();
                        // Binding the DefaultView means a RowFilter set later hides rows without
                        // reloading. Because the designer sets no parent field, every row becomes
                        // a top-level node.
                        xtlBOMGroup.DataSource = oDsBOMGroup.Tables[0].DefaultView;
                        xtlBOMGroup.KeyFieldName = "BOM_GROUP_Id";
                        
                        if (xtlBOMGroup.Nodes.Count > 0)
                        {
                            // When rows exist, the first node is focused, selected and scrolled
                            // into view.
                            xtlBOMGroup.FocusedNode = xtlBOMGroup.Nodes.FirstNode;
                            xtlBOMGroup.MakeNodeVisible(xtlBOMGroup.Nodes.FirstNode);
                            xtlBOMGroup.Nodes.FirstNode.Selected = true;
                        }


                    }
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillBOMGroup", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                sSQLCrieteria = null;
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iBOMGroupID = 0;
            string sMessage = string.Empty;
            System.Data.DataRow row = null;
            try
            {
                // With no nodes there is nothing to delete, so the method returns before the
                // security check.
                if (xtlBOMGroup.Nodes.Count == 0) return;
                if (xtlBOMGroup.Selection[0] != null) xtlBOMGroup.MakeNodeVisible(xtlBOMGroup.Selection[0]);
                
                bool bOK = false;
                string sMessage1 = string.Empty;

                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                // Delete access is checked before the confirmation prompt, so a refused user is
                // never asked to confirm.
                bOK = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.BOMGroups, 60, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMessage1);
                if (!bOK)
                {
                    System.Windows.Forms.MessageBox.Show(sMessage1, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_330"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The id is read from the BOM_GROUP_ID cell of the first selected node.
                    iBOMGroupID = Convert.ToInt32(xtlBOMGroup.Selection[0]["BOM_GROUP_ID"].ToString());
                    // The record is removed at the source first. The local row is dropped only
                    // when RemoveBOMGroup returns SUCCESS.
                    if (oCBOM.RemoveBOMGroup(iBOMGroupID, ref sMessage) == CEnum.ReturnCodes.SUCCESS)
                    {
                        // Find uses the primary key set in FillBOMGroup and returns null when no
                        // row has that id.
                        row = oDsBOMGroup.Tables[0].Rows.Find(iBOMGroupID);
                        if (row != null)
                        {
                            row.Delete();
                            // Delete only marks an unchanged row as deleted, and AcceptChanges
                            // then removes it from the table. That removal takes the node out of
                            // the tree.
                            oDsBOMGroup.AcceptChanges();
                        }
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_428"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // A failure that leaves sMessage empty shows nothing. Any returned text is
                        // replaced by the fixed M_3771 message.
                        if (sMessage != "")
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3771"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Exceptions with an empty message are neither shown nor logged.
                if (Ex.Message != "")
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnDelete_Click", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            int iBOMGroupID = 0;
            System.Data.DataSet oDStempBOMGroup = new System.Data.DataSet();
            System.Data.DataRow oDRWBOMGroup = null;
            try
            {
                if (xtlBOMGroup.Nodes.Count == 0) return;
                
                bool bOK = false;
                string sMessage = string.Empty;

                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                // Update access is checked after the empty-list test and before the selected row
                // is read.
                bOK = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.BOMGroups, 60, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Update, ref sMessage);
                if (!bOK)
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                if (xtlBOMGroup.Selection[0] != null) xtlBOMGroup.MakeNodeVisible(xtlBOMGroup.Selection[0]);
                iBOMGroupID = Convert.ToInt32(xtlBOMGroup.Selection[0]["BOM_GROUP_ID"].ToString());

                oDStempBOMGroup = null;
                // ImportRow copies the selected row into the cloned table. The dialog therefore
                // edits a copy, and the listed row changes only at the Merge below.
                oDStempBOMGroup = oDsBOMGroup.Clone();
                oDRWBOMGroup = oDsBOMGroup.Tables[0].Rows.Find(iBOMGroupID);
                oDStempBOMGroup.Tables[0].ImportRow(oDRWBOMGroup);
                oDStempBOMGroup.AcceptChanges();

                frmBOMGroupMasterEntry oFRMBOMGroupMasterEntry = new frmBOMGroupMasterEntry(ref oTools, ref oDStempBOMGroup);
                oFRMBOMGroupMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                oFRMBOMGroupMasterEntry.ShowDialog();
             
                // The merge runs whatever the dialog result. It matches on BOM_GROUP_ID, so the
                // copy's values replace the listed row, and an untouched copy leaves that row as
                // it was.
                oDsBOMGroup.Merge(oDStempBOMGroup);
                oDsBOMGroup.AcceptChanges();
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                oDStempBOMGroup = null;
                oDRWBOMGroup = null;
            }
        }
        private void SearchBOMGroup()
        {
            string sCheckIndex = string.Empty;
            string sSearchItem = string.Empty;
            try
            {
                // After FillSearchCriteria a criterion is always selected, so this test passes
                // even when the text box is empty.
                if (tsSearch.Text.Trim() != string.Empty || tsSearchcryteria.SelectedIndex != -1)
                {
                    // The term is trimmed and upper-cased. It matches lower-case data only while
                    // the table's CaseSensitive is false, which is the DataTable default.
                    sSearchItem = tsSearch.Text.ToString().Trim().ToUpper();

                    // The displayed criterion maps to a column: Code to BOM_GROUP, Description to
                    // BOM_GROUP_DESC. Any other text leaves sCheckIndex empty, and the else branch
                    // then resets the filter.
                    if (tsSearchcryteria.Text.ToUpper().Equals("CODE")) { sCheckIndex = "BOM_GROUP"; }
                    else if (tsSearchcryteria.Text.ToUpper().Equals("DESCRIPTION")) { sCheckIndex = "BOM_GROUP_DESC"; }

                    if (sSearchItem.Trim() != "" && sCheckIndex.Trim() != "")
                    {
                        try
                        {
                            // Builds a prefix match. For example, the term "ab" with Code selected
                            // becomes BOM_GROUP LIKE 'AB%' when CompileSQL returns it unchanged.
                            oDsBOMGroup.Tables[0].DefaultView.RowFilter = sCheckIndex + " LIKE '" + oTools.CompileSQL(sSearchItem) + "%'";
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        Search.CommomSearch oClsSearch = new Search.CommomSearch(ref oTools);
                        // The search text is saved to history only when a term and column were
                        // both present.
                        oClsSearch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.BOM_GROUP);
                    }
                    else
                    {
                        // With no usable term or column, the filter is reset to one that matches
                        // any code, so all rows show again.
                        oDsBOMGroup.Tables[0].DefaultView.RowFilter = "BOM_GROUP LIKE '%'";
                    }
                }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "SearchBOMGroup", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchBOMGroup();
        }
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing resets the text box and the Code criterion. It then reloads the list
                // through FillBOMGroup rather than only clearing the row filter.
                tsSearch.Text = "";
                tsSearchcryteria.SelectedIndex = 0;
                FillBOMGroup();
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show(Ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "tsbClear_Click", this.Name, "Masters");
                    
                }
                catch
                {
                }
            }
        }
        private void tsSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the Search button.
            if (e.KeyCode == Keys.Return)
            {
                SearchBOMGroup();
            }
        }
        private void Localise()
        {
            Shared.CGuiApi oGuiAPI = new Shared.CGuiApi();
            Form oForm = null;
            string sMessage = string.Empty;
            try
            {
                oForm = this;
                // CustomiseUI receives the assembly name and the form by ref. Any result other
                // than 1 returns early, and exceptions are swallowed so that localisation cannot
                // stop the form from loading.
                if (oGuiAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sMessage) != 1) return;
            }
            catch
            {
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is delegated entirely to the shared Tools instance.
            oTools.ShowHelp_Event();
        }
}
}
