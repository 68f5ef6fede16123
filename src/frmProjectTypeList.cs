/*
 * Shows the order-type master records (ORDER_TYPE_ID and ORDER_TYPE_DESC) in a DevExpress tree
 * list, and lets the user add, edit, delete and search them. LoadData or SearchData fills the
 * shared DataSet oDsView. Add and modify pass oDsView by reference to frmProjectTypeEntry, and
 * DeleteData removes rows from it in place. After each of these the tree list is rebound to the
 * first table's DefaultView. Add, modify and delete each ask CSecurity for permission first and
 * stop with its message if refused. Failures go to oTools.ErrorLog, and the log call sits in its
 * own try so a logging error is swallowed.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Shared;
using WSecurity;
using Tools = Shared.Tools;


namespace Masters
{
    public class frmProjectTypeList : System.Windows.Forms.Form
    {
        
        #region VARIABLE DECLARATION
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private DevExpress.XtraTreeList.TreeList xtlTA;
        private DevExpress.XtraTreeList.TreeList xtlProjectType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private System.Windows.Forms.ToolStripLabel s;
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbHelp;

        /// <summary>
        /// Holds the rows shown in xtlProjectType. Its first table is the binding source, and it is
        /// shared by reference with the entry form, so whatever that form leaves in it is what gets
        /// rebound after the dialog closes.
        /// </summary>
        private DataSet oDsView = new DataSet();
        /// <summary>
        /// Parameterless signature through which the handlers call LoadData, SearchData and
        /// DeleteData. Each call is made directly on the UI thread, so it runs synchronously.
        /// </summary>
        public delegate void Mydelegate();
        /// <summary>
        /// Reference passed in by the caller and used by the handlers for security, data access,
        /// messages, help and error logging.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion VARIABLE DECLARATION
        #region CONSTRUCTOR
        /// <summary>
        /// InitializeComponent must run before anything touches the controls. oTools is only set
        /// here, so any use of it before construction finishes would see null.
        /// </summary>
        public frmProjectTypeList(string sView, ref  Tools roTools)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            oTools = roTools;
        }
        #endregion CONSTRUCTOR
        #region EVENTHANDLER

        /// <summary>
        /// Checks INSERT permission, then opens the entry form modally with an empty id and the
        /// INSERT operation. Once the dialog closes, it rebinds the list and highlights the last
        /// node.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                //To check SECURITY
                bool bSecurity = false;
                string sMessage = string.Empty;
                CSecurity oSecurity = new CSecurity(ref oTools);
                // Modify and delete make the same call with the same object and number; only the
                // access kind changes.
                bSecurity = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.ORDER_TYPE_MSTR, 65, oTools.LoginName, CSecurity.SecurityAccess.INSERT, ref sMessage);
                if (!bSecurity)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                
                // ShowDialog blocks, so the rebinding below runs only after the entry form has
                // closed.
                frmProjectTypeEntry ofrm = new frmProjectTypeEntry(ref oTools, "", ref oDsView, NumberGenerator.NumberGen.DBOperation.INSERT);
                ofrm.StartPosition = FormStartPosition.CenterScreen;
                ofrm.ShowDialog();


                // The list is rebound only when the first table has rows. With zero rows the tree
                // list keeps its previous data source.
                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                {
                    xtlProjectType.KeyFieldName = "ORDER_TYPE_Id";
                    
                    xtlProjectType.DataSource = oDsView.Tables[0].DefaultView;
                }

                // Focuses the last node, scrolls it into view and selects it, so the user sees the
                // end of the list after adding.
                if (xtlProjectType.Nodes.Count > 0)
                {
                    xtlProjectType.FocusedNode = xtlProjectType.Nodes.LastNode;
                    xtlProjectType.MakeNodeVisible(xtlProjectType.Nodes.LastNode);
                    xtlProjectType.Nodes.LastNode.Selected = true;
                }

            }

            catch (Exception ex)
            {
                // Failures here are only logged, so the user gets no message.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters"); }
                catch { }
            }
        }

        /// <summary>
        /// Opens the selected record in the entry form in MODIFY mode, after checking that
        /// something is selected and that MODIFY is permitted.
        /// </summary>
        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no selection, this exception's text becomes the message shown by the catch
                // below, and the security check is never reached.
                if (xtlProjectType.Selection.Count == 0) throw new Exception("Please select an entry.");
                //To check SECURITY
                bool bSecurity = false;
                string sMessage = string.Empty;
                CSecurity oSecurity = new CSecurity(ref oTools);
                bSecurity = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.ORDER_TYPE_MSTR, 65, oTools.LoginName, CSecurity.SecurityAccess.MODIFY, ref sMessage);
                if (!bSecurity)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The first selected node's ORDER_TYPE_ID value, as a string, tells the entry form
                // which record to edit.
                frmProjectTypeEntry ofrm = new frmProjectTypeEntry(ref oTools, xtlProjectType.Selection[0]["ORDER_TYPE_ID"].ToString(), ref   oDsView, NumberGenerator.NumberGen.DBOperation.MODIFY);
                ofrm.StartPosition = FormStartPosition.CenterScreen;
                ofrm.ShowDialog();

                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                {
                    xtlProjectType.KeyFieldName = "ORDER_TYPE_Id";
                    xtlProjectType.DataSource = oDsView.Tables[0].DefaultView;
                }
                if (xtlProjectType.Nodes.Count > 0)
                {
                    // After editing, the first node is selected rather than the one that was
                    // edited.
                    xtlProjectType.Nodes.FirstNode.Selected = true;

                }

            }
            catch (Exception ex)
            {
   
                 // Unlike the add handler, this one shows the exception text to the user before
                 // logging it.
                 MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnProperties_Click", this.Name, "Masters"); }
                catch { }
            }
           
            
        }

        /// <summary>
        /// Only checks DELETE permission here. The selection check, confirmation and database work
        /// all happen in DeleteData.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            bool bSecurity = false;
            string sMessage = string.Empty;

            try
            {
                //To check SECURITY
                CSecurity oSecurity = new CSecurity(ref oTools);
                bSecurity = oSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.ORDER_TYPE_MSTR, 65, oTools.LoginName, CSecurity.SecurityAccess.DELETE, ref sMessage);
                if (!bSecurity)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Mydelegate d = new Mydelegate(DeleteData);
                d();
                
            }


            catch (Exception ex)
            {
                // Logged with an empty method name and the module "Project", unlike the "Masters"
                // module used in the add and modify handlers.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
        }

        /// <summary>
        /// Order matters: data is loaded first, then the controls are customised by Localise, and
        /// then CWEIManager.Initialise gets the form. An exception in any step skips the steps
        /// after it.
        /// </summary>
        private void frmProjectTypeList_Load(object sender, System.EventArgs e)
        {
            try
            {
                Mydelegate d = new Mydelegate(LoadData);
                d();
                Localise();

                CWEIManager oCwei = null;
                object oObject = null;
                oCwei = new CWEIManager(ref oTools);
                oObject = (object)this;
                string msg = string.Empty;
                // Identifies the form to CWEIManager by its executing module file name and form
                // name. The form itself is passed boxed as an object by reference.
                int iReturn = oCwei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref msg);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
            

        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                Mydelegate d = new Mydelegate(SearchData);
                d();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
        }

        /// <summary>
        /// Reloads the full list, which also refills the search combo. The typed text is cleared
        /// only after that, so the combo ends up empty but holds the refreshed items.
        /// </summary>
        private void tsbClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                Mydelegate d = new Mydelegate(LoadData);
                d();
                tsbCmbLookFor.Text = "";
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
        }
        #region Flow Events
        /// <summary>
        /// Pressing Enter in the search box runs the same search as the search button. Other keys
        /// are ignored.
        /// </summary>
        private void tsbCmbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    Mydelegate d = new Mydelegate(SearchData);
                    d();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Project"); }
                catch { }
            }
        }
        #endregion
        #endregion EVENTHANDLER

        #region METHODS

        /// <summary>
        /// Deletes the first selected record from ORDER_TYPE_MSTR after the user confirms. On
        /// success it also removes that row from oDsView, so the list updates without a reload.
        /// </summary>
        private void DeleteData()
        {
            int iReturn = 1;
            string[] sSQL = new string[1];
            string sErrorMessage = string.Empty;
            string Order_Type_ID = string.Empty;
            string[] sParameterName = new string[1];

            try
            {
                // With an empty selection, this indexer throws and the outer catch shows message
                // M_2132.
                Order_Type_ID = xtlProjectType.Selection[0]["ORDER_TYPE_ID"].ToString();
                if (Order_Type_ID != null)
                {
                    // Button2 makes No the default, so pressing Enter does not confirm the delete.
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_345"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)

                    {
                        try
                        {
                            // The id goes through oTools.CompileSQL before being placed in the
                            // N'...' literal.
                            sSQL[0] = "DELETE  FROM ORDER_TYPE_MSTR WHERE ORDER_TYPE_ID = N'" + oTools.CompileSQL(Order_Type_ID) + "'";
                            // ExecuteSQL signals failure with -1. Any other value is taken as
                            // success.
                            iReturn = oTools.ExecuteSQL("NATIVE", sSQL, ref sParameterName, ref  sErrorMessage);
                            if (iReturn != -1)
                            {
                                // Rows.Find needs a primary key, so ORDER_TYPE_ID is set as the
                                // key just before the lookup by id.
                                oDsView.Tables[0].PrimaryKey = new DataColumn[1] { oDsView.Tables[0].Columns["ORDER_TYPE_ID"] };
                                DataRow dr = oDsView.Tables[0].Rows.Find(Order_Type_ID);
                                oDsView.Tables[0].Rows.Remove(dr);
                                // Commits the removal, so the row leaves the table for good
                                // instead of staying as a deleted row in the change tracking.
                                oDsView.AcceptChanges();


                                if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                                {
                                    xtlProjectType.KeyFieldName = "ORDER_TYPE_Id";
                                    
                                    xtlProjectType.DataSource = oDsView.Tables[0].DefaultView;
                                }

                                
                                // Moves focus back to the first node once the deleted row is gone.
                                if (xtlProjectType.Nodes.Count > 0)
                                {
                                   xtlProjectType.FocusedNode = xtlProjectType.Nodes.FirstNode;

                                }
                            }
                            else
                            {
                                // Shown when the database delete reports -1. The local DataSet is
                                // left untouched in that case.
                                MessageBox.Show((oTools.GetMessage((WMsg.MsgManager.GetMessage("M_3874")), 1100343, false)), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                           
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the SQL call or the local row removal land here, with
                            // message M_978.
                            MessageBox.Show((oTools.GetMessage((WMsg.MsgManager.GetMessage("M_978")), 1200137, true)));
                            try { oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters"); }
                            catch { }
                        }

                    }
                }

            }

            catch (Exception ex)
            {
                MessageBox.Show((oTools.GetMessage((WMsg.MsgManager.GetMessage("M_2132")), 1100343, false)), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "DeleteData", this.Name, "Masters"); }
                catch { }
                
            }
            // Resets the cursor on every path out of the method, including the cancelled
            // confirmation.
            Cursor.Current = Cursors.Default;

        }
    

        /// <summary>
        /// Loads every order type into oDsView, binds it and selects the first node. It then fills
        /// the search combo from the saved entries for PROJECT_TYPE.
        /// </summary>
        private void LoadData()
        {

            int iReturn = 1;
            string[] sSQL = new string[1];
            string sErrorMessage = string.Empty;

            try
            {
                sSQL[0] = "*,SELECT  ORDER_TYPE_ID, ORDER_TYPE_DESC FROM ORDER_TYPE_MSTR ";
                // GetData fills oDsView by reference and returns -1 on failure. On failure the
                // grid is left as it was.
                iReturn = oTools.GetData(oTools.Native, sSQL, ref  oDsView, ref  sErrorMessage);
                if (iReturn != -1)
                {
                   
                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                       xtlProjectType.KeyFieldName = "ORDER_TYPE_Id";
                       
                       xtlProjectType.DataSource = oDsView.Tables[0].DefaultView;
                    }

                    if (xtlProjectType.Nodes.Count > 0)
                    {
                       xtlProjectType.Nodes.FirstNode.Selected = true;

                    }

                }
                // Runs whether or not GetData succeeded, so the search history is filled even when
                // the list failed to load.
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                oSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.PROJECT_TYPE);

            }

            catch (Exception ex)
            {
                MessageBox.Show((oTools.GetMessage((WMsg.MsgManager.GetMessage("M_2127")), 1200137, true)));
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", this.Name, "Masters"); }
                catch { }

            }


        }
      
        /// <summary>
        /// Builds a filtered query from the search box, stores the term in the search history, and
        /// rebinds the list to the result.
        /// </summary>
        private void SearchData()
        {
            string[] sSQL = new string[1];
            int iReturn = -1;
            string sErrorMessage = "";
            string ProjectType = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The base query leaves out the row whose id is '-999', which LoadData does not
                // do. With no search text, this query runs as is, without ORDER BY.
                sSQL[0] = "*,SELECT ORDER_TYPE_ID, ORDER_TYPE_DESC FROM ORDER_TYPE_MSTR WHERE ORDER_TYPE_ID<>'-999' ";

                // The outer test also passes when an item is selected but the text is blank. The
                // inner test on Text stops that case from adding a filter.
                if ((tsbCmbLookFor.Text.Trim() != string.Empty) || (tsbCmbLookFor.SelectedIndex != -1))
                {
                    if (!tsbCmbLookFor.Text.Equals(""))
                    {

                        tsbCmbLookFor.Visible = true;

                        // The term is trimmed and upper-cased. For example, " ab " becomes "AB",
                        // which adds "And ORDER_TYPE_DESC like N'AB%' ORDER BY ORDER_TYPE_DESC", a
                        // prefix match sorted by description.
                        ProjectType = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                      
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                            sSQL[0] = sSQL[0] + "And ORDER_TYPE_DESC  like  N'" + oTools.CompileSQL(ProjectType.ToString()) + "%' ORDER BY ORDER_TYPE_DESC";



                    }
                }

                // Only a non-empty term is saved to the search history for PROJECT_TYPE.
                if (!ProjectType.Equals(""))
                {
                    Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                    oSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.PROJECT_TYPE);
                }

                iReturn = oTools.GetData(oTools.Native, sSQL, ref oDsView, ref sErrorMessage);
                if (iReturn != -1)
                    if (oDsView != null && oDsView.Tables.Count > 0)
                    {

                        // Sets ORDER_TYPE_ID as the key and accepts changes on the fresh result.
                        // ClearNodes then empties the tree before it is rebound to the new view.
                        oDsView.Tables[0].PrimaryKey = new DataColumn[] { oDsView.Tables[0].Columns["ORDER_TYPE_ID"] };
                        oDsView.Tables[0].AcceptChanges();
                        xtlProjectType.ClearNodes();
                        xtlProjectType.DataSource = oDsView.Tables[0].DefaultView;
                        xtlProjectType.KeyFieldName = "ORDER_TYPE_Id";

                    }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "SearchData", this.Name, "Masters"); }
                catch { }
            }
            // Sits outside the try, so the wait cursor set above is reset after both success and
            // failure.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Applies UI customisation to this form through CGuiApi, using the executing assembly's
        /// name. Any exception is swallowed so that customisation cannot stop the form from
        /// loading.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oCustomControls = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string msg = string.Empty;
            try
            {
                oForm = (System.Windows.Forms.Form)this;
                int iReturnValue = oCustomControls.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref msg);
                // A result other than 1 just ends the method. Nothing is reported to the user.
                if (iReturnValue != 1) return;            
            }
            catch { }
        }
        /// <summary>
        /// Hands help display to oTools.ShowHelp_Event.
        /// </summary>
        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
        #endregion METHODS

        #region WinForm Designer generated code

        /// <summary>
        /// Managed components are disposed only when disposing is true, that is, when called from
        /// Dispose rather than from a finalizer. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the toolbar and tree list, and takes text, images and layout from the form's
        /// resources. It also wires the Click, KeyDown and Load handlers. The tree is read-only and
        /// hides root lines, so it shows as a flat list. Its columns bind to ORDER_TYPE_ID and
        /// ORDER_TYPE_DESC, the same fields that LoadData and SearchData select.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectTypeList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlTA = new DevExpress.XtraTreeList.TreeList();
            this.xtlProjectType = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectType)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.toolStripSeparator5,
            this.tsbClear,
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
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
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
            // xtlTA
            // 
            resources.ApplyResources(this.xtlTA, "xtlTA");
            this.xtlTA.Name = "xtlTA";
            // 
            // xtlProjectType
            // 
            this.xtlProjectType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc});
            resources.ApplyResources(this.xtlProjectType, "xtlProjectType");
            this.xtlProjectType.Name = "xtlProjectType";
            this.xtlProjectType.OptionsBehavior.Editable = false;
            this.xtlProjectType.OptionsMenu.EnableColumnMenu = false;
            this.xtlProjectType.OptionsMenu.EnableFooterMenu = false;
            this.xtlProjectType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlProjectType.OptionsView.ShowFocusedFrame = false;
            this.xtlProjectType.OptionsView.ShowRoot = false;
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "ORDER_TYPE_ID";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "ORDER_TYPE_DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmProjectTypeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlProjectType);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmProjectTypeList";
            this.Load += new System.EventHandler(this.frmProjectTypeList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion WinForm Designer generated code

    }
}
