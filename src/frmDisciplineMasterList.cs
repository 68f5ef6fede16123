/*
 * Shows the discipline master records in a read-only, flat DevExpress tree list and lets the user
 * search, add, edit and delete them. Every grid refresh rebinds the list to the default view of
 * the first table of oDsView, a DataSet this form shares by reference with the entry dialog. On
 * load, LoadData fills that set from DISCIPLINE_MSTR and fills the search history combo. After
 * that, UI customisation and CWEIManager initialisation run. Add, Properties and Remove each run a
 * security check before doing any work, and deletion goes through a web API call before the row is
 * dropped from the local table. The handlers all use oTools, which only the two-argument
 * constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Masters
{
    public class frmDisciplineMasterList : Form
    {
        #region Private Fields

        /// <summary>
        /// Created on the first button click that needs a security check, then reused for later
        /// checks.
        /// </summary>
        private WSecurity.CSecurity oNewSecurity;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btnProperties;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnRemove;
        private ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlDiscipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDiscipline;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDept;
        private ToolStripLabel s;
        private ToolStripComboBox tsbCmbLookFor;
        private ToolStripButton btnSearch;
        private ToolStripButton tsbClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox tsbsearchin;
        private ToolStripButton tsbHelp;

        /// <summary>
        /// Shared data set. Table 0 is the grid's source, and the set is passed by ref to the entry
        /// dialog, so edits made there show up here on rebind.
        /// </summary>
        private DataSet oDsView = new DataSet();
        private Shared.Tools oTools = null;
        /// <summary>
        /// Holds the result of the most recent security check. Each handler resets it to false
        /// before calling the check.
        /// </summary>
        private bool bRight = false;

        #endregion

        #region Public Delegate

        /// <summary>
        /// Parameterless delegate used to call LoadData, SearchData and DeleteData.
        /// </summary>
        public delegate void Mydelegate();

        #endregion

        #region Constructor

        public frmDisciplineMasterList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the tools reference that every data, security, message and logging call here
        /// relies on.
        /// </summary>
        public frmDisciplineMasterList(string sView, ref Shared.Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
        }

        #endregion

        #region Required Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar in the listed item order, wires each button and the search combo's
        /// KeyUp, and fills the search-in combo with two entries, index 0 then index 1, which
        /// SearchData maps to the code and name columns. It also sets up a non-editable tree list
        /// with no root lines and three columns bound by field name. Text, images and layout come
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisciplineMasterList));
            this.toolStrip1 = new ToolStrip();
            this.s = new ToolStripLabel();
            this.tsbCmbLookFor = new ToolStripComboBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.tsbsearchin = new ToolStripComboBox();
            this.btnSearch = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbClear = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.btnAdd = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btnProperties = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btnRemove = new ToolStripButton();
            this.tsbHelp = new ToolStripButton();
            this.xtlDiscipline = new DevExpress.XtraTreeList.TreeList();
            this.tlcDescipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDiscipline = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDept = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).BeginInit();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.s,
                this.tsbCmbLookFor,
                this.toolStripLabel1,
                this.tsbsearchin,
                this.btnSearch,
                this.toolStripSeparator1,
                this.tsbClear,
                this.toolStripSeparator5,
                this.btnAdd,
                this.toolStripSeparator4,
                this.btnProperties,
                this.toolStripSeparator3,
                this.btnRemove,
                this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            //
            // s
            //
            this.s.Name = "s";
            resources.ApplyResources(this.s, "s");
            //
            // tsbCmbLookFor
            //
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyUp += new KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            //
            // toolStripLabel1
            //
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            //
            // tsbsearchin
            //
            this.tsbsearchin.Items.AddRange(new object[] {
                resources.GetString("tsbsearchin.Items"),
                resources.GetString("tsbsearchin.Items1")});
            this.tsbsearchin.Name = "tsbsearchin";
            resources.ApplyResources(this.tsbsearchin, "tsbsearchin");
            //
            // btnSearch
            //
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            //
            // tsbClear
            //
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new EventHandler(this.tsbClear_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            //
            // btnAdd
            //
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            //
            // btnProperties
            //
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new EventHandler(this.btnProperties_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            //
            // btnRemove
            //
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            //
            // tsbHelp
            //
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new EventHandler(this.tsbHelp_Click);
            //
            // xtlDiscipline
            //
            this.xtlDiscipline.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.tlcDescipline,
                this.tlcDiscipline,
                this.tlcDept});
            resources.ApplyResources(this.xtlDiscipline, "xtlDiscipline");
            this.xtlDiscipline.Name = "xtlDiscipline";
            this.xtlDiscipline.OptionsBehavior.Editable = false;
            this.xtlDiscipline.OptionsMenu.EnableColumnMenu = false;
            this.xtlDiscipline.OptionsMenu.EnableFooterMenu = false;
            this.xtlDiscipline.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDiscipline.OptionsView.AutoWidth = false;
            this.xtlDiscipline.OptionsView.ShowFocusedFrame = false;
            this.xtlDiscipline.OptionsView.ShowRoot = false;
            //
            // tlcDescipline
            //
            resources.ApplyResources(this.tlcDescipline, "tlcDescipline");
            this.tlcDescipline.FieldName = "DISPLN_CODE";
            this.tlcDescipline.Name = "tlcDescipline";
            this.tlcDescipline.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescipline.OptionsColumn.ShowInCustomizationForm = false;
            //
            // tlcDiscipline
            //
            resources.ApplyResources(this.tlcDiscipline, "tlcDiscipline");
            this.tlcDiscipline.FieldName = "DISPLN_NAME";
            this.tlcDiscipline.Name = "tlcDiscipline";
            this.tlcDiscipline.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDiscipline.OptionsColumn.ShowInCustomizationForm = false;
            //
            // tlcDept
            //
            resources.ApplyResources(this.tlcDept, "tlcDept");
            this.tlcDept.FieldName = "USED_IN_DOCCAT";
            this.tlcDept.Name = "tlcDept";
            this.tlcDept.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDept.OptionsColumn.ShowInCustomizationForm = false;
            //
            // frmDisciplineMasterList
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xtlDiscipline);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmDisciplineMasterList";
            this.Load += new EventHandler(this.frmDisciplineMasterList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscipline)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Checks Add access and stops if it is denied, showing the check's message when there is
        /// one. Otherwise it opens the entry dialog modally in ADD mode with id -1 and an empty
        /// code, rebinds the grid from oDsView, and moves focus toward the new row.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string iSecurity = string.Empty;
                string sMsg = string.Empty;
                if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
                // Reset first, so a check that throws does not leave an earlier grant in place.
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters, 50, oTools.LoginName,
                    WSecurity.CSecurity.SecurityAccess.Add, ref sMsg);
                if (!bRight)
                {
                    if (sMsg.Length > 0) MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool bIsNewRow = false;
                // oDsView goes by ref, so the dialog can change or replace the set that is rebound
                // below.
                frmDisciplineMasterEntry oFrmDisciplineMasterEntry = new frmDisciplineMasterEntry(
                    ref oTools, -1, "", ref oDsView, NumberGenerator.NumberGen.DBOperation.ADD, bIsNewRow);
                oFrmDisciplineMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                oFrmDisciplineMasterEntry.ShowDialog();

                // Rebinding happens only when table 0 has rows, so an empty result leaves the
                // previous binding in place.
                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                {
                    xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                    xtlDiscipline.DataSource = oDsView.Tables[0].DefaultView;
                }
                if (xtlDiscipline.Nodes.Count > 0)
                {
                    // The last node is focused and scrolled into view first. Focus then moves to
                    // the node whose DISPLN_CODE matches the trimmed code read from the dialog,
                    // and the last node is marked selected.
                    if (oFrmDisciplineMasterEntry.iPointID != null)
                    {
                        xtlDiscipline.FocusedNode = xtlDiscipline.Nodes.LastNode;
                        xtlDiscipline.MakeNodeVisible(xtlDiscipline.Nodes.LastNode);
                        DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListNode =
                            xtlDiscipline.FindNodeByFieldValue("DISPLN_CODE", oFrmDisciplineMasterEntry.iPointID.Trim());
                        xtlDiscipline.FocusedNode = oTreeListNode;
                        xtlDiscipline.Nodes.LastNode.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>
        /// Opens the entry dialog in EDIT mode for the first selected row, after checking Modify
        /// access. With no selection, the thrown message reaches the catch, which shows it and also
        /// logs it.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                bool bIsNewRow = true;
                if (xtlDiscipline.Selection.Count == 0)
                    throw new Exception("Please select an entry.");

                string iSecurity = string.Empty;
                string sMsg = string.Empty;
                if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,
                    50, oTools.LoginName,
                    WSecurity.CSecurity.SecurityAccess.Modify, ref sMsg);
                if (!bRight)
                {
                    if (sMsg.Length > 0) MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // ORIGIN_ID drives the edit. When it is missing, empty, or converts to 0 or less,
                // no dialog opens and nothing is shown.
                int iPointID = -1;
                if (xtlDiscipline.Selection[0]["ORIGIN_ID"] != null && xtlDiscipline.Selection[0]["ORIGIN_ID"].ToString() != "")
                    iPointID = oTools.ConvertToInt(xtlDiscipline.Selection[0]["ORIGIN_ID"].ToString());
                if (iPointID > 0)
                {
                    frmDisciplineMasterEntry oFrmDisciplineMasterEntry = new frmDisciplineMasterEntry(
                        ref oTools, iPointID, xtlDiscipline.Selection[0]["DISPLN_CODE"].ToString(), ref oDsView,
                        NumberGenerator.NumberGen.DBOperation.EDIT, bIsNewRow);
                    oFrmDisciplineMasterEntry.StartPosition = FormStartPosition.CenterScreen;
                    oFrmDisciplineMasterEntry.ShowDialog();

                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                        xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                        xtlDiscipline.DataSource = oDsView.Tables[0].DefaultView;
                    }
                    if (xtlDiscipline.Nodes.Count > 0)
                    {
                        // After the edit, the first node is selected rather than the edited one.
                        xtlDiscipline.Nodes.FirstNode.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnProperties_Click", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>
        /// The load steps run inside an empty catch, so any failure in loading, localising or
        /// CWEIManager setup is silently ignored and the form still opens.
        /// </summary>
        private void frmDisciplineMasterList_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData is bound by name. With throwOnBindFailure false, a failed bind gives
                // null, and the DynamicInvoke call then throws into the empty catch.
                Delegate loadDataDelegate = Delegate.CreateDelegate(typeof(Mydelegate), this, "LoadData", false);
                loadDataDelegate.DynamicInvoke();
                Localise();

                Shared.CWEIManager cWEI_manager = null;
                object sender2 = null;
                cWEI_manager = new Shared.CWEIManager(ref oTools);
                sender2 = this;
                string sRoles = string.Empty;
                // The Initialise result is compared to 1 but both outcomes do nothing further.
                // Only the call itself has an effect.
                if (cWEI_manager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref sender2, ref sRoles) == 1) { }
            }
            catch { }
        }

        /// <summary>
        /// Checks Delete access and, when it is granted, runs DeleteData, which does its own
        /// confirmation and error handling.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string iSecurity = string.Empty;
                string sMsg = string.Empty;
                if (oNewSecurity == null) oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Masters,
                    50, oTools.LoginName,
                    WSecurity.CSecurity.SecurityAccess.Delete, ref sMsg);
                // Each button passes its own access value. An exception from the check is shown
                // and logged by the catch below.
                if (!bRight)
                {
                    if (sMsg.Length > 0) MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    Masters.frmDisciplineMasterList.Mydelegate del = new Masters.frmDisciplineMasterList.Mydelegate(DeleteData);
                    del.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemove_Click", this.Name, "Masters"); } catch { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// No try block here, because SearchData catches and reports its own errors.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Masters.frmDisciplineMasterList.Mydelegate del = new Masters.frmDisciplineMasterList.Mydelegate(SearchData);
            del.Invoke();
        }

        /// <summary>
        /// Reloads the full, unfiltered list, which also refills the search history, then empties
        /// the search text.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            Masters.frmDisciplineMasterList.Mydelegate del = new Masters.frmDisciplineMasterList.Mydelegate(LoadData);
            del.Invoke();
            tsbCmbLookFor.Text = "";
        }

        /// <summary>
        /// Pressing Enter in the search combo runs the same search as the button. Errors here are
        /// only logged, not shown.
        /// </summary>
        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Masters.frmDisciplineMasterList.Mydelegate del = new Masters.frmDisciplineMasterList.Mydelegate(SearchData);
                    del.Invoke();
                }
                catch (Exception ex)
                {
                    try { oTools.ErrorLog(ex.ToString(), ex.Message, "tsbCmbLookFor_KeyUp", this.Name, "Masters"); } catch { }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads all disciplines ordered by code into oDsView through oTools.GetData, binds the
        /// grid and selects the first node. It then fills the search combo history, even when
        /// GetData returned -1.
        /// </summary>
        private void LoadData()
        {
            int iDataExists = 1;
            string sSQl = string.Empty;
            try
            {
                string[] ssql = new string[1];
                ssql[0] = "*,SELECT ORIGIN_ID, DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR order by DISPLN_CODE ";
                iDataExists = oTools.GetData(oTools.Native, ssql, ref oDsView, ref sSQl);

                // GetData returning -1 skips binding. A result with no rows also keeps the
                // existing binding.
                if (iDataExists != -1)
                {
                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                        xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                        xtlDiscipline.DataSource = oDsView.Tables[0].DefaultView;
                    }
                    if (xtlDiscipline.Nodes.Count > 0)
                    {
                        xtlDiscipline.Nodes.FirstNode.Selected = true;
                    }
                }
                Search.CommomSearch cs = new Search.CommomSearch(ref oTools);
                cs.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.DISCIPLINE);
            }
            catch (Exception ex)
            {
                // Any failure in loading shows a generic message rather than the exception text,
                // and is then logged.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"), 1200137, true));
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters"); } catch { }
            }
        }

        /// <summary>
        /// Deletes the first selected discipline after confirmation. The steps are: a usage check,
        /// a ManageMaster web call, one retry after re-login if the token came back empty, and on
        /// success removal of the row from table 0. It always ends by restoring the default cursor.
        /// </summary>
        private void DeleteData()
        {
            Nucleus_GateWay.cWebAPI cWebAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
            int iSelectPointID = -1;
            string isCode = string.Empty;
            Utilities.WBSPublicTools wbsPublicTools = new Utilities.WBSPublicTools(ref oTools);
            int iCount = 0;
            try
            {
                // With no selection, Selection[0] throws into the outer catch, which shows the
                // M_2132 message.
                isCode = xtlDiscipline.Selection[0]["DISPLN_CODE"].ToString();
                // int.TryParse sets 0 on failure, so an ORIGIN_ID of "abc" gives 0. That fails the
                // > 0 test, and nothing happens.
                if (xtlDiscipline.Selection[0]["ORIGIN_ID"] != null && xtlDiscipline.Selection[0]["ORIGIN_ID"].ToString() != "")
                    int.TryParse(xtlDiscipline.Selection[0]["ORIGIN_ID"].ToString(), out iSelectPointID);
                if (iSelectPointID > 0)
                {
                    // Button2 makes No the default answer, so pressing Enter cancels the delete.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_340"), oTools.ApplicationName, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        try
                        {
                            // Only a return value of exactly 1 lets the delete go ahead. Any other
                            // count shows the M_3803 message and returns early, resetting the
                            // cursor itself.
                            iCount = wbsPublicTools.Can_DeleteOrginName("I", xtlDiscipline.Selection[0]["DISPLN_CODE"].ToString());
                            if (iCount != 1)
                            {
                                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3803"), 1100350, false),
                                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                            Nucleus_GateWay.Masters.MasterDataRequest req = new Nucleus_GateWay.Masters.MasterDataRequest();
                            Nucleus_GateWay.Masters.MasterDataResponse res = new Nucleus_GateWay.Masters.MasterDataResponse();
                            string responseText = string.Empty;
                            string DempResponseText = string.Empty;
                            // The request carries a single list holding one dictionary, with
                            // PROCESS_ID 1 and the selected ORIGIN_ID, sent with master id 90 and
                            // operation 2.
                            req.MasterId = 90;
                            req.Token = oTools.sToken;
                            req.Operation = 2;
                            req.InputMasterData = new List<List<Dictionary<string, object>>>();
                            Dictionary<string, object> Params = new Dictionary<string, object>();
                            List<Dictionary<string, object>> MasterParams = new List<Dictionary<string, object>>();
                            Params.Add("PROCESS_ID", 1);
                            Params.Add("ORIGIN_ID", iSelectPointID);
                            MasterParams.Add(Params);
                            req.InputMasterData.Add(MasterParams);
                            res = cWebAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", req);
                            // An empty token in the response triggers oTools.Relogin. When that
                            // returns 1, the same request is resent once with the new token.
                            if (res != null && res.Token.ToString().Length == 0)
                            {
                                string sErr = string.Empty;
                                if (oTools.Relogin(ref sErr) == 1)
                                {
                                    req.Token = oTools.sToken;
                                    res = cWebAPI.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", req);
                                }
                            }
                            // Status 1 means the server applied the delete, and only then is the
                            // local copy changed.
                            if (res.ProcessDetails[0].ProcessStatus == 1)
                            {
                                // Setting DISPLN_CODE as the primary key lets Rows.Find locate the
                                // row by the code saved before the call.
                                DataColumn[] keyColumn = new DataColumn[1];
                                keyColumn[0] = oDsView.Tables[0].Columns["DISPLN_CODE"];
                                oDsView.Tables[0].PrimaryKey = keyColumn;
                                DataRow foundRow = oDsView.Tables[0].Rows.Find(isCode);
                                oDsView.Tables[0].Rows.Remove(foundRow);
                                // AcceptChanges commits the removal, so the data set holds no
                                // pending change for this row.
                                oDsView.AcceptChanges();
                                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                                {
                                    xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                                    xtlDiscipline.DataSource = oDsView.Tables[0].DefaultView;
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_715"), 1100343, false),
                                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                if (xtlDiscipline.Nodes.Count > 0)
                                {
                                    xtlDiscipline.FocusedNode = xtlDiscipline.Nodes.FirstNode;
                                }
                            }
                            else
                            {
                                // On failure, the server's description is shown only when it is
                                // non-empty.
                                if (res.ProcessDetails[0].ProcessDesc.ToString() != string.Empty &&
                                    res.ProcessDetails[0].ProcessDesc.ToString() != "")
                                    MessageBox.Show(res.ProcessDetails[0].ProcessDesc.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors after confirmation show M_978 and are logged. The outer catch
                            // below covers errors before that point.
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));
                            try { oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters"); } catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"), 1100343, false), oTools.ApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters"); } catch { }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds a filtered query from the search text and the search-in choice, saves non-empty
        /// search text to history, then reloads and rebinds the grid. It shows a wait cursor until
        /// it finishes.
        /// </summary>
        private void SearchData()
        {
            string[] ssql = new string[1];
            int iDataExists = -1;
            string sSQl = "";
            string sSearchFor = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The base query already has a WHERE clause, so the filters below can be appended
                // starting with "And".
                ssql[0] = "*,SELECT ORIGIN_ID, DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR WHERE DISPLN_CODE<>'##@#@' ";
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        tsbCmbLookFor.Visible = true;
                        // The text is trimmed and upper-cased. For example, " ab " with search-in
                        // index 1 appends a DISPLN_NAME LIKE prefix filter on AB, run through
                        // CompileSQL, followed by %. With no search-in choice, no filter and no
                        // ORDER BY are added.
                        sSearchFor = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            if (tsbsearchin.SelectedIndex == 0)
                                ssql[0] = ssql[0] + "And DISPLN_CODE  like  N'" + oTools.CompileSQL(sSearchFor.ToString()) + "%' ORDER BY DISPLN_NAME";
                            else if (tsbsearchin.SelectedIndex == 1)
                                ssql[0] = ssql[0] + "And DISPLN_NAME  like  N'" + oTools.CompileSQL(sSearchFor.ToString()) + "%' ORDER BY DISPLN_NAME";
                        }
                    }
                }
                // History is saved only when there was real search text, so empty searches are not
                // recorded.
                if (!sSearchFor.Equals(""))
                {
                    Search.CommomSearch cs = new Search.CommomSearch(ref oTools);
                    cs.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.DISCIPLINE);
                }
                iDataExists = oTools.GetData(oTools.Native, ssql, ref oDsView, ref sSQl);
                // Unlike LoadData, this rebinds even when zero rows come back, so a search with no
                // matches empties the list.
                if (iDataExists != -1 && oDsView != null && oDsView.Tables.Count > 0)
                {
                    // The key is set on DISPLN_CODE, as DeleteData needs for Rows.Find. The nodes
                    // are cleared before the new source is bound.
                    oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["DISPLN_CODE"] };
                    oDsView.Tables[0].AcceptChanges();
                    xtlDiscipline.ClearNodes();
                    xtlDiscipline.DataSource = oDsView.Tables[0].DefaultView;
                    xtlDiscipline.KeyFieldName = "DISPLN_CODe";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters"); } catch { }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Passes the form by ref to CGuiApi.CustomiseUI under this assembly's name. Whatever it
        /// returns, nothing more happens here, and any exception is ignored.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi cGuiApi = new Shared.CGuiApi();
            Form form = null;
            string sRoles = string.Empty;
            try
            {
                form = this;
                if (cGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                    ref form, ref sRoles) != 1) return;
            }
            catch { }
        }

        /// <summary>
        /// Help is handled entirely by oTools.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        #endregion
    }
}
