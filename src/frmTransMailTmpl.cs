/*
 * Shows the mail notification templates in a grid and lets the user filter them by a prefix
 * search. On load the form calls CWEIManager.Initialise and then FillTransMailTemplates, which
 * reads TRANS_MAIL_TMPL_MSTR through oTools.GetData and binds the first table's DefaultView to
 * gcMailTemplate. A search builds a LIKE prefix query into the shared ssql array, fills odssearch
 * and rebinds the grid to it. This happens both from the search button and on every text change in
 * cmblookfor, and Clear reloads the full list. New, Edit, Delete and grid double-click only show a
 * notice. OpenDetails checks the selection and View rights, then opens frmTransMail modally over
 * the same template dataset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Resources;
using System.Windows.Forms;
using Shared;
using System.Data.SqlClient;
using WSecurity;
using WMsg;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

using Nucleus_GateWay;

namespace Masters {
    //********************************************************
    //    
    //  Mail Notification Template  
    //********************************************************
    //     

    public class frmTransMailTmpl : System.Windows.Forms.Form {
        #region " Controls declaration "

        private System.Windows.Forms.ToolStrip TSMailTemplates;
        private System.Windows.Forms.ToolStripButton btnNew;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDeleteTemplate;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripLabel lbllookfor;
        private System.Windows.Forms.ToolStripLabel lblsearch;
        /// <summary>
        /// Field chooser whose items come from the form resources; its text is used as the column
        /// name in the search WHERE clause, and searches run only when the text matches one of
        /// these items.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cmbsearch;
        private System.Windows.Forms.ToolStripButton btsearch;
        private System.Windows.Forms.ToolStripButton btclear;
        /// <summary>
        /// Prefix text for the search; its TextChanged event is wired to txtlookfor_TextChanged, so
        /// each edit re-queries the database.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cmblookfor;
        #endregion
        #region " Class/Mdoule level variable declaration "

        //
        //Tools class provides common functionality across the application.
        //
        private Shared.Tools oTools;
        //
        //This dataset stores the mail templates
        //
        private System.Data.DataSet oDsTemplateDetails;
        //Class that provides methods to manipulate user security.
        //Declared at the class level
        private WSecurity.CSecurity oNewSecurity;

        /// <summary>
        /// Holds the outcome of the last security check in OpenDetails; it is reset to false before
        /// each check.
        /// </summary>
        private bool bRight = false;
        #endregion
        #region " Search Declaration "
        /// <summary>
        /// Reused across searches and passed by ref to GetData; after a search that returns rows,
        /// the grid binds to its first table.
        /// </summary>
        System.Data.DataSet odssearch = new System.Data.DataSet();

        /// <summary>
        /// Four slots, but the search handlers fill only index 0; FillTransMailTemplates declares a
        /// local array of the same name, so it never touches this one.
        /// </summary>
        private string[] ssql = new string[4];
        #endregion
        #region DevExpress

        private DevExpress.XtraGrid.GridControl gcMailTemplate;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMailTemplate;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricImage;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcCodeDescription;
        
        private DevExpress.XtraGrid.Columns.GridColumn gcCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricCategory;
        private System.ComponentModel.IContainer components = null;
         
        #endregion
        #region " Constructor "

        /// <summary>
        /// Only this constructor assigns oTools, which Load, every handler and all error logging
        /// read.
        /// </summary>
        public frmTransMailTmpl(ref Shared.Tools roTools) {
            //
            // Required for Windows Form Designer support
            //
            this.oTools = roTools;
            InitializeComponent();
        }


        public frmTransMailTmpl() {
            InitializeComponent();
        }
        #endregion
        #region " Form Events "


        /// <summary>
        /// Initialise receives the module name, the form name, the form itself and a ref string;
        /// whatever it returns, the grid is then filled.
        /// </summary>
        private void frmTransMailTmpl_Load(object sender, System.EventArgs e) {
            try {
                Shared.CWEIManager clsMgr = null;
                clsMgr = new Shared.CWEIManager(ref this.oTools);
                object o = this;
                string Newname = string.Empty;
                if (clsMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name,
                                              ref o, ref Newname) != 1) {
                }

                FillTransMailTemplates();

            } catch (System.Exception Ex) {
                // Errors are shown first and then logged; the inner empty catch keeps a failing
                // logger from escaping the handler.
                MessageBox.Show(Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try {
                    //Log the exception
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            } finally {
            }
        }
        #endregion
        #region " User Defined Events & Methods "

        /// <summary>
        /// Creates a new DataSet on each call, so earlier search results are not mixed in; the grid
        /// is rebound only when GetData returns 1, otherwise it keeps its previous source.
        /// </summary>
        private void FillTransMailTemplates() {
            string[] ssql = new string[1];
            string strError = string.Empty;

            try {
                this.oDsTemplateDetails = new System.Data.DataSet();

                // Appending to the array's null element yields just the literal text; the selected
                // columns include TRANS_MAIL_TMPL_ID, read by OpenDetails, and the DESCRIPTION,
                // CODE and CATEGORY fields bound to the grid columns.
                ssql[0] += "*, SELECT TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE,CATEGORY ";
                ssql[0] += " FROM TRANS_MAIL_TMPL_MSTR TMTM ";

                if (this.oTools.GetData(oTools.Native, ssql, ref this.oDsTemplateDetails, ref strError) == 1) {
                    this.gcMailTemplate.DataSource = this.oDsTemplateDetails.Tables[0].DefaultView;
                }
            } catch (System.Exception Ex) {
                //Inform the user.
                MessageBox.Show(Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try {
                    //Logg the exception.
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            } finally {
                ssql = null;
            }
        }

        /// <summary>
        /// New, Edit, Delete and double-click all show the same notice and change no data.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e) {
            MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnEdit_Click(object sender, System.EventArgs e) {
            try {
                System.Windows.Forms.MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception Ex) {
                try {
                    //Log the exception
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch { }
            } finally {
            }
        }

        private void btnDeleteTemplate_Click(object sender, System.EventArgs e) {
            MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void gcMailTemplate_DoubleClick(object sender, System.EventArgs e) {
            try {
                MessageBox.Show("Facility available in web", this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception Ex) {
                try {
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            } finally {
            }
        }

        /// <summary>
        /// Opens the detail form for the first selected template after checking the selection and
        /// View rights.
        /// </summary>
        private void OpenDetails() {
            int iMailID = -1;
            string strUserMessage = string.Empty;
            try {
                // With nothing selected, a warning built from the message catalogue through
                // oTools.GetMessage is shown and nothing opens.
                if (this.gvMailTemplate.SelectedRowsCount == 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_5088"), 1100633, true),
                                  this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //Check if the user has rights to do this operation.
                if (this.oNewSecurity == null)
                    this.oNewSecurity = new WSecurity.CSecurity(ref this.oTools);
                // The security object is created on first use and reused; the check is for View
                // access by the current login, and a denial shows a message only when one was
                // returned.
                this.bRight = false;
                this.bRight = this.oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.User, (int)Shared.SecurityMgmt.eActivity.View,
                                                                  this.oTools.LoginName, CSecurity.SecurityAccess.check, ref strUserMessage);
                if (!this.bRight) {
                    if (strUserMessage.Length > 0)
                        MessageBox.Show(strUserMessage, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (this.gvMailTemplate.SelectedRowsCount > 0) {
                    int[] iSelectedRowHandles = (this.gcMailTemplate.FocusedView as GridView).GetSelectedRows();
                    if (iSelectedRowHandles == null)
                        return;

                    // Only the first selected row handle is used, so with several rows selected
                    // the rest are ignored; the ID is read as a string and converted to an int.
                    iMailID = Convert.ToInt32((this.gcMailTemplate.FocusedView as GridView).GetDataRow(iSelectedRowHandles[0])["TRANS_MAIL_TMPL_ID"].ToString());
                    // The template dataset is passed by ref together with the chosen ID, and the
                    // form is shown modally, so the next line runs only after it closes.
                    frmTransMail mail = new frmTransMail(ref this.oTools, ref this.oDsTemplateDetails, iMailID, true);
                    mail.WindowState = FormWindowState.Normal;
                    mail.ShowDialog();
                    // Rebinding to the template dataset after the dialog means the grid leaves any
                    // search result and shows the full list again.
                    gcMailTemplate.DataSource = this.oDsTemplateDetails.Tables[0].DefaultView;
                }
            } catch (Exception Ex) {
                //Inform the user.
                MessageBox.Show(Ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try {
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            } finally {
            }
        }

        /// <summary>
        /// Help display is delegated entirely to oTools.
        /// </summary>
        private void tsbHelp_Click(object sender, System.EventArgs e) {
            try {
                this.oTools.ShowHelp_Event();
            } catch (Exception Ex) {
                try {
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            } finally {
            }
        }
        #endregion
        #region "Search Events"
        /// <summary>
        /// The query is built only when the field text is a listed item, and both the field and the
        /// prefix go through CompileSQL. For example, with field CODE and text AB, if CompileSQL
        /// returns them unchanged, the clause is CODE LIKE N'AB%'.
        /// </summary>
        private void btsearch_Click(object sender, EventArgs e) {
            int ret_Val = -1;
            string strErrorMsg = string.Empty;
            try {
                //Form the query only for a listed search field.
                if (this.cmbsearch.Items.Contains(this.cmbsearch.Text)) {
                    this.ssql[0] = "*," + " SELECT TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE,CATEGORY ";
                    this.ssql[0] += " FROM TRANS_MAIL_TMPL_MSTR WHERE ";
                    this.ssql[0] += oTools.CompileSQL(cmbsearch.Text) + " LIKE  N'" + oTools.CompileSQL(cmblookfor.Text) + "%'";

                    // This dataset stores the resultset of the executed query and the required data is bound to the grid control.
                    ret_Val = this.oTools.GetData(this.oTools.Native, this.ssql, ref this.odssearch, ref strErrorMsg);
                }
                // An empty field shows one message. Otherwise ret_Val still being -1 shows the
                // error message plus strErrorMsg; this also happens when the field was not listed
                // and no query ran. Zero rows shows a no-results message and leaves the grid as it
                // was.
                if (cmbsearch.Text == string.Empty) {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2425"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    if (ret_Val != -1) {
                        // The grid is rebound only when odssearch holds at least one table with at
                        // least one row.
                        if (this.odssearch != null && this.odssearch.Tables.Count > 0 && this.odssearch.Tables[0].Rows.Count > 0) {
                            gcMailTemplate.DataSource = this.odssearch.Tables[0].DefaultView;
                        } else {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_2154"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    } else {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1727") + strErrorMsg, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Any look-for text not already listed is added to its drop-down, including empty
                // text and text from a search that did not run.
                if (!cmblookfor.Items.Contains(cmblookfor.Text)) {
                    this.cmblookfor.Items.Add(this.cmblookfor.Text);
                }
            } catch (System.Exception Ex) {
                try {
                    //Log the exception
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            }
        }

        private void btclear_Click(object sender, EventArgs e) {
            try {
                
                // Clearing cmbsearch before cmblookfor means the TextChanged handler raised by the
                // second assignment finds an unlisted field, unless an empty item is listed, and
                // returns without querying.
                this.cmbsearch.Text = string.Empty;
                this.cmblookfor.Text = string.Empty;
                // Reloads the full template list in place of any search result.
                FillTransMailTemplates();



            } catch (System.Exception Ex) {
                try {
                    //Log the exception
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            }
        }

        /// <summary>
        /// Runs the same prefix query as the search button but silently. It shows no messages, adds
        /// nothing to the drop-down, and binds only when rows come back, so text with no match
        /// leaves the last non-empty result on screen.
        /// </summary>
        private void txtlookfor_TextChanged(object sender, EventArgs e) {
            int ret_Val = -1;
            string strErrorMsg = string.Empty;
            try {
                //Form the query only for a listed search field.
                if (!this.cmbsearch.Items.Contains(this.cmbsearch.Text))
                    return;
                this.ssql[0] = "*," + " SELECT TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE,CATEGORY ";
                this.ssql[0] += " FROM TRANS_MAIL_TMPL_MSTR WHERE ";
                this.ssql[0] += oTools.CompileSQL(cmbsearch.Text) + " LIKE  N'" + oTools.CompileSQL(cmblookfor.Text) + "%'";
                // This dataset stores the resultset of the executed query and the required data is bound to the grid control.
                ret_Val = this.oTools.GetData(this.oTools.Native, this.ssql, ref this.odssearch, ref strErrorMsg);
                if (ret_Val != -1) {

                    if (this.odssearch != null && this.odssearch.Tables.Count > 0 && this.odssearch.Tables[0].Rows.Count > 0) {
                        gcMailTemplate.DataSource = this.odssearch.Tables[0].DefaultView;
                    }
                }
            } catch (System.Exception Ex) {
                try {
                    //Log the exception
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Masters");
                } catch (Exception) { }
            }

        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // Base disposal runs whether or not components exists, releasing the form's controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransMailTmpl));
            this.TSMailTemplates = new System.Windows.Forms.ToolStrip();
            this.lbllookfor = new System.Windows.Forms.ToolStripLabel();
            this.cmblookfor = new System.Windows.Forms.ToolStripComboBox();
            this.lblsearch = new System.Windows.Forms.ToolStripLabel();
            this.cmbsearch = new System.Windows.Forms.ToolStripComboBox();
            this.btsearch = new System.Windows.Forms.ToolStripButton();
            this.btnNew = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btclear = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteTemplate = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.gcMailTemplate = new DevExpress.XtraGrid.GridControl();
            this.gvMailTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCodeDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricCategory = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ricImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.TSMailTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricImage)).BeginInit();
            this.SuspendLayout();
            // 
            // TSMailTemplates
            // 
            this.TSMailTemplates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbllookfor,
            this.cmblookfor,
            this.lblsearch,
            this.cmbsearch,
            this.btsearch,
            this.btnNew,
            this.btnEdit,
            this.btclear,
            this.btnDeleteTemplate,
            this.tsbHelp});
            resources.ApplyResources(this.TSMailTemplates, "TSMailTemplates");
            this.TSMailTemplates.Name = "TSMailTemplates";
            this.TSMailTemplates.TabStop = true;
            // 
            // lbllookfor
            // 
            resources.ApplyResources(this.lbllookfor, "lbllookfor");
            this.lbllookfor.Name = "lbllookfor";
            // 
            // cmblookfor
            // 
            this.cmblookfor.Name = "cmblookfor";
            resources.ApplyResources(this.cmblookfor, "cmblookfor");
            this.cmblookfor.TextChanged += new System.EventHandler(this.txtlookfor_TextChanged);
            // 
            // lblsearch
            // 
            resources.ApplyResources(this.lblsearch, "lblsearch");
            this.lblsearch.Name = "lblsearch";
            // 
            // cmbsearch
            // 
            this.cmbsearch.Items.AddRange(new object[] {
            resources.GetString("cmbsearch.Items"),
            resources.GetString("cmbsearch.Items1")});
            this.cmbsearch.Name = "cmbsearch";
            resources.ApplyResources(this.cmbsearch, "cmbsearch");
            // 
            // btsearch
            // 
            this.btsearch.Image = global::Masters.Properties.Resources.Search01;
            resources.ApplyResources(this.btsearch, "btsearch");
            this.btsearch.Name = "btsearch";
            this.btsearch.Click += new System.EventHandler(this.btsearch_Click);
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
            // btclear
            // 
            resources.ApplyResources(this.btclear, "btclear");
            this.btclear.Name = "btclear";
            this.btclear.Click += new System.EventHandler(this.btclear_Click);
            // 
            // btnDeleteTemplate
            // 
            resources.ApplyResources(this.btnDeleteTemplate, "btnDeleteTemplate");
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Click += new System.EventHandler(this.btnDeleteTemplate_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // gcMailTemplate
            // 
            resources.ApplyResources(this.gcMailTemplate, "gcMailTemplate");
            this.gcMailTemplate.MainView = this.gvMailTemplate;
            this.gcMailTemplate.Name = "gcMailTemplate";
            this.gcMailTemplate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricImage,
            this.ricCategory});
            this.gcMailTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMailTemplate});
            this.gcMailTemplate.DoubleClick += new System.EventHandler(this.gcMailTemplate_DoubleClick);
            // 
            // gvMailTemplate
            // 
            this.gvMailTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDescription,
            this.gcCodeDescription,
            this.gcCategory});
            this.gvMailTemplate.GridControl = this.gcMailTemplate;
            resources.ApplyResources(this.gvMailTemplate, "gvMailTemplate");
            this.gvMailTemplate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvMailTemplate.GroupSummary"))), resources.GetString("gvMailTemplate.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvMailTemplate.GroupSummary2"))), resources.GetString("gvMailTemplate.GroupSummary3"))});
            this.gvMailTemplate.Name = "gvMailTemplate";
            this.gvMailTemplate.OptionsMenu.EnableFooterMenu = false;
            this.gvMailTemplate.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMailTemplate.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gvMailTemplate.OptionsView.ColumnAutoWidth = false;
            this.gvMailTemplate.OptionsView.ShowGroupPanel = false;
            this.gvMailTemplate.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDescription, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCodeDescription, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcDescription
            // 
            resources.ApplyResources(this.gcDescription, "gcDescription");
            this.gcDescription.FieldName = "DESCRIPTION";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowEdit = false;
            this.gcDescription.OptionsColumn.AllowFocus = false;
            this.gcDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gcCodeDescription
            // 
            resources.ApplyResources(this.gcCodeDescription, "gcCodeDescription");
            this.gcCodeDescription.FieldName = "CODE";
            this.gcCodeDescription.Name = "gcCodeDescription";
            this.gcCodeDescription.OptionsColumn.AllowEdit = false;
            this.gcCodeDescription.OptionsColumn.AllowFocus = false;
            this.gcCodeDescription.OptionsColumn.AllowMove = false;
            this.gcCodeDescription.OptionsColumn.AllowShowHide = false;
            this.gcCodeDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcCategory
            // 
            resources.ApplyResources(this.gcCategory, "gcCategory");
            this.gcCategory.ColumnEdit = this.ricCategory;
            this.gcCategory.FieldName = "CATEGORY";
            this.gcCategory.Name = "gcCategory";
            this.gcCategory.OptionsColumn.AllowEdit = false;
            this.gcCategory.OptionsColumn.AllowFocus = false;
            this.gcCategory.OptionsColumn.AllowMove = false;
            this.gcCategory.OptionsColumn.AllowShowHide = false;
            // 
            // ricCategory
            // 
            resources.ApplyResources(this.ricCategory, "ricCategory");
            this.ricCategory.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricCategory.Buttons"))))});
            this.ricCategory.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items"), resources.GetObject("ricCategory.Items1"), ((int)(resources.GetObject("ricCategory.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items3"), resources.GetObject("ricCategory.Items4"), ((int)(resources.GetObject("ricCategory.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items6"), resources.GetObject("ricCategory.Items7"), ((int)(resources.GetObject("ricCategory.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items9"), resources.GetObject("ricCategory.Items10"), ((int)(resources.GetObject("ricCategory.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items12"), resources.GetObject("ricCategory.Items13"), ((int)(resources.GetObject("ricCategory.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items15"), resources.GetObject("ricCategory.Items16"), ((int)(resources.GetObject("ricCategory.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items18"), resources.GetObject("ricCategory.Items19"), ((int)(resources.GetObject("ricCategory.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items21"), resources.GetObject("ricCategory.Items22"), ((int)(resources.GetObject("ricCategory.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items24"), resources.GetObject("ricCategory.Items25"), ((int)(resources.GetObject("ricCategory.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items27"), resources.GetObject("ricCategory.Items28"), ((int)(resources.GetObject("ricCategory.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items30"), resources.GetObject("ricCategory.Items31"), ((int)(resources.GetObject("ricCategory.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items33"), resources.GetObject("ricCategory.Items34"), ((int)(resources.GetObject("ricCategory.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items36"), resources.GetObject("ricCategory.Items37"), ((int)(resources.GetObject("ricCategory.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricCategory.Items39"), resources.GetObject("ricCategory.Items40"), ((int)(resources.GetObject("ricCategory.Items41"))))});
            this.ricCategory.Name = "ricCategory";
            // 
            // ricImage
            // 
            resources.ApplyResources(this.ricImage, "ricImage");
            this.ricImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricImage.Buttons"))))});
            this.ricImage.Name = "ricImage";
            // 
            // frmTransMailTmpl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcMailTemplate);
            this.Controls.Add(this.TSMailTemplates);
            this.Name = "frmTransMailTmpl";
            this.Load += new System.EventHandler(this.frmTransMailTmpl_Load);
            this.TSMailTemplates.ResumeLayout(false);
            this.TSMailTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
