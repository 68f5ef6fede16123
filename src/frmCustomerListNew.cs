/*
 * Backs a customer master screen: customer rows are read from the ORIGIN table into oDsCustomer
 * and shown in xtlCM, and focusing or selecting a customer loads its approval-status mappings into
 * oDsApprovedStatus and the xtlAM grid. Search, add, modify, delete, contacts and mapping actions
 * each run a security check through oNewSecurity first, and the add and modify dialogs edit a copy
 * of oDsCustomer that is merged back when they close. Deletes and workbook imports of new
 * customers go through the gateway web API, while contact users are written with SQL statements.
 * An import fills oDsCommon, normalises it, marks each rejected row with a reason in its status
 * column, inserts only rows whose status is empty and writes the statuses back into the chosen
 * workbook. The constructor that takes roTools must be used, because almost every member
 * dereferences oTools.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Text;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.DXErrorProvider;




using Nucleus_GateWay;
using WSecurity;
using Shared;
using AppLink;
using Utilities;
using Search;
using WBizLogics;
using WMsg;
using Nucleus_GateWay.Masters;
using Nucleus_GateWay.Utilities;



namespace Masters
{
    public partial class frmCustomerListNew : Form
    {
        /// <summary>
        /// Shared tools object that every query, statement, message and error log in this class
        /// goes through. Only the constructor taking roTools assigns it; the other two constructors
        /// leave it null.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// OLE DB connection and adapter used only by GetDataSets(string) to read one named
        /// worksheet; connString must first be built by GetExcelSheetNames, which picks the
        /// provider.
        /// </summary>
        private OleDbConnection oOledbExcelConnection = null;
        private OleDbDataAdapter oOledbExelAdapter = null;
        private string connString = "";
        /// <summary>
        /// Data source of xtlCM. Table 0 gets CUSTOMER_CODE as its primary key after each refill,
        /// which Rows.Find in the delete methods and DataSet.Merge after the entry dialog both need
        /// to match rows.
        /// </summary>
        private DataSet oDsCustomer = new DataSet();
        /// <summary>
        /// Copy of oDsCustomer handed by reference to the entry dialog; whatever the dialog leaves
        /// in it is merged into oDsCustomer afterwards, so a cancelled dialog merges back unchanged
        /// rows.
        /// </summary>
        private DataSet oDsCustomerCopy = new DataSet();
        /// <summary>
        /// Approval-status mapping rows of the customer last loaded by FillASCGrid; bound to xtlAM
        /// and passed by reference to the mapping dialog.
        /// </summary>
        private DataSet oDsApprovedStatus = new DataSet();
        /// <summary>
        /// Security helper built from the same tools object in the constructor; the button handlers
        /// check rights through oNewSecurity instead.
        /// </summary>
        private WSecurity.Tools oSecurity = null;
        /// <summary>
        /// Query array shared by getOldCustomers and getOldUserDetails, each of which replaces it
        /// with a new array of the size it needs.
        /// </summary>
        private string[] sSqls;
        /// <summary>
        /// Import working set: CUSTOMER_DETAILS, CONTACT_DETAILS and the derived
        /// CONTACT_DETAILS_NEW, each with a status column where an empty value marks a row that may
        /// still be inserted. The import click clears its tables in its finally block so the next
        /// import can add CONTACT_DETAILS_NEW again.
        /// </summary>
        private DataSet oDsCommon = new DataSet();
        /// <summary>
        /// Path of the workbook chosen for import; updateXLsheets writes the row statuses back into
        /// this same file, which is why the import first checks that it can be written.
        /// </summary>
        private string sFileName = string.Empty;
        /// <summary>
        /// Existing customer codes and names used to reject duplicates during import; rows accepted
        /// from the workbook are appended here too, so a later row repeating an earlier one is also
        /// rejected.
        /// </summary>
        private DataSet oDsCustDetails = new DataSet();
        /// <summary>
        /// Reference data for contact validation: table 0 holds existing login names and table 1
        /// the user group descriptions, in the order getOldUserDetails issues its two queries.
        /// </summary>
        private DataSet oDsLoginDetails = new DataSet();
        /// <summary>
        /// Result of the last getOldCustomers or getOldUserDetails call; methods that declare their
        /// own local iRet hide this field.
        /// </summary>
        private int iRet = -1;
        /// <summary>
        /// Import error flag: -1 stops the insert and write-back steps in the import click, and 0
        /// lets them run; the click's finally block resets it to 0.
        /// </summary>
        private int iColErr = 0;
        /// <summary>
        /// Index into the one-element query array in insertUserDetailsDB_UserMstr; nothing in this
        /// class changes it, so it stays 0 and that array's only slot is overwritten for each
        /// contact.
        /// </summary>
        private int iScount1 = 0;
        /// <summary>
        /// Result of the most recent security check; each handler sets it to false before asking
        /// again, so a stale true never carries over.
        /// </summary>
        private bool bRight = false;
        /// <summary>
        /// Created on the first action that needs a rights check and reused for later ones.
        /// </summary>
        private CSecurity oNewSecurity = null;
        private string sErrs = string.Empty;
        /// <summary>
        /// Customer code passed to the entry dialog: empty for an add, the selected code for a
        /// modify.
        /// </summary>
        private string sCustcode = string.Empty;
        /// <summary>
        /// ORIGIN_ID of the selected customer, parsed with int.TryParse, which stores 0 when the
        /// text is not a number.
        /// </summary>
        private int iCustomerCodeID = -1;

        public frmCustomerListNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// sView equal to "Classic" (case-sensitive) shows the Close button; any other value,
        /// including null, hides it.
        /// </summary>
        public frmCustomerListNew(string sView)
        {
            InitializeComponent();
            if (sView == "Classic")
                btnClose.Visible = true;
            else
                btnClose.Visible = false;
        }
        /// <summary>
        /// Main constructor: besides the Close-button rule it stores the tools object, adjusts the
        /// check editors for the database type and creates the security helper. Any exception is
        /// swallowed, so a failure here leaves later members to work with whatever was assigned
        /// before it.
        /// </summary>
        public frmCustomerListNew(string sView, ref Shared.Tools roTools)
        {
            try
            {
                InitializeComponent();

                if (sView == "Classic")
                    btnClose.Visible = true;
                else
                    btnClose.Visible = false;

                // Must come before ChangeGridChekStates, which reads the database type from
                // oTools.
                oTools = roTools;
                ChangeGridChekStates();
                // Binds the three repository editors to their columns again after
                // ChangeGridChekStates may have changed their checked and unchecked values.
                tlcFirstAnticipated.ColumnEdit = ricCheck;
                tlcCustomerApprovalCode.ColumnEdit = riteText;
                tlcRevisionRequired.ColumnEdit = rpiRevi;
                oSecurity = new WSecurity.Tools(ref roTools);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to the look-for combo and to every advanced-search text box, so pressing Enter in
        /// any of them runs the same search as the Search button, in whichever mode is active.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SearchCustomers();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads all customers into oDsCustomer and rebinds xtlCM. Returns 1 on success and -1 on a
        /// query error (srErr gets the message), on an exception (srErr gets its message) or when
        /// no table comes back, in which case srErr is left unchanged.
        /// </summary>
        private int FillCustomers(ref string srErr)
        {
            int iRetval = -1;
            int iRet = -1;
            string[] sSQLs = new string[1];
            string sErrs = string.Empty;
            try
            {
                // Selects only ORIGIN rows whose ORIGIN is 0, aliasing ORIGIN_CODE as
                // CUSTOMER_CODE and ORIGIN_NAME as NAME so they match the FieldName values of the
                // xtlCM columns. The left joins keep customers that have no linked logo.
                sSQLs[0] = @"*, SELECT
                                    ORIGIN_ID,
                                    ORIGIN_CODE CUSTOMER_CODE,
                                    ORIGIN_NAME NAME,
                                    PHONE,
                                    MOBILE,
                                    FAX,
                                    EMAIL,
                                    ADDR1,
                                    ADDR2,
                                    ADDR3,
                                    CITY,
                                    ADDL_CONTACT_DETAILS,
                                    MAXIMUM_ALLOWED_FILE_SIZE,
                                    LIM.LOGO_BINARY,
                                    LIM.LOGO_NAME
                                FROM
                                    ORIGIN CM
                                    LEFT JOIN LOGO_OBJECT_LINK LOL ON CM.origin_code = LOL.LOGO_OBJECT_CODE
                                    /*AND LOL.LOGO_LINK_TYPE = CM.CUSTOMER_CODE*/
                                    LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID
                                WHERE
                                    CM.ORIGIN = 0
                                ORDER BY
                                    CUSTOMER_CODE";
                // GetData replaces the dataset passed by reference; -1 signals failure with the
                // reason in sErrs.
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsCustomer, ref sErrs);

                if (iRet == -1)
                {
                    srErr = sErrs;
                    goto last;
                }
                if ((oDsCustomer == null) || (oDsCustomer.Tables.Count == 0))
                {
                    goto last;
                }

                //Set Primary key, it is very important in finding row from dataset
                oDsCustomer.Tables[0].PrimaryKey = new DataColumn[] { oDsCustomer.Tables[0].Columns["CUSTOMER_CODE"] };
                // Marks the freshly loaded rows as unchanged so the later Merge, Remove and
                // AcceptChanges calls start from a clean state.
                oDsCustomer.Tables[0].AcceptChanges();

                // Existing nodes are cleared before the new DefaultView is bound, so the tree is
                // rebuilt from the fresh rows only.
                xtlCM.ClearNodes();
                xtlCM.DataSource = oDsCustomer.Tables[0].DefaultView;
                xtlCM.KeyFieldName = "CUSTOMER_CODe";

                // After a workbook import, oDsCommon still holds the imported customer sheet at
                // this point, because the import click calls this method before its finally block
                // clears the tables. The first cell of the first row, the customer code, is then
                // looked up so focus lands on that customer.
                if (oDsCommon.Tables.Count > 0 && oDsCommon != null)
                {
                    if ((oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0))
                    {
                        TreeListNode LstNode = xtlCM.FindNodeByFieldValue("CUSTOMER_CODE", oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[0][0].ToString().Trim());
                        xtlCM.FocusedNode = LstNode;
                    }
                }
                iRetval = 1;
            }
            catch (System.Exception Ex)
            {
                srErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillCustomers", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last:
            return iRetval;
        }
        /// <summary>
        /// Loads the approval-status mappings of the customer code given as a parameter. Unlike the
        /// overload below, it makes xtlAM editable and treats an empty result as a failure: it
        /// shows a message and returns -1, so callers cannot tell "no rows" from an error by the
        /// return value alone.
        /// </summary>
        private int FillASCGrid(string sCustomerCode, ref string sFillErr)
        {
            //this returns -1 if it has no rows 
            //this returns -1 if it has any errors
            //returns 1 for sucess full completion
            string[] sSql = new string[1];
            string sErr = "";
            int iRet = -1;
            int iReturn = -1;
            try
            {
                // FIRST_ANTICIPATED, CLIENT_CODE and REVISION_REQUIRED are aliased to FAC, CAC and
                // REQ, the FieldName values of the check, text and check columns in xtlAM. The
                // code is passed through CompileSQL and placed in an N'' Unicode literal.
                sSql[0] = "*,SELECT CUSTOMER_CODE,APP_STAT_ID,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,FIRST_ANTICIPATED as FAC,CLIENT_CODE as CAC,REVISION_REQUIRED as REQ FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(sCustomerCode) + "'";

                iRet = oTools.GetData(oTools.Native, sSql, ref oDsApprovedStatus, ref sErr);

                //do we have errors
                if (iRet == -1)
                {
                    sFillErr = sErr;
                    iReturn = iRet;
                    goto last;
                }
            }
            catch (System.Exception Ex)
            {
                sFillErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillASCGrid", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            try
            {
                // The view is bound before the primary key is set; APP_STAT_CODE then identifies
                // each mapping row of this customer.
                xtlAM.ClearNodes();
                xtlAM.DataSource = oDsApprovedStatus.Tables[0].DefaultView;
                xtlAM.KeyFieldName = "APP_STAT_CODe";
                oDsApprovedStatus.Tables[0].PrimaryKey = new DataColumn[] { oDsApprovedStatus.Tables[0].Columns["APP_STAT_CODE"] };
                xtlAM.OptionsBehavior.Editable = true;

                //check if we have records to display
                if (oDsApprovedStatus.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_4153"), oTools.ApplicationName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    iReturn = -1;
                    goto last;
                }
            }
            catch (System.Exception Ex)
            {
                sFillErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillASCGrid", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            //we're done
            iReturn = 1;

        last:
            return iReturn;
        }

        /// <summary>
        /// Loads the mappings for the first selected node of xtlCM, so callers must make sure
        /// Selection is not empty; both tree event handlers check Selection.Count first. Returns 1
        /// also when the customer has no mappings, and -1 only on a query error or exception.
        /// </summary>
        private int FillASCGrid(ref string sFillErr)
        {
            //this returns 1 if it has no rows 
            //this returns -1 if it has any errors
            //returns 1 for sucess full completion
            string[] sSql = new string[1];
            string sErr = "";
            int iRet = -1;
            int iReturn = -1;
            try
            {
                // Same query as the overload above, keyed on the CUSTOMER_CODE of Selection[0].
                sSql[0] = "*,SELECT CUSTOMER_CODE,APP_STAT_ID,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,FIRST_ANTICIPATED as FAC,CLIENT_CODE as CAC,REVISION_REQUIRED as REQ FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0].GetValue("CUSTOMER_CODE").ToString()) + "'";

                iRet = oTools.GetData(oTools.Native, sSql, ref oDsApprovedStatus, ref sErr);

                //do we have errors
                if (iRet == -1)
                {
                    sFillErr = sErr;
                    iReturn = iRet;
                    goto last;
                }
            }
            catch (System.Exception Ex)
            {
                sFillErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillASCGrid", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            try
            {
                // Rebinds xtlAM to the new table; a customer with no mappings simply shows an
                // empty grid here.
                xtlAM.ClearNodes();
                xtlAM.DataSource = oDsApprovedStatus.Tables[0].DefaultView;
                xtlAM.KeyFieldName = "APP_STAT_CODe";
                oDsApprovedStatus.Tables[0].PrimaryKey = new DataColumn[] { oDsApprovedStatus.Tables[0].Columns["APP_STAT_CODE"] };
            }
            catch (System.Exception Ex)
            {
                sFillErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "FillASCGrid", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            //we're done
            iReturn = 1;

        last:
            return iReturn;
        }
        /// <summary>
        /// On an Oracle database the checked and unchecked values of both check editors become
        /// decimal 1 and 0 instead of the integer values set in the designer. A check editor
        /// compares the cell value with ValueChecked, so the value types must match what the
        /// provider returns for the FAC and REQ columns. Errors are ignored.
        /// </summary>
        private void ChangeGridChekStates()
        {
            try
            {
                if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
                {
                    ricCheck.ValueChecked = 1M;
                    ricCheck.ValueUnchecked = 0M;

                    rpiRevi.ValueChecked = 1M;
                    rpiRevi.ValueUnchecked = 0M;
                }
            }
            catch { }
        }

        #region Search

        /// <summary>
        /// Rebuilds the customer query from either the simple look-for box or the advanced field
        /// panel, chosen by the check state of tsbAdvanced, then rebinds xtlCM as FillCustomers
        /// does. A query failure returns quietly, leaving the current list on screen.
        /// </summary>
        private void SearchCustomers()
        {
            string[] sSQLs = new string[1];
            int iRet = -1;
            string sErrs = string.Empty;
            string sProp = string.Empty;
            string sSrchString = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Same columns and joins as FillCustomers, plus one fixed ORIGIN_CODE value
                // excluded. No ORDER BY here: each branch appends its own filter and sort. The
                // text ends with a space, so a following "And ..." clause still joins correctly.
                sSQLs[0] = @"*, SELECT
                                    ORIGIN_ID,
                                    ORIGIN_CODE CUSTOMER_CODE,
                                    ORIGIN_NAME NAME,
                                    PHONE,
                                    MOBILE,
                                    FAX,
                                    EMAIL,
                                    ADDR1,
                                    ADDR2,
                                    ADDR3,
                                    CITY,
                                    ADDL_CONTACT_DETAILS,
                                    MAXIMUM_ALLOWED_FILE_SIZE,
                                    LIM.LOGO_BINARY,
                                    LIM.LOGO_NAME
                                FROM
                                    ORIGIN CM
                                    LEFT JOIN LOGO_OBJECT_LINK LOL ON CM.origin_code = LOL.LOGO_OBJECT_CODE 
                                    LEFT JOIN LOGO_IMAGE_MSTR LIM ON LIM.LOGO_ID = LOL.LOGO_ID
                                WHERE
                                    CM.ORIGIN = 0 AND CM.ORIGIN_CODE<>'##@#@' ";


                if (tsbAdvanced.CheckState == CheckState.Unchecked)
                {

                    // Simple mode: with an empty look-for box no filter is added at all, so the
                    // full unsorted list is returned. A box holding only spaces passes this check,
                    // but the trimmed test below then adds no clause and nothing is saved to the
                    // history.
                    if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                    {
                        if (!(tsbCmbLookFor.Text.Equals("")))
                        {
                            tsbCmbLookFor.Visible = true;
                            // Each criteria item is its label, 1000 spaces, then the column name
                            // (see FillSearchCriteria). Cutting from index 850 and trimming leaves
                            // only the column. For example, "Code" plus 1000 spaces plus
                            // "CM.ORIGIN_CODE" is 1018 characters long; Substring(850) keeps 154
                            // spaces and the column, which trims to "CM.ORIGIN_CODE". This holds
                            // only while every label stays shorter than 850 characters.
                            // An emptied field choice falls back to the first criteria item.
                            string sField = tsbCmbStatus.Text.Length > 850 ? tsbCmbStatus.Text : tsbCmbStatus.Items[0].ToString();
                            sProp = sField.Substring(850, sField.Length - 850).Trim();
                            // The search text is trimmed and upper-cased and matched as a prefix;
                            // for example "ab " gives LIKE N'AB%' on the column taken from the
                            // criteria item. The column side is not upper-cased in this mode,
                            // unlike in the advanced branch.
                            sSrchString = tsbCmbLookFor.Text.ToString().Trim().ToUpper();

                            if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                            {
                                sSQLs[0] += "And " + sProp + " like  N'" + oTools.CompileSQL(sSrchString.ToString()) + "%' ORDER BY NAME";
                            }

                            //save searched data
                            if (!sSrchString.Equals(""))
                            {
                                // Saves the search text into the customer search history;
                                // frmCustomerListNew_Load reads that history back into the same
                                // combo through FillSearchCombo.
                                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                                oCommonSearch.SaveSearchCombo(tsbCmbLookFor, CommomSearch.SearhModule.Customer);
                            }
                        }
                    }
                }
                else if (tsbAdvanced.CheckState == CheckState.Checked)
                {
                    // Advanced mode: every non-blank box adds its own AND clause with an
                    // upper-cased prefix match, so all filled fields must match together. For
                    // example Code " ab " and City "x" give "AND UPPER(CM.ORIGIN_CODE) LIKE
                    // N'AB%'" followed by "AND UPPER(CITY) LIKE N'X%'"; blank boxes add nothing.
                    if (txtCode.Text.Trim() != "")
                    {
                        sSQLs[0] += " AND UPPER(CM.ORIGIN_CODE) LIKE  N'" + oTools.CompileSQL(txtCode.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtName.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(CM.ORIGIN_NAME) LIKE  N'" + oTools.CompileSQL(txtName.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtPhone.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(PHONE) LIKE  N'" + oTools.CompileSQL(txtPhone.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtMobile.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(MOBILE) LIKE  N'" + oTools.CompileSQL(txtMobile.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtFax.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(FAX) LIKE  N'" + oTools.CompileSQL(txtFax.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtEmail.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(EMAIL) LIKE N'" + oTools.CompileSQL(txtEmail.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtAddress1.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(ADDR1) LIKE N'" + oTools.CompileSQL(txtAddress1.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress2.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(ADDR2) LIKE N'" + oTools.CompileSQL(txtAddress2.Text.Trim().ToUpper()) + "%' ";
                    }
                    if (txtAddress3.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(ADDR3) LIKE N'" + oTools.CompileSQL(txtAddress3.Text.Trim().ToUpper()) + "%'  ";
                    }
                    if (txtCity.Text.Trim() != "")
                    {
                        sSQLs[0] += "AND UPPER(CITY) LIKE N'" + oTools.CompileSQL(txtCity.Text.Trim().ToUpper()) + "%'  ";
                    }
                    // With every advanced box blank, only the sort is appended and the full list
                    // comes back ordered by name.
                    sSQLs[0] += " ORDER BY NAME";
                }
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsCustomer, ref sErrs);

                if (iRet == -1)
                {
                    goto last;
                }
                if ((oDsCustomer == null) || (oDsCustomer.Tables.Count == 0))
                {
                    goto last;
                }

                //Set Primary key, it is very important in finding row from dataset
                oDsCustomer.Tables[0].PrimaryKey = new DataColumn[] { oDsCustomer.Tables[0].Columns["CUSTOMER_CODE"] };
                // As in FillCustomers, the key on CUSTOMER_CODE and the accepted state are set
                // before binding, so later Find and Merge calls work on search results as well.
                oDsCustomer.Tables[0].AcceptChanges();

                xtlCM.ClearNodes();
                xtlCM.DataSource = oDsCustomer.Tables[0].DefaultView;
                xtlCM.KeyFieldName = "CUSTOMER_CODe";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SearchCustomers", this.Name, "Masters");
                }
                catch
                {
                }
            }
        // Reached on every path, including after the catch block, so the wait cursor is always
        // reset.
        last:
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Fills the field-choice combo with seven criteria items in the padded label-then-column
        /// form that SearchCustomers cuts apart, and selects the first one (Code). Items are
        /// appended, so each call adds another seven.
        /// </summary>
        private void FillSearchCriteria()
        {
            tsbCmbStatus.Items.Add("Code" + oTools.GetString(" ", 1000) + "CM.ORIGIN_CODE");
            tsbCmbStatus.Items.Add("Name" + oTools.GetString(" ", 1000) + "CM.ORIGIN_NAME");
            tsbCmbStatus.Items.Add("Phone" + oTools.GetString(" ", 1000) + "CM.PHONE");
            tsbCmbStatus.Items.Add("Mobile" + oTools.GetString(" ", 1000) + "CM.MOBILE");
            tsbCmbStatus.Items.Add("Email" + oTools.GetString(" ", 1000) + "CM.EMAIL");
            tsbCmbStatus.Items.Add("City" + oTools.GetString(" ", 1000) + "CM.CITY");
            tsbCmbStatus.Items.Add("Fax" + oTools.GetString(" ", 1000) + "CM.FAX");
            tsbCmbStatus.SelectedIndex = tsbCmbStatus.Items.Count > 0 ? 0 : -1;
        }
        /// <summary>
        /// Empties every search input of both modes. Clearing the text of the field-choice combo
        /// makes the simple search fall back to the first criteria item until the user picks
        /// another one.
        /// </summary>
        private void Clear_controls()
        {
            txtAddress1.Text = "";
            txtAddress2.Text = "";
            txtAddress3.Text = "";
            txtCity.Text = "";
            txtCode.Text = "";
            txtEmail.Text = "";
            txtFax.Text = "";
            txtMobile.Text = "";
            txtName.Text = "";
            txtPhone.Text = "";
            tsbCmbLookFor.Text = "";
            tsbCmbStatus.Text = "";

        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the selected customer in three steps: a delete request to the gateway's
        /// ManageOrigin endpoint, then removal of the customer's mail configuration rows with SQL,
        /// then removal of its row from oDsCustomer, which drops the node from xtlCM. Returns 1
        /// only when all three succeed, and -1 otherwise.
        /// </summary>
        private int DeleteCustomerRecord(ref string srEDelete)
        {
            string[] sSQLs = new string[2];
            string[] sErrs = new string[2];
            string sErr = "";
            DataRow objRow = null;
            int iRec_Affected = 0;
            int iRetval = -1;
            Nucleus_GateWay.cWebAPI CwebApi = new Nucleus_GateWay.cWebAPI(ref oTools);
            try
            {
                // The web request identifies the customer by ORIGIN_ID, not by code; unparsable
                // text leaves the ID at 0.
                int.TryParse(((System.String)xtlCM.Selection[0][("ORIGIN_ID")].ToString()), out iCustomerCodeID);
                sErrs[0] = "";


                #region Nucleus_GateWay Code

                Nucleus_GateWay.Masters.OriginMasterRequest ORIGINReq = new Nucleus_GateWay.Masters.OriginMasterRequest();
                Nucleus_GateWay.Masters.OriginMaster ORIGIN = new Nucleus_GateWay.Masters.OriginMaster();
                Nucleus_GateWay.Utilities.ProcessResponse response = new ProcessResponse();

                // One request item with operation 2 (delete, as the existing comment says); its
                // PROCESS_ID of 1 pairs with the single entry read back from ProcessDetails.
                ORIGIN.OPERATION_ID = 2; //Delete
                ORIGIN.ORIGIN_ID = iCustomerCodeID; //Customer ID
                ORIGIN.PROCESS_ID = 1;

                string sErrMessage = string.Empty;
                string sInfoMessage = string.Empty;

                ORIGINReq.originMaster = new List<Nucleus_GateWay.Masters.OriginMaster>();
                ORIGINReq.originMaster.Add(ORIGIN);

                ORIGINReq.Token = oTools.sToken;

                response = CwebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ORIGINReq);
                // An empty token in the response is treated as an expired session: after a
                // successful Relogin the request is sent once more with the new token. If Relogin
                // does not return 1, the first response is kept.
                if (response != null && response.Token.ToString().Length == 0)
                {
                    string sMessage = string.Empty;
                    if (oTools.Relogin(ref sMessage) == 1)
                    {
                        ORIGINReq.Token = oTools.sToken;
                        response = CwebApi.Post<OriginMasterRequest, ProcessResponse>("Master/ManageOrigin", ORIGINReq);
                    }
                }
                //Status Code 1 is sucess, -1 is failuer
                if (response.ProcessDetails[0].ProcessStatus == 1)
                {
                    // Only after the service confirms the delete are this customer's mail
                    // configuration rows removed locally. An ExecuteSQL result of -1 returns -1
                    // with its error text in srEDelete, leaving the row in the list.
                    sSQLs[1] = "DELETE FROM MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE=" + (int)NumberGenerator.EnumOriginType.Customer + " AND " +
                                           " ORIGIN_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0][("CUSTOMER_CODE")].ToString()) + "'";
                    iRec_Affected = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sErrs, ref sErr);
                    if (iRec_Affected == -1)
                    {
                        srEDelete = sErr;
                        iRetval = iRec_Affected;
                        goto last;
                    }
                }
                else
                {
                    // A failure that carries an error message is copied to srEDelete and rethrown;
                    // the catch below only logs it and returns -1, so btnRemove_Click shows that
                    // message. A failure without a message returns -1 and leaves srEDelete
                    // unchanged.
                    if (response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sErr = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        srEDelete = sErr;                        
                        throw new Exception(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                    iRetval = -1;
                    goto last;
                }

                #endregion

            }
            catch (System.Exception Ex)
            {
                iRetval = -1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            try
            {
                // Rows.Find works only because FillCustomers and SearchCustomers set CUSTOMER_CODE
                // as the primary key; without a key it throws. A failure here returns -1 even
                // though the records were already deleted remotely.
                objRow = oDsCustomer.Tables[0].Rows.Find(xtlCM.Selection[0].GetValue("CUSTOMER_CODE"));
                oDsCustomer.Tables[0].Rows.Remove(objRow);
                oDsCustomer.AcceptChanges();
            }
            catch (System.Exception Ex)
            {
                srEDelete = sErr;
                iRetval = -1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            //default success
            iRetval = 1;

        last:
            return iRetval;
        }
        /// <summary>
        /// Deletes the selected customer with direct SQL: the CUSTOMER_MSTR row and its mail
        /// configuration rows go in one ExecuteSQL call, then the row is removed from oDsCustomer
        /// as in DeleteCustomerRecord. Returns 1 on success and -1 otherwise.
        /// </summary>
        private int DeleteRecord(ref string srEDelete)
        {
            string[] sSQLs = new string[2];
            string[] sErrs = new string[2];
            string sErr = "";
            DataRow objRow = null;
            int iRec_Affected = 0;
            int iRetval = -1;
            try
            {
                sErrs[0] = "";
                sSQLs[0] = "DELETE FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0][("CUSTOMER_CODE")].ToString()) + "'";
                sSQLs[1] = "DELETE FROM MAIL_CONFIG_DTLS WHERE ORIGIN_TYPE=" + (int)NumberGenerator.EnumOriginType.Customer + " AND " +
                                       " ORIGIN_CODE= N'" + oTools.CompileSQL(xtlCM.Selection[0][("CUSTOMER_CODE")].ToString()) + "'";
                iRec_Affected = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sErrs, ref sErr);
                if (iRec_Affected == -1)
                {
                    srEDelete = sErr;
                    iRetval = iRec_Affected;
                    goto last;
                }
            }
            catch (System.Exception Ex)
            {
                iRetval = -1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            try
            {
                objRow = oDsCustomer.Tables[0].Rows.Find(xtlCM.Selection[0].GetValue("CUSTOMER_CODE"));
                oDsCustomer.Tables[0].Rows.Remove(objRow);
                oDsCustomer.AcceptChanges();
            }
            catch (System.Exception Ex)
            {
                srEDelete = sErr;
                iRetval = -1;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                goto last;
            }
            //default success
            iRetval = 1;

        last:
            return iRetval;
        }
        #endregion

        #region Add and Edit section

        /// <summary>
        /// Opens the entry dialog in add mode (ID -1, empty code) on a copy of oDsCustomer, then
        /// merges the copy back and focuses the last node. Without the Add right it stops, showing
        /// the reason when there is one; errors are shown and logged.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string sReason = string.Empty;
                string sMessage = string.Empty;

                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);

                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                   (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                   oTools.LoginName, CSecurity.SecurityAccess.Add, ref sReason);
                if (!bRight)
                {
                    if (sReason.Length > 0)
                        MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                
                sCustcode = string.Empty;
                oDsCustomerCopy = null;
                // The dialog works on a copy; Merge matches rows by the CUSTOMER_CODE primary key
                // that Copy carries over, so changed rows replace their originals and new rows are
                // added. The merge runs whatever the dialog result was.
                oDsCustomerCopy = oDsCustomer.Copy();
                frmCustomerEntry oForm = new frmCustomerEntry(ref oTools, -1, sCustcode, ref oDsCustomerCopy, NumberGenerator.NumberGen.DBOperation.Add);
                oForm.StartPosition = FormStartPosition.CenterScreen;
                oForm.ShowDialog();

                oDsCustomer.Merge(oDsCustomerCopy);
                oDsCustomer.AcceptChanges();
                // Moves focus to the last node and scrolls it into view.
                xtlCM.FocusedNode = xtlCM.Nodes.LastNode;
                xtlCM.MakeNodeVisible(xtlCM.Nodes.LastNode);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnAdd_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the entry dialog in modify mode for the first selected customer, passing its code
        /// and ORIGIN_ID, on a copy of oDsCustomer that is merged back afterwards. An empty list or
        /// a missing Modify right stops early; other errors are swallowed silently.
        /// </summary>
        private void btnProperties_Click(object sender, EventArgs e)
        {
            try
            {
                string sReason = string.Empty;
                string sMessage = string.Empty;
                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);

                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                   (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                   oTools.LoginName, CSecurity.SecurityAccess.Modify, ref sReason);

                if (!bRight)
                {
                    if (sReason.Length > 0)
                        MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (xtlCM.Nodes.Count == 0)
                {
                    goto last;
                }
                if (xtlCM.Selection[0] != null)
                    xtlCM.MakeNodeVisible(xtlCM.Selection[0]);
                

                // The code and ID are read from the selection before the copy is made, so the
                // dialog receives the customer that was selected when the button was pressed.
                sCustcode = xtlCM.Selection[0][("CUSTOMER_CODE")].ToString();
                int.TryParse(((System.String)xtlCM.Selection[0][("ORIGIN_ID")].ToString()), out iCustomerCodeID);

                oDsCustomerCopy = null;
                oDsCustomerCopy = oDsCustomer.Copy();

                frmCustomerEntry oForm = new frmCustomerEntry(ref oTools, iCustomerCodeID, sCustcode, ref oDsCustomerCopy, NumberGenerator.NumberGen.DBOperation.Modify);
                oForm.StartPosition = FormStartPosition.CenterScreen;
                oForm.ShowDialog();

                oDsCustomer.Merge(oDsCustomerCopy);
                oDsCustomer.AcceptChanges();

            }
            catch
            {
            }
        last: ;
        }
        #endregion

        /// <summary>
        /// Startup order: collapse the advanced panel, show a status message, load the customers,
        /// and only if that works fill the search history and criteria, localise the form and
        /// initialise CWEIManager. A load failure shows the error and skips all of those. The
        /// cursor and status message are reset on every path.
        /// </summary>
        private void frmCustomerListNew_Load(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string sErrString = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Hiding the first split panel puts the screen in simple-search mode, matching the
                // unchecked tsbAdvanced that SearchCustomers tests.
                splitContainer1.Panel1Collapsed = true;
                oTools.Msg("Loading details...");

                WidowsXP.XPVisualize(this);

                // FillCustomers returns -1 both for errors and for an empty result set with no
                // table; either stops the rest of the setup.
                iRetVal = FillCustomers(ref sErrString);

                Cursor.Current = Cursors.Default;

                if (iRetVal == -1)
                {
                    MessageBox.Show("Error reading data:, " + sErrString, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto last;
                }
                // Loads the saved customer search history into the look-for combo; SearchCustomers
                // adds to the same history.
                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                oCommonSearch.FillSearchCombo(tsbCmbLookFor, CommomSearch.SearhModule.Customer);

                FillSearchCriteria();
                Localise();
                CWEIManager CWEI = null;
                object iParent = null;

                CWEI = new CWEIManager(ref oTools);
                iParent = this;

                string sErr = string.Empty;
                // Registers the form with CWEIManager under the executing module name and the form
                // name; the error text returned in sErr is not checked.
                CWEI.Initialise(
                            System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                            this.Name, ref iParent, ref sErr);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmCustomerListNew_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last:
            Cursor.Current = Cursors.Default;
            oTools.Msg();
        }
        /// <summary>
        /// Reloads the approval mappings for the first selected customer when the selection
        /// changes, and enables the Contacts command once the load succeeds. Errors are shown and
        /// logged.
        /// </summary>
        private void xtlCM_SelectionChanged(object sender, EventArgs e)
        {
            string sFillErr = "";
            int iRetval = -1;
            xtlAM.Refresh();
            // An empty selection stops here, before FillASCGrid would read Selection[0].
            if (xtlCM.Selection.Count == 0)
            {
                goto last;
            }
            try
            {
                iRetval = FillASCGrid(ref sFillErr);
                if (iRetval == -1)
                {
                    goto last;
                }
                if (iRetval > 0)
                {
                    btnContacts.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "xtlCM_SelectionChanged", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last: ;
        }
        /// <summary>
        /// Same reload as the selection handler, run when focus moves to another node, but without
        /// refreshing xtlAM first.
        /// </summary>
        private void xtlCM_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            string sFillErr = "";
            int iRetval = -1;


            if (xtlCM.Selection.Count == 0)
            {
                goto last;
            }
            try
            {

                iRetval = FillASCGrid(ref sFillErr);
                if (iRetval == -1)
                {
                    goto last;
                }
                if (iRetval > 0)
                {
                    btnContacts.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "xtlCM_AfterFocusNode", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last: ;
        }
        /// <summary>
        /// Makes the first-anticipated tick behave like a single choice among the mappings: every
        /// row's FAC is set to 0, then the selected xtlAM node's FAC is set to 1. For rows A(1) and
        /// B(0), ticking B leaves A at 0 and B at 1; toggling the box on an already ticked row
        /// still leaves that row at 1.
        /// </summary>
        private void ricCheck_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Data.DataRow objRow in oDsApprovedStatus.Tables[0].Rows)
                {
                    objRow["FAC"] = 0;
                }

                xtlAM.Selection[0]["FAC"] = 1;
                
                // Commits the edits as the rows' current values in memory; nothing in this handler
                // writes them to the database. Errors are only logged.
                oDsApprovedStatus.AcceptChanges();
            }
            catch (System.Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Delete runs through a fixed chain of guards: a selected node, the Delete right, a Yes on
        /// the confirmation (No is the default button), Can_DeleteOrginName with origin "C" not
        /// returning 0, and CheckOriginExistsInProject not returning 0. Only then does
        /// DeleteCustomerRecord run, and a success message follows.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int iRetval = -1;
            string sErr = "";
            int iUserExists;
            int iMapExist = 0;
            WBSPublicTools oWBSPublicTools = new WBSPublicTools(ref oTools);

            if (xtlCM.Selection[0] != null)
            {
                try
                {
                    string sReason = string.Empty;
                    string sMessage = string.Empty;

                    if (oNewSecurity == null)
                        oNewSecurity = new WSecurity.CSecurity(ref oTools);

                    bRight = false;
                    bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                       (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                       oTools.LoginName, CSecurity.SecurityAccess.Delete, ref sReason);

                    if (!bRight)
                    {
                        if (sReason.Length > 0)
                            MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (MessageBox.Show(this, "\u00A0Are you sure to delete the selected customer?", oTools.ApplicationName,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        goto last;
                    }

                    Cursor.Current = Cursors.WaitCursor;

                    // A return of 0 blocks the delete with a fixed message and no further checks.
                    iMapExist = oWBSPublicTools.Can_DeleteOrginName("C", xtlCM.Selection[0][("CUSTOMER_CODE")].ToString());
                    if (iMapExist == 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_7974"), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto last;
                    }

                    // The project check takes both the name and the code; a return of 0 blocks the
                    // delete and shows the message that the check supplied.
                    iUserExists = oWBSPublicTools.CheckOriginExistsInProject(xtlCM.Selection[0][("NAME")].ToString(), xtlCM.Selection[0][("CUSTOMER_CODE")].ToString(), ref sMessage);
                    if (iUserExists == 0)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto last;
                    }

                    iRetval = DeleteCustomerRecord(ref sErr);

                    Cursor.Current = Cursors.Default;

                    // sErr holds the message DeleteCustomerRecord put into srEDelete, which may be
                    // empty when the service gave no error text.
                    if (iRetval == -1)
                    {
                        MessageBox.Show(sErr, oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        goto last;
                    }
                    MessageBox.Show(MsgManager.GetMessage("M_695"), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                catch (System.Exception Ex)
                {
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                MessageBox.Show(MsgManager.GetMessage("M_2573"), oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        last: ;
            // Reached on the early exits as well, so the wait cursor is cleared after any blocked
            // or cancelled delete.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Opens the contacts dialog for the first selected customer, passing its code and name. It
        /// needs a non-empty list, a selection and the Modify right.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e)
        {
            if (xtlCM.Nodes.Count == 0)
            {
                goto last;
            }
            if (xtlCM.Selection[0] == null)
            {
                MessageBox.Show(MsgManager.GetMessage("M_2572"), oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                goto last;
            }

            try
            {
                string sReason = string.Empty;
                string sMessage = string.Empty;

                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);

                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                   (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                   oTools.LoginName, CSecurity.SecurityAccess.Modify, ref sReason);

                if (!bRight)
                {
                    if (sReason.Length > 0)
                        MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Form oFrmCustomerContact = new frmCustomerContact(ref oTools, xtlCM.Selection[0].GetValue("CUSTOMER_CODE").ToString(), xtlCM.Selection[0].GetValue("NAME").ToString());
                oFrmCustomerContact.WindowState = FormWindowState.Normal;
                oFrmCustomerContact.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnContacts_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last: ;
        }
        /// <summary>
        /// Opens the approval-status mapping dialog for the selected customer, handing it
        /// oDsApprovedStatus by reference together with the code and ORIGIN_ID. It needs the Modify
        /// right and a non-empty code.
        /// </summary>
        private void btnApprovalStatusCode_Click(object sender, EventArgs e)
        {
            string sCustCode = string.Empty;
            string OriginId = string.Empty;
            if (xtlCM.Nodes.Count == 0)
            {
                goto last;
            }
            if (xtlCM.Selection[0] == null)
            {
                MessageBox.Show(MsgManager.GetMessage("M_2572"), oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                goto last;
            }
            try
            {
                string sReason = string.Empty;
                string sMessage = string.Empty;

                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);

                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                   (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                   oTools.LoginName, CSecurity.SecurityAccess.Modify, ref sReason);

                if (!bRight)
                {
                    if (sReason.Length > 0)
                        MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                sCustCode = xtlCM.Selection[0][("CUSTOMER_CODE")].ToString();
                OriginId = xtlCM.Selection[0][("ORIGIN_ID")].ToString();
                if (oDsApprovedStatus != null && sCustCode != "")
                {
                    frmApprovalStatusCodeMapping frm = new frmApprovalStatusCodeMapping(ref oTools, ref oDsApprovedStatus, ref sCustCode, ref OriginId);
                    frm.ShowDialog();
                    if (xtlCM.Nodes.Count > 0)
                    {
                        if (xtlCM.Selection.Count > 0)
                        {
                            // After the dialog closes, the selection handler is run directly so
                            // xtlAM is reloaded from the database rather than showing the dialog's
                            // in-memory changes.
                            xtlCM_SelectionChanged(sender, e);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnApprovalStatusCode_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last: ;
        }
        #region Search
        /// <summary>
        /// Toggles between the two search modes: the advanced panel is shown or hidden and the
        /// simple-search controls are disabled or enabled, so only one set of inputs is active. The
        /// button's check state, which SearchCustomers reads, is flipped here in code. Every toggle
        /// also clears both sets of inputs.
        /// </summary>
        private void tsbAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
                tsbCmbLookFor.Enabled = !tsbCmbLookFor.Enabled;
                tsbCmbStatus.Enabled = !tsbCmbStatus.Enabled;
                tslLookFor.Enabled = !tslLookFor.Enabled;
                tsbAdvanced.CheckState = tsbAdvanced.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                System.ComponentModel.ComponentResourceManager oRes = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerListNew));
                // The button image comes from the form's resources: the tsbAdvanced image when
                // unchecked and the image stored for tsbAdvnImage when checked.
                tsbAdvanced.Image = (int)tsbAdvanced.CheckState == (int)CheckState.Unchecked ? ((System.Drawing.Image)(oRes.GetObject("tsbAdvanced.Image"))) :
                    ((System.Drawing.Image)(oRes.GetObject("tsbAdvnImage.Image")));
                Clear_controls();
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "tsbAdvanced_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Empties all search inputs and reloads the full customer list through FillCustomers; an
        /// error message is shown if the reload returns -1, and exceptions are swallowed.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                int iRetVal = -1;
                string sErrString = string.Empty;
                Clear_controls();
                iRetVal = FillCustomers(ref sErrString);
                Cursor.Current = Cursors.Default;
                if (iRetVal == -1)
                {
                    MessageBox.Show("Error reading data:, " + sErrString, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto last;
                }
            }
            catch
            {
            }
        last: ;

        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchCustomers();
        }
        #endregion

        #region Import from Excel
        private void btnGenTemplate_Click(object sender, EventArgs e)
        {
            GenerateTemplate();
        }
        /// <summary>
        /// Builds an import template: the user group descriptions are fetched, ExcelInterface
        /// writes the template and reports its path, a confirmation is shown, and the copy-complete
        /// dialog opens with that path. Any step returning something other than 1 throws its error
        /// text, which the catch shows and logs.
        /// </summary>
        private void GenerateTemplate()
        {
            int iRetval = -1;
            string srErr = "";
            DataSet ods1 = null;
            string sFilePath1 = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            AppLink.ExcelInterface oExcelInt = new AppLink.ExcelInterface();
            DocumentTools objDoc = new DocumentTools(ref oTools);
            try
            {
                iRetval = GetMasterDetails(ref ods1, ref srErr);

                if (iRetval != 1)
                    throw new Exception(srErr);

                iRetval = oExcelInt.GenerateCusXLTemplate(ods1, ref srErr, ref sFilePath1);
                if (iRetval != 1)
                    throw new Exception(srErr);

                // Always true at this point, since any other result threw above.
                if (iRetval == 1)
                    MessageBox.Show(MsgManager.GetMessage("M_3752"), oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                // A path without a spreadsheet extension gets ".xlsx"; for example "C:\out\cust"
                // becomes "C:\out\cust.xlsx", while paths already ending in ".xls" or ".xlsx" stay
                // as they are.
                sFilePath1 = sFilePath1.ToString().Trim();

                if (!sFilePath1.EndsWith(".xlsx") && !sFilePath1.EndsWith(".xls"))
                    sFilePath1 += ".xlsx";

                frmCopyComplete ofrmCopyComplete = new frmCopyComplete(ref oTools, 0, sFilePath1);
                ofrmCopyComplete.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "GenerateTemplate", this.Name, "Masters");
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
        /// Returns 1 with a new dataset whose single table, named "IP", holds the user group
        /// descriptions in descending order, or -1 with the reason in rsErr. The template generator
        /// receives this dataset.
        /// </summary>
        private int GetMasterDetails(ref DataSet oDsMasters, ref string rsErr)
        {
            int iRetVal = -1;
            String sErr = string.Empty;
            string[] sSQLs = new string[1];

            try
            {
                oDsMasters = new DataSet();

                sSQLs[0] = "*,SELECT GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC DESC";

                iRetVal = oTools.GetData(oTools.Native, sSQLs, ref oDsMasters, ref rsErr);

                if (iRetVal != 1)
                    throw new Exception(rsErr);

                oDsMasters.Tables[0].TableName = "IP";

                return 1;
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "GetMasterDetails", this.Name, "Masters");
                }
                catch
                {
                }

                return -1;
            }
        }
        /// <summary>
        /// Fills oDs1 with every CUSTOMER_MSTR code and name for duplicate checks. The result and
        /// error go to the iRet and sErrs fields and are not checked by callers; exceptions are
        /// only logged.
        /// </summary>
        private void getOldCustomers(ref DataSet oDs1)
        {
            sSqls = new string[1];
            try
            {
                sSqls[0] = "*,SELECT CUSTOMER_CODE,NAME FROM CUSTOMER_MSTR ORDER BY CUSTOMER_CODE";
                iRet = oTools.GetData(oTools.Native, sSqls, ref oDs1, ref sErrs);
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "getOldCustomers", this.Name, "Masters");
                }
                catch
                {
                }
                return;
            }
        }
        /// <summary>
        /// Two queries in one call: table 0 receives existing login names and table 1 the group
        /// descriptions. The import validation depends on that table order.
        /// </summary>
        private void getOldUserDetails(ref DataSet oDs1)
        {
            sSqls = new string[2]; ;
            try
            {
                sSqls[0] = "*,SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR ORDER BY LOGIN_NAME";
                sSqls[1] = "*,SELECT GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC";
                iRet = oTools.GetData(oTools.Native, sSqls, ref oDs1, ref sErrs);
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "getOldUserDetails", this.Name, "Masters");
                }
                catch
                {
                }
                return;
            }
        }

        /// <summary>
        /// Import phase one: choose the workbook, check that it can be written, read it into
        /// oDsCommon, normalise the tables, and validate every customer row and then every contact
        /// row. A rejected row gets a reason in its status column, and only the first reason for a
        /// contact row is kept. Any early stop sets iColErr to -1 so nothing is inserted.
        /// </summary>
        private void ImportFrmXLsheet()
        {
            AppLink.ExcelInterface oExcelInterface = new AppLink.ExcelInterface(ref oTools);
            try
            {
                if (oSelectExcel.ShowDialog() != DialogResult.Cancel)
                {
                    #region Check whether is writable
                    sFileName = oSelectExcel.FileName.ToString().Trim();

                    try
                    {
                        string sErr = string.Empty;

                        // The write check comes first because updateXLsheets later writes the
                        // statuses back into this same file.
                        if (!oTools.CanWrite(sFileName, ref sErr))
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3870"), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            iColErr = -1;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, "FillValues", this.Name, "Masters");
                        }
                        catch
                        {
                        }
                    }
                    #endregion

                    int iRetVal = -1;
                    // GetDataSets runs before the read result is checked, so the normalisation and
                    // its messages happen even when the read reports a failure.
                    iRetVal = oExcelInterface.GetExcelCustomerDataToMultipleDataSetSSG(oSelectExcel.FileName, ref oDsCommon);
                    
                    GetDataSets();

                    if (iRetVal < 1)
                    {
                        iColErr = -1;
                        return;
                    }

                    if ((oDsCommon == null) || (oDsCommon.Tables.Count == 0))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_4053"), oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        iColErr = -1;
                        return;
                    }

                    getOldCustomers(ref oDsCustDetails);

                    // A customer row needs both Code and Name; rows missing either are marked
                    // "Mandatory field(s) missing." and go no further.
                    for (int i = 0; i < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; i++)
                    {
                        if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Code"].ToString().Trim() != "" && oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Name"].ToString().Trim() != "")
                        {
                            // A row is rejected when either its code or its name already exists;
                            // for example a row "C9"/"Alpha" is rejected when "Alpha" already
                            // exists under code "C1".
                            DataRow[] dr = oDsCustDetails.Tables[0].Select("CUSTOMER_CODE='" + oTools.CompileSQL(oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Code"].ToString()) + "' OR NAME='" + oTools.CompileSQL(oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Name"].ToString().Trim()) + "'");
                            if (dr.Length != 0)
                                oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"] = "Customer code/name is already existing";
                            else
                            {
                                if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Email"] != DBNull.Value)
                                {
                                    String sEmail;
                                    sEmail = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Email"].ToString().Trim();

                                    if (!oTools.CompileSQL(sEmail).Equals(""))
                                    {
                                        Regex rEmail = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                                        Match mEmail = rEmail.Match(sEmail);

                                        if (!mEmail.Success && !mEmail.Value.Equals(sEmail))
                                        {
                                            oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"] = "Incorrect Email ID";
                                            continue;
                                        }
                                    }
                                }
                                // Each accepted row is added to the reference table, so if rows 1
                                // and 2 both use code "C9", row 2 is marked as already existing.
                                DataRow dr1 = oDsCustDetails.Tables[0].NewRow();
                                dr1["CUSTOMER_CODE"] = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Code"];
                                dr1["NAME"] = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["Name"];
                                oDsCustDetails.Tables[0].Rows.Add(dr1);
                            }
                        }
                        else
                            oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"] = "Mandatory field(s) missing.";
                    }
                    oDsCommon.Tables["CUSTOMER_DETAILS"].AcceptChanges();

                    getOldUserDetails(ref oDsLoginDetails);
                    // Contact rows are checked only when at least one user group exists; otherwise
                    // their statuses stay empty.
                    if (oDsLoginDetails != null && (oDsLoginDetails.Tables.Count > 0) && oDsLoginDetails.Tables[1].Rows.Count > 0)
                    {
                        oDsCommon.AcceptChanges();

                        for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count; i++)
                        {
                            if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"] == DBNull.Value || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim() == "")
                            {
                                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "Code is missing";
                                continue;
                            }
                            else
                            {                                
                                // A contact's code must match a Code in the workbook's own
                                // customer sheet, whatever that customer row's status is; no match
                                // gives "Code mismatching."
                                DataRow[] dr = oDsCommon.Tables["CUSTOMER_DETAILS"].Select("Code='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim()) + "'");
                                if (dr.Length == 0)
                                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "Code mismatching.";
                                else
                                {
                                    // The five template fields are all required; each later check
                                    // writes its reason only when the status is still empty, so
                                    // the first reason found wins.
                                    if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Code"].ToString().Trim() == "" ||
                                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().Trim() == "" ||
                                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Name"].ToString().Trim() == "" ||
                                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Designation"].ToString().Trim() == "" || 
                                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Group"].ToString().Trim() == "")
                                    {
                                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                                            oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "Mandatory field(s) missing.";
                                    }
                                    else
                                    {
                                        // The user group must match an existing group description
                                        // exactly; no match gives "User group mismatching".
                                        DataRow[] dr1 = oDsLoginDetails.Tables[1].Select("GROUP_DESC='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["User Group"].ToString()) + "'");
    
                                        if (dr1.Length == 0)
                                        {
                                            if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                                                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "User group mismatching";
                                        }
                                        else
                                        {
                                            #region Login Name
                                            // A login name that CompileSQL would change is
                                            // rejected as invalid, so only names that pass through
                                            // it unchanged are accepted.
                                            if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().ToUpper().Trim() !=
                                                oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().ToUpper().Trim()))
                                            {
                                                if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                                                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "Invalid Login Name";
                                            }

                                            // A login name already present in the user master is
                                            // rejected; a name rejected above as invalid keeps
                                            // that earlier reason.
                                            DataRow[] dr11 = oDsLoginDetails.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["Login Name"].ToString().Trim()) + "'");
                                            if (dr11.Length != 0)
                                            {
                                                if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == null || oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                                                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"] = "Login name already exist";
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].AcceptChanges();
                    }
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts the whole workbook only when every customer row and every contact row has an
        /// empty status, or when there are customer rows and no contacts; otherwise it shows a
        /// fixed message. Contacts go through insertUserDetailsDB_UserMstr and customers through
        /// insertUserDetailsDB.
        /// </summary>
        private void InsertDetails2DB()
        {
            bool bDataExists = false;
            string sErr = string.Empty;

            if (oDsCommon.Tables.Count > 0)
            {
                if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; i++)
                    {
                        if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"].ToString().Trim() == "")
                            bDataExists = true;
                        else
                        {
                            bDataExists = false;
                            break;
                        }
                    }
                }
                if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count > 0)
                {
                    // The loop condition stops the contact scan as soon as bDataExists is false,
                    // including when the customer scan already failed or found no rows.
                    for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count && bDataExists; i++)
                    {
                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                            bDataExists = true;
                        else
                        {
                            bDataExists = false;
                            break;
                        }
                    }
                }

                if (bDataExists || (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0 && oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count == 0))
                {
                    string sMsg = string.Empty;

                    if (insertUserDetailsDB_UserMstr(ref sErr))
                        sMsg = "Contact";

                    if (insertUserDetailsDB(ref sErr))
                        sMsg += "Customer";

                    // sMsg is "ContactCustomer" when both inserts succeed: "Contact" is found at 0
                    // and "Customer" at 7, so the combined message is chosen. With only customers
                    // it is "Customer", found at 0, which fails the first test and reaches the
                    // third. With neither, an empty message box is shown.
                    if ((sMsg.IndexOf("Contact") >= 0) && (sMsg.IndexOf("Customer") > 0))
                        sMsg = "Customer details and contact details successfully added.";
                    else if (sMsg.IndexOf("Contact") >= 0)
                        sMsg = "Contact details successfully added.";
                    else if (sMsg.IndexOf("Customer") >= 0)
                        sMsg = "Customer details successfully added.";

                    MessageBox.Show(sMsg, oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(MsgManager.GetMessage("M_4420"), oTools.ApplicationName,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Import entry point: needs the Add right, then runs validation, and while iColErr is not
        /// -1 inserts the valid rows and writes the statuses back into the workbook. The duplicate
        /// reference sets and the customer list are refreshed either way.
        /// </summary>
        private void btnImportFrmXL_Click(object sender, EventArgs e)
        {
            string sErrMsg = string.Empty;
            try
            {
                string sReason = string.Empty;
                string sMessage = string.Empty;

                if (oNewSecurity == null)
                    oNewSecurity = new WSecurity.CSecurity(ref oTools);

                bRight = false;
                bRight = oNewSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.Masters,
                                                   (int)(CSecurity.CustomerMasterSecActions.CustomerMaster),
                                                   oTools.LoginName, CSecurity.SecurityAccess.Add, ref sReason);

                if (!bRight)
                {
                    if (sReason.Length > 0)
                        MessageBox.Show(sReason, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                ImportFrmXLsheet();

                if (iColErr != -1)
                {
                    InsertDetailsToDB();
                    updateXLsheets();
                }

                getOldCustomers(ref oDsCustDetails);
                getOldUserDetails(ref oDsLoginDetails);

                // Runs while oDsCommon still holds the imported sheets, so FillCustomers can focus
                // the first imported customer before the finally block clears them.
                FillCustomers(ref sErrMsg);
            }
            catch
            {
            }
            finally
            {
                // Clearing the tables matters because GetDataSets adds CONTACT_DETAILS_NEW with
                // Tables.Add, which throws when a table of that name already exists.
                if (oDsCommon != null)
                    oDsCommon.Tables.Clear();

                iColErr = 0;                
            }
        }
        /// <summary>
        /// Restores the template headers ("Code*", "Name*" and the starred contact headers) that
        /// GetDataSets had renamed, so the sheet written back keeps the layout that the next import
        /// expects. Each non-empty table is written once, with its status column; the loops run a
        /// single pass because of the break.
        /// </summary>
        private void updateXLsheets()
        {
            string sErr = string.Empty;
            try
            {
                if (oDsCommon.Tables.Count > 0 && oDsCommon != null)
                {
                    if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0)
                    {
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Columns["Code"].ColumnName = "Code*";
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Columns["Name"].ColumnName = "Name*";
                        for (int i = 0; i < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; i++)
                        {
                            UpdateXlSheet("CUSTOMER_DETAILS", ref sErr);                            
                            break;
                        }
                    }

                    if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count > 0)
                    {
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
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "updateXLsheets", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Writes one whole table of oDsCommon into the imported workbook; the error text comes
        /// back through sErr, which updateXLsheets does not check.
        /// </summary>
        private void UpdateXlSheet(string sTableName, ref string sErr)
        {
            AppLink.Excel_Interface oExclInterface = new AppLink.Excel_Interface();
            
            oExclInterface.WriteToExcelCutomerDetails(oDsCommon.Tables[sTableName], sFileName, ref sErr);
        }
        /// <summary>
        /// Returns the date string from oTools.GetDate. When GetDate does not return 1, the error
        /// is shown and whatever sDate holds is returned; after an exception the literal "Error" is
        /// returned instead.
        /// </summary>
        private string fGetDate()
        {
            int iReturnVal = -1;
            string srErr = "";
            string sDate = "";
            string sErr = "Error";
            try
            {
                iReturnVal = oTools.GetDate(ref sDate, ref srErr);
                if (iReturnVal != 1)
                {
                    MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto last;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(oTools.GetMessage(Ex.Message, 1100104, true), oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "fGetDate", this.Name, "Masters");
                }
                catch
                {
                }
                return sErr;
            }
        last: ;
            return sDate;
        }
        /// <summary>
        /// Builds two statements per valid contact, a USER_MSTR insert and a USERS_IN_GROUP insert
        /// using the group code looked up by description, and runs them all in one ExecuteSQL call.
        /// Returns true only when that call returns 1.
        /// </summary>
        private bool insertUserDetailsDB_UserMstr(ref string sErr)
        {
            int iReturnVal = -1;
            int k = 0;
            string sDate = string.Empty;
            string sTime = string.Empty;
            string[] sSqls = new string[1];
            string[] sSqls1 = new string[1];
            // Two slots per contact row; slots for skipped rows remain null at the end of the
            // array.
            string[] sSqls_UG = new string[(oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count) * 2];
            string sDisplnCode, sLoginName, sUserName, sSrvID, sOriginCode, sCurDate;
            DataSet oDsGroupDetails = new DataSet();

            try
            {
                if (oTools.GetDate(ref sDate, ref sTime) != 1)
                {
                    return false;
                }
                // The row count comes from CONTACT_DETAILS while the rows are read from
                // CONTACT_DETAILS_NEW; GetDataSets builds the second row for row from the first,
                // so the counts match.
                if (oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count > 0)
                {
                    for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; i++)
                    {
                        if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == null ||
                            oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i]["status"].ToString().Trim() == "")
                        {

                            DataRow oRow = oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows[i];
                            // Column order follows GetDataSets: 0 Code, 1 Login Name, 2 User Name,
                            // 3 Designation, 4 User Group. So the customer code is stored as
                            // DISPLN_CODE and the Designation value as DESIGNATION.
                            sDisplnCode = oRow[0].ToString();
                            sLoginName = oRow[1].ToString();
                            sUserName = oRow[2].ToString();
                            sSrvID = oRow[3].ToString();
                            sOriginCode = "C";
                            sCurDate = fGetDate();

                            // PWD_LAST_EDITED_ON uses the server date formatted as year,
                            // three-letter English month and two-digit day, fixed to en-US so the
                            // month text does not depend on the local culture.
                            sSqls_UG[k] = "INSERT INTO USER_MSTR(LOGIN_NAME,USER_NAME,SRV_ID,DISPLN_CODE,DESIGNATION,ORIGIN_CODE,PWD_LAST_EDITED_ON) " +
                                     "VALUES ( N'" + oTools.CompileSQL(sLoginName.Trim()) + "', N'" + oTools.CompileSQL(sUserName.Trim()) + "'," + oTools.ServerID.ToString()
                                     + ", N'" + oTools.CompileSQL(sDisplnCode.Trim()) + "', N'" + oTools.CompileSQL(sSrvID.Trim())
                                     + "', N'" + oTools.CompileSQL(sOriginCode.Trim()) + "', N'" + Convert.ToDateTime(sDate).ToString("yyyy/MMM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "')";

                            sSqls1[iScount1] = "*,SELECT GROUP_CODE FROM USER_GROUP_MSTR WHERE GROUP_DESC= N'" + oTools.CompileSQL(oRow[4].ToString()) + "' ";

                            iReturnVal = oTools.GetData(oTools.Native, sSqls1, ref oDsGroupDetails, ref sErr);
                            // A failed group lookup jumps to the end and returns false before
                            // ExecuteSQL, so no statement runs, even for earlier rows.
                            if (iReturnVal != 1)
                            {
                                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_1806"), 1100107, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                goto last;
                            }

                            // k moves by two per contact, keeping each user insert directly before
                            // its group insert.
                            k = k + 1;
                            sSqls_UG[k] = "INSERT INTO USERS_IN_GROUP (GROUP_CODE,LOGIN_NAME) VALUES (" + Convert.ToInt32(oDsGroupDetails.Tables[0].Rows[0][0].ToString().Trim()) + ", N'" + oTools.CompileSQL(sLoginName.Trim()) + "')";
                            k = k + 1;

                            // When the integration setting equals 1, a security flag is also
                            // raised for each user added to a group.
                            if (oTools.IntegrateWrenchDrive == 1)
                                oTools.oIShowObj.CreateWrenchDriveSecurityFlag(-1, NucleusEnumerators.Nucleus_Objects.Security, -1, NucleusEnumerators.Utilities.WrenchDriveSecurityOperation.UpdateADUserToGrp, sLoginName.Trim(), "User added to group.");
                            oDsGroupDetails.Clear();
                        }
                    }
                    iReturnVal = oTools.ExecuteSQL(oTools.Native, sSqls_UG, ref sSqls, ref sErr);
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message.ToString();
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "insertUserDetailsDB_UserMstr", this.Name, "Masters");
                }
                catch
                {
                }
            }
        last: ;
            if (iReturnVal == 1)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Builds one CUSTOMER_MSTR insert per row with an empty status and runs them in one
        /// ExecuteSQL call, stamping the current login and the date from fGetDate. Returns true
        /// only when ExecuteSQL returns 1.
        /// </summary>
        private bool insertUserDetailsDB(ref string sErr)
        {
            int iReturnVal = 0;
            int k = 0;
            string[] sSqls = new string[oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count];
            string[] sSqls1 = new string[1];
            string sDate = "";
            try
            {
                sDate = fGetDate();
                string sCustCode, sName, sPhone, sMobile, sFax, sEmail, sAdd1, sAdd2, sAdd3, sCity;
                for (int i = 0; i < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; i++)
                {
                    if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"].ToString().Trim() == null ||
                            oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i]["status"].ToString().Trim() == "")
                    {

                        DataRow oRow = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[i];

                        sCustCode = oRow[0].ToString();
                        sName = oRow[1].ToString();
                        sPhone = oRow[2].ToString();
                        sMobile = oRow[3].ToString();
                        sEmail = oRow[4].ToString();
                        sFax = oRow[5].ToString();
                        sCity = oRow[6].ToString();
                        sAdd1 = oRow[7].ToString();
                        sAdd2 = oRow[8].ToString();
                        sAdd3 = oRow[9].ToString();

                        sSqls[k] = "INSERT INTO CUSTOMER_MSTR(CUSTOMER_CODE,NAME,ADDR1, ADDR2, ADDR3," +
                        "CITY, PHONE, MOBILE, FAX," +
                         "EMAIL,LAST_EDITED_BY,LAST_EDITED_ON) " +
                         "VALUES( N'" + oTools.CompileSQL(sCustCode).Trim() + "', N'" + oTools.CompileSQL(sName).Trim() + "', N'" + oTools.CompileSQL(sAdd1).Trim() +
                         "', N'" + oTools.CompileSQL(sAdd2).Trim() + "', N'" + oTools.CompileSQL(sAdd3).Trim() +
                         "', N'" + oTools.CompileSQL(sCity).Trim() +
                         "', N'" + oTools.CompileSQL(sPhone).Trim() + "', N'" + oTools.CompileSQL(sMobile).Trim() +
                        "', N'" + oTools.CompileSQL(sFax).Trim() + "', N'" + oTools.CompileSQL(sEmail).Trim() +
                        "', N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sDate + "')";

                        k = k + 1;
                    }
                }

                iReturnVal = oTools.ExecuteSQL(oTools.Native, sSqls, ref sSqls1, ref sErr);

                if (iReturnVal == 1)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message.ToString();
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "insertUserDetailsDB", this.Name, "Masters");
                }
                catch
                {
                }
                return false;
            }
        }
        /// <summary>
        /// Reads one named worksheet through OLE DB into oDsCommon and normalises it the same way
        /// as the parameterless overload. Only "CUSTOMER_DETAILS$" and "CONTACT_DETAILS$" are
        /// handled, and any other sheet name returns at once. connString must already have been set
        /// by GetExcelSheetNames.
        /// </summary>
        private void GetDataSets(string sSheetName)
        {
            try
            {
                string sTableName = string.Empty;
                if (sSheetName == "CUSTOMER_DETAILS$")
                {
                    sTableName = "CUSTOMER_DETAILS";
                }
                else if (sSheetName == "CONTACT_DETAILS$")
                {
                    sTableName = "CONTACT_DETAILS";
                }
                else
                {
                    return;
                }
                
                // The empty table is added first and then filled by the adapter; the worksheet
                // name, with its trailing "$", is the table name in the OLE DB query.
                oDsCommon.Tables.Add(sTableName);
                //open a connection using the correct connection string
                oOledbExcelConnection = new OleDbConnection(connString);
                oOledbExcelConnection.Open();
                Cursor.Current = Cursors.WaitCursor;
                //create a data adapter
                oOledbExelAdapter = new OleDbDataAdapter("Select * from [" + sSheetName + "]", oOledbExcelConnection);
                //fill the dataset using the data adapter
                oOledbExelAdapter.Fill(oDsCommon.Tables[sTableName]);
                oOledbExcelConnection.Close();
                Cursor.Current = Cursors.Default;

                if (oDsCommon.Tables.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4053"), 1800030, true), oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    goto last;
                }
                if (sTableName == "CONTACT_DETAILS")
                {
                    try
                    {
                        // A status column written back by an earlier import is removed; when there
                        // is none, the exception is swallowed.
                        oDsCommon.Tables[sTableName].Columns.Remove("status");
                        oDsCommon.AcceptChanges();
                    }
                    catch
                    { }
                    // The sixth column is renamed to status; a sheet without a sixth column throws
                    // here and ends in the template error below.
                    oDsCommon.Tables[sTableName].Columns[5].ColumnName = "status";
                    oDsCommon.Tables["CONTACT_DETAILS"].AcceptChanges();
                    // Rows with all five starred fields blank are only marked by Delete; they stay
                    // in the collection until AcceptChanges, so the indexes of the forward loop do
                    // not shift.
                    for (int j = 0; j < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; j++)
                    {
                        if (oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Code*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Login Name*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["User Name*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Designation*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["User Group*"].ToString().Trim() == "")
                        {
                            oDsCommon.Tables["CONTACT_DETAILS"].Rows[j].Delete();
                        }
                    }
                    oDsCommon.Tables["CONTACT_DETAILS"].AcceptChanges();

                    // CONTACT_DETAILS_NEW copies the five fields under plain names without the
                    // asterisk, which the validation, insert and duplicate checks use, plus an
                    // empty status for each row.
                    oDsCommon.Tables.Add("CONTACT_DETAILS_NEW");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Code");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Login Name");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Name");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Designation");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Group");
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("status");

                    for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; i++)
                    {
                        DataRow dNewRow = oDsCommon.Tables["CONTACT_DETAILS_NEW"].NewRow();
                        dNewRow["Code"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Code*"];
                        dNewRow["Login Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Login Name*"];
                        dNewRow["User Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Name*"];
                        dNewRow["Designation"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Designation*"];
                        dNewRow["User Group"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Group*"];
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Add(dNewRow);
                    }
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].AcceptChanges();

                    // Dispose does not remove the table from oDsCommon.Tables, so its row count
                    // can still be read later.
                    oDsCommon.Tables["CONTACT_DETAILS"].Dispose();
                    iColErr = 0;
                }
                else
                {
                    try
                    {
                        oDsCommon.Tables[sTableName].Columns.Remove("status");
                        oDsCommon.AcceptChanges();
                    }
                    catch
                    { }

                    for (int j = 0; j < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; j++)
                    {
                        if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Code*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Name*"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Phone"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Mobile"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Email"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Fax"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["City"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 1"].ToString().Trim() == "" &&

                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 2"].ToString().Trim() == "" &&
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 3"].ToString().Trim() == "")
                        {
                            oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j].Delete();
                        }
                    }
                    // Status comes after all workbook columns; InsertCustomerMaster reads index 10
                    // as the additional contact details, so that column must come before status.
                    oDsCommon.Tables[sTableName].Columns.Add("status");

                    oDsCommon.Tables[sTableName].Columns["Name*"].ColumnName = "Name";
                    oDsCommon.Tables[sTableName].Columns["Code*"].ColumnName = "Code";

                    oDsCommon.Tables[sTableName].AcceptChanges();
                    iColErr = 0;
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                // Any failure, such as a missing expected column, is reported as an invalid
                // template and sets iColErr to -1, which stops the insert step.
                MessageBox.Show(oTools.GetMessage("Invalid excel template, a new column found.", 1800030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                iColErr = -1;
            }
        last:
            return;
        }
        /// <summary>
        /// Normalises the two sheets that the Excel reader already put into oDsCommon: blank rows
        /// are dropped from both, CONTACT_DETAILS_NEW is built with plain column names and empty
        /// statuses, and the customer table gets a fresh status column and plain Code and Name.
        /// Both sheets are required: a missing one throws, shows the template message and sets
        /// iColErr to -1.
        /// </summary>
        private void GetDataSets()
        {
            try
            {
                if ((oDsCommon == null) || (oDsCommon.Tables.Count == 0))
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4053"), 1800030, true), oTools.ApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    goto last;
                }

                try
                {
                    // An existing status column is removed, and otherwise one is added; either way
                    // CONTACT_DETAILS_NEW below gets its own empty status column.
                    if (oDsCommon.Tables["CONTACT_DETAILS"].Columns.Contains("status"))
                    {
                        oDsCommon.Tables["CONTACT_DETAILS"].Columns.Remove("status");
                        oDsCommon.AcceptChanges();
                    }
                    else
                    {
                        oDsCommon.Tables["CONTACT_DETAILS"].Columns.Add("status");
                    }
                }
                catch
                { }
                for (int j = 0; j < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; j++)
                {
                    if (oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Code*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Login Name*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["User Name*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["Designation*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CONTACT_DETAILS"].Rows[j]["User Group*"].ToString().Trim() == "")
                    {
                        oDsCommon.Tables["CONTACT_DETAILS"].Rows[j].Delete();
                    }
                }
                oDsCommon.Tables["CONTACT_DETAILS"].AcceptChanges();

                // Throws when CONTACT_DETAILS_NEW is already present, which the import click
                // prevents by clearing the tables after each run.
                oDsCommon.Tables.Add("CONTACT_DETAILS_NEW");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Code");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Login Name");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Name");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("Designation");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("User Group");
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].Columns.Add("status");

                for (int i = 0; i < oDsCommon.Tables["CONTACT_DETAILS"].Rows.Count; i++)
                {
                    DataRow dNewRow = oDsCommon.Tables["CONTACT_DETAILS_NEW"].NewRow();
                    dNewRow["Code"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Code*"];
                    dNewRow["Login Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Login Name*"];
                    dNewRow["User Name"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Name*"];
                    dNewRow["Designation"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["Designation*"];
                    dNewRow["User Group"] = oDsCommon.Tables["CONTACT_DETAILS"].Rows[i]["User Group*"];
                    oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Add(dNewRow);
                }
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].AcceptChanges();

                oDsCommon.Tables["CONTACT_DETAILS"].Dispose();
                iColErr = 0;

                try
                {
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Columns.Remove("status");
                    oDsCommon.AcceptChanges();
                }
                catch
                { }
                for (int j = 0; j < oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count; j++)
                {
                    if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Code*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Name*"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Phone"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Mobile"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Email"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Fax"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["City"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 1"].ToString().Trim() == "" &&

                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 2"].ToString().Trim() == "" &&
                    oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j]["Address line 3"].ToString().Trim() == "")
                    {
                        oDsCommon.Tables["CUSTOMER_DETAILS"].Rows[j].Delete();
                    }
                }

                // Every customer row starts with an empty status, the marker that all later steps
                // read as "still valid".
                oDsCommon.Tables["CUSTOMER_DETAILS"].Columns.Add("status");

                oDsCommon.Tables["CUSTOMER_DETAILS"].Columns["Name*"].ColumnName = "Name";
                oDsCommon.Tables["CUSTOMER_DETAILS"].Columns["Code*"].ColumnName = "Code";

                oDsCommon.Tables["CUSTOMER_DETAILS"].AcceptChanges();
                iColErr = 0;
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
                MessageBox.Show(oTools.GetMessage("Invalid excel template.", 1800030, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                iColErr = -1;
            }
        last:
            return;
        }
        /// <summary>
        /// Picks an OLE DB provider for the workbook, stores the connection string in connString
        /// for GetDataSets(string), and returns the names of the workbook's tables, or null on any
        /// failure. The connection and schema table are always released in finally.
        /// </summary>
        private string[] GetExcelSheetNames(string excelFile)
        {
            OleDbConnection objConn = null;
            DataTable dt = null;

            try
            {
                // The Jet 4.0 string is the default, kept when neither registry key is found or
                // the registry read throws.
                connString = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1;\"";
                Microsoft.Win32.RegistryKey o = null;
                try
                {
                    o = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0");
                    if (o != null)
                    {
                        // ACE 12.0 is preferred whenever its class is registered. IMEX=1 makes the
                        // provider read columns of mixed type as text.
                        connString = "provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1;\"";
                    }
                    else
                    {
                        o = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\JET\4.0\Engines\Excel");
                        if (o != null)
                        {
                            connString = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1;\"";
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    connString = "provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1;\"";
                }
                objConn = new OleDbConnection(connString);
                objConn.Open();

                // Each row of the Tables schema describes one worksheet or named range, and its
                // TABLE_NAME is returned as it stands.
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (dt == null)
                {
                    return null;
                }

                String[] excelSheets = new String[dt.Rows.Count];
                int i = 0;

                foreach (DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }

                return excelSheets;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
        /// <summary>
        /// Rejects contacts sharing a login name. Each row with an empty status is counted against
        /// a copy of the data taken before any changes. Because the copy never receives the new
        /// statuses, both rows of a pair with login "u1" see two matches and both are rejected. A
        /// contact whose customer row carries a status is marked "Customer data is not valid."
        /// Errors are swallowed.
        /// </summary>
        private void FindContDuplEntry()
        {
            DataSet oDsTemp = oDsCommon.Copy();
            oDsTemp.AcceptChanges();
            try
            {
                // The column is renamed in the copy because a name containing a space would need
                // brackets in the RowFilter expression.
                oDsTemp.Tables["CONTACT_DETAILS_NEW"].Columns["Login Name"].ColumnName = "LoginName";
                oDsTemp.AcceptChanges();
                DataTable dt = null;

                foreach (DataRow objRow in oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows)
                {
                    if (objRow["status"] == DBNull.Value || objRow["status"] == "")
                    {
                        oDsTemp.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = "(status is null or status='')  and LoginName='" + oTools.CompileSQL(objRow["Login Name"].ToString()) + "'";

                        dt = oDsTemp.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                        if (dt.Rows.Count > 1)
                        {
                            objRow["status"] = "Same Login name is given for multiple record";
                            continue;
                        }

                        DataRow[] drCust = oDsCommon.Tables["CUSTOMER_DETAILS"].Select("Code='" + oTools.CompileSQL(objRow["Code"].ToString().Trim()) + "'");
                        if (drCust.Length > 0 && drCust[0]["status"] != DBNull.Value && drCust[0]["status"].ToString().Trim() != "")
                        {
                            objRow["status"] = "Customer data is not valid.";
                            continue;
                        }
                    }
                    else
                    {
                        if (objRow["Code"] == DBNull.Value || objRow["Code"].ToString().Trim() == "")
                        {
                            objRow["status"] = "Code is mandatory.";
                            continue;
                        }
                        else
                        {
                            DataRow[] dr = oDsCommon.Tables["CUSTOMER_DETAILS"].Select("Code='" + oTools.CompileSQL(objRow["Code"].ToString().Trim()) + "'");
                            if (dr.Length == 0)
                                objRow["status"] = "Code mismatching.";
                            else
                            {
                                if (dr[0]["status"] != DBNull.Value && dr[0]["status"] != "")
                                {
                                    objRow["status"] = "Customer data is not valid.";
                                    continue;
                                }
                            }
                        }
                    }
                }
                oDsCommon.AcceptChanges();
            }
            catch
            { }
        }
        /// <summary>
        /// Same approach for customers: a row sharing its Code, or then its Name, with another row
        /// of empty status in the pre-change copy is rejected. A name duplicate overwrites a
        /// code-duplicate message set just before on the same row.
        /// </summary>
        private void FindCustDuplEntry()
        {
            DataSet oDsTemp = oDsCommon.Copy();
            oDsTemp.AcceptChanges();
            try
            {
                DataTable dt = null;
                foreach (DataRow objRow in oDsCommon.Tables["CUSTOMER_DETAILS"].Rows)
                {
                    if (objRow["status"] == DBNull.Value || objRow["status"] == "")
                    {
                        oDsTemp.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = "(status is null or status='') and Code='" + oTools.CompileSQL(objRow["Code"].ToString()) + "'";

                        dt = oDsTemp.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                        if (dt.Rows.Count > 1)
                        {
                            objRow["status"] = "Same code is given for multiple record";
                        }

                        oDsTemp.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = "(status is null or status='') and Name='" + oTools.CompileSQL(objRow["Name"].ToString()) + "'";

                        dt = oDsTemp.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                        if (dt.Rows.Count > 1)
                        {
                            objRow["status"] = "Same Name is given for multiple record";
                        }

                        oDsCommon.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName,
                              MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Import phase two: customers are checked for duplicates and sent to the web API first,
        /// then contacts are checked and inserted with SQL, and a summary message is chosen. No
        /// valid customers, or a failed customer insert, returns before any contact is inserted.
        /// </summary>
        private void InsertDetailsToDB()
        {
            try
            {
                DataTable dt;
                string sErr = string.Empty;
                if (oDsCommon.Tables.Count > 0)
                {
                    if (oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0)
                    {
                        FindCustDuplEntry();
                        // The filter stays on the DefaultView, and the filtered copy is used only
                        // to count the valid rows.
                        oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = " status is null or status=''";
                        dt = oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();

                        if (dt.Rows.Count < 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_4291"), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (InsertCustomerMaster(ref sErr) != 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_1407") + sErr, oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count > 0)
                    {
                        FindContDuplEntry();
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " status is null or status=''";
                        dt = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                        if (dt.Rows.Count < 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_4290"), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (insertContactDetails(ref sErr) != 1)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_1405") + sErr, oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Summary choice: for example, 3 customer rows all valid and 2 contact
                        // rows with 1 valid give iCount 3 equal to iExCountC 3 but iCount1 2 not
                        // equal to iExCount 1, so the third message is shown. All valid gives the
                        // second message, and none valid the first.
                        int iExCountC = 0;
                        int iCount = 0;
                        int iExCount = 0;
                        int iCount1 = 0;
                        iCount = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count;
                        oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = " status is null or status=''";
                        dt = oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                        iExCountC = dt.Rows.Count;

                        iCount1 = oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count;
                        oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " status is null or status=''";
                        dt = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                        iExCount = dt.Rows.Count;

                        if (iExCountC == 0 && iExCount == 0) //WIP-35545 - Cus and con error message are thrown if all records are failur
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_1418"), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (iCount == iExCountC && iCount1 == iExCount)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_48"), oTools.ApplicationName,
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_3594"), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (oDsCommon.Tables["CONTACT_DETAILS_NEW"].Rows.Count == 0 && oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count > 0)
                    {
                        int iExCount = 0;
                        int iCount = 0;
                        iCount = oDsCommon.Tables["CUSTOMER_DETAILS"].Rows.Count;
                        oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = " status is null or status=''";
                        dt = oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                        iExCount = dt.Rows.Count;

                        if (iExCount == iCount)
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_1837"), oTools.ApplicationName,
                                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Inserts every valid contact as a user with an explicit LOGIN_ID and adds it to its
        /// group, running all statements in one ExecuteSQL call. Returns 1 when that call returns
        /// 1, and -1 for no valid rows, a failed date read or any other failure.
        /// </summary>
        private int insertContactDetails(ref string sErr)
        {
            int iReturnVal = 0;
            int k = 0;
            int iRetStatus = -1;
            string sDate = "";
            string sDisplnCode, sLoginName, sUserName, sSrvID, sOriginCode;
            DataSet ds1 = new DataSet();
            try
            {
                oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.RowFilter = " status is null or status=''";
                DataTable dt = oDsCommon.Tables["CONTACT_DETAILS_NEW"].DefaultView.ToTable();
                if (dt.Rows.Count < 1)
                    return -1;
                string[] sSqls = new string[dt.Rows.Count * 2];
                string[] sSqlSecondaryTerminal = new string[dt.Rows.Count * 2];
                string sDate1 = string.Empty;
                string sTime = string.Empty;
                if (oTools.GetDate(ref sDate1, ref sTime) != 1)
                {
                    return -1;
                }

                // The value GetNextIDs leaves in iReturnVal is used as the first LOGIN_ID and
                // increased by one per row; if it gives 101 for three rows, the users get 101, 102
                // and 103.
                oTools.GetNextIDs("NEXT_LOGIN_ID", "SYS_COUNTERS", dt.Rows.Count, ref iReturnVal, ref sErr);

                foreach (DataRow oRow in dt.Rows)
                {
                    sOriginCode = "C";
                    sDisplnCode = oRow[0].ToString();
                    sLoginName = oRow[1].ToString();
                    sUserName = oRow[2].ToString();
                    sSrvID = oRow[3].ToString();
                    sDate = fGetDate();

                    // PWD_LAST_EDITED_ON gets the server date in the fixed en-US
                    // year/month-name/day format, while CREATED_ON gets the raw date string.
                    sSqls[k] = "INSERT INTO USER_MSTR(LOGIN_ID,LOGIN_NAME,USER_NAME,SRV_ID,DISPLN_CODE,DESIGNATION,ORIGIN_CODE,PWD_LAST_EDITED_ON,CREATED_BY,CREATED_ON) " +
                                 "VALUES (" + iReturnVal.ToString() + ", N'" + oTools.CompileSQL(sLoginName.Trim()) + "', N'" + oTools.CompileSQL(sUserName.Trim()) + "'," + oTools.ServerID.ToString()
                                 + ", N'" + oTools.CompileSQL(sDisplnCode.Trim()) + "', N'" + oTools.CompileSQL(sSrvID.Trim())
                                 + "', N'" + oTools.CompileSQL(sOriginCode.Trim()) + "', N'" + Convert.ToDateTime(sDate1).ToString("yyyy/MMM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "', N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sDate1 + "')";

                    k = k + 1;
                    // The group code is looked up by description inside the same statement; when
                    // no group description matches, the select yields no row and nothing is
                    // inserted for the membership.
                    sSqls[k] = "INSERT INTO USERS_IN_GROUP (GROUP_CODE,LOGIN_NAME,USER_ID)  select Group_code, N'" + oTools.CompileSQL(sLoginName.Trim()) + "'," + iReturnVal.ToString() + " from user_group_Mstr where  Group_desc= N'" + oTools.CompileSQL(oRow[4].ToString()) + "'";


                    iReturnVal = iReturnVal + 1;

                    if (oTools.IntegrateWrenchDrive == 1)
                        oTools.oIShowObj.CreateWrenchDriveSecurityFlag(-1, NucleusEnumerators.Nucleus_Objects.Security, -1, NucleusEnumerators.Utilities.WrenchDriveSecurityOperation.UpdateADUserToGrp, sLoginName.Trim(), "User added to group.");
                    k = k + 1;
                }

                iRetStatus = oTools.ExecuteSQL(oTools.Native, sSqls, ref sSqlSecondaryTerminal, ref sErr);
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message.ToString();
            }

            if (iRetStatus == 1)
                return 1;
            else
                return -1;
        }
        /// <summary>
        /// Sends every customer row with an empty status to the gateway's ManageMaster endpoint as
        /// one import request, one dictionary per row. Returns 1 only when the first process entry
        /// of the response reports status 1, and -1 for no valid rows, any other response or an
        /// exception, with the message in sErr.
        /// </summary>
        private int InsertCustomerMaster(ref string sErr)
        {
            int iRetVal = -1;
            Nucleus_GateWay.Masters.MasterDataRequest masterReq = new Nucleus_GateWay.Masters.MasterDataRequest();
            Nucleus_GateWay.Masters.MasterDataResponse masterRes = new Nucleus_GateWay.Masters.MasterDataResponse();
            string sErrMsg = string.Empty;
            string sInfoMsg = string.Empty;
            masterReq.MasterId = (int)Nucleus_GateWay.Utilities.Nucleus_Enum.NucleusMasters.ImportCustomer;
            masterReq.Token = oTools.sToken;
            masterReq.Operation = 0; //add
            masterReq.InputMasterData = new List<List<Dictionary<string, object>>>();
            Dictionary<string, object> row = new Dictionary<string, object>();
            List<Dictionary<string, object>> inputMasterData = new List<Dictionary<string, object>>();
            Nucleus_GateWay.cWebAPI CwebApi = new Nucleus_GateWay.cWebAPI(ref oTools);
            int initialCode = 0;
            int processId = 0;
            string originName = "";
            try
            {
                oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = " status is null or status=''";
                DataTable dt = oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                if (dt.Rows.Count < 1)
                    return -1;

                string[] sSqls1 = new string[dt.Rows.Count];
                string[] sSqls2 = new string[dt.Rows.Count];
                string sCustCode, sName, sPhone, sMobile, sFax, sEmail, sAdd1, sAdd2, sAdd3, sHierId, sCity;
                foreach (DataRow oRow in dt.Rows)
                {
                    sCustCode = oRow[0].ToString();
                    sName = oRow[1].ToString();
                    sPhone = oRow[2].ToString();
                    sMobile = oRow[3].ToString();
                    sEmail = oRow[4].ToString();
                    sFax = oRow[5].ToString();
                    sCity = oRow[6].ToString();
                    sAdd1 = oRow[7].ToString();
                    sAdd2 = oRow[8].ToString();
                    sAdd3 = oRow[9].ToString();
                    // Index 10 is the workbook column after the ten template fields; its value is
                    // sent as ADDL_CONTACT_DETAILS.
                    sHierId = oRow[10].ToString();

                    row = new Dictionary<string, object>();
                    // PROCESS_ID runs 1, 2, 3 and so on in row order, numbering the request items.
                    row.Add("PROCESS_ID", processId + 1);
                    // ORIGIN 0 is the value FillCustomers and SearchCustomers filter on, so
                    // imported customers appear in the list after the refresh.
                    row.Add("ORIGIN", 0);
                    row.Add("ORIGIN_STR", "C");
                    row.Add("ORIGIN_TYPE", "CUSTOMER");
                    row.Add("ORIGIN_CODE", sCustCode.Trim());
                    row.Add("ORIGIN_NAME", sName.Trim());
                    row.Add("ADDR1", sAdd1.Trim());
                    row.Add("ADDR2", sAdd2.Trim());
                    row.Add("ADDR3", sAdd3.Trim());
                    row.Add("CITY", sCity.Trim());
                    row.Add("PHONE", sPhone.Trim());
                    row.Add("MOBILE", sMobile.Trim());
                    row.Add("FAX", sFax.Trim());
                    row.Add("EMAIL", sEmail.Trim());
                    row.Add("ADDL_CONTACT_DETAILS", sHierId.Trim());
                    inputMasterData.Add(row);
                    processId++;
                }

                masterReq.InputMasterData.Add(inputMasterData);

                masterRes = CwebApi.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", masterReq);
                // An empty token triggers one Relogin and one resend with the new token, as in
                // DeleteCustomerRecord.
                if (masterRes != null && masterRes.Token.ToString().Length == 0)
                {
                    string sMessage = string.Empty;
                    if (oTools.Relogin(ref sMessage) == 1)
                    {
                        masterReq.Token = oTools.sToken;
                        masterRes = CwebApi.Post<Nucleus_GateWay.Masters.MasterDataRequest, Nucleus_GateWay.Masters.MasterDataResponse>("Master/ManageMaster", masterReq);
                    }
                }
                if (masterRes.ProcessDetails[0].ProcessStatus == 1)
                {
                    return 1;
                }
                return -1;
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message.ToString();
                return -1;
            }
        }
        /// <summary>
        /// Inserts the valid customer rows directly into CUSTOMER_MSTR, one statement per row in
        /// one ExecuteSQL call, with the same column mapping as insertUserDetailsDB. Returns 1 on
        /// success and -1 otherwise.
        /// </summary>
        private int insertCustomerDetails(ref string sErr)
        {
            int iReturnVal = 0;
            int k = 0;
            string sDate = "";
            try
            {
                oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.RowFilter = " status is null or status=''";
                DataTable dt = oDsCommon.Tables["CUSTOMER_DETAILS"].DefaultView.ToTable();
                if (dt.Rows.Count < 1)
                    return -1;

                string[] sSqls = new string[dt.Rows.Count];
                string[] sSqls1 = new string[dt.Rows.Count];
                string sCustCode, sName, sPhone, sMobile, sFax, sEmail, sAdd1, sAdd2, sAdd3, sCity;
                foreach (DataRow oRow in dt.Rows)
                {

                    sCustCode = oRow[0].ToString();
                    sName = oRow[1].ToString();
                    sPhone = oRow[2].ToString();
                    sMobile = oRow[3].ToString();
                    sFax = oRow[5].ToString();
                    sEmail = oRow[4].ToString();
                    sCity = oRow[6].ToString();
                    sAdd1 = oRow[7].ToString();
                    sAdd2 = oRow[8].ToString();
                    sAdd3 = oRow[9].ToString();

                    sSqls[k] = "INSERT INTO CUSTOMER_MSTR(CUSTOMER_CODE,NAME,ADDR1, ADDR2, ADDR3," +
                    "CITY, PHONE, MOBILE, FAX," +
                     "EMAIL,LAST_EDITED_BY,LAST_EDITED_ON) " +
                     "VALUES( N'" + oTools.CompileSQL(sCustCode).Trim() + "', N'" + oTools.CompileSQL(sName).Trim() + "', N'" + oTools.CompileSQL(sAdd1).Trim() +
                     "', N'" + oTools.CompileSQL(sAdd2).Trim() + "', N'" + oTools.CompileSQL(sAdd3).Trim() +
                     "', N'" + oTools.CompileSQL(sCity).Trim() +
                     "', N'" + oTools.CompileSQL(sPhone).Trim() + "', N'" + oTools.CompileSQL(sMobile).Trim() +
                    "', N'" + oTools.CompileSQL(sFax).Trim() + "', N'" + oTools.CompileSQL(sEmail).Trim() +
                    "', N'" + oTools.CompileSQL(oTools.LoginName) + "', N'" + sDate + "')";

                    k = k + 1;
                }

                iReturnVal = oTools.ExecuteSQL(oTools.Native, sSqls, ref sSqls1, ref sErr);

                if (iReturnVal == 1)
                    return 1;
                return -1;
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message.ToString();
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Applies the UI customisation for this assembly to the form; a result other than 1 and
        /// any exception leave the form as the designer built it.
        /// </summary>
        private void Localise()
        {
            CGuiApi oGuiApi = new CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sTemp = string.Empty;

            try
            {
                oForm = this;

                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,
                                   ref oForm, ref sTemp) != 1)
                    return;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows help through the tools object; nothing specific to this form is passed.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
    }
}
