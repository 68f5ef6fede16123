/*
 * Lists the series rows that belong to one sub-item value and lets the user add, edit or delete
 * them. On load the form shows the value's name and fills oDsSubItem through FillTreelist. It
 * binds the tree list to that table's default view, then applies UI customisation and CWEIManager
 * initialisation. Add and Edit each check security, hand a one-row copy of oDsSubItem to
 * frmSubItemSeriesEntry as a modal dialog, and merge the returned row back by primary key, so the
 * bound tree shows the change without a reload. Delete removes a row only when it holds the
 * highest internal series id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Shared;
using WBizLogics;

namespace Masters
{
    /// <summary>
    /// Summary description for frmSubItemSeries.
    /// </summary>
    public class frmSubItemSeries : System.Windows.Forms.Form
    {
        #region Variable Declaration
        /// <summary>
        /// Supplies data access, the login name, the application name and error logging. Only the
        /// two-argument constructor sets it, and every handler dereferences it, so the form must be
        /// built that way before it is shown.
        /// </summary>
        private Tools oTools;
        /// <summary>
        /// The sub-item value whose series are shown. It filters the query and seeds new rows. When
        /// it is 0, Add is turned off once a row exists and turned back on after a delete.
        /// </summary>
        private int iSubItemVal=0;

        /// <summary>
        /// Holds the result of FillTreelist. Table 0 is keyed on SUB_ITEM_ID so Rows.Find and Merge
        /// can match rows. The tree binds to its default view, so changes made here appear in the
        /// grid.
        /// </summary>
        DataSet oDsSubItem;

        /// <summary>
        /// Result code and error text of the last GetData call; FillTreelist resets both before
        /// each query.
        /// </summary>
        int iRet;
        string sErr;
        
        #endregion

        /// <summary>
        /// Flat list (no root lines) whose four columns map to SUB_ITEM_ID, INTERNAL_SERIES_ID,
        /// EXTERNAL_SERIES_ID and SUB_ITEM_VAL; none of them is editable in place.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlSubItemSeries;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIntSunItemNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSub_Item_ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcExtSubItemNo;


        #region Compilier generated code
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtSubItem;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSubItemVal;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; oTools stays null here.
        /// </summary>
        public frmSubItemSeries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the shared tools and the sub-item value before building controls. Data is not
        /// loaded until the Load event.
        /// </summary>
        public frmSubItemSeries(ref Shared.Tools roTools,int iSub_Item_Val)
        {
            oTools = roTools;
            iSubItemVal = iSub_Item_Val;
            
            InitializeComponent();      
        }
        #endregion
        #region Events
        /// <summary>
        /// Asks CSecurity whether the logged-in user has full access to the sub-item object. On
        /// refusal it shows the text returned in sMessage; otherwise it runs ADD.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            bool bRetVal = false;
            string sMessage = string.Empty;
            WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref this.oTools);
            bRetVal = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SUBITEM, 63, this.oTools.LoginName, WSecurity.CSecurity.SecurityAccess.SECURITY_ACCESS_FULLACCESS, ref sMessage);
            
            if (!bRetVal)
            {
                MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);				
            }
            else
                ADD(); 
        }

        /// <summary>
        /// Clone copies the table schema, including the primary key, but no rows. The placeholder
        /// row starts with id 0, an empty external id, internal id 0 and the current sub-item
        /// value. AcceptChanges marks it unchanged before the entry form receives the dataset by
        /// ref.
        /// </summary>
        private void ADD()
        {

            DataSet oDsForAdd = new DataSet();
            DataRow dr = null;
            try
            {
                oDsForAdd = oDsSubItem.Clone();
                dr = oDsForAdd.Tables[0].NewRow();
                dr["SUB_ITEM_ID"] = 0;
                dr["EXTERNAL_SERIES_ID"] = "";
                dr["INTERNAL_SERIES_ID"] = 0;
                dr["SUB_ITEM_VAL"] = iSubItemVal;
                oDsForAdd.Tables[0].Rows.Add(dr);
                oDsForAdd.AcceptChanges();

                frmSubItemSeriesEntry SIE = new frmSubItemSeriesEntry(ref this.oTools, ref oDsForAdd);
                SIE.StartPosition = FormStartPosition.CenterScreen;
                SIE.ShowDialog();

                // The dialog may clear or replace the dataset, so table and row presence are
                // checked before the id is read.
                if (oDsForAdd != null && oDsForAdd.Tables.Count > 0 && oDsForAdd.Tables[0].Rows.Count > 0)
                {
                    // An id above 0 is taken as the sign the entry form saved the row. For
                    // example, a returned id of 57 is merged into the cache and the row appears in
                    // the tree, while an id still 0 leaves the cache untouched.
                    if (Convert.ToInt32(oDsForAdd.Tables[0].Rows[0]["SUB_ITEM_ID"].ToString()) > 0)
                    {
                        oDsSubItem.Merge(oDsForAdd);
                        oDsSubItem.AcceptChanges();
                    }
                }

                SIE.Dispose();
                // The merged row is appended after the existing rows, so the last node is focused
                // and scrolled into view.
                if (xtlSubItemSeries.Nodes.Count > 0)
                {
                    xtlSubItemSeries.FocusedNode = xtlSubItemSeries.Nodes.LastNode;
                    xtlSubItemSeries.MakeNodeVisible(xtlSubItemSeries.Nodes.LastNode);
                    xtlSubItemSeries.Nodes.LastNode.Selected = true;

                    // For value 0, Add is disabled as soon as the tree holds any row.
                    if (iSubItemVal == 0)
                    {
                        btnAdd.Enabled = false;
                    }
                }

            }
            catch (Exception err)
            {
                // The error is shown and then logged; the log call has its own empty catch, so a
                // logging failure does not escape the handler.
                MessageBox.Show(err.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    this.oTools.ErrorLog(err.ToString(), err.Message, "ADD", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                oDsForAdd = null;
                dr = null;
            }

        }

        /// <summary>
        /// Returns GetData's code (1 on success) or -1 after an exception. It replaces oDsSubItem
        /// with a fresh dataset and clears the tree's nodes before querying.
        /// </summary>
        public int FillTreelist()
        {
            string[] sSelColList = new string[1];
            iRet = -1;
            sErr = "";

            this.oDsSubItem = new DataSet();
            this.xtlSubItemSeries.ClearNodes();
            try
            {
                // The single array element carries the statement text for GetData. The internal
                // series id is cast to INT and used for ordering, so rows run 1, 2, 3 rather than
                // in text order. For example, with iSubItemVal 2 only rows with SUB_ITEM_VAL=2 are
                // read.
                sSelColList[0] = "*,Select SUB_ITEM_ID,SUB_ITEM_VAL,cast (internal_series_id as INT )  INTERNAL_SERIES_ID,EXTERNAL_SERIES_ID from SUB_ITEM_SERIES_MASTER WHERE SUB_ITEM_VAL=" + iSubItemVal.ToString() + " ORDER BY INTERNAL_SERIES_ID";
                iRet = this.oTools.GetData(this.oTools.Native, sSelColList, ref oDsSubItem, ref sErr);
                // On any code other than 1, the error text is shown and that code is returned.
                if (iRet != 1)
                {
                    MessageBox.Show(sErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);						
                    return iRet;
                }
                // When no table comes back, a message is shown and iRet, which is 1 at this point,
                // is returned.
                if (oDsSubItem == null || oDsSubItem.Tables.Count.Equals(0))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_4083"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return iRet;
                }

                // The key lets Edit and Delete locate rows with Rows.Find. It also makes Merge in
                // ADD and Edit update a matching row instead of appending a duplicate.
                this.oDsSubItem.Tables[0].PrimaryKey = new DataColumn[] { this.oDsSubItem.Tables[0].Columns["SUB_ITEM_ID"] };
                this.oDsSubItem.AcceptChanges();
                this.xtlSubItemSeries.KeyFieldName = "SUB_ITEM_Id";
                this.xtlSubItemSeries.DataSource = this.oDsSubItem.Tables[0].DefaultView;
                // The first row is selected after a load so Edit and Delete have a selection
                // without a click.
                if (this.xtlSubItemSeries.Nodes.Count > 0)
                {
                    this.xtlSubItemSeries.FocusedNode = this.xtlSubItemSeries.Nodes.FirstNode;
                    this.xtlSubItemSeries.MakeNodeVisible(this.xtlSubItemSeries.Nodes.FirstNode);
                    this.xtlSubItemSeries.Nodes.FirstNode.Selected = true;
                }

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);						
                // Any exception forces the return code to -1.
                iRet = -1;
                try
                {
                    this.oTools.ErrorLog(err.ToString(), err.Message, "FillTreelist", this.Name, "Masters");
                }
                catch { }
            }

            return iRet;
        }


        #endregion

        /// <summary>
        /// Same check as Add, but asks for modify access.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            bool bRetVal = false;
            string sMessage = string.Empty;
            WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref this.oTools);
            bRetVal = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SUBITEM, 63, this.oTools.LoginName, WSecurity.CSecurity.SecurityAccess.SECURITY_ACCESS_MODIFY, ref sMessage);
            
            if (!bRetVal)
            {
                MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);				
            }
            else
                Edit();
        }

        /// <summary>
        /// Requires at least one node and a selected node, showing a message and returning
        /// otherwise. It then copies the selected row into a one-row clone and shows the entry
        /// dialog on it.
        /// </summary>
        private void Edit()
        {
            int iSubItemId = 0;
            DataSet oDsForEdit = new DataSet();
            DataRow dr = null;
            try
            {
                if (xtlSubItemSeries.Nodes.Count==0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2176"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (xtlSubItemSeries.Selection.Count==0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2177"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (xtlSubItemSeries.Nodes.Count == 0)
                    return;

                if (xtlSubItemSeries.Selection.Count == 0)
                    return;

                if (xtlSubItemSeries.Selection[0] != null)
                    this.xtlSubItemSeries.MakeNodeVisible(this.xtlSubItemSeries.Selection[0]); 

                // The key is read from the selected node's SUB_ITEM_ID cell and used to find the
                // cached row.
                iSubItemId = Convert.ToInt32(xtlSubItemSeries.Selection[0]["SUB_ITEM_ID"].ToString());

                oDsForEdit = null;
                oDsForEdit = oDsSubItem.Clone();

                dr = oDsSubItem.Tables[0].Rows.Find(iSubItemId);
                // ImportRow copies the row, so the dialog edits a copy and the cache changes only
                // at the merge below.
                oDsForEdit.Tables[0].ImportRow(dr);
                oDsForEdit.AcceptChanges();

                frmSubItemSeriesEntry SIE = new frmSubItemSeriesEntry(ref this.oTools, ref oDsForEdit);
                SIE.StartPosition = FormStartPosition.CenterScreen;
                SIE.ShowDialog();

                // Whatever the dataset holds after the dialog is merged back by primary key,
                // overwriting the cached row's values; the bound tree then shows them.
                oDsSubItem.Merge(oDsForEdit);
                oDsSubItem.AcceptChanges();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    this.oTools.ErrorLog(err.ToString(), err.Message, "Edit", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                oDsForEdit = null;
                dr = null;
            }

        }

        /// <summary>
        /// Shows the name of the ItemIndicator member equal to the sub-item value; Enum.GetName
        /// gives null when none matches, leaving the box empty. The raw value is kept in Tag.
        /// </summary>
        private void frmSubItemSeries_Load(object sender, System.EventArgs e)
        {
            try
            {
                txtSubItem.Text = Enum.GetName(typeof(WBizLogics.CEnum.ItemIndicator), this.iSubItemVal);
                txtSubItem.Tag = this.iSubItemVal;
                this.FillTreelist();
                Shared.WidowsXP.XPVisualize(this);

                // Applies the value-0 rule right after the first fill.
                if (iSubItemVal == 0)
                {
                    if (xtlSubItemSeries.Nodes.Count > 0)
                    {
                        btnAdd.Enabled = false;
                    }
                }

                this.Localise();

                // Cal new initilise
                int iRetVal = -1;
                CWEIManager oCWSM=null;
                object oFrm=null;
                string sErrDescription = string.Empty;
                oCWSM = new CWEIManager(ref this.oTools);
                oFrm = this;

                // Passes the module file name, the form name and this form as an object ref to
                // CWEIManager.
                iRetVal = oCWSM.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,ref oFrm,ref sErrDescription);
            }
            catch (Exception err)
            {
                // The message box is skipped for an empty message, but the error is still logged.
                if (err.Message != "")
                    MessageBox.Show(err.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    this.oTools.ErrorLog(err.ToString(), err.Message, "frmSubItemSeries_Load", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Order of steps: selection checks, delete-permission check, confirmation, the
        /// highest-series rule, the business-layer delete, then removal of the cached row.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            WMstLogics.CSubItemMaster oCSubItem = new WMstLogics.CSubItemMaster();
            try
            {
                int iSubItemId = 0;
                string sErrDescription = string.Empty;
                DataRow oDr;
                if (xtlSubItemSeries.Nodes.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2176"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (xtlSubItemSeries.Selection.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2177"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (xtlSubItemSeries.Selection[0] != null)
                    this.xtlSubItemSeries.MakeNodeVisible(this.xtlSubItemSeries.Selection[0]);

                bool bRetVal = false;
                string sMessage = string.Empty;
                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref this.oTools);
                bRetVal = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.OBJ_SUBITEM, (int)CProjectSecurity.DEL_ITEM, this.oTools.LoginName, (WSecurity.CSecurity.SecurityAccess)(Shared.NucleusEnumerators.SecurityOptions.SECURITY_ACCESS_DELETE), ref sMessage);
                
                if (!bRetVal)
                {
                    MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);						
                    return;
                }

                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_224"), this.oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string sFilter, sMax;
                    sFilter = "SUB_ITEM_VAL=" + this.iSubItemVal.ToString();
                    // Computes the highest internal id among rows with this sub-item value. For
                    // example, with series 1, 2, 3 loaded, selecting 2 gives 3 != 2 and the
                    // handler stops, while selecting 3 proceeds, so series are removed from the
                    // top down only.
                    sMax = this.oDsSubItem.Tables[0].Compute("max(INTERNAL_SERIES_ID)", sFilter).ToString();

                    if (Convert.ToInt32(sMax) != Convert.ToInt32(xtlSubItemSeries.Selection[0]["INTERNAL_SERIES_ID"].ToString()))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_2899"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    iSubItemId = Convert.ToInt32(xtlSubItemSeries.Selection[0]["SUB_ITEM_ID"].ToString());

                    // The cached row is removed only when the business layer reports success. Find
                    // returning null is tolerated, and AcceptChanges drops the deleted row so the
                    // tree loses it without a reload.
                    if (oCSubItem.DeleteSubItemSeries(iSubItemId, ref sErrDescription) == CEnum.ReturnCodes.RETURN_SUCCESS)
                    {
                        oDr = this.oDsSubItem.Tables[0].Rows.Find(iSubItemId);
                        if (oDr != null)
                        {
                            oDr.Delete();
                            oDsSubItem.AcceptChanges();
                        }
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3652"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // With value 0 the single allowed row is now gone, so Add is available
                        // again.
                        if (iSubItemVal == 0)
                        {
                            btnAdd.Enabled = true;
                        }
                    }
                }

            }
            catch (Exception err)
            {
                if (err.Message != "")
                    MessageBox.Show(err.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    this.oTools.ErrorLog(err.ToString(), err.Message, "btnDelete_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Calls CustomiseUI with the assembly name and this form by ref. A result other than 1, or
        /// any exception, is ignored, and the form keeps its designed layout.
        /// </summary>
        private void Localise()
        {
            CGuiApi loGuiApi = new CGuiApi();
            System.Windows.Forms.Form loAppForm = null;
            string lsGuiErr = string.Empty;

            try
            {
                loAppForm = this;
                if (loGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref loAppForm, ref lsGuiErr) != 1)
                    return;
            }
            catch (Exception)
            {
            }
        }
        #region Dispose
        /// <summary>
        /// Disposes the components container when disposing from code, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubItemSeries));
            this.xtlSubItemSeries = new DevExpress.XtraTreeList.TreeList();
            this.tlcSub_Item_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIntSunItemNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcExtSubItemNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSubItemVal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtSubItem = new System.Windows.Forms.TextBox();
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSubItemSeries)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.TSUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlSubItemSeries
            // 
            this.xtlSubItemSeries.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSub_Item_ID,
            this.tlcIntSunItemNo,
            this.tlcExtSubItemNo,
            this.tlcSubItemVal});
            resources.ApplyResources(this.xtlSubItemSeries, "xtlSubItemSeries");
            this.xtlSubItemSeries.Name = "xtlSubItemSeries";
            this.xtlSubItemSeries.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSubItemSeries.OptionsView.ShowRoot = false;
            // 
            // tlcSub_Item_ID
            // 
            this.tlcSub_Item_ID.AppearanceCell.Options.UseTextOptions = true;
            this.tlcSub_Item_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tlcSub_Item_ID.FieldName = "SUB_ITEM_ID";
            this.tlcSub_Item_ID.Name = "tlcSub_Item_ID";
            this.tlcSub_Item_ID.OptionsColumn.AllowEdit = false;
            this.tlcSub_Item_ID.OptionsColumn.AllowMove = false;
            this.tlcSub_Item_ID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSub_Item_ID.OptionsColumn.AllowSort = false;
            this.tlcSub_Item_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcIntSunItemNo
            // 
            this.tlcIntSunItemNo.AppearanceCell.Options.UseTextOptions = true;
            this.tlcIntSunItemNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.tlcIntSunItemNo, "tlcIntSunItemNo");
            this.tlcIntSunItemNo.FieldName = "INTERNAL_SERIES_ID";
            this.tlcIntSunItemNo.Name = "tlcIntSunItemNo";
            this.tlcIntSunItemNo.OptionsColumn.AllowEdit = false;
            this.tlcIntSunItemNo.OptionsColumn.AllowMove = false;
            this.tlcIntSunItemNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcIntSunItemNo.OptionsColumn.AllowSort = false;
            this.tlcIntSunItemNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcExtSubItemNo
            // 
            resources.ApplyResources(this.tlcExtSubItemNo, "tlcExtSubItemNo");
            this.tlcExtSubItemNo.FieldName = "EXTERNAL_SERIES_ID";
            this.tlcExtSubItemNo.Name = "tlcExtSubItemNo";
            this.tlcExtSubItemNo.OptionsColumn.AllowEdit = false;
            this.tlcExtSubItemNo.OptionsColumn.AllowMove = false;
            this.tlcExtSubItemNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcExtSubItemNo.OptionsColumn.AllowSort = false;
            this.tlcExtSubItemNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSubItemVal
            // 
            this.tlcSubItemVal.FieldName = "SUB_ITEM_VAL";
            this.tlcSubItemVal.Name = "tlcSubItemVal";
            this.tlcSubItemVal.OptionsColumn.AllowEdit = false;
            this.tlcSubItemVal.OptionsColumn.AllowMove = false;
            this.tlcSubItemVal.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSubItemVal.OptionsColumn.AllowSort = false;
            this.tlcSubItemVal.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHeader);
            this.groupBox1.Controls.Add(this.txtSubItem);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // txtSubItem
            // 
            resources.ApplyResources(this.txtSubItem, "txtSubItem");
            this.txtSubItem.Name = "txtSubItem";
            this.txtSubItem.ReadOnly = true;
            this.txtSubItem.TabStop = false;
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
            this.TSUsers.TabStop = true;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmSubItemSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TSUsers);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.xtlSubItemSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSubItemSeries";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSubItemSeries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlSubItemSeries)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
