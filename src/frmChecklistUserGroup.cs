/*
 * Lets the user choose which user groups are linked to one checklist item, through a DevExpress
 * grid that lists every group with a check box on each row. On load, fn_loadUserGroup fetches the
 * item's current links and all groups into oDsChecklistUserGroup, ticks the linked groups and
 * binds the USER_GROUPS table to the grid. The header check box and the row check boxes then write
 * CHK and a ROW_STATUS flag ('A', 'D' or 'O') into USER_GROUPS rows. A separate INHERIT copy of
 * the link rows decides which rows may change. OK sends the 'A' rows and then the 'D' rows to
 * CChecklist.ManageChecklistGroupLink in two calls, then closes the form.
 */
namespace Masters
{
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;
    using WBizLogics;

    /// <summary>
    /// The form depends on its Load event. fn_loadUserGroup must build the named tables before any
    /// grid or button handler runs, because those handlers index the tables by name.
    /// </summary>
    public class frmChecklistUserGroup : Form
    {
        private CChecklist oChklist = new CChecklist();
        /// <summary>
        /// Public. Once fn_loadUserGroup has run, it holds CHECKLIST_LINKED_USERGROUPS, USER_GROUPS
        /// and INHERIT_CHECKLIST_LINKED_USERGROUPS, and the grid is bound to the default view of
        /// USER_GROUPS.
        /// </summary>
        public DataSet oDsChecklistUserGroup = new DataSet();
        /// <summary>
        /// Set in the Load handler to the same DataSet reference as oDsChecklistUserGroup, and
        /// assigned back by btnCancel_Click.
        /// </summary>
        private DataSet oDsTemp = new DataSet();
        private GridColumn gcGroupID;
        private GridColumn gcUserGroupName;
        private GridControl grdChecklistUserGroup;
        /// <summary>
        /// Checklist ID passed to GetListDetails. It stays 0 when the chosen constructor does not
        /// supply one.
        /// </summary>
        private int iChkLstID = 0;
        /// <summary>
        /// Checklist item ID. It is used both to fetch the existing links and as the item that
        /// btnOK_Click links or unlinks groups for.
        /// </summary>
        private int iChkLstItemID = 0;
        private int iITEMtype = 0;
        private Button btnCancel;
        private Button btnOK;
        private CheckBox chk_UserGroup;
        private GridColumn gridColumn6;
        private GridView gridView17;
        private GridView gridView18;
        private GridView gridView19;
        private GridView gridView20;
        private GridView gridView21;
        private GridView gridView22;
        private GridView gridView23;
        private GridView gvUserGroupDetails;
        private RepositoryItemCheckEdit rpiChkBox;
        private IContainer components = null;
        /// <summary>
        /// Passed by reference into every CChecklist call and used for the application name and for
        /// error logging. It stays null when the parameterless constructor is used.
        /// </summary>
        private Tools oTools = null;

        public frmChecklistUserGroup()
        {
            this.InitializeComponent();
        }

        public frmChecklistUserGroup(ref Tools roTools)
        {
            this.InitializeComponent();
            this.oTools = roTools;
        }

        public frmChecklistUserGroup(ref Tools roTools, int iChkList_ID)
        {
            this.InitializeComponent();
            this.oTools = roTools;
            this.iChkLstID = iChkList_ID;
        }

