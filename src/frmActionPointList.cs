/*
 * Shows the action point master list in a flat tree list and lets the user add, edit, remove and
 * search entries, and pass a chosen description back to the caller. The list rows live in oDsView,
 * which LoadData and SearchData fill through oTools.GetData and bind to xtlActionPoint with
 * ACTION_POINT_ID as primary key; DeleteData later relies on that key to drop the removed row
 * locally. Add, Properties and Remove first ask WSecurity whether the login may perform that
 * action, then open frmActionPointEntry or run DeleteData. Each selection change appends the
 * selected description to the caller's dataset, ods.
 */
#region Using Directives

using Masters;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

#endregion

namespace Masters
{
    /// <summary>
    /// A list form whose selection is written into a dataset owned by the code that opened it.
    /// </summary>
    public class frmActionPointList : System.Windows.Forms.Form
    {


        #region Delegate
        /// <summary>
        /// The handlers invoke this delegate right away on the UI thread, so calling through it
        /// behaves the same as calling the target method directly.
        /// </summary>
        public delegate void Mydelegate();
        #endregion

        #region UI Designer generated code
        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn1;
        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn2;
        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn3;
        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn4;
        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn5;
        DevExpress.XtraTreeList.TreeList xtlActionPoint;

        DevExpress.XtraTreeList.Columns.TreeListColumn     treeListColumn6;

        private WSecurity.Tools oSecurity;

        #endregion

