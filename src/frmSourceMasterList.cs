/*
 * A Windows Forms screen that lists source master records in a DevExpress TreeList. The list is
 * bound to the DefaultView of the first table of one shared DataSet, which CSourceMaster loads.
 * Toolbar actions filter that view, open a detail dialog to add or edit a record, remove a record,
 * or open a vendor dialog for the selected record. Add, Edit, Remove and Add Vendors each ask
 * WSecurity for permission before doing anything. Add and Edit give the dialog a one-row copy of
 * the DataSet and merge it back afterwards, which relies on the SOURCE_ID primary key that
 * FillSourceList sets. Load must run first, because it fills the DataSet, the search combos and
 * the UI customisation.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using WMstLogics;
using WBizLogics;
using Search;
using WMsg;
using DevExpress.XtraTreeList.Nodes;

namespace Masters
{
    public class frmSourceMasterList : Form
    {
        #region Variables

        /// <summary>
        /// Shared tools object used for message captions, error logging, SQL escaping, security
        /// checks and help. Only the ref constructor assigns it.
        /// </summary>
        Shared.Tools oTools;
        frmSourceMaster ofrmSourceMaster;
        /// <summary>
        /// Holds every source row the form knows about. Tables[0].DefaultView is the grid's data
        /// source, and its RowFilter is how searching narrows the list. Add, Edit and Remove update
        /// this table in place so the grid follows without a reload.
        /// </summary>
        DataSet oDsSearchResults = new DataSet();
        /// <summary>
        /// Business object that fetches the source list and removes a source entry on the back end.
        /// </summary>
        CSourceMaster fSourceMaster = new CSourceMaster();
        /// <summary>
        /// Set to the SOURCE_ID of the selected node by Edit and Add Vendors just before they open
        /// their dialogs.
        /// </summary>
        public int iSourceID = 0;
        /// <summary>
        /// Search and Clear re-enable Add Vendors whenever the list has rows. It starts at -1.
        /// </summary>
        private int iAdminAcces = -1;

        #endregion Variables

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton tbtnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbtnClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraTreeList.TreeList xtlSourceMasterList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSOURCID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSOURCE_DESC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSOURC_CODE;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton tbtnRemove;
        private System.Windows.Forms.ToolStripButton tsbtnAddVendors;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private System.Windows.Forms.ToolStripButton tsbHelp;

        #endregion Controls
    

        #region Constructor
        
        /// <summary>
        /// Builds the controls only. oTools is not assigned here.
        /// </summary>
        public frmSourceMasterList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's tools object so the handlers and the dialogs they open can share it.
        /// </summary>
        public frmSourceMasterList(ref Shared.Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Handles Add. After the Add permission check, it hands the detail dialog a schema-only
        /// copy holding one blank row with SOURCE_ID 0. The dialog changes that row in the shared
        /// copy, so after it closes a SOURCE_ID above zero means a saved record, and that row is
        /// merged into the list.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            DataSet odstemp = new DataSet();
            DataRow odrRow = null;
            try
            {
                bool bSecure = false;
                string sSecureMessage = string.Empty;

                WSecurity.CSecurity fSec = new WSecurity.CSecurity(ref oTools);
                bSecure = fSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Material_SourceMaster, (Int32)Common.MAT_SM_KeyIndex.Add, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sSecureMessage);
                if (!bSecure)
                {
                    MessageBox.Show(sSecureMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Clone copies the schema, including the SOURCE_ID primary key set in
                // FillSourceList, but no rows. This keeps the later Merge keyed by SOURCE_ID.
                odstemp = oDsSearchResults.Clone();
                odrRow = odstemp.Tables[0].NewRow();
                odrRow["SOURCE_ID"] = 0;
                odrRow["SOURCE_CODE"] = string.Empty;
                odrRow["SOURCE_NAME"] = string.Empty;
                odstemp.Tables[0].Rows.Add(odrRow);
                // Marks the blank row Unchanged before the dialog sees it.
                odstemp.AcceptChanges();
                frmSourceMaster ofrmSourceMaster = new frmSourceMaster(ref odstemp, ref this.oTools);
                ofrmSourceMaster.StartPosition = FormStartPosition.CenterScreen;
                ofrmSourceMaster.ShowDialog();
                if (odstemp != null && odstemp.Tables.Count > 0 && odstemp.Tables[0].Rows.Count > 0)
                {
                    // A value of 0 means the dialog did not save. For example, if the dialog saves
                    // and writes SOURCE_ID 57, the row is merged; if it is cancelled, the row
                    // stays 0 and nothing is merged.
                    if (Convert.ToInt32(odstemp.Tables[0].Rows[0]["SOURCE_ID"].ToString()) > 0)
                    {
                        // Replaces any search filter with a pattern that keeps every row whose
                        // SOURCE_CODE is not null, so the newly merged row can appear in the grid.
                        // It is only applied when the list already has rows.
                        if (this.oDsSearchResults != null && this.oDsSearchResults.Tables.Count > 0 && this.oDsSearchResults.Tables[0].Rows.Count > 0)
                            this.oDsSearchResults.Tables[0].DefaultView.RowFilter = "SOURCE_CODE  LIKE '%'";
                        // Merge matches rows on the primary key. A new id such as 57 is added as a
                        // row, and AcceptChanges then clears its Added state.
                        this.oDsSearchResults.Merge(odstemp);
                        this.oDsSearchResults.AcceptChanges();
                        if (this.xtlSourceMasterList.Nodes.Count > 0)
                        {
                            // Focuses, scrolls to and selects the last node, where the merged row
                            // is expected to appear.
                            this.xtlSourceMasterList.FocusedNode = this.xtlSourceMasterList.Nodes.LastNode; 
                            this.xtlSourceMasterList.MakeNodeVisible(this.xtlSourceMasterList.Nodes.LastNode); 
                            this.xtlSourceMasterList.Nodes.LastNode.Selected = true;
                        }
                    }
                }
                // These lines run whether or not a record was saved. They enable Add Vendors and
                // blank both search boxes.
                tsbtnAddVendors.Enabled = true;
                tsSearch.Text = string.Empty;
                tsSearchcryteria.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and then logged. A failure in logging itself is
                // swallowed so the handler never throws.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnNew_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Loads the source list, binds the grid through FillSourceList, fills the search-history
        /// combo and the criteria list, and applies UI customisation and CWEIManager
        /// initialisation. Add Vendors starts disabled and is enabled only if the grid ends up with
        /// nodes. Any exception here is swallowed without a message.
        /// </summary>
        private void frmSourceMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                CEnum.ReturnCodes oReturnCode = CEnum.ReturnCodes.er_Default;
                string sErrorMessage = string.Empty;

                // The return code of this first fetch is not checked. FillSourceList fetches again
                // and only binds on er_Success.
                oReturnCode = fSourceMaster.GetSourceDetails(ref this.oDsSearchResults, ref sErrorMessage);
                tsbtnAddVendors.Enabled = false;
                FillSourceList();

                CommomSearch oCommomSearch = new CommomSearch(ref this.oTools);

                oCommomSearch.FillSearchCombo(this.tsSearch, Search.CommomSearch.SearhModule.SOURCEMASTER);
                FillSearchCriteria();
                if (this.xtlSourceMasterList.Nodes.Count > 0)
                    tsbtnAddVendors.Enabled = true;
                Localise();
                Shared.CWEIManager oWEIManager = null;
                object oParentObject = null;
                oWEIManager = new Shared.CWEIManager(ref oTools);
                oParentObject = this;
                string Message = string.Empty;
                // The Initialise result does not change anything, because the failure branch is
                // empty.
                if ((oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentObject, ref Message) != (int)Shared.CWEIManager.ReturnCodes.er_Success))
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the criteria drop-down. SearchSourceEntry maps each item, compared in upper case,
        /// to a DataTable column, so renaming an item here needs the matching string changed there.
        /// </summary>
        private void FillSearchCriteria()
        {
            this.tsSearchcryteria.Items.Clear();
            this.tsSearchcryteria.Items.Add("Code");
            this.tsSearchcryteria.Items.Add("Description");
            this.tsSearchcryteria.Items.Add("Address line 1");
            this.tsSearchcryteria.Items.Add("Address line 2");
            this.tsSearchcryteria.Items.Add("Address line 3");
            this.tsSearchcryteria.Items.Add("City");
            this.tsSearchcryteria.Items.Add("Fax");
            this.tsSearchcryteria.Items.Add("Phone");
            this.tsSearchcryteria.Items.Add("Mobile");
            this.tsSearchcryteria.Items.Add("Email");
            // The list always holds ten items at this point, so the first item, "Code", is
            // selected. After Load the criterion is therefore never -1.
            this.tsSearchcryteria.SelectedIndex = this.tsSearchcryteria.Items.Count > 0 ? 0 : -1;
        }

 
        /// <summary>
        /// Refetches the source details into the shared DataSet and rebinds the grid, then focuses
        /// the first node. If the fetch does not return er_Success, the grid is left as it was.
        /// Errors are shown and logged rather than thrown, so callers carry on.
        /// </summary>
        private void FillSourceList()
        {
            string sErrorMess = string.Empty;
            try
            {
                try
                {
                    if (fSourceMaster.GetSourceDetails(ref this.oDsSearchResults, ref sErrorMess) == CEnum.ReturnCodes.er_Success)
                    {
                        if (this.oDsSearchResults != null && this.oDsSearchResults.Tables.Count > 0)
                        {
                            // The SOURCE_ID primary key is what Rows.Find in Edit and Remove, and
                            // Merge in Add and Edit, rely on to locate rows.
                            DataColumn[] dcSourceIDs = new DataColumn[] { oDsSearchResults.Tables[0].Columns["SOURCE_ID"] };
                            this.oDsSearchResults.Tables[0].PrimaryKey = dcSourceIDs;
                            this.oDsSearchResults.AcceptChanges();
                            // Clears the existing nodes before assigning the DataSource so the
                            // tree is rebuilt from the view.
                            this.xtlSourceMasterList.Nodes.Clear();
                            this.xtlSourceMasterList.DataSource = this.oDsSearchResults.Tables[0].DefaultView;
                            this.xtlSourceMasterList.KeyFieldName = "SOURCE_Id"; 
                            if (this.xtlSourceMasterList.Nodes.Count > 0)
                            {
                                this.xtlSourceMasterList.FocusedNode = this.xtlSourceMasterList.Nodes.FirstNode;
                                this.xtlSourceMasterList.MakeNodeVisible(this.xtlSourceMasterList.Nodes.FirstNode);
                                this.xtlSourceMasterList.Nodes.FirstNode.Selected = true;
                            }
                        }
                    }
                }
                catch (Exception  ex)
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "FillSourceList", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                sErrorMess = null;
            }
        }
    

        /// <summary>
        /// Handles Edit. It returns on an empty list, then asks for Modify permission. It copies
        /// the selected row into a cloned DataSet, lets the detail dialog edit it, and merges it
        /// back only when the dialog reports bAddEditSuccess.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataSet odstemp = new DataSet();
            DataRow odrRow = null;
           
            try
            {
                if (this.xtlSourceMasterList.Nodes.Count == 0) 
                    return;

                bool bSecure = false;
                string sSecureMessage = string.Empty;
                WSecurity.CSecurity fSec = new WSecurity.CSecurity(ref oTools);
                bSecure = fSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Material_SourceMaster, (Int32)Common.MAT_SM_KeyIndex.Add, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sSecureMessage);
                if (!bSecure)
                {
                    MessageBox.Show(sSecureMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (this.xtlSourceMasterList.Selection[0] != null)
                    this.xtlSourceMasterList.MakeNodeVisible(this.xtlSourceMasterList.Selection[0]);
                // The selected node's SOURCE_ID is both remembered in the public field and used as
                // the key for Rows.Find.
                this.iSourceID = Convert.ToInt32(this.xtlSourceMasterList.Selection[0]["SOURCE_ID"].ToString());
                odstemp = null;
                odstemp = this.oDsSearchResults.Clone();
                // Rows.Find looks up by the SOURCE_ID primary key that FillSourceList set on the
                // table.
                odrRow = this.oDsSearchResults.Tables[0].Rows.Find(this.iSourceID);
                // ImportRow copies the found row's values into the empty clone, giving the dialog
                // a one-row table to edit.
                odstemp.Tables[0].ImportRow(odrRow);
                odstemp.AcceptChanges();
                frmSourceMaster ofrmSourceMaster = new frmSourceMaster(ref odstemp, ref this.oTools);
                ofrmSourceMaster.StartPosition = FormStartPosition.CenterScreen;

                ofrmSourceMaster.ShowDialog();
                if (ofrmSourceMaster.bAddEditSuccess)
                {
                    // Merge matches on SOURCE_ID, so the edited values overwrite the existing row
                    // and the grid refreshes through the view. The search text is blanked, but the
                    // current RowFilter stays in place.
                    this.oDsSearchResults.Merge(odstemp);
                    this.oDsSearchResults.AcceptChanges();
                    tsSearch.Text = string.Empty;
                    tsSearchcryteria.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "btnEdit_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                odstemp = null;
                odrRow = null;
            }
        }

      

        /// <summary>
        /// Handles Remove. It returns when there are no nodes or no selection, and warns when the
        /// first selection is null. After the Delete permission check and a Yes/No confirmation, it
        /// asks the back end to remove the entry. Only when that succeeds is the local row deleted,
        /// which drops it from the view and the grid.
        /// </summary>
        private void tbtnRemove_Click(object sender, EventArgs e)
        {
            // This local shadows the public iSourceID field, so Remove leaves the field unchanged.
            int iSourceID = 0;
            string sErrorMesage = string.Empty;
            string sStatusMessage = string.Empty;
            DataRow drDelete = null;

            try
            {
                if (this.xtlSourceMasterList.Nodes.Count == 0) 
                    return;
                if (this.xtlSourceMasterList.Selection.Count == 0) 
                    return;
                if (this.xtlSourceMasterList.Selection[0] == null)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_3252"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                xtlSourceMasterList.MakeNodeVisible(xtlSourceMasterList.Selection[0]);
                bool bSecure = false;
                string sSecureMessage = string.Empty;
                WSecurity.CSecurity fSec = new WSecurity.CSecurity(ref oTools);
                bSecure = fSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Material_SourceMaster, (Int32)Common.MAT_SM_KeyIndex.Add, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sSecureMessage);
                if (!bSecure)
                {
                    MessageBox.Show(sSecureMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            
                if (MessageBox.Show(MsgManager.GetMessage("M_223"),
                   oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    iSourceID = Convert.ToInt32(xtlSourceMasterList.Selection[0]["SOURCE_ID"].ToString());
                    if (fSourceMaster.RemoveSourceEntry(iSourceID, ref sErrorMesage, ref sStatusMessage) == CEnum.ReturnCodes.er_Success)
                    {
                        drDelete = oDsSearchResults.Tables[0].Rows.Find(iSourceID);
                        if (drDelete != null)
                        {
                            // Delete followed by AcceptChanges removes the row from the table
                            // outright, rather than leaving it in a Deleted state.
                            drDelete.Delete();
                            oDsSearchResults.AcceptChanges();
                        }
                        MessageBox.Show(MsgManager.GetMessage("M_3597"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(sErrorMesage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Add Vendors is re-evaluated whether or not the user confirmed, and is disabled
                // once the last row is gone.
                if (this.xtlSourceMasterList.Nodes.Count == 0)
                {
                    tsbtnAddVendors.Enabled = false;
                }
                else
                {
                    tsbtnAddVendors.Enabled = true;
                }

            }
            catch (Exception ex)
            { 
                // An exception with an empty message is not shown but is still logged.
                if (ex.Message !="")
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnRemove_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the same search as pressing Enter in the search box.
        /// </summary>
        private void tbtnSearch_Click(object sender, EventArgs e)
        {
            this.SearchSourceEntry();
        }
       
        /// <summary>
        /// Narrows the grid by setting RowFilter on the shared view. The filter is a prefix LIKE on
        /// the column chosen by the criterion text. The outer test passes whenever a criterion is
        /// selected, even with a blank search text. A search that builds a filter successfully is
        /// saved to the combo history.
        /// </summary>
        private void SearchSourceEntry()
        {
            string sColumn = string.Empty;
            string sSearchString = string.Empty;
            try
            {
                if (tsSearch.Text.Trim() != string.Empty || tsSearchcryteria.SelectedIndex != -1)
                {
                    // The text is trimmed and uppercased. DataView LIKE comparisons follow
                    // DataTable.CaseSensitive, which is false by default, so lowercase data still
                    // matches.
                    sSearchString = tsSearch.Text.ToString().Trim().ToUpper();
                    if (this.tsSearchcryteria.Text.ToUpper().Equals("CODE"))
                    {
                        sColumn = "SOURCE_CODE";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("DESCRIPTION"))
                    {
                        sColumn = "SOURCE_NAME";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("ADDRESS LINE 1"))
                    {
                        sColumn = "ADDR1";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("ADDRESS LINE 2"))
                    {
                        sColumn = "ADDR2";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("ADDRESS LINE 3"))
                    {
                        sColumn = "ADDR3";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("CITY"))
                    {
                        sColumn = "CITY";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("FAX"))
                    {
                        sColumn = "FAX";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("PHONE"))
                    {
                        sColumn = "PHONE";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("MOBILE"))
                    {
                        sColumn = "MOBILE";
                    }
                    else if (this.tsSearchcryteria.Text.ToUpper().Equals("EMAIL"))
                    {
                        sColumn = "EMAIL";
                    }
                    // Both parts are needed. A criterion that matches none of the strings above
                    // leaves sColumn empty, and the filter is left unchanged.
                    if (sSearchString.Trim() != "" && sColumn.Trim() != "")
                    {
                        try
                        {
                            // The value goes through CompileSQL before being embedded in quotes.
                            // For example, criterion City with text " lon " gives CITY LIKE 'LON%'
                            // when CompileSQL leaves the value as it is.
                            this.oDsSearchResults.Tables[0].DefaultView.RowFilter = sColumn + " LIKE '" + this.oTools.CompileSQL(sSearchString) + "%'";
                        }
                        catch
                        {
                            // An expression that RowFilter rejects shows M_2406 and returns before
                            // the search history is saved or Add Vendors is updated.
                            MessageBox.Show(MsgManager.GetMessage("M_2406"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        CommomSearch oCommomSearch = new CommomSearch(ref this.oTools);
                        oCommomSearch.SaveSearchCombo(this.tsSearch, Search.CommomSearch.SearhModule.SOURCEMASTER);
                    }
                    // A blank search sets RowFilter from CompileSQL applied to the blank string
                    // instead of building a LIKE clause.
                    if (sSearchString.Trim() == "")
                    {
                        this.oDsSearchResults.Tables[0].DefaultView.RowFilter = this.oTools.CompileSQL(sSearchString);
                    }
                    if (this.xtlSourceMasterList.Nodes.Count == 0)
                    {
                        tsbtnAddVendors.Enabled = false;
                    }
                    else
                    {
                        tsbtnAddVendors.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "SearchSourceEntry", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Blanks only the search text, leaving the criterion selected. It then refetches and
        /// rebinds through FillSourceList and re-evaluates Add Vendors from the resulting node
        /// count.
        /// </summary>
        private void tbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.tsSearch.Text = "";
                this.FillSourceList();
                if (this.xtlSourceMasterList.Nodes.Count == 0)
                {
                    tsbtnAddVendors.Enabled = false;
                }
                else
                {
                    tsbtnAddVendors.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                 try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "tbtnClear_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the vendor dialog for the first selected source, after a Modify permission check.
        /// It returns silently when the list or the selection is empty.
        /// </summary>
        private void tsbtnAddVendors_Click(object sender, EventArgs e)
        {
            if (this.xtlSourceMasterList.Nodes.Count == 0) 
                return;
            if (this.xtlSourceMasterList.Selection.Count == 0) 
                return;

            bool bSecure = false;
            string sSecureMessage = string.Empty;
            WSecurity.CSecurity fSec = new WSecurity.CSecurity(ref oTools);
            bSecure = fSec.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Material_SourceMaster, (Int32)Common.MAT_SM_KeyIndex.Add, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sSecureMessage);
            if (!bSecure)
            {
                MessageBox.Show(sSecureMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.iSourceID = Convert.ToInt32(this.xtlSourceMasterList.Selection[0]["SOURCE_ID"].ToString());
            frmAddVendrs ofrmAddVendrs = new frmAddVendrs(ref this.oTools, this.iSourceID);
            ofrmAddVendrs.StartPosition = FormStartPosition.CenterScreen;
            ofrmAddVendrs.ShowDialog();
        }

        /// <summary>
        /// Only the Return key triggers a search. SearchSourceEntry handles its own errors, so this
        /// catch only logs and shows no message.
        /// </summary>
        private void tsSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    this.SearchSourceEntry();
                }
                catch (Exception ex)
                {
                    try
                    {
                        this.oTools.ErrorLog(ex.ToString(), ex.Message, "tsSearch_KeyUp", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the UI customisation, looked up by this assembly's name, to the form's controls.
        /// A result other than 1 and any exception are both ignored, so the form still opens
        /// uncustomised.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGUI = new Shared.CGuiApi();
            Form current = null;
            string sGuiErr = string.Empty;
            try
            {
                current = this;
                if (oGUI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref current, ref sGuiErr) != 1)
                {
                }
            }
            catch
            {
            }
        }

        #endregion Events

        private void tsbHelp_Click(object sender,EventArgs  e)
        {
            // Delegates to the shared tools object to show help.
            oTools.ShowHelp_Event();
        }

        #region Designer

        /// <summary>
        /// Disposes designer-created components before the base form cleans up.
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
        /// Designer-generated layout. Each TreeList column's FieldName must match a column name in
        /// the source DataTable for its data to show. The grid is read-only, and ShowRoot off gives
        /// a flat list. All toolbar event handlers and the Load handler are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSourceMasterList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnClear = new System.Windows.Forms.ToolStripButton();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAddVendors = new System.Windows.Forms.ToolStripButton();
            this.tbtnRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlSourceMasterList = new DevExpress.XtraTreeList.TreeList();
            this.tlcSOURCID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSOURCE_DESC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSOURC_CODE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSourceMasterList)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.tbtnSearch,
            this.toolStripSeparator3,
            this.tbtnClear,
            this.btnNew,
            this.btnEdit,
            this.tsbtnAddVendors,
            this.tbtnRemove,
            this.toolStripSeparator4,
            this.toolStripSeparator1,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsSearch
            // 
            this.tsSearch.Name = "tsSearch";
            resources.ApplyResources(this.tsSearch, "tsSearch");
            this.tsSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsSearch_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tsSearchcryteria
            // 
            this.tsSearchcryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchcryteria.Name = "tsSearchcryteria";
            resources.ApplyResources(this.tsSearchcryteria, "tsSearchcryteria");
            // 
            // tbtnSearch
            // 
            resources.ApplyResources(this.tbtnSearch, "tbtnSearch");
            this.tbtnSearch.Name = "tbtnSearch";
            this.tbtnSearch.Click += new System.EventHandler(this.tbtnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbtnClear
            // 
            resources.ApplyResources(this.tbtnClear, "tbtnClear");
            this.tbtnClear.Name = "tbtnClear";
            this.tbtnClear.Click += new System.EventHandler(this.tbtnClear_Click);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // tsbtnAddVendors
            // 
            resources.ApplyResources(this.tsbtnAddVendors, "tsbtnAddVendors");
            this.tsbtnAddVendors.Name = "tsbtnAddVendors";
            this.tsbtnAddVendors.Click += new System.EventHandler(this.tsbtnAddVendors_Click);
            // 
            // tbtnRemove
            // 
            resources.ApplyResources(this.tbtnRemove, "tbtnRemove");
            this.tbtnRemove.Name = "tbtnRemove";
            this.tbtnRemove.Click += new System.EventHandler(this.tbtnRemove_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlSourceMasterList
            // 
            this.xtlSourceMasterList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSOURCID,
            this.tlcSOURCE_DESC,
            this.tlcSOURC_CODE,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcFax,
            this.tlcEmail});
            resources.ApplyResources(this.xtlSourceMasterList, "xtlSourceMasterList");
            this.xtlSourceMasterList.Name = "xtlSourceMasterList";
            this.xtlSourceMasterList.OptionsBehavior.Editable = false;
            this.xtlSourceMasterList.OptionsMenu.EnableColumnMenu = false;
            this.xtlSourceMasterList.OptionsMenu.EnableFooterMenu = false;
            this.xtlSourceMasterList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSourceMasterList.OptionsView.AutoWidth = false;
            this.xtlSourceMasterList.OptionsView.ShowFocusedFrame = false;
            this.xtlSourceMasterList.OptionsView.ShowRoot = false;
            // 
            // tlcSOURCID
            // 
            resources.ApplyResources(this.tlcSOURCID, "tlcSOURCID");
            this.tlcSOURCID.FieldName = "SOURCE_ID";
            this.tlcSOURCID.Name = "tlcSOURCID";
            this.tlcSOURCID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSOURCID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSOURCE_DESC
            // 
            resources.ApplyResources(this.tlcSOURCE_DESC, "tlcSOURCE_DESC");
            this.tlcSOURCE_DESC.FieldName = "SOURCE_NAME";
            this.tlcSOURCE_DESC.Name = "tlcSOURCE_DESC";
            this.tlcSOURCE_DESC.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSOURCE_DESC.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSOURC_CODE
            // 
            resources.ApplyResources(this.tlcSOURC_CODE, "tlcSOURC_CODE");
            this.tlcSOURC_CODE.FieldName = "SOURCE_CODE";
            this.tlcSOURC_CODE.Name = "tlcSOURC_CODE";
            this.tlcSOURC_CODE.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSOURC_CODE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcMobile
            // 
            resources.ApplyResources(this.tlcMobile, "tlcMobile");
            this.tlcMobile.FieldName = "MOBILE";
            this.tlcMobile.Name = "tlcMobile";
            this.tlcMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcMobile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSourceMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlSourceMasterList);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSourceMasterList";
            this.Load += new System.EventHandler(this.frmSourceMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSourceMasterList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
