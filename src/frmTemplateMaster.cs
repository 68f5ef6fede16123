/*
 * Windows Forms screen that lists document templates from TEMPLATE_HDR in a DevExpress TreeList
 * and, when opened with an order id, lets the user tick templates and save that choice against the
 * order. Filltemplates loads two tables into the shared oDsTemplates data set: the templates, and
 * a mapping from extension to file type. The tree binds to the first table's default view, so
 * search and selection work by changing RowFilter on that view instead of rebinding. Search text
 * is applied once as an SQL prefix filter when the list loads, then as a client-side RowFilter as
 * the user types, and the bDataFiled flag keeps that filtering from running before a successful
 * load. RefreshEvents recomputes which Options menu items are enabled from the selected row after
 * loads, clicks and searches, while add, edit, delete and double-click only show a notice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Nucleus_GateWay;
using System.Collections.Generic;
using Shared;


//
// Description:     Lists the document templates in the system
//

namespace Masters
{
    /// <summary>
    /// Works in two modes chosen by iOrder_id: 0 lists templates for browsing, and a positive id
    /// turns on the SEL check column and the Select button so the ticked set can be saved against
    /// that order. Most handlers catch every exception, show it with the M_14 message prefix, and
    /// then call oTools.ErrorLog inside an inner try whose failures are swallowed, so a logging
    /// error never raises a second dialog.
    /// </summary>
    public class frmTemplateMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplied by the caller through the constructors; every query, message, log entry and
        /// helper object in the form goes through it. The parameterless constructor leaves it null.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Replaced on each Filltemplates call. Tables[0] holds one row per template and feeds the
        /// tree; Tables[1] holds FILE_TYPE and the upper-cased FILE_EXTETION used to resolve a
        /// template's type. The RowFilter values on both default views are overwritten in turn by
        /// search, save, menu-state and details code.
        /// </summary>
        private DataSet oDsTemplates;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip TSUsers;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsSearchcryteria;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        /// <summary>
        /// Bound to oDsTemplates.Tables[0].DefaultView, so any RowFilter on that view changes which
        /// nodes exist and what Selection holds when the handlers read it.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTempName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileNLogic;
        private System.Windows.Forms.ToolStripButton btnSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsProjecDepent;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Bound to SEL through rpiSel, which stores 1 for a ticked box and 0 for an unticked one;
        /// UpdateOrderTemplates picks the ticked rows with the filter SEL=1.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelection;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenealogy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGENO_KEY;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiPD;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFILE_ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileNameLogic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcExt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiSel;
        private ToolStripDropDownButton tdbOption;
        private ToolStripMenuItem btnDetails;
        private ToolStripMenuItem btnPriview;
        private ToolStripMenuItem btnShowProjects;
        private ToolStripMenuItem btnCopyOut;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateToInsert;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpichkTemplate;
        private ToolStripButton tsbHelp;
        private ToolStripButton tsbCopyOut;
        private string sView = string.Empty;
        /// <summary>
        /// A value of 0 selects the browse query in Filltemplates. Values below 1 hide the Select
        /// button and make UpdateOrderTemplates return 1 at once. A positive value is placed in the
        /// ORDER_DOC_TEMPLATES join and sent as ORDER_ID to the project update.
        /// </summary>
        private int iOrder_id = 0;
        /// <summary>
        /// Becomes true only after GetData succeeds in Filltemplates, and DynamicSearch does
        /// nothing while it is false. tsbClear_Click clears it before emptying the search box, so
        /// the TextChanged event that the emptying raises does not filter rows that are about to be
        /// replaced.
        /// </summary>
        private bool bDataFiled = false;
        /// <summary>
        /// Built on the first Details click and reused afterwards; bSecurity keeps the result of
        /// the latest check.
        /// </summary>
        private WSecurity.CSecurity oCSecurity = null;
        private bool bSecurity = false;
        private System.ComponentModel.IContainer components = null;
        //
        // Constructor
        //
        public frmTemplateMaster()
        {
            // oTools and iOrder_id keep their field defaults here, null and 0.
            InitializeComponent();
        }

        //Constructor
        public frmTemplateMaster(ref Shared.Tools roTools, int iOrderid)
        {
            // The order id is stored before InitializeComponent runs; the load handler reads it
            // later to choose browse or order mode, and nothing else in the form changes it.
            oTools = roTools;
            iOrder_id = iOrderid;
            InitializeComponent();
        }

        public frmTemplateMaster( ref Shared.Tools roTools)
        {
            // Browse-mode constructor: iOrder_id stays 0, so the selection column and the Select
            // button stay hidden.
            oTools = roTools;
            InitializeComponent();
        }

        //////////////////////////////////////////////
        // Events
        /////////////////////////////////////////////

        //This event fills the list of templates when the form is loaded
        private void frmTemplateMaster_Load( object sender, System.EventArgs e)
        {
            try
            {
                 // Lets Selection hold several nodes. Copy-out walks all of them, while details,
                 // preview and show-projects require exactly one.
                 xtlTemplate.OptionsSelection.MultiSelect  = true;
                CWEIManager oCWEI = default(CWEIManager);
                object oParam  = null;
                // oCWEI receives the form itself as a ref object together with the module and form
                // names. A result other than Pass falls into the empty block, and loading carries
                // on.
                oCWEI = new CWEIManager(ref oTools);
                oParam = this;
                string sErrDescription = string.Empty;
                if ((oCWEI.Initialise( System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name , ref oParam, ref sErrDescription)) != (int) (NucleusEnumerators.ReturnCode_Nucleus.Pass))
                {
                }                
                // The list is loaded before the search combo is filled, so bDataFiled is already
                // true if later TextChanged events from tsSearch reach DynamicSearch.
                Filltemplates();
                Search.CommomSearch oCSearch = new Search.CommomSearch(ref oTools);
                // Fills the drop-down history for the TEMPLATE_MASTER module; DynamicSearch saves
                // new non-blank searches under the same module.
                oCSearch.FillSearchCombo(tsSearch, Search.CommomSearch.SearhModule.TEMPLATE_MASTER);
                FillSearchCriteria();
                // Select is offered only when an order id of at least 1 was passed.
                if (iOrder_id < 1) { btnSelect.Visible = false; }
                else { btnSelect.Visible = true; }
                Localise();
            }
            catch (System.Exception exp)
            {
                // Load failures are shown to the user and logged under the LoadData tag. The form
                // still opens with whatever was filled before the error.
                System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name , "Masters");
                }
                catch { }
            }
        }
        //
        // Method for doing dynamic search by user selecting multiple criteria search types
        //		
        private void FillSearchCriteria()
        {
            try
            {
                // Each criterion item packs a display label and the SQL column it filters, with
                // the padding returned by oTools.GetString between them. Filltemplates gets the
                // column back by cutting the item text at a fixed offset and trimming it. The
                // label must therefore end before that offset, and the whole item must be at least
                // that long, or Substring throws.
                tsSearchcryteria.Items.Add("Template Name" + oTools.GetString(" ", 1000) + "TEMPLATE_HDR.TEMPLATE_NAME" );
                // FillSearchCriteria adds only one criterion, so index 0 is the template-name
                // item.
                tsSearchcryteria.SelectedIndex = 0;
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        //This method fills the list of templates in the tree list control
        private void Filltemplates()
        {
            // Builds two queries, runs them in a single GetData call into a new oDsTemplates,
            // binds the tree to the first table and refreshes the menu states. The search text
            // filters rows on the server only here; later typing filters in memory through
            // DynamicSearch.
            int iRetVal = 1;
            string[] aStr = null;
            string sMessage = string.Empty;
            StringBuilder oSBQuery, oSBFilter;
            try
            {
                aStr = new string[2];
                oDsTemplates = new DataSet();
                oSBQuery = new StringBuilder();
                oSBFilter = new StringBuilder();       
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The SQL filter is added only when a criterion is chosen and the search box holds
                // non-blank text; otherwise every template is fetched.
                if (tsSearchcryteria.Text.Length > 0)
                {
                    if (!tsSearchcryteria.SelectedText.ToString().Trim().Equals(null) && !(tsSearchcryteria.SelectedIndex == -1))
                    {
                        if (tsSearch.Text.Trim() != "")
                        {
                            // The trimmed text after the fixed offset of the criterion item
                            // becomes the filtered column. The search text, passed through
                            // oTools.CompileSQL, is appended as a LIKE prefix that ends in %,
                            // inside an N-prefixed Unicode literal.
                            oSBFilter.Append(" Where " + tsSearchcryteria.Text.Substring(850, tsSearchcryteria.Text.Length - 850).Trim());
                            oSBFilter.Append(" like  N'" + oTools.CompileSQL(tsSearch.Text) + "%' ");
                        }
                    }
                }
                // Browse mode: SEL is the constant 0 and the selection column is hidden by setting
                // VisibleIndex to -1.
                if (iOrder_id == 0)
                {
                    tlcSelection.VisibleIndex = -1;                
                    // Each query handed to GetData in this form starts with the same *, prefix.
                    // FILE_INDEX is left-joined, so templates without a stored file still appear
                    // with a null ORIGINAL_F_NAME. TEMPLALATE_TO_INSERT is turned from null into
                    // 0.
                    oSBQuery.Append("*,SELECT  TEMPLATE_HDR.TEMPLATE_ID, TEMPLATE_HDR.TEMPLATE_NAME,FILE_INDEX.ORIGINAL_F_NAME, ");
                    oSBQuery.Append(" TEMPLATE_HDR.FILE_ID, ISNULL(TEMPLATE_HDR.TEMPLALATE_TO_INSERT,0) as TEMPLALATE_TO_INSERT,0 SEL ,TEMPLATE_TYPE,");
                    // FILE_NAMING_LOGIC 0 shows the template-name pattern. Any other value, null
                    // included, fails the WHEN test and shows the document-number pattern.
                    oSBQuery.Append(" CASE when FILE_NAMING_LOGIC=0 THEN '<Template name>_<Index number>.<Extension>' ELSE ");
                    oSBQuery.Append(" '<Document number><Sheet number><Internal Revision Number>.<Extension>' END  as FILE_NAMING_LOGIC_STR, FILE_NAMING_LOGIC,PROJECT_DEPENDENT ");
                    oSBQuery.Append(" FROM TEMPLATE_HDR  ");
                    oSBQuery.Append(" LEFT OUTER JOIN FILE_INDEX ON TEMPLATE_HDR.FILE_ID = FILE_INDEX.FILE_ID ");
                    oSBQuery.Append(oSBFilter.ToString());
                    oSBQuery.Append(" ORDER BY TEMPLATE_HDR.TEMPLATE_NAME");
                }
                else
                {
                    // Order mode: the selection column becomes the first visible column.
                    tlcSelection.VisibleIndex = 0; 
                    oSBQuery.Append("*,SELECT  TEMPLATE_HDR.TEMPLATE_ID, TEMPLATE_HDR.TEMPLATE_NAME,FILE_INDEX.ORIGINAL_F_NAME, ");
                    oSBQuery.Append(" TEMPLATE_HDR.FILE_ID, ISNULL(TEMPLATE_HDR.TEMPLALATE_TO_INSERT,0) as TEMPLALATE_TO_INSERT,");
                    // ORDER_DOC_TEMPLATES is joined on this order only, so a template already
                    // linked to the order gets SEL 1 and appears ticked. A template with no link
                    // row gets a null ORDER_ID, fails the >0 test and gets SEL 0.
                    oSBQuery.Append(@" CASE when ORDER_DOC_TEMPLATES.ORDER_ID>0 THEN 1 ELSE 0 END SEL,TEMPLATE_TYPE,");
                    oSBQuery.Append(" CASE when FILE_NAMING_LOGIC=0 THEN '<Template name>_<Index number>.<Extension>' ELSE ");
                    oSBQuery.Append(" '<Document number><Sheet number><Internal Revision Number>.<Extension>' END  as FILE_NAMING_LOGIC_STR, FILE_NAMING_LOGIC,PROJECT_DEPENDENT ");
                    oSBQuery.Append(" FROM TEMPLATE_HDR   ");
                    oSBQuery.Append(" LEFT OUTER JOIN FILE_INDEX ON TEMPLATE_HDR.FILE_ID = FILE_INDEX.FILE_ID ");
                    // The order condition sits in the ON clause rather than in WHERE, so templates
                    // not linked to this order still come back as rows.
                    oSBQuery.Append(" LEFT OUTER JOIN ORDER_DOC_TEMPLATES ON TEMPLATE_HDR.TEMPLATE_ID=ORDER_DOC_TEMPLATES.TEMPLATE_ID and ORDER_DOC_TEMPLATES.ORDER_ID="  +  iOrder_id );
                    oSBQuery.Append(oSBFilter.ToString());
                    oSBQuery.Append(" ORDER BY TEMPLATE_HDR.TEMPLATE_NAME");
                }                
                aStr[0] = oSBQuery.ToString();
                // Setting Length to 0 empties the builder so it can be reused for the second
                // query.
                oSBQuery.Length = 0;

                // The extension mapping lands in Tables[1]. Extensions are upper-cased here so
                // they match the upper-cased TEMPLATE_TYPE that RefreshEvents and
                // ShowTemplateDetails compare against them.
                oSBQuery.Append("*, Select FILE_TYPE,UPPER(FILE_EXTETION) FILE_EXTETION FROM MAPPING_FILE_EXTENTIONS");                
                aStr[1] = oSBQuery.ToString();

                // Only -1 counts as failure here; sMessage is then appended to the M_14 text.
                iRetVal = oTools.GetData( oTools.Native, aStr, ref  oDsTemplates, ref sMessage);
                if (iRetVal != -1)
                {
                    if (oDsTemplates != null && oDsTemplates.Tables.Count > 0)
                    {
                        // Making TEMPLATE_ID the primary key lets RemoveTemplate locate a row with
                        // Rows.Find.
                        oDsTemplates.Tables[0].PrimaryKey = new DataColumn[] { oDsTemplates.Tables[0].Columns["TEMPLATE_ID"] };
                        xtlTemplate.KeyFieldName = "TEMPLATE_Id";
                        // Binding to the default view means later RowFilter changes on Tables[0]
                        // show in the tree without rebinding.
                        xtlTemplate.DataSource = oDsTemplates.Tables[0].DefaultView;
                    }
                    if (xtlTemplate.Nodes.Count > 0)
                    {
                        // Selecting the first node and calling RefreshEvents sets the Options menu
                        // items for that row straight after a load.
                        xtlTemplate.Nodes.FirstNode.Selected = true;
                        RefreshEvents();                        
                    }
                    // Set even when no rows came back; DynamicSearch then stops at its empty-table
                    // check instead.
                    bDataFiled = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }

            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                // The finally block restores the cursor, so a thrown query still clears the wait
                // cursor.
                aStr = null;
                oSBQuery = null;
                oSBFilter = null;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        //Adding templates is available in the web application only
        private void btnAdd_Click( object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("Facility available in web", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }
        //This event fills the templates after clearing the previous search.
        private void tsbClear_Click( object sender, System.EventArgs e)
        {
            try
            {
                // Cleared first because emptying tsSearch below raises TextChanged; with the flag
                // false, DynamicSearch returns before filtering rows that are about to be
                // replaced.
                bDataFiled = false;
                tsSearch.SelectedIndex = -1;
                tsSearch.Text = string.Empty;
                tsSearchcryteria.SelectedIndex = 0;
                // The search text is now empty, so Filltemplates adds no SQL filter, reloads every
                // template and sets the flag back to true.
                Filltemplates();                
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "Clear", this.Name , "Masters");
                }
                catch { }
            }
        }

        //This event filters the templates by the search text
        private void btnSearch_Click( object sender, System.EventArgs e)
        {
            try
            {
                // Applies the same in-memory filter as the TextChanged handler; no new database
                // query is made.
                DynamicSearch();

            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name , "Masters");
                }
                catch { }
            }
        }

        //Editing templates is available in the web application only
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("Facility available in web", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "EDIT", this.Name, "Masters");
                }
                catch { }
            }
        }


        // This method use to Select the Selected Templates,and inherit the order. 
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sMessage = string.Empty;
                // The button is hidden outside order mode, and this check also stops any click
                // that still gets through.
                if (iOrder_id < 1) return;
                // Commits a check edit still open in the editor to the bound row, so the SEL
                // values that the save reads include the last click.
                xtlTemplate.PostEditor();
                // Only checks that something is listed and selected. Which templates get saved
                // comes from the SEL column, not from the selection.
                if (xtlTemplate.Nodes.Count == 0 || xtlTemplate.Selection.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_5088"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // On success the form is hidden rather than closed. On failure it stays open and
                // shows the reason.
                if (UpdateOrderTemplates(ref sMessage) != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
                else
                {
                    this.Hide();
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "Select", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Saves the ticked templates against the order as the difference from what the project
        /// already holds. It reads the order's current templates through cProject.GetProjectDetails
        /// and collects the ticked rows from Tables[0]. From these it builds ADD_DOC_TEMPLATES and
        /// REMOVE_DOC_TEMPLATES rows in the update schema, sends them through UpdateProject, then
        /// runs PROJECT_DEPENDENT updates through ExecuteSQL. Returns 1 on success or when there is
        /// no order, and -1 with sErr set otherwise.
        /// </summary>
        private int UpdateOrderTemplates(ref string sErr)
        {
            string[] sSQLQueries = null;
            string[] msgResult = null;
            DataTable oDt = null;
            DataSet oDsTemp = new DataSet();
            int iRetVal = 0;
            int iRetVal1 = 0;   
            int iCounter = 0;
            int[] aProcessIds = null;
            string sProcessIDXml = string.Empty;

            DataSet odsUpdateIn = new DataSet();
            DataRow odr = null;
            NucleusEnumerators.ReturnCode_Nucleus oReturn = NucleusEnumerators.ReturnCode_Nucleus.Fail;
            try
            {
                if (iOrder_id < 1) return 1;
               
                sProcessIDXml = string.Empty;
                string sXml = string.Empty;
                List<NucleusEnumerators.Project.ProjectProperties> oXPP = new List<NucleusEnumerators.Project.ProjectProperties>();
                cProject oProject = new cProject(ref oTools);
                oXPP.Add(NucleusEnumerators.Project.ProjectProperties.DOCUMENT_TEMPLATE_SELECTION);
                // Asks only for the DOCUMENT_TEMPLATE_SELECTION property. On success,
                // oDsTemp.Tables[0] lists the templates already on the order; on failure,
                // sProcessIDXml carries the error text that is thrown.
                if (oProject.GetProjectDetails(iOrder_id, oTools.LoginName, ref oDsTemp, oXPP, ref sProcessIDXml) != NucleusEnumerators.ReturnCode_Nucleus.Pass)
                {
                    throw new Exception(sProcessIDXml);
                }

                // Both RowFilter assignments target the same DefaultView, so this filter is
                // replaced two lines on. AcceptChanges commits pending row edits on the table and
                // does not change which rows the view shows.
                oDsTemplates.Tables[0].DefaultView.RowFilter = "TEMPLATE_ID>0";
                oDsTemplates.Tables[0].AcceptChanges();

                // rpiSel writes 1 for a ticked box, so SEL=1 keeps exactly the ticked rows, and
                // ToTable copies them into oDt apart from the grid. After a successful save this
                // filter stays on the tree's view; only the empty-selection path below clears it.
                oDsTemplates.Tables[0].DefaultView.RowFilter = "SEL=1";
                oDsTemplates.Tables[0].AcceptChanges();

                oDt = oDsTemplates.Tables[0].DefaultView.ToTable();
                if (oDt == null || oDt.Rows.Count < 1)
                {
                    // Clearing the filter brings every row back into the tree so the user can tick
                    // one and try again.
                    oDsTemplates.Tables[0].DefaultView.RowFilter = "";
                    sErr = "No template selected.";
                    return -1;
                }

                sXml = string.Empty;
                // Requests the update schema for the DOCUMENT_TEMPLATE process only. The
                // INPUT_MAIN, ADD_DOC_TEMPLATES and REMOVE_DOC_TEMPLATES tables used below are
                // read from the data set this call fills.
                aProcessIds = new int[1] { (int)NucleusEnumerators.Project.ProcessID.DOCUMENT_TEMPLATE };
                oReturn = oProject.GetSchemaUpdateProject(ref odsUpdateIn, aProcessIds, ref sXml);
                if ((int)oReturn == -1)
                {
                    throw new Exception(sXml);
                }

                // One header row ties the batch to the order. Its PROCESS_ID value is the same one
                // that each add and remove row below carries.
                odr = odsUpdateIn.Tables["INPUT_MAIN"].NewRow();
                odr["PROCESS_ID"] = 1;
                odr["ORDER_ID"] = iOrder_id;
                odsUpdateIn.Tables["INPUT_MAIN"].Rows.Add(odr);
                odsUpdateIn.AcceptChanges();

               // When the order has no templates yet, every ticked template is an addition, and
               // the query array is filled exactly, with one PROJECT_DEPENDENT=1 update per ticked
               // row.
               if (oDsTemp == null || oDsTemp.Tables.Count == 0 || oDsTemp.Tables[0].Rows.Count == 0)
               {
                   if (oDt != null && oDt.Rows.Count > 0)
                   {						
						iRetVal1 = oDt.Rows.Count ;
						iCounter = 0;
						sSQLQueries = new string[iRetVal1];
						msgResult = new string[iRetVal1];

                       iCounter = 0;
                       foreach (DataRow dr in oDt.Rows)
                       {
                           odr = odsUpdateIn.Tables["ADD_DOC_TEMPLATES"].NewRow();
                           odr["PROCESS_ID"] = 1;
                           odr["TEMPLATE_ID"] = Convert.ToInt32(dr["TEMPLATE_ID"].ToString());
                           odsUpdateIn.Tables["ADD_DOC_TEMPLATES"].Rows.Add(odr);
                           odsUpdateIn.AcceptChanges();
                           sSQLQueries[iCounter] = "UPDATE TEMPLATE_HDR SET PROJECT_DEPENDENT =1 where TEMPLATE_ID=" + dr["TEMPLATE_ID"].ToString();
                           iCounter = iCounter + 1;
                       }
               		}
				}
                else 
				{
					// The array is sized for the largest case, every existing template removed and
					// every ticked one added, and unused slots stay null. Example: the order holds
					// 3 and 5 and the user ticks 5 and 7, so template 3 is removed and 7 is added;
					// four slots are allocated and two are filled.
					iRetVal1 = oDt.Rows.Count + oDsTemp.Tables[0].Rows.Count;
					iCounter = 0;
					sSQLQueries = new string[iRetVal1];
					msgResult = new string[iRetVal1];					
                    // First pass: an existing template that is no longer ticked becomes a
                    // REMOVE_DOC_TEMPLATES row.
                    foreach (DataRow dr in oDsTemp.Tables[0].Rows)
					{
						DataRow[] drDS = oDt.Select("TEMPLATE_ID = " + Convert.ToInt32(dr["TEMPLATE_ID"].ToString()));
						if (drDS.Length < 1)
						{
							
							odr = odsUpdateIn.Tables["REMOVE_DOC_TEMPLATES"].NewRow();
							odr["PROCESS_ID"] = 1;
							odr["TEMPLATE_ID"] = Convert.ToInt32(dr["TEMPLATE_ID"].ToString());
							odsUpdateIn.Tables["REMOVE_DOC_TEMPLATES"].Rows.Add(odr);
							odsUpdateIn.AcceptChanges();
							
							// The same statement is stored for each removal. It clears
							// PROJECT_DEPENDENT on any template that no ORDER_DOC_TEMPLATES row
							// references, not just this one. It runs after UpdateProject, so it
							// sees the link rows as that call left them.
							sSQLQueries[iCounter] = "UPDATE TEMPLATE_HDR SET  PROJECT_DEPENDENT=0   where  not exists\r\n                                                    (SELECT ORDER_DOC_TEMPLATES.TEMPLATE_ID FROM ORDER_DOC_TEMPLATES WHERE TEMPLATE_HDR.TEMPLATE_ID=\r\n                                                    ORDER_DOC_TEMPLATES.TEMPLATE_ID) AND PROJECT_DEPENDENT=1";
							iCounter = iCounter + 1;
						}
					}
					
					// Second pass: a ticked template not yet on the order becomes an
					// ADD_DOC_TEMPLATES row and gets its own PROJECT_DEPENDENT=1 update.
					foreach(DataRow dr in oDt.Rows)
					{
                        DataRow[] drOrder = oDsTemp.Tables[0].Select("TEMPLATE_ID = " + Convert.ToInt32(dr["TEMPLATE_ID"].ToString()));
						if (drOrder.Length < 1)
						{
							
							odr = odsUpdateIn.Tables["ADD_DOC_TEMPLATES"].NewRow();
							odr["PROCESS_ID"] = 1;
							odr["TEMPLATE_ID"] = Convert.ToInt32(dr["TEMPLATE_ID"].ToString());
							odsUpdateIn.Tables["ADD_DOC_TEMPLATES"].Rows.Add(odr);
							odsUpdateIn.AcceptChanges();
						    
							sSQLQueries[iCounter] = "UPDATE TEMPLATE_HDR SET PROJECT_DEPENDENT =1 where TEMPLATE_ID=" + dr["TEMPLATE_ID"].ToString();
							iCounter = iCounter + 1;
						}
					}
                }


                // UpdateProject is called only when there is at least one addition or removal, so
                // re-saving the set already on the order skips it.
                if ((odsUpdateIn.Tables["ADD_DOC_TEMPLATES"].Rows.Count > 0 || odsUpdateIn.Tables["REMOVE_DOC_TEMPLATES"].Rows.Count > 0))
                {
                    oReturn = oProject.UpdateProject(ref odsUpdateIn, ref  sProcessIDXml);
                    if ((int)oReturn == -1)
                    {
                        throw new Exception(sProcessIDXml);
                    }
                }

                // The PROJECT_DEPENDENT statements run after the project update. Any result other
                // than 1 adds the M_6162 prefix to the message and returns -1.
                iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLQueries, ref msgResult, ref sErr);

                if (iRetVal != 1)
                {
                    sErr = WMsg.MsgManager.GetMessage("M_6162") + sErr;
                    return -1;
                }
                
                return 1;

            }
            catch (Exception exp)
            {
                // Exceptions, including the ones thrown above with helper error text, become sErr
                // for btnSelect_Click to display; the log uses the Select tag.
                sErr = exp.Message;
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "Select", this.Name, "Masters");
                }
                catch { }
                return -1;
            }
            finally
            {

                sSQLQueries = null;
                msgResult = null;
                oDt = null;
            }
        }
        private void btnShowProjects_Click(object sender, System.EventArgs e)
        {
            string sMessage = string.Empty;
            try
            {
                // Exactly one selected node is required, because ShowProject reads only
                // Selection[0].
                if (xtlTemplate.Nodes.Count < 1 || xtlTemplate.Selection.Count != 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_5088"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (ShowProject(ref sMessage) != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "sHOW PROJECT", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens frmSelectedProjects modally for the selected template. A blank or non-positive
        /// TEMPLATE_ID returns 1 without opening anything. Errors come back as -1 with sErr set,
        /// and nothing is logged here.
        /// </summary>
        private int ShowProject(ref string sErr)
        {
            Search.CommomSearch oCSearch = new Search.CommomSearch(ref oTools);            
            string sMsg = string.Empty;
            int iTemplateId = 0;
            try
            {
                if (xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString().Trim() != string.Empty)
                    iTemplateId = Convert.ToInt32(xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString());
                if (iTemplateId < 1) return 1;
                frmSelectedProjects oFrmSP = new frmSelectedProjects(ref oTools, iTemplateId);                
                oFrmSP.ShowDialog();
                return 1;
            }
            catch (System.Exception exp)
            {
                sErr = exp.Message;
                return -1;
            }
            finally
            {
            }
        }

        private void xtlTemplate_MouseClick(object sender, MouseEventArgs e)
        {
            string sXml = string.Empty;
            string sMessage = string.Empty;
            try
            {
                // A click in the tree can move the selection, so the menu states are recomputed on
                // every click.
                RefreshEvents();
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "sHOW PROJECT", this.Name, "Masters");
                }
                catch { }
            }
           
        }
        /// <summary>
        /// Sets the enabled state of the Options menu items from the first selected row. Show
        /// Projects follows PROJECT_DEPENDENT. Details needs a stored file, a template type and a
        /// matching extension row in Tables[1]. Preview and Copy out need only a stored file. With
        /// no nodes or no selection it returns and leaves the previous states, and it never changes
        /// the toolbar copy button tsbCopyOut.
        /// </summary>
        private void RefreshEvents()
        {
            string sXml = string.Empty;
            string sMessage = string.Empty;
            try
            {
                if (xtlTemplate.Nodes.Count < 1 || xtlTemplate.Selection.Count < 1)
                {                    
                    return;
                }
                // PROJECT_DEPENDENT is compared as text, so only a value whose string form is
                // exactly 1 enables the item.
                if (xtlTemplate.Selection[0]["PROJECT_DEPENDENT"].ToString()=="1") 
                {
                    btnShowProjects.Enabled = true;
                }
                else
                {
                    btnShowProjects.Enabled = false;
                }

                // FILE_ID is converted only after the blank check; a non-numeric value throws and
                // lands in the catch below.
                if (xtlTemplate.Selection[0]["FILE_ID"].ToString().Trim() != ""
                    && Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString()) > 0
                    && xtlTemplate.Selection[0]["TEMPLATE_TYPE"].ToString().Trim() != "")
                {
                    if (!(oDsTemplates == null && oDsTemplates.Tables.Count >= 1) || oDsTemplates.Tables[1].Rows.Count < 0)
                    {
                        // Example: a TEMPLATE_TYPE of " docx" becomes DOCX and matches a mapping
                        // row whose FILE_EXTETION the load query upper-cased to DOCX.
                        sXml = xtlTemplate.Selection[0]["TEMPLATE_TYPE"].ToString().Trim().ToUpper();
                        // The extension filter replaces this one on the same view, and ToTable
                        // copies the matching mapping rows. The filter stays on Tables[1]'s view
                        // until ShowTemplateDetails sets its own.
                        oDsTemplates.Tables[1].DefaultView.RowFilter = " FILE_TYPE is not null";
                        oDsTemplates.Tables[1].AcceptChanges();
                        oDsTemplates.Tables[1].DefaultView.RowFilter = " FILE_EXTETION='" + sXml + "'";
                        oDsTemplates.Tables[1].AcceptChanges();
                        DataTable odt = oDsTemplates.Tables[1].DefaultView.ToTable();
                        if (odt != null && odt.Rows.Count > 0)
                        {
                            btnDetails.Enabled = true;
                        }
                        else
                        {
                            btnDetails.Enabled = false;
                        }
                    }
                    else
                    {
                        btnDetails.Enabled = false;
                    }
                }
                else
                {                    
                    btnDetails.Enabled = false;
                }
                // Preview and copy-out need only a stored file, not a known file type.
                if (xtlTemplate.Selection[0]["FILE_ID"].ToString().Trim() != ""
                    && Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString()) > 0)
                {                    
                    btnPriview.Enabled = true;
                    btnCopyOut.Enabled = true;
                }
                else
                {                    
                    btnPriview.Enabled = false;
                    btnCopyOut.Enabled = false;
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "sHOW PROJECT", this.Name, "Masters");
                }
                catch { }
            }
           
        }
        private void xtlTemplate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click gives the same web-only notice as add, edit and delete.
                System.Windows.Forms.MessageBox.Show("Facility available in web", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Prepares and opens frmTemplateCharMapDetails for the single selected template. It copies
        /// the stored file into the user's temp folder under its original name and works out the
        /// file type by matching TEMPLATE_TYPE against the extension mapping. It then maps that
        /// type to the string the dialog expects and passes id, name, file id, temp path and
        /// TEMPLALATE_TO_INSERT. Any failure before the dialog shows a message and returns.
        /// </summary>
        private void ShowTemplateDetails()
        {
            int iRetVal = -1;
            int iFileId = 0;
            int iTemplateID = 0;
            int iFileType = 0;
            string sTmpString = string.Empty;
            string sTemplateName = string.Empty;
            string sFileFullPath = string.Empty;
            string sXlsTypes = string.Empty;
            int iTemplateToInsert = -1;
            // The status text is set before the try, and the argumentless oTools.Msg() call in
            // finally runs on every exit path, returns and exceptions included.
            oTools.Msg("Initialising");
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            Utilities.DocumentTools oFileMgr = new Utilities.DocumentTools(ref oTools);
            try
            {
                if (xtlTemplate.Nodes.Count == 0)
                {
                    return;
                }
                if (xtlTemplate.Selection.Count != 1)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2692"), 715005, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                Document.frmTemplateCharMapDetails oFrm = new Document.frmTemplateCharMapDetails( ref oTools);
                // TEMPLALATE_TO_INSERT is passed only when non-empty; the load query already turns
                // null into 0.
                if (!xtlTemplate.Selection[0]["TEMPLALATE_TO_INSERT"].ToString().Equals(""))
                {
                    iTemplateToInsert = Convert.ToInt32( xtlTemplate.Selection[0]["TEMPLALATE_TO_INSERT"].ToString());
                    oFrm.TemplateToinsert = iTemplateToInsert;
                }
                // A blank or non-positive FILE_ID means there is no stored file to work from, and
                // M_1896 is shown.
                if (!xtlTemplate.Selection[0]["FILE_ID"].ToString().Equals("") && Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString()) > 0)
                {
                    iFileId = Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString());
                    if (iFileId != 0)
                    {
                        // Copy original file to TEMP folder
                        sFileFullPath = System.IO.Path.GetTempPath();
                        if (sFileFullPath.Equals(""))
                        {
                            System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1218"), 715006, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                        // Ensures exactly one separator before the file name, whether or not the
                        // temp path already ends with one.
                        if (!sFileFullPath[sFileFullPath.Length - 1].ToString().Equals("\\"))
                        {
                            sFileFullPath += "\\";
                        }
                        // Append the physical filename
                        sFileFullPath += xtlTemplate.Selection[0]["ORIGINAL_F_NAME"].ToString();

                        iFileType = -1;
                        // The lookup in Tables[1] settles the file type before anything is copied.
                        // With no matching mapping row, or a null FILE_TYPE, M_7648 is shown and
                        // no copy is made.
                        if (!(oDsTemplates == null && oDsTemplates.Tables.Count >= 1) || oDsTemplates.Tables[1].Rows.Count < 0)
                        {
                            sXlsTypes = xtlTemplate.Selection[0]["TEMPLATE_TYPE"].ToString().Trim().ToUpper();
                            oDsTemplates.Tables[1].DefaultView.RowFilter = " FILE_TYPE is not null";
                            oDsTemplates.Tables[1].AcceptChanges();
                            oDsTemplates.Tables[1].DefaultView.RowFilter = " FILE_EXTETION='" + sXlsTypes + "'";
                            oDsTemplates.Tables[1].AcceptChanges();
                            DataTable odt = oDsTemplates.Tables[1].DefaultView.ToTable();
                            if (odt != null && odt.Rows.Count > 0 && odt.Rows[0]["FILE_TYPE"] != DBNull.Value)
                            {
                                iFileType = Convert.ToInt32(odt.Rows[0]["FILE_TYPE"].ToString());
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_7648"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                return;

                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_7648"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                        // The copy happens only once the type is known. sFileFullPath is passed by
                        // reference, and whatever Copy_File leaves in it is handed to the dialog
                        // as the temp location.
                        iRetVal = oFileMgr.Copy_File(iFileId, ref sFileFullPath, ref sTmpString);
                        if (iRetVal != 1)
                        {
                            System.Windows.Forms.MessageBox.Show(sTmpString, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                        oFrm.TemplateFileID = iFileId;
                        oFrm.TempleFileTempLocation = sFileFullPath;                       
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1896"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;

                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1896"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;

                }
                // Turns the numeric FILE_TYPE into the dialog's type string. XLSX shares XLS,
                // while IDW and EMAIL are passed with a leading dot. Any other type shows M_7647
                // but does not return, so the dialog still opens without TemplateFileType being
                // set here.
                switch (iFileType)
                {
                    case (int)NucleusEnumerators.DocInfo.DocType.DOC:
                        oFrm.TemplateFileType = "DOC";                         
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.XLS:
                        oFrm.TemplateFileType = "XLS";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.DWG:
                        oFrm.TemplateFileType = "DWG";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.DGN:
                        oFrm.TemplateFileType = "DGN";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.DFT:
                        oFrm.TemplateFileType = "DFT";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.SLDDRW:
                        oFrm.TemplateFileType = "SLDDRW";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.IDW:
                        oFrm.TemplateFileType = ".IDW";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.EMAIL:
                        oFrm.TemplateFileType = ".MSG";
                        break;
                    case (int)NucleusEnumerators.DocInfo.DocType.XLSX:
                        oFrm.TemplateFileType = "XLS";
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_7647"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        break;
                }                
                iTemplateID = Convert.ToInt32(xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString());
                sTemplateName = xtlTemplate.Selection[0]["TEMPLATE_NAME"].ToString();
                oFrm.TemplateID = iTemplateID;
                oFrm.TemplateName = sTemplateName;
                // Shown modally with this form as owner, after the file copy has finished.
                oFrm.ShowDialog(this);

                
            }
            catch (System.Exception exp)
            {
                string sExp = exp.Message;
                // A NullReferenceException, whose message contains "Object reference", is reported
                // as a missing template selection instead of its raw text.
                if (sExp.ToUpper().Contains("OBJECT REFERENCE")) sExp = "Please select a Template";
                System.Windows.Forms.MessageBox.Show(sExp, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name , " Document");
                }
                catch { }
                return;
            }
            finally
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void btnDetails_Click(object sender, System.EventArgs e)
        {
            try
            {               
                string sErr = string.Empty;
                // The security object is built once and reused on later clicks.
                if (oCSecurity == null) oCSecurity = new WSecurity.CSecurity(ref oTools);
                bSecurity = false;
                // Checks READ access on the MASTERS object for the logged-in user. The details
                // dialog is blocked only when the check fails and also returns error text; a false
                // result with an empty sErr still proceeds.
                bSecurity = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.MASTERS, 43, oTools.LoginName, WSecurity.CSecurity.SecurityAccess.READ,  ref sErr);
                if (!bSecurity && sErr != string.Empty)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                ShowTemplateDetails();

            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        //Deleting templates is available in the web application only
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.MessageBox.Show("Facility available in web", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes the single selected template after checks. It counts the DOC_INFO rows that
        /// reference the template and refuses with M_7522 if there are any. Otherwise it asks for
        /// confirmation with No as the default, removes the stored file through DocumentTools when
        /// FILE_ID is non-zero, deletes the TEMPLATE_HDR row, and finally drops the row from
        /// Tables[0]. Returns 1 when deleted, 0 when the user answers No, and -1 with sErr set on
        /// failure.
        /// </summary>
        private int RemoveTemplate(ref string sErr)
        {
            string[] sSQLQueries = null;
            string[] msgResult = null;
            StringBuilder oSBQuery ;
            DataSet ods;
            try
            {
                int iRetVal = -1;
                int iFileId = 0;
                int iTemplateId = 0;
                int iTempCount = 0;
                string sMsg = string.Empty;
                Utilities.DocumentTools oDocMgr = new Utilities.DocumentTools(ref oTools);
                oTools.Msg("Removing template header details...");

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (xtlTemplate.Nodes.Count == 0 )
                {
                    sErr = WMsg.MsgManager.GetMessage("M_5088");
                    return -1;                                       
                }
                if (xtlTemplate.Selection.Count != 1)
                {
                    sErr = WMsg.MsgManager.GetMessage("M_5088");                   
                    return -1;
                }
                try
                {
                   
                    if (xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString().Trim().Length > 0)
                    {
                        iTemplateId = Convert.ToInt32(xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString());
                    }
                    else
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_3477");
                        return -1;
                    }

                    oSBQuery = new StringBuilder();
                    sSQLQueries = new string[1];
                    msgResult = new string[1];
                    ods = new DataSet();

                    // The id comes from Convert.ToInt32, so only an integer is appended to the
                    // count query.
                    oSBQuery.Append("*, SELECT COUNT(*) AS iTEMPLATE_COUNT FROM DOC_INFO WHERE TEMPLATE_ID = ");
                    oSBQuery.Append(iTemplateId);
                    sSQLQueries[0] = oSBQuery.ToString();
                    // Unlike Filltemplates, this call treats any result other than 1 as failure.
                    iRetVal = oTools.GetData(oTools.Native, sSQLQueries, ref ods, ref sErr);

                    if (iRetVal != 1)
                    {
                        return -1;
                    }
                    if (ods.Tables[0].Rows.Count == 0)
                    {
                        iTempCount = 0;
                    }
                    // A non-zero count means DOC_INFO rows still reference this template, so
                    // deletion stops.
                    if (ods.Tables[0].Rows[0]["iTEMPLATE_COUNT"].ToString().Trim().Length == 0 || Convert.ToInt32(ods.Tables[0].Rows[0]["iTEMPLATE_COUNT"].ToString()) == 0)
                    {
                        iTempCount = 0;
                    }
                    else
                    {
                        iTempCount = 1;
                    }
                    if (iTempCount == 1)
                    {
                        sErr = WMsg.MsgManager.GetMessage("M_7522");                        
                        return -1;
                    }
                    else
                    {
                        sMsg = "Removing the template header will also remove the template mapping \r\nyou have created, which can result in unexpected loss of data.\n\nAre you sure you want to continue this operation?";
                        // Button2 makes No the default, so pressing Enter cancels and the method
                        // returns 0.
                        if (MessageBox.Show(oTools.GetMessage(sMsg, 715032, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return 0;
                        }
                    }
                    // Remove File if any
                    if (!(xtlTemplate.Selection[0]["FILE_ID"].ToString().Equals(string.Empty)))
                    {
                        iFileId = Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString());
                        if (iFileId != 0)
                        {                            
                            iRetVal = oDocMgr.Remove_File(iFileId, ref sErr);
                        }
                    }
                    // Delete the template header
                    oSBQuery = new StringBuilder();
                    // The header row is deleted after the file. The in-memory row is removed only
                    // if this statement returns 1.
                    oSBQuery.Append(@"Delete From TEMPLATE_HDR Where TEMPLATE_ID = ");
                    oSBQuery.Append(iTemplateId);
                    sSQLQueries[0] = oSBQuery.ToString();
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSQLQueries, ref msgResult, ref sErr);
                    if (iRetVal != 1)
                    {              
                        return -1;
                    }

                    // Rows.Find depends on Filltemplates having set TEMPLATE_ID as the table's
                    // primary key.
                    oDsTemplates.Tables[0].Rows.Remove( oDsTemplates.Tables[0].Rows.Find( iTemplateId.ToString()));
                    oDsTemplates.AcceptChanges();
                    return 1;
                }
                catch (System.Exception exp)
                {
                    sErr = exp.Message;
                    // Null-reference messages are replaced by M_6685 before being returned to the
                    // caller.
                    if (sErr.ToUpper().Contains("OBJECT REFERENCE")) sErr = WMsg.MsgManager.GetMessage("M_6685");                    
                    try
                    {
                        oTools.ErrorLog(exp.ToString(), exp.Message, " ", this.Name, " Masters");
                    }
                    catch { }
                    return -1;
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
                return -1;
            }
            finally
            {
                 sSQLQueries = null;
                msgResult = null;
                oSBQuery = null;
                ods = null;
            }
        }

        /// <summary>
        /// This event filters the templates without pressing the Search button
        /// </summary>
        private void tsSearch_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Each keystroke or drop-down pick refilters the rows already loaded, without a
                // new query.
                DynamicSearch();
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }
        //
        // Method for doing dynamic search by user selecting muliple criteria search types
        //
        private void DynamicSearch()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Does nothing until Filltemplates has succeeded, or when the template table is
                // missing or empty.
                if (!bDataFiled) return;
                if (!(oDsTemplates != null && oDsTemplates.Tables.Count != 0) || oDsTemplates.Tables[0].Rows.Count == 0) return;                
                try
                {
                        if (tsSearch.Text.Trim().Length > 0)
                        {
                            // Uses DataView RowFilter syntax, not SQL: a prefix LIKE on
                            // TEMPLATE_NAME, with the text passed through oTools.CompileSQL. It
                            // replaces any earlier filter on the view, including the SEL=1 filter
                            // left by a save.
                            oDsTemplates.Tables[0].DefaultView.RowFilter = "TEMPLATE_NAME  like '" + oTools.CompileSQL(tsSearch.Text) + "%' ";
                        }
                        else 
                        {
                            // Blank text shows every row that has a name, rather than clearing the
                            // filter.
                            oDsTemplates.Tables[0].DefaultView.RowFilter = "TEMPLATE_NAME is not null ";
                        }
                        
                    oDsTemplates.Tables[0].AcceptChanges();
                }
                catch 
                {
                    // An expression the DataView cannot evaluate lands here and shows M_2406
                    // instead of the M_14 error.
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2406"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                if (tsSearch.Text.Trim() != "")
                {
                    // Only non-blank searches are saved to the combo's history for this module.
                    Search.CommomSearch oCSearch = new Search.CommomSearch(ref oTools);
                    oCSearch.SaveSearchCombo(tsSearch, Search.CommomSearch.SearhModule.TEMPLATE_MASTER);                    
                }                
                if (xtlTemplate.Nodes.Count > 0)
                {                                        
                    // Recomputes the menu states for whatever node is selected after filtering.
                    RefreshEvents();
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
            // Reached after normal completion or a caught error; the early returns above skip this
            // reset.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        /* Viewing the template file */
        private void btnPriview_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sMessage = string.Empty;
                int iRetVal = 0;
                int iFileId = 0;
                // Exactly one selected node is required.
                if (xtlTemplate.Nodes.Count < 1 || xtlTemplate.Selection.Count != 1)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_5088"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString().Trim() == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3477"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (xtlTemplate.Selection[0]["TEMPLATE_ID"].ToString().Trim() != string.Empty)
                {
                    // FILE_ID is read once TEMPLATE_ID is known to be non-blank. A blank FILE_ID
                    // makes Convert.ToInt32 throw, and the catch shows M_14.
                    iFileId = Convert.ToInt32(xtlTemplate.Selection[0]["FILE_ID"].ToString());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2117"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // Zero or a negative value means there is no stored file, and M_1866 is shown.
                if (!(iFileId > 0))
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1866"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                Utilities.DocumentTools oDocMgr = new Utilities.DocumentTools(ref oTools);
                // DocumentTools opens the stored file by id; any result other than 1 shows the
                // message it returned.
                iRetVal = oDocMgr.View_File(iFileId, ref sMessage);
                
                if (iRetVal != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }


            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
            
        }

        private void btnCopyOut_Click(object sender, System.EventArgs e)
        {
            // Copies the stored file of every selected template out through DocumentTools and
            // stops at the first failure. The toolbar button and the Options menu item both run
            // this handler, and unlike preview it accepts several selected nodes.
            DataSet ods = new DataSet();            
            DataRow odr = null;
            bool bFileFound = false;
            try
            {
                string sMessage = string.Empty;
                int iRetVal = 0;
                if (xtlTemplate.Nodes.Count < 1 || xtlTemplate.Selection.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_5088"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
              
                // A one-column table of file ids is built first, so the copy loop below runs over
                // a fixed list.
                ods.Tables.Add();               
                ods.Tables[0].Columns.Add("FILE_ID", typeof(System.Int32));
                ods.Tables[0].AcceptChanges();
                for (int i = 0; i < xtlTemplate.Selection.Count ; i++)
                {
                    // A row is listed when either TEMPLATE_ID or FILE_ID converts to a positive
                    // number, so a template with a positive id is listed even when its FILE_ID is
                    // not positive.
                    if (oTools.ConvertToInt(xtlTemplate.Selection[i]["TEMPLATE_ID"].ToString()) > 0 || oTools.ConvertToInt(xtlTemplate.Selection[i]["FILE_ID"].ToString()) > 0)
                    {                        
                        odr = ods.Tables[0].NewRow();
                        odr["FILE_ID"] = oTools.ConvertToInt(xtlTemplate.Selection[i]["FILE_ID"].ToString());
                        ods.Tables[0].Rows.Add(odr);                        
                    }
                }
                string sTempFile = string.Empty;
                Utilities.DocumentTools oDocMgr = new Utilities.DocumentTools(ref oTools);
                for (int i = 0; i < ods.Tables[0].Rows.Count; i++)
                {
                    // sTempFile starts empty and is passed by reference. When it comes back naming
                    // an existing file, it is cut down to that file's folder, and that folder
                    // value is what the next call receives.
                    iRetVal = oDocMgr.Copy_File(oTools.ConvertToInt(ods.Tables[0].Rows[i]["FILE_ID"].ToString()), ref sTempFile, ref sMessage);
                    // The first result other than Pass shows its message and ends the handler;
                    // earlier copies are not undone here.
                    if (iRetVal != (int)NucleusEnumerators.ReturnCode_Nucleus.Pass)
                    {
                        System.Windows.Forms.MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    bFileFound = true;
                    if (sTempFile.Trim().Length > 0 && File.Exists(sTempFile))
                    {
                        sTempFile = Path.GetDirectoryName(sTempFile);
                    }
                }               
                // M_5605 is shown only when at least one copy passed and sTempFile is non-empty.
                if (bFileFound && sTempFile.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_5605"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_14") + exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void Localise()
        {
            // Runs CustomiseUI for this assembly on the form. Any failure code or exception is
            // ignored, so customisation never stops the form from loading.
            CGuiApi oGuiAPI = new CGuiApi();
            System.Windows.Forms.Form ofrm = null;
            string sErr = string.Empty;

            try
            {
                ofrm = this;

                if (!(oGuiAPI.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref ofrm, ref sErr) == 1))
                {

                }
            }
            catch
            { }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help is delegated entirely to oTools.
            oTools.ShowHelp_Event();
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is released only on an explicit
            // Dispose, not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each check-edit repository item stores 1 when checked and 0 when not,
        /// matching the integer SEL, PROJECT_DEPENDENT and TEMPLALATE_TO_INSERT columns. SEL and
        /// TEMPLATE_TYPE are the only columns not marked AllowEdit=false, and the tree is flat
        /// because ShowRoot is off and ParentFieldName is empty. Both tsbCopyOut and the btnCopyOut
        /// menu item are wired to btnCopyOut_Click, and tsSearch's TextChanged drives
        /// DynamicSearch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemplateMaster));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtlTemplate = new DevExpress.XtraTreeList.TreeList();
            this.tlcSelection = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiSel = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTempName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileNLogic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileNameLogic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIsProjecDepent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiPD = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcTemplateToInsert = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpichkTemplate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcGenealogy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGENO_KEY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFILE_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcExt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSUsers = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsSearchcryteria = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbCopyOut = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.tdbOption = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPriview = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowProjects = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopyOut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkTemplate)).BeginInit();
            this.TSUsers.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlTemplate);
            this.panel1.Controls.Add(this.TSUsers);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // xtlTemplate
            // 
            this.xtlTemplate.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSelection,
            this.tlcID,
            this.tlcTempName,
            this.tlcFileName,
            this.tlcFileNLogic,
            this.tlcFileNameLogic,
            this.tlcIsProjecDepent,
            this.tlcTemplateToInsert,
            this.tlcGenealogy,
            this.tlcGENO_KEY,
            this.tlcFILE_ID,
            this.tlcExt});
            resources.ApplyResources(this.xtlTemplate, "xtlTemplate");
            this.xtlTemplate.Name = "xtlTemplate";
            this.xtlTemplate.OptionsBehavior.PopulateServiceColumns = true;
            this.xtlTemplate.OptionsMenu.EnableColumnMenu = false;
            this.xtlTemplate.OptionsMenu.EnableFooterMenu = false;
            this.xtlTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlTemplate.OptionsView.ShowRoot = false;
            this.xtlTemplate.ParentFieldName = "";
            this.xtlTemplate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiPD,
            this.rpiSel,
            this.rpichkTemplate});
            this.xtlTemplate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.xtlTemplate_MouseClick);
            this.xtlTemplate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlTemplate_MouseDoubleClick);
            // 
            // tlcSelection
            // 
            resources.ApplyResources(this.tlcSelection, "tlcSelection");
            this.tlcSelection.ColumnEdit = this.rpiSel;
            this.tlcSelection.FieldName = "SEL";
            this.tlcSelection.Name = "tlcSelection";
            this.tlcSelection.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSelection.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiSel
            // 
            resources.ApplyResources(this.rpiSel, "rpiSel");
            this.rpiSel.Name = "rpiSel";
            this.rpiSel.ValueChecked = 1;
            this.rpiSel.ValueUnchecked = 0;
            // 
            // tlcID
            // 
            resources.ApplyResources(this.tlcID, "tlcID");
            this.tlcID.FieldName = "TEMPLATE_ID";
            this.tlcID.Name = "tlcID";
            this.tlcID.OptionsColumn.AllowEdit = false;
            this.tlcID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTempName
            // 
            resources.ApplyResources(this.tlcTempName, "tlcTempName");
            this.tlcTempName.FieldName = "TEMPLATE_NAME";
            this.tlcTempName.Name = "tlcTempName";
            this.tlcTempName.OptionsColumn.AllowEdit = false;
            this.tlcTempName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTempName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFileName
            // 
            resources.ApplyResources(this.tlcFileName, "tlcFileName");
            this.tlcFileName.FieldName = "ORIGINAL_F_NAME";
            this.tlcFileName.Name = "tlcFileName";
            this.tlcFileName.OptionsColumn.AllowEdit = false;
            this.tlcFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFileName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFileNLogic
            // 
            resources.ApplyResources(this.tlcFileNLogic, "tlcFileNLogic");
            this.tlcFileNLogic.FieldName = "FILE_NAMING_LOGIC_STR";
            this.tlcFileNLogic.Name = "tlcFileNLogic";
            this.tlcFileNLogic.OptionsColumn.AllowEdit = false;
            this.tlcFileNLogic.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFileNLogic.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFileNameLogic
            // 
            this.tlcFileNameLogic.FieldName = "FILE_NAMING_LOGIC";
            this.tlcFileNameLogic.Name = "tlcFileNameLogic";
            this.tlcFileNameLogic.OptionsColumn.AllowEdit = false;
            this.tlcFileNameLogic.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFileNameLogic.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcIsProjecDepent
            // 
            resources.ApplyResources(this.tlcIsProjecDepent, "tlcIsProjecDepent");
            this.tlcIsProjecDepent.ColumnEdit = this.rpiPD;
            this.tlcIsProjecDepent.FieldName = "PROJECT_DEPENDENT";
            this.tlcIsProjecDepent.Name = "tlcIsProjecDepent";
            this.tlcIsProjecDepent.OptionsColumn.AllowEdit = false;
            this.tlcIsProjecDepent.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcIsProjecDepent.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiPD
            // 
            resources.ApplyResources(this.rpiPD, "rpiPD");
            this.rpiPD.Name = "rpiPD";
            this.rpiPD.ValueChecked = 1;
            this.rpiPD.ValueUnchecked = 0;
            // 
            // tlcTemplateToInsert
            // 
            resources.ApplyResources(this.tlcTemplateToInsert, "tlcTemplateToInsert");
            this.tlcTemplateToInsert.ColumnEdit = this.rpichkTemplate;
            this.tlcTemplateToInsert.FieldName = "TEMPLALATE_TO_INSERT";
            this.tlcTemplateToInsert.Name = "tlcTemplateToInsert";
            this.tlcTemplateToInsert.OptionsColumn.AllowEdit = false;
            this.tlcTemplateToInsert.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTemplateToInsert.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpichkTemplate
            // 
            resources.ApplyResources(this.rpichkTemplate, "rpichkTemplate");
            this.rpichkTemplate.Name = "rpichkTemplate";
            this.rpichkTemplate.ValueChecked = 1;
            this.rpichkTemplate.ValueUnchecked = 0;
            // 
            // tlcGenealogy
            // 
            resources.ApplyResources(this.tlcGenealogy, "tlcGenealogy");
            this.tlcGenealogy.FieldName = "GENEALOGY_STRING";
            this.tlcGenealogy.Name = "tlcGenealogy";
            this.tlcGenealogy.OptionsColumn.AllowEdit = false;
            this.tlcGenealogy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGenealogy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGENO_KEY
            // 
            resources.ApplyResources(this.tlcGENO_KEY, "tlcGENO_KEY");
            this.tlcGENO_KEY.FieldName = "GENO_KEY";
            this.tlcGENO_KEY.Name = "tlcGENO_KEY";
            this.tlcGENO_KEY.OptionsColumn.AllowEdit = false;
            this.tlcGENO_KEY.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGENO_KEY.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFILE_ID
            // 
            resources.ApplyResources(this.tlcFILE_ID, "tlcFILE_ID");
            this.tlcFILE_ID.FieldName = "FILE_ID";
            this.tlcFILE_ID.Name = "tlcFILE_ID";
            this.tlcFILE_ID.OptionsColumn.AllowEdit = false;
            this.tlcFILE_ID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFILE_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcExt
            // 
            resources.ApplyResources(this.tlcExt, "tlcExt");
            this.tlcExt.FieldName = "TEMPLATE_TYPE";
            this.tlcExt.Name = "tlcExt";
            // 
            // TSUsers
            // 
            this.TSUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsSearch,
            this.toolStripLabel1,
            this.tsSearchcryteria,
            this.btnSearch,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.tsbCopyOut,
            this.btnSelect,
            this.tdbOption,
            this.tsbHelp});
            resources.ApplyResources(this.TSUsers, "TSUsers");
            this.TSUsers.Name = "TSUsers";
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
            this.tsSearch.TextChanged += new System.EventHandler(this.tsSearch_TextChanged);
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
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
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
            // tsbCopyOut
            // 
            this.tsbCopyOut.Image = global::Masters.Properties.Resources.nbiCopy_SmallImage;
            resources.ApplyResources(this.tsbCopyOut, "tsbCopyOut");
            this.tsbCopyOut.Name = "tsbCopyOut";
            this.tsbCopyOut.Click += new System.EventHandler(this.btnCopyOut_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // tdbOption
            // 
            this.tdbOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDetails,
            this.btnPriview,
            this.btnShowProjects,
            this.btnCopyOut});
            this.tdbOption.Image = global::Masters.Properties.Resources.btnOptions_Image;
            resources.ApplyResources(this.tdbOption, "tdbOption");
            this.tdbOption.Name = "tdbOption";
            // 
            // btnDetails
            // 
            this.btnDetails.Image = global::Masters.Properties.Resources.btnShowDetails_Image;
            this.btnDetails.Name = "btnDetails";
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnPriview
            // 
            this.btnPriview.Image = global::Masters.Properties.Resources.view;
            this.btnPriview.Name = "btnPriview";
            resources.ApplyResources(this.btnPriview, "btnPriview");
            this.btnPriview.Click += new System.EventHandler(this.btnPriview_Click);
            // 
            // btnShowProjects
            // 
            this.btnShowProjects.Image = global::Masters.Properties.Resources.Project_16x16;
            this.btnShowProjects.Name = "btnShowProjects";
            resources.ApplyResources(this.btnShowProjects, "btnShowProjects");
            this.btnShowProjects.Click += new System.EventHandler(this.btnShowProjects_Click);
            // 
            // btnCopyOut
            // 
            this.btnCopyOut.Image = global::Masters.Properties.Resources.nbiCopy1;
            this.btnCopyOut.Name = "btnCopyOut";
            resources.ApplyResources(this.btnCopyOut, "btnCopyOut");
            this.btnCopyOut.Click += new System.EventHandler(this.btnCopyOut_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // frmTemplateMaster
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTemplateMaster";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTemplateMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkTemplate)).EndInit();
            this.TSUsers.ResumeLayout(false);
            this.TSUsers.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