        #region class level variables
        /// <summary>
        /// The shared tools object taken from the caller; it is used for every query, message
        /// lookup and error log entry.
        /// </summary>
        Shared.Tools    oTools                      = null;
        /// <summary>
        /// oDsView holds the rows shown in the tree list and is shared by reference with the entry
        /// form; ods is replaced in the constructor by the caller's dataset.
        /// </summary>
        System.Data.DataSet
            oDsView                                 = new System.Data.DataSet(),
            ods                                     = new System.Data.DataSet();
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel s;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructor and destructor
        /// <summary>
        /// sView is accepted but not stored; only the tools object and the caller's dataset are
        /// kept.
        /// </summary>
        public frmActionPointList(string sView, ref Shared.Tools roTools, ref DataSet roDs)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
            // DataSet is a reference type, so ods now points at the caller's own dataset, and rows
            // that SelectActionPoint adds there are visible to the caller.
            ods = roDs;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the toolbar (look-for combo, search, clear, add, properties, remove, help) and a
        /// read-only tree list without a root line, and wires each button, the combo's KeyUp and
        /// the tree's selection events to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActionPointList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlActionPoint = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlActionPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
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
            this.tsbCmbLookFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyUp);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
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
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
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
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "ACTION_POINT_ID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "ACTION_POINT_DESC";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "ACTION_POINT_ID";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "ACTION_POINT_DESC";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "ACTION_POINT_ID";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // xtlActionPoint
            // 
            this.xtlActionPoint.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6});
            resources.ApplyResources(this.xtlActionPoint, "xtlActionPoint");
            this.xtlActionPoint.Name = "xtlActionPoint";
            this.xtlActionPoint.OptionsBehavior.Editable = false;
            this.xtlActionPoint.OptionsMenu.EnableColumnMenu = false;
            this.xtlActionPoint.OptionsMenu.EnableFooterMenu = false;
            this.xtlActionPoint.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlActionPoint.OptionsView.ShowFocusedFrame = false;
            this.xtlActionPoint.OptionsView.ShowRoot = false;
            this.xtlActionPoint.SelectionChanged += new System.EventHandler(this.xtlActionPoint_SelectionChanged);
            this.xtlActionPoint.DoubleClick += new System.EventHandler(this.xtlActionPoint_DoubleClick);
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "ACTION_POINT_DESC";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmActionPointList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlActionPoint);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmActionPointList";
            this.Load += new System.EventHandler(this.frmActionPointList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlActionPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        #region event handlers
        /// <summary>
        /// Opens the entry form in Add mode and then tries to move focus onto the new record.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool bHavePermission = false;
                string sMessage = string.Empty;

                WSecurity.CSecurity myWSecurity = new WSecurity.CSecurity(ref oTools);
                // Object 46 with Add access; Properties and Remove make the same call with their
                // own access level, so each action is checked separately.
                bHavePermission = myWSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Actionpoint, 46, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sMessage);

                if (!(bHavePermission))
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


                // An empty ID together with DBOperation.Add opens a blank entry; oDsView is passed
                // by reference so the entry form works on the same rows the tree is bound to.
                frmActionPointEntry  oActionPointEntry = new frmActionPointEntry(ref oTools, "", ref oDsView, NumberGenerator.NumberGen.DBOperation.Add);
                oActionPointEntry.StartPosition = FormStartPosition.CenterScreen;
                oActionPointEntry.ShowDialog();

                // The focus is first moved to the last node and scrolled into view, then moved
                // again to the node whose ACTION_POINT_ID equals the entry form's iPointID.
                if (xtlActionPoint.Nodes.Count > 0)
                {
                    xtlActionPoint.FocusedNode = this.xtlActionPoint.Nodes.LastNode;
                    xtlActionPoint.MakeNodeVisible(this.xtlActionPoint.Nodes.LastNode);
                    TreeListNode tln = this.xtlActionPoint.FindNodeByFieldValue("ACTION_POINT_ID", oActionPointEntry.iPointID); // Used to find a node by field value
                    xtlActionPoint.FocusedNode=tln ;//Used to select a value 
                    // The last node is also marked selected, which raises SelectionChanged and so
                    // appends its description to ods.
                    xtlActionPoint.Nodes.LastNode.Selected = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch { }
            }
        }
        /// <summary>
        /// Opens the entry form in Modify mode for the first selected row.
        /// </summary>
        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            try
            {

                // This exception goes to the catch below, which both shows "Please select an
                // entry." and writes it to the error log; the permission check is reached only
                // when a row is selected.
                if (this.xtlActionPoint.Selection.Count == 0) throw new Exception("Please select an entry.");


                bool bHavePermission = false;
                string sMessage = string.Empty;

                WSecurity.CSecurity myWSecurity = new WSecurity.CSecurity(ref oTools);
                bHavePermission = myWSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Actionpoint, 46, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Properties, ref sMessage);

                if (!(bHavePermission))
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


                // Only the first selected node is used, even when several are selected.
                string strId = this.xtlActionPoint.Selection[0]["ACTION_POINT_ID"].ToString();
                frmActionPointEntry  oCategoryMaster = new frmActionPointEntry(ref oTools, strId, ref oDsView, NumberGenerator.NumberGen.DBOperation.Modify);
                oCategoryMaster.StartPosition = FormStartPosition.CenterScreen;
                oCategoryMaster.ShowDialog();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnProperties_Click", this.Name, "Masters");
                }
                catch { }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unlike the other buttons this has no try block; DeleteData handles and reports its own
        /// errors.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            bool bHavePermission = false;
            string sMessage = string.Empty;

            WSecurity.CSecurity myWSecurity = new WSecurity.CSecurity(ref oTools);
            bHavePermission = myWSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Actionpoint, 46, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMessage);

            if (!(bHavePermission))
            {
                MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }


            Mydelegate  oMydelegate = new Mydelegate(DeleteData);
            // DeleteData takes the record from Selection[0]; with no selection it fails there and
            // shows the generic M_2132 message.
            oMydelegate();

        }

        /// <summary>
        /// Loads the list, applies UI customisation, and then registers the form with the plug-in
        /// manager; any exception in these steps is caught and not shown.
        /// </summary>
        private void frmActionPointList_Load(object sender, System.EventArgs e)
        {
            try
            {
                Mydelegate  oMydelegate = new Mydelegate(LoadData);
                oMydelegate();
                this.Localise();

                //-- Initializing PlugIn
                Shared.CWEIManager myCWEIManager;
                // The plug-in manager receives the form itself as an object reference and an empty
                // activity ID, keyed by the executing module name and this form's name.
                myCWEIManager = new Shared.CWEIManager(ref oTools);
                object AppIDx = null;
                AppIDx = this;
                string sActivityId = System.String.Empty;
                myCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                             this.Name, ref AppIDx, ref sActivityId);
            }
            catch (Exception ex)
            {

            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Mydelegate  oMydelegate = new Mydelegate(SearchData);
            oMydelegate();
        }

        /// <summary>
        /// LoadData runs before the text is cleared, so the list returns to every row and the combo
        /// is refilled before it is emptied.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            Mydelegate oMydelegate = new Mydelegate(LoadData);
            oMydelegate();
            tsbCmbLookFor.Text = "";
        }

        private void xtlActionPoint_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires on each selection change, including the one btnAdd_Click causes, so the caller's
        /// dataset can gain one row per change.
        /// </summary>
        private void xtlActionPoint_SelectionChanged(object sender, EventArgs e)
        {

            Mydelegate oMydelegate = new Mydelegate(SelectActionPoint);
            oMydelegate();
        }

        /// <summary>
        /// Only Return starts a search; other keys just edit the combo text.
        /// </summary>
        private void tsbCmbLookFor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    Mydelegate oMydelegate = new Mydelegate(SearchData);
                    oMydelegate();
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

        #endregion

        #region Methods
        /// <summary>
        /// Deletes the first selected action point after confirmation and a usage check, then
        /// removes the same row from oDsView so the tree updates without a reload.
        /// </summary>
        private void DeleteData()
        {
            string[] saSQL = new string[1];
            string sConstr = string.Empty;
            string sId = string.Empty;
            string sAction = string.Empty;
            string[] sReturn = new string[1];
            int iRet = 0;



            try
            {
                //--- retrieving ActionPoint ID and Name
                sId = this.xtlActionPoint.Selection[0]["ACTION_POINT_ID"].ToString();
                // The description is read for the usage check, because CanDelete matches meeting
                // details by text rather than by ID.
                sAction = this.xtlActionPoint.Selection[0]["ACTION_POINT_DESC"].ToString();
                //--- delete data
                if (sId != null)
                {
                   
                        // Button2 (No) is the default, so pressing Enter at the prompt cancels the
                        // delete.
                        if ((System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_322"),
                                oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes))
                        {
                            //--- check whether the Action Point in the Mom_details table
                            if (sAction != null)
                            {
                                // A result of 0 (in use) or -1 (check failed) stops the delete.
                                // CanDelete compares by description text, not by ID, because the
                                // meeting details are checked on ACT_REQ.
                                iRet = CanDelete(sAction);
                                // Both stop branches reset the cursor before returning, since they
                                // skip the reset at the end of the method.
                                if (iRet == -1)
                                {
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"),1200137,true ));
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                                if (iRet == 0)
                                {
                                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3762"),1100350,false) ,
                                            oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }


                          
                            //--- process for deleting
                            try
                            {
                                // The ID goes through CompileSQL before it is placed inside the
                                // N'...' literal.
                                saSQL[0] = "DELETE " +
                                            " FROM ACTION_POINT_MASTER " +
                                            "WHERE ACTION_POINT_ID = N'" + oTools.CompileSQL(sId) + "'";

                                // Only a return of -1 counts as failure here; any other value
                                // removes the row locally.
                                iRet = oTools.ExecuteSQL("NATIVE", saSQL, ref sReturn, ref sConstr);
                            if (iRet != -1)
                            {
                                // Rows.Find works only because LoadData or SearchData set
                                // ACTION_POINT_ID as the table's primary key.
                                DataRow r = oDsView.Tables[0].Rows.Find(sId);
                                oDsView.Tables[0].Rows.Remove(r);
                                oDsView.AcceptChanges();

                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_98"),
                                oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // After the delete, focus moves to the first remaining node; an
                                // empty tree keeps no focus.
                                if (xtlActionPoint.Nodes.Count > 0)
                                {
                                    xtlActionPoint.FocusedNode = this.xtlActionPoint.Nodes.FirstNode;
                                }
                            }




                        }

                        catch (Exception a)
                        {
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"),1200137,true ));
                            try
                            {
                                oTools.ErrorLog(a.ToString(), a.Message, "DeleteData", this.Name, "Masters");
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the inner delete block, such as an empty selection, end up here.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2132"),1100343,false),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                }
                catch { }
            }
            // Reached on every path except the early returns, which reset the cursor themselves.
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Fetches every action point into oDsView, binds it to the tree list, and refills the
        /// look-for combo.
        /// </summary>
        private void LoadData()
        {
            string[] sList = new string[1];
            string retMsg = string.Empty;


            int iRet = -1;

            oSecurity = new WSecurity.Tools(ref oTools);


            try
            {
                // No WHERE clause, so the whole ACTION_POINT_MASTER table is loaded; the leading
                // "*," is part of the request format oTools.GetData takes.
                sList[0] =  "*," +
                            "SELECT  "+
                            "ACTION_POINT_ID,"+
                            "ACTION_POINT_DESC  "+
                            "FROM ACTION_POINT_MASTER ";

                // On -1 the tree keeps its previous binding, but the combo is still refilled
                // below.
                iRet = this.oTools.GetData(oTools.Native, sList, ref oDsView, ref retMsg);
                if (iRet != -1)
                {
                    if ((oDsView != null) && (oDsView.Tables != null))
                    {
                        System.Data.DataColumn[] oCol = new System.Data.DataColumn[1];
                        oCol[0] = oDsView.Tables[0].Columns["ACTION_POINT_ID"];
                        // The primary key is set after every fetch, since DeleteData's Rows.Find
                        // depends on it.
                        oDsView.Tables[0].PrimaryKey = oCol;
                        oDsView.Tables[0].AcceptChanges();
                        xtlActionPoint.ClearNodes();
                        // ClearNodes runs first, then the tree is bound to the table's
                        // DefaultView.
                        xtlActionPoint.DataSource = this.oDsView.Tables[0].DefaultView;
                        xtlActionPoint.KeyFieldName = "ACTION_POINT_Id";
                    }


                    if (xtlActionPoint.Nodes.Count > 0)
                    {
                        xtlActionPoint.FocusedNode = this.xtlActionPoint.Nodes.FirstNode;
                    }
                }


                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Fills the look-for combo for the ACTIONPOINT module of the common search helper.
                oSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ACTIONPOINT);
            }
            catch (Exception  oErr)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"),1200137,true));
                try
                {
                    oTools.ErrorLog(oErr.ToString(), oErr.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs the same list query as LoadData, narrowed by a prefix match on the description when
        /// the combo has text, and rebinds the tree to the result.
        /// </summary>
        private void SearchData()
        {
            string[] saSearch = new string[1];
            int f;
            string retMsg = "";
            string sGetValue = string.Empty;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // This base filter keeps the query valid when no search text is added, so a blank
                // combo returns the full list the same way LoadData does.
                saSearch[0] = "*," +
                          "SELECT "+
                            "ACTION_POINT_ID,"+
                            "ACTION_POINT_DESC  "+
                            "FROM  "+
                            "ACTION_POINT_MASTER "+
                            "WHERE ACTION_POINT_ID<>'-999' ";
                // A selected item with blank text passes this test, but the nested checks then add
                // no filter.
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        tsbCmbLookFor.Visible = true;
                        sGetValue = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            // The text is trimmed and upper-cased first; typing " rev" appends
                            // "And ACTION_POINT_DESC like N'REV%' ORDER BY ACTION_POINT_DESC". The
                            // ORDER BY is only present when a filter is added.
                            saSearch[0] += "And ACTION_POINT_DESC  like  N'" + oTools.CompileSQL(sGetValue.ToString()) + "%' ORDER BY ACTION_POINT_DESC" ;


                        }



                    }
                }


                // Only a non-empty search term is saved to the combo history.
                if (!sGetValue.Equals(""))
                {
                    Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                    oSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.ACTIONPOINT);
                }

                // The result goes into the same oDsView that Add, Properties and DeleteData use,
                // so those work on the filtered rows afterwards.
                f = oTools.GetData(oTools.Native, saSearch, ref oDsView, ref retMsg);
                if (f != -1)
                {
                    if ((oDsView != null) && (oDsView.Tables.Count != 0))
                    {
                        System.Data.DataColumn[] oCol = new System.Data.DataColumn[1];
                        oCol[0] = oDsView.Tables[0].Columns["ACTION_POINT_ID"];
                        oDsView.Tables[0].PrimaryKey = oCol;
                        oDsView.Tables[0].AcceptChanges();
                        xtlActionPoint.ClearNodes();
                        xtlActionPoint.DataSource = this.oDsView.Tables[0].DefaultView;
                        xtlActionPoint.KeyFieldName = "ACTION_POINT_Id";

                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message,
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Appends the first selected node's description as a new row in the caller's first table;
        /// only ACTION_POINT_DESC is set on that row.
        /// </summary>
        private void SelectActionPoint()
        {
            string sActionPoint = string.Empty;
            try
            {

                if (this.xtlActionPoint.Selection.Count > 0)
                {
                    sActionPoint = this.xtlActionPoint.Selection[0]["ACTION_POINT_DESC"].ToString();
                }

                // Empty or whitespace descriptions, and the case with no selection, add nothing;
                // repeated selections of the same item add duplicate rows.
                if (sActionPoint.Trim() != string.Empty)
                {
                    // ods.Tables[0] must already exist with an ACTION_POINT_DESC column; otherwise
                    // the catch shows M_7714.
                    DataRow dr = ods.Tables[0].NewRow();
                    dr["ACTION_POINT_DESC"] = sActionPoint;
                    ods.Tables[0].Rows.Add(dr);
                    ods.AcceptChanges();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7714"),1100343,false),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "SelectActionPoint", this.Name, "Masters");
                }
                catch { }
            }
        }



        /// <summary>
        /// Checks whether an action point is still used in the meeting details
        /// </summary>
        /// <param name="sActiondes"></param>
        /// <returns></returns>
        private int CanDelete(string sActiondes)
        {
            // Returns 0 when the description is in use, 1 when it may be deleted, and -1 when the
            // check itself fails.
            int iRet = -1;
            string sConstr = "";

            string[] saSQL = new string[2];
            DataSet oDs = new DataSet();

            // First count: how many master rows carry this exact description.
            saSQL[0] =  "*," +
                        "SELECT count(*) "+
                        "FROM ACTION_POINT_MASTER WHERE ACTION_POINT_DESC= N'" + oTools.CompileSQL(sActiondes) + "'";
            // Second count: how many MOM_DETAILS rows have this description in ACT_REQ; both
            // queries go in one GetData call and come back as Tables[0] and Tables[1].
            saSQL[1] =  "*," +
                        "SELECT count(*) "+
                        "FROM MOM_DETAILS WHERE ACT_REQ= N'"+ oTools.CompileSQL(sActiondes) +"'" ;


            try
            {
                iRet=this.oTools.GetData(this.oTools.Native, saSQL, ref oDs, ref sConstr);
                // Any return other than 1 is treated as failure; the thrown message is discarded
                // by the catch, which returns -1.
                if(iRet!=1)
                    throw new Exception(sConstr);               
                   
                // The record is reported in use only when exactly one master row has the
                // description and at least one meeting detail uses it. For example, counts 1 and 3
                // give 0, while counts 2 and 3 give 1, so the delete goes ahead.
                if (System.Convert.ToInt32(oDs.Tables[0].Rows[0][0]) == 1 && System.Convert.ToInt32(oDs.Tables[1].Rows[0][0]) >= 1)
                {  
                    iRet = 0; //Already being used
                }
                else
                {
                    iRet = 1; //Not being used
                }

                return iRet;
            }
            catch
            {
                return -1;
            }
        }

		/// <summary>
		/// This Method is to localise a form when
		/// the form opens the first time
		/// </summary>
		private void Localise()
		{
			// Applies the customisation for this assembly to the form through CGuiApi; called once
			// from the Load handler after the list is loaded.
			Shared.CGuiApi locGui = new Shared.CGuiApi();
			System.Windows.Forms.Form FormRef = null;

            string Message=string.Empty;
			try
			{
                FormRef = this;
                // The form is passed by reference together with a message string; the returned
                // message and any exception are ignored, so the form stays as designed if
                // customisation fails.
                locGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref FormRef, ref Message);
			}
			catch {}
		}

        /// <summary>
        /// Help is handled by the shared tools object rather than by this form.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
              oTools.ShowHelp_Event();
        }
        #endregion
    }
}
