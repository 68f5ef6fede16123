/*
 * Windows Forms screen that lists vendor records (rows of ORIGIN with ORIGIN = 1) in a DevExpress
 * TreeList and filters them with a simple or an advanced search. It opens add, amend, delete,
 * contact and approved-customer dialogs, each after its own security check. The grid is bound to
 * oDsVendor, which FillVendors and SearchVendors reload with VENDOR_CODE as primary key; add and
 * amend pass a copy of it to the entry form and merge the copy back. A second path imports vendors
 * and contact users from an Excel workbook: ImportFrmXLsheet and GetDataSets read and reshape the
 * sheets into oDsCommon and mark bad rows in an Error/Warning Messages column. InsertDetailsToDB
 * then posts valid vendors through the web API and inserts contacts by SQL, and updateXLsheets
 * writes the messages back into the chosen file. iColErr passes failure between these import steps
 * and is reset after each run, and oTools must come from the three-argument constructor because
 * most members use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using WMsg;
using AppLink;

namespace Masters
{
    /// <summary>
    /// Instance fields are shared between the list handlers and the import chain. The import
    /// chain's working fields, oDsCommon and iColErr, are reset only in the finally block of
    /// btnImportFromExcel_Click, not by the individual import methods.
    /// </summary>
    public class frmVendorListNew : System.Windows.Forms.Form
    {
        #region Class Level Declarations
        /// <summary>
        /// Shared tool object passed by reference into nearly every collaborator created here:
        /// security, search, entry forms and the web API client. Only the three-argument
        /// constructor assigns it, so the other two constructors leave it null.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Built in the three-argument constructor from roTools. The button handlers do not read
        /// this field; each declares its own local WSecurity.CSecurity under the same name for its
        /// check.
        /// </summary>
        WSecurity.Tools oSecurity;

        /// <summary>
        /// Search helper that fills and saves the look-for combo history. Load creates it only
        /// after a successful first fill, and SearchVendors creates a new instance before each
        /// save.
        /// </summary>
        Search.CommomSearch oCommenSearch;
        /// <summary>
        /// Created the first time btnImportFromExcel_Click runs and reused by later imports, unlike
        /// the per-click security objects of the other handlers.
        /// </summary>
        WSecurity.CSecurity oNewSecurity;
        /// <summary>
        /// Backing data for the grid. FillVendors and SearchVendors load table 0 into it, make
        /// VENDOR_CODE its primary key and bind its DefaultView to xtlVM; Rows.Find in
        /// DeleteCurrentRecord depends on that key.
        /// </summary>
        DataSet oDsVendor = new DataSet();
        /// <summary>
        /// Copy of oDsVendor handed by reference to frmVendorEntry. After the dialog closes, it is
        /// merged back into oDsVendor.
        /// </summary>
        DataSet oDsVendorCopy = new DataSet();

        /// <summary>
        /// Query array reused by getOldVendors and getOldUserDetails; each replaces it with a new
        /// array sized to its own number of queries.
        /// </summary>
        string[] sSqls;
        string sEmptyString = string.Empty;
        /// <summary>
        /// Code of the vendor last opened for amend or approved customers. It is set to empty
        /// before Add so the entry form starts without a code.
        /// </summary>
        string sVendorcode = string.Empty;
        /// <summary>
        /// Result of the import rights check. Only btnImportFromExcel_Click uses this field; the
        /// other handlers declare a local of the same name.
        /// </summary>
        bool bRight = false;

        /// <summary>
        /// Working workbook data for the import: VENDOR_DETAILS and CONTACT_DETAILS as read, plus
        /// CONTACT_DETAILS_NEW as built by GetDataSets. Each working table has an Error/Warning
        /// Messages column that the validation steps fill.
        /// </summary>
        DataSet oDsCommon = new DataSet();
        /// <summary>
        /// Import status flag: 0 means the steps so far succeeded and -1 means stop before
        /// inserting. ImportFrmXLsheet and GetDataSets set it, and btnImportFromExcel_Click resets
        /// it to 0 after each import.
        /// </summary>
        Int32 iColErr = 0;
        /// <summary>
        /// Path of the workbook chosen in ImportFrmXLsheet. UpdateXlSheet later writes the
        /// annotated tables back into this same file.
        /// </summary>
        string sFileName = string.Empty;
        /// <summary>
        /// Status code written by getOldVendors, getOldUserDetails and InsertVendorMaster. Methods
        /// that declare their own iRet local leave this field alone.
        /// </summary>
        int iRet = -1;
        string sErrs = string.Empty;
        /// <summary>
        /// Stored vendor codes and names (table 0: ORIGIN_ID, VENDOR_CODE, VENDOR_NAME), used to
        /// reject imported rows that clash with them. ImportFrmXLsheet also appends each accepted
        /// sheet row to it.
        /// </summary>
        System.Data.DataSet oDsVendDetails = new System.Data.DataSet();
        /// <summary>
        /// Refreshed with users and user groups by getOldUserDetails at the end of each import.
        /// </summary>
        System.Data.DataSet oDsLoginDetails = new System.Data.DataSet();
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless form used by the designer. It leaves oTools null, yet the Load handler
        /// reads oTools.
        /// </summary>
        public frmVendorListNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The close button is shown only when sView equals "Classic" exactly (case-sensitive).
        /// oTools remains null here as well.
        /// </summary>
        public frmVendorListNew(string sView)
        {
            InitializeComponent();
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
        }

        /// <summary>
        /// Full constructor. It applies the same close-button rule as above, stores the shared
        /// tools and builds the security helper. Any exception, including one from
        /// InitializeComponent, is swallowed, so a partly built form can still be returned.
        /// </summary>
        public frmVendorListNew(string sView, ref Shared.Tools roTools)
        {
            try
            {
                InitializeComponent();
                if (sView == "Classic")
                    btnClose.Visible = true;
                else
                    btnClose.Visible = false;
                oTools = roTools;
                oSecurity = new WSecurity.Tools(ref roTools);
            }
            catch
            {
            }
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Moves the form to the top-left corner each time it is activated, so a window the user
        /// moved snaps back when focus returns.
        /// </summary>
        private void frmVendorListNew_Activated(object sender, EventArgs e)
        {
            this.Left = 0;
            this.Top = 0;
        }

        /// <summary>
        /// Startup order: register the form with CWEIManager, collapse the advanced panel, then
        /// load all vendors. Only when that load succeeds are the look-for combo, the column list
        /// and localisation prepared.
        /// </summary>
        private void frmVendorListNew_Load(object sender, EventArgs e)
        {
            int iRet = -1;
            string sErr = string.Empty;
            try
            {
                Shared.CWEIManager oTempWei = null;
                object oTempObj = null;
                // The form passes itself by reference to CWEIManager.Initialise, together with the
                // module name and the form name.
                oTempWei = new Shared.CWEIManager(ref oTools);
                oTempObj = this;
                string sTemp = string.Empty;
                if (oTempWei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref oTempObj, ref sTemp) != 1)
                {
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Collapsing Panel1 hides the advanced search fields. tsbAdvanced_Click flips this
                // flag together with the button's check state, and SearchVendors chooses its mode
                // from that check state.
                splitContainer1.Panel1Collapsed = true;

                // The status text set here is cleared by the parameterless oTools.Msg call at the
                // end of the handler.
                oTools.Msg("Loading details...");
                Shared.WidowsXP.XPVisualize(this);

                // FillVendors returns 1 only when rows were bound and -1 otherwise. sErr is filled
                // when the query itself failed or threw.
                iRet = FillVendors(ref sErr);

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                // On failure the search combo and the column list stay empty. tsbCmbStatus then
                // has no item for SearchVendors to read the search column from.
                if (iRet == -1)
                {
                    MessageBox.Show("Error reading data:, " + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // The search helper is created only on the success path and fills
                    // tsbCmbLookFor with the saved entries for the Vendor module.
                    oCommenSearch = new Search.CommomSearch(ref oTools);
                    oCommenSearch.FillSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.Vendor);

                    // FillSearchCriteria appends items without clearing, so running it a second
                    // time would duplicate the column list.
                    FillSearchCriteria();
                    Localise();
                }

            }
            catch (Exception ex)
            {
                // The message box comes before the log call. A failing log call is ignored so the
                // handler still reaches the cursor reset below.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmVendorListNew_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
            // Reached after success and after a caught failure alike. It resets the wait cursor
            // and clears the status text.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();


        }
        #endregion
        #region Other Events
        /// <summary>
        /// Errors that escape SearchVendors' own handler are discarded here without a message.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchVendors();
            }
            catch { }
        }

        /// <summary>
        /// Switches between simple and advanced search by flipping Panel1 visibility, the three
        /// simple-search items and the button's check state. They stay in step only if nothing else
        /// changes one of them separately.
        /// </summary>
        private void tsbAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
                // The simple search combos are disabled while the advanced panel is open.
                // SearchVendors would ignore them in that mode anyway, because it branches on the
                // check state.
                tsbCmbLookFor.Enabled = !tsbCmbLookFor.Enabled;
                tsbCmbStatus.Enabled = !tsbCmbStatus.Enabled;
                tslLookFor.Enabled = !tslLookFor.Enabled;
                tsbAdvanced.CheckState = tsbAdvanced.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

                // Images are read from the resources of frmCustomerListNew, not this form's type.
                // Unchecked shows the tsbAdvanced.Image resource; Checked shows
                // tsbAdvnImage.Image.
                ComponentResourceManager oResManager = new ComponentResourceManager(typeof(frmCustomerListNew));

                tsbAdvanced.Image = (tsbAdvanced.CheckState.ToString() == "Unchecked") ? ((System.Drawing.Image)(oResManager.GetObject("tsbAdvanced.Image"))) : ((System.Drawing.Image)(((oResManager.GetObject("tsbAdvnImage.Image")))));

                // Clearing the text boxes on each toggle means advanced criteria do not carry over
                // when switching back and forth.
                ClearAllTextBoxes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "tsbAdvanced_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Resets sorting, focus, selection and all criteria, then reloads the full vendor list
        /// through FillVendors.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                int iRet = -1;
                string sErr = string.Empty;

                // Sorting is cleared first so the reloaded list shows the query's code order.
                xtlVM.ClearSorting();
                if (xtlVM.Nodes.Count > 0)
                {
                    // Focusing the first node and then null clears the focused row. This step runs
                    // only when the list has nodes.
                    xtlVM.FocusedNode = xtlVM.Nodes.FirstNode;
                    xtlVM.FocusedNode = null;
                    xtlVM.Selection.Clear();
                }
                ClearAllTextBoxes();
                tsbCmbLookFor.Text = "";
                tsbCmbStatus.Text = "";
                // Falls back to the first column choice (Code, as added by FillSearchCriteria), or
                // to no selection when the list was never filled.
                tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0) ? 0 : -1;

                // Reloads every vendor without filters, matching the cleared criteria. A failure
                // shows the error text returned in sErr.
                iRet = FillVendors(ref sErr);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                if (iRet == -1)
                {
                    MessageBox.Show("Error reading data:, " + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Add flow: require Add rights, then open frmVendorEntry in Add mode on a copy of the
        /// data. The copy is merged back whatever the dialog result, the list is reloaded, and
        /// focus moves to the new vendor.
        /// </summary>
        private void btnAdd_Click_1(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                bool bRight = false;
                string sMsg = string.Empty;

                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                // The same object and function pair guards add, amend and delete in this form;
                // only the SecurityAccess value differs (Add here).
                bRight = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch,
                                (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                                oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sMsg);
                // On refusal, sMsg carries the text from the security check and the click stops
                // before any data is touched.
                if (bRight == false)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                sVendorcode = string.Empty;
                // The copy is rebuilt from oDsVendor on every open, so each dialog starts from the
                // current list data.
                oDsVendorCopy = null;
                oDsVendorCopy = oDsVendor.Copy();
                // -1 is passed as the origin id in Add mode, while the amend flow passes the
                // selected row's ORIGIN_ID.
                frmVendorEntry fCustEntry = new frmVendorEntry(ref oTools, -1, sVendorcode, ref oDsVendorCopy, NumberGenerator.NumberGen.DBOperation.Add);
                fCustEntry.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                fCustEntry.ShowDialog();
                // Unlike btnProperties_Click, the merge here does not check DialogResult.
                // AcceptChanges then marks the merged rows unchanged before FillVendors queries
                // the database again.
                oDsVendor.Merge(oDsVendorCopy);
                oDsVendor.AcceptChanges();

                FillVendors(ref sErr);
                // keyFieldValue read from the closed dialog decides focus. A non-empty code
                // focuses that vendor's node; an empty one focuses the last node.
                string newcode = fCustEntry.keyFieldValue;
                if (newcode != "")
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode newNode = xtlVM.FindNodeByFieldValue("VENDOR_CODE", newcode);
                    xtlVM.FocusedNode = newNode;
                }
                else
                    xtlVM.FocusedNode = xtlVM.Nodes.LastNode;
                // Scrolls to the last node in both cases, whichever node received focus.
                xtlVM.MakeNodeVisible(xtlVM.Nodes.LastNode);

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "btnAdd_Click_1", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Amend flow. It runs only when the first selected row has a positive ORIGIN_ID; an empty
        /// or non-numeric ORIGIN_ID leaves iOriginId at or below 0 and the click does nothing.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            int iOriginId = -1;
            try
            {
                // TryParse sets iOriginId to 0 when the text is not a number, which also fails the
                // positive test below.
                if (xtlVM.Selection[0]["ORIGIN_ID"] != null && xtlVM.Selection[0]["ORIGIN_ID"].ToString() != "")
                    int.TryParse(xtlVM.Selection[0]["ORIGIN_ID"].ToString(), out iOriginId);
                if (iOriginId > 0)// select atleast one row
                {
                    bool bRight = false;
                    string sMsg = string.Empty;
                    WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                    bRight = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch,
                    (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                    oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Amend, ref sMsg);
                    if (bRight == false)
                    {
                        MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // After the rights check the list and the selection are checked again before
                    // the row is read.
                    if (xtlVM.Nodes.Count == 0) { return; }
                    if (xtlVM.Selection.Count == 0) { return; }
                    if (xtlVM.Selection[0] != null)
                        xtlVM.MakeNodeVisible(xtlVM.Selection[0]);

                    // The code is trimmed before use. It is also the value used to refocus the
                    // node after the reload.
                    sVendorcode = xtlVM.Selection[0]["VENDOR_CODE"].ToString().Trim();
                    oDsVendorCopy = null;
                    string sErr = string.Empty;
                    oDsVendorCopy = oDsVendor.Copy();
                    frmVendorEntry fCustEntry = new frmVendorEntry(ref oTools, iOriginId, sVendorcode, ref oDsVendorCopy, NumberGenerator.NumberGen.DBOperation.Amend);
                    fCustEntry.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    fCustEntry.ShowDialog();
                    // Only an OK result merges the edited copy and reloads; any other result
                    // leaves oDsVendor untouched.
                    if (fCustEntry.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        oDsVendor.Merge(oDsVendorCopy);
                        oDsVendor.AcceptChanges();
                        FillVendors(ref sErr);
                    }
                    // Refocuses the amended vendor by its code; if the node is not found, focus is
                    // set to null.
                    DevExpress.XtraTreeList.Nodes.TreeListNode newNode = xtlVM.FindNodeByFieldValue("VENDOR_CODE", sVendorcode);
                    xtlVM.FocusedNode = newNode;
                }
            }
            catch { }
        }

        /// <summary>
        /// Delete flow in three gates: Delete rights, a Yes/No confirmation showing the vendor
        /// code, and Can_Delete's check that no order-system row uses the code. DeleteCurrentRecord
        /// adds its own usage check before calling the API.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                bool bRight = false;
                string sMsg = string.Empty;

                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch,
                                (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                                oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sMsg);
                if (bRight == false)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DialogResult mbResult;
                // The confirmation text joins message M_319 with the selected vendor code.
                // Answering No ends the click.
                mbResult = MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_319")  + System.Environment.NewLine + "Vendor Code:" + xtlVM.Selection[0]["VENDOR_CODE"].ToString(), Shared.Message.ns_MessageID.Warning_184, false), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (mbResult == DialogResult.No)
                {
                    return;
                }


                int iCan_Delete = 0;
                if (xtlVM.Selection.Count == 0) { return; }

                // Can_Delete returns 1 only when ORDER_SYSTEM_VENDORS has no row for the code. It
                // returns 0 when the code is in use or the query throws, and either case shows
                // M_7978 and stops.
                iCan_Delete = Can_Delete(xtlVM.Selection[0]["VENDOR_CODE"].ToString());
                if (iCan_Delete == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7978"), WMsg.MsgDetail.Info_BussRule_Operation, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // The return value is not read here. DeleteCurrentRecord shows its own messages
                // for the failure cases it detects.
                DeleteCurrentRecord();
            }
            catch
            {
                // Any exception ends the click without a message.
                return;
            }
        }

        /// <summary>
        /// Opens the contact sheet for the selected vendor. It first checks that the list and the
        /// selection are not empty and that the user has Amend rights. Unlike the other handlers it
        /// has no try/catch.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e)
        {
            if (xtlVM.Nodes.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2193"), Shared.Message.ns_MessageID.Warning_Contacts_List_Or_PO_Number_Not_Exists, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (xtlVM.Selection.Count <= 0)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3255"), Shared.Message.ns_MessageID.Info_Select_List_Item, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bool bRight = false;
            string sMsg = string.Empty;

            WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
            bRight = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch,
                            (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                            oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Amend, ref sMsg);
            if (bRight == false)
            {
                MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            System.Windows.Forms.Form frmContactSheet;
            // Code and name are trimmed before being handed to frmVendorContact. The dialog is
            // modal and nothing is reloaded afterwards.
            frmContactSheet = new frmVendorContact(ref oTools, xtlVM.Selection[0]["VENDOR_CODE"].ToString().Trim(), xtlVM.Selection[0]["VENDOR_NAME"].ToString().Trim());
            frmContactSheet.WindowState = System.Windows.Forms.FormWindowState.Normal;
            frmContactSheet.ShowDialog();
        }

        /// <summary>
        /// Opens frmVendorApprovedCustomer for the first selected vendor after an Amend rights
        /// check. The list is not reloaded afterwards.
        /// </summary>
        private void btnVendorApprovedCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty list ends the click before the security check.
                if (xtlVM.Nodes.Count == 0) { return; }

                bool bRight = false;
                string sMsg = string.Empty;
                WSecurity.CSecurity oSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch,
                (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Amend, ref sMsg);
                if (bRight == false)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }


                if (xtlVM.Selection[0] != null)
                    xtlVM.MakeNodeVisible(xtlVM.Selection[0]);
                // The trimmed code is stored in sVendorcode, which the entry flows also write.
                sVendorcode = xtlVM.Selection[0]["VENDOR_CODE"].ToString().Trim();

                frmVendorApprovedCustomer fVac = new frmVendorApprovedCustomer(ref oTools, sVendorcode);
                fVac.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                fVac.ShowDialog();


            }
            catch { }
        }

        /// <summary>
        /// Reachable only when the button is visible, which the constructors allow only for the
        /// "Classic" view.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion



        #region User Defined Functions

        /// <summary>
        /// Deletes the selected vendor through the Master/ManageOrigin API, then removes its row
        /// from oDsVendor. Returns 1 once the API reports success, even if the local removal then
        /// fails. Returns -1 for an empty list, no selection, an in-use vendor, no positive
        /// ORIGIN_ID, an API failure, or an exception inside the response handling. Exceptions
        /// raised before that handling, such as from the Post call, propagate to the caller after
        /// the finally block resets the cursor.
        /// </summary>
        private int DeleteCurrentRecord()
        {
            // The web API client and the origin-usage helper are created up front, before the list
            // checks.
            Nucleus_GateWay.cWebAPI oWb = new Nucleus_GateWay.cWebAPI(ref oTools);
            Int16 iAns = -1;
            Int32 iRet = -1;
            string sErr = sEmptyString;
            string sCode, sName;
            DataRow oDr;
            Int32   iExits = 0;
            Utilities.WBSPublicTools odeleteorgin = new Utilities.WBSPublicTools(ref oTools);

            // The wait cursor set here is restored in the finally block on every return path.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (!(xtlVM.Nodes.Count > 0))
                {
                    MessageBox.Show(oTools.GetMessage("List is empty, No entry to delete.", Shared.Message.ns_MessageID.Warning_Empty_List_No_Entry_To_Delete,
                        false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iAns;
                }

                // A null first selection shows M_3254 and stops.
                if (xtlVM.Selection[0] == null)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3254"), Shared.Message.ns_MessageID.Info_Select_List_Item_Delete,
                        false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iAns;
                }
                oTools.Msg("Saving Changes...");
                // Can_DeleteOrginName with type "V" returns 0 when the vendor is referenced
                // elsewhere. Any other value lets the delete continue.
                iExits = odeleteorgin.Can_DeleteOrginName("V", xtlVM.Selection[0]["VENDOR_CODE"].ToString());
                if (iExits == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3953"), Shared.Message.ns_MessageID.Info_Vendor_Data_Used_By_Other_Modules,
                        false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return iAns;
                }
                // The CompileSQL forms of code and name are used only in the message shown if the
                // local row removal fails.
                sCode = oTools.CompileSQL(xtlVM.Selection[0]["VENDOR_CODE"].ToString());
                sName = oTools.CompileSQL(xtlVM.Selection[0]["VENDOR_NAME"].ToString());


                // Nullable, so an empty ORIGIN_ID leaves it null. The lifted comparison null > 0
                // is false, so such rows skip the API call and the method returns -1 without a
                // message.
                int? iOriginId = null;
                if (xtlVM.Selection[0]["ORIGIN_ID"] != null && xtlVM.Selection[0]["ORIGIN_ID"].ToString() != "")
                    iOriginId = oTools.ConvertToInt(xtlVM.Selection[0]["ORIGIN_ID"].ToString());


                if (iOriginId > 0)
                {
                    Nucleus_GateWay.Masters.OriginMasterRequest oInsertUpdateOriginMasterRequest = new Nucleus_GateWay.Masters.OriginMasterRequest();
                    Nucleus_GateWay.Masters.OriginMaster oOriginMaster = new Nucleus_GateWay.Masters.OriginMaster();
                    Nucleus_GateWay.Utilities.ProcessResponse oInsertUpdateResponse = new Nucleus_GateWay.Utilities.ProcessResponse();

                    // OPERATION_ID 2 is the value this method sends for removal, while the import
                    // sends 0 for new vendors. PROCESS_ID 1 tags the single entry, whose status is
                    // read from ProcessDetails[0].
                    oOriginMaster.OPERATION_ID = 2;
                    oOriginMaster.ORIGIN_ID = iOriginId;
                    oOriginMaster.PROCESS_ID = 1;
                    string sMessage = string.Empty;
                    string sProcessMessage = string.Empty;
                    oInsertUpdateOriginMasterRequest.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>() { oOriginMaster };
                    // The current session token travels inside the request body.
                    oInsertUpdateOriginMasterRequest.Token = oTools.sToken;
                    oInsertUpdateResponse = oWb.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", oInsertUpdateOriginMasterRequest);
                    // An empty Token in a non-null response triggers one Relogin. If it succeeds,
                    // the request is resent once with the renewed token; otherwise the first
                    // response is kept.
                    if (oInsertUpdateResponse != null && oInsertUpdateResponse.Token.ToString().Length == 0)
                    {
                        string sMsg = string.Empty;
                        if (oTools.Relogin(ref sMsg) == 1) // Renewed Token
                        {
                            oInsertUpdateOriginMasterRequest.Token = oTools.sToken;
                            oInsertUpdateResponse = oWb.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", oInsertUpdateOriginMasterRequest);
                        }
                    }
                    try
                    {
                        // Only ProcessDetails[0] is inspected, matching the single OriginMaster in
                        // the request. A null response or an empty list throws here, and the catch
                        // below shows M_4433.
                        if (!(oInsertUpdateResponse.ProcessDetails[0].ProcessStatus == 1))
                        {
                            // The in-use case is recognised when the phrase appears in ProcessDesc
                            // at an index greater than zero. Other failures show M_7743 with the
                            // first error message.
                            if (oInsertUpdateResponse.ProcessDetails[0].ProcessDesc.ToString().IndexOf("Data is used by other modules") > 0)
                            {
                                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7977"), WMsg.MsgDetail.Info_BussRule_Operation, true),
                                      oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7743") + oInsertUpdateResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg.ToString(), Shared.Message.ns_MessageID.Err_Delete_Failed, true),
                                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            return iAns;
                        }

                        // Success is recorded before the local removal, so a later failure to
                        // update the grid still returns 1.
                        iAns = 1;

                        try
                        {
                            // Rows.Find needs the VENDOR_CODE primary key set by FillVendors or
                            // SearchVendors. If no row matches, Find returns null and Delete
                            // throws into the catch below; on success AcceptChanges commits the
                            // deletion and the grid's view drops the row.
                            oDr = oDsVendor.Tables[0].Rows.Find(xtlVM.Selection[0]["VENDOR_CODE"]);
                            oDr.Delete();
                            oDsVendor.AcceptChanges();
                        }
                        catch (Exception er)
                        {
                            // The database delete already succeeded here, so the message says so
                            // and adds the code, name and exception text; the method still returns
                            // 1.
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4435") + System.Environment.NewLine + "Code:" + sCode + ", Name:" + sName +
                                    System.Environment.NewLine + "But failed to remove from the list you are viewing..." + System.Environment.NewLine + er.Message,
                                Shared.Message.ns_MessageID.Err_Deleted_But_Failed_To_Remove_From_List, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            try
                            {
                                oTools.ErrorLog(er.ToString(), er.Message, "DeleteCurrentRecord", this.Name, "Masters");
                            }
                            catch
                            {
                            }
                            return iAns;
                        }

                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4433") + System.Environment.NewLine + er.Message,
                            Shared.Message.ns_MessageID.Err_Delete_Failed_Internal_Error, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // A failure inside the response handling, such as a missing ProcessDetails
                        // or ErrorDetails entry, resets the result to -1.
                        iAns = -1;
                        try
                        {
                            oTools.ErrorLog(er.ToString(), er.Message, "DeleteCurrentRecord", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                        return iAns;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                oTools.Msg();
            }

            // Reached with iAns still -1 when the row had no positive ORIGIN_ID, and with 1 after
            // a completed delete.
            return iAns;
        }

        /// <summary>
        /// Public check used before deletion. It counts ORDER_SYSTEM_VENDORS rows for the code and
        /// returns 1 when the count is 0, otherwise 0. Example: a vendor referenced by 3
        /// order-system rows gives count 3 and result 0. An exception during the query also gives
        /// 0, so a failed query blocks the delete.
        /// </summary>
        public int Can_Delete(string sVendorCode)
        {
            int iAns = -1;
            string sErrDesc = "";
            string[] SSQL = new string[1];
            DataSet oDs = new DataSet();

            // The code goes through CompileSQL before being placed inside the N'...' literal, as
            // the other embedded values in this form do.
            SSQL[0] = "*, SELECT count(*) FROM ORDER_SYSTEM_VENDORS WHERE VENDOR_CODE= N'" + oTools.CompileSQL(sVendorCode) + "'";
            try
            {
                iAns = oTools.GetData(oTools.Native, SSQL, ref oDs, ref sErrDesc);
            }
            catch
            {
                iAns = 0;
                return iAns;
            }

            // Reads the first cell of the first result table as the count.
            if (Convert.ToInt32(oDs.Tables[0].Rows[0][0]) == 0)
            {
                iAns = 1;
            }
            else
            {
                iAns = 0;
                return iAns;
            }

            return iAns;
        }

        /// <summary>
        /// Rebuilds the vendor query from the current search mode and rebinds the grid. The base
        /// SELECT matches FillVendors except for one extra ORIGIN_CODE exclusion and an ORDER BY
        /// that is added after the filters.
        /// </summary>
        private void SearchVendors()
        {
            string[] sqls = new string[1];
            int iRet = -1;
            string sErr = string.Empty;
            string sKeyWord = string.Empty;
            string sKey = string.Empty;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Each OUTER APPLY joins the linked specialisation or location names as ', name'
                // pieces with FOR XML PATH(''), and STUFF removes the first character. Example:
                // names A and B give ', A, B', which becomes ' A, B' with the leading space kept;
                // vendors with no links get NULL. The WHERE clause is left open so filters can be
                // appended with AND.
                sqls[0] = @"*,SELECT
                                    O.ORIGIN_ID,
                                    O.ORIGIN_CODE AS VENDOR_CODE,
                                    O.ORIGIN_NAME AS VENDOR_NAME,
                                    O.ADDR1 AS ADDR1,
                                    O.ADDR2 AS ADDR2,
                                    O.ADDR3 AS ADDR3,
                                    O.CITY AS CITY,
                                    O.PHONE AS PHONE,
                                    O.MOBILE AS MOBILE,
                                    O.FAX AS FAX,
                                    O.EMAIL AS EMAIL,
                                    O.MAXIMUM_ALLOWED_FILE_SIZE,
                                    O.SRV_ID AS SRV_ID,
                                    O.LAST_EDITED_BY AS LAST_EDITED_BY,
                                    O.LAST_EDITED_ON AS LAST_EDITED_ON,
                                    O.DOC_ORIGIN AS DOC_ORIGIN_CODE,
                                    O.ADDL_CONTACT_DETAILS,
                                    DOC_ORG_MSTR.DESCR AS DOC_ORIGIN_DESC,
                                    LIM.LOGO_BINARY,
                                    LIM.LOGO_NAME,
                                    S.SPECIALISATION_NAME,
                                    L.LOCATION_NAME
                                FROM
                                    ORIGIN O
                                    LEFT JOIN DOC_ORG_MSTR ON O.DOC_ORIGIN = DOC_ORG_MSTR.CODE
                                    LEFT JOIN LOGO_OBJECT_LINK LOL ON O.ORIGIN_CODE = LOL.LOGO_OBJECT_CODE
                                    /*AND LOL.LOGO_LINK_TYPE = DOC_ORG_MSTR.CODE*/
                                    LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID
                                    OUTER APPLY(
                                        SELECT
                                            STUFF(
                                                (
                                                    SELECT
                                                        ', ' + SM.SPECIALISATION_NAME
                                                    FROM
                                                        ORIGIN_SPECIALISATION_LINK OS
                                                        LEFT JOIN SPECIALISATION_MASTER SM ON OS.SPECIALISATION_ID = SM.SPECIALISATION_ID
                                                    WHERE
                                                        O.ORIGIN_ID = OS.ORIGIN_ID FOR XML PATH('')
                                                ),
                                                1,
                                                1,
                                                ''
                                            ) SPECIALISATION_NAME
                                    ) S
                                    OUTER APPLY(
                                        SELECT
                                            STUFF(
                                                (
                                                    SELECT
                                                        ', ' + LM.LOCATION_NAME
                                                    FROM
                                                        ORIGIN_LOCATION_LINK OL
                                                        LEFT JOIN LOCATION_MASTER LM ON OL.LOCATION_ID = LM.LOCATION_ID
                                                    WHERE
                                                        O.ORIGIN_ID = OL.ORIGIN_ID FOR XML PATH('')
                                                ),
                                                1,
                                                1,
                                                ''
                                            ) LOCATION_NAME
                                    ) L
                                WHERE
                                    O.ORIGIN = 1 AND O.ORIGIN_CODE <> '##@#@' ";

                // Simple mode uses one column chosen in tsbCmbStatus and one keyword from
                // tsbCmbLookFor.
                if (tsbAdvanced.CheckState == CheckState.Unchecked)
                {
                    if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                    {
                        if (!(tsbCmbLookFor.Text.Equals("")))
                        {
                            tsbCmbLookFor.Visible = true;
                            // The SQL column is the tail of the selected status item from offset
                            // 850, trimmed; FillSearchCriteria builds the items. If no item is
                            // selected, or the text is shorter than 850 characters, Substring
                            // throws and the outer catch shows the message.
                            sKey = tsbCmbStatus.Text.Substring(850, tsbCmbStatus.Text.Length - 850).Trim();
                            // The keyword is upper-cased, trimmed and matched as a prefix.
                            // Example: choosing Name and typing acme appends And O.ORIGIN_NAME
                            // like N'...%' with ACME, passed through CompileSQL, inside the
                            // quotes.
                            sKeyWord = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                            {
                                sqls[0] = sqls[0] + "And " + sKey + " like  N'" + oTools.CompileSQL(sKeyWord.ToString()) + "%'";
                            }
                        }
                        if (!(tsbCmbLookFor.Equals("")))
                        {
                            try
                            {
                                // The search history is saved through a new CommomSearch. Errors
                                // while saving are ignored, so they do not stop the query below.
                                oCommenSearch = new Search.CommomSearch(ref oTools);
                                oCommenSearch.SaveSearchCombo(tsbCmbLookFor, Search.CommomSearch.SearhModule.Vendor);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (tsbAdvanced.CheckState == CheckState.Checked)
                {
                    // Advanced mode: each non-blank text box adds an AND with a LIKE prefix test
                    // on the upper-cased column, so filled boxes narrow the result together.
                    // Example: Code ab and City x add UPPER(O.ORIGIN_CODE) LIKE N'AB%' and
                    // UPPER(CITY) LIKE N'X%', with the values passed through CompileSQL.
                    if (txtCode.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + " AND UPPER(O.ORIGIN_CODE) LIKE  N'" + oTools.CompileSQL(txtCode.Text.Trim().ToUpper()) + "%' ";

                    }
                    if (txtName.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(O.ORIGIN_NAME) LIKE  N'" + oTools.CompileSQL(txtName.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtPhone.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(PHONE) LIKE  N'" + oTools.CompileSQL(txtPhone.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtFax.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(FAX) LIKE  N'" + oTools.CompileSQL(txtFax.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtEmail.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(EMAIL) LIKE N'" + oTools.CompileSQL(txtEmail.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtAddress1.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(ADDR1) LIKE N'" + oTools.CompileSQL(txtAddress1.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress2.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(ADDR2) LIKE N'" + oTools.CompileSQL(txtAddress2.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress3.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(ADDR3) LIKE N'" + oTools.CompileSQL(txtAddress3.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtCity.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(CITY) LIKE N'" + oTools.CompileSQL(txtCity.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtMobile.Text.Trim() != "")
                    {
                        sqls[0] = sqls[0] + "AND UPPER(MOBILE) LIKE N'" + oTools.CompileSQL(txtMobile.Text.Trim().ToUpper()) + "%'  ";
                    }

                }
                // The ORDER BY uses the VENDOR_CODE alias and must stay last, after every appended
                // filter.
                sqls[0] = sqls[0] + " ORDER BY VENDOR_CODE";
                // Loads into oDsVendor, the same DataSet FillVendors uses. The grid, Rows.Find and
                // the entry-form copies all work on the filtered rows afterwards.
                iRet = oTools.GetData(oTools.Native, sqls, ref oDsVendor, ref sErr);
                if (iRet != -1 && oDsVendor != null && oDsVendor.Tables.Count > 0)
                {
                    // The primary key on VENDOR_CODE serves Rows.Find in DeleteCurrentRecord.
                    // AcceptChanges leaves the loaded rows in the unchanged state before later
                    // Merge calls.
                    oDsVendor.Tables[0].PrimaryKey = new DataColumn[] { oDsVendor.Tables[0].Columns["VENDOR_CODE"] };
                    oDsVendor.Tables[0].AcceptChanges();

                    // Nodes are cleared before the DefaultView is bound again. When the query
                    // fails, this block is skipped and the grid keeps its previous rows.
                    xtlVM.ClearNodes();
                    xtlVM.DataSource = oDsVendor.Tables[0].DefaultView;
                    xtlVM.KeyFieldName = "VENDOR_CODe";
                }


            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "SearchVendors", this.Name, "Masters");
                }
                catch
                {
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each item is a visible label, then padding from oTools.GetString(" ", 1000), then the
        /// SQL column. SearchVendors takes the text from offset 850 and trims it, so the label and
        /// padding must reach that offset for only the column to remain. Items are appended, never
        /// replaced.
        /// </summary>
        private void FillSearchCriteria()
        {
            tsbCmbStatus.Items.Add("Code" + oTools.GetString(" ", 1000) + "O.ORIGIN_CODE");
            tsbCmbStatus.Items.Add("Name" + oTools.GetString(" ", 1000) + "O.ORIGIN_NAME");
            tsbCmbStatus.Items.Add("Address" + oTools.GetString(" ", 1000) + "O.ADDR1");
            tsbCmbStatus.Items.Add("Phone" + oTools.GetString(" ", 1000) + "O.PHONE");
            tsbCmbStatus.Items.Add("Email" + oTools.GetString(" ", 1000) + "O.EMAIL");
            tsbCmbStatus.Items.Add("Mobile" + oTools.GetString(" ", 1000) + "O.MOBILE");
            // Code is preselected so a search can run without choosing a column.
            tsbCmbStatus.SelectedIndex = (tsbCmbStatus.Items.Count > 0) ? 0 : -1;

        }

        /// <summary>
        /// Empties only TextBox controls placed directly in gbxDetails, clearing their Tag as well.
        /// Nested or other controls are left as they are.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            foreach (System.Windows.Forms.Control ctrl in gbxDetails.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = sEmptyString;
                    ctrl.Tag = null;
                }
            }
        }

        /// <summary>
        /// Loads every vendor with the same joined columns as SearchVendors, without filters, and
        /// binds the result to xtlVM. Returns 1 after binding and -1 otherwise. srErr gets
        /// GetData's error when GetData returns -1, stays untouched when no table came back, and
        /// gets the message when an exception occurs.
        /// </summary>
        private int FillVendors(ref string srErr)
        {
            // iRet holds GetData's code, while iRes is the returned value, starting at -1 and set
            // to 1 only after binding.
            int iRet = -1;
            Int16 iRes = -1;
            string[] sqls = new string[1];
            string sErr = string.Empty;

            try
            {
                sqls[0] = @"*,SELECT
                                    O.ORIGIN_ID,
                                    O.ORIGIN_CODE AS VENDOR_CODE,
                                    O.ORIGIN_NAME AS VENDOR_NAME,
                                    O.ADDR1 AS ADDR1,
                                    O.ADDR2 AS ADDR2,
                                    O.ADDR3 AS ADDR3,
                                    O.CITY AS CITY,
                                    O.PHONE AS PHONE,
                                    O.MOBILE AS MOBILE,
                                    O.FAX AS FAX,
                                    O.EMAIL AS EMAIL,
                                    O.MAXIMUM_ALLOWED_FILE_SIZE,
                                    O.SRV_ID AS SRV_ID,
                                    O.LAST_EDITED_BY AS LAST_EDITED_BY,
                                    O.LAST_EDITED_ON AS LAST_EDITED_ON,
                                    O.DOC_ORIGIN AS DOC_ORIGIN_CODE,
                                    O.ADDL_CONTACT_DETAILS,
                                    DOC_ORG_MSTR.DESCR AS DOC_ORIGIN_DESC,
                                    LIM.LOGO_BINARY,
                                    LIM.LOGO_NAME,
                                    S.SPECIALISATION_NAME,
                                    L.LOCATION_NAME
                                FROM
                                    ORIGIN O
                                    LEFT JOIN DOC_ORG_MSTR ON O.DOC_ORIGIN = DOC_ORG_MSTR.CODE
                                    LEFT JOIN LOGO_OBJECT_LINK LOL ON O.ORIGIN_CODE = LOL.LOGO_OBJECT_CODE
                                    /*AND LOL.LOGO_LINK_TYPE = DOC_ORG_MSTR.CODE*/
                                    LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID
                                    OUTER APPLY(
                                        SELECT
                                            STUFF(
                                                (
                                                    SELECT
                                                        ', ' + SM.SPECIALISATION_NAME
                                                    FROM
                                                        ORIGIN_SPECIALISATION_LINK OS
                                                        LEFT JOIN SPECIALISATION_MASTER SM ON OS.SPECIALISATION_ID = SM.SPECIALISATION_ID
                                                    WHERE
                                                        O.ORIGIN_ID = OS.ORIGIN_ID FOR XML PATH('')
                                                ),
                                                1,
                                                1,
                                                ''
                                            ) SPECIALISATION_NAME
                                    ) S
                                    OUTER APPLY(
                                        SELECT
                                            STUFF(
                                                (
                                                    SELECT
                                                        ', ' + LM.LOCATION_NAME
                                                    FROM
                                                        ORIGIN_LOCATION_LINK OL
                                                        LEFT JOIN LOCATION_MASTER LM ON OL.LOCATION_ID = LM.LOCATION_ID
                                                    WHERE
                                                        O.ORIGIN_ID = OL.ORIGIN_ID FOR XML PATH('')
                                                ),
                                                1,
                                                1,
                                                ''
                                            ) LOCATION_NAME
                                    ) L
                                WHERE
                                    O.ORIGIN = 1
                                ORDER BY
                                    O.ORIGIN_CODE ASC";


                // -1 is the only GetData code tested as failure; other values go on to the table
                // checks.
                iRet = oTools.GetData(oTools.Native, sqls, ref oDsVendor, ref sErr);
                if (iRet == -1)
                {
                    srErr = sErr;
                }
                else if (oDsVendor != null && oDsVendor.Tables.Count > 0)
                {
                    oDsVendor.Tables[0].PrimaryKey = new DataColumn[] { oDsVendor.Tables[0].Columns["VENDOR_CODE"] };
                    oDsVendor.Tables[0].AcceptChanges();

                    xtlVM.ClearNodes();
                    xtlVM.DataSource = oDsVendor.Tables[0].DefaultView;
                    xtlVM.KeyFieldName = "VENDOR_CODe";
                    iRes = 1;
                }

            }
            catch (Exception er)
            {
                srErr = er.Message;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "FillVendors", this.Name, "Masters");
                }
                catch
                {
                }
            }

            return iRes;
        }

        /// <summary>
        /// Pressing Return in the look-for combo runs the same search as the search button. Errors
        /// are logged under the name FillVendors without a message box.
        /// </summary>
        private void tsbCmbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SearchVendors();
                }
            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "FillVendors", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Applies the application's UI customisation to this form through CGuiApi, keyed by this
        /// assembly's name. A result other than 1, or an exception, leaves the form as designed.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
            System.Windows.Forms.Form frm = null;
            string sErrDesc = string.Empty;

            try
            {
                frm = this;

                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                                ref frm, ref sErrDesc) != 1)
                    return;
            }
            catch
            {
            }
        }





        #endregion


        private void tsbHelp_Click(object sender, EventArgs e)
        {
            // Help display is delegated to the shared tools.
            oTools.ShowHelp_Event();
        }

        /// <summary>
        /// Builds a blank import workbook. It loads the group, specialisation and location lists,
        /// asks ExcelInterface to generate the template and shows M_3752, then opens
        /// frmCopyComplete for the produced file. A failing step becomes an exception that is shown
        /// as a message and logged.
        /// </summary>
        private void btnGenerateTemplate_Click(object sender, EventArgs e)
        {
            int iAns;
            string sMsg = "";
            DataSet oDsMasters = null;

            Cursor.Current = Cursors.WaitCursor;
            ExcelInterface oExcel = new ExcelInterface();
            Utilities.DocumentTools odoc = new Utilities.DocumentTools(ref oTools);
            try
            {
                // A status other than 1 from either step is turned into an exception, so the
                // single catch below handles messages and logging.
                iAns = GetMasterDetails(ref oDsMasters, ref sMsg);
                if (!(iAns == 1))
                    throw new Exception(sMsg);

                string srFileName = string.Empty;


                iAns = oExcel.GenerateVendorXLTemplate(oDsMasters, ref sMsg, ref srFileName);
                if (!(iAns == 1)) throw new Exception(sMsg);

                if (iAns == 1)
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_3752"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                srFileName = srFileName.ToString().Trim();
                // Appends .xlsx when the returned name ends in neither .xlsx nor .xls. Example:
                // Vendors becomes Vendors.xlsx, while Vendors.xls is kept.
                if (!(srFileName.EndsWith(".xlsx")) && !(srFileName.EndsWith(".xls"))) srFileName += ".xlsx";

                // frmCopyComplete receives 0 and the final file name.
                Utilities.frmCopyComplete fCopy = new Utilities.frmCopyComplete(ref oTools, 0, srFileName);
                fCopy.ShowDialog();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "GenerateTemplate", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Loads three lookup tables into a new DataSet in fixed order: 0 user group descriptions,
        /// 1 specialisation names and ids, 2 location names and ids. GetSpecialisationID and
        /// GetLocationID read tables 1 and 2 by index, so the order of sqls must not change.
        /// Returns 1 only when GetData returns 1; otherwise it returns -1 with rsErr set.
        /// </summary>
        private int GetMasterDetails(ref DataSet oDsMasters, ref string rsErr)
        {
            int iRet = -1;
            string sEr = string.Empty;

            string[] sqls = new string[3];
            try
            {
                oDsMasters = new DataSet();
                sqls[0] = "*,SELECT GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC";
                sqls[1] = "*,SELECT SPECIALISATION_NAME,SPECIALISATION_ID FROM SPECIALISATION_MASTER ORDER BY SPECIALISATION_NAME";
                sqls[2] = "*,SELECT LOCATION_NAME,LOCATION_ID FROM LOCATION_MASTER ORDER BY LOCATION_NAME";

                iRet = oTools.GetData(oTools.Native, sqls, ref oDsMasters, ref rsErr);
                if (!(iRet == 1))
                    throw new Exception(rsErr);
                return 1;
            }
            catch (Exception er)
            {
                rsErr = er.Message;
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "GetMasterDetails", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
        }
        /// <summary>
        /// Import entry point. After the Add rights check it reads and validates the workbook; only
        /// when iColErr is not -1 does it insert valid rows and write the messages back to the
        /// file. It then reloads the stored vendor and user caches and the grid.
        /// </summary>
        private void btnImportFromExcel_Click(object sender, EventArgs e)
        {
            string sErrs = string.Empty;
            string sMsg = string.Empty;
            string sErr = string.Empty;
            try
            {

                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);
                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.Party_Master_Launch, (Int16)Shared.NucleusEnumerators.SecurityAccessFunction.AddOrAmend_Masters,
                    oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Add, ref sErr);

                if (bRight == false)
                {
                    // A refusal with no message text returns silently.
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                ImportFrmXLsheet();

                // When the file dialog is cancelled, iColErr stays 0 but oDsCommon has no tables,
                // so InsertDetailsToDB and updateXLsheets both return at their table-count checks.
                if (!(iColErr == -1))
                {
                    // InsertDetailsToDB runs before updateXLsheets because the insert stage adds
                    // the duplicate marks and API errors that the write-back should carry.
                    InsertDetailsToDB();
                    updateXLsheets();
                }


                // Both caches are refreshed so the next import sees the vendors and users created
                // by this one.
                getOldVendors(ref oDsVendDetails);
                getOldUserDetails(ref oDsLoginDetails);

                FillVendors(ref sMsg);
            }
            catch
            {
            }
            finally
            {
                // Tables.Clear removes every table, including CONTACT_DETAILS_NEW. Without it, the
                // next GetDataSets would try to add a table with that name again, which
                // DataTableCollection rejects.
                oDsCommon.Tables.Clear();
                iColErr = 0;
            }
        }

        /// <summary>
        /// Reads the chosen workbook into oDsCommon, reshapes it through GetDataSets, then
        /// validates vendor rows and contact rows, writing a text into each bad row's Error/Warning
        /// Messages column. It sets iColErr to -1 for an unwritable file, a failed read, an empty
        /// workbook or an exception. A cancelled dialog returns without changing anything.
        /// </summary>
        private void ImportFrmXLsheet()
        {
            string sErr = string.Empty;
            DataRow[] oRows;
            DataSet otempDs = new DataSet();
            string sEmail;
            // This ExcelInterface is built with the shared tools, unlike the parameterless one in
            // btnGenerateTemplate_Click.
            ExcelInterface oExcel = new ExcelInterface(ref oTools);
            try
            {
                if (!(oSelectExcel.ShowDialog() == DialogResult.Cancel))
                {
                    sFileName = oSelectExcel.FileName.ToString().Trim();
                    try
                    {
                        // The file must be writable because updateXLsheets later writes the
                        // messages back into it. An exception from this check is only logged, and
                        // the import continues.
                        if (!oTools.CanWrite(sFileName, ref sErr))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3870"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iColErr = -1;
                            return;
                        }
                    }
                    catch (Exception er)
                    {
                        try
                        {
                            oTools.ErrorLog(er.ToString(), er.Message, "FillValues", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                    }


                    int iRet = -1;

                    // Clear empties the rows but keeps any tables. The reader then fills oDsCommon
                    // by reference.
                    oDsCommon.Clear();
                    iRet = oExcel.GetExcelVendorDataToMultipleDataSetZALRANEX(oSelectExcel.FileName, ref oDsCommon);

                    // GetDataSets runs before the read result is tested, so for a failed read it
                    // may already have shown a message or set iColErr; the test below sets -1 in
                    // any case.
                    GetDataSets();
                    if (iRet < 1)
                    {
                        iColErr = -1;
                        return;
                    }
                    if (oDsCommon == null || oDsCommon.Tables.Count == 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4053"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        iColErr = -1;
                        return;
                    }
                    // The stored vendors are reloaded just before the comparison so the duplicate
                    // check sees the current database.
                    getOldVendors(ref oDsVendDetails);

                    // Vendor rows: a blank code or name gives Mandatory field(s) missing.; a code
                    // or name already in oDsVendDetails gives already existing. An email that is
                    // present but not wholly matched by the pattern gives Incorrect Email ID; any
                    // other row is accepted.
                    for (int i = 0; i < oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count; i++)
                    {
                        if (!(oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Code"].ToString().Trim() == "" || oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Name"].ToString().Trim() == ""))
                        {
                            // A matching code or a matching name is enough to reject the row. Only
                            // the name is trimmed before the comparison.
                            oRows = oDsVendDetails.Tables[0].Select("VENDOR_CODE='" + oTools.CompileSQL(oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Code"].ToString()) + "' OR VENDOR_NAME='" + oTools.CompileSQL(oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Name"].ToString().Trim()) + "'");
                            if (oRows.Length != 0)
                                oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Error/Warning Messages"] = "Vendor code/name is already existing";
                            else
                            {
                                if (!(oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Email"] == DBNull.Value))
                                {
                                    sEmail = oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Email"].ToString().Trim();
                                    if (!(oTools.CompileSQL(sEmail).Equals("")))
                                    {
                                        System.Text.RegularExpressions.Regex re = new
                                          System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                                        System.Text.RegularExpressions.Match mx = re.Match(sEmail);
                                        if (!(mx.Success && mx.Value.Equals(sEmail)))
                                        {
                                            oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Error/Warning Messages"] = "Incorrect Email ID";
                                            continue;
                                        }
                                    }
                                }
                                // Adding the accepted row to oDsVendDetails means a later sheet
                                // row with the same code or name fails the lookup above as already
                                // existing.
                                DataRow oDr = oDsVendDetails.Tables[0].NewRow();
                                oDr["VENDOR_CODE"] = oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Code"];
                                oDr["VENDOR_NAME"] = oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Name"];
                                oDsVendDetails.Tables[0].Rows.Add(oDr);
                            }
                        }
                        else
                            oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Error/Warning Messages"] = "Mandatory field(s) missing.";
                    }
                    // Commits the message edits so the rows are in the unchanged state for the
                    // later copies and filters.
                    oDsCommon.Tables["VENDOR_DETAILS"].AcceptChanges();

                    // otempDs receives table 0 with users (LOGIN_NAME, USER_NAME) and table 1 with
                    // group descriptions. With no groups at all, contact validation is skipped and
                    // the contacts stay unmarked.
                    getOldUserDetails(ref otempDs);
                    if (!(otempDs != null && otempDs.Tables.Count > 0 && otempDs.Tables[1].Rows.Count > 0))
                    {
                        return;
                    }
                    oDsCommon.AcceptChanges();
                    // Contact rows get a message for a missing code, a code not in VENDOR_DETAILS,
                    // a blank mandatory field or an unknown user group. A login name changed by
                    // CompileSQL or one already in USER_MSTR also gets a message. Later checks
                    // write only into an empty message, so the first problem found is kept.
                    for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count; i++)
                    {
                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"] == DBNull.Value || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim() == "")
                        {
                            oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "Code is missing";
                        }
                        else
                        {
                            // The code is looked up among all sheet vendor rows, including ones
                            // already flagged. FindContDuplEntry later marks contacts whose vendor
                            // row carries a message.
                            oRows = oDsCommon.Tables["VENDOR_DETAILS"].Select("[Vendor Code]='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim()) + "'");
                            if (oRows.Length == 0)
                                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "Code mismatching.";
                            else
                            {
                                // Mandatory contact fields are code, user name, login name,
                                // designation and user group. Address, phone, mobile and email may
                                // be blank.
                                if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim() == "" ||
                                   oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Name"].ToString().Trim() == "" ||
                                   oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().Trim() == "" ||
                                   oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Designation"].ToString().Trim() == "" ||
                                   oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Group"].ToString().Trim() == "")
                                {
                                    if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == "")
                                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "Mandatory field(s) missing.";
                                }
                                else
                                {
                                    // The user group must match a GROUP_DESC exactly as typed. The
                                    // login checks run only for known groups.
                                    oRows = otempDs.Tables[1].Select("GROUP_DESC='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Group"].ToString()) + "'");
                                    if (oRows.Length != 0)
                                    {
                                        // A login name that CompileSQL alters is treated as
                                        // invalid; both sides are upper-cased and trimmed before
                                        // the comparison. This does not stop the existing-login
                                        // check that follows.
                                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().ToUpper().Trim() != oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().ToUpper().Trim()))
                                        {
                                            if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == "")
                                                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "Invalid Login Name";
                                        }

                                        // Existing logins are matched in the USER_MSTR snapshot on
                                        // the trimmed text, without upper-casing.
                                        oRows = otempDs.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().Trim()) + "'");
                                        if (oRows.Length != 0)
                                        {
                                            if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == "")
                                                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "Login name already exist";
                                        }
                                    }
                                    else
                                    {
                                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"].ToString().Trim() == "")
                                            oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Error/Warning Messages"] = "User group mismatching";
                                    }
                                }
                            }
                        }
                    }
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].AcceptChanges();
                }
            }
            catch (Exception)
            {
                // Any exception during reading or validation sets iColErr, which stops the insert
                // and write-back stages.
                iColErr = -1;
            }
        }


        /// <summary>
        /// Reshapes the raw sheets. It drops fully blank contact rows and copies the rest into a
        /// new CONTACT_DETAILS_NEW table with unstarred column names. It then drops vendor rows
        /// without a code or name, adds a fresh message column and renames Vendor Code* and Vendor
        /// Name* to plain names. Any exception is reported as an invalid template and sets iColErr
        /// to -1.
        /// </summary>
        private void GetDataSets()
        {
            try
            {
                // An empty workbook shows M_4053 and returns without changing iColErr.
                // ImportFrmXLsheet then makes its own emptiness check.
                if (oDsCommon == null || oDsCommon.Tables.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4053"), 1800030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Toggles the message column on CONTACT_DETAILS: an existing one is removed and a
                // missing one is added. Later steps read only CONTACT_DETAILS_NEW, which gets its
                // own message column.
                if (oDsCommon.Tables["CONTACT_DETAILS"].Columns.Contains("Error/Warning Messages"))
                {
                    oDsCommon.Tables["CONTACT_DETAILS"].Columns.Remove("Error/Warning Messages");
                    oDsCommon.AcceptChanges();
                }
                else
                {
                    oDsCommon.Tables["CONTACT_DETAILS"].Columns.Add("Error/Warning Messages");
                }
                oDsCommon.Tables["CONTACT_DETAILS"].AcceptChanges();


                // A contact row is deleted only when all five starred fields are blank. Delete
                // only marks the row; AcceptChanges after the loop removes it, so the indexes stay
                // valid during the loop.
                for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; i++)
                {
                    if (oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Code*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Name*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Login Name*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Designation*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Group*"].ToString().Trim() == "")
                    {
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[i].Delete();
                    }
                }
                oDsCommon.Tables["CONTACT_DETAILS"].AcceptChanges();

                // Rebuilding the contacts as a new table with unstarred names gives the validation
                // code a fixed layout. updateXLsheets renames the five mandatory columns back to
                // their starred names before writing.
                oDsCommon.Tables.Add("CONTACT_DETAILS_NEW");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Code");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Name");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Login Name");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Designation");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Address Line 1");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Address Line 2");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Address Line 3");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Address Line 4");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Phone");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Mobile");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Email");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Group");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Error/Warning Messages");
                // Rows are copied in their current order after the blank ones were removed. The
                // optional address, phone, mobile and email columns keep their sheet names.
                for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; i++)
                {
                    DataRow oDr = oDsCommon.Tables["CONTACT_DETAILS_NEW"].NewRow();
                    oDr["Code"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Code*"];
                    oDr["User Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Name*"];
                    oDr["Login Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Login Name*"];
                    oDr["Designation"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Designation*"];
                    oDr["Address Line 1"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Address Line 1"];
                    oDr["Address Line 2"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Address Line 2"];
                    oDr["Address Line 3"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Address Line 3"];
                    oDr["Address Line 4"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Address Line 4"];
                    oDr["Phone"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Phone"];
                    oDr["Mobile"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Mobile"];
                    oDr["Email"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Email"];
                    oDr["User Group"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Group*"];
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Add(oDr);
                }
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].AcceptChanges();
                oDsCommon.Tables["CONTACT_DETAILS"].Dispose();
                iColErr = 0;
                try
                {
                    // Any existing message column is dropped so the run starts with the empty one
                    // added below. The exception raised when the column is absent is ignored.
                    oDsCommon.Tables["VENDOR_DETAILS"].Columns.Remove("Error/Warning Messages");
                    oDsCommon.AcceptChanges();
                }
                catch
                {

                }
                for (int i = 0; i < oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count; i++)
                {
                    // A vendor row is deleted when its code is DBNull or empty, when its name is
                    // DBNull, or when its name text is empty.
                    if (!(oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Code*"] != DBNull.Value && oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Code*"].ToString() != string.Empty && oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Name*"] != DBNull.Value)
                        || oDsCommon.Tables["VENDOR_DETAILS"].Rows[i]["Vendor Name*"].ToString() == string.Empty)
                    {
                        oDsCommon.Tables["VENDOR_DETAILS"].Rows[i].Delete();
                    }
                }
                oDsCommon.Tables["VENDOR_DETAILS"].AcceptChanges();
                oDsCommon.Tables["VENDOR_DETAILS"].Columns.Add("Error/Warning Messages");

                // Renaming to unstarred names lets ImportFrmXLsheet and the insert step use Vendor
                // Code and Vendor Name. updateXLsheets restores the stars before writing.
                oDsCommon.Tables["VENDOR_DETAILS"].Columns["Vendor Name*"].ColumnName = "Vendor Name";
                oDsCommon.Tables["VENDOR_DETAILS"].Columns["Vendor Code*"].ColumnName = "Vendor Code";

                oDsCommon.Tables["VENDOR_DETAILS"].AcceptChanges();
                // Reaching this point marks the reshape as successful for ImportFrmXLsheet.
                iColErr = 0;
            }

            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Masters");
                }
                catch
                {

                }
                // Any failure in the reshape, such as a missing table or starred column, is
                // reported as an invalid template.
                MessageBox.Show(oTools.GetMessage("Invalid excel template.", 1800030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                iColErr = -1;

            }
        }

        /// <summary>
        /// Fills oDs1 with ORIGIN_ID, VENDOR_CODE and VENDOR_NAME of stored vendors, ordered by
        /// code. It writes the class fields sSqls, iRet and sErrs and returns no status.
        /// </summary>
        private void getOldVendors(ref DataSet oDs1)
        {
            sSqls = new string[1];
            try
            {
                sSqls[0] = @"*,SELECT ORIGIN_ID,ORIGIN_CODE VENDOR_CODE,ORIGIN_NAME VENDOR_NAME  
                                FROM ORIGIN WHERE ORIGIN = 1 ORDER BY ORIGIN_CODE";

                iRet = oTools.GetData(oTools.Native, sSqls, ref oDs1, ref sErrs);
            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "getOldCustomers", this.Name, "Masters");
                }
                catch
                {
                }
                return;
            }
        }

        /// <summary>
        /// Fills oDs1 with two tables: 0 with users ordered by login name and 1 with user group
        /// descriptions. ImportFrmXLsheet reads both by index.
        /// </summary>
        private void getOldUserDetails(ref DataSet oDs1)
        {
            sSqls = new string[2];
            try
            {
                sSqls[0] = "*,SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR ORDER BY LOGIN_NAME";
                sSqls[1] = "*,SELECT GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC";

                iRet = oTools.GetData(oTools.Native, sSqls, ref oDs1, ref sErrs);

            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "getOldUserDetails", this.Name, "Masters");
                }
                catch
                {
                }
                return;
            }
        }

        /// <summary>
        /// Insert stage: vendors first, then contacts, then a summary message. If vendor rows exist
        /// but none are valid, or the vendor insert fails, it returns before any contact is
        /// inserted. Exceptions are swallowed.
        /// </summary>
        private void InsertDetailsToDB()
        {
            try
            {
                DataTable oTable;
                string sErr = string.Empty;
                if (!(oDsCommon.Tables.Count > 0))
                    return;
                if (oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count > 0)
                {
                    // The within-sheet duplicate checks run just before the valid rows are
                    // counted, so their marks are reflected in that count.
                    FindVendorDuplEntry();

                    // The RowFilter stays set on the DefaultView after this method.
                    // InsertVendorMaster sets the same filter again and counts the rows from
                    // ToTable.
                    oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                    oTable = oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                    // When vendor rows are present but all are marked, M_17653 is shown and
                    // contacts are not inserted.
                    if (oTable.Rows.Count < 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17653"),
                       oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (!(InsertVendorMaster(ref sErr) == 1))
                    {
                        // A failed vendor insert also skips the contacts. The sErr text is
                        // appended to M_17653.
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17653") + sErr,
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // Contacts are reached only when the vendor stage did not return early.
                // FindContDuplEntry adds the within-sheet login checks first.
                if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count > 0)
                {
                    FindContDuplEntry();
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                    oTable = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                    if (oTable.Rows.Count < 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4290"),
                       oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // A failed contact insert shows M_4290 with the error, but the method still
                    // continues to the summary.
                    if (!(insertContactDetails(ref sErr) == 1))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_4290") + sErr,
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Summary counts: Rows.Count ignores the RowFilter, so comparing the total
                    // with the filtered count separates all rows from valid ones, including API
                    // errors added by InsertVendorMaster. Example: 5 vendor rows with 4 valid and
                    // 3 contacts all valid give M_3594. All rows valid gives M_17654, and no valid
                    // rows in either table gives M_17653.
                    int iValidCustRows = 0;
                    int icustomerrows = 0;
                    int ivalidcontrows = 0;
                    int icontrows = 0;
                    icustomerrows = oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count;
                    oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                    oTable = oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                    iValidCustRows = oTable.Rows.Count;
                    
                    icontrows = oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count;
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                    oTable = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                    ivalidcontrows = oTable.Rows.Count;

                    if (iValidCustRows == 0 && ivalidcontrows == 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17653"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (icustomerrows == iValidCustRows && icontrows == ivalidcontrows)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17654"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3594"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                else if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count == 0 && oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count > 0)
                {
                    // With vendor rows but no contact rows, M_1837 appears only when every vendor
                    // row stayed valid; otherwise no summary is shown.
                    int ivalidcustrows = 0;
                    int icustomerrows = 0;
                    icustomerrows = oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count;
                    oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                    oTable = oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                    ivalidcustrows = oTable.Rows.Count;
                    if (ivalidcustrows == icustomerrows)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1837"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch { }
           
        }

        /// <summary>
        /// Marks vendor rows that share a code or a name with another still-valid row. The
        /// comparisons run against a copy taken at the start, so marks set during the loop do not
        /// hide the partner row: two valid rows with code A both see a count of 2 and both get the
        /// code message. A name duplicate overwrites a code message on the same row.
        /// </summary>
        private void FindVendorDuplEntry()
        {
            // The copy is taken once, after ImportFrmXLsheet's validation, so duplicates are
            // judged among the rows that were valid at that moment.
            DataSet ods1 = oDsCommon.Copy();
            ods1.AcceptChanges();
            try
            {
                foreach (DataRow oDr1 in oDsCommon.Tables["VENDOR_DETAILS"].Rows)
                {
                    // Rows with a message are skipped. They get no duplicate mark and are not
                    // counted as partners, because the copy's filter excludes them too.
                    if (oDr1["Error/Warning Messages"] == DBNull.Value || (oDr1["Error/Warning Messages"] != DBNull.Value && oDr1["Error/Warning Messages"].ToString() == string.Empty))
                    {
                        ods1.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = "( [Error/Warning Messages] is null or [Error/Warning Messages]='') and [Vendor Code]='" + oTools.CompileSQL(oDr1["Vendor Code"].ToString()) + "'";
                        DataTable oTable1 = ods1.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                        if (oTable1.Rows.Count > 1)
                        {
                            oDr1["Error/Warning Messages"] = "Same Vendor Code is given for multiple record";
                        }
                        ods1.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = "( [Error/Warning Messages] is null or [Error/Warning Messages]='') and [Vendor Name]='" + oTools.CompileSQL(oDr1["Vendor Name"].ToString()) + "'";
                        oTable1 = ods1.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                        if (oTable1.Rows.Count > 1)
                        {
                            oDr1["Error/Warning Messages"] = "Same Vendor Name is given for multiple record";
                        }
                        // AcceptChanges inside the loop commits each row's edit as it goes; the
                        // copy is not affected.
                        oDsCommon.AcceptChanges();
                    }

                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// For contact rows without a message, flags login names repeated among still-valid rows of
        /// the snapshot copy. Rows that already carry a message are re-checked against
        /// VENDOR_DETAILS and may have their message replaced: a missing code, a code not in the
        /// sheet, or a vendor row with its own message. The copy's column is renamed LoginName so
        /// the filter can use it without brackets.
        /// </summary>
        private void FindContDuplEntry()
        {
            DataSet ods1 = oDsCommon.Copy();
            ods1.AcceptChanges();
            try
            {
                ods1.Tables["CONTACT_DETAILS_NEW"].Columns["Login Name"].ColumnName = "LoginName";
                ods1.AcceptChanges();
                foreach (DataRow oDr1 in oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows)
                {
                    if (oDr1["Error/Warning Messages"] == DBNull.Value || (oDr1["Error/Warning Messages"] != DBNull.Value && oDr1["Error/Warning Messages"].ToString() == string.Empty))
                    {
                        // The login match uses the raw text without trimming, so values that
                        // differ only by spaces are not counted as duplicates.
                        ods1.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = "( [Error/Warning Messages] is null or [Error/Warning Messages]='')  and LoginName='" + oTools.CompileSQL(oDr1["Login Name"].ToString()) + "'";
                        DataTable oTable1 = ods1.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                        if (oTable1.Rows.Count > 1)
                        {
                            oDr1["Error/Warning Messages"] = "Same Login name is given for multiple record";
                        }
                    }
                    else
                    {
                        if (oDr1["Code"] == DBNull.Value || oDr1["Code"].ToString().Trim() == "")
                        {
                            oDr1["Error/Warning Messages"] = "Code is mandatory.";
                        }
                        else
                        {
                            DataRow[] oRows = oDsCommon.Tables["VENDOR_DETAILS"].Select("[Vendor Code]='" + oTools.CompileSQL(oDr1["Code"].ToString().Trim()) + "'");
                            if (oRows.Length == 0)
                                oDr1["Error/Warning Messages"] = "Code mismatching.";
                            else
                            {
                                // This message text is set for contacts whose vendor row carries
                                // any message.
                                if (!(oRows[0]["Error/Warning Messages"] == DBNull.Value) && oRows[0]["Error/Warning Messages"].ToString() != "")
                                {
                                    oDr1["Error/Warning Messages"] = "Customer data is not valid.";
                                }
                            }
                        }
                    }
                }
                oDsCommon.AcceptChanges();
            }
            catch { }
        }
        /// <summary>
        /// Sends one Master/ManageOrigin request holding every valid VENDOR_DETAILS row, then
        /// writes per-row API errors back into the sheet. Returns 1 only when no ProcessDetails
        /// entry failed. Returns -1 when there is no valid row, when any entry failed, or when an
        /// exception occurred, in which case sErr holds its message.
        /// </summary>
        private int InsertVendorMaster(ref string sErr)
        {
            Nucleus_GateWay.Masters.OriginMasterRequest oInsertUpdateOriginMasterRequest = new Nucleus_GateWay.Masters.OriginMasterRequest();
            Nucleus_GateWay.Masters.OriginMaster oOriginMaster = new Nucleus_GateWay.Masters.OriginMaster();
            Nucleus_GateWay.Utilities.ProcessResponse oInsertUpdateResponse = new Nucleus_GateWay.Utilities.ProcessResponse();
            string sVendorCode = string.Empty, checkFlag = string.Empty;

            Nucleus_GateWay.cWebAPI oWb = new Nucleus_GateWay.cWebAPI(ref oTools);
            try
            {
                int iIteration = 0;
                oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                DataTable oTable = oDsCommon.Tables["VENDOR_DETAILS"].DefaultView.ToTable();
                // With no valid row it returns -1 and leaves sErr unchanged.
                if (oTable.Rows.Count < 1)
                    return -1;

                string[] Codes = new string[oTable.Rows.Count];
                string[] Names = new string[oTable.Rows.Count];
                DataSet oDsMasters = new DataSet();
                // Lookup tables for the specialisation and location names; the status goes into
                // the class field iRet. If the load fails, the lookups below return -1 and no
                // links are added.
                iRet = GetMasterDetails(ref oDsMasters, ref sErr);


                oInsertUpdateOriginMasterRequest.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>();
 
                // The token is set once before the loop and replaced only by the renewal path
                // below.
                oInsertUpdateOriginMasterRequest.Token = oTools.sToken;
                foreach (DataRow oDr in oDsCommon.Tables["VENDOR_DETAILS"].Rows)
                {
                    // iIteration counts every row, including skipped ones, so PROCESS_ID is the
                    // row's 1-based position in VENDOR_DETAILS. Example: row 1 flagged and row 2
                    // valid gives PROCESS_ID 2, and a failure for it is written back to Rows[1].
                    iIteration = iIteration + 1;
                    string sErrDetails = oDr["Error/Warning Messages"] != DBNull.Value ? oDr["Error/Warning Messages"].ToString() : string.Empty;


                    // Rows with any non-blank message are left out of the request but still
                    // advance iIteration.
                    if (!string.IsNullOrWhiteSpace(sErrDetails))
                        continue;
                    
                    else
                    {
                        // A new OriginMaster is created for each row so the link lists are not
                        // shared between vendors.
                        oOriginMaster = new Nucleus_GateWay.Masters.OriginMaster();
                        // Values are read by column position, so the sheet layout must be: 0 code,
                        // 1 name, 2-4 addresses, 5 phone, 6 email, 7 mobile, 8-17 ten
                        // specialisations, 18-27 ten locations, 28 additional contact details.
                        string sVendor_Code = oDr[0].ToString(), sVendor_Name = oDr[1].ToString(), Address1 = oDr[2].ToString(), Address2 = oDr[3].ToString(), Address3 = oDr[4].ToString();
                        string Phone = oDr[5].ToString(), Email = oDr[6].ToString(), Specialisation_Name1 = oDr[8].ToString(), Specialisation_Name2 = oDr[9].ToString(), Specialisation_Name3 = oDr[10].ToString();
                        string Specialisation_Name4 = oDr[11].ToString(), Specialisation_Name5 = oDr[12].ToString(), Specialisation_Name6 = oDr[13].ToString(), Specialisation_Name7 = oDr[14].ToString();
                        string Specialisation_Name8 = oDr[15].ToString(), Specialisation_Name9 = oDr[16].ToString(), Specialisation_Name10 = oDr[17].ToString(), Location_Name1 = oDr[18].ToString();
                        string Location_Name2 = oDr[19].ToString(), Location_Name3 = oDr[20].ToString(), Location_Name4 = oDr[21].ToString(), Location_Name5 = oDr[22].ToString();
                        string Location_Name6 = oDr[23].ToString(), Location_Name7 = oDr[24].ToString(), Location_Name8 = oDr[25].ToString(), Location_Name9 = oDr[26].ToString();
                        string Location_Name10 = oDr[27].ToString(), Mobile = oDr[7].ToString();
                        oOriginMaster.PROCESS_ID = iIteration;
                        // OPERATION_ID 0 is what this request sends for new vendors, and each link
                        // item below also carries 0. MAXIMUM_ALLOWED_FILE_SIZE gets the fixed
                        // value 48 for every imported vendor.
                        oOriginMaster.OPERATION_ID = 0;
                        oOriginMaster.ORIGIN_TYPE = 1;
                        oOriginMaster.ORIGIN_CODE = sVendor_Code;
                        oOriginMaster.ORIGIN_NAME = sVendor_Name;
                        oOriginMaster.ADDRESS1 = Address1;
                        oOriginMaster.ADDRESS2 = Address2;
                        oOriginMaster.ADDRESS3 = Address3;
                        oOriginMaster.PHONE = Phone;
                        oOriginMaster.EMAIL = Email;
                        oOriginMaster.ADDL_CONTACT_DETAILS = oDr[28].ToString();
                        oOriginMaster.MOBILE = Mobile;
                        oOriginMaster.MAXIMUM_ALLOWED_FILE_SIZE = 48;
                        // Both link lists start empty, so a vendor without resolvable names is
                        // sent with no links.
                        oOriginMaster.originSpecialistaionLink = new List<Nucleus_GateWay.Masters.OriginSpecialistaionLink>();
                        oOriginMaster.originLocationLink = new List<Nucleus_GateWay.Masters.OriginLocationLink>();
                        // Each of the ten specialisation names is resolved the same way. Blank
                        // names are skipped, names not found in table 1 are skipped silently, and
                        // each id found above 0 becomes a link.
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name1))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name1, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name2))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name2, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name3))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name3, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name4))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name4, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name5))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name5, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name6))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name6, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name7))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name7, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name8))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name8, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name9))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name9, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Specialisation_Name10))
                        {
                            int iSpecId = 0;
                            if (GetSpecialisationID(ref oDsMasters, Specialisation_Name10, ref iSpecId) > 0)
                            {
                                if (iSpecId > 0)
                                {
                                    oOriginMaster.originSpecialistaionLink.Add(new Nucleus_GateWay.Masters.OriginSpecialistaionLink()
                                    {
                                        OPERATION_ID = 0,
                                        SPECIALISATION_ID = iSpecId
                                    });
                                }
                            }
                        }
                        // Locations follow the same pattern against table 2 of the lookup data.
                        if (!string.IsNullOrWhiteSpace(Location_Name1))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name1, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name2))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name2, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name3))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name3, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name4))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name4, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name5))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name5, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name6))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name6, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name7))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name7, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name8))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name8, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name9))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name9, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(Location_Name10))
                        {
                            int iLocId = 0;
                            if (GetLocationID(ref oDsMasters, Location_Name10, ref iLocId) > 0)
                            {
                                if (iLocId > 0)
                                {
                                    oOriginMaster.originLocationLink.Add(new Nucleus_GateWay.Masters.OriginLocationLink()
                                    {
                                        OPERATION_ID = 0,
                                        LOCATION_ID = iLocId
                                    });
                                }
                            }
                        }
                        oInsertUpdateOriginMasterRequest.originMaster.Add(oOriginMaster);
                    }
                }

                // One call carries all the vendors. The token renewal and single resend work as in
                // DeleteCurrentRecord.
                oInsertUpdateResponse = oWb.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", oInsertUpdateOriginMasterRequest);
                if (oInsertUpdateResponse != null && oInsertUpdateResponse.Token.ToString().Length == 0)
                {
                    string sMsg = string.Empty;
                    if (oTools.Relogin(ref sMsg) == 1) // Renewed Token
                    {
                        oInsertUpdateOriginMasterRequest.Token = oTools.sToken;
                        oInsertUpdateResponse = oWb.Post<Nucleus_GateWay.Masters.OriginMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("Master/ManageOrigin", oInsertUpdateOriginMasterRequest);
                    }
                }

                int iSuccess = 0;int iFailed = 0;
                // This loop needs a non-null response; a null one throws, and the method returns
                // -1 with the exception message.
                for (int row = 0; row < oInsertUpdateResponse.ProcessDetails.Count; row++)
                {
                    if (oInsertUpdateResponse.ProcessDetails[row].ProcessStatus == 1)
                    {
                        iSuccess++;
                    }
                    else
                    {
                        iFailed++;
                        try
                        {
                            int iRowNum = oInsertUpdateResponse.ProcessDetails[row].ProcessId;
                            // Only the first error message of a failed entry is recorded. An
                            // existing message on the row is kept, and the new one is appended
                            // after a semicolon.
                            string sErrorMessage = string.Join(",", oInsertUpdateResponse.ProcessDetails[row].ErrorDetails[0].ErrorMsg);

                            // ProcessId minus one addresses the sheet row, which holds because
                            // PROCESS_ID came from the row position and no rows were removed
                            // since. Any mismatch throws into the empty catch, and that row stays
                            // unmarked.
                            string checkFlagValue = oDsCommon.Tables["VENDOR_DETAILS"].Rows[iRowNum - 1]["Error/Warning Messages"] != DBNull.Value ? oDsCommon.Tables["VENDOR_DETAILS"].Rows[iRowNum - 1]["Error/Warning Messages"].ToString() : string.Empty;
                            if (string.IsNullOrEmpty(checkFlagValue))
                                oDsCommon.Tables["VENDOR_DETAILS"].Rows[iRowNum - 1]["Error/Warning Messages"] = sErrorMessage;
                            else
                                oDsCommon.Tables["VENDOR_DETAILS"].Rows[iRowNum - 1]["Error/Warning Messages"] = checkFlagValue + ";" + sErrorMessage;
                            oDsCommon.AcceptChanges();
                        }
                        catch (Exception) { }
                    }
                }
                // The result depends only on failures reported in ProcessDetails.
                return iFailed == 0 ? 1 : -1;
            }
            catch (Exception er)
            {
                sErr = er.Message.ToString();
                return -1;
            }
        }

        /// <summary>
        /// Looks up specName in table 1 of the GetMasterDetails data by exact match. Returns 1 and
        /// sets SpecId when found; returns -1 when it is not found or on any error, including a
        /// missing table, and leaves SpecId unchanged.
        /// </summary>
        private int GetSpecialisationID(ref DataSet oDsMasters, string specName, ref int SpecId)
        {
            int iRet = -1;
            try
            {
                DataRow[] orows = oDsMasters.Tables[1].Select("SPECIALISATION_NAME='" + oTools.CompileSQL(specName) + "'");
                if (orows.Length != 0)
                {


                    // Only the first matching row is used if a name appears more than once.
                    SpecId = Convert.ToInt32(orows[0]["SPECIALISATION_ID"].ToString());
                    iRet = 1;
                }
            }
            catch
            {
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// Same lookup as GetSpecialisationID, but on table 2 of the GetMasterDetails data, setting
        /// LocId from LOCATION_ID.
        /// </summary>
        private int GetLocationID(ref DataSet oDsMasters, string LocName, ref int LocId)
        {
            int iRet = -1;
            try
            {
                DataRow[] orows = oDsMasters.Tables[2].Select("LOCATION_NAME='" + oTools.CompileSQL(LocName) + "'");
                if (orows.Length != 0)
                {
                    LocId = Convert.ToInt32(orows[0]["LOCATION_ID"].ToString());
                    iRet = 1;
                }
            }
            catch
            {
                iRet = -1;
            }
            return iRet;
        }
        /// <summary>
        /// Creates a USER_MSTR row and a USERS_IN_GROUP row for each valid contact in one
        /// ExecuteSQL batch. Returns 1 only when ExecuteSQL returns 1. An early exit for no valid
        /// rows or a failed date read returns -1.
        /// </summary>
        private int insertContactDetails(ref string sErr)
        {
            int iEmpNo = 0;
            int iRet = -1;
            int iIteration = 0;
            DataSet odsMaster = new DataSet();
            try
            {
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " [Error/Warning Messages] is null or [Error/Warning Messages]=''";
                DataTable oTable = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                if (oTable.Rows.Count < 1)
                    return -1;
                // Two statements per contact: even slots hold the user insert and odd slots the
                // group link. Example: 3 contacts fill slots 0 to 5.
                string[] sqls = new string[oTable.Rows.Count*2];
                string[] sExequeries = new string[oTable.Rows.Count * 2];

                string sDate = string.Empty, sCurrDate = string.Empty;

                // The server date is required up front; without it nothing is inserted.
                if (!(oTools.GetDate(ref sDate, ref sCurrDate) == 1))
                {
                    return -1;
                }
                // GetNextIDs is called once with the contact count and fills iEmpNo. The loop then
                // uses iEmpNo, iEmpNo + 1 and so on, one per contact.
                oTools.GetNextIDs("NEXT_LOGIN_ID", "SYS_COUNTERS", oTable.Rows.Count, ref iEmpNo, ref sErr);
                // Iterates the filtered copy, so only contacts without messages are inserted.
                foreach (DataRow oDr in oTable.Rows)
                {
                    string sOriginCode = oDr["Code"].ToString();
                    string sUser_Name = oDr["User Name"].ToString();
                    string sLoginName = oDr["Login Name"].ToString();
                    string sDesig = oDr["Designation"].ToString();
                    string sOrgType = "V";
                    string sAdd1 = oDr["Address Line 1"].ToString();
                    string sAdd2 = oDr["Address Line 2"].ToString();
                    string sAdd3 = oDr["Address Line 3"].ToString();
                    string sAdd4 = oDr["Address Line 4"].ToString();
                    string sPhn = oDr["Phone"].ToString();
                    string sMob = oDr["Mobile"].ToString();
                    string sEmail = oDr["Email"].ToString();
                    string sGroup = oDr["User Group"].ToString();
                    sCurrDate = fGetDate();
                    // VALUES are matched to the column list by position: the sheet code goes into
                    // DISPLN_CODE, the designation into DESIGNATION, and the fixed "V" into
                    // ORIGIN_CODE. Keep both lists aligned when editing. PWD_LAST_EDITED_ON uses
                    // the server date formatted with a month abbreviation in en-US culture, while
                    // CREATED_ON gets the raw date text.
                    sqls[iIteration] = "INSERT INTO USER_MSTR(LOGIN_ID,LOGIN_NAME,USER_NAME,SRV_ID,DISPLN_CODE,DESIGNATION,ORIGIN_CODE,PWD_LAST_EDITED_ON,CREATED_BY,CREATED_ON,ADD1,ADD2,ADD3,ADD4,PHONE,MOBILE,EXT_MAIL_ID) VALUES (" + iEmpNo.ToString() + ", N'" + oTools.CompileSQL(sLoginName.Trim()) + "', N'" + oTools.CompileSQL(sUser_Name.Trim()) + "'," + oTools.ServerID.ToString() + ", N'" + oTools.CompileSQL(sOriginCode.Trim()) + "', N'" + oTools.CompileSQL(sDesig.Trim()) + "', N'" + oTools.CompileSQL(sOrgType.Trim()) + "', N'" + Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "', N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sDate + "', N'" + oTools.CompileSQL(sAdd1) + "', N'" + oTools.CompileSQL(sAdd2) + "', N'" + oTools.CompileSQL(sAdd3) + "', N'" + oTools.CompileSQL(sAdd4) + "', N'" + oTools.CompileSQL(sPhn) + "', N'" + oTools.CompileSQL(sMob) + "', N'" + oTools.CompileSQL(sEmail) + "')";

                    iIteration++;
                    // The group code is looked up by group description inside the same statement,
                    // so a description with no match inserts no row.
                    sqls[iIteration] = "INSERT INTO USERS_IN_GROUP (GROUP_CODE,LOGIN_NAME,USER_ID)  select Group_code, N'" + oTools.CompileSQL(sLoginName.Trim()) + "'," + iEmpNo.ToString() + "from user_group_Mstr where  Group_desc= N'" + oTools.CompileSQL(sGroup) + "'";
                    iEmpNo = (iEmpNo + 1);
                    // When oTools.IntegrateWrenchDrive equals 1, CreateWrenchDriveSecurityFlag is
                    // called for each contact while the statements are built, before ExecuteSQL
                    // runs.
                    if (oTools.IntegrateWrenchDrive == 1)
                        oTools.oIShowObj.CreateWrenchDriveSecurityFlag(-1,
                            Shared.NucleusEnumerators.Nucleus_Objects.ORG_MASTER, -1, Shared.NucleusEnumerators.Utilities.WrenchDriveSecurityOperation.USER_EDITED,
                            sLoginName.Trim(), "User added to group.");
                    iIteration++;
                }
                // All statements go to ExecuteSQL in one call; sExequeries is passed by reference
                // alongside them.
                iRet = oTools.ExecuteSQL(oTools.Native, sqls, ref sExequeries, ref sErr);
            }
            catch (Exception er)
            {
                // An exception keeps iRet at -1 and stores its text in sErr.
                sErr = er.Message.ToString();
            }
            if (iRet == 1)
                return 1;
            else
                return -1;

        }
        /// <summary>
        /// Writes the annotated tables back into sFileName after restoring the starred header
        /// names. Each table is written once, because the loops break after the first call, and
        /// only when it has rows.
        /// </summary>
        void updateXLsheets()
        {
            string sErr = string.Empty;
            try
            {
                if (oDsCommon.Tables.Count > 0 && oDsCommon != null)
                {
                    if (oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count > 0)
                    {
                        // Restoring the starred names makes the written headers match the names
                        // GetDataSets expects on the next read of the same file.
                        oDsCommon.Tables["VENDOR_DETAILS"].Columns["Vendor Code"].ColumnName = "Vendor Code*";
                        oDsCommon.Tables["VENDOR_DETAILS"].Columns["Vendor Name"].ColumnName = "Vendor Name*";
                        for (int i = 0; i < oDsCommon.Tables["VENDOR_DETAILS"].Rows.Count; i++)
                        {
                            UpdateXlSheet("VENDOR_DETAILS", ref sErr);
                            break;
                        }
                    }
                    if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count > 0)
                    {
                        // The five mandatory contact columns get their stars back; the optional
                        // columns keep the names they had in the sheet.
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns["Code"].ColumnName = "Code*";
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns["Login Name"].ColumnName = "Login Name*";
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns["User Name"].ColumnName = "User Name*";
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns["Designation"].ColumnName = "Designation*";
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns["User Group"].ColumnName = "User Group*";
                        for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count; i++)
                        {
                            UpdateXlSheet("CONTACT_DETAILS_NEW", ref sErr);
                            break;
                        }
                    }
                }
                else
                    return;
            }
            catch (Exception er)
            {
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "updateXLsheets", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Writes one table of oDsCommon to the workbook chosen for this import. sErr receives any
        /// error text from the writer.
        /// </summary>
        private void UpdateXlSheet(string sTableName, ref string sErr)
        {
            Excel_Interface oEntry = new Excel_Interface();
            oEntry.WriteToExcelVendorDetails(oDsCommon.Tables[sTableName], sFileName, ref sErr);
        }
        /// <summary>
        /// Returns the server date text from oTools.GetDate. When GetDate does not return 1, the
        /// second value is shown as a message and the first is still returned; on an exception the
        /// text Error is returned.
        /// </summary>
        private string fGetDate()
        {

            int iRet = -1;
            string sCurrDate = "";
            string sDate = "";
            string sGetReturn = "Error";

            try
            {
                iRet = oTools.GetDate(ref sDate, ref sCurrDate);
                if (iRet != 1)
                {
                    MessageBox.Show(sCurrDate, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(oTools.GetMessage(er.Message, Shared.Message.ns_MessageID.Err_Current_Date, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "fGetDate", this.Name, "Masters");
                }
                catch
                {
                }
                return sGetReturn;
            }

            return sDate;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components so Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The toolbar holds simple search, the advanced toggle, add, amend
        /// and delete, and an options drop-down with contacts, approved customers, template and
        /// import. A split container has the advanced criteria group in Panel1 and the read-only
        /// TreeList in Panel2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVendorListNew));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsbCmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvanced = new System.Windows.Forms.ToolStripButton();
            this.tsbAdvnImage = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnProperties = new System.Windows.Forms.ToolStripButton();
            this.btnRemove = new System.Windows.Forms.ToolStripButton();
            this.tSDBOption = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnContacts = new System.Windows.Forms.ToolStripMenuItem();
            this.btnVendorApprovedCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.btnGenerateTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnImportFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbxDetails = new System.Windows.Forms.GroupBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.xtlVM = new DevExpress.XtraTreeList.TreeList();
            this.tlcVendorCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcVendorName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlsServerID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedBy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLastEditedOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDocOriginDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSpecialisation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLocation = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.oSelectExcel = new System.Windows.Forms.OpenFileDialog();
            this.tlcAddDtls = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVM)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmbLookFor,
            this.tsbCmbStatus,
            this.btnSearch,
            this.tsbAdvanced,
            this.tsbAdvnImage,
            this.tsbClear,
            this.toolStripSeparator1,
            this.btnAdd,
            this.btnProperties,
            this.btnRemove,
            this.tSDBOption,
            this.btnClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            this.tsbCmbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsbCmbLookFor_KeyDown);
            // 
            // tsbCmbStatus
            // 
            this.tsbCmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsbCmbStatus.Name = "tsbCmbStatus";
            resources.ApplyResources(this.tsbCmbStatus, "tsbCmbStatus");
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tsbAdvanced
            // 
            resources.ApplyResources(this.tsbAdvanced, "tsbAdvanced");
            this.tsbAdvanced.Name = "tsbAdvanced";
            this.tsbAdvanced.Click += new System.EventHandler(this.tsbAdvanced_Click);
            // 
            // tsbAdvnImage
            // 
            this.tsbAdvnImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbAdvnImage, "tsbAdvnImage");
            this.tsbAdvnImage.Name = "tsbAdvnImage";
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // btnProperties
            // 
            resources.ApplyResources(this.btnProperties, "btnProperties");
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // tSDBOption
            // 
            this.tSDBOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnContacts,
            this.btnVendorApprovedCustomer,
            this.btnGenerateTemplate,
            this.btnImportFromExcel});
            resources.ApplyResources(this.tSDBOption, "tSDBOption");
            this.tSDBOption.Name = "tSDBOption";
            // 
            // btnContacts
            // 
            this.btnContacts.Name = "btnContacts";
            resources.ApplyResources(this.btnContacts, "btnContacts");
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // btnVendorApprovedCustomer
            // 
            this.btnVendorApprovedCustomer.Name = "btnVendorApprovedCustomer";
            resources.ApplyResources(this.btnVendorApprovedCustomer, "btnVendorApprovedCustomer");
            this.btnVendorApprovedCustomer.Click += new System.EventHandler(this.btnVendorApprovedCustomer_Click);
            // 
            // btnGenerateTemplate
            // 
            this.btnGenerateTemplate.Name = "btnGenerateTemplate";
            resources.ApplyResources(this.btnGenerateTemplate, "btnGenerateTemplate");
            this.btnGenerateTemplate.Click += new System.EventHandler(this.btnGenerateTemplate_Click);
            // 
            // btnImportFromExcel
            // 
            this.btnImportFromExcel.Name = "btnImportFromExcel";
            resources.ApplyResources(this.btnImportFromExcel, "btnImportFromExcel");
            this.btnImportFromExcel.Click += new System.EventHandler(this.btnImportFromExcel_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbxDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.xtlVM);
            this.splitContainer1.TabStop = false;
            // 
            // gbxDetails
            // 
            this.gbxDetails.Controls.Add(this.txtFax);
            this.gbxDetails.Controls.Add(this.txtAddress3);
            this.gbxDetails.Controls.Add(this.txtEmail);
            this.gbxDetails.Controls.Add(this.label3);
            this.gbxDetails.Controls.Add(this.label2);
            this.gbxDetails.Controls.Add(this.txtMobile);
            this.gbxDetails.Controls.Add(this.txtPhone);
            this.gbxDetails.Controls.Add(this.txtCity);
            this.gbxDetails.Controls.Add(this.txtAddress2);
            this.gbxDetails.Controls.Add(this.txtAddress1);
            this.gbxDetails.Controls.Add(this.txtName);
            this.gbxDetails.Controls.Add(this.txtCode);
            this.gbxDetails.Controls.Add(this.label8);
            this.gbxDetails.Controls.Add(this.label7);
            this.gbxDetails.Controls.Add(this.label6);
            this.gbxDetails.Controls.Add(this.label4);
            this.gbxDetails.Controls.Add(this.label1);
            this.gbxDetails.Controls.Add(this.label5);
            resources.ApplyResources(this.gbxDetails, "gbxDetails");
            this.gbxDetails.Name = "gbxDetails";
            this.gbxDetails.TabStop = false;
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            // 
            // txtAddress3
            // 
            resources.ApplyResources(this.txtAddress3, "txtAddress3");
            this.txtAddress3.Name = "txtAddress3";
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMobile
            // 
            resources.ApplyResources(this.txtMobile, "txtMobile");
            this.txtMobile.Name = "txtMobile";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtAddress1
            // 
            resources.ApplyResources(this.txtAddress1, "txtAddress1");
            this.txtAddress1.Name = "txtAddress1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // xtlVM
            // 
            this.xtlVM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcVendorCode,
            this.tlcVendorName,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcFax,
            this.tlcEmail,
            this.tlsServerID,
            this.tlcLastEditedBy,
            this.tlcLastEditedOn,
            this.tlcDocOriginCode,
            this.tlcDocOriginDesc,
            this.tlcSpecialisation,
            this.tlcLocation,
            this.tlcAddDtls});
            resources.ApplyResources(this.xtlVM, "xtlVM");
            this.xtlVM.Name = "xtlVM";
            this.xtlVM.OptionsBehavior.Editable = false;
            this.xtlVM.OptionsMenu.EnableColumnMenu = false;
            this.xtlVM.OptionsMenu.EnableFooterMenu = false;
            this.xtlVM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVM.OptionsView.AutoWidth = false;
            this.xtlVM.OptionsView.ShowFocusedFrame = false;
            this.xtlVM.OptionsView.ShowRoot = false;
            // 
            // tlcVendorCode
            // 
            resources.ApplyResources(this.tlcVendorCode, "tlcVendorCode");
            this.tlcVendorCode.FieldName = "VENDOR_CODE";
            this.tlcVendorCode.Name = "tlcVendorCode";
            this.tlcVendorCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcVendorName
            // 
            resources.ApplyResources(this.tlcVendorName, "tlcVendorName");
            this.tlcVendorName.FieldName = "VENDOR_NAME";
            this.tlcVendorName.Name = "tlcVendorName";
            this.tlcVendorName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcVendorName.OptionsColumn.ShowInCustomizationForm = false;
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
            // tlsServerID
            // 
            resources.ApplyResources(this.tlsServerID, "tlsServerID");
            this.tlsServerID.FieldName = "SRV_ID";
            this.tlsServerID.Name = "tlsServerID";
            this.tlsServerID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlsServerID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedBy
            // 
            resources.ApplyResources(this.tlcLastEditedBy, "tlcLastEditedBy");
            this.tlcLastEditedBy.FieldName = "LAST_ED_BY";
            this.tlcLastEditedBy.Name = "tlcLastEditedBy";
            this.tlcLastEditedBy.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedBy.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcLastEditedOn
            // 
            resources.ApplyResources(this.tlcLastEditedOn, "tlcLastEditedOn");
            this.tlcLastEditedOn.FieldName = "LAST_ED_ON";
            this.tlcLastEditedOn.Name = "tlcLastEditedOn";
            this.tlcLastEditedOn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLastEditedOn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDocOriginCode
            // 
            resources.ApplyResources(this.tlcDocOriginCode, "tlcDocOriginCode");
            this.tlcDocOriginCode.FieldName = "DOC_ORIGIN_CODE";
            this.tlcDocOriginCode.Name = "tlcDocOriginCode";
            this.tlcDocOriginCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDocOriginCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDocOriginDesc
            // 
            resources.ApplyResources(this.tlcDocOriginDesc, "tlcDocOriginDesc");
            this.tlcDocOriginDesc.FieldName = "tlcDocOriginDesc";
            this.tlcDocOriginDesc.Name = "tlcDocOriginDesc";
            this.tlcDocOriginDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDocOriginDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcSpecialisation
            // 
            resources.ApplyResources(this.tlcSpecialisation, "tlcSpecialisation");
            this.tlcSpecialisation.FieldName = "SPECIALISATION_NAME";
            this.tlcSpecialisation.Name = "tlcSpecialisation";
            // 
            // tlcLocation
            // 
            resources.ApplyResources(this.tlcLocation, "tlcLocation");
            this.tlcLocation.FieldName = "LOCATION_NAME";
            this.tlcLocation.Name = "tlcLocation";
            // 
            // tlcAddDtls
            // 
            resources.ApplyResources(this.tlcAddDtls, "tlcAddDtls");
            this.tlcAddDtls.FieldName = "ADDL_CONTACT_DETAILS";
            this.tlcAddDtls.Name = "tlcAddDtls";
            this.tlcAddDtls.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddDtls.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmVendorListNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmVendorListNew";
            this.Activated += new System.EventHandler(this.frmVendorListNew_Activated);
            this.Load += new System.EventHandler(this.frmVendorListNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbxDetails.ResumeLayout(false);
            this.gbxDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        /// <summary>
        /// Free-text keyword box for simple search; pressing Return here runs SearchVendors.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tsbCmbLookFor;
        /// <summary>
        /// Drop-down list of search columns filled by FillSearchCriteria. Its selected text carries
        /// the SQL column after the padding.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tsbCmbStatus;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripButton tsbAdvanced;
        private System.Windows.Forms.ToolStripButton tsbAdvnImage;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnProperties;
        private System.Windows.Forms.ToolStripButton btnRemove;
        private System.Windows.Forms.ToolStripDropDownButton tSDBOption;
        private System.Windows.Forms.ToolStripMenuItem btnContacts;
        private System.Windows.Forms.ToolStripMenuItem btnVendorApprovedCustomer;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Holds the advanced criteria text boxes that ClearAllTextBoxes empties.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxDetails;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only vendor grid bound to the first table of oDsVendor. Its columns bind by
        /// FieldName to the query aliases.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlVM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcVendorName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlsServerID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedBy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLastEditedOn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDocOriginDesc;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSpecialisation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLocation;
        private System.Windows.Forms.ToolStripMenuItem btnGenerateTemplate;
        private System.Windows.Forms.ToolStripMenuItem btnImportFromExcel;
        /// <summary>
        /// File picker for the workbook to import; its FileName becomes sFileName.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog oSelectExcel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddDtls;
        #endregion
    }
}