        /// <summary>
        /// iChkPID becomes the item ID and iChkList_ID becomes the checklist ID, so the argument
        /// order differs from the field order.
        /// </summary>
        public frmChecklistUserGroup(ref Tools roTools, int iChkPID, int iChkList_ID, int iItemType)
        {
            this.InitializeComponent();
            this.oTools = roTools;
            this.iChkLstID = iChkList_ID;
            this.iChkLstItemID = iChkPID;
            this.iITEMtype = iItemType;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Assigns back the reference captured in the Load handler and closes without calling
            // ManageChecklistGroupLink, so no link change is sent.
            this.oDsChecklistUserGroup = this.oDsTemp;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens, and the form stays open, when no tables were loaded or when
                // USER_GROUPS has no rows.
                if (((this.oDsChecklistUserGroup != null) && (this.oDsChecklistUserGroup.Tables.Count > 0)) && (this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count > 0))
                {
                    string sErrorDescription = string.Empty;
                    this.oChklist = new CChecklist();
                    DataSet dsReceivers = new DataSet();
                    // An empty table is added so Merge has a target. Merge takes its columns from
                    // the copied rows.
                    dsReceivers.Tables.Add();
                    DataRow[] drFiltered = null;
                    // Rows flagged 'A' by the check-box handlers are sent with mode 0. Rows
                    // flagged 'O' are never sent.
                    drFiltered = this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Select("ROW_STATUS='A'");
                    if ((drFiltered != null) && (drFiltered.Length != 0))
                    {
                        dsReceivers.Tables[0].Merge(drFiltered.CopyToDataTable<DataRow>());
                        // A result of -1 means failure, with the text in sErrorDescription.
                        // Throwing skips the 'D' call and the Close, so the dialog stays open.
                        if (this.oChklist.ManageChecklistGroupLink(ref dsReceivers, this.iChkLstItemID, 0, ref this.oTools, ref sErrorDescription) == -1)
                        {
                            throw new Exception(sErrorDescription);
                        }
                    }
                    drFiltered = null;
                    drFiltered = this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Select("ROW_STATUS='D'");
                    // A fresh DataSet keeps the 'A' rows from the first call out of the 'D' call.
                    dsReceivers = new DataSet();
                    dsReceivers.Tables.Add();
                    if ((drFiltered != null) && (drFiltered.Length != 0))
                    {
                        dsReceivers.Tables[0].Merge(drFiltered.CopyToDataTable<DataRow>());
                        // Rows flagged 'D' are sent with mode 2 for the same item ID. If the 'A'
                        // call succeeded and this one fails, nothing here reverses the first call.
                        if (this.oChklist.ManageChecklistGroupLink(ref dsReceivers, this.iChkLstItemID, 2, ref this.oTools, ref sErrorDescription) == -1)
                        {
                            throw new Exception(sErrorDescription);
                        }
                    }
                    // Reached only when each call either returned a value other than -1 or had no
                    // rows to send.
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing USER_GROUPS table, is shown to the user and
                // logged. Errors from logging itself are swallowed.
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnOK_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Header check box that ticks or clears every grid row. Example: checking it with groups 3
        /// and 5, where only 5 is linked, gives 3 CHK=1/'A' and 5 CHK=1/'O'. Unchecking then gives
        /// both CHK=0/'D', except that a row whose INHERIT link has different item IDs is left
        /// unchanged.
        /// </summary>
        private void chk_UserGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Grid updates are suspended for the loop. EndDataUpdate in finally runs even when
                // a lookup throws.
                this.gvUserGroupDetails.BeginDataUpdate();
                GridView SendingGrid = this.grdChecklistUserGroup.DefaultView as GridView;
                // With no rows there is nothing to change, and AcceptChanges is skipped.
                if (SendingGrid.RowCount >= 1)
                {
                    // When the grid row count differs from the number of linked rows, the view is
                    // sorted by group description before its rows are walked.
                    if (SendingGrid.RowCount != this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].DefaultView.ToTable().Rows.Count)
                    {
                        this.gcUserGroupName.SortOrder = ColumnSortOrder.Ascending;
                    }
                    DataRow row = null;
                    if (this.chk_UserGroup.CheckState == CheckState.Checked)
                    {
                        // Groups that are already linked get 'O', so btnOK does not add them
                        // again. All other groups get 'A'.
                        for (int i = 0; i < SendingGrid.RowCount; i++)
                        {
                            row = SendingGrid.GetDataRow(i);
                            if ((this.oDsChecklistUserGroup != null) && (this.oDsChecklistUserGroup.Tables.Count > 0))
                            {
                                DataRow[] rSelectedRows = null;
                                if (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                                {
                                    // The filter is built by concatenation, so GROUP_CODE 7 yields
                                    // "GROUP_CODE=7".
                                    rSelectedRows = this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Select("GROUP_CODE=" + row["GROUP_CODE"]);
                                }
                                if ((rSelectedRows == null) || (rSelectedRows.Length == 0))
                                {
                                    row["CHK"] = 1;
                                    row["ROW_STATUS"] = "A";
                                }
                                else
                                {
                                    if (row != null)
                                    {
                                        row["CHK"] = 1;
                                        row["ROW_STATUS"] = "O";
                                    }
                                }
                            }
                        }
                    }
                    else if (this.chk_UserGroup.CheckState == CheckState.Unchecked)
                    {
                        for (int i = 0; i < SendingGrid.RowCount; i++)
                        {
                            row = SendingGrid.GetDataRow(i);
                            if ((this.oDsChecklistUserGroup != null) && (this.oDsChecklistUserGroup.Tables.Count > 0))
                            {
                                DataRow[] rSelectedRows = null;
                                if (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                                {
                                    // Unticking reads the INHERIT copy, not the linked table, and
                                    // does so only when the linked table has rows.
                                    rSelectedRows = this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Select("GROUP_CODE=" + row["GROUP_CODE"]);
                                }
                                if ((rSelectedRows != null) && (rSelectedRows.Length != 0))
                                {
                                    // Equal IDs mean the link belongs to this item, so it is
                                    // cleared and flagged 'D'. Unequal IDs, such as 12 and 15,
                                    // leave the row ticked and its status unchanged.
                                    if (Convert.ToInt32(rSelectedRows[0]["INHERITED_FROM_ITEM_ID"].ToString()) == Convert.ToInt32(rSelectedRows[0]["CHECKLIST_ITEM_ID"].ToString()))
                                    {
                                        if (row != null)
                                        {
                                            row["CHK"] = 0;
                                        }
                                        row["ROW_STATUS"] = "D";
                                    }
                                }
                                else
                                {
                                    // Groups with no link row are also flagged 'D', so btnOK
                                    // includes them in the mode-2 call.
                                    if (row != null)
                                    {
                                        row["CHK"] = 0;
                                    }
                                    row["ROW_STATUS"] = "D";
                                }
                            }
                        }
                    }
                    // AcceptChanges marks every row unchanged. Pending work is then tracked only
                    // by ROW_STATUS, which btnOK reads with Select.
                    this.oDsChecklistUserGroup.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exc.ToString(), exc.Message, "chk_UserGroup_CheckedChanged", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                this.gvUserGroupDetails.EndDataUpdate();
            }
        }

        /// <summary>
        /// Builds the tables of oDsChecklistUserGroup and binds the grid. It is called from the
        /// Load handler. A second call would try to add table names that already exist, which
        /// throws DuplicateNameException.
        /// </summary>
        public void fn_loadUserGroup()
        {
            string[] sParameterTypes = new string[3];
            string sErrorDescription = string.Empty;
            string sParameters = string.Empty;
            DataSet dsUserGroups = new DataSet();
            DataSet dsUserGroup = new DataSet();
            // Any failure, such as a missing table, is swallowed by the empty catch, which leaves
            // the grid without a data source.
            try
            {
                CChecklist oChecklist = new CChecklist();
                // Fetches the item's current group links. A result of -1 throws with
                // sErrorDescription.
                if ((int)oChecklist.GetListDetails(this.iChkLstID, this.iChkLstItemID, -1, ref dsUserGroups, ref this.oTools, ref sErrorDescription) == -1)
                {
                    throw new Exception(sErrorDescription);
                }
                // Fetches every user group, with the same -1 failure rule.
                if (oChecklist.GetUserGroups(ref dsUserGroup, ref this.oTools, ref sErrorDescription) == -1)
                {
                    throw new Exception(sErrorDescription);
                }
                if ((dsUserGroups != null) && (dsUserGroups.Tables.Count > 0))
                {
                    this.oDsChecklistUserGroup.Tables.Add("CHECKLIST_LINKED_USERGROUPS");
                    // Merging into the new empty table copies both the schema and the rows of the
                    // first returned table.
                    this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Merge(dsUserGroups.Tables[0]);
                    if (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                    {
                        if (!this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Columns.Contains("CHK"))
                        {
                            // The column is added after the rows exist, so each existing link row
                            // takes the default CHK 1 and ROW_STATUS 'O'.
                            DataColumn dcHirarchy = new DataColumn("CHK", typeof(int));
                            dcHirarchy.DefaultValue = 1;
                            this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Columns.Add(dcHirarchy);
                        }
                        if (!this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Columns.Contains("ROW_STATUS"))
                        {
                            DataColumn dcStatus = new DataColumn("ROW_STATUS", typeof(string));
                            dcStatus.DefaultValue = "O";
                            this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Columns.Add(dcStatus);
                        }
                    }
                }
                if ((dsUserGroup != null) && (dsUserGroup.Tables.Count > 0))
                {
                    this.oDsChecklistUserGroup.Tables.Add("USER_GROUPS");
                    this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Merge(dsUserGroup.Tables[0]);
                    if (this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count > 0)
                    {
                        if (!this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Contains("CHK"))
                        {
                            // USER_GROUPS rows start unticked (0) with status 'O'.
                            DataColumn dcHirarchy = new DataColumn("CHK", typeof(int));
                            dcHirarchy.DefaultValue = 0;
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Add(dcHirarchy);
                        }
                        if (!this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Contains("ROW_STATUS"))
                        {
                            DataColumn dcStatus = new DataColumn("ROW_STATUS", typeof(string));
                            dcStatus.DefaultValue = "O";
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Add(dcStatus);
                        }
                    }
                }
                if ((dsUserGroups != null) && (dsUserGroups.Tables.Count > 0))
                {
                    // A second, separate copy of the link rows, taken from the source table, so it
                    // does not receive the CHK and ROW_STATUS columns added above. The handlers
                    // read INHERITED_FROM_ITEM_ID and CHECKLIST_ITEM_ID from it.
                    this.oDsChecklistUserGroup.Tables.Add("INHERIT_CHECKLIST_LINKED_USERGROUPS");
                    this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Merge(dsUserGroups.Tables[0]);
                }
                if (this.oDsChecklistUserGroup.Tables.Contains("CHECKLIST_LINKED_USERGROUPS") && (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0))
                {
                    // Each group copies CHK from its first matching link row, which is 1 from the
                    // default, or gets 0. Example: links for groups 2 and 9 tick only those two
                    // rows.
                    for (int i = 0; i < this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count; i++)
                    {
                        DataRow[] rSelectedRows = this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Select("GROUP_CODE =" + this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows[i]["GROUP_CODE"]);
                        if (rSelectedRows.Length != 0)
                        {
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows[i]["CHK"] = rSelectedRows[0]["CHK"];
                        }
                        else
                        {
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows[i]["CHK"] = 0;
                        }
                    }
                    // AcceptChanges makes these initial values the baseline.
                    this.oDsChecklistUserGroup.Tables["USER_GROUPS"].AcceptChanges();
                }
                else
                {
                    // With no links, CHK is set to 0 for every group. The column is added, without
                    // a default, only when the earlier step did not add it.
                    if (this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count > 0)
                    {
                        if (!this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Contains("CHK"))
                        {
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Columns.Add("CHK", typeof(int));
                        }
                        for (int i = 0; i < this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count; i++)
                        {
                            this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows[i]["CHK"] = 0;
                        }
                        this.oDsChecklistUserGroup.AcceptChanges();
                    }
                }
                if (this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count > 0)
                {
                    DataRow[] rSelectedRows = null;
                    rSelectedRows = this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Select("CHK=1");
                    if ((rSelectedRows != null) && (rSelectedRows.Length != 0))
                    {
                        // The header box is ticked only when every group is ticked. For example, 4
                        // of 4 ticks it, while 3 of 4 leaves it clear.
                        if (this.oDsChecklistUserGroup.Tables["USER_GROUPS"].Rows.Count == rSelectedRows.Length)
                        {
                            // The handler is detached while Checked is set, so
                            // chk_UserGroup_CheckedChanged does not rewrite every row's ROW_STATUS
                            // during loading.
                            this.chk_UserGroup.CheckedChanged -= new EventHandler(this.chk_UserGroup_CheckedChanged);
                            this.chk_UserGroup.Checked = true;
                            this.chk_UserGroup.CheckedChanged += new EventHandler(this.chk_UserGroup_CheckedChanged);
                        }
                    }
                }
                this.oDsChecklistUserGroup.AcceptChanges();
                // Binding happens last, after all CHK and ROW_STATUS values are set.
                this.grdChecklistUserGroup.DataSource = this.oDsChecklistUserGroup.Tables["USER_GROUPS"].DefaultView;
            }
            catch
            {
            }
        }

        private void frmChecklistUserGroup_Load(object sender, EventArgs e)
        {
            this.fn_loadUserGroup();
            // Runs after loading, so oDsTemp refers to the loaded DataSet object.
            this.oDsTemp = this.oDsChecklistUserGroup;
        }

        /// <summary>
        /// Blocks the check-box editor for groups whose link came from another item. Example:
        /// INHERITED_FROM_ITEM_ID 12 with CHECKLIST_ITEM_ID 15 cancels the editor. Equal IDs allow
        /// editing, and a group with no INHERIT row leaves e.Cancel as the grid set it. Exceptions
        /// are swallowed.
        /// </summary>
        private void gvUserGroupDetails_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                GridView SendingGrid = (GridView) sender;
                if (SendingGrid != null)
                {
                    DataRow drFocusedRow = SendingGrid.GetFocusedDataRow();
                    DataRow[] rSelectedRows = null;
                    if (this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                    {
                        rSelectedRows = this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Select("GROUP_CODE=" + drFocusedRow["GROUP_CODE"]);
                    }
                    if ((rSelectedRows != null) && (rSelectedRows.Length != 0))
                    {
                        if (Convert.ToInt32(rSelectedRows[0]["INHERITED_FROM_ITEM_ID"].ToString()) == Convert.ToInt32(rSelectedRows[0]["CHECKLIST_ITEM_ID"].ToString()))
                        {
                            e.Cancel = false;
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets CHK and ROW_STATUS on the focused row when its check box is toggled, using the
        /// INHERIT copy to tell this item's own links from inherited ones.
        /// </summary>
        private void rpiChkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow row;
                DataRow[] rSelectedRows = null;
                CheckEdit EditGlobalDisc = (CheckEdit) sender;
                // The focused row is the row whose editor raised the event.
                row = this.gvUserGroupDetails.GetDataRow(this.gvUserGroupDetails.FocusedRowHandle);
                if (row != null)
                {
                    if ((this.oDsChecklistUserGroup != null) && (this.oDsChecklistUserGroup.Tables.Count > 0))
                    {
                        rSelectedRows = null;
                        if (this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                        {
                            rSelectedRows = this.oDsChecklistUserGroup.Tables["INHERIT_CHECKLIST_LINKED_USERGROUPS"].Select("GROUP_CODE=" + row["GROUP_CODE"]);
                        }
                        if ((rSelectedRows != null) && (rSelectedRows.Length != 0))
                        {
                            // Own link: ticking gives 'O' or 'A' as described below, and unticking
                            // gives CHK=0 and 'D'.
                            if (Convert.ToInt32(rSelectedRows[0]["INHERITED_FROM_ITEM_ID"].ToString()) == Convert.ToInt32(rSelectedRows[0]["CHECKLIST_ITEM_ID"].ToString()))
                            {
                                // EditValue is unboxed as int, which matches the ValueChecked 1
                                // and ValueUnchecked 0 set on rpiChkBox.
                                if ((EditGlobalDisc.Checked == true) && (((int) EditGlobalDisc.EditValue) == 1))
                                {
                                    rSelectedRows = this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Select("CHK=1 AND GROUP_CODE=" + row["GROUP_CODE"]);
                                    // When re-checking an own link, the row gets 'O' if a link row
                                    // with CHK=1 exists for this group. Otherwise it gets 'A'.
                                    if (rSelectedRows.Length != 0)
                                    {
                                        row["CHK"] = 1;
                                        row["ROW_STATUS"] = "O";
                                    }
                                    else
                                    {
                                        row["CHK"] = 1;
                                        row["ROW_STATUS"] = "A";
                                    }
                                }
                                else
                                {
                                    row["CHK"] = 0;
                                    row["ROW_STATUS"] = "D";
                                }
                            }
                            else
                            {
                                // Inherited link: CHK is forced back to 1 and ROW_STATUS is left
                                // alone, in line with the editor block in
                                // gvUserGroupDetails_ShowingEditor.
                                row["CHK"] = 1;
                            }
                        }
                        else
                        {
                            // No INHERIT row for this group: ticking yields CHK=1 and 'A', since
                            // both branches below set the same values.
                            if ((EditGlobalDisc.Checked == true) && (((int) EditGlobalDisc.EditValue) == 1))
                            {
                                rSelectedRows = null;
                                if (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                                {
                                    rSelectedRows = this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Select("CHK=1");
                                }
                                if ((rSelectedRows == null) || (rSelectedRows.Length == 0))
                                {
                                    row["CHK"] = 1;
                                    row["ROW_STATUS"] = "A";
                                }
                                else
                                {
                                    row["CHK"] = 1;
                                    row["ROW_STATUS"] = "A";
                                }
                            }
                            else
                            {
                                // Unticking yields 'D' when the linked table has a CHK=1 row for
                                // the group, otherwise 'O'. A group that was never linked and is
                                // ticked then unticked therefore ends as 'O' and is not sent by
                                // btnOK.
                                rSelectedRows = null;
                                if (this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Rows.Count > 0)
                                {
                                    rSelectedRows = this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].Select("CHK=1 AND GROUP_CODE=" + row["GROUP_CODE"]);
                                }
                                if ((rSelectedRows != null) && (rSelectedRows.Length != 0))
                                {
                                    row["CHK"] = 0;
                                    row["ROW_STATUS"] = "D";
                                }
                                else
                                {
                                    row["CHK"] = 0;
                                    row["ROW_STATUS"] = "O";
                                }
                            }
                        }
                    }
                }
                // Only the linked table is accepted here. The USER_GROUPS row keeps its pending
                // edits, which btnOK finds by ROW_STATUS.
                this.oDsChecklistUserGroup.Tables["CHECKLIST_LINKED_USERGROUPS"].AcceptChanges();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    this.oTools.ErrorLog(exc.ToString(), exc.Message, "rpiChkBox_CheckedChanged", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        private void rpiChkBox_Validating(object sender, CancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog. The grid's main view shows CHK through rpiChkBox (1 ticked, 0 clear)
        /// and shows GROUP_DESC read-only, and GROUP_CODE is defined without being made visible.
        /// The header box, row check box, editor check, buttons and Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChecklistUserGroup));
            this.grdChecklistUserGroup = new GridControl();
            this.gvUserGroupDetails = new GridView();
            this.gridColumn6 = new GridColumn();
            this.rpiChkBox = new RepositoryItemCheckEdit();
            this.gcUserGroupName = new GridColumn();
            this.gcGroupID = new GridColumn();
            this.gridView17 = new GridView();
            this.gridView18 = new GridView();
            this.gridView19 = new GridView();
            this.gridView20 = new GridView();
            this.gridView21 = new GridView();
            this.gridView22 = new GridView();
            this.gridView23 = new GridView();
            this.chk_UserGroup = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            ((ISupportInitialize) this.grdChecklistUserGroup).BeginInit();
            ((ISupportInitialize) this.gvUserGroupDetails).BeginInit();
            ((ISupportInitialize) this.rpiChkBox).BeginInit();
            ((ISupportInitialize) this.gridView17).BeginInit();
            ((ISupportInitialize) this.gridView18).BeginInit();
            ((ISupportInitialize) this.gridView19).BeginInit();
            ((ISupportInitialize) this.gridView20).BeginInit();
            ((ISupportInitialize) this.gridView21).BeginInit();
            ((ISupportInitialize) this.gridView22).BeginInit();
            ((ISupportInitialize) this.gridView23).BeginInit();
            base.SuspendLayout();
            this.grdChecklistUserGroup.AllowDrop = true;
            this.grdChecklistUserGroup.Location = new Point(1, 0);
            this.grdChecklistUserGroup.MainView = this.gvUserGroupDetails;
            this.grdChecklistUserGroup.Name = "grdChecklistUserGroup";
            this.grdChecklistUserGroup.RepositoryItems.AddRange(new RepositoryItem[] { this.rpiChkBox });
            this.grdChecklistUserGroup.Size = new Size(0x182, 0x159);
            this.grdChecklistUserGroup.TabIndex = 0x2d;
            this.grdChecklistUserGroup.ViewCollection.AddRange(new BaseView[] { this.gvUserGroupDetails, this.gridView17, this.gridView18, this.gridView19, this.gridView20, this.gridView21, this.gridView22, this.gridView23 });
            this.gvUserGroupDetails.Appearance.GroupPanel.BackColor = SystemColors.Control;
            this.gvUserGroupDetails.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvUserGroupDetails.Appearance.GroupRow.BackColor = SystemColors.Window;
            this.gvUserGroupDetails.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvUserGroupDetails.Appearance.HeaderPanel.BackColor = SystemColors.Control;
            this.gvUserGroupDetails.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvUserGroupDetails.Columns.AddRange(new GridColumn[] { this.gridColumn6, this.gcUserGroupName, this.gcGroupID });
            this.gvUserGroupDetails.GridControl = this.grdChecklistUserGroup;
            this.gvUserGroupDetails.GroupFormat = "  [#image]{1} {2}";
            this.gvUserGroupDetails.GroupSummary.AddRange(new GridSummaryItem[] { new GridGroupSummaryItem(SummaryItemType.None, "", null, "") });
            this.gvUserGroupDetails.Name = "gvUserGroupDetails";
            this.gvUserGroupDetails.OptionsBehavior.AutoPopulateColumns = false;
            this.gvUserGroupDetails.OptionsCustomization.AllowColumnMoving = false;
            this.gvUserGroupDetails.OptionsCustomization.AllowColumnResizing = false;
            this.gvUserGroupDetails.OptionsMenu.EnableColumnMenu = false;
            this.gvUserGroupDetails.OptionsMenu.EnableFooterMenu = false;
            this.gvUserGroupDetails.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvUserGroupDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvUserGroupDetails.OptionsSelection.MultiSelect = true;
            this.gvUserGroupDetails.OptionsView.RowAutoHeight = true;
            this.gvUserGroupDetails.OptionsView.ShowGroupPanel = false;
            this.gvUserGroupDetails.ShowingEditor += new CancelEventHandler(this.gvUserGroupDetails_ShowingEditor);
            this.gridColumn6.ColumnEdit = this.rpiChkBox;
            this.gridColumn6.FieldName = "CHK";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 0x27;
            this.rpiChkBox.AutoHeight = false;
            this.rpiChkBox.Name = "rpiChkBox";
            this.rpiChkBox.ValueChecked = 1;
            this.rpiChkBox.ValueUnchecked = 0;
            this.rpiChkBox.CheckedChanged += new EventHandler(this.rpiChkBox_CheckedChanged);
            this.rpiChkBox.Validating += new CancelEventHandler(this.rpiChkBox_Validating);
            this.gcUserGroupName.Caption = "Group Description";
            this.gcUserGroupName.FieldName = "GROUP_DESC";
            this.gcUserGroupName.Name = "gcUserGroupName";
            this.gcUserGroupName.OptionsColumn.AllowEdit = false;
            this.gcUserGroupName.Visible = true;
            this.gcUserGroupName.VisibleIndex = 1;
            this.gcUserGroupName.Width = 0x146;
            this.gcGroupID.Caption = "GroupID";
            this.gcGroupID.FieldName = "GROUP_CODE";
            this.gcGroupID.Name = "gcGroupID";
            this.gridView17.GridControl = this.grdChecklistUserGroup;
            this.gridView17.Name = "gridView17";
            this.gridView18.GridControl = this.grdChecklistUserGroup;
            this.gridView18.Name = "gridView18";
            this.gridView19.GridControl = this.grdChecklistUserGroup;
            this.gridView19.Name = "gridView19";
            this.gridView20.GridControl = this.grdChecklistUserGroup;
            this.gridView20.Name = "gridView20";
            this.gridView21.GridControl = this.grdChecklistUserGroup;
            this.gridView21.Name = "gridView21";
            this.gridView22.GridControl = this.grdChecklistUserGroup;
            this.gridView22.Name = "gridView22";
            this.gridView23.GridControl = this.grdChecklistUserGroup;
            this.gridView23.Name = "gridView23";
            this.chk_UserGroup.AutoSize = true;
            this.chk_UserGroup.Location = new Point(0x18, 3);
            this.chk_UserGroup.Name = "chk_UserGroup";
            this.chk_UserGroup.Size = new Size(0x1d, 0x11);
            this.chk_UserGroup.TabIndex = 0x2e;
            this.chk_UserGroup.Text = " ";
            this.chk_UserGroup.UseVisualStyleBackColor = true;
            this.chk_UserGroup.CheckedChanged += new EventHandler(this.chk_UserGroup_CheckedChanged);
            this.btnCancel.Location = new Point(0x129, 0x15f);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 0x2f;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new Point(0xd8, 0x15f);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0x2f;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x188, 0x17b);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.chk_UserGroup);
            base.Controls.Add(this.grdChecklistUserGroup);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmChecklistUserGroup";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Group List";
            base.Load += new EventHandler(this.frmChecklistUserGroup_Load);
            ((ISupportInitialize) this.grdChecklistUserGroup).EndInit();
            ((ISupportInitialize) this.gvUserGroupDetails).EndInit();
            ((ISupportInitialize) this.rpiChkBox).EndInit();
            ((ISupportInitialize) this.gridView17).EndInit();
            ((ISupportInitialize) this.gridView18).EndInit();
            ((ISupportInitialize) this.gridView19).EndInit();
            ((ISupportInitialize) this.gridView20).EndInit();
            ((ISupportInitialize) this.gridView21).EndInit();
            ((ISupportInitialize) this.gridView22).EndInit();
            ((ISupportInitialize) this.gridView23).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
