/*
 * Holds the controls, fields and start-up code of a WinForms form that keeps two parallel sets of
 * checklist rule data: an assign set shown in grdRules and a trigger set shown in grdTriggerRule.
 * Each set lives in its own DataSet with header, details and filter tables. The constructor that
 * takes arguments stores the checklist ID, the shared Shared.Tools instance and the caller's
 * rules-and-trigger DataSet; the parameterless one only builds the controls. LoadAssignDataset and
 * LoadTriggerDataset give each empty table a fixed column schema, and rebind their grid when the
 * header table is empty. Both report failures the same way: they log through oTools and then show
 * a warning box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using WBizLogics;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using Shared;
using WMstLogics;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        #region Controls
        /// <summary>
        /// Standard designer container for components that are not controls; it starts null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Repository items are the in-place editors for grid cells. One item can serve several
        /// columns, so changing a setting on one item changes every column that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiTriggerGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTrigWFStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiTrigOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiTrigAppendBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiPrimRuleWFFilter;
        private System.Windows.Forms.Panel pnlAssign1;
        private System.Windows.Forms.Button btnAssignRemoveCriteria;
        private System.Windows.Forms.Button btnAssignAddCriteria;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCloseBracket;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiOpenBracket;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiAppendBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpObjectType;
        /// <summary>
        /// LoadAssignDataset binds this grid to the first table of oDsAssignRules, but only when
        /// that dataset's header table has no rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdRules;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCritriea;
        private DevExpress.XtraGrid.Columns.GridColumn gcObject1;
        private DevExpress.XtraGrid.Columns.GridColumn gcSLNo1;
        private DevExpress.XtraGrid.Columns.GridColumn gccondition1;
        private DevExpress.XtraGrid.Columns.GridColumn gcCondition2;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription1;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyType1;
        private DevExpress.XtraGrid.Columns.GridColumn gcOperator1;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyValue1;
        private DevExpress.XtraGrid.Columns.GridColumn gcCondition3;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRules;
        private DevExpress.XtraGrid.Columns.GridColumn gcObjects;
        private DevExpress.XtraGrid.Columns.GridColumn gcRule_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcRuleName;
        private DevExpress.XtraGrid.Columns.GridColumn gcRecurringType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private System.Windows.Forms.Panel pnlTrigger1;
        private System.Windows.Forms.Button btnTriggerRemoveCriteria;
        private System.Windows.Forms.Button btnTriggerAddCriteria;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAssignEditRule;
        private System.Windows.Forms.Button btnAssignAddRule;
        private System.Windows.Forms.Button btnAssignRemoveRule;
        private System.Windows.Forms.Button btnTriggerRemoveRule;
        private System.Windows.Forms.Button btnTriggerEditRule;
        private System.Windows.Forms.Button btnTriggerAddRule;
        private DevExpress.XtraGrid.Columns.GridColumn RULE_ID;
        /// <summary>
        /// LoadTriggerDataset binds this grid to the first table of oDsTriggerRules, under the same
        /// empty-header condition as grdRules.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdTriggerRule;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTriggerCriteria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rp_Trigg_ObjectType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_trigg_Append;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_trigg_OpenBracket;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gcTiggerOperator;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rp_trigg_operator;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_trigg_CloseBracket;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTriggerRules;
        private DevExpress.XtraGrid.Columns.GridColumn gcObj;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView25;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView26;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView28;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView29;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView30;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView31;
        private System.Windows.Forms.ContextMenuStrip cmnuAssign;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyAssignCriteria;
        private System.Windows.Forms.ToolStripMenuItem tsmPasteAssignCriteria;
        private System.Windows.Forms.ContextMenuStrip cmnuTrigger;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyTriggerCriteria;
        private System.Windows.Forms.ToolStripMenuItem tsmPasteTriggerCriteria;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbCreateTriggerRule;
        private System.Windows.Forms.ToolStripButton tsbEditTriggerRule;
        private System.Windows.Forms.ToolStripButton tsbDeleteTriggerRule;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbCreateAssignRule;
        private System.Windows.Forms.ToolStripButton tsbEditAssignRule;
        private System.Windows.Forms.ToolStripButton tsbDeleteAssingRule;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.Columns.GridColumn gcFilterAvailable;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiFilterAvailable;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rp_HyperLink;
        #endregion Controls

        #region Form Properties
        /// <summary>
        /// Public and settable, so the code that opens the form can hand in a criteria DataSet or
        /// read one back. It has no initializer and is null until something sets it.
        /// </summary>
        public DataSet oDsCriteria { get; set; }
        /// <summary>
        /// Starts null, unlike the DataSets and DataTables in the next region, which are created
        /// empty when the form object is built.
        /// </summary>
        DataSet oDsCustomProp = null;
        #endregion Form Properties

        #region Global Variables

        /// <summary>
        /// Only the argument constructor sets this field. With the parameterless constructor it
        /// stays null, and the catch blocks of both Load methods use it for ErrorLog and
        /// ApplicationName.
        /// </summary>
        Shared.Tools oTools = null;
        /// <summary>
        /// Each DataSet and DataTable in this region is created with no tables and no columns, so
        /// none of them is null when the form starts.
        /// </summary>
        DataSet oDsProperty = new DataSet();
        int iObjType = -1, iEdit = 0;
        DataTable odtSelectedCHK = new DataTable();
        /// <summary>
        /// LoadAssignDataset only adds columns to tables this DataSet already contains. As created
        /// here it holds none, so the tables CHECKLIST_RULE_HEADER, CHECKLIST_RULE_DETAILS and
        /// CHECKLIST_RULE_FILTER must be added to it before that method has any effect.
        /// </summary>
        DataSet oDsAssignRules = new DataSet();
        DataTable oDtRules = new DataTable();
        DataTable oDtTrigger = new DataTable();
        DataSet oDsTrigger = new DataSet();
        /// <summary>
        /// LoadTriggerDataset relies on the same three table names in this DataSet and, like the
        /// assign side, never creates them itself.
        /// </summary>
        DataSet oDsTriggerRules = new DataSet();
        string sLastGroup = string.Empty;
        /// <summary>
        /// The argument constructor replaces this empty DataSet with the caller's. DataSet is a
        /// reference type, so the form and the caller then share one object, and changes made
        /// through this field are visible to the caller.
        /// </summary>
        DataSet oDsRulesandTrigger = new DataSet();
        string sLastCriteriaCopiedView = string.Empty;

        #endregion Global Variables

        #region Constructors

        /// <summary>
        /// Builds the controls only: oTools stays null, iChkLstID keeps -1 and oDsRulesandTrigger
        /// keeps its empty DataSet.
        /// </summary>
        public frmChecklistRuleandTriggerMaster()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the controls first and then stores the three arguments. roTools is passed by ref,
        /// but only its current reference is copied into oTools; assigning a new value to oTools
        /// later does not change the caller's variable.
        /// </summary>
        public frmChecklistRuleandTriggerMaster(int iCKlst, DataSet oDsRlandTrigr, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            // Overwrites the -1 that the field initializer has already put in iChkLstID. Field
            // initializers run before any constructor body, even when the field is declared
            // further down the class.
            iChkLstID = iCKlst;
            oDsRulesandTrigger = oDsRlandTrigr;

        }

        #endregion Constructors

        private void btnRuleAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These fields are declared after the constructors, but as field initializers they still
        /// take their values before either constructor body runs.
        /// </summary>
        int iChkLstID = -1;
        int iCHK_AssignRuleID = -1;
        int iChkl_rule_ID = -1;
        int iChkl_Trigger_ID = -1;
        int ifromRule = 1;
        int iSelAssignRuleID = 0;
        int iSelTriggerRuleID = 0;
        /// <summary>
        /// Two separate tables, each created with no columns. Keeping one per side means filling
        /// one of them leaves the other unchanged.
        /// </summary>
        DataTable oDtAsgCriteriaClipboard = new DataTable();
        DataTable oDtTrgCriteriaClipboard = new DataTable();
        DataTable oDtRemovedCriterias = new DataTable();
        DataSet oDsRemoveRules = new DataSet();
        DataSet oDsRemoveTrigger = new DataSet();

        /// <summary>
        /// Editors for the assign side, created once per form instance. The rpiTrigger set below is
        /// a separate set of instances, so configuring one side's date editor, for example, leaves
        /// the other side's date editor as it was.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiSelectDate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiSelection = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbStatus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbOriginType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnWrenchLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiLov = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        /// <summary>
        /// Trigger-side counterparts of the ten editors above, matched one to one by type and by
        /// name apart from the Trigger prefix.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rpiTriggerDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTriggerSelectDate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTriggerString = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiTriggerNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTriggerSelection = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbTriggerStatus = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricbTriggerOriginType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTriggerBtnLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiTriggerBtnWrenchLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiTriggerLov = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

        /// <summary>
        /// This editor has no counterpart in the assign-side set.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTriggerNoOfRev = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

        #region RuleData
        /// <summary>
        /// Gives the three assign tables their column schema. A table is handled only if the
        /// dataset holds it and it has zero rows: a table with rows is left as it is, and a missing
        /// table is not created. For example, an empty header, details and filter table end with 9,
        /// 21 and 4 columns. The steps run in that order, so an exception in the header step leaves
        /// the details and filter tables untouched.
        /// </summary>
        void LoadAssignDataset()
        {
            try
            {
                // This null check is the only guard on the dataset itself. oDsAssignRules is
                // created at construction, so it is null only if something later assigns null to
                // it.
                if (oDsAssignRules != null)
                {
                    if (oDsAssignRules.Tables.Contains("CHECKLIST_RULE_HEADER"))
                    {
                        // The test is the row count, not the column count. An empty table that
                        // already has any of the names below makes Columns.Add throw
                        // DuplicateNameException. That jumps to the catch block and skips every
                        // later column and table.
                        if (oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Rows.Count == 0)
                        {
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_NAME", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_TEXT", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RECURRING_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("OBJECT_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("VALIDATE_EVENT", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RELATED_RULE_ID", typeof(int));

                            oDsAssignRules.Tables["CHECKLIST_RULE_HEADER"].AcceptChanges();
                            // Binds to the DefaultView of Tables[0], the first table by position
                            // rather than by name, so the grid shows the header table only while
                            // it sits first in the dataset. The binding happens only in this
                            // empty-header branch; a header table that already has rows does not
                            // rebind grdRules here.
                            grdRules.DataSource = oDsAssignRules.Tables[0].DefaultView;

                        }
                    }
                    if (oDsAssignRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                    {
                        if (oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count == 0)
                        {
                            // Details schema of 21 columns. PROPERTY_VALUE_INT is declared as a
                            // string column, so its values are held as text, and code that reads
                            // it as a number has to parse it.
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_DETAIL_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION1", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION2", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("OPERATOR", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_VALUE_INT", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_VALUE", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_KEY_VALUE", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION3", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("SL_NO", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DESCRIPTION", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("FIELD_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DATA_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("FIELD_NAME", typeof(string));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("LOV_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("OBJECT_TYPE", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("ROW_STATUS", typeof(string));

                            oDsAssignRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();
                        }
                    }
                    if (oDsAssignRules.Tables.Contains("CHECKLIST_RULE_FILTER"))
                    {
                        if (oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].Rows.Count == 0)
                        {
                            // The assign filter table gets 4 columns. It lacks the ROW_STATUS,
                            // PARENT_ITEM_ID, ITEM_TYPE and ITEM_DESCRIPTION columns that the
                            // trigger filter table receives.
                            oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("RULE_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("CHECKLIST_ITEM_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("INHERITED_FROM_ITEM_ID", typeof(int));
                            oDsAssignRules.Tables["CHECKLIST_RULE_FILTER"].AcceptChanges();
                        }
                    }


                }
            }
            catch (Exception exc)
            {
                // Logging sits in its own try block, so any exception the logger throws is
                // discarded and the method goes on to the warning message.
                try
                {
                    // Passes the full exception text, the short message, the running method's name
                    // (reflection gives LoadAssignDataset here), the form's Name and its
                    // namespace.
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch (Exception)
                {
                }
                // The box appears only when the message has non-blank text. A message of only
                // spaces trims to length 0 and shows nothing.
                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Trigger Sections

        #region Functions
        /// <summary>
        /// Trigger counterpart of LoadAssignDataset, with the same empty-table rule, step order and
        /// error handling but wider schemas. The header gets 10 columns, adding IS_FILTER_EXIST;
        /// the details table gets up to 23 and the filter table 8. It binds grdTriggerRule instead
        /// of grdRules.
        /// </summary>
        void LoadTriggerDataset()
        {
            try
            {
                if (oDsTriggerRules != null)
                {
                    if (oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_HEADER"))
                    {
                        // As on the assign side, an empty table that already carries one of these
                        // names makes Add throw, which ends the method in the catch block.
                        if (oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Rows.Count == 0)
                        {
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_NAME", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RULE_TEXT", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RECURRING_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("OBJECT_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("VALIDATE_EVENT", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("IS_FILTER_EXIST", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Columns.Add("RELATED_RULE_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].AcceptChanges();
                            // Again binds by position to Tables[0], and only when the header table
                            // was empty.
                            grdTriggerRule.DataSource = oDsTriggerRules.Tables[0].DefaultView;
                        }
                    }

                    if (oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_DETAILS"))
                    {
                        if (oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Count == 0)
                        {
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_DETAIL_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION1", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION2", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("OPERATOR", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_VALUE_INT", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_VALUE", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_KEY_VALUE", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("CONDITION3", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("PROPERTY_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("SL_NO", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DESCRIPTION", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("FIELD_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DATA_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("FIELD_NAME", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("RULE_TYPE", typeof(int));
                            // OBJECT_TYPE comes before LOV_TYPE here, the reverse of the assign
                            // details table. Grid columns bind by name, so the order matters only
                            // to code that reads columns by index.
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("OBJECT_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("LOV_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("ROW_STATUS", typeof(string));

                            // These two adds are the only ones in either method guarded by
                            // Columns.Contains. An existing DESTINATION_STAGE_ID or
                            // DESTINATION_STAGE_NAME column is kept rather than raising
                            // DuplicateNameException. They are reached only if the 21 unguarded
                            // adds above succeed.
                            if (!oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Contains("DESTINATION_STAGE_ID")) oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DESTINATION_STAGE_ID", typeof(int));
                            if (!oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Contains("DESTINATION_STAGE_NAME")) oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Columns.Add("DESTINATION_STAGE_NAME", typeof(string));

                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();
                        }
                    }
                    if (oDsTriggerRules.Tables.Contains("CHECKLIST_RULE_FILTER"))
                    {
                        if (oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Rows.Count == 0)
                        {
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("CHECKLIST_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("RULE_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("CHECKLIST_ITEM_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("INHERITED_FROM_ITEM_ID", typeof(int));
                            // ROW_STATUS and the three item columns after it are the four filter
                            // columns the assign side lacks, which gives 8 in all.
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("ROW_STATUS", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("PARENT_ITEM_ID", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("ITEM_TYPE", typeof(int));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].Columns.Add("ITEM_DESCRIPTION", typeof(string));
                            oDsTriggerRules.Tables["CHECKLIST_RULE_FILTER"].AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Same logging pattern as the assign side; here reflection reports
                // LoadTriggerDataset as the method name.
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch (Exception)
                {
                }
                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        /// <summary>
        /// These six fields have no initializers and stay null until assigned. Their names differ
        /// from the designer fields only in underscores or case, for example rp_ObjectType here
        /// against rpObjectType and rp_Trigg_ObjectType above. Each of them is a separate field.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rp_ObjectType;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_OpenBracket;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_CloseBracket;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rp_Operator;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox rp_Append;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rp_ChecklistType;

        bool bSuccess = true;
        int iPrimaryWFStageID = 0;
        int iPrimaryWFTeamID = 0;
        int iTrigRuleID = -1;
        int iChklistPrimaryRuleID = -1;
        /// <summary>
        /// These three fields are public, so the code that opens the form can read or set them, for
        /// example after the form closes. They start at false, 0 and 0.
        /// </summary>
        public bool bUpdateEditWf = false;
        public int iGlobal_iCHKL_Rule_DT_ID = 0;
        public int iGlobal_slNO = 0;

        #endregion

    }
}
