/*
 * Maintains the list of customers linked to one vendor code in the VENDOR_CUST_MST table, shown in
 * a tree list as code and name columns. On load, the linked customers are queried (joined with
 * CUSTOMER_MSTR) into a DataSet keyed on CODE, and that DataSet is bound to the tree. The Add
 * button opens a customer search and inserts, in one batch, the returned customers that are not
 * already listed; the Remove button deletes the selected nodes' links after the user confirms.
 * Both write paths run their SQL through oTools.ExecuteSQL first and, only on success, mirror the
 * change into the bound DataSet and call AcceptChanges, so the tree follows the database without a
 * fresh query. The methods share oTools, the vendor code and that DataSet, report through message
 * boxes, and return 1 for success and -1 for failure, empty input or cancellation.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// The vendor code is set once, at construction, and nothing in the form changes it later.
    /// </summary>
    public class frmVendorApprovedCustomer : Form
    {        
        #region Private Variables
        
        /// <summary>
        /// Tools object handed in by the caller; it supplies the database calls, the Msg status
        /// text, message formatting, error logging and the application name used as every dialog
        /// title.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Bound to the DefaultView of the first table of oDsCustomerContacts; its two columns read
        /// the CODE and NAME fields.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlVPC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerName;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnCancel;
        private Button btnRemove;
        private Button btnAdd;
        /// <summary>
        /// Vendor whose customer links are shown and edited; it passes through oTools.CompileSQL
        /// into every SELECT, INSERT and DELETE built here.
        /// </summary>
        private string sVendor_Code = string.Empty;
        /// <summary>
        /// Local copy of the linked customers. SelectCustomerContacts fills it and gives its first
        /// table a primary key on CODE, which the Rows.Find lookups in AddCustomers and
        /// RemoveSelectedCustomers depend on.
        /// </summary>
        private DataSet oDsCustomerContacts = new DataSet();
        private string sEmptyString = string.Empty;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region All Methods  

        #region Constructors

        /// <summary>
        /// Builds the controls only; oTools stays null and sVendor_Code stays empty.
        /// </summary>
        public frmVendorApprovedCustomer()
        {
            InitializeComponent();
        }

        //To invoke this form with vendor code
        public frmVendorApprovedCustomer(ref Shared.Tools roTools, string SVndrCode)
        {
            InitializeComponent();

            oTools = roTools;

            // An empty code leaves the field empty; a null code passes this test and throws at
            // ToString.
            if (SVndrCode != "")
            {
                sVendor_Code = SVndrCode.ToString();
            }
        }


        #endregion
                
        #region Private Methods 

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectCustomer handles its own search errors; any exception that still escapes,
                // such as from AddCustomers, is discarded here without a message.
                SelectCustomer();
            }
            catch
            {
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {

            try
            {
                // An empty tree shows M_2091 and stops before any confirmation is asked.
                if (xtlVPC.Nodes.Count <= 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2091"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // With rows present but none selected, the click does nothing.
                if (xtlVPC.Selection.Count > 0)
                    RemoveSelectedCustomers();

            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        private void frmVendorApprovedCustomer_Load(object sender, EventArgs e)
        {
            

            try
            {

                xtlVPC.ClearNodes();

                // Flag 0 suppresses dialogs, so a failed or empty load just leaves the tree empty.
                SelectCustomerContacts(0);
                Localise();

                //to set localization
                Shared.CWEIManager oCWEManager = default(Shared.CWEIManager);
                object ParentForm = null;

                oCWEManager = new Shared.CWEIManager(ref oTools);
                ParentForm = this;
                string sMessage = string.Empty;

                // Initialise receives this form by reference together with the manifest module's
                // file name and the form name; a result other than 1 leads to no further action.
                if (oCWEManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref ParentForm, ref sMessage) != 1)
                {
                }

     
            }
            catch
            {

            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Deletes the link rows for every selected node, then removes the same codes from the
        /// local table. Returns -1 if the user declines, the batch fails or an exception is thrown,
        /// and 1 once the batch has run, even when a local row could not be removed.
        /// </summary>
        private int RemoveSelectedCustomers()
        {
            int lNo = -1;
            Int32 i;
            string sMessage = sEmptyString;
            string[] saSQL;
            object[] oaCodes;
            string[] s_Return = null;
            // The wait cursor and the status text set below are reset at ExitFunction on every
            // path out.
            Cursor.Current = Cursors.WaitCursor;

            //Remove the selected customer from the DB, the vendor tag
            if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_355") + "Vendor Code '" + sVendor_Code + "' ?", oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Answering No returns -1 without running any SQL.
                goto ExitFunction;
            }

            oTools.Msg("Saving Changes...");

            //prepare array of queries
            //
            saSQL = new string[xtlVPC.Selection.Count];
            // Codes are collected beside the SQL so the local rows can be found after the batch;
            // both arrays follow Selection's indexes, so two selected nodes give two DELETEs and
            // two codes.
            oaCodes = new object[xtlVPC.Selection.Count];

            for (i = 0; i < xtlVPC.Selection.Count; i++)
            {
                saSQL[i] = "DELETE FROM VENDOR_CUST_MST WHERE (VENDOR_CODE= N'" + oTools.CompileSQL(sVendor_Code) + "' AND CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlVPC.Selection[i].GetValue("CODE").ToString()) + "')";
                oaCodes[i] = xtlVPC.Selection[i].GetValue("CODE");
            }

            //run the query  
            try
            {
                // The whole array goes to ExecuteSQL in one call; -1 is its failure result, and
                // sMessage carries the reason into the dialog.
                lNo = oTools.ExecuteSQL(oTools.Native, saSQL, ref s_Return, ref sMessage);

                if (lNo == -1)
                {
                    //catch saving failure
                    //
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3134")
                        + sMessage, 1100555, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto ExitFunction;
                }

                lNo = 1;

                //Save to Local Datatable
                for (i = 0; i < oaCodes.Length; i++)
                {
                    try
                    {
                        // Find looks the code up by the CODE primary key; a code with no local row
                        // yields null, so Delete throws and the local update is marked failed
                        // while the remaining codes are still processed.
                        DataRow oDr = oDsCustomerContacts.Tables[0].Rows.Find(oaCodes[i]);
                        oDr.Delete();
                    }
                    catch
                    {
                        lNo = -1;
                    }
                }

                if (lNo == -1)
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3369"), 1100556, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    //to save the local datatable
                    try
                    {
                        // AcceptChanges commits the deletions, dropping the deleted rows from the
                        // table for good.
                        oDsCustomerContacts.AcceptChanges();
                    }
                    catch
                    {
                    }

                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3370"), 1100557, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Set to 1 whichever local-update message was shown, because the database change
                // has already been made.
                lNo = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3135") + Environment.NewLine + ex.Message, 1100558, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //record the exception
                //
                try
                {
                    // A failure while logging is swallowed so the method still reaches
                    // ExitFunction.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "RemoveSelectedCustomers", this.Name, "Masters");
                }
                catch
                {
                }
                lNo = -1;
            }


        ExitFunction:
            Cursor.Current = Cursors.Default;
            oTools.Msg();

            return lNo;
        }


        /// <summary>
        /// Inserts links for the customers in roDataSet that are not yet linked to the vendor; the
        /// first table of roDataSet must hold CUSTOMER_CODE and NAME. Returns 1 after a successful
        /// batch, and -1 when the input is empty, all customers are already linked or the batch
        /// fails.
        /// </summary>
        private int AddCustomers(ref DataSet roDataSet)
        {
            int lNo = -1;
            long i,lNewCusts;
            string sMessage = sEmptyString;
            string[] saSQL;
            string[] s_Return = null;

            
            // Re-reads the current links so the duplicate check below compares against the
            // database, and so the CODE primary key is in place for Rows.Find.
            SelectCustomerContacts(0);


            Cursor.Current = Cursors.WaitCursor;
            oTools.Msg("Saving Data...");

            //check if the supplier code are duplicating
            //
            if (roDataSet == null || !(roDataSet.Tables[0].Rows.Count > 0 ))
            {
                // A null dataset or an empty first table shows M_2092 and returns -1.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2092"), 1100546, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                goto ExitFunction;
            }


            // Sized for every returned row, but only the first lNewCusts entries are filled;
            // column 0 holds the code and column 1 the name.
            string[,] sValue = new string[roDataSet.Tables[0].Rows.Count,2];
            lNewCusts = 0;

            foreach (DataRow oDR in roDataSet.Tables[0].Rows)
            {
                // Example: three customers are returned and one is already in the local table, so
                // Find matches it, lNewCusts ends at 2, and the other two sit in sValue[0] and
                // sValue[1].
                if (oDsCustomerContacts.Tables[0].Rows.Find(oDR["CUSTOMER_CODE"].ToString()) == null)
                {
                    sValue[lNewCusts,0] = oDR["CUSTOMER_CODE"].ToString();
                    sValue[lNewCusts, 1] = oDR["NAME"].ToString();
                    lNewCusts++;
                }                
            }

            // All returned customers are already linked: show M_3600 and return -1 without
            // touching the database.
            if (lNewCusts <= 0)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3600"), 1100547, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                goto ExitFunction;
            }


            //prepare array of queries
            //
            saSQL = new string[lNewCusts];

            for (i = 0; i < (int)lNewCusts; i++)            
            {
                // Only the code is stored in VENDOR_CUST_MST; the name is kept for the local row
                // added below.
                saSQL[i] = "INSERT INTO VENDOR_CUST_MST(VENDOR_CODE,CUSTOMER_CODE) VALUES( " + "N'" + oTools.CompileSQL(sVendor_Code) + "', " + "N'" + oTools.CompileSQL(sValue[i, 0]) + "')";
            }

            //run the query
            //
            try
            {
                lNo = oTools.ExecuteSQL(oTools.Native, saSQL, ref s_Return, ref sMessage);

                if (lNo == -1)
                {
                    //catch saving failure
                    //
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_123")
                        + Environment.NewLine + sMessage, 1100548, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto ExitFunction;
                }

                lNo = 1;

                //Save to Local Datatable
                for (i = 0; i < (int)lNewCusts; i++)
                {
                    try
                    {
                        // New local rows get CODE and NAME to match the bound columns; a duplicate
                        // CODE makes Rows.Add throw on the primary key, which marks the local
                        // update as failed.
                        DataRow oDataRow = oDsCustomerContacts.Tables[0].NewRow();

                        oDataRow["CODE"] = sValue[i, 0];
                        oDataRow["NAME"] = sValue[i, 1];

                        oDsCustomerContacts.Tables[0].Rows.Add(oDataRow);
                    }
                    catch
                    {
                        lNo = -1;
                    }
                }

                if (lNo == -1)
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3371"), 1100549, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                {
                    //to save the local datatable
                    try
                    {
                        // Marks the added rows unchanged so the table again matches the database
                        // state.
                        oDsCustomerContacts.AcceptChanges();
                    }
                    catch
                    {
                    }

                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3368"), 1100550, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // As in the removal, 1 is returned once the INSERT batch has succeeded, whatever
                // happened to the local rows.
                lNo = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_123") + Environment.NewLine + ex.Message, 1100551, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                //record the exception
                //
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "AddCustomers", this.Name, "Masters");
                }
                catch
                {
                }
                lNo = -1;
            }


        ExitFunction:
            Cursor.Current = Cursors.Default;
            oTools.Msg();

            return lNo;
        }
                
        //Add a new customer
        private void SelectCustomer()
        {
			// Stays -1 unless Get_Customer returns 1.
			int iReturn = -1;
			
            string sMessage = "";

            DataSet ods_CustomerContacts = new DataSet();

            try
            {

                Search.CommomSearch oCmSrch=new Search.CommomSearch(ref oTools);
                // Get_Customer fills ods_CustomerContacts with the chosen customers; any result
                // other than 1 shows the sMessage it returned and stops.
                iReturn=oCmSrch.Get_Customer(ref ods_CustomerContacts, ref sMessage);

                     if (iReturn != 1)
                        {
                            MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            goto ExitFunction;
                        }

                
                // Only a dataset with at least one table and one row goes on to AddCustomers;
                // otherwise the method returns silently.
                if (ods_CustomerContacts != null && ods_CustomerContacts.Tables.Count != 0 && ods_CustomerContacts.Tables[0].Rows.Count != 0)
                {
                }
                else
                {
                    goto ExitFunction;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                //record the exception
                //
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectCustomer", this.Name, "Masters");
                }
                catch
                {
                }
                goto ExitFunction;
            }


            // Called outside the try, so exceptions from AddCustomers are not logged here and pass
            // on to btnAdd_Click.
            AddCustomers(ref ods_CustomerContacts);

        ExitFunction:
            return;

        }

        /// <summary>
        /// Re-queries the vendor's linked customers into oDsCustomerContacts, keys its first table
        /// on CODE and rebinds the tree. Dialogs appear only when viShowMessages is 1. Returns 1 on
        /// success, including an empty result, and -1 on failure.
        /// </summary>
        private int SelectCustomerContacts(int viShowMessages)
        {
            int lNo = -1;
            string sMessage = sEmptyString;

            try
            {

                Cursor.Current = Cursors.WaitCursor;
                oTools.Msg("Loading Data...");
                //' Reset the tree
                xtlVPC.ClearNodes();
                //' Get the approved customers for this vendor
                string[] saHeader = new string[1];

                // The query aliases its columns to CODE and NAME, which the tree columns, the
                // primary key and the local row updates all rely on; rows come back sorted by
                // name.
                saHeader[0] = "*,SELECT CUSTOMER_MSTR.CUSTOMER_CODE AS CODE,CUSTOMER_MSTR.NAME AS NAME FROM CUSTOMER_MSTR,VENDOR_CUST_MST WHERE (CUSTOMER_MSTR.CUSTOMER_CODE=VENDOR_CUST_MST.CUSTOMER_CODE AND VENDOR_CUST_MST.VENDOR_CODE= N'" + oTools.CompileSQL(sVendor_Code) + "') ORDER BY NAME";

                // GetData receives the dataset by reference, and -1 is its failure result.
                lNo = oTools.GetData(oTools.Native, saHeader, ref oDsCustomerContacts, ref sMessage);

                if (lNo == -1)
                {
                    if (viShowMessages == 1)
                    {
                        //catch data retrieval failure
                        //
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1786") + Environment.NewLine + sMessage, 1100512, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    goto ExitFunction;
                }

                // Must run before any Rows.Find call, since Find throws when the table has no
                // primary key.
                oDsCustomerContacts.Tables[0].PrimaryKey = new DataColumn[] { oDsCustomerContacts.Tables[0].Columns["CODE"] };

                if (oDsCustomerContacts.Tables[0].Rows.Count <= 0)
                {
                    if (viShowMessages == 1)
                    {
                        //inform there is no record
                        //
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2059"), 1100513, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    //Don't go to exit
                }

                // Binding happens even with no rows, so a vendor without linked customers shows an
                // empty tree.
                xtlVPC.DataSource = oDsCustomerContacts.Tables[0].DefaultView;

                //set the key field
                xtlVPC.KeyFieldName = "CODe";

                if (xtlVPC.Selection[0] != null)
                {
                    // Selects the first node and gives the tree focus.
                    xtlVPC.Nodes.FirstNode.Selected = true;
                    this.xtlVPC.Select();
                }

                lNo = 1;
            }
            catch (Exception ex)
            {
                if (viShowMessages == 1)
                {
                    //catch load failure
                    //
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_659")
                        + Environment.NewLine + ex.Message, 1100514, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //record the exception
                //
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectCustomerContacts", this.Name, "Masters");
                }
                catch
                {
                }
                // Any exception during the load or the binding ends here with -1, after logging.
                lNo = -1;
            }


        ExitFunction:
            Cursor.Current = Cursors.Default;
            oTools.Msg();

            return lNo;

        }        
        /// <summary>
        /// Passes this form to CGuiApi.CustomiseUI with the assembly's simple name, whereas the
        /// load handler passes the manifest module's file name. A result other than 1 just returns,
        /// and exceptions are logged rather than shown.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
            Form oForm = null;
            string sErr = string.Empty;
            try
            {
                oForm = this;
                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErr) != 1)
                    return;
            }
            catch(Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "Localise", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the form's own
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVendorApprovedCustomer));
            this.xtlVPC = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustomerName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVPC)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlVPC
            // 
            this.xtlVPC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcCustomerName});
            resources.ApplyResources(this.xtlVPC, "xtlVPC");
            this.xtlVPC.Name = "xtlVPC";
            this.xtlVPC.OptionsBehavior.Editable = false;
            this.xtlVPC.OptionsMenu.EnableColumnMenu = false;
            this.xtlVPC.OptionsMenu.EnableFooterMenu = false;
            this.xtlVPC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVPC.OptionsView.ShowFocusedFrame = false;
            this.xtlVPC.OptionsView.ShowRoot = false;
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCustomerName
            // 
            resources.ApplyResources(this.tlcCustomerName, "tlcCustomerName");
            this.tlcCustomerName.FieldName = "NAME";
            this.tlcCustomerName.Name = "tlcCustomerName";
            this.tlcCustomerName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnRemove, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmVendorApprovedCustomer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.xtlVPC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmVendorApprovedCustomer";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmVendorApprovedCustomer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlVPC)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
