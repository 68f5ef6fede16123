/*
 * A dialog that fetches one checklist's items from a web API, shows them as a DevExpress tree with
 * a tick column, and writes the ticked items back into tables the caller handed in. Load posts a
 * CHECKLIST_ID filter, retries once after a relogin when the returned token is empty, binds table
 * 0 of the result to the tree through CHECKLIST_ITEM_ID and PARENT_ITEM_ID, and pre-ticks the ICHK
 * column from oDsSel table 2 rows that carry the current rule id. Ticks live in two places: the
 * ICHK column, kept consistent up and down the hierarchy by UpdateChildLevels and
 * UpdateParentLevels, and the nodes' own Checked flags, kept by EffectParentNode and
 * EffectChildNode. OK first clears the earlier selection for the same keys, then appends the
 * current ticks to oDsSel table 2 and, through getDataTable, to odtSelectedCHK, and sets bClickOk.
 * Any other close sets bCancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using Nucleus_GateWay;
using Nucleus_GateWay.Utilities;
using System.Linq;

namespace Masters
{
    public class frmChklFilter : Form
    {
        private Nucleus_GateWay.Nucleus_FileManager.FileManager fileManager1;
        private TreeList tl_ChklList;
        private Button btnOk;
        private Button btnCancel;
        private TreeListColumn tlChecklist;
        private RepositoryItemCheckEdit rp_Chkl;
        private TreeListColumn PARENT_GROUP_ID;
        private TreeListColumn tcIsSelected;
        private TreeListColumn SL_NO;
        private TreeListColumn CHKL_POINT_ID;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private IContainer components = null;

        /// <summary>
        /// Holds the fetched checklist; table 0 is bound to the tree and gains an ICHK column of 0
        /// or 1 during Load. When the fetch fails it stays an empty DataSet, which makes Load skip
        /// binding and OK skip the checklist-wise block.
        /// </summary>
        DataSet odsChklList = new DataSet();
        Tools oTools = null;
        /// <summary>
        /// Keys that OK stamps onto output rows and uses to find the old rows to delete. Each
        /// starts at -1 until a constructor assigns it.
        /// </summary>
        int ichkl_id = -1, iRuleid = -1,iChklPrmRuleID = -1,iSlNo = -1, iCHKL_RULE_DTL_ID = -1, iCHKLStage_id = -1, iCHKLWf_Team_id = -1;
        /// <summary>
        /// The constructor stores the caller's DataTable reference, so rows removed and added on OK
        /// change the caller's own table.
        /// </summary>
        public DataTable odtSelectedCHK = null;
        public bool isFiltered = false;
        /// <summary>
        /// bClickOk is set only after OK finishes without an exception; bCancel is set by Cancel
        /// and by FormClosing whenever bClickOk is still false, so closing from the title bar also
        /// counts as a cancel.
        /// </summary>
        public bool bCancel = false;
        public bool bClickOk = false;
        /// <summary>
        /// Filled by the caller before Load. Table 2 holds rule-to-item selections keyed by RULE_ID
        /// and CHECKLIST_ITEM_ID; Load reads it to pre-tick items and OK rewrites the rows of the
        /// current rule. OK indexes table 2 without checking the table count, so with fewer than
        /// three tables the exception is logged and the form stays open.
        /// </summary>
        public DataSet oDsSel = new DataSet();
        
        /// <summary>
        /// Sets up the rule-detail path: the four ids given here form the key that OK deletes and
        /// then stamps in rdtSelectedCHK, while iRuleid stays -1.
        /// </summary>
        public frmChklFilter(ref Tools rTools, int rChkl_id, int rSlNo, int iCHKL_RULE_DTLID,int iCHKLStage_Id,  int iCHKLWfTeam_id, ref DataTable rdtSelectedCHK)
        {
            oTools = rTools;
            InitializeComponent();
            ichkl_id = rChkl_id;
            iSlNo = rSlNo;
            iCHKL_RULE_DTL_ID = iCHKL_RULE_DTLID;
            odtSelectedCHK = rdtSelectedCHK;
            iCHKLStage_id = iCHKLStage_Id;
            iCHKLWf_Team_id = iCHKLWfTeam_id;
        }
        /// <summary>
        /// Sets up the checklist path keyed by riRuleid; odtSelectedCHK stays null, so OK's
        /// rule-wise removal block is skipped.
        /// </summary>
        public frmChklFilter(ref Tools rTools, int rChkl_id,int riRuleid)
        {
            oTools = rTools;
            InitializeComponent();
            ichkl_id = rChkl_id;
            iRuleid = riRuleid;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            DataRow[] RowsToFilter = null;
            DataRow[] RowsSels = null;
            DataRow oDataRow = null;
            DataRow[] SelectedChkl = null;
            try
            {
                //checklist wise
                if (odsChklList != null && odsChklList.Tables.Count > 0 &&
                    odsChklList.Tables[0].Rows.Count > 0)
                {
                    RowsToFilter = null;
                    // Old selections for this rule go first, so a second OK replaces them instead
                    // of duplicating them. Select returns a snapshot array, so removing its rows
                    // from the table does not disturb the loop.
                    DataRow[] dremoves = oDsSel.Tables[2].Select("RULE_ID=" + iRuleid.ToString());
                    if (dremoves.Length > 0)
                    {

                        for (int i = dremoves.Length - 1; i >= 0; i--)
                        {
                            oDsSel.Tables[2].Rows.Remove(dremoves[i]);
                        }
                    }

                    // ICHK carries the ticks from the editor column; for example, three items with
                    // ICHK 1 produce three new rows under RULE_ID iRuleid.
                    RowsToFilter = odsChklList.Tables[0].Select("ICHK = 1");

                    if (RowsToFilter != null && RowsToFilter.Length > 0)
                    {
                        // Table 2 may arrive without the descriptive columns; each is added once,
                        // so the copied item text, type and parent travel with the selection.
                        if (!oDsSel.Tables[2].Columns.Contains("ITEM_DESCRIPTION"))
                        {
                            oDsSel.Tables[2].Columns.Add("ITEM_DESCRIPTION", typeof(string));
                        }
                        if (!oDsSel.Tables[2].Columns.Contains("ITEM_TYPE"))
                        {
                            oDsSel.Tables[2].Columns.Add("ITEM_TYPE", typeof(int));
                        }
                        if (!oDsSel.Tables[2].Columns.Contains("PARENT_ITEM_ID"))
                        {
                            oDsSel.Tables[2].Columns.Add("PARENT_ITEM_ID", typeof(int));
                        }
                        for (int i = 0; i < RowsToFilter.Length; i++)
                        {
                            oDataRow = oDsSel.Tables[2].NewRow();
                            oDataRow["CHECKLIST_ID"] = ichkl_id;
                            oDataRow["RULE_ID"] = iRuleid;
                            oDataRow["CHECKLIST_ITEM_ID"] = RowsToFilter[i]["CHECKLIST_ITEM_ID"];
                            oDataRow["PARENT_ITEM_ID"] = RowsToFilter[i]["PARENT_ITEM_ID"];
                            oDataRow["ITEM_DESCRIPTION"] = RowsToFilter[i]["ITEM_DESCRIPTION"];
                            oDataRow["ITEM_TYPE"] = RowsToFilter[i]["ITEM_TYPE"];
                            oDsSel.Tables[2].Rows.Add(oDataRow);
                            
                        }
                    }
                }

                //rule wise
                if (odtSelectedCHK != null && odtSelectedCHK.Rows.Count > 0)
                {
                    // The four constructor ids form the key of the previous selection. For
                    // example, detail 7, team 3, stage 2 and serial 1 give CHKL_RULE_DTL_ID=7 AND
                    // WF_TEAM_ID=3 AND WF_STAGE_ID=2 AND SL_NO=1.
                    SelectedChkl = odtSelectedCHK.Select("CHKL_RULE_DTL_ID=" + iCHKL_RULE_DTL_ID.ToString() + " AND WF_TEAM_ID=" + iCHKLWf_Team_id.ToString() + 
                        " AND WF_STAGE_ID=" + iCHKLStage_id.ToString() + " AND SL_NO=" + iSlNo.ToString());
                    if (SelectedChkl.Length > 0)
                    {
                        foreach (DataRow dr in SelectedChkl)
                        {
                            odtSelectedCHK.Rows.Remove(dr);
                        }
                        // Commits the table's pending changes, so rows already present are marked
                        // Unchanged before getDataTable appends the new ones as Added.
                        odtSelectedCHK.AcceptChanges();
                    }
                }
                // Walks every root node and all their descendants. With no rows loaded, nothing is
                // copied.
                getDataTable(ref odtSelectedCHK, null);

                // The flags are set before Close so that FormClosing sees bClickOk and leaves
                // bCancel false.
                bClickOk = true;
                bCancel = false;
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure above ends here: it is logged, the flags keep their values and the
                // form stays open.
                oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Clicjk", "frmChklFilter", "MasterClass");
            }
        }

        /// <summary>
        /// Recursively copies every ticked node under TreeNode, or under the roots when it is null,
        /// into oDt as one row per item, parent before children. oDt must already hold CHKL_ID,
        /// SL_NO, CHKL_POINT_ID, PARENT_GROUP_ID, MAIN_CHKL_ID and IS_CHECKED, because only the
        /// three key columns are added here.
        /// </summary>
        private void getDataTable(ref DataTable oDt, TreeListNode TreeNode)
        {
            DataRow oDataRow = null;
            DataRow oSelectedDataRow = null;
            try
            {
                foreach (TreeListNode oNode in (TreeNode == null ? tl_ChklList.Nodes : TreeNode.Nodes))
                {
                    // Reads the node's own Checked state, which EffectParentNode and
                    // EffectChildNode keep, or the ICHK column that the rule-wise block reads.
                    if (oNode.Checked || oTools.ConvertToInt(Convert.ToString(oNode.GetValue(tcIsSelected))) == 1)
                    {
                        // The tree's record for a node is a DataRowView over table 0. That row
                        // must carry CHKL_ID, CHECK_POINT_ID and PARENT_GROUP_ID from the fetched
                        // data.
                        oSelectedDataRow = (tl_ChklList.GetDataRecordByNode(oNode) as DataRowView).Row;
                        if (oSelectedDataRow != null)
                        {
                            if (!oDt.Columns.Contains("CHKL_RULE_DTL_ID"))
                            {
                                oDt.Columns.Add("CHKL_RULE_DTL_ID", typeof(Int32));
                            }
                            if (!oDt.Columns.Contains("WF_TEAM_ID"))
                            {
                                oDt.Columns.Add("WF_TEAM_ID", typeof(Int32));
                            }
                            if (!oDt.Columns.Contains("WF_STAGE_ID"))
                            {
                                oDt.Columns.Add("WF_STAGE_ID", typeof(Int32));
                            }

                            oDataRow = oDt.NewRow();
                            oDataRow["CHKL_ID"] = oSelectedDataRow["CHKL_ID"];
                            // Every row gets the same constructor keys, which lets btnOk_Click's
                            // filter find and remove the whole set on the next OK.
                            oDataRow["SL_NO"] = iSlNo.ToString();
                            oDataRow["CHKL_POINT_ID"] = oSelectedDataRow["CHECK_POINT_ID"];
                            oDataRow["PARENT_GROUP_ID"] = oSelectedDataRow["PARENT_GROUP_ID"];
                            oDataRow["MAIN_CHKL_ID"] = ichkl_id;
                            oDataRow["IS_CHECKED"] = 1;
                            oDataRow["CHKL_RULE_DTL_ID"] = iCHKL_RULE_DTL_ID;
                            oDataRow["WF_TEAM_ID"] = iCHKLWf_Team_id;
                            oDataRow["WF_STAGE_ID"] = iCHKLStage_id;
                            oDt.Rows.Add(oDataRow);

                        }

                    }

                    // Children are visited whether or not their parent is ticked, so a ticked item
                    // under an unticked heading is still copied.
                    if (oNode.HasChildren)
                    {
                        getDataTable(ref oDt, oNode);


                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void frmChklFilter_Load(object sender, EventArgs e)
        {
            DataRow[] RowsToFilter = null;
            DataRow[] RowsSels = null;
            string sErrMsg = string.Empty;
            string[] sMulParKeys = new string[1];
            string sMulParValues = string.Empty;
            DataSet odsCurrChklList = null;
            //API Calls
            DataRequest request = new DataRequest();
            DataResponse dataResponse = new DataResponse();
            cWebAPI cWebapi = new cWebAPI(ref oTools);
            FilterCriteria oFilterCriteria = null;
            //===========

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The request carries a single filter, CHECKLIST_ID equal to ichkl_id, so only
                // this checklist's items come back.
                request.filterCriteria = new List<FilterCriteria>();

                oFilterCriteria = new FilterCriteria();

                oFilterCriteria.PROPERTY = "CHECKLIST_ID";
                oFilterCriteria.OPERATOR = (int)Data_Operator.EqualsTo;
                oFilterCriteria.DATA_TYPE = (int)Data_Types.Number;
                oFilterCriteria.SL_NO = 1;
                oFilterCriteria.PROPERTY_VALUE = ichkl_id.ToString();
                request.filterCriteria.Add(oFilterCriteria);

                request.Token = oTools.sToken;
                dataResponse = cWebapi.Post<DataRequest, DataResponse>("checklist/GetChecklists ", request);

                // An empty token in the response triggers one relogin. When Relogin returns 1, the
                // request is resent once with oTools.sToken read again, and no further retry
                // follows.
                if (dataResponse != null && dataResponse.Token.ToString().Length == 0)
                {
                    string sToken = string.Empty;
                    if (oTools.Relogin(ref sToken) == 1)
                    {
                        request.Token = oTools.sToken;
                        dataResponse = cWebapi.Post<DataRequest, DataResponse>("checklist/GetChecklists", request);
                    }
                }

                // Success is judged only from the first ProcessDetails entry. Status 1 converts
                // the DataList and keys table 0 on CHECKLIST_ITEM_ID, so duplicate item ids throw
                // and are logged by the outer catch.
                if (dataResponse != null && dataResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    odsChklList = cWebapi.ConvertDataListToDataSet(dataResponse.DataList);
                    odsChklList.Tables[0].PrimaryKey = new DataColumn[] { odsChklList.Tables[0].Columns["CHECKLIST_ITEM_ID"] };
                    odsChklList.Tables[0].AcceptChanges();
                }
                else if (dataResponse != null && dataResponse.ProcessDetails != null && dataResponse.ProcessDetails.Count > 0)
                {
                    var failedProcess = dataResponse.ProcessDetails.Where(x => x.ProcessStatus != 1).ToList();
                    // Only the first error message of the first process entry is kept in sErrMsg.
                    if (dataResponse.ProcessDetails[0].ErrorDetails != null && dataResponse.ProcessDetails[0].ErrorDetails.Count > 0
                        && !string.IsNullOrWhiteSpace(dataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                        sErrMsg = dataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;

                }
                if (odsChklList != null && odsChklList.Tables.Count > 0 && odsChklList.Tables[0] != null
                   && odsChklList.Tables[0].Rows.Count > 0)
                {

                    try
                    {
                        // Widens the tick column for deep trees by 20 pixels per level beyond 2.
                        // For example, a deepest ITEM_LEVEL of 5 adds (5-2)*20 = 60, taking the
                        // column from 94 to 154. Values that cannot be compared or converted leave
                        // the width unchanged through the empty catch.
                        int maxValueOfGroup = Convert.ToInt32(odsChklList.Tables[0].AsEnumerable().Max(row => row["ITEM_LEVEL"]));
                        if (maxValueOfGroup > 2)
                        {
                            maxValueOfGroup = (maxValueOfGroup - 2) * 20;
                            tcIsSelected.Width = tcIsSelected.Width + maxValueOfGroup;
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    // ICHK is the tick state bound to tcIsSelected; every row starts at 0 before
                    // earlier selections are applied.
                    if (!odsChklList.Tables[0].Columns.Contains("ICHK"))
                        odsChklList.Tables[0].Columns.Add("ICHK", typeof(Int32));

                    if (odsChklList != null && odsChklList.Tables.Count > 0 && odsChklList.Tables[0] != null
                   && odsChklList.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < odsChklList.Tables[0].Rows.Count; i++)
                        {
                            odsChklList.Tables[0].Rows[i]["ICHK"] = 0;
                        }
                    }
                    if (oDsSel != null && oDsSel.Tables.Count > 2 && oDsSel.Tables[2] != null && oDsSel.Tables[2].Rows.Count > 0)
                    {
                        RowsToFilter = null;
                        RowsSels = null;
                        // Each table 2 row for this rule re-ticks its item, and an item id missing
                        // from the fetched list is ignored. Because table 0 is keyed on
                        // CHECKLIST_ITEM_ID, at most one row matches.
                        RowsToFilter = oDsSel.Tables[2].Select("RULE_ID =" + iRuleid.ToString());
                        if (RowsToFilter.Length > 0)
                        {
                            for (int i = 0; i < RowsToFilter.Length; i++)
                            {
                                RowsSels = odsChklList.Tables[0].Select("CHECKLIST_ITEM_ID=" + RowsToFilter[i]["CHECKLIST_ITEM_ID"].ToString());
                                if (RowsSels.Length > 0)
                                {
                                    RowsSels[0]["ICHK"] = 1;
                                }
                            }
                        }
                        // Marks the initial ticks as the baseline row state.
                        odsChklList.Tables[0].AcceptChanges();
                    }

                    // The hierarchy comes from CHECKLIST_ITEM_ID and PARENT_ITEM_ID. Binding the
                    // DataView means edits to ICHK made in the tree go straight into table 0.
                    tl_ChklList.KeyFieldName = "CHECKLIST_ITEM_ID";
                    tl_ChklList.ParentFieldName = "PARENT_ITEM_ID";
                    tl_ChklList.DataSource = odsChklList.Tables[0].DefaultView;
                    tl_ChklList.ExpandAll();
                }

            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "frmChklFilter_Load", "frmChklFilter", "MasterClass");
            }
            finally
            {
                // The wait cursor is reset on every path, failures included.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks the children of TreeNode, which must not be null. It ticks each node whose
        /// CHECK_POINT_ID and PARENT_GROUP_ID match an oDt row's CHKL_POINT_ID and PARENT_GROUP_ID,
        /// then lets EffectParentNode tick its ancestors. The filter is built from raw values, so
        /// an empty value makes Select throw and the empty catch ends that level.
        /// </summary>
        private void LoadAndCheck(DataTable oDt, TreeListNode TreeNode)
        {
            DataRow oSelectedDataRow = null;
            DataRow oDataRow = null;
            DataRow[] dSelectedData = null;
            try
            {
                foreach (TreeListNode oNode in TreeNode.Nodes)
                {
                    oSelectedDataRow = (tl_ChklList.GetDataRecordByNode(oNode) as DataRowView).Row;
                    dSelectedData = oDt.Select("CHKL_POINT_ID = " + oSelectedDataRow["CHECK_POINT_ID"].ToString() + " AND PARENT_GROUP_ID = " + oSelectedDataRow["PARENT_GROUP_ID"].ToString());

                    if (dSelectedData.Length > 0)
                    {
                        oNode.Checked = true;
                        EffectParentNode(oNode);
                    }
                    if (oNode.HasChildren)
                    {
                        LoadAndCheck(oDt, oNode);

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// A row whose CHECK_POINT_ID is -1 gets a light gray background and blue text.
        /// AfterCheckNode uses the same value to treat a row as a group whose children follow its
        /// check. Rows with a null id keep the default look.
        /// </summary>
        private void tl_ChklList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
           
            try
            {
                DataRow oSelectedDataRow = null;
                oSelectedDataRow = (tl_ChklList.GetDataRecordByNode(e.Node) as DataRowView).Row;
                if (oSelectedDataRow != null && oSelectedDataRow["CHECK_POINT_ID"] != DBNull.Value
                    && Convert.ToInt32(oSelectedDataRow["CHECK_POINT_ID"]) == -1)
                {
                    e.Appearance.BackColor = Color.LightGray;
                    e.Appearance.ForeColor = Color.Blue;
                }

            }
            catch (Exception ex)
            {
                oTools.ErrorLog(ex.ToString(), ex.Message, "tl_ChklList_NodeCellStyle", "frmChklFilter", "MasterClass");
            }
        }

        private void rp_Chkl_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void tl_ChklList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Sets ICHK on each direct child of iCheckListItemID and recurses into any child whose
        /// ITEM_TYPE text is not "0" and whose id is positive. For example, ticking heading 10 with
        /// subhead 11 (type not 0) and item 12 (type 0) sets both children, then descends into 11
        /// but not into 12.
        /// </summary>
        private void UpdateChildLevels(int iIsSelected, int iCheckListItemID)
        {
            int iChkID = -1;
            try
            {
                DataRow[] RowsToFilter = odsChklList.Tables[0].Select("PARENT_ITEM_ID=" + iCheckListItemID.ToString());
                for (int i = 0; i < RowsToFilter.Length; i++)
                {
                    RowsToFilter[i]["ICHK"] = iIsSelected;
                    if (RowsToFilter[i]["ITEM_TYPE"].ToString() != "0")
                    {
                        iChkID = oTools.ConvertToInt(RowsToFilter[i]["CHECKLIST_ITEM_ID"].ToString());
                        if (iChkID > 0)
                            UpdateChildLevels(iIsSelected, iChkID);
                    }
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Climbs from the given id, which callers pass as the parent of the changed item. Ticking
        /// always climbs; unticking stops at the first parent that still has a ticked child. For
        /// example, with items 21 and 22 under 20, and 20 under 10 of type 1: unticking 21 while 22
        /// has ICHK 1 returns at once. Unticking 22 as well clears 20, then clears 10 if no other
        /// child of 10 is ticked, and stops there because type 1 ends the climb.
        /// </summary>
        private void UpdateParentLevels(int iIsSelected, int iCheckListItemID)
        {
            
            try
            {
                DataRow[] RowsToFilter = null;
                if (iIsSelected == 0)
                {
                    if (odsChklList.Tables[0].Select("PARENT_ITEM_ID=" + iCheckListItemID.ToString() + " AND ICHK=1").Length > 0)
                    {
                        return;
                    }
                }
                RowsToFilter = null;
                // An id with no matching row ends the climb.
                RowsToFilter = odsChklList.Tables[0].Select("CHECKLIST_ITEM_ID=" + iCheckListItemID.ToString());
                if (RowsToFilter.Length > 0)
                {
                    RowsToFilter[0]["ICHK"] = iIsSelected;
                    if (oTools.ConvertToInt(RowsToFilter[0]["ITEM_TYPE"].ToString()) != 1)
                    {
                        UpdateParentLevels(iIsSelected, oTools.ConvertToInt(RowsToFilter[0]["PARENT_ITEM_ID"].ToString()));
                    }
                }

            }
            catch (Exception ex)
            {

            }
        }
       

        /// <summary>
        /// Sets the parent's Checked to whether any child, oNode included, is checked, then repeats
        /// one level up. The flag only turns on, and the parent is reassigned and the climb
        /// repeated after each sibling, so the last pass leaves the parent checked exactly when at
        /// least one child is. Exceptions are rethrown to the caller's catch.
        /// </summary>
        private void EffectParentNode(TreeListNode oNode)
        {

            try
            {
                bool blnChecked = false;
                if (oNode.ParentNode != null)
                {
                    foreach (TreeListNode items in oNode.ParentNode.Nodes)
                    {
                        if (items.Checked == true)
                        {
                            blnChecked = true;
                        }
                        oNode.ParentNode.Checked = blnChecked;
                        if (items.ParentNode != null)
                            EffectParentNode(oNode.ParentNode);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A group row (CHECK_POINT_ID -1) passes its new state down to every descendant and
        /// refreshes its ancestors; any other row only refreshes its ancestors. A null
        /// CHECK_POINT_ID throws in the conversion, and the empty catch leaves every node as it is.
        /// </summary>
        private void tl_ChklList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            try
            {
                DataRow oSelectedDataRow = null;
                oSelectedDataRow = (tl_ChklList.GetDataRecordByNode(e.Node) as DataRowView).Row;
                if (Convert.ToInt32(oSelectedDataRow["CHECK_POINT_ID"]) == -1)
                {
                    if (e.Node.ParentNode != null)
                        EffectParentNode(e.Node);
                    EffectChildNode(e.Node);
                }
                else
                    EffectParentNode(e.Node);
            }
            catch (Exception ex)
            {
            }

        }


        /// <summary>
        /// Copies oNode.Checked onto every descendant, depth first. A failure partway leaves the
        /// nodes already visited changed.
        /// </summary>
        private void EffectChildNode(TreeListNode oNode)
        {

            try
            {
                foreach (TreeListNode items in oNode.Nodes)
                {
                    items.Checked = oNode.Checked;
                    if (items.HasChildren)
                    {
                        EffectChildNode(items);

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every close, including the Close in OK, which is why OK sets bClickOk first.
        /// </summary>
        private void frmChklFilter_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (!bClickOk)
                bCancel = true;
        }

        /// <summary>
        /// Cancel leaves odtSelectedCHK and oDsSel untouched; only OK writes them.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            bCancel = true;
            this.Close();
        }

        /// <summary>
        /// Handles a click in the tick column. It flips ICHK on the first selected node, so 0
        /// becomes 1 and anything else becomes 0, then commits the value to table 0 and spreads it
        /// according to the item's type.
        /// </summary>
        private void rp_Chkl_CheckStateChanged(object sender, EventArgs e)
        {
            int iITEM_TYPE = -1;
            int iCheckListItemID = -1;
            int iIsSelected = -1;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (tl_ChklList.Selection.Count > 0)
                {
                    // The value is flipped by hand and pushed through EndCurrentEdit so that the
                    // helpers below, which query table 0, already see the new state.
                    tl_ChklList.Selection[0]["ICHK"] = ((oTools.ConvertToInt(tl_ChklList.Selection[0]["ICHK"].ToString()) == 0) ? 1 : 0);
                    tl_ChklList.EndCurrentEdit();
                }
                iIsSelected = oTools.ConvertToInt(tl_ChklList.Selection[0]["ICHK"].ToString());
                tl_ChklList.PostEditor();
                if (tl_ChklList.Selection.Count > 0)
                {
                    iITEM_TYPE = oTools.ConvertToInt(tl_ChklList.Selection[0]["ITEM_TYPE"].ToString());
                }
                //END NODE
                if (iITEM_TYPE == (int)CHKL_ITEM_TYPE.ENDNODE)
                {
                    // An end node only affects its ancestors, starting from its parent's id.
                    UpdateParentLevels(iIsSelected, oTools.ConvertToInt(tl_ChklList.Selection[0]["PARENT_ITEM_ID"].ToString()));
                }
                //HEADING
                if (iITEM_TYPE == (int)CHKL_ITEM_TYPE.HEADING)
                {
                    // A heading only pushes its state down to its descendants.
                    UpdateChildLevels(iIsSelected, oTools.ConvertToInt(tl_ChklList.Selection[0]["CHECKLIST_ITEM_ID"].ToString()));
                }
                //SUBHEAD
                if (iITEM_TYPE == (int)CHKL_ITEM_TYPE.SUBHEAD)
                {
                    // A subhead pushes its state down first and then up through its ancestors.
                    UpdateChildLevels(iIsSelected, oTools.ConvertToInt(tl_ChklList.Selection[0]["CHECKLIST_ITEM_ID"].ToString()));
                    UpdateParentLevels(iIsSelected, oTools.ConvertToInt(tl_ChklList.Selection[0]["PARENT_ITEM_ID"].ToString()));
                }
                // Makes the propagated ticks the new baseline. OK selects on the ICHK values, so
                // the row states do not matter there.
                odsChklList.Tables[0].AcceptChanges();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tl_ChklList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer container, when one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tree fills panel3, and OK and Cancel sit in panel2 at the bottom
        /// right. tcIsSelected edits ICHK through rp_Chkl, which stores 1 for checked and 0 for
        /// unchecked, the values the ICHK filters rely on. Only tlChecklist and tcIsSelected are
        /// visible; the other three columns stay hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChklFilter));
            this.fileManager1 = new Nucleus_GateWay.Nucleus_FileManager.FileManager();
            this.tl_ChklList = new DevExpress.XtraTreeList.TreeList();
            this.tlChecklist = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.PARENT_GROUP_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcIsSelected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rp_Chkl = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.SL_NO = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.CHKL_POINT_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tl_ChklList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Chkl)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileManager1
            // 
            this.fileManager1.Credentials = null;
            this.fileManager1.Url = "http://localhost/WrenchNucleus/FileManager.asmx";
            this.fileManager1.UseDefaultCredentials = false;
            // 
            // tl_ChklList
            // 
            this.tl_ChklList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlChecklist,
            this.PARENT_GROUP_ID,
            this.tcIsSelected,
            this.SL_NO,
            this.CHKL_POINT_ID});
            this.tl_ChklList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tl_ChklList.KeyFieldName = "";
            this.tl_ChklList.Location = new System.Drawing.Point(0, 0);
            this.tl_ChklList.Name = "tl_ChklList";
            this.tl_ChklList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tl_ChklList.OptionsMenu.EnableColumnMenu = false;
            this.tl_ChklList.OptionsMenu.EnableFooterMenu = false;
            this.tl_ChklList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tl_ChklList.ParentFieldName = "";
            this.tl_ChklList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rp_Chkl});
            this.tl_ChklList.Size = new System.Drawing.Size(904, 478);
            this.tl_ChklList.TabIndex = 0;
            this.tl_ChklList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.tl_ChklList_NodeCellStyle);
            this.tl_ChklList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.tl_ChklList_AfterCheckNode);
            this.tl_ChklList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tl_ChklList_CellValueChanging);
            this.tl_ChklList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tl_ChklList_CellValueChanged);
            // 
            // tlChecklist
            // 
            this.tlChecklist.Caption = "Checklist";
            this.tlChecklist.FieldName = "ITEM_DESCRIPTION";
            this.tlChecklist.Name = "tlChecklist";
            this.tlChecklist.OptionsColumn.AllowEdit = false;
            this.tlChecklist.OptionsColumn.AllowMove = false;
            this.tlChecklist.OptionsColumn.AllowSort = false;
            this.tlChecklist.Visible = true;
            this.tlChecklist.VisibleIndex = 1;
            this.tlChecklist.Width = 788;
            // 
            // PARENT_GROUP_ID
            // 
            this.PARENT_GROUP_ID.Caption = "PARENT_GROUP_ID";
            this.PARENT_GROUP_ID.FieldName = "PARENT_GROUP_ID";
            this.PARENT_GROUP_ID.Name = "PARENT_GROUP_ID";
            // 
            // tcIsSelected
            // 
            this.tcIsSelected.Caption = "  ";
            this.tcIsSelected.ColumnEdit = this.rp_Chkl;
            this.tcIsSelected.FieldName = "ICHK";
            this.tcIsSelected.Name = "tcIsSelected";
            this.tcIsSelected.Visible = true;
            this.tcIsSelected.VisibleIndex = 0;
            this.tcIsSelected.Width = 94;
            // 
            // rp_Chkl
            // 
            this.rp_Chkl.AutoHeight = false;
            this.rp_Chkl.Caption = "";
            this.rp_Chkl.Name = "rp_Chkl";
            this.rp_Chkl.ValueChecked = 1;
            this.rp_Chkl.ValueUnchecked = 0;
            this.rp_Chkl.CheckedChanged += new System.EventHandler(this.rp_Chkl_CheckedChanged);
            this.rp_Chkl.CheckStateChanged += new System.EventHandler(this.rp_Chkl_CheckStateChanged);
            // 
            // SL_NO
            // 
            this.SL_NO.Caption = "SL_NO";
            this.SL_NO.FieldName = "SL_NO";
            this.SL_NO.Name = "SL_NO";
            // 
            // CHKL_POINT_ID
            // 
            this.CHKL_POINT_ID.Caption = "CHKL_POINT_ID";
            this.CHKL_POINT_ID.FieldName = "CHKL_POINT_ID";
            this.CHKL_POINT_ID.Name = "CHKL_POINT_ID";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(19, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(100, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 478);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 37);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(723, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(181, 37);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tl_ChklList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(904, 478);
            this.panel3.TabIndex = 4;
            // 
            // frmChklFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 515);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChklFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checklist Filter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChklFilter_FormClosing_1);
            this.Load += new System.EventHandler(this.frmChklFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tl_ChklList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rp_Chkl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
