/*
 * Lists master checklists, groups and checkpoints in a tree whose data source is the first table
 * of oDsChecklist, built into a hierarchy by matching PARENT_ITEM_ID to CHECKLIST_ITEM_ID. Toolbar
 * handlers first ask the security object for create, edit or delete access, read id columns from
 * the selected node and open a dialog. They then call FillChecklists to rebuild the tree and
 * reselect a node by key. Search narrows the same table's DefaultView with a row filter. The
 * spreadsheet import renames, sorts and validates rows, resolves or creates checkpoint ids,
 * numbers rows and links each to its parent before a bulk import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WBizLogics;
using WSecurity;

namespace Masters
{
    public partial class frmChecklistMasterList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in Load from the shared tools passed to the constructor.
        /// </summary>
        private WSecurity.Tools oSecurity;
        /// <summary>
        /// Business object that all list, checkpoint, drop and bulk-import calls in the form go
        /// through; one instance lives for the whole form.
        /// </summary>
        CChecklist oChklist = new CChecklist();
        /// <summary>
        /// Created on first use by whichever toolbar handler needs a permission check, then reused
        /// by the others.
        /// </summary>
        WSecurity.CSecurity oNewSecurity;
        /// <summary>
        /// Holds the tree's data. GetList fills it by reference, and its first table's DefaultView
        /// becomes the tree's data source, so a RowFilter set on that view changes the visible
        /// nodes directly, and Merge or AcceptChanges calls here show up in the tree.
        /// </summary>
        DataSet oDsChecklist = new DataSet();
        /// <summary>
        /// Same schema as oDsChecklist but holding only the row being edited in Properties; edits
        /// made by the detail dialog come back through it and are merged into oDsChecklist.
        /// </summary>
        DataSet oDsCheckListClone = new DataSet();
        /// <summary>
        /// Row located with Rows.Find, which needs a primary key on the checklist table.
        /// </summary>
        DataRow oDrCheckRow = null;
        DataRow[] oDrCheckRowColl = null;
        Shared.Tools oTools = null;
        /// <summary>
        /// CHECKLIST_ID of the selected node, overwritten by each handler that reads the selection
        /// before opening a dialog.
        /// </summary>
        int iChk_id = -1;
        int iChk_Groupid = -1;
        /// <summary>
        /// Result of the latest permission check; each handler resets it to false before asking
        /// again.
        /// </summary>
        bool bRight = false;
        string sErr = string.Empty;
        /// <summary>
        /// Master checkpoint list filled by FillChecks and handed by reference to the checkpoint
        /// entry dialog.
        /// </summary>
        private DataSet oDsCheckPoints = new DataSet();
        /// <summary>
        /// Kept between calls of fn_getMainCheckListID, so a lookup that finds no root row returns
        /// the value found last time, or 0 if none was ever found.
        /// </summary>
        private int iMainChkListID = 0;


        /// <summary>
        /// Every handler uses oTools for data, security, messages and logging, so the shared
        /// reference must be stored before Load runs.
        /// </summary>
        public frmChecklistMasterList(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }


        #region Events

        /// <summary>
        /// Order matters here: the tree is filled and collapsed before localisation and manager
        /// set-up, and the column options below come last, after binding has created the data
        /// columns they refer to.
        /// </summary>
        private void frmChecklistMasterList_Load(object sender, System.EventArgs e)
        {
            // get the reference
            oSecurity = new WSecurity.Tools(ref oTools);
            // A failure anywhere in loading shows the message and then tries to log it; a failure
            // in logging itself is swallowed so the form still opens.
            try
            {
                FillChecklists();
                xtlCLHM.CollapseAll();
                Localise();

                string sMessageString = string.Empty;
                Shared.CWEIManager oWEIManager = null;

                // Create the instance
                oWEIManager = new Shared.CWEIManager(ref oTools);

                object oArgs = this;

                // Initialise receives the module name, the form name and the form itself; loading
                // goes on whatever it returns, with any message left in sMessageString.
                if (oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oArgs, ref sMessageString) != 1)
                {
                }
                // With AutoWidth switched off in the designer, columns keep their own widths, so
                // the horizontal bar stays visible while the vertical one appears only when rows
                // overflow.
                xtlCLHM.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
                xtlCLHM.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Auto;
                // allow editing and retain the style 
                xtlCLHM.OptionsBehavior.Editable = true;

                // The tree is made editable just above, but the description column stays read-only
                // from the designer and uses a memo editor that opens on double-click, so long
                // text can be read in full without being changed. The id, level and type columns
                // the tree creates from the data source are hidden from the column chooser; each
                // null check skips a column the data did not produce.
                if (xtlCLHM.Columns["CHECK_POINT_ID"] != null)
                    xtlCLHM.Columns["CHECK_POINT_ID"].OptionsColumn.ShowInCustomizationForm = false;
                if (xtlCLHM.Columns["CHECKLIST_ITEM_ID"] != null)
                    xtlCLHM.Columns["CHECKLIST_ITEM_ID"].OptionsColumn.ShowInCustomizationForm = false;
                if (xtlCLHM.Columns["PARENT_ITEM_ID"] != null)
                    xtlCLHM.Columns["PARENT_ITEM_ID"].OptionsColumn.ShowInCustomizationForm = false;
                if (xtlCLHM.Columns["CHECKLIST_ID"] != null)
                    xtlCLHM.Columns["CHECKLIST_ID"].OptionsColumn.ShowInCustomizationForm = false;
                if (xtlCLHM.Columns["ITEM_LEVEL"] != null)
                    xtlCLHM.Columns["ITEM_LEVEL"].OptionsColumn.ShowInCustomizationForm = false;
                if (xtlCLHM.Columns["ITEM_TYPE"] != null)
                    xtlCLHM.Columns["ITEM_TYPE"].OptionsColumn.ShowInCustomizationForm = false;
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "frmChecklistMasterList_Load", this.Name, "Masters");
                }
                catch { }
            }
       
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Get the checklists from the system and fill in the tree
        /// </summary>
        private void FillChecklists()
        {
            // GetList refills oDsChecklist by reference. Only on SUCCESS are old nodes cleared and
            // the tree rebound, so a failed call leaves the previous tree in place, while the
            // search combo below is refilled either way.
            try
            {
                if (oChklist.GetList(ref oDsChecklist,ref oTools, ref sErr,false) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                {
                    xtlCLHM.ClearNodes();
                    if (oDsChecklist != null && oDsChecklist.Tables.Count > 0)
                    {
                        // KeyFieldName and ParentFieldName are set right after the new source so
                        // the tree builds parent-child levels from CHECKLIST_ITEM_ID and
                        // PARENT_ITEM_ID rather than showing a flat list.
                        xtlCLHM.DataSource = oDsChecklist.Tables[0].DefaultView;
                        xtlCLHM.KeyFieldName = "CHECKLIST_ITEM_ID";
                        xtlCLHM.ParentFieldName = "PARENT_ITEM_ID"; 
                    }
                    
                }
                //get the combo items
                Search.CommomSearch search = new Search.CommomSearch(ref oTools);
                // The saved-search entries for the checklist module are reloaded on every fill, so
                // text saved by SearchChecks appears in the combo after the next refresh.
                search.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CHECKLIST);
                
            }
            catch (Exception ep)
            {
                // Errors are shown and logged but not passed back, so callers carry on with
                // whatever tree is currently loaded.
                MessageBox.Show(ep.Message);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "FillChecklists", this.Name, "Masters");
                }
                catch { }
            }
            
        }

        /// <summary>
        /// Get the checkpoints
        /// </summary>
        private int FillChecks(ref string sFillErr)
        {
            // Returns 1 only when GetCheckpoints succeeds and yields at least one table, otherwise
            // -1. sFillErr is written only when an exception is caught, and that string, not the
            // return value, is what btnProperties_Click tests.
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            try
            {
                if (oChklist.GetCheckpoints(ref oTools, ref oDsCheckPoints, ref sErrMsg) == WBizLogics.CEnum.ReturnCodes.SUCCESS)
                {
                    if (oDsCheckPoints == null || oDsCheckPoints.Tables.Count == 0)
                        return iRetVal;
                    // A primary key on CHECK_POINT_ID lets users of this set locate rows by id
                    // with Rows.Find; duplicate ids in the result make this assignment throw,
                    // which lands in the catch and leaves the result at -1.
                    oDsCheckPoints.Tables[0].PrimaryKey = new DataColumn[1] { oDsCheckPoints.Tables[0].Columns["CHECK_POINT_ID"]};
                    // Marks the freshly loaded rows unchanged so later edits are the only pending
                    // changes.
                    oDsCheckPoints.Tables[0].AcceptChanges();
                    iRetVal = 1;
                }
            }
            catch (Exception ep)
            {
                sFillErr = ep.Message.ToString();
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "FillChecks", this.Name, "Masters");
                }
                catch { }
            }
            return iRetVal;
        }


        /// <summary>
        /// Deletes a checklist item 
        /// </summary>
        private void DeleteCheckListItem()
        {
            // Removes the selected node or nodes after confirmation; the single and
            // multi-selection paths call different business methods, and both rebuild the tree
            // afterwards.
            try
            {
                // With nothing selected the method does nothing.
                if (xtlCLHM.Selection.Count > 0)
                {
                    if (xtlCLHM.Selection.Count == 1)
                    {
                        //get id's
                        int iParentItemId = -1;
                        string sErr = string.Empty;
                        int iChecklistId = -1;
                        int iChkListItemId = -1;
                        int iCheckPointId = -1;
                        // A null or blank PARENT_ITEM_ID leaves iParentItemId at -1, which marks
                        // the node as a top-level checklist below. CHECKLIST_ID and
                        // CHECKLIST_ITEM_ID are converted without a blank check, so a blank value
                        // throws and reaches the catch.
                        if (xtlCLHM.Selection[0]["PARENT_ITEM_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString() != "")
                            iParentItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString());
                        if (xtlCLHM.Selection[0]["CHECK_POINT_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString() != "")
                            iCheckPointId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString());
                        iChecklistId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ID"].ToString());
                        iChkListItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"].ToString());
                        // Three cases: no parent means the whole checklist is dropped, called with
                        // item id 0 and the flag true; a parent and a positive CHECK_POINT_ID
                        // means a checkpoint; a parent without a checkpoint id means a group.
                        // Example: parent 12 with checkpoint 40 takes the checkpoint branch.
                        if (iParentItemId < 0) //checklist
                        {
                            if (MessageBox.Show("Are you sure to remove the Checklist? \nNote: All the Groups/Checkpoints under the Checklist will be removed.", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)

                            {
                                return;
                            }
                            //Code to delete Checklist
                            if ((int)oChklist.DropChecklist(iChecklistId, 0, true, ref oTools, ref sErr) == -1)
                                throw new Exception(sErr);

                            // The node leaves the tree at once; FillChecklists further down then
                            // rebuilds the whole tree from freshly loaded data.
                            xtlCLHM.Nodes.Remove(xtlCLHM.FindNodeByKeyID(iChkListItemId));
                            
                            // The success notice text comes from the message manager by key and is
                            // shared by all three delete cases.
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_695"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Checkpoints and groups go through the same DropChecklist call, with
                            // the item id and the flag false; only the prompt text differs between
                            // them.
                            if (iCheckPointId > 0) //Checkpoints
                            {
                                if (MessageBox.Show("Are you sure to remove the Checkpoints from the checklist? ", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    return;
                                //Code to delete Checkpoint
                                if ((int)oChklist.DropChecklist(iChecklistId, iChkListItemId, false, ref oTools, ref sErr) == -1)
                                    throw new Exception(sErr);

                                xtlCLHM.Nodes.Remove(xtlCLHM.FindNodeByKeyID(iChkListItemId));
                                
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_695"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else //Checkgourps
                            {
                                if (MessageBox.Show("Are you sure to remove the Checklist Group? \n Note: All the Groups/Checkpoints under the Checklist group will be removed." , oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                    return;
                                //Code to delete Checkgourps
                                if ((int)oChklist.DropChecklist(iChecklistId, iChkListItemId, false, ref oTools, ref sErr) == -1)
                                    throw new Exception(sErr);

                                xtlCLHM.Nodes.Remove(xtlCLHM.FindNodeByKeyID(iChkListItemId));

                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_695"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        //Defect 2986: The record should be removed from the datasource as well.
                        FillChecklists();

                        // After the reload the parent of a deleted group or checkpoint is selected
                        // and focused; a deleted checklist has parent -1, so nothing is reselected
                        // for it.
                        if (xtlCLHM.Nodes.Count > 0)
                        {
                            if (iParentItemId > 0)
                            {
                                xtlCLHM.FindNodeByKeyID(iParentItemId).Selected = true;
                                xtlCLHM.FocusedNode = xtlCLHM.FindNodeByKeyID(iParentItemId);
                            }
                        }
                    }
                    else if (xtlCLHM.Selection.Count > 1)
                    {
                        // Builds a comma-separated item id list, for example "12,15,31", used in
                        // an IN filter over the checklist table to pick out the selected rows.
                        string sItems = string.Empty;
                        for (int j = 0; j < xtlCLHM.Selection.Count; j++)
                        {
                            if (sItems == string.Empty || sItems == "")
                                sItems = xtlCLHM.Selection[j]["CHECKLIST_ITEM_ID"].ToString();
                            else
                                sItems = sItems + "," + xtlCLHM.Selection[j]["CHECKLIST_ITEM_ID"].ToString();
                        }
                        DataSet dsChecklistsAndPoints = new DataSet();
                        DataRow[] oRow=null;
                        if (sItems!=string.Empty && sItems!="")
                        oRow = oDsChecklist.Tables[0].Select("CHECKLIST_ITEM_ID IN (" + sItems + ")");
                        if (oRow != null && oRow.Length > 0)
                        {
                            // Clone gives an empty table with the same columns, and Merge fills it
                            // with copies of the selected rows, producing the set handed to
                            // DropBulkChecklistItems.
                            dsChecklistsAndPoints.Tables.Add(oRow.CopyToDataTable().Clone());
                            dsChecklistsAndPoints.Tables[0].Merge(oRow.CopyToDataTable());
                        }
                        // The confirmation comes after the rows are collected; answering No leaves
                        // everything unchanged.
                        if (MessageBox.Show("Are you sure to remove all the selcted items? \nNote: All the Groups/Checkpoints under Checklist/Groups and Checkpoints will be removed.", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;

                        DataSet oDsFailed = new DataSet();
                        //Code to delete Checkpoint
                        if ((int)oChklist.DropBulkChecklistItems(dsChecklistsAndPoints, ref oDsFailed, ref oTools, ref sErr) == -1)
                            if (sErr.Length > 0)
                                throw new Exception(sErr);

                        // Items the bulk delete could not remove come back in oDsFailed and are
                        // listed in a grid dialog before the tree is reloaded.
                        if (oDsFailed != null && oDsFailed.Tables.Count > 0 && oDsFailed.Tables[0].Rows.Count > 0)
                        {
                            //It will list the non-validate checklist and checkpoints
                            Utilities.frmHelpGrid fhg = null;
                            fhg = new Utilities.frmHelpGrid("Some of the items are not removed.", oDsFailed);
                            fhg.sCalledFrom = "ChecklistItem";
                            fhg.ShowDialog();
                        }
                        // The reload runs whether or not some items failed.
                        FillChecklists();
                    }
                }
            }
            catch (Exception ep)
            {
                // Any thrown error, including a failed drop whose sErr became the exception text,
                // is shown and logged here.
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "DeleteCheckListItem", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Searches the checklist based on the text
        /// </summary>
        private void SearchChecks()
        {
            // Filters the tree in place by checklist name rather than querying again; an empty box
            // reloads the full list instead.
            string sSearchTxt = string.Empty;
            string sSLno = string.Empty;
            string sMainSlno = string.Empty;
            try
            {
                // The filter runs when the box has text or an entry is selected; with neither, the
                // else branch reloads everything.
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {

                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        tsbCmbLookFor.Visible = true;
                        // The text is trimmed and uppercased for a prefix match; DataTable string
                        // comparisons ignore case by default, so lowercase descriptions still
                        // match.
                        sSearchTxt = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            try
                            {
                                // First step: top-level rows, those with PARENT_ITEM_ID -1 or
                                // null, whose description starts with the search text; their
                                // CHECKLIST_ID values are joined with commas.
                                DataRow[] drHdrRow = oDsChecklist.Tables[0].Select("(PARENT_ITEM_ID=-1 OR PARENT_ITEM_ID IS NULL) AND ITEM_DESCRIPTION LIKE '" + CAccessGateway.CompileSQL(sSearchTxt) + "%'");
                                //Get the SlNo's of the header
                                if (drHdrRow.Length != 0)
                                {
                                    for (int iHdr = 0; iHdr < drHdrRow.Length; iHdr++)
                                    {
                                        if (sSLno.Length == 0)
                                            sSLno =drHdrRow[iHdr]["CHECKLIST_ID"].ToString();
                                        else
                                            sSLno = sSLno + "," + drHdrRow[iHdr]["CHECKLIST_ID"].ToString();
                                    }
                                }
                                drHdrRow = null;
                                //Get all the row based on Header SLNO
                                drHdrRow = oDsChecklist.Tables[0].Select("((PARENT_ITEM_ID=-1 OR PARENT_ITEM_ID IS NULL) AND CHECKLIST_ID IN(" + sSLno + ")) OR (CHECKLIST_ITEM_ID=PARENT_ITEM_ID)");
                                // Second step: collects CHECKLIST_ID again from the matching
                                // top-level rows, plus any row whose item id equals its own parent
                                // id, giving the id list for the view filter.
                                if (drHdrRow!=null && drHdrRow.Length != 0)
                                {
                                    for (int icnt = 0; icnt < drHdrRow.Length; icnt++)
                                    {
                                        if (sMainSlno.Length == 0)
                                            sMainSlno = drHdrRow[icnt]["CHECKLIST_ID"].ToString();
                                        else
                                            sMainSlno = sMainSlno + "," + drHdrRow[icnt]["CHECKLIST_ID"].ToString();
                                    }
                                }
                              
                                // Setting RowFilter on the view the tree is bound to hides every
                                // other row. Example: a search for "SAF" matching a checklist with
                                // CHECKLIST_ID 7 gives "CHECKLIST_ID IN (7) or PARENT_ITEM_ID
                                // in(7)".
                                oDsChecklist.Tables[0].DefaultView.RowFilter = "CHECKLIST_ID IN (" + sMainSlno.ToString() + ") or PARENT_ITEM_ID in(" + sMainSlno.ToString() + ")";
                            }
                            catch
                            {
                                // When no checklist matches, the id list stays empty, the
                                // expression with an empty IN list cannot be parsed, and this
                                // message is shown instead of a filter being applied.
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            // add to save search table    
                            Search.CommomSearch search = new Search.CommomSearch( ref oTools);
                            // The search text is saved to the search history only after the filter
                            // succeeded, because the catch above returns first.
                            search.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CHECKLIST);
                        }
                    }
                }
                else
                {
                    FillChecklists();   
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "SearchChecks", this.Name, "Masters");
                }
                catch { }
            }
            
        }
        #endregion

        #region Button Click Events
        private void btnAdd_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Displays the properties of the checks and checkpoints
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            // Opens the detail dialog for one selected node and then merges its edits back into
            // the loaded data.
            try
            {
                if (xtlCLHM.Nodes.Count == 0)
                    return;
                // Only one node can be edited at a time; a multi-selection stops here with a
                // notice.
                if (xtlCLHM.Selection.Count > 1)
                {
                    MessageBox.Show("Select a single item to continue.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // iGrp stays 1 and is passed unchanged to the detail dialog.
                int iGrp = 1;
                int iLevel = -1;
                int iItemType = 0;
                int iCheckPointId = -1;
                string sErr = string.Empty;
                string sError = string.Empty;
                WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                int iParentItemId = -1;
                int iChecklistItemId = -1;
                //
                //Security check
                //
                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);
                // Edit access on the checklist master object is required; when it is denied with
                // no message text, the handler simply returns.
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.EDIT, ref sError);
                if (!bRight)
                {
                    if (sError.Length > 0)
                        MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //Security check over

                if (xtlCLHM.Selection[0] != null)
                    xtlCLHM.MakeNodeVisible(xtlCLHM.Selection[0]);
                // Reads the selected node's ids; each optional column keeps its default, -1 or 0
                // for the item type, when it is null or blank.
                iChk_id = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ID"].ToString());
                if (xtlCLHM.Selection[0]["PARENT_ITEM_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString() != "")
                    iParentItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString());
                if (xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"].ToString() != "")
                    iChecklistItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"].ToString());
                if (xtlCLHM.Selection[0]["CHECK_POINT_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString() != "")
                    iCheckPointId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString());
                if (xtlCLHM.Selection[0]["ITEM_LEVEL"] != System.DBNull.Value && xtlCLHM.Selection[0]["ITEM_LEVEL"].ToString() != "")
                    iLevel = System.Convert.ToInt32(xtlCLHM.Selection[0]["ITEM_LEVEL"].ToString());
                if (xtlCLHM.Selection[0]["ITEM_TYPE"] != System.DBNull.Value && xtlCLHM.Selection[0]["ITEM_TYPE"].ToString() != "")
                    iItemType = System.Convert.ToInt32(xtlCLHM.Selection[0]["ITEM_TYPE"].ToString());
                //Clone of the original dataset to hold the edited row
                oDsCheckListClone = null;
                // Clone copies the schema only; Rows.Find locates the row by CHECKLIST_ITEM_ID,
                // ImportRow copies it into the clone, and AcceptChanges marks it unchanged so only
                // the dialog's edits count as changes.
                oDsCheckListClone = oDsChecklist.Clone();
                oDrCheckRow = oDsChecklist.Tables[0].Rows.Find(iChecklistItemId);
                oDsCheckListClone.Tables[0].ImportRow(oDrCheckRow);
                oDsCheckListClone.AcceptChanges();

                // No checkpoint id means a checklist or group, edited in frmChecklistDetails;
                // otherwise the master checkpoints are loaded and frmCheckEntry opens in update
                // mode.
                if (iCheckPointId <= 0)
                {
                    frmChecklistDetails frm = new frmChecklistDetails(ref oTools, iChecklistItemId, iLevel, iGrp, iCheckPointId, iItemType);
                    frm.iChecklistItemId = iChecklistItemId;
                    // The dialog's set receives a new table into which the cloned row is merged;
                    // after the dialog closes, that table is merged back into the clone.
                    frm.oDSChecklists.Tables.Add();
                    frm.oDSChecklists.Tables[0].Merge(oDsCheckListClone.Tables[0]);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    oDsCheckListClone.Tables[0].Merge(frm.oDSChecklists.Tables[0]);
                }
                else
                {
                    string sFillErr = string.Empty;
                    // The checkpoint dialog opens only when FillChecks raised no exception, since
                    // only then does sFillErr stay empty.
                    FillChecks(ref sFillErr);
                    if (sFillErr.Length < 1)
                    {
                        frmCheckEntry frmPts = new frmCheckEntry(ref oTools, iCheckPointId, iParentItemId, ref oDsCheckPoints, NumberGenerator.NumberGen.DBOperation.UPDATE, iItemType);
                        frmPts.StartPosition = FormStartPosition.CenterScreen;
                        frmPts.iCheckListItemId = iChecklistItemId;
                        frmPts.ShowDialog();
                    }
                }

                //since chanages were done on a cloned dataset.
                oDsChecklist.Merge(oDsCheckListClone);
                // Merging the clone into oDsChecklist and accepting changes updates the rows the
                // tree is bound to, so edited text appears without a reload.
                oDsChecklist.AcceptChanges();
                // The edited node is found again by the CHECKLIST_ITEM_ID held in the clone's
                // first row, then selected and focused.
                if (oDsCheckListClone != null && oDsCheckListClone.Tables[0].Rows.Count > 0)
                {
                    int iChklistItemId = -1;
                    if (oDsCheckListClone.Tables[0].Rows[0]["CHECKLIST_ITEM_ID"] != System.DBNull.Value)
                        int.TryParse(oDsCheckListClone.Tables[0].Rows[0]["CHECKLIST_ITEM_ID"].ToString(), out iChklistItemId);
                    if (iChklistItemId > 0)
                    {
                        if (xtlCLHM.Nodes.Count > 0)
                        {
                            xtlCLHM.FindNodeByKeyID(iChklistItemId).Selected = true;
                            xtlCLHM.FocusedNode = xtlCLHM.FindNodeByKeyID(iChklistItemId);
                        }
                    }
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "btnProperties_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Delete access is checked here; DeleteCheckListItem then asks for its own
            // confirmation before anything is dropped.
            try
            {
                string sEr = string.Empty;
                string sError = string.Empty;
                WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                //
                //Security check
                //
                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.DELETE, ref sEr);
                if (!bRight)
                {
                    if (sEr.Length > 0)
                        MessageBox.Show(sEr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //Security check over

                //
                //Delete selected checklist item or node element.
                DeleteCheckListItem();
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "btnRemove_Click", this.Name, "Masters");
                }
                catch { }
            }
        }


        private void tsRefresh_Click(object sender, EventArgs e)
        {
            // The search box is cleared before reloading, so a later Enter or Search press with an
            // empty box reloads rather than filters.
            string sErrLog = string.Empty;
            tsbCmbLookFor.Text = "";
            try
            {
                //get the collapsed view
                FillChecklists();
                // Collapsing after the reload returns the tree to the top-level view it had on
                // first load.
                xtlCLHM.CollapseAll();
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsRefresh_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Same path as pressing Enter in the search box.
            SearchChecks();
        }

        private void tsbCmbLookFor_Click(object sender, EventArgs e)
        {

        }

        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts a search; other keys just edit the text.
            if (e.KeyCode == Keys.Return)
            {
                SearchChecks();
            }
        }


        private void Localise()
        {
            // CustomiseUI gets the assembly name and this form by reference and applies its UI
            // settings; a result other than 1, or an exception, just ends the method and leaves
            // the designer's settings.
            Shared.CGuiApi oGui = new Shared.CGuiApi();
            try
            {
                Form oFrm = this;
                string sErrorMsg = string.Empty;
                if (oGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oFrm, ref sErrorMsg) != 1)
                    return;
            }
            catch
            {
                return;
            }
        }

        #endregion

        private void tsmLinks_Click(object sender, EventArgs e)
        {
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is raised through the shared tools rather than opened by this form.
            this.oTools.ShowHelp_Event();
        }

        private void tsmChklst_Click(object sender, EventArgs e)
        {
            // Creates a new checklist: create access is required, then an empty detail dialog
            // opens, and the id it leaves in iChecklistItemId decides which node is selected after
            // the reload.
            try
            {
                string sEr = string.Empty;
                string sError = string.Empty;
                WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                //
                //Security check
                //
                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.CREATE, ref sEr);
                if (!bRight)
                {
                    if (sEr.Length > 0)
                        MessageBox.Show(sEr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                oDsCheckListClone = new DataSet();
                frmChecklistDetails oFrm = new frmChecklistDetails(ref oTools);
                oFrm.StartPosition = FormStartPosition.CenterScreen;
                oFrm.ShowDialog();

                int iChecklistItemId = oFrm.iChecklistItemId;

                FillChecklists();
                // A positive id means the dialog produced an item; 0 or less leaves the selection
                // as the reload left it.
                if (iChecklistItemId > 0)
                {
                    if (xtlCLHM.Nodes.Count > 0)
                    {
                        xtlCLHM.FindNodeByKeyID(iChecklistItemId).Selected = true;
                        xtlCLHM.FocusedNode = xtlCLHM.FindNodeByKeyID(iChecklistItemId);
                    }
                }
            }
            catch (Exception ep)
            {
                // An exception with empty text is not shown but is still logged.
                if (ep.Message.ToString() != "")
                {
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmChklst_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void tsmChklstGroup_Click(object sender, EventArgs e)
        {
            // Adds a group under the selected checklist or group after a create-access check.
            try
            {
                int iChecklistItemId = 0;
                int iLevel = -1;
                int iItemType = 0;
                int iCheckpointId = -1; //Set if Checklist and CheckPointID is not null
                string sErr = string.Empty;
                DataSet dsCheckPointstmp = new DataSet(); 
                WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                int iGroupSLNO = 0;
                int iParentItemId = -1;
                //
                //Security check
                //
                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.CREATE, ref sErr);
                if (!bRight)
                {
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // iChk_id, iChecklistItemId, the level and the checkpoint id come from the
                // selected node; CHECKLIST_ID and CHECKLIST_ITEM_ID are converted without a null
                // check, so a blank value throws.
                if (xtlCLHM.Selection[0] != null)
                {
                    xtlCLHM.MakeNodeVisible(xtlCLHM.Selection[0]);
                    if (xtlCLHM.Selection[0]["PARENT_ITEM_ID"] != System.DBNull.Value && xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString() != "")
                        iParentItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["PARENT_ITEM_ID"].ToString());
                    iChk_id = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ID"].ToString());
                    iChecklistItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"].ToString());
                    if (xtlCLHM.Selection[0]["ITEM_LEVEL"] != System.DBNull.Value)
                        iLevel = System.Convert.ToInt32(xtlCLHM.Selection[0]["ITEM_LEVEL"].ToString());
                    if (xtlCLHM.Selection[0]["CHECK_POINT_ID"] != System.DBNull.Value)
                        iCheckpointId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString());
                    // The view is copied to a table only to test whether an SLNO column exists;
                    // the node's SLNO is read only then, otherwise iGroupSLNO stays 0.
                    DataTable dtable = new DataTable();
                    if (xtlCLHM != null && xtlCLHM.DataSource != null)
                    {
                        dtable = (xtlCLHM.DataSource as DataView).ToTable();
                    }
                    if (dtable != null && dtable.Columns.Contains("SLNO"))
                    {
                        if (xtlCLHM.Selection[0]["SLNO"].ToString() != "")
                            iGroupSLNO = System.Convert.ToInt32(xtlCLHM.Selection[0]["SLNO"].ToString());
                    }
                }
                // Checkpoint nodes cannot hold groups, and a node without a positive CHECKLIST_ID
                // is refused; both cases throw a message that the catch shows.
                if (iCheckpointId <= 0)
                {
                    if (iChk_id > 0)
                    {
                        // The group dialog gets the checklist id, level, serial number, an empty
                        // dataset and item type 0; the selected item id is passed as both item and
                        // parent id, so the new group sits under that node.
                        frmChecklistGroup frmGrp = new frmChecklistGroup(ref oTools, iChk_id, iLevel, iGroupSLNO, dsCheckPointstmp, iItemType);
                        frmGrp.iChecklistItemId = iChecklistItemId;
                        frmGrp.iParentItemId = iChecklistItemId;
                        frmGrp.ShowDialog();

                        // A positive iNewGroup from the dialog is the new group's id and is
                        // selected after the reload; otherwise the originally selected node is
                        // reselected.
                        int iChklistItemId = 0;
                        if (frmGrp.iNewGroup > 0)
                            iChklistItemId = frmGrp.iNewGroup;
                        else
                            iChklistItemId = iChecklistItemId;
                        FillChecklists();
                        // Marks the reloaded rows unchanged.
                        oDsChecklist.AcceptChanges();

                        if (xtlCLHM.Nodes.Count > 0)
                        {
                            if (iChklistItemId > 0)
                            {
                                xtlCLHM.FindNodeByKeyID(iChklistItemId).Selected = true;
                                xtlCLHM.FocusedNode = xtlCLHM.FindNodeByKeyID(iChklistItemId);
                            }
                        }
                    }
                    else
                        throw new ApplicationException("Please select a checklist to add group.");
                }
                else
                    throw new ApplicationException("The selected node is a checkpoint. Please select group/checklist to add subgroup.");
            }
            catch (Exception ep)
            {
                if (ep.Message.ToString() != "")
                {
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmChklstGroup_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Retrieves the highest group SLNO under a checklist.
        /// </summary>
        /// <param name="iCKID">Checklist id.</param>
        /// <returns>Highest SLNO</returns>
        public int GetChecklistGroupSLNO(int iCKID)
        {
            // The recursive query starts at the row whose CHKL_ID is iCKID and keeps adding rows
            // whose PARENT_GROUP_ID is a CHKL_ID already found, so it returns the checklist with
            // all of its nested groups.
            string[] sSqlArr = new string[1] { "*,;WITH CTE AS\r\n                                (\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,SLNO\r\n                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + iCKID.ToString() + "\r\n                                UNION ALL\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.SLNO\r\n                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CMH.PARENT_GROUP_ID = CTE.CHKL_ID  \r\n                                )\r\n                                SELECT distinct * FROM CTE " };
            DataSet dsCKGS = new DataSet();
            string sErrorMessage = string.Empty;
            int iGroupSLNO = 0;
            string sNextSLNO = string.Empty;
            try
            {
                // A GetData result below 1 throws with the returned message; the empty catch turns
                // that, and any conversion error, into a result of 0.
                if (oTools.GetData(oTools.Native, sSqlArr, ref dsCKGS, ref sErrorMessage) < 1)
                    throw new ApplicationException(sErrorMessage);

                if (dsCKGS != null && dsCKGS.Tables.Count > 0 && dsCKGS.Tables[0].Rows.Count > 0)
                {
                    // Max(SLNO) is computed on the client over the whole subtree. Example: rows
                    // with SLNO 1, 3 and 2 give 3. A subtree whose SLNO values are all null yields
                    // a blank, the conversion throws, and 0 is returned.
                    sNextSLNO = dsCKGS.Tables[0].Compute("Max(SLNO)", string.Empty).ToString();
                    iGroupSLNO = Convert.ToInt32(sNextSLNO);
                }
            }
            catch
            {
            }

            return iGroupSLNO;
        }

        private void tsmCheckpoints_Click(object sender, EventArgs e)
        {
        }

        private void tsmChkPoint_Click(object sender, EventArgs e)
        {
            // Links checkpoints to the selected checklist or group; edit access is checked here
            // rather than create access.
            try
            {
                string sErrMsg = string.Empty;
                DataSet dsCheckPntLnk = new DataSet();
                string sErr = string.Empty;
                // Nothing happens on an empty tree.
                if (xtlCLHM.Nodes.Count > 0)
                {
                    int iParentItemId = 0;
                    string sErr1 = string.Empty;
                    WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);



                    //
                    //Security check
                    //
                    if (oNewSecurity == null)
                        oNewSecurity = new WSecurity.CSecurity(ref oTools);
                    bRight = false;
                    bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.EDIT, ref sErr1);
                    if (!bRight)
                    {
                        if (sErr1.Length > 0)
                            MessageBox.Show(sErr1, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //Security check over
                    //


                    if (xtlCLHM.Selection[0] != null)
                        xtlCLHM.MakeNodeVisible(xtlCLHM.Selection[0]);
                    iChk_id = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ID"].ToString());

                    int iCheckPointId = -1;
                    if (xtlCLHM.Selection[0]["CHECK_POINT_ID"] != System.DBNull.Value)
                        iCheckPointId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECK_POINT_ID"].ToString());


                    int iChecklistItemId = 0;
                    iChecklistItemId = System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ITEM_ID"].ToString());
                    // Checkpoints can be added only under checklist or group nodes, those without
                    // a positive CHECK_POINT_ID.
                    if (iCheckPointId <= 0)
                    {
                        DataSet dsLinkedCHP = new DataSet();

                        // GetListDetails, with zeros for its other two ids, fills the set stored
                        // below as LINKED_CHECKPOINTS, and GetCheckpoints loads the full master
                        // list; a -1 from either throws with its message.
                        if ((int)oChklist.GetListDetails(iChk_id, 0, 0,ref dsLinkedCHP,ref oTools,ref sErrMsg) == -1)
                        {
                            throw new Exception(sErrMsg);
                        }
                        DataSet dsMasterChkPouints = new DataSet();
                        if ((int)oChklist.GetCheckpoints(ref oTools, ref dsMasterChkPouints, ref sErrMsg) == -1)
                        {
                            throw new Exception(sErrMsg);
                        }
                        // Each result is merged into an empty named table, which copies schema and
                        // rows; when the master call returned no table, the dialog gets an empty
                        // set.
                        if (dsMasterChkPouints != null  && dsMasterChkPouints.Tables.Count  > 0)
                        {
                            dsCheckPntLnk.Tables.Add("LINKED_CHECKPOINTS");
                            dsCheckPntLnk.Tables["LINKED_CHECKPOINTS"].Merge(dsLinkedCHP.Tables[0]);
                            dsCheckPntLnk.Tables.Add("MASTER_CHECKPOINTS");
                            dsCheckPntLnk.Tables["MASTER_CHECKPOINTS"].Merge(dsMasterChkPouints.Tables[0]);
                        }

                        frmCheckinChecklistPoints frm = new frmCheckinChecklistPoints(ref oTools, iChk_id,ref dsCheckPntLnk);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        // The selected item becomes the parent of the checkpoints added in the
                        // dialog.
                        frm.iParentItemId = iChecklistItemId;
                        frm.ShowDialog();
                        int iChklistItemId = 0;
                        // A positive iNewlyAssignedCheckpoint is selected after the reload;
                        // otherwise the node the checkpoints were added under is reselected.
                        if (frm.iNewlyAssignedCheckpoint > 0)
                            iChklistItemId = frm.iNewlyAssignedCheckpoint;
                        else
                            iChklistItemId = iChecklistItemId;


                        FillChecklists();
                        if (xtlCLHM.Nodes.Count > 0)
                        {
                            if (iChklistItemId > 0)
                            {
                                xtlCLHM.FindNodeByKeyID(iChklistItemId).Selected = true;
                                xtlCLHM.FocusedNode = xtlCLHM.FindNodeByKeyID(iChklistItemId);
                            }
                        }
                        //select the newly addedcheckpoint
                    }
                    else
                        throw new ApplicationException("The selected node is a checkpoint. Please select a checklist/group node to add checkpoint.");
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmCheckpoints_Click", this.Name, "Masters");
                }
                catch { }
            }
        } 

        /// <summary>
        /// Tells whether any header row already has this description, compared uppercase on both
        /// sides. Returns true only when the count is above zero; a failed query or an exception
        /// also gives false, so false does not prove the name is free.
        /// </summary>
        public bool fn_CheckListExists(string sItemDescr)
        {
            string[] strSql = new string[1];
            string sErr = string.Empty;
            DataSet oDataset = new DataSet();
            bool bIsItemExists = false;
            try
            {
                // The description goes through CompileSQL and is written as an N-prefixed literal,
                // which the database reads as Unicode text.
                strSql[0] = "*,SELECT COUNT(DESCR) CNT FROM CHKL_MST_HDR WHERE UPPER(DESCR)= N'" + oTools.CompileSQL(sItemDescr.ToUpper()) + "'";

                if (oTools.GetData(oTools.Native, strSql, ref oDataset, ref sErr) == 1)
                {
                    if (oDataset != null && oDataset.Tables.Count > 0 && oDataset.Tables[0].Rows.Count > 0)
                    {
                        if (Convert.ToInt32(oDataset.Tables[0].Rows[0]["CNT"].ToString()) > 0)
                        {
                            bIsItemExists = true;
                        }
                    }
                }
                return bIsItemExists;
            }
            catch (Exception)
            {
                return false;
            }
         }

        /// <summary>
        /// Sees the Same checklist group already exists or not
        /// </summary>
        /// <param name="sGroupName"></param>
        /// <param name="iParentGID"></param>
        /// <returns></returns>
        public int fn_SameGroupExists(string sGroupName, int iParentGID)
        {
            // Returns -1 when a header row with the same uppercase name exists under parent
            // iParentGID, and 1 when none does, when the query fails, or when an exception occurs.
            string[] sSqlArr = new string[1];
            string sErrorMessage = string.Empty;
            DataSet oDS = new DataSet();
            int iFailureCode = 1;
            try
            {
                sSqlArr[0] = "*,SELECT COUNT(DESCR) CNT FROM CHKL_MST_HDR WHERE UPPER(DESCR)=N'" + oTools.CompileSQL(sGroupName).ToUpper() + "' AND PARENT_GROUP_ID=" + iParentGID.ToString();
                if (oTools.GetData(oTools.Native, sSqlArr, ref oDS, ref sErrorMessage) == 1)
                {
                    if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                    {
                        if (Convert.ToInt32(oDS.Tables[0].Rows[0]["CNT"].ToString()) > 0)
                        {
                            iFailureCode = -1;
                        }
                    }
                }
                return iFailureCode;
            }
            catch
            {
                return iFailureCode;
            }
        }

        /// <summary>
        /// Finds a group inside a named checklist by description and level code, and by LEVEL too
        /// unless iLevel is -1. Returns the first match's CHKL_ID, 0 when the checklist or the
        /// group is not found, and -1 on any error.
        /// </summary>
        public int fn_getDuplicateCheckGroupID(string sCheckListName,int iLevel, string sGroupName,string sLevelCode)
        {
            string[] sSqlArr = new string[1];
            string sErrorMessage = string.Empty;
            DataSet oDS = new DataSet();
            DataSet dsCKGDet = new DataSet();

            int iGroupID = 0;
            string sCondition = string.Empty;
            try
            {
                // iLevel -1 drops the LEVEL condition so any level matches. Example: iLevel 2
                // appends "AND LEVEL=2" to the query.
                if (iLevel == -1)
                    sCondition = "";
                else
                    sCondition = "AND LEVEL=" + iLevel;

                // Null names are treated as empty strings; the first row with the exact checklist
                // description supplies the root id for the next query.
                sSqlArr[0] = "*,Select CHKL_ID,DESCR from CHKL_MST_HDR where  DESCR =  N'" + oTools.CompileSQL(sCheckListName ?? string.Empty) + "'";

                if (oTools.GetData(oTools.Native, sSqlArr, ref oDS, ref sErrorMessage) < 1)
                    throw new ApplicationException( sErrorMessage);

                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    // Same downward recursion as GetChecklistGroupSLNO, with null LEVEL and
                    // LEVEL_CODE read as 0, so the search covers every group nested under the
                    // checklist.
                    sSqlArr[0] = "*,;WITH CTE AS\r\n                                (\r\n                                SELECT CMH.CHKL_ID, ISNULL(PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,RECURRING_TYPE,ISNULL(LEVEL,0)LEVEL,ISNULL(LEVEL_CODE,0)LEVEL_CODE\r\n                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + Convert.ToInt32(oDS.Tables[0].Rows[0]["CHKL_ID"].ToString()) + "\r\n                                UNION ALL\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.RECURRING_TYPE,ISNULL(CMH.LEVEL,0)LEVEL,ISNULL(CMH.LEVEL_CODE,0)LEVEL_CODE\r\n                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CMH.PARENT_GROUP_ID = CTE.CHKL_ID  \r\n                                )\r\n                                SELECT distinct * FROM CTE where LEVEL_CODE =  N'" + oTools.CompileSQL(sLevelCode ?? string.Empty) + "' AND DESCR= N'"+ oTools.CompileSQL(sGroupName ?? string.Empty) + "' " + sCondition; 
                    if (oTools.GetData(oTools.Native, sSqlArr, ref dsCKGDet, ref sErrorMessage) < 1)
                        throw new ApplicationException(sErrorMessage);

                    if (dsCKGDet != null && dsCKGDet.Tables.Count > 0 && dsCKGDet.Tables[0].Rows.Count > 0)
                    {
                        iGroupID = Convert.ToInt32(dsCKGDet.Tables[0].Rows[0]["CHKL_ID"].ToString());
                    }
                }
                return iGroupID;
            }
            catch
            {
                return -1;
            }
        }

        public int fn_getMainCheckListID(int iChkListID)
        {
            // This recursion runs upward: each step joins the row whose CHKL_ID equals the current
            // row's PARENT_GROUP_ID, and the final filter keeps the row whose parent is -1, null
            // being mapped to -1. Example: group 42 under 17 under root 3 returns 3.
            string[] sSqlArr = new string[1] { "*,;WITH CTE AS\r\n                                (\r\n                                SELECT CMH.CHKL_ID, ISNULL(PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,DESCR,RECURRING_TYPE,ISNULL(LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH where CMH.CHKL_ID=" + iChkListID.ToString() + "\r\n                                UNION ALL\r\n                                SELECT CMH.CHKL_ID, ISNULL(CMH.PARENT_GROUP_ID,-1) as PARENT_GROUP_ID,CMH.DESCR,CMH.RECURRING_TYPE,ISNULL(CMH.LEVEL,0)LEVEL\r\n                                FROM CHKL_MST_HDR CMH INNER JOIN CTE ON CTE.PARENT_GROUP_ID = CMH.CHKL_ID  \r\n                                )\r\n                                SELECT distinct * FROM CTE where PARENT_GROUP_ID=-1" };
            string sErrorMessage = string.Empty;
            DataSet oDS = new DataSet();
            try
            {               
                if (oTools.GetData(oTools.Native, sSqlArr, ref oDS, ref sErrorMessage) < 1)
                    throw new ApplicationException(sErrorMessage);

                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                {
                    // With no root row, or a blank CHKL_ID, the field keeps its earlier value and
                    // that value is returned.
                    if(oDS.Tables[0].Rows[0]["CHKL_ID"].ToString() != "")
                        iMainChkListID = Convert.ToInt32(oDS.Tables[0].Rows[0]["CHKL_ID"].ToString());
                }
                return iMainChkListID;
            }
            catch(Exception ep)
            {
                // Errors are shown and logged only when they carry text; -1 is returned in every
                // error case.
                if (ep.Message.ToString() != "")
                {
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    try
                    {
                        oTools.ErrorLog(ep.ToString(), ep.Message, "fn_getMainCheckListID", this.Name, "Masters");
                    }
                    catch { }
                }
                return -1;
            }
        }
        /// <summary>
        /// Loads every checklist header row straight into the caller's dataset by reference; a
        /// failure is shown in a message box and not returned, so the caller must inspect the
        /// dataset itself.
        /// </summary>
        public void GetCheckListMasterDetails(ref DataSet oDsCheckLstMst)
        {
            try
            {
                string[] sSqlArr = new string[1] { "*,SELECT * FROM CHKL_MST_HDR" };
                string sErrorMessage = string.Empty;
                DataSet oDS = new DataSet();
                if (oTools.GetData(oTools.Native, sSqlArr, ref oDsCheckLstMst, ref sErrorMessage) < 1)
                    throw new ApplicationException(sErrorMessage);
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        public void GetCheckPointMasterDetails(ref DataSet oDsCheckPntMst)
        {
            try
            {
                // Same pattern as GetCheckListMasterDetails, for the checkpoint items master
                // table.
                string[] sSqlArr = new string[1] { "*,SELECT * FROM CHKL_ITEMS_MASTER" };
                string sErrorMessage = string.Empty;
                DataSet oDS = new DataSet();
                if (oTools.GetData(oTools.Native, sSqlArr, ref oDsCheckPntMst, ref sErrorMessage) < 1)
                    throw new ApplicationException(sErrorMessage);
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void WriteLog(String sError)
        {
            try
            {
                // Appends one line per call, a time stamp in dd-MMM-yyyy HH:mm form, a tab, then
                // the text, to a file beside the executable; any write failure is ignored.
                System.IO.File.AppendAllText(System.IO.Path.Combine(Application.StartupPath, @"CheckListAndPoint_ErrorLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\t" + sError + Environment.NewLine);
            }
            catch { }
        }

        /// <summary>
        /// Changing the excel columns name to the required database column name.
        /// </summary>
        /// <param name="oDsData">horizontal and verical column values in dataset</param>
        /// <returns></returns>
        public int ValidateColumnName(ref DataSet oDsData)
        {
            try
            {
                // Renames the template's headers, where an asterisk marks a required field, to the
                // internal names the import uses; Level Code becomes LEVEL. Headers absent from
                // the sheet are left alone.
                if (oDsData.Tables[0].Columns.Contains("Item Description*"))
                    oDsData.Tables[0].Columns["Item Description*"].ColumnName = "ITEM_DESCRIPTION";
                if (oDsData.Tables[0].Columns.Contains("Item Type*"))
                    oDsData.Tables[0].Columns["Item Type*"].ColumnName = "ITEM_TYPE";
                if (oDsData.Tables[0].Columns.Contains("Level Code*"))
                    oDsData.Tables[0].Columns["Level Code*"].ColumnName = "LEVEL";
                if (oDsData.Tables[0].Columns.Contains("Reference"))
                    oDsData.Tables[0].Columns["Reference"].ColumnName = "REFERENCE";
                if (oDsData.Tables[0].Columns.Contains("Header"))
                    oDsData.Tables[0].Columns["Header"].ColumnName = "HEADER";
                if (oDsData.Tables[0].Columns.Contains("Footer"))
                    oDsData.Tables[0].Columns["Footer"].ColumnName = "FOOTER";
                if (oDsData.Tables[0].Columns.Contains("Checklist Type*"))
                    oDsData.Tables[0].Columns["Checklist Type*"].ColumnName = "CHECKLIST_TYPE";
                oDsData.AcceptChanges();
                // -1 comes only from an exception, such as a dataset with no table or a target
                // name already present in the table; the import then stops without a message.
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        private void tsbLink_Click(object sender, EventArgs e)
        {
            DataSet oLinkRule = new DataSet();
            try
            {
                // Rules can be linked only to a checklist node; edit access is checked first.
                if (xtlCLHM.Selection[0] != null)
                {
                    string sErr = string.Empty;
                    string sError = string.Empty;
                    WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
                    //
                    //Security check
                    //
                    if (oNewSecurity == null)
                        oNewSecurity = new WSecurity.CSecurity(ref oTools);
                    bRight = false;
                    bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.MASTER_CHECKLIST, 25, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.EDIT, ref sError);
                    if (!bRight)
                    {
                        if (sError.Length > 0)
                            MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //chek the item type (Rule can be added only to checklist).
                    xtlCLHM.MakeNodeVisible(xtlCLHM.Selection[0]);      
                    iChk_id =System.Convert.ToInt32(xtlCLHM.Selection[0]["CHECKLIST_ID"].ToString()); 
                    int iChecklistItemTypeId = -1;
                    // TryParse sets the value to 0 when ITEM_TYPE is blank or not a number, so
                    // such nodes are refused like any type other than 1.
                    int.TryParse(xtlCLHM.Selection[0]["ITEM_TYPE"].ToString(), out iChecklistItemTypeId);

                    if (iChecklistItemTypeId == 1)
                    {
                        // The rule dialog gets the checklist id and a new, empty dataset.
                        frmChecklistRuleandTriggerMaster frmChklstTrgr = new frmChecklistRuleandTriggerMaster(iChk_id, oLinkRule, ref oTools);
                        frmChklstTrgr.StartPosition = FormStartPosition.CenterScreen;
                        frmChklstTrgr.ShowDialog();
                    }
                    else
                        throw new ApplicationException("Please select checklist to add the rule.");
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmLinks_Click", this.Name, "Masters");
                }
                catch { }
            }

        }

        private void frmChecklistMasterList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
            }   
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmLinks_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        public void CacheLayout()
        {
            try
            {
            }
            catch (Exception ep)
            {
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, "tsmLinks_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void xtlCLHM_FocusedColumnChanged(object sender, DevExpress.XtraTreeList.FocusedColumnChangedEventArgs e)
        {

        }

        #region Import/Export
        /// <summary>
        /// Generating template for import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmGenerateTemplate_Click(object sender, EventArgs e)
        {
            //
            //To Generate the CheckList structure and Items Template 
            //
            try
            {
                // Builds a spreadsheet template: the header list plus two value lists go to the
                // interface, which returns the created file's name.
                AppLink.ExcelInterface oApp = new AppLink.ExcelInterface();
                string sColumn = string.Empty;
                string sErr=string.Empty;
                string sFileName = string.Empty;
                // These header names are the ones ValidateColumnName maps back on import, so
                // changing one here needs the same change there.
                sColumn = "Item Type*,Item Description*,Level Code*,Checklist Type*,Header,Footer,Reference";
                DataSet HorColumnList = new DataSet();
                // The first list holds the three item types; these strings must match the literals
                // the import compares, such as 'Checklist' and 'Checkpoint'.
                HorColumnList.Tables.Add("Type");
                if(!HorColumnList.Tables[0].Columns.Contains("T"))
                    HorColumnList.Tables[0].Columns.Add("T", typeof(string));
                DataRow dr = HorColumnList.Tables[0].NewRow();
                dr["T"] = "Checklist";
                HorColumnList.Tables[0].Rows.Add(dr);
                dr = HorColumnList.Tables[0].NewRow();
                dr["T"] = "Checklist Group";
                HorColumnList.Tables[0].Rows.Add(dr);
                dr = HorColumnList.Tables[0].NewRow();
                dr["T"] = "Checkpoint";
                HorColumnList.Tables[0].Rows.Add(dr);

                // The second list holds the three checklist types offered for checklist rows.
                HorColumnList.Tables.Add("Checklist_Type");
                if (!HorColumnList.Tables[1].Columns.Contains("Type"))
                    HorColumnList.Tables[1].Columns.Add("Type", typeof(string));
                DataRow dr1 = HorColumnList.Tables[1].NewRow();
                dr1["Type"] = "RecurringwithEditedCopy";
                HorColumnList.Tables[1].Rows.Add(dr1);
                dr1 = HorColumnList.Tables[1].NewRow();
                dr1["Type"] = "RecurringwithUnEditedCopy";
                HorColumnList.Tables[1].Rows.Add(dr1);
                dr1 = HorColumnList.Tables[1].NewRow();
                dr1["Type"] = "NonRecurring";
                HorColumnList.Tables[1].Rows.Add(dr1);
                // A result below 1 throws with the returned text; success is announced only when
                // no error text came back, then the completion dialog shows the file.
                if (oApp.GenerateCheckListAndCheckPointsExcelTemplateSSG(sColumn, HorColumnList, ref sFileName, ref sErr) < 1)
                    throw new ApplicationException(sErr);
                if (sErr.Length == 0)
                {
                    MessageBox.Show("Template generated successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Utilities.frmCopyComplete frmComp = new Utilities.frmCopyComplete(ref oTools, 0, sFileName);
                    frmComp.bCalledForGenerateTemplate = false;
                    frmComp.ShowDialog();
                }

            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void tsmImportfromExcel_Click(object sender, EventArgs e)
        {
            #region Import/Export
            // Import pipeline: pick the file, normalise column names, sort rows by level, drop
            // blank rows, check required values, resolve checkpoint ids, number rows, link
            // parents, bulk import the rows without errors, then report any failures.
            try
            {
                DataSet dsCheckListandPoints = new DataSet();
                DataSet dsCheckPointIds = new DataSet();
                string sErrMsg = string.Empty;
                DataSet oDsFailed = new DataSet();
                DataSet oDsSuccess = new DataSet();
                try
                {
                    // Cancelling the file dialog ends the import before anything changes.
                    frmCheckPointImportfromExcel frmBPData = new frmCheckPointImportfromExcel(ref oTools, 1);
                    frmBPData.ShowDialog();
                    if (frmBPData.bCancel == true)
                        return;
                    dsCheckListandPoints = frmBPData.oDsCheckPointData;
                    // A failure to rename columns stops the import without a message.
                    if (ValidateColumnName(ref dsCheckListandPoints) == 1)
                    {
                        if (dsCheckListandPoints != null && dsCheckListandPoints.Tables.Count > 0 && dsCheckListandPoints.Tables[0].Rows.Count > 0)
                        {
                            // Error is dropped and added again so any Error values carried in from
                            // the sheet are cleared before validation fills the column.
                            if (!dsCheckListandPoints.Tables[0].Columns.Contains("Error"))
                                dsCheckListandPoints.Tables[0].Columns.Add("Error", typeof(string));
                            else
                            {
                                dsCheckListandPoints.Tables[0].Columns.Remove("Error");
                                dsCheckListandPoints.Tables[0].Columns.Add("Error", typeof(string));
                            }

                            // SLNO, PARENT_SLNO and CHECK_POINT_ID are likewise recreated empty:
                            // added as integers when absent, and re-added as text when the sheet
                            // already had them.
                            if (!dsCheckListandPoints.Tables[0].Columns.Contains("SLNO"))
                                dsCheckListandPoints.Tables[0].Columns.Add("SLNO", typeof(int));
                            else
                            {
                                dsCheckListandPoints.Tables[0].Columns.Remove("SLNO");
                                dsCheckListandPoints.Tables[0].Columns.Add("SLNO", typeof(string));
                            }

                            if (!dsCheckListandPoints.Tables[0].Columns.Contains("PARENT_SLNO"))
                                dsCheckListandPoints.Tables[0].Columns.Add("PARENT_SLNO", typeof(int));
                            else
                            {
                                dsCheckListandPoints.Tables[0].Columns.Remove("PARENT_SLNO");
                                dsCheckListandPoints.Tables[0].Columns.Add("PARENT_SLNO", typeof(string));
                            }
                            
                            if (!dsCheckListandPoints.Tables[0].Columns.Contains("CHECK_POINT_ID"))
                                dsCheckListandPoints.Tables[0].Columns.Add("CHECK_POINT_ID", typeof(int));
                            else
                            {
                                dsCheckListandPoints.Tables[0].Columns.Remove("CHECK_POINT_ID");
                                dsCheckListandPoints.Tables[0].Columns.Add("CHECK_POINT_ID", typeof(string));
                            }

                            //Multiple table sort order
                            int iMaxCount = dsCheckListandPoints.Tables[0].AsEnumerable().Select(x => x["Level"].ToString().Split('.').Length).Max();
                            // Level codes such as "1.10.2" are split on dots; iMaxCount is the
                            // largest number of parts in any row, and one integer column Level_0,
                            // Level_1 and so on is added per part. The name "Level" finds LEVEL
                            // because DataTable column lookup falls back to ignoring case.
                            string sLevelColumns = string.Empty;

                            for (int i = 0; i < iMaxCount; i++)
                            {
                                dsCheckListandPoints.Tables[0].Columns.Add("Level_" + i, typeof(int));
                                if (string.IsNullOrEmpty(sLevelColumns))
                                {
                                    sLevelColumns = sLevelColumns + "Level_" + i;
                                }
                                else
                                {
                                    sLevelColumns = sLevelColumns + ", Level_" + i;
                                }
                            }
                            // Each part is parsed into its own column, non-numeric parts become 0,
                            // and trailing columns stay null for shorter codes. Example: "2.10"
                            // puts 2 in Level_0 and 10 in Level_1.
                            foreach (DataRow row in dsCheckListandPoints.Tables[0].Rows)
                            {
                                string[] sLevel = row["Level"].ToString().Split('.');
                                int j = 0;

                                foreach (string s in sLevel)
                                {
                                    int iTempLevel = 0;
                                    int.TryParse(s, out iTempLevel);

                                    row["Level_" + j] = iTempLevel;
                                    j++;
                                }
                            }

                            // Sorting numerically part by part puts "1.9" before "1.10", which a
                            // text sort would reverse; nulls sort first, so parent "1" comes
                            // before child "1.1".
                            dsCheckListandPoints.Tables[0].DefaultView.Sort = sLevelColumns;


                            // ToTable copies the rows in sorted order into a new table in a fresh
                            // dataset, so every later loop meets parents before their children.
                            DataTable dt = dsCheckListandPoints.Tables[0].DefaultView.ToTable();
                            dsCheckListandPoints = new DataSet();
                            dsCheckListandPoints.Tables.Add(dt);

                            // Line-feed characters are removed from descriptions, joining the
                            // lines of a multi-line cell without a space. Example: "Check" and
                            // "valve" on two lines become "Checkvalve".
                            for (int i = 0; i < dsCheckListandPoints.Tables[0].Rows.Count; i++)
                            {
                                if(dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString().Contains('\n'))
                                    dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"] = dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString().Replace("\n","");
                            }
                            //Delete the blank row
                            DataRow[] drEmptyRow = dsCheckListandPoints.Tables[0].Select("ITEM_DESCRIPTION='' AND LEVEL='' AND ITEM_TYPE = '' AND CHECKLIST_TYPE = ''");
                            // Rows whose description, level, item type and checklist type are all
                            // empty strings are removed before the required-field checks.
                            foreach (var dr in drEmptyRow)
                                dsCheckListandPoints.Tables[0].Rows.Remove(dr);
                            dsCheckListandPoints.AcceptChanges();

                            // Each check below throws on the first broken rule; the inner catch
                            // shows the message and nothing is imported.
                            DataRow[] drDescr = dsCheckListandPoints.Tables[0].Select("ITEM_DESCRIPTION=''");
                            if (drDescr.Length > 0)
                                throw new ApplicationException("Item Description is mandatory. Please re-check the excel file.");

                            DataRow[] dlLevel = dsCheckListandPoints.Tables[0].Select("LEVEL=''");
                            if (dlLevel.Length > 0)
                                throw new ApplicationException("Level is mandatory. Please re-check the excel file."); 

                            DataRow[] dlItemType = dsCheckListandPoints.Tables[0].Select("ITEM_TYPE = ''");
                            if (dlItemType.Length > 0)
                                throw new ApplicationException("Item Type cannot be empty. Please re-check the excel file.");

                            // Checklist type is required only for rows whose item type is
                            // 'Checklist'.
                            DataRow[] dlCheckListType = dsCheckListandPoints.Tables[0].Select("ITEM_TYPE = 'Checklist' AND CHECKLIST_TYPE = ''");
                            if (dlCheckListType.Length > 0)
                                throw new ApplicationException("Checklist Type cannot be empty for Checklist. Please re-check the excel file.");




                            // Everything after this runs only when checkpoint ids were resolved or
                            // created; a -1 means HandleCheckPointImport already showed its own
                            // message or stopped silently.
                            if (HandleCheckPointImport(ref dsCheckListandPoints, ref sErrMsg) == 1)
                            {
                                // Copies a resolved id to other checkpoint rows with the same
                                // description that still lack one. Example: "Verify seal" at 1.2
                                // and 3.1 where only 1.2 got id 55: the 3.1 row receives 55 too.
                                foreach (DataRow dr in dsCheckListandPoints.Tables[0].Select("ITEM_TYPE='Checkpoint' and CHECK_POINT_ID is not null "))
                                {
                                    for (int i = 0; i < dsCheckListandPoints.Tables[0].Rows.Count; i++)
                                    {
                                        if (dsCheckListandPoints.Tables[0].Rows[i]["ITEM_TYPE"].ToString()=="Checkpoint" && dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString() == dr["ITEM_DESCRIPTION"].ToString()
                                            && dsCheckListandPoints.Tables[0].Rows[i]["CHECK_POINT_ID"].ToString() == "")
                                        {
                                            dsCheckListandPoints.Tables[0].Rows[i]["CHECK_POINT_ID"] = dr["CHECK_POINT_ID"];
                                        }
                                    }
                                }
                                //to assign SLNO
                                string sItemDescrLst = string.Empty;
                                // Serial numbers follow the sorted order: for each row, all rows
                                // with the same trimmed description and the same level are
                                // numbered from the running counter. Example: levels 1, 1.1 and
                                // 1.2 get SLNO 1, 2 and 3.
                                int iSlNo = 0;
                                for (int i = 0; i < dsCheckListandPoints.Tables[0].Rows.Count; i++)
                                {
                                    if (dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString() != "")
                                    {
                                        if (sItemDescrLst.Length == 0)
                                        {
                                            sItemDescrLst = dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString();
                                        }
                                        else
                                        {
                                            if (!sItemDescrLst.ToUpper().Contains(dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString().ToUpper()))
                                                sItemDescrLst = sItemDescrLst + "#ENT#" + dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString();
                                        }
                                    }
                                    DataRow[] drChklst = dsCheckListandPoints.Tables[0].Select("Trim(ITEM_DESCRIPTION)='" + oTools.CompileSQL(dsCheckListandPoints.Tables[0].Rows[i]["ITEM_DESCRIPTION"].ToString().ToString()).Trim() + "' and LEVEL='" + oTools.CompileSQL(dsCheckListandPoints.Tables[0].Rows[i]["LEVEL"].ToString().ToString()) + "'");
                                    foreach (DataRow dr in drChklst)
                                    {
                                        iSlNo = iSlNo + 1;
                                        dr["SLNO"] = iSlNo;
                                    }
                                }

                                //Check for double entry of Levels.
                                try
                                {
                                    // Duplicate levels are found by comparing the count of
                                    // distinct LEVEL values with the row count. Example: levels 1,
                                    // 1.1, 1.1 give 2 distinct values for 3 rows, so the import
                                    // stops.
                                    DataView dv = new DataView(dsCheckListandPoints.Tables[0]);
                                    DataTable dtCheckPointNames = dv.ToTable(true, "LEVEL"); //To get distinct level values
                                    //There should not be any duplicate LEVELS in a file.

                                    if (dtCheckPointNames != null && dsCheckListandPoints != null)
                                    {
                                        if (dsCheckListandPoints.Tables.Count > 0)
                                        {
                                            if (dtCheckPointNames.Rows.Count != dsCheckListandPoints.Tables[0].Rows.Count)
                                            {
                                                throw new ApplicationException("Level is duplicating. Please re-check the excel file.");
                                            }
                                        }
                                    }
                                }
                                catch (Exception ep)
                                {
                                    // The duplicate message is wrapped with a prefix and rethrown
                                    // to the handler that shows it.
                                    throw new ApplicationException("Failed to validate Level. " + ep.Message);
                                }
                                string sLevelval = string.Empty;
                                string sParentLevelVal = string.Empty;
                                DataRow[] drParent = null;
                                // Only dotted levels have parents: the parent code is the text
                                // before the last dot, so "2.3.1" looks for "2.3", and that row's
                                // SLNO becomes this row's PARENT_SLNO.
                                DataRow[] drLevel = dsCheckListandPoints.Tables[0].Select("LEVEL  LIKE '%.%'");
                                if (drLevel != null && drLevel.Length != 0)
                                {
                                    for (int i = 0; i < drLevel.Length; i++)
                                    {
                                        sLevelval = drLevel[i]["LEVEL"].ToString();
                                        sParentLevelVal = sLevelval.Substring(0, sLevelval.LastIndexOf('.'));
                                        if (sParentLevelVal != string.Empty && sParentLevelVal.Length > 0)
                                            drParent = dsCheckListandPoints.Tables[0].Select("LEVEL='" + oTools.CompileSQL(sParentLevelVal) + "'");
                                        if (drParent != null && drParent.Length != 0)
                                        {
                                            drLevel[i]["PARENT_SLNO"] = oTools.ConvertToInt(drParent[0]["SLNO"].ToString());
                                        }
                                        else
                                        {
                                            // A missing parent is recorded in the row's Error
                                            // column, after any earlier text, which keeps that row
                                            // out of the bulk import.
                                            if (drLevel[i]["Error"] != null && drLevel[i]["Error"].ToString() != "" && drLevel[i]["Error"].ToString() != string.Empty)
                                                drLevel[i]["Error"] = drLevel[i]["Error"].ToString() + ", Parent does not exist";
                                            else
                                                drLevel[i]["Error"] = "Parent does not exist";
                                        }
                                    }
                                    dsCheckListandPoints.Tables[0].AcceptChanges();
                                }

                                //
                                //Bulk Import
                                //
                                DataRow[] dr1 = dsCheckListandPoints.Tables[0].Select("Error IS NULL OR Error=''");
                                // Rows with a null or empty Error are copied into dsCorrect with
                                // the same schema and handed to BulkImportCheckList; any second
                                // table it leaves in dsCorrect is treated below as failed rows.
                                DataSet dsCorrect = new DataSet();
                                if (dr1 != null && dr1.Length != 0)
                                {
                                    dsCorrect.Tables.Add(dsCheckListandPoints.Tables[0].Clone());
                                    dsCorrect.Tables[0].Merge(dr1.CopyToDataTable());
                                    oChklist.BulkImportCheckList(ref dsCorrect, oTools, ref sErrMsg);
                                }

                                dsCheckListandPoints.AcceptChanges();
                                // The tree is reloaded so imported items appear before the result
                                // is reported.
                                FillChecklists();
                                string sString = string.Empty;
                                //insert failure status into dataset
                                if (dsCorrect != null && dsCorrect.Tables.Count > 1 && dsCorrect.Tables[1].Rows.Count > 0)
                                    dsCheckListandPoints.Tables[0].Merge(dsCorrect.Tables[1]);

                                // Failure rows from the bulk import are appended to the import
                                // table, then every row carrying an Error value is collected for
                                // the report.
                                DataRow[] oRow = dsCheckListandPoints.Tables[0].Select("Error <> '' OR Error IS NOT NULL");
                                if (oRow.Length!=0)
                                {
                                    // On Yes, a copy of the failing rows keeps only description,
                                    // type, level and the error, renamed for display, and is shown
                                    // in the error details form.
                                    if (MessageBox.Show("Bulk Import operation failed for some items. Do you want to see the details?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        DataSet dsModelDetails = new DataSet();
                                        dsModelDetails.Tables.Add(dsCheckListandPoints.Tables[0].Clone());
                                        dsModelDetails.Tables[0].Merge(oRow.CopyToDataTable());
                                        if (dsModelDetails != null && dsModelDetails.Tables.Count > 0 && dsModelDetails.Tables[0].Rows.Count > 0)
                                        {
                                            sString = string.Empty;
                                            string sUnRequiredData = string.Empty;
                                            for (int j = 0; j < dsModelDetails.Tables[0].Columns.Count; j++)
                                            {
                                                sString = dsModelDetails.Tables[0].Columns[j].ToString();
                                                switch (sString)
                                                {
                                                    case "ITEM_DESCRIPTION":
                                                        dsModelDetails.Tables[0].Columns[j].ColumnName = "Item Description";
                                                        break;
                                                    case "ITEM_TYPE":
                                                        dsModelDetails.Tables[0].Columns[j].ColumnName = "Item Type";
                                                        break;
                                                    case "LEVEL":
                                                        dsModelDetails.Tables[0].Columns[j].ColumnName = "Level";
                                                        break;
                                                    case "Error":
                                                        dsModelDetails.Tables[0].Columns[j].ColumnName = "Reason";
                                                        break;                                                  
                                                    default:
                                                        if (sUnRequiredData == string.Empty || sUnRequiredData.Length == 0)
                                                            sUnRequiredData = dsModelDetails.Tables[0].Columns[j].ToString();
                                                        else
                                                            sUnRequiredData = sUnRequiredData + "," + dsModelDetails.Tables[0].Columns[j].ToString();
                                                        break;
                                        
                                                }
                                            }
                                            // Columns gathered by the default branch are removed
                                            // by name from the copy.
                                            string[] arrReqCol = null;
                                            if (sUnRequiredData != string.Empty)
                                            {
                                                if (sUnRequiredData.Length > 0)
                                                {
                                                    arrReqCol = sUnRequiredData.Split(new string[] { "," }, StringSplitOptions.None);
                                                    if (arrReqCol != null && arrReqCol.Length>0)
                                                    {
                                                        for (int i = 0; i < arrReqCol.Length; i++)
                                                        {
                                                            dsModelDetails.Tables[0].Columns.Remove(arrReqCol[i].ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            dsModelDetails.Tables[0].AcceptChanges();
                                            frmCheckListErrorDetails ofrmCheckListErrorDetails = new frmCheckListErrorDetails(ref oTools, dsModelDetails);
                                            ofrmCheckListErrorDetails.ShowDialog();
                                        }
                                    }
                                }
                                else
                                {
                                    // Shown only when no row ended with an error.
                                    MessageBox.Show("Your import operation was successful.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }  
                            }

                          
                        }
                    }
                }
                catch (Exception ep)
                {
                    // Validation exceptions thrown above land here and are shown as plain
                    // messages.
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                }
            }
            catch (Exception ep)
            {
                MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion
        }

        /// <summary>
        /// To get the Checkpoint ID version in excel based on Checkpoint Description.
        /// </summary>
        /// <param name="oDsMasterCheckpoints">CheckPoint(version control) colleciton</param>
        /// <param name="oDrExcelCheckPoints">Checkpoint(excel)</param>
        /// <param name="sErr">Error message</param>
        /// <returns></returns>
        private int GetCheckPointIDs(DataSet oDsMasterCheckpoints, ref DataRow[] oDrExcelCheckPoints, ref string sErr)
        {
            // Writes master checkpoint ids into the given spreadsheet rows; the rows belong to the
            // import table, so its CHECK_POINT_ID column is updated in place.
            int iRetVal = -1;
            DataRow[] dr =null;
            string sData = string.Empty;
            try
            {
                if (oDrExcelCheckPoints != null && oDrExcelCheckPoints.Length > 0)
                {
                    for (int i = 0; i < oDrExcelCheckPoints.Length; i++)
                    {
                        dr = null;
                        sData = string.Empty;
                        // A row matches a master checkpoint with the same description and remarks
                        // equal to its REFERENCE; a blank REFERENCE matches remarks that are empty
                        // or null. Example: "Check valve" with no reference matches a master row
                        // whose remarks are null.
                        sData = string.IsNullOrWhiteSpace(oTools.CompileSQL(oDrExcelCheckPoints[i]["REFERENCE"].ToString())) ? " (CHECK_POINT_REMARKS ='' OR CHECK_POINT_REMARKS IS NULL) " : "CHECK_POINT_REMARKS ='" + oTools.CompileSQL(oDrExcelCheckPoints[i]["REFERENCE"].ToString()) + "'"; 
                        dr = oDsMasterCheckpoints.Tables[0].Select("CHECK_POINT_DESCRIPTION ='" + oTools.CompileSQL(oDrExcelCheckPoints[i]["ITEM_DESCRIPTION"].ToString()) + "' and " + sData + "");

                        // The first match wins; rows without a match keep a null id, which
                        // HandleCheckPointImport then treats as new.
                        if (dr != null && dr.Length > 0)
                        {
                            oDrExcelCheckPoints[i]["CHECK_POINT_ID"] = dr[0]["CHECK_POINT_ID"];
                        }
                    }
                }
                // 1 is returned even when nothing matched; -1 follows only an exception, after
                // logging and a warning.
                iRetVal = 1;
            }
            catch (Exception ep)
            {
                iRetVal = -1;
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (ep.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return iRetVal;
        }


        /// <summary>
        /// To Handle Excel Import - CheckPoint datas.
        /// </summary>
        /// <param name="oDsCheckListandPoints">CheckList and CheckPoint datas from excel.</param>
        /// <param name="sErr">Error Message</param>
        /// <returns></returns>
        private int HandleCheckPointImport(ref DataSet oDsCheckListandPoints, ref string sErr)
        {
            // Gives every checkpoint row a CHECK_POINT_ID, reusing master ids where description
            // and reference match and creating the rest through the web API; 1 means all rows were
            // handled, -1 means the import must stop.
            int iRetVal = -1;
            DataRow[] drCheckPoints;
            try
            {
                // PROCESS_ID is a temporary column that ties each posted item to the response; it
                // is removed before a successful return.
                if (!oDsCheckListandPoints.Tables[0].Columns.Contains("PROCESS_ID"))
                    oDsCheckListandPoints.Tables[0].Columns.Add("PROCESS_ID", typeof(int));
                if (!oDsCheckListandPoints.Tables[0].Columns.Contains("CHECK_POINT_ID"))
                    oDsCheckListandPoints.Tables[0].Columns.Add("CHECK_POINT_ID", typeof(int));
                drCheckPoints = oDsCheckListandPoints.Tables[0].Select("ITEM_TYPE = 'Checkpoint'");  //Get all the Checkpoints alone

                if(drCheckPoints != null && drCheckPoints.Length > 0)
                {
                    for(int i = 0;i < drCheckPoints.Length;i++)
                    {
                        // Descriptions are trimmed so master matching and later lookups compare
                        // the same text.
                        drCheckPoints[i]["ITEM_DESCRIPTION"] = drCheckPoints[i]["ITEM_DESCRIPTION"].ToString().Trim();
                    }
                    oDsCheckListandPoints.Tables[0].AcceptChanges();
                    Nucleus_GateWay.cWebAPI oAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
                    DataSet dsMasterPoints = new DataSet();
                    DataSet dsFailure = new DataSet();
                    string sErrMsg = string.Empty;
                    DataRow[] drCPTypeFilter = null;
                    if ((int)oChklist.GetCheckpoints(ref oTools, ref dsMasterPoints, ref sErrMsg) == -1)
                    {
                        throw new Exception(sErrMsg);
                    }
                    // With a non-empty master list, existing checkpoints are resolved first and
                    // only the rest are posted; with an empty one, every checkpoint row is posted
                    // in the else branch.
                    if(dsMasterPoints != null && dsMasterPoints.Tables.Count > 0 && dsMasterPoints.Tables[0].Rows.Count > 0)
                    {
                        GetCheckPointIDs(dsMasterPoints, ref drCheckPoints, ref sErr); //To get the Checkpoint Id from Master and update in local Datarow variable

                        drCPTypeFilter = oDsCheckListandPoints.Tables[0].Select("ITEM_TYPE = 'Checkpoint' AND CHECK_POINT_ID IS NULL"); //Get the Checkpoints which is not in Master
                        if (drCPTypeFilter != null && drCPTypeFilter.Length > 0)
                        {
                            Nucleus_GateWay.Masters.MasterDataRequest oCPRequest = new Nucleus_GateWay.Masters.MasterDataRequest();
                            Nucleus_GateWay.Masters.MasterDataResponse oCPResponse = new Nucleus_GateWay.Masters.MasterDataResponse();
                            string sData = string.Empty;
                            string sErrorString = string.Empty;
                            oCPRequest.MasterId = 26;  // Checklist Items Id
                            oCPRequest.Token = oTools.sToken;
                            oCPRequest.Operation = 0; //insert
                            oCPRequest.InputMasterData = new List<List<Dictionary<string, object>>>();
                            Dictionary<string, object> oDataObj = new Dictionary<string, object>();
                            List<Dictionary<string, object>> oDataList = new List<Dictionary<string, object>>();
                            // Each unresolved row becomes one dictionary with PROCESS_ID 1 to n,
                            // description and remarks, and the same PROCESS_ID is stored on the
                            // row so response items can be matched back. Example: three new rows
                            // get 1, 2 and 3.
                            for (int iCnt = 0; iCnt < drCPTypeFilter.Length; iCnt++)
                            {
                                oDataObj = new Dictionary<string, object>();
                                oDataObj.Add("PROCESS_ID", iCnt + 1);
                                oDataObj.Add("CHECK_POINT_DESCRIPTION", drCPTypeFilter[iCnt]["ITEM_DESCRIPTION"]);
                                oDataObj.Add("CHECK_POINT_REMARKS", drCPTypeFilter[iCnt]["REFERENCE"]);

                                oDataList.Add(oDataObj);

                                drCPTypeFilter[iCnt]["PROCESS_ID"] = iCnt + 1;
                                oDsCheckListandPoints.Tables[0].AcceptChanges();
                            }
                            // All items go as one inner list, so they travel in a single request.
                            oCPRequest.InputMasterData.Add(oDataList);
                            oCPResponse = oAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oCPRequest);
                            // An empty token in the response is taken as an expired session: after
                            // a successful relogin the same request is posted once more with the
                            // new token.
                            if (oCPResponse != null && oCPResponse.Token.ToString().Length == 0)
                            {
                                string sMessage = string.Empty;
                                if (oTools.Relogin(ref sMessage) == 1)
                                {
                                    oCPRequest.Token = oTools.sToken;
                                    oCPResponse = oAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oCPRequest);
                                }
                            }
                            sErrMsg = string.Empty;
                            // The master list is loaded again after the post; a failure here
                            // throws.
                            if ((int)oChklist.GetCheckpoints(ref oTools, ref dsMasterPoints, ref sErrMsg) == -1)
                            {
                                throw new Exception(sErrMsg);
                            }
                            // Success is judged from the first process detail only. Each returned
                            // object's ProcessId finds its source row in a copy of the unresolved
                            // rows, which leads to the first checkpoint row with that description
                            // and reference; that row gets the id, and others sharing the pair get
                            // it from the caller's copy loop.
                            if (oCPResponse != null && oCPResponse.ProcessDetails[0].ProcessStatus == 1)
                            {//Success case
                                if (oCPResponse.ObjectInfo[0] != null)
                                {
                                    DataRow[] drDuplicate = null;
                                    DataRow[] drChklstArr = null;
                                    for (int j = 0; j < oCPResponse.ObjectInfo.Count; j++)
                                    {
                                        drDuplicate = null;
                                        drChklstArr = null;
                                        // CopyToDataTable is needed because a DataRow array cannot
                                        // be filtered with Select.
                                        drDuplicate = drCPTypeFilter.CopyToDataTable().Select("PROCESS_ID = " + oCPResponse.ObjectInfo[j].ProcessId.ToString());
                                        if (drDuplicate != null && drDuplicate.Length > 0)
                                        {
                                            drChklstArr = oDsCheckListandPoints.Tables[0].Select("ITEM_TYPE='Checkpoint' AND ITEM_DESCRIPTION='" + oTools.CompileSQL(drDuplicate[0]["ITEM_DESCRIPTION"].ToString()) + "'and REFERENCE ='" + oTools.CompileSQL(drDuplicate[0]["REFERENCE"].ToString()) + "'");
                                            if (drChklstArr != null && drChklstArr.Length > 0)
                                                drChklstArr[0]["CHECK_POINT_ID"] = oCPResponse.ObjectInfo[j].ObjectId;
                                        }
                                    }
                                    oDsCheckListandPoints.Tables[0].AcceptChanges();
                                }
                                iRetVal = 1;
                            }
                            else if (oCPResponse != null && oCPResponse.ProcessDetails != null && oCPResponse.ProcessDetails.Count > 0)//Server Validation
                            {
                                //Failure Cases
                                List<Nucleus_GateWay.Utilities.ProcessDetail> oFilter = null;
                                oFilter = oCPResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                                // When the first process detail carries error text, the API's
                                // mapped errors are renamed and trimmed for display, shown in a
                                // grid, and -1 is returned.
                                if (oCPResponse.ProcessDetails[0].ErrorDetails != null && oCPResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oCPResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                                {
                                    DataSet oErrors = new DataSet();
                                    oErrors = oAPI.MapErrors(oCPResponse);
                                    oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["OBJECT_NAME"].ColumnName = "Object Name";
                                    oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["ERROR"].ColumnName = "Error";
                                    oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("OBJECT_ID");
                                    oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("ERROR_CODE");

                                    Utilities.frmHelpGrid fhg = null;

                                    fhg = new Utilities.frmHelpGrid("Some of the checkpoints description and reference combination already exists.", oErrors);
                                    fhg.ShowDialog();
                                    return -1;
                                }
                            }
                            // Any other outcome without success returns -1 with no message.
                            if (iRetVal != 1)
                                return -1;
                        }
                    }
                    else
                    {
                        #region InsertAllCheckPoints
                        // Same request, response and error handling as the branch above, but built
                        // from every checkpoint row, since none could be matched against an empty
                        // master list.
                        Nucleus_GateWay.Masters.MasterDataRequest oCPRequest = new Nucleus_GateWay.Masters.MasterDataRequest();
                        Nucleus_GateWay.Masters.MasterDataResponse oCPResponse = new Nucleus_GateWay.Masters.MasterDataResponse();
                        string sData = string.Empty;
                        string sErrorString = string.Empty;
                        oCPRequest.MasterId = 26;  // Checklist Items Id
                        oCPRequest.Token = oTools.sToken;
                        oCPRequest.Operation = 0; //insert
                        oCPRequest.InputMasterData = new List<List<Dictionary<string, object>>>();
                        Dictionary<string, object> oDataObj1 = new Dictionary<string, object>();
                        List<Dictionary<string, object>> oDataList1 = new List<Dictionary<string, object>>();
                        for (int iCnt = 0; iCnt < drCheckPoints.Length; iCnt++)
                        {
                            oDataObj1 = new Dictionary<string, object>();
                            oDataObj1.Add("PROCESS_ID", iCnt + 1);
                            oDataObj1.Add("CHECK_POINT_DESCRIPTION", drCheckPoints[iCnt]["ITEM_DESCRIPTION"]);
                            oDataObj1.Add("CHECK_POINT_REMARKS", drCheckPoints[iCnt]["REFERENCE"]);

                            oDataList1.Add(oDataObj1);

                            drCheckPoints[iCnt]["PROCESS_ID"] = iCnt + 1;
                            oDsCheckListandPoints.Tables[0].AcceptChanges();
                        }
                        oCPRequest.InputMasterData.Add(oDataList1);
                        oCPResponse = oAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oCPRequest);
                        if (oCPResponse != null && oCPResponse.Token.ToString().Length == 0)
                        {
                            string sMessage = string.Empty;
                            if (oTools.Relogin(ref sMessage) == 1)
                            {
                                oCPRequest.Token = oTools.sToken;
                                oCPResponse = oAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", oCPRequest);
                            }
                        }
                        // Success handling mirrors the earlier branch, matching rows by PROCESS_ID
                        // in a copy of all checkpoint rows.
                        if (oCPResponse != null && oCPResponse.ProcessDetails[0].ProcessStatus == 1)
                        {//Success case
                            if (oCPResponse.ObjectInfo[0] != null)
                            {
                                DataRow[] drDuplicate = null;
                                DataRow[] drChklstArr = null;
                                for (int j = 0; j < oCPResponse.ObjectInfo.Count; j++)
                                {
                                    drDuplicate = null;
                                    drChklstArr = null;
                                    drDuplicate = drCheckPoints.CopyToDataTable().Select("PROCESS_ID = " + oCPResponse.ObjectInfo[j].ProcessId.ToString());
                                    if (drDuplicate != null && drDuplicate.Length > 0)
                                    {
                                        drChklstArr = oDsCheckListandPoints.Tables[0].Select("ITEM_TYPE='Checkpoint' AND ITEM_DESCRIPTION='" + oTools.CompileSQL(drDuplicate[0]["ITEM_DESCRIPTION"].ToString()) + "' and REFERENCE ='" + oTools.CompileSQL(drDuplicate[0]["REFERENCE"].ToString()) + "'");
                                        if (drChklstArr != null && drChklstArr.Length > 0)
                                            drChklstArr[0]["CHECK_POINT_ID"] = oCPResponse.ObjectInfo[j].ObjectId;
                                    }
                                }
                                oDsCheckListandPoints.Tables[0].AcceptChanges();
                            }
                            iRetVal = 1;
                        }
                        else if (oCPResponse != null && oCPResponse.ProcessDetails != null && oCPResponse.ProcessDetails.Count > 0)//Server Validation
                        {
                            //Failure Cases
                            List<Nucleus_GateWay.Utilities.ProcessDetail> oFilter = null;
                            oFilter = oCPResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                            if (oCPResponse.ProcessDetails[0].ErrorDetails != null && oCPResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oCPResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                            {
                                DataSet oErrors = new DataSet();
                                oErrors = oAPI.MapErrors(oCPResponse);
                                oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["OBJECT_NAME"].ColumnName = "Object Name";
                                oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns["ERROR"].ColumnName = "Error";
                                oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("OBJECT_ID");
                                oErrors.Tables["OBJECTS_COMBAINED_ERRORS"].Columns.Remove("ERROR_CODE");
                                Utilities.frmHelpGrid fhg = null;
                                fhg = new Utilities.frmHelpGrid("Some of the checkpoints description and reference combination already exists.", oErrors);
                                fhg.ShowDialog();
                                return -1;
                            }
                        }
                        if (iRetVal != 1)
                            return -1;
                        #endregion
                    }
                }
                // Removed before returning so the temporary column does not reach the bulk import.
                if (oDsCheckListandPoints.Tables[0].Columns.Contains("PROCESS_ID"))
                    oDsCheckListandPoints.Tables[0].Columns.Remove("PROCESS_ID");

                // Also reached when the sheet has no checkpoint rows, in which case nothing is
                // posted.
                iRetVal = 1;
            }
            catch (Exception ep)
            {
                // Exceptions are logged under this method's name and shown as a warning when they
                // carry text.
                iRetVal = -1;                
                try
                {
                    oTools.ErrorLog(ep.ToString(), ep.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (ep.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return iRetVal;
        } 

        #endregion
    }
}
