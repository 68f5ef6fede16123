/*
 * Shows a read-only list of report templates in a DevExpress tree list and lets the user search,
 * clear, add, edit and delete entries from a toolstrip. LoadData and SearchData fill the shared
 * DataSet oDs through oTools.GetData and bind its first table's default view to the list. Add and
 * edit open the mapping dialog with oDs passed by reference, and DeleteData removes the deleted
 * row from oDs locally. Add, edit and delete each first ask the security object for an access
 * level; that object is created on first use and kept for later calls. Each handler catches its
 * own exceptions, shows a message and logs through oTools.ErrorLog, and ignores any failure of the
 * logging call itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Masters
{
	/// <summary>
	/// The constructors, handlers and helpers all run on the UI thread and share the fields below.
	/// </summary>
	public class frmConfigurableReportTemplatesMasterList : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies all database access, messages, help and logging, and is dereferenced by every
        /// handler, so the form must be built with the two-argument constructor before it is shown.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Stays null until the first add, edit or delete click, then is reused for every later
        /// security check.
        /// </summary>
        private WSecurity.CSecurity oNewSecurity;

        /// <summary>
        /// Shared state for the form: table 0 holds the template rows bound to the list, and the
        /// mapping dialog receives this same instance by reference.
        /// </summary>
        public System.Data.DataSet oDs = new System.Data.DataSet();
        /// <summary>
        /// Holds the result of the most recent security check, reset to false just before each
        /// check.
        /// </summary>
        private bool bRight = false;
        private System.Windows.Forms.ToolStrip TSMTemplate;
        private System.Windows.Forms.ToolStripLabel tlSearch;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsbsearchin;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private DevExpress.XtraTreeList.TreeList xtlCustRepTemp;
        /// <summary>
        /// The list the user sees; its columns bind by FieldName to the query columns, and editing,
        /// column and footer menus and focused-cell highlighting are turned off.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlConfigurabletRepTemp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frmConfigurableReportTemplatesMasterList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the caller's tools object, which LoadData needs when the Load event fires.
		/// </summary>
		public frmConfigurableReportTemplatesMasterList(string sView, ref Shared.Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurableReportTemplatesMasterList));
            this.TSMTemplate = new System.Windows.Forms.ToolStrip();
            this.tlSearch = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbsearchin = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlCustRepTemp = new DevExpress.XtraTreeList.TreeList();
            this.xtlConfigurabletRepTemp = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TSMTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustRepTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlConfigurabletRepTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // TSMTemplate
            // 
            this.TSMTemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlSearch,
            this.tsbCmbLookFor,
            this.toolStripLabel1,
            this.tsbsearchin,
            this.btnSearch,
            this.toolStripSeparator1,
            this.tsbClear,
            this.toolStripSeparator2,
            this.btnAdd,
            this.toolStripSeparator3,
            this.btnEdit,
            this.toolStripSeparator4,
            this.btnDelete,
            this.tsbHelp});
            resources.ApplyResources(this.TSMTemplate, "TSMTemplate");
            this.TSMTemplate.Name = "TSMTemplate";
            // 
            // tlSearch
            // 
            this.tlSearch.Name = "tlSearch";
            resources.ApplyResources(this.tlSearch, "tlSearch");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlCustRepTemp
            // 
            resources.ApplyResources(this.xtlCustRepTemp, "xtlCustRepTemp");
            this.xtlCustRepTemp.Name = "xtlCustRepTemp";
            // 
            // xtlConfigurabletRepTemp
            // 
            this.xtlConfigurabletRepTemp.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn1,
            this.treeListColumn5,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn6});
            resources.ApplyResources(this.xtlConfigurabletRepTemp, "xtlConfigurabletRepTemp");
            this.xtlConfigurabletRepTemp.Name = "xtlConfigurabletRepTemp";
            this.xtlConfigurabletRepTemp.OptionsBehavior.Editable = false;
            this.xtlConfigurabletRepTemp.OptionsMenu.EnableColumnMenu = false;
            this.xtlConfigurabletRepTemp.OptionsMenu.EnableFooterMenu = false;
            this.xtlConfigurabletRepTemp.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlConfigurabletRepTemp.OptionsView.AutoWidth = false;
            this.xtlConfigurabletRepTemp.OptionsView.ShowRoot = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "REPORT_TEMPLATE_ID";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "REPORT_TEMPLATE_NAME";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "SP_NAME";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "LAST_EDITED_ON";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "LAST_EDITED_BY";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "SP_ID";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // frmConfigurableReportTemplatesMasterList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlConfigurabletRepTemp);
            this.Controls.Add(this.TSMTemplate);
            this.MaximizeBox = false;
            this.Name = "frmConfigurableReportTemplatesMasterList";
            this.Load += new System.EventHandler(this.frmConfigurableReportTemplatesMasterList_Load);
            this.TSMTemplate.ResumeLayout(false);
            this.TSMTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustRepTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlConfigurabletRepTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Eventhandlers :

        #region toolstrip button events :

        #region btnAdd_Click:
        //btnAdd_Click
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
                string sSecurityFunctionsId = string.Empty;
                string sMessage = string.Empty;
                if (this.oNewSecurity == null)
                    this.oNewSecurity = new WSecurity.CSecurity(ref this.oTools);

                // The caller is granted NonObject access here rather than Edit or Delete, because
                // no row is involved yet.
                this.bRight = false;
                this.bRight = this.oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Configurable_Report_Template, 74, this.oTools.LoginName, WSecurity.CSecurity.SecurityAccess.NonObject, ref sMessage);
                if (!this.bRight)
                {
                    // A denial with an empty message returns silently, so the click simply does
                    // nothing.
                    if (sMessage.Length > 0)
                        MessageBox.Show(sMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Opens the mapping dialog modally with no template id; it works on the same oDs
                // the list is bound to.
                Masters.frmConfigurableReportTemplateMapping ofrmAddMstRpt = new Masters.frmConfigurableReportTemplateMapping(ref oTools, ref oDs);
                ofrmAddMstRpt.ShowDialog();
                ofrmAddMstRpt.Dispose();
                // After the dialog closes, its iPointID is looked up in the REPORT_TEMPLATE_ID
                // column and that node gets the focus.
                DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListNode = xtlConfigurabletRepTemp.FindNodeByFieldValue("REPORT_TEMPLATE_ID", ofrmAddMstRpt.iPointID);
                xtlConfigurabletRepTemp.FocusedNode = oTreeListNode;
            }
            catch (Exception ex)
            {
                // Any failure in the add path ends here, showing a fixed message and logging under
                // the " AddData" tag.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_124"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " AddData", this.Name, " Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion

        #region btnEdit_Click:
        //btnEdit_Click :
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                int iReportTemplateid = -1;
                // With no bound data or an empty list the click does nothing at all, not even a
                // message.
                if (this.xtlConfigurabletRepTemp.DataSource != null && this.xtlConfigurabletRepTemp.Nodes.Count > 0)
                {
                    // An empty selection is reported before the security check, so the user is not
                    // asked for rights in that case.
                    if (this.xtlConfigurabletRepTemp.Selection.Count == 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3246"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    string sSecurityFunctionsId = string.Empty;
                    string sMessages = string.Empty;
                    WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
                    if (this.oNewSecurity == null)
                        this.oNewSecurity = new WSecurity.CSecurity(ref this.oTools);

                    this.bRight = false;
                    // Same check as add but for Edit access; a denial returns before any row is
                    // read.
                    this.bRight = this.oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Configurable_Report_Template, 74, this.oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Edit, ref sMessages);
                    if (!this.bRight)
                    {
                        if (sMessages.Length > 0)
                            MessageBox.Show(sMessages, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (this.xtlConfigurabletRepTemp.Selection[0] != null)
                    {
                        // Only the first selected node is used; an empty id skips the dialog, and
                        // text that is not an integer throws FormatException, which the catch
                        // below handles.
                        if (this.xtlConfigurabletRepTemp.Selection[0]["REPORT_TEMPLATE_ID"].ToString().Length > 0)
                        {
                            iReportTemplateid = System.Convert.ToInt32(this.xtlConfigurabletRepTemp.Selection[0]["REPORT_TEMPLATE_ID"].ToString());

                                // Opens the mapping dialog for the chosen id; the list is not
                                // reloaded here after it closes.
                                frmConfigurableReportTemplateMapping ofrmEditMstRpt = new frmConfigurableReportTemplateMapping(ref oTools, ref oDs,iReportTemplateid,true);
                                ofrmEditMstRpt.ShowDialog();
                                ofrmEditMstRpt.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the edit path show a fixed message and are logged under "EditData".
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_896"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "EditData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion

        #region btnDelete_Click:
        //btnDelete_Click
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Like edit, this needs bound data with at least one node; otherwise the click is
                // ignored.
                if (this.xtlConfigurabletRepTemp.DataSource != null && this.xtlConfigurabletRepTemp.Nodes.Count > 0)
                {
                    WSecurity.Tools oWSecurityTool = new WSecurity.Tools(ref oTools);
                    string sSecurityFunctionsId = string.Empty;
                    string sMessages = string.Empty;
                    if (this.oNewSecurity == null)
                        this.oNewSecurity = new WSecurity.CSecurity(ref this.oTools);

                    this.bRight = false;
                    // Delete access is checked before DeleteData runs, so confirmation and
                    // reference checks happen only for permitted users.
                    this.bRight = this.oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Configurable_Report_Template, 74, this.oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMessages);
                    if (!this.bRight)
                    {
                        if (sMessages.Length > 0)
                            MessageBox.Show(sMessages, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DeleteData();
                }
            }
            catch (Exception ex)
            {
                // Catches only what escapes DeleteData, which already handles its own exceptions.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_692"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");

                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion

        #region btnSearch_Click:
        //btnSearch_Click :
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Search runs only while the list has nodes; once a search binds an empty result,
                // further searches do nothing until Clear reloads the full list.
                if (this.xtlConfigurabletRepTemp.DataSource != null && this.xtlConfigurabletRepTemp.Nodes.Count > 0)
                {
                    SearchData();
                }
            }
            catch (Exception ex)
            {
                // Errors from SearchData are caught there, so this handler rarely shows its own
                // message.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_3209"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion
        #endregion

        #region form events :

        #region frmConfigurableReportTemplatesMasterList_Load:
        //frmConfigurableReportTemplatesMasterList_Load :
        private void frmConfigurableReportTemplatesMasterList_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Data is loaded before Localise, so any UI customisation is applied to a list
                // that is already populated.
                LoadData();
                Localise();

                Shared.CWEIManager oWEI = null;
                object oObject = null;
                oWEI = new Shared.CWEIManager(ref this.oTools);
                oObject = this;
                string sMessage = string.Empty;

                // A result other than 1 from Initialise changes nothing, and loading continues
                // normally.
                if (oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sMessage) != 1)
                {
                }
            }
            catch (Exception ex)
            {
                // Only exceptions that escape LoadData, Localise or Initialise reach this message;
                // LoadData catches its own.
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_4280"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion

        #endregion
        #region tsbClear_Click:
        //tsbClear_Click :
        private void tsbClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads every template and rebinds, undoing any search filter; only the search
                // text is blanked, and the search-in choice is kept.
                LoadData();

                // The search text is cleared after the reload, so the history combo refilled by
                // LoadData keeps its items.
                tsbCmbLookFor.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_4263"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        #endregion

        #endregion

        #region Method :


        #region LoadData:
        //LoadData 
        private void LoadData()
        {
            // Applies visual styling to the form on every load, including each Clear.
            WidowsXP.XPVisualize(this);
            int iRetVal = -1;
            string sErrMsg = string.Empty, sApplicationDB = oTools.LoginName;

            string[] arrSQL = new string[1];
            try
            {
                // Left join keeps templates with no matching stored-procedure row; for those rows
                // SP_ID and SP_NAME come back null because SP_ID is taken from the joined table.
                arrSQL[0] = "*,SELECT REPORT_TEMPLATE_ID,REPORT_TEMPLATE_NAME,SSD.SP_ID,SHEET_NAME,TEMPLATE_FILE_ID, LAST_EDITED_BY,LAST_EDITED_ON,SP_NAME FROM SPR_RPT_TEMPLATE_HDR SRTH LEFT OUTER JOIN SPR_SP_DETAILS SSD ON SSD.SP_ID = SRTH.SP_ID ORDER BY REPORT_TEMPLATE_NAME";

                // Fills oDs by reference and writes any error text to sErrMsg.
                iRetVal = oTools.GetData(oTools.Native, arrSQL, ref oDs, ref sErrMsg);

                // Binding happens for any result other than -1, while the warning below needs a
                // result of exactly 1; for example, a result of 0 binds the rows and also shows
                // the warning.
                if (iRetVal != -1)
                {   

                    // The list is rebound to the view of table 0 each time, so rows added or
                    // removed in oDs appear without building nodes by hand.
                    if (oDs != null && oDs.Tables != null)
                    {
                        this.xtlConfigurabletRepTemp.KeyFieldName = "REPORT_TEMPLATE_Id";
                        this.xtlConfigurabletRepTemp.DataSource = oDs.Tables[0].DefaultView;
                    }

                    if (this.xtlConfigurabletRepTemp.Nodes.Count > 0)
                    {
                        // Focuses the first row so edit and delete have a selection right after
                        // loading.
                        this.xtlConfigurabletRepTemp.FocusedNode = this.xtlConfigurabletRepTemp.Nodes.FirstNode;
                    }
                }

                // Refills the search combo's history for this module on every load.
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                oSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CONFIGURABLE_REPORT_TEMPLATE);
                // Runs even when the binding step was skipped, so a failed fetch shows a warning
                // and keeps the previous list.
                if (iRetVal != 1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1050"), 1100043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged, with no dialog, so the form can open with an
                // empty list.
                sErrMsg = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
            }
        }
        //*************************SUB ROUTINE BLOCK ENDS HERE*****************************************
        #endregion

        #region DeleteData:
        //DeleteData :
        private void DeleteData()
        {
            int IRetVal = 1;
            string[] arrSQL = new string[2];
            string[] arrCheckSQL = new string[1];
            string sErrMsg = string.Empty, sRptId = string.Empty;
            string[] arrOutParameter = new string[2];
            DataSet pdsCheck = new DataSet();

            try
            {
                // Uses the first selected node's id; the caller guarantees only that the list has
                // nodes, not that one is selected.
                sRptId = this.xtlConfigurabletRepTemp.Selection[0]["REPORT_TEMPLATE_ID"].ToString();
                if (sRptId != null)
                {

                    // Looks for configured reports that still use this template; the id goes
                    // through CompileSQL and is embedded as an N'' literal.
                    arrCheckSQL[0] = "*,SELECT REPORT_TEMPLATE_ID FROM SPR_CONFIG_REPORT WHERE REPORT_TEMPLATE_ID IN( N'" + oTools.CompileSQL(sRptId) + "')";
                    IRetVal = oTools.GetData(oTools.Native, arrCheckSQL, ref pdsCheck, ref sErrMsg);

                    // Confirmation comes after the reference query but before its result is used,
                    // with No as the default button; any answer but Yes leaves everything
                    // unchanged.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_352"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }

                    // References block the delete only when the check query returned 1; with any
                    // other result the delete goes ahead.
                    if (IRetVal == 1)
                    {
                        if (pdsCheck != null && pdsCheck.Tables.Count >= 1 && pdsCheck.Tables[0].Rows.Count > 0)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3969"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    try
                    {
                        // Header and detail rows for the id are sent together in one ExecuteSQL
                        // call to the "NATIVE" target.
                        arrSQL[0] = "DELETE  FROM SPR_RPT_TEMPLATE_HDR WHERE REPORT_TEMPLATE_ID = N'" + oTools.CompileSQL(sRptId) + "'";
                        arrSQL[1] = "DELETE  FROM SPR_RPT_TEMPLATE_DTLS WHERE REPORT_TEMPLATE_ID = N'" + oTools.CompileSQL(sRptId) + "'";
                        IRetVal = oTools.ExecuteSQL("NATIVE", arrSQL, ref arrOutParameter, ref sErrMsg);

                        // Any result except -1 is treated as success.
                        if (IRetVal != -1)
                        {
                            // A primary key on REPORT_TEMPLATE_ID is set so Rows.Find can find the
                            // deleted row; it is then removed from oDs locally instead of querying
                            // again.
                            DataColumn[] keys = new DataColumn[1];
                            keys[0] = oDs.Tables[0].Columns["REPORT_TEMPLATE_ID"];
                            oDs.Tables[0].PrimaryKey = keys;
                            DataRow dr = oDs.Tables[0].Rows.Find(sRptId);
                            if (dr != null) oDs.Tables[0].Rows.Remove(dr);
                            // AcceptChanges makes the removal final, so the row does not linger in
                            // the table with a Deleted state.
                            oDs.AcceptChanges();
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3750"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Rebinds only when rows remain; after the last row is deleted the
                            // existing binding is left in place.
                            if (oDs != null && oDs.Tables != null && oDs.Tables[0].Rows.Count > 0)
                            {
                                this.xtlConfigurabletRepTemp.KeyFieldName = "REPORT_TEMPLATE_Id";
                                this.xtlConfigurabletRepTemp.DataSource = oDs.Tables[0].DefaultView;
                            }
                            if (this.xtlConfigurabletRepTemp.Nodes.Count > 0)
                            {
                                this.xtlConfigurabletRepTemp.FocusedNode = this.xtlConfigurabletRepTemp.Nodes.FirstNode;
                            }
                        }
                        else
                        {
                            // A -1 result means the delete statements failed, and oDs is left as
                            // it was.
                            MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_665"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Covers errors during the delete and the local update; this message has
                        // no caption or icon, unlike the other messages.
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_978"), 1200137, true));
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");

                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures while reading the id or running the reference check.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2134"), 1100343, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                // Runs on every exit, including the early returns, so the cursor always ends as
                // the default.
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        //*************************SUB ROUTINE BLOCK ENDS HERE*****************************************

        #region SearchData:
        //SearchData :
        private void SearchData()
        {

            string[] arrSQL = new string[1];
            int iRetVal = -1;
            string sErrMsg = "";
            string strTemp = string.Empty;


            try
            {
                // The wait cursor lasts until the finally block resets it.
                Cursor.Current = Cursors.WaitCursor;



                // Base query without ORDER BY; its WHERE clause lets a filter be appended with
                // "And", and rows are sorted later through the view.
                arrSQL[0] = "*,SELECT REPORT_TEMPLATE_ID,REPORT_TEMPLATE_NAME,SSD.SP_ID,SHEET_NAME,TEMPLATE_FILE_ID, LAST_EDITED_BY,LAST_EDITED_ON,SP_NAME FROM SPR_RPT_TEMPLATE_HDR SRTH LEFT OUTER JOIN SPR_SP_DETAILS SSD ON SSD.SP_ID = SRTH.SP_ID Where SRTH.REPORT_TEMPLATE_ID <> -999";

                if (tsbCmbLookFor.Text.Trim() != string.Empty)
                {

                    if (!tsbCmbLookFor.Text.Equals(""))
                    {
                        // Upper-cases the trimmed text, so "inv" becomes "INV" before it goes into
                        // the LIKE pattern.
                        strTemp = tsbCmbLookFor.Text.Trim().ToString().ToUpper();

                    }

                    if (!tsbCmbLookFor.Text.Trim().Equals(""))
                    {
                        // Index 0 filters by template name prefix and index 1 by LAST_EDITED_BY
                        // prefix; for example, index 0 with "inv" appends "like N'INV%'". Any
                        // other index, including none selected, keeps the base query and returns
                        // every row.
                        if (tsbsearchin.SelectedIndex == 0)

                            arrSQL[0] = arrSQL[0] + "And REPORT_TEMPLATE_NAME  like N'" + oTools.CompileSQL(strTemp.ToString()) + "%' ORDER BY REPORT_TEMPLATE_NAME ASC";
                        else if (tsbsearchin.SelectedIndex == 1)
                        {

                            arrSQL[0] = arrSQL[0] + "And LAST_EDITED_BY  like  N'" + oTools.CompileSQL(strTemp.ToString()) + "%' ORDER BY REPORT_TEMPLATE_NAME ASC";
                        }
                    }


                }

                // Saves the search text to history only when it is not blank.
                if (!tsbCmbLookFor.Text.Trim().Equals(""))
                {
                    Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                    oSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.CONFIGURABLE_REPORT_TEMPLATE);
                }

                // Reloads oDs with the filtered rows; on -1 the method returns and the list keeps
                // its previous binding.
                iRetVal = oTools.GetData(oTools.Native, arrSQL, ref oDs, ref sErrMsg);
                if (iRetVal == -1)
                {
                    return;
                }

                if (oDs == null || oDs.Tables.Count == 0) return;

             
                // Sorting is done by the view, and a primary key is set on REPORT_TEMPLATE_ID so
                // that a later Rows.Find in DeleteData can use it.
                oDs.Tables[0].DefaultView.Sort = "REPORT_TEMPLATE_NAME";
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["REPORT_TEMPLATE_ID"] };
                oDs.Tables[0].AcceptChanges();
                // Existing nodes are cleared before rebinding, so rows left out by the filter
                // disappear from the list.
                this.xtlConfigurabletRepTemp.ClearNodes();
                this.xtlConfigurabletRepTemp.DataSource = oDs.Tables[0].DefaultView;
                this.xtlConfigurabletRepTemp.KeyFieldName = "REPORT_TEMPLATE_Id";
            }
            catch (Exception ex)
            {
                // Shows the raw exception text rather than a catalogue message, then logs it under
                // "SearchData".
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        //*************************SUB ROUTINE BLOCK ENDS HERE*****************************************

        #region Localise:
        //Localise :
        private void Localise()
        {
            CGuiApi clsGui = new CGuiApi();
            Form frm = null;
            string sMessage = string.Empty;

            try
            {
                frm = this;
                // Applies UI customisation for this assembly and form; a result other than 1
                // returns early, and any exception is swallowed without logging.
                if (clsGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref frm, ref sMessage) != 1)
                    return;
            }
            catch { }
        }
        #endregion

        #endregion

        /// <summary>
        /// Hands the help request to the shared tools object; this handler has no try/catch of its
        /// own.
        /// </summary>
        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            this.oTools.ShowHelp_Event(); 
        }
		
	}
}
