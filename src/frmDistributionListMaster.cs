/*
 * Edits one distribution list record: its code and description, its member users and groups, each
 * with a To, Cc, Circulation List or Bcc type, and the transmittal types and genealogy keys linked
 * to it. On load, FillDetails reads the list and its links into the form's datasets and grids. The
 * picker dialogs then change those in-memory tables and mark rows with ROW_STATUS 'U' (loaded),
 * 'A' (added) or 'D' (removed). Save goes to InsertData or UpdateData according to sModify, and
 * each builds an ordered list of SQL statements that runs in one ExecuteSQL call. In edit mode
 * with the apply checkbox ticked, ApplyChangesToProject then carries the added, removed and
 * retyped members into the open orders that use the list.
 */
using System;
using System.Data;
using System.Windows.Forms; 
using Shared;
using WSecurity;
using System.Text; 
using System.Collections; 
using WMsg;
using DevExpress.XtraScheduler;
using System.Collections.Generic;
using Tools = Shared.Tools;

namespace Masters
{ 
    /// <summary>
    /// The window has two tabs. Basic Details holds the code, the description and the Users and
    /// Groups grids, each with a User Type combo whose items map To, Cc, Circulation List and Bcc
    /// to 0, 1, 2 and 3. Advanced Details holds the read-only transmittal type box and the Selected
    /// Genealogy grid. Save and Cancel sit in a bottom panel next to the apply-to-projects
    /// checkbox.
    /// </summary>
    public class frmDistributionListMaster : System.Windows.Forms.Form
    {
        #region General Declaration
        /// <summary>
        /// Data access, message and error-log helper handed in by reference through the second
        /// constructor. Nearly every method here calls through it, so the form needs that
        /// constructor before it is shown.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// Enabled users plus user groups, filled by LoadActiveUser when the form loads.
        /// </summary>
        System.Data.DataSet oDsActiveUsers = new System.Data.DataSet();
        /// <summary>
        /// One row per enabled user per group membership, filled by LoadActiveGroupUser when the
        /// form loads.
        /// </summary>
        private System.Data.DataSet oDsActiveGroupUsers = new System.Data.DataSet();
        /// <summary>
        /// Selection returned by the last transmittal type search. ShowTransmittalType keeps a copy
        /// of it so it can fall back to it when the search hands back null. It starts null, and
        /// FillDetails sets only sTransTypeID and the text box, not this dataset.
        /// </summary>
        private System.Data.DataSet oDsSearch = null;
        /// <summary>
        /// Key of the list being edited. It stays -1 in add mode, and also in edit mode when
        /// oDsDistList has no row. It goes into the WHERE clauses of FillDetails, UpdateData and
        /// ApplyChangesToProject.
        /// </summary>
        int iDistListId = -1;
        /// <summary>
        /// Member users of the list, in table 0: LOGIN_NAME, USER_TYPE and USER_NAME, plus the
        /// ROW_STATUS, ROW_STATUS_ORG and USER_TYPE_ORG columns built by FillDetails. ShowAddUser
        /// replaces the whole dataset with the picker's result.
        /// </summary>
        System.Data.DataSet oDsUsers = new System.Data.DataSet();
        /// <summary>
        /// Member groups of the list, in table 0: GROUP_CODE, USER_TYPE, GROUP_DESC and the same
        /// status columns as the users table. btnUserGroup_Click edits its rows in place.
        /// </summary>
        System.Data.DataSet oDsGroups = new System.Data.DataSet();
        /// <summary>
        /// Selected transmittal codes as a quoted, comma-separated list that is ready for an IN
        /// clause, for example 'T1','T2'. An empty string means no type is linked, and the saves
        /// then skip the UPDATE that assigns types.
        /// </summary>
        string sTransTypeID = string.Empty;
        /// <summary>
        /// Genealogy rows linked to the list. FillDetails creates it anew, SelectGenealogy refills
        /// it and DeselectGenealogy removes rows from it. The saves read GENO_KEY from its table 0.
        /// </summary>
        System.Data.DataSet oDsGenealogy;
        /// <summary>
        /// Written only by FilterResources, which fills it with the list members that are resources
        /// of one order.
        /// </summary>
        System.Data.DataSet oDsUserResource = new System.Data.DataSet();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor Declaration
        /// <summary>
        /// Mode flag set by the caller before the form loads. "Y" opens an existing list for
        /// editing and routes Save to UpdateData; any other value means a new list and routes Save
        /// to InsertData.
        /// </summary>
        public String sModify = string.Empty;
        /// <summary>
        /// Set by the caller in edit mode. The Load handler reads DIST_LIST_ID from the first row
        /// of table 0 and nothing else.
        /// </summary>
        public System.Data.DataSet oDsDistList = new System.Data.DataSet();

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDes;
        private System.Windows.Forms.Label lblAcPointDes;
        private System.Windows.Forms.Label lblTransmittalType;
        private System.Windows.Forms.TextBox txtTranmitalType;
        private System.Windows.Forms.Button btnSelectTransmittalType;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grdDocGeno;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDocGeno;
        private DevExpress.XtraGrid.Columns.GridColumn gcGnenoKey;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenealogyString;
        private DevExpress.XtraGrid.Columns.GridColumn gcLevelCode;
        private System.Windows.Forms.Button btnGenoAdd;
        private System.Windows.Forms.Button btnGenoRemove;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraGrid.GridControl grdUser;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoginname;
        private DevExpress.XtraGrid.Columns.GridColumn gcUsername;
        private DevExpress.XtraGrid.Columns.GridColumn gcUsrType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkManage;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnUser;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraGrid.GridControl grdGroup;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkManageGroup;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnUserGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiUserType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riUserType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnProjectNo;
        private System.Windows.Forms.TextBox txtprojectNo;
        private System.Windows.Forms.Label lblProjectNo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblProject;
        private DevExpress.XtraGrid.Columns.GridColumn gcRStat;
        private DevExpress.XtraGrid.Columns.GridColumn gcRowStat;
        private System.Windows.Forms.CheckBox chkApplyChanges;

        /// <summary>
        /// Leaves oTools null, while the Load handler and both save paths call through oTools.
        /// </summary>
        public frmDistributionListMaster()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Builds the controls, then keeps the caller's Tools object in oTools for all data access.
        /// </summary>
        public frmDistributionListMaster(ref Tools roTools)
		{ 
            InitializeComponent();
			oTools=roTools;
		}
        #endregion

        #region Form Events

        /// <summary>
        /// Loads the picker data, sets up edit or add mode, then lets FillDetails fill the fields
        /// and grids. Any exception is shown in a message box and logged, and the form stays open
        /// with whatever was filled before the failure.
        /// </summary>
        private void frmDistributionListMaster_Load(object sender, System.EventArgs e)
        {
            try
            {
                LoadActiveUser(ref oDsActiveUsers);

                LoadActiveGroupUser(ref oDsActiveGroupUsers);

                // In edit mode the list key must be known before FillDetails runs, because every
                // query there filters on iDistListId.
                if (sModify == "Y")
                {
                    // The code cannot change once saved: UpdateData writes DIST_LIST_DESC and the
                    // member and link tables, but never DIST_LIST_CODE.
                    txtCode.Enabled = false;

                    // This read is guarded: when oDsDistList has no table or no row, the key stays
                    // -1.
                    if(oDsDistList != null && oDsDistList.Tables.Count > 0 && oDsDistList.Tables[0].Rows.Count > 0)
                    {
                        iDistListId = oTools.ConvertToInt(oDsDistList.Tables[0].Rows[0]["DIST_LIST_ID"].ToString());
                    }

                    // The apply-to-projects option is offered only in edit mode.
                    // ApplyChangesToProject works from the loaded list's key and from the status
                    // marks set on loaded rows.
                    chkApplyChanges.Visible = true;
                }
                else
                {
                    chkApplyChanges.Visible = false;
                }

                // Runs in both modes. In add mode the queries use -1, and the tables they return
                // are copied even when they hold no rows, so oDsUsers and oDsGroups still get the
                // columns that the pickers and the saves use.
                FillDetails();
                
                #region CWEI Implementation
                CWEIManager clsCwei = null;
				object objform = null;
                clsCwei = new CWEIManager(ref oTools);
                objform = this;
				string sErr = string.Empty;
                // Passes the file name of the executing assembly's module and this form's Name,
                // with the form itself by reference. Any error text comes back in sErr.
                clsCwei.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objform, ref sErr);
                #endregion

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    // Logging sits in its own try, so a failure to log cannot raise a second
                    // exception out of the Load event.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmDistributionListMaster_Load", this.Name, "Masters");
                }
                catch { }
            }
        }

        #endregion

        #region User Functions

        /// <summary>
        /// Fills the caller's dataset through oTools.GetData with a single query held in a
        /// one-element array.
        /// </summary>
        private void LoadActiveUser(ref System.Data.DataSet roDsActUsers)
        {
            string[] saSQL = new string[1];
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string sErr = string.Empty;
            try
            {
                // First half of the UNION: enabled users (USERDISABLED = 0) that belong to at
                // least one group, because the INNER JOIN drops users with no USERS_IN_GROUP row.
                // DISTINCT keeps one row per user even when the user has several memberships.
                // DISPLAY_NAME joins the login and the user name, so login abc with name Abc shows
                // as abc(Abc).
                sb.Append("*,SELECT ID, LOGIN_NAME,USER_NAME,DISPLAY_NAME from (SELECT DISTINCT USER_MSTR.LOGIN_ID ID  ,USER_MSTR.LOGIN_NAME,USER_MSTR.USER_NAME,USER_MSTR.LOGIN_NAME +'('+ USER_MSTR.USER_NAME +')' AS DISPLAY_NAME   FROM USER_MSTR INNER JOIN USERS_IN_GROUP ON");
     			sb.Append(" USERS_IN_GROUP.LOGIN_NAME = USER_MSTR.LOGIN_NAME  WHERE USER_MSTR.USERDISABLED =0 ");
                sb.Append(" UNION");
                // Second half: every group, with GROUP_CODE in ID, the description in LOGIN_NAME,
                // '1' in USER_NAME and a '+' before the description in DISPLAY_NAME; that '+' is
                // what tells group rows from user rows. Both halves are wrapped in TBL, so a
                // single ORDER BY LOGIN_NAME sorts users and groups together.
                sb.Append(" SELECT DISTINCT GM.GROUP_CODE ID ,GM.GROUP_DESC LOGIN_NAME,'1' as USER_NAME, '+' +GM.GROUP_DESC  AS DISPLAY_NAME   FROM USER_GROUP_MSTR GM ");
                sb.Append("LEFT OUTER JOIN USERS_IN_GROUP  ON USERS_IN_GROUP.GROUP_CODE = GM.GROUP_CODE)TBL ");
				sb.Append(" order by LOGIN_NAME\t");
                saSQL[0] = sb.ToString();
                
                oTools.GetData(oTools.Native, saSQL, ref roDsActUsers, ref sErr);
            }
            finally
            {
                saSQL = null;
                sb = null;
            }
        }

        /// <summary>
        /// Fills the caller's dataset with one row per enabled user per group. The two INNER JOINs
        /// drop users that have no group, and memberships whose group code has no USER_GROUP_MSTR
        /// row. USER_GROUP_DESC carries a '+' prefix and is the sort key, so the members of one
        /// group come out together.
        /// </summary>
        private void LoadActiveGroupUser(ref System.Data.DataSet roDsGroupUser)
        {
            string[] saSQL = new string[1];
            string sErr = string.Empty;

            try
            {
                saSQL[0] = @"*, SELECT DISTINCT USER_MSTR.LOGIN_ID ID  ,USER_MSTR.LOGIN_NAME,USER_MSTR.USER_NAME,USER_MSTR.LOGIN_NAME +'('+ USER_MSTR.USER_NAME +')' AS
                            DISPLAY_NAME,'+' +UGM.GROUP_DESC AS USER_GROUP_DESC   FROM USER_MSTR 
                            INNER JOIN USERS_IN_GROUP UIG ON UIG.LOGIN_NAME = USER_MSTR.LOGIN_NAME  
                            INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE= UIG.GROUP_CODE
                            WHERE USER_MSTR.USERDISABLED =0 order by USER_GROUP_DESC ";
                oTools.GetData(oTools.Native, saSQL, ref roDsGroupUser, ref sErr);
            }
            finally
            {
                saSQL = null;
            }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Errors from the search are logged, with no message box.
        /// </summary>
        private void btnSelectTransmittalType_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowTransmittalType();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the transmittal type search and turns its selection into the text box display and
        /// the sTransTypeID list. Any exception, including a negative return from Get_TransType, is
        /// logged and leaves the previous values in place.
        /// </summary>
        private void ShowTransmittalType()
        {
            string sErrMsg = "";
            System.Data.DataSet oDsTempSearch = null;
            string sCode = string.Empty;
            try
            {
                // Copy of the last selection, taken before the search can overwrite oDsSearch
                // through its ref parameter.
                if (oDsSearch != null)
                {
                    oDsTempSearch = oDsSearch.Copy();
                }

                Search.CommomSearch oComSearch = new Search.CommomSearch(ref oTools);
                // Get_TransType receives oDsSearch and sTransTypeID by reference. A negative
                // return throws with its message.
                if (oComSearch.Get_TransType(ref oDsSearch, ref sTransTypeID, ref sErrMsg, true, "-2") < 0) throw new System.Exception(sErrMsg);
                // A null result falls back to the earlier selection. When there is no earlier
                // selection, the method returns and nothing on the form changes.
                if (oDsSearch == null)
                {
                    if (oDsTempSearch == null)
                    {
                        return;
                    }
                    else
                    {
                        oDsSearch = oDsTempSearch;
                    }
                }

                if (oDsSearch.Tables.Count < 0)
                {
                    return;
                }
                else if (oDsSearch.Tables.Count > 0)
                {
                    // An empty selection clears both the display and the id list, so the next save
                    // links no transmittal type.
                    if (oDsSearch.Tables[0].Rows.Count < 1)
                    {
                        sTransTypeID = string.Empty;
                        sCode=string.Empty;
                        txtTranmitalType.Text = sCode;
                    }
                    else
                    {
                        // sTransTypeID is rebuilt from the rows, replacing whatever Get_TransType
                        // wrote into it. For codes T1 and T2 the box shows T1,T2 and the list
                        // becomes 'T1','T2', with each code passed through oTools.CompileSQL
                        // before quoting.
                        int iCtr = 0;
                        sTransTypeID = string.Empty;
                        for (iCtr = 0; iCtr < oDsSearch.Tables[0].Rows.Count; iCtr++)
                        {
                            if (sCode.ToString().Length > 0)
                                sCode = sCode + "," + oDsSearch.Tables[0].Rows[iCtr]["TRANS_CODE"].ToString();
                            else
                                sCode = oDsSearch.Tables[0].Rows[iCtr]["TRANS_CODE"].ToString();
                            if (sTransTypeID.ToString().Length > 0)
                                sTransTypeID = sTransTypeID + ",'" + oTools.CompileSQL(oDsSearch.Tables[0].Rows[iCtr]["TRANS_CODE"].ToString()) + "'";
                            else
                                sTransTypeID = "'" + oTools.CompileSQL(oDsSearch.Tables[0].Rows[iCtr]["TRANS_CODE"].ToString()) + "'";
                        }
                        txtTranmitalType.Text = sCode;
                    }
                }
                else
                {
                    // A dataset with no tables is treated like an empty selection.
                    sTransTypeID = string.Empty;
                    sCode = string.Empty;
                    txtTranmitalType.Text = sCode;
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Closes without saving; nothing is written to the database until Save runs InsertData or
        /// UpdateData.
        /// </summary>
        private void btncancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs the genealogy lookup. Errors are logged, with no message box.
        /// </summary>
        private void btnGenealogyBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                int iRetVal = GenelogyForSelectedDocuments();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Runs CommomSearch.Get_Genealogy for Objects.PO and returns 1 when it completes. A -1
        /// from the search throws, and the catch then logs, shows message M_4318 and returns 0.
        /// </summary>
        private int GenelogyForSelectedDocuments()
        {
            int iCount = 0;
            string sCode = string.Empty;
            System.Data.DataTable dtGenealogy = new System.Data.DataTable();
            string[] sQry = new string[1];
            string sErr = string.Empty;
            int[] iArrFinalGenoKey = new int[100];
            string sFilterKey = string.Empty;
            string sGenoKeys = string.Empty;
            string sFilterGeno = string.Empty;
            System.Data.DataSet dsGenealogy = new System.Data.DataSet();
            Search.CommomSearch oComSearch = new Search.CommomSearch(ref oTools);
            System.Data.DataTable dtGeno = new System.Data.DataTable();
            int[] iArrGenoColWidth = new int[100];
            string sGenoAccessKey = string.Empty;
            string sGenoNonAccessKey = string.Empty;

            try
            {

                if (iArrFinalGenoKey.Length != 0)
                {
                    if (oComSearch.Get_Genealogy(Shared.Enumerators.Objects.PO, ref iCount, ref dtGenealogy, ref sErr, false) == -1) throw new System.Exception(sErr);

                    if (iCount > 0 && dtGenealogy.Rows.Count > 0)
                    {
                    }
                }
                return 1;
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " Document");
                }
                catch { }

                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4318"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return 0;
            }
            finally
            {
                dtGenealogy = null;
                iArrFinalGenoKey = null;
                oComSearch = null;
                iArrGenoColWidth = null;
            }
        }

        /// <summary>
        /// Routes Save according to sModify and closes the form only on a positive result, so a
        /// validation message or a failed write leaves the user's edits on screen.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int iRetVal = 1;
            string sErrmsg = string.Empty;
            try
            {
                if (sModify == "Y")
                    iRetVal = UpdateData(ref sErrmsg);
                else
                    iRetVal = InsertData(ref sErrmsg);

                if (iRetVal > 0)
                    this.Close();
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Validates the code and description, takes a new key from the NEXT_DIST_LIST_ID counter,
        /// checks that the code is not in use, then queues every statement for the new list and
        /// runs them in one ExecuteSQL call. Nothing in the queued list reaches the database before
        /// that call, so each early return discards it. Returns 1 on success and -1 otherwise.
        /// </summary>
        private int InsertData(ref string sErr)
        {
            int iMaxDistId = 0;
            int iRetValue = -1;
            int iRowsAffected = -1;
            string[] saFields = new string[1];
            string[] saValues = new string[1];
            System.Data.DataSet dsTemp = new System.Data.DataSet();
            System.Data.DataRow dRow = null;
            string sSQL = string.Empty;
            System.Collections.ArrayList alDistributionQry = new System.Collections.ArrayList();

            // The code and description are trimmed and passed through CompileSQL before the empty
            // test, so whitespace alone fails. These branches show a message, focus the box and
            // fall through to return -1.
            if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17410"), 1100343, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtCode.Focus();
            }
            else if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17411"), 1100343, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtDes.Focus();
            }
            else
            {
                try
                {
                    Utilities.MailTools oMailTools = new Utilities.MailTools(ref oTools);
                    System.Data.DataSet odsMail = new System.Data.DataSet();

                    // A GetNextID result other than 1 shows sErr and returns -1 with nothing
                    // queued.
                    if ((oTools.GetNextID("NEXT_DIST_LIST_ID", "SYS_COUNTERS", ref iMaxDistId, ref sErr) == 1))
                    {
                        // Duplicate check on the trimmed code: any existing row with the same
                        // DIST_LIST_CODE ends the save with M_3622.
                        saFields[0] = " *,SELECT DIST_LIST_CODE FROM DISTRIBUTION_LIST_MSTR  WHERE  DIST_LIST_CODE =  N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "'";

                        oTools.GetData(oTools.Native, saFields, ref dsTemp, ref sErr);
                        if ((dsTemp != null) && (dsTemp.Tables.Count > 0) && (dsTemp.Tables[0].Rows.Count > 0))
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3622"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return -1;
                        }

                      

                        try
                        {
                            // First statement in the batch: the master row with the new key, and
                            // the code and description as N'' literals.
                            sSQL = "INSERT INTO DISTRIBUTION_LIST_MSTR " + "(DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC " +
                                ")VALUES (" + iMaxDistId.ToString() + ", N'" + oTools.CompileSQL(txtCode.Text.Trim()) + "', " +
                                "N'" + oTools.CompileSQL(txtDes.Text.Trim().ToString()) + "')";
                            alDistributionQry.Add(sSQL);
                           

                            // At least one user row or one group row is required. Rows count here
                            // whatever their ROW_STATUS.
                            if ((oDsUsers == null || oDsUsers.Tables.Count < 1 || oDsUsers.Tables[0].Rows.Count < 1)
                                && (oDsGroups == null || oDsGroups.Tables.Count < 1 || oDsGroups.Tables[0].Rows.Count < 1))
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17416"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return -1;
                            }

                            // Every group needs a USER_TYPE. A null or empty value in any row,
                            // including one marked 'D', stops the save with M_17417.
                            if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                            {
                                System.Data.DataRow[] dr=oDsGroups.Tables[0].Select("USER_TYPE IS NULL OR USER_TYPE =''");
                                if (dr.Length > 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17417"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return -1;
                                }
                            }

                            #region Insert User details
                            // Each member table is cleared for the key before its inserts, so the
                            // batch writes exactly the rows kept in memory.
                            sSQL = "DELETE FROM DISTRIBUTION_LIST_USERS WHERE DIST_LIST_ID=" + iMaxDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                            {
                                // Same USER_TYPE check for users, run over every user row.
                                System.Data.DataRow[] dr = oDsUsers.Tables[0].Select("USER_TYPE IS NULL OR USER_TYPE =''");
                                if (dr.Length > 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17417"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return -1;
                                }
                                for (int iCtr = 0; iCtr < oDsUsers.Tables[0].Rows.Count; iCtr++)
                                {
                                    dRow = oDsUsers.Tables[0].Rows[iCtr];

                                    // Rows whose ROW_STATUS is null or 'D' are left out; 'A' and
                                    // 'U' rows are inserted. USER_TYPE goes in unquoted, as the
                                    // number chosen in the combo, 0 to 3.
                                    if (dRow["ROW_STATUS"] != System.DBNull.Value && !dRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                                    {
                                        // LOGIN_NAME goes in as an N'' literal after CompileSQL,
                                        // next to the key returned by GetNextID.
                                        sSQL = " INSERT INTO DISTRIBUTION_LIST_USERS (DIST_LIST_ID,LOGIN_NAME,USER_TYPE )  " +
                                                " VALUES(" + iMaxDistId.ToString() + " ,  N'" + oTools.CompileSQL(dRow["LOGIN_NAME"].ToString()) + "'," +
                                                    dRow["USER_TYPE"].ToString() + ")";
                                        alDistributionQry.Add(sSQL);
                                    }
                                }
                            }
                            #endregion

                            #region Insert Group details
                            sSQL = "DELETE FROM DISTRIBUTION_LIST_GROUP WHERE DIST_LIST_ID=" + iMaxDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            // Groups follow the same pattern into DISTRIBUTION_LIST_GROUP, keyed
                            // by GROUP_CODE.
                            if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                            {
                                for (int iCtr = 0; iCtr < oDsGroups.Tables[0].Rows.Count; iCtr++)
                                {
                                    dRow = oDsGroups.Tables[0].Rows[iCtr];

                                    if (dRow["ROW_STATUS"] != System.DBNull.Value && !dRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                                    {
                                        sSQL = " INSERT INTO DISTRIBUTION_LIST_GROUP (DIST_LIST_ID,GROUP_CODE,USER_TYPE )  " +
                                                " VALUES(" + iMaxDistId.ToString() + " ,  N'" + oTools.CompileSQL(dRow["GROUP_CODE"].ToString()) + "'," +
                                                    dRow["USER_TYPE"].ToString() + ")";
                                        alDistributionQry.Add(sSQL);
                                    }
                                }
                            }
                            #endregion

                            #region Insert Geneology
                            // Each genealogy row points its DP_LEVEL_DOC record at the new list.
                            // GENO_KEY passes through ConvertToInt, so it lands in the SQL as a
                            // number.
                            if (oDsGenealogy != null && oDsGenealogy.Tables.Count > 0 && oDsGenealogy.Tables[0].Rows.Count > 0)
                            {
                                foreach(System.Data.DataRow iCtr in oDsGenealogy.Tables[0].Rows)
                                {
                                    sSQL = " UPDATE DP_LEVEL_DOC SET DIST_LIST_ID= " + iMaxDistId.ToString() + " WHERE GENO_KEY=" + oTools.ConvertToInt(iCtr["GENO_KEY"].ToString()).ToString();
                                    alDistributionQry.Add(sSQL);
                                }
                            }
                            #endregion

                            #region Insert Transmittal Type
                            // sTransTypeID already holds quoted codes, so it drops straight into
                            // the IN list. With no selection, no transmittal type is touched.
                            if (sTransTypeID.Length > 0)
                            {
                                sSQL = " UPDATE TRANSMITTAL_TYPE_MSTR SET DIST_LIST_ID= " + iMaxDistId.ToString() + " WHERE TRANS_CODE in(" + sTransTypeID + ")";
                                alDistributionQry.Add(sSQL);
                            }
                            #endregion
                          

                            // The list is copied into the string array that oTools.ExecuteSQL
                            // takes. saValues is sized to match and passed by reference.
                            if (alDistributionQry.Count > 0)
                            {
                                saFields = new string[alDistributionQry.Count];
                                saValues = new string[alDistributionQry.Count];
                                alDistributionQry.CopyTo(saFields);
                                iRowsAffected = oTools.ExecuteSQL(oTools.Native, saFields, ref saValues, ref sErr);

                                // A result below 1 puts the focus back on the code box. When sErr
                                // has text, it is rethrown into the catch below.
                                if (iRowsAffected < 1)
                                {
                                    txtCode.Select();
                                    txtCode.Focus();
                                    if (sErr.Length > 0)
                                        throw (new System.Exception(sErr));
                                }
                            }

                            // Success message M_17412, then 1, so btnOk_Click closes the form.
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17412"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            iRetValue = 1;
                        }
                        catch (System.Exception ex)
                        {
                            // Failures inside the batch are logged with no message box. iRetValue
                            // stays -1, so the form stays open.
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors outside the inner try, such as those from GetNextID or the duplicate
                    // query, are shown and logged.
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                    }
                    catch { }
                    iRetValue = -1;
                }
                finally
                {
                    saFields = null;
                }
            }
            // Reached after the validation messages and after the try; the returns inside the try
            // leave the method before this point.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
            return iRetValue;
        }

        /// <summary>
        /// Rewrites an existing list under iDistListId. It updates the description, replaces the
        /// user and group rows, relinks genealogy and transmittal types, and runs all of it in one
        /// ExecuteSQL call. With the apply checkbox ticked, ApplyChangesToProject then pushes the
        /// member changes into open orders. Returns 1 when the inner try reaches its end, and -1 on
        /// a validation stop or an outer error.
        /// </summary>
        private int UpdateData(ref string sErr)
        {
            int iDistId = 0;
            int iRetValue = -1;
            int iRowsAffected = -1;
            string[] saFields = new string[1];
            string[] saValues = new string[1];
            System.Data.DataSet dsTemp = new System.Data.DataSet();
            System.Data.DataRow dRow = null;
            System.Data.DataRow[] dr = null;
            string sSQL = string.Empty;
            System.Collections.ArrayList alDistributionQry = new System.Collections.ArrayList();

            if (oTools.CompileSQL(txtCode.Text.Trim()) == "")
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17410"), 1100343, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtCode.Focus();
            }
            else if (oTools.CompileSQL(txtDes.Text.Trim()) == "")
            {
                System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_17411"), 1100343, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                txtDes.Focus();
            }
            else
            {
                try
                {
                    Utilities.MailTools oMailTools = new Utilities.MailTools(ref oTools);
                    System.Data.DataSet odsMail = new System.Data.DataSet();

                        try
                        {
                        // The key comes from the Load handler. The code box is disabled in edit
                        // mode, so only the description is updated on the master row.
                        iDistId = iDistListId;
                            sSQL = "UPDATE DISTRIBUTION_LIST_MSTR SET DIST_LIST_DESC= N'" + oTools.CompileSQL(txtDes.Text.Trim().ToString()) + "' WHERE DIST_LIST_ID=" + iDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            #region Insert User details
                            // Two checks run here: first that some user or group row exists at
                            // all, then that not every row is marked 'D'. For example, two users
                            // both marked 'D' and no groups set blnIsUserDeleted and
                            // blnIsGroupDeleted to true, and the save stops with M_17416.
                            if ((oDsUsers == null || oDsUsers.Tables.Count < 1 || oDsUsers.Tables[0].Rows.Count < 1)
                               && (oDsGroups == null || oDsGroups.Tables.Count < 1 || oDsGroups.Tables[0].Rows.Count < 1))
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17416"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return -1;
                            }
                            else
                            {
                                bool blnIsUserDeleted = false;
                                bool blnIsGroupDeleted = false;

                                // A missing or empty table counts as fully deleted, so live rows
                                // on one side are enough to pass.
                                if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                                {
                                    dr = oDsUsers.Tables[0].Select("ROW_STATUS='D'");
                                    if (dr != null && dr.Length == oDsUsers.Tables[0].Rows.Count)
                                        blnIsUserDeleted = true;

                                }
                                else
                                    blnIsUserDeleted = true;

                                if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                                {
                                    dr = oDsGroups.Tables[0].Select("ROW_STATUS='D'");
                                    if (dr != null && dr.Length == oDsGroups.Tables[0].Rows.Count)
                                        blnIsGroupDeleted = true;
                                }
                                else
                                    blnIsGroupDeleted = true;

                                if (blnIsUserDeleted && blnIsGroupDeleted)
                                {
                                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17416"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return -1;
                                }
                            }

                            // Every group must carry a USER_TYPE; this check also covers rows
                            // marked 'D'.
                            if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                            {
                                System.Data.DataRow[] drWithEmptyRows = oDsGroups.Tables[0].Select("USER_TYPE IS NULL OR USER_TYPE =''");
                                if (drWithEmptyRows.Length > 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17417"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    return -1;
                                }
                            }

                            // Delete-then-insert replaces the stored members. Only rows whose
                            // ROW_STATUS is neither null nor 'D' are written back, so users
                            // removed in the picker disappear from DISTRIBUTION_LIST_USERS.
                            sSQL = "DELETE FROM DISTRIBUTION_LIST_USERS WHERE DIST_LIST_ID=" + iDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                            {
                                // This check runs over all user rows, including those marked 'D'.
                                System.Data.DataRow[] drWithEmptyRows = oDsUsers.Tables[0].Select("USER_TYPE IS NULL OR USER_TYPE =''");
                                    if (drWithEmptyRows.Length > 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17417"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        return -1;
                                    }
                                    for (int iCtr = 0; iCtr < oDsUsers.Tables[0].Rows.Count; iCtr++)
                                    {
                                        dRow = oDsUsers.Tables[0].Rows[iCtr];

                                        if (dRow["ROW_STATUS"] != System.DBNull.Value && !dRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                                        {
                                            sSQL = " INSERT INTO DISTRIBUTION_LIST_USERS (DIST_LIST_ID,LOGIN_NAME,USER_TYPE )  " +
                                                    " VALUES(" + iDistId.ToString() + " ,  N'" + oTools.CompileSQL(dRow["LOGIN_NAME"].ToString()) + "'," +
                                                        dRow["USER_TYPE"].ToString() + ")";
                                            alDistributionQry.Add(sSQL);
                                        }
                                    }
                                
                            }

                            // Groups are replaced the same way in DISTRIBUTION_LIST_GROUP.
                            sSQL = "DELETE FROM DISTRIBUTION_LIST_GROUP WHERE DIST_LIST_ID=" + iDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                            {
                                for (int iCtr = 0; iCtr < oDsGroups.Tables[0].Rows.Count; iCtr++)
                                {
                                    dRow = oDsGroups.Tables[0].Rows[iCtr];

                                    if (dRow["ROW_STATUS"] != System.DBNull.Value && !dRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                                    {
                                        sSQL = " INSERT INTO DISTRIBUTION_LIST_GROUP (DIST_LIST_ID,GROUP_CODE,USER_TYPE )  " +
                                                " VALUES(" + iDistId.ToString() + " ,  N'" + oTools.CompileSQL(dRow["GROUP_CODE"].ToString()) + "'," +
                                                    dRow["USER_TYPE"].ToString() + ")";
                                        alDistributionQry.Add(sSQL);
                                    }
                                }
                            }
                            #endregion

                            // Unlinks every DP_LEVEL_DOC row that points at the list by setting
                            // its DIST_LIST_ID to 0, before the loop below relinks the keys held
                            // in oDsGenealogy. The relink has to follow the reset, or the reset
                            // would undo it. For example, a list linked to keys 12 and 15 that now
                            // holds only 15 ends with 12 at 0 and 15 at the list's key.
                            sSQL = " UPDATE DP_LEVEL_DOC SET DIST_LIST_ID = 0  WHERE DIST_LIST_ID=" + iDistListId.ToString();
                            alDistributionQry.Add(sSQL);
                            #region Insert Geneology
                            if (oDsGenealogy  != null && oDsGenealogy.Tables.Count > 0 && oDsGenealogy.Tables[0].Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow iCtr in oDsGenealogy.Tables[0].Rows)
                                {
                                    sSQL = " UPDATE DP_LEVEL_DOC SET DIST_LIST_ID= " + iDistId.ToString() + " WHERE GENO_KEY=" + oTools.ConvertToInt(iCtr["GENO_KEY"].ToString()).ToString();
                                    alDistributionQry.Add(sSQL);
                                }
                            }
                            #endregion

                            #region Insert Transmittal Type

                            // Transmittal types use the same reset-then-assign order: every type
                            // linked to the list goes to 0, then the codes in sTransTypeID are
                            // linked again.
                            sSQL = " UPDATE TRANSMITTAL_TYPE_MSTR SET DIST_LIST_ID= 0 WHERE DIST_LIST_ID=" + iDistId.ToString();
                            alDistributionQry.Add(sSQL);

                            if (sTransTypeID.Length > 0)
                            {
                                sSQL = " UPDATE TRANSMITTAL_TYPE_MSTR SET DIST_LIST_ID= " + iDistId.ToString() + " WHERE TRANS_CODE in (" + sTransTypeID + ")";
                                alDistributionQry.Add(sSQL);
                            }

                            #endregion

                            if (alDistributionQry.Count > 0)
                            {
                                saFields = new string[alDistributionQry.Count];
                                saValues = new string[alDistributionQry.Count];
                                alDistributionQry.CopyTo(saFields);
                                // One call runs the whole batch in list order.
                                iRowsAffected = oTools.ExecuteSQL(oTools.Native, saFields, ref saValues, ref sErr);

                                if (iRowsAffected < 1)
                                {
                                    txtCode.Select();
                                    txtCode.Focus();
                                    if (sErr.Length > 0)
                                        throw (new System.Exception(sErr));
                                }
                            }

                            // The checkbox is visible only in edit mode. ApplyChangesToProject
                            // runs after the list tables are rewritten and shows its own result
                            // messages, so M_17412 is shown here only when the box is not ticked.
                            if (chkApplyChanges.CheckState == System.Windows.Forms.CheckState.Checked)
                            {
                                ApplyChangesToProject();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17412"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            iRetValue = 1;
                        }
                        catch (System.Exception ex)
                        {
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                            }
                            catch { }
                        }
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "InsertData", this.Name, "Masters");
                    }
                    catch { }
                    iRetValue = -1;
                }
                finally
                {
                    saFields = null;
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            oTools.Msg();
            return iRetValue;
        }

        /// <summary>
        /// Carries the in-memory member changes into the distribution rows of open orders
        /// (ORDER_STATUS = 0) that use this list. Each order and transmittal type pair gets deletes
        /// for members marked 'D', insert-or-update for added members, and updates for members
        /// whose type changed, all run in one ExecuteSQL call. For a login other than ADMIN, orders
        /// where the user lacks Modify rights are skipped and listed afterwards in a details
        /// dialog. Returns 1, or -1 after showing and logging a caught exception.
        /// </summary>
        private int ApplyChangesToProject()
        {
            int iRetValue = 0;
            string[] strSQL = new string[2];
            string sErr = string.Empty;
            int iRowsAffected = -1;
            System.Data.DataSet dsProjDetails = new System.Data.DataSet();
            System.Collections.ArrayList alProjectQry = new System.Collections.ArrayList();
            System.Data.DataRow[] drDeletedRows = null;
            string sSQL = string.Empty;
            int iProjectLocID = 0;
            string sTransType = string.Empty;
            System.Data.DataTable dtDeletedUser = new System.Data.DataTable();
            bool blnIsUserAllowed = false;
            string sUserName = string.Empty;
            System.Data.DataTable dtProjGrpResUsers = new System.Data.DataTable();
            WSecurity.CSecurity secure = new WSecurity.CSecurity(ref oTools);

            try
            {
                // Result table 0: DISTINCT order and transmittal type pairs from both the user and
                // the group distribution tables for this list, limited to open orders. UNION drops
                // pairs that appear in both.
                strSQL[0] = "*,  SELECT DISTINCT OM.ORDER_ID ,OTD.TRANS_TYPE_CODE,OM.ORDER_NO ,OM.ORDER_DESCRIPTION" +
                            @"
                    FROM ORDER_TRANS_DISTRIBUTION OTD
                    INNER JOIN ORDER_MASTER Om ON OM.ORDER_ID=OTD.ORDER_ID 
                    WHERE  OM.ORDER_STATUS=0 AND OTD.DIST_LIST_ID=" + iDistListId.ToString();
                strSQL[0] += @"
                    UNION
                    SELECT DISTINCT OM.ORDER_ID,OTD.TRANS_TYPE_CODE,OM.ORDER_NO ,OM.ORDER_DESCRIPTION
                    FROM DISTRIBUTION_LIST_ORDER_GROUP OTD
                    INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID=OTD.ORDER_ID 
                    WHERE  OM.ORDER_STATUS=0 AND  OTD.DIST_LIST_ID=" + iDistListId.ToString()+@"
                    ";
                // Result table 1: every resource login of each order that has a user distribution
                // row for the list, with no order status filter. The loop filters it one order at
                // a time.
                strSQL[1] = "*,  SELECT OTD.ORDER_ID ,ORS.LOGIN_NAME" +
                            @"
                    FROM ORDER_TRANS_DISTRIBUTION OTD
                    INNER JOIN ORDER_RESOURCES ORS ON ORS.ORDER_ID=OTD.ORDER_ID 
                    WHERE OTD.DIST_LIST_ID=" + iDistListId.ToString();
                oTools.GetData(oTools.Native, strSQL, ref dsProjDetails, ref sErr);

                // Work is done only when both tables came back and at least one order pair exists;
                // otherwise the method returns 1 without queuing anything.
                if (dsProjDetails != null && dsProjDetails.Tables.Count > 1 && dsProjDetails.Tables[0].Rows.Count > 0)
                {
                    dtDeletedUser = new System.Data.DataTable();
                    // Columns of the report shown for orders the user may not modify.
                    if (!dtDeletedUser.Columns.Contains("Project ID")) dtDeletedUser.Columns.Add("Project ID", typeof(string));
                    if (!dtDeletedUser.Columns.Contains("Project Description")) dtDeletedUser.Columns.Add("Project Description", typeof(string));
                    if (!dtDeletedUser.Columns.Contains("Error Message")) dtDeletedUser.Columns.Add("Error Message", typeof(string));
                    dtDeletedUser.AcceptChanges();

                    for (int iProCount = 0; iProCount < dsProjDetails.Tables[0].Rows.Count; iProCount++)
                    {
                        // The comparison ignores case, so a login such as admin also skips the
                        // security check.
                        if (oTools.LoginName.ToUpper() != "ADMIN")
                        {
                            // iProjectLocID holds the ORDER_ID of the last row that got through,
                            // and starts at 0. The Modify check through SM_CheckSecurity runs when
                            // the row's ORDER_ID differs from it. For rows (5, T1) then (5, T2),
                            // the check runs for the first, and the second reuses the stored
                            // result.
                            if (iProjectLocID == 0 || iProjectLocID != oTools.ConvertToInt(dsProjDetails.Tables[0].Rows[iProCount]["ORDER_ID"].ToString()))
                            {
                                blnIsUserAllowed = secure.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.ORDERS
                                 , oTools.ConvertToInt(dsProjDetails.Tables[0].Rows[iProCount]["ORDER_ID"].ToString()), oTools.LoginName,
                                    WSecurity.CSecurity.SecurityAccess.Modify, ref sErr);

                                // A denied order gets a report row with its ORDER_NO, its
                                // description and the sErr text from the check, and the row is
                                // then skipped. sErr is reset so the next check starts empty.
                                if (blnIsUserAllowed == false)
                                {
                                    if (sUserName.Length > 0) sUserName += ",";
                                    sUserName = sUserName + dsProjDetails.Tables[0].Rows[iProCount]["ORDER_NO"].ToString() + Environment.NewLine;
                                    try
                                    {
                                        System.Data.DataRow dr = dtDeletedUser.NewRow();
                                        dr["Project ID"] = dsProjDetails.Tables[0].Rows[iProCount]["ORDER_NO"];
                                        dr["Project Description"] = dsProjDetails.Tables[0].Rows[iProCount]["ORDER_DESCRIPTION"];
                                        dr["Error Message"] = sErr;
                                        dtDeletedUser.Rows.Add(dr);
                                        sErr = string.Empty;
                                    }
                                    catch (Exception)
                                    {}
                                    continue;
                                }
                                
                            }
                            else if (blnIsUserAllowed == false)
                            {
                                // Same order as the last accepted row: the stored blnIsUserAllowed
                                // decides whether this row is skipped.
                                continue;
                            }
                        }

                        // From here on the row is processed, and its order and transmittal code
                        // key every statement queued below.
                        sErr = string.Empty;
                        iProjectLocID = oTools.ConvertToInt(dsProjDetails.Tables[0].Rows[iProCount]["ORDER_ID"].ToString());
                        sTransType = dsProjDetails.Tables[0].Rows[iProCount]["TRANS_TYPE_CODE"].ToString();

                        // dtProjGrpResUsers caches the resource rows of the order in hand. Its
                        // first row's ORDER_ID is compared with the current order; a different
                        // order clears the rows so they are reloaded, while further rows for the
                        // same order keep the cache.
                        if (dtProjGrpResUsers != null && dtProjGrpResUsers.Rows.Count > 0)
                        {
                            if (oTools.ConvertToInt(dtProjGrpResUsers.Rows[0]["ORDER_ID"].ToString()) != iProjectLocID)
                            {
                                dtProjGrpResUsers.Rows.Clear();
                            }
                        }
                        // Loads the order's resources from result table 1. The table starts with
                        // no rows, which also triggers this load on the first pass.
                        // CopyToDataTable is called only with at least one row, since it throws on
                        // an empty sequence. An order with no resources leaves the table empty.
                        if (dtProjGrpResUsers != null && dtProjGrpResUsers.Rows.Count == 0)
                        {
                            if (dsProjDetails.Tables[1].Rows.Count > 0)
                            {
                                drDeletedRows = dsProjDetails.Tables[1].Select("ORDER_ID=" + iProjectLocID.ToString());
                               
                                if (drDeletedRows.Length > 0)
                                {
                                   dtProjGrpResUsers  = drDeletedRows.CopyToDataTable();
                                }
                            }
                        }
                        if (oDsUsers != null && oDsUsers.Tables.Count > 0 && oDsUsers.Tables[0].Rows.Count > 0)
                        {
                            // Every user marked 'D' gets a DELETE of its row for this order,
                            // transmittal code and list.
                            drDeletedRows = oDsUsers.Tables[0].Select("ROW_STATUS='D'");

                            if (drDeletedRows.Length > 0)
                            {
                                for (int iCtr = 0; iCtr < drDeletedRows.Length; iCtr++)
                                {
                                    sSQL = string.Format(@"DELETE FROM ORDER_TRANS_DISTRIBUTION 
                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND USER_ID=N'{3}'",
                                        iProjectLocID, oTools.CompileSQL(sTransType), iDistListId, oTools.CompileSQL(drDeletedRows[iCtr]["LOGIN_NAME"].ToString()));
                                    alProjectQry.Add(sSQL);
                                }
                            }
                            // Added and retyped users are written only when the order has resource
                            // rows; the deletes above do not depend on that.
                            if (dtProjGrpResUsers != null && dtProjGrpResUsers.Rows.Count > 0)
                            {
                                // drDeletedRows now holds the user rows not marked 'D'.
                                drDeletedRows = oDsUsers.Tables[0].Select("ROW_STATUS<>'D'");
                                if (drDeletedRows.Length > 0)
                                {
                                    for (int iCtr = 0; iCtr < drDeletedRows.Length; iCtr++)
                                    {
                                        // An added user who is a resource of the order gets an
                                        // insert with USER_SL_NO and NO_OF_COPIES 0 when no row
                                        // exists yet, and a USER_TYPE update when one does. An
                                        // added user who is not a resource gets only the UPDATE,
                                        // which changes a row only if one already exists.
                                        if (drDeletedRows[iCtr]["ROW_STATUS"].Equals("A"))
                                        {
                                            if (dtProjGrpResUsers.Select("LOGIN_NAME='" + oTools.CompileSQL(drDeletedRows[iCtr]["LOGIN_NAME"].ToString()) + "'").Length > 0)
                                            {
                                                sSQL = string.Format(@"IF NOT EXISTS(SELECT 1 FROM  ORDER_TRANS_DISTRIBUTION 
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND USER_ID=N'{3}')
                                                        INSERT INTO ORDER_TRANS_DISTRIBUTION(ORDER_ID,TRANS_TYPE_CODE,DIST_LIST_ID,USER_ID,USER_TYPE,USER_SL_NO,NO_OF_COPIES)
                                                        VALUES({0},N'{1}',{2},N'{3}',{4},0,0)
                                                        ELSE
                                                        UPDATE  ORDER_TRANS_DISTRIBUTION SET USER_TYPE={4}
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND USER_ID=N'{3}'
                                                        ", iProjectLocID, oTools.CompileSQL(sTransType), iDistListId,
                                                oTools.CompileSQL(drDeletedRows[iCtr]["LOGIN_NAME"].ToString()),
                                                oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()));
                                                alProjectQry.Add(sSQL);
                                            }
                                            else
                                            {
                                                sSQL = string.Format(@"UPDATE  ORDER_TRANS_DISTRIBUTION SET USER_TYPE={4}
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND USER_ID=N'{3}'
                                                        ", iProjectLocID, oTools.CompileSQL(sTransType), iDistListId,
                                                oTools.CompileSQL(drDeletedRows[iCtr]["LOGIN_NAME"].ToString()),
                                                oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()));
                                                alProjectQry.Add(sSQL);
                                            }
                                             
                                        }
                                        else if (oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE_ORG"].ToString()) != oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()))
                                        {
                                            // A loaded user is updated only when its type changed
                                            // since loading. USER_TYPE_ORG 0 (To) and USER_TYPE 3
                                            // (Bcc) queue an UPDATE that sets 3, while equal
                                            // values queue nothing.
                                            sSQL = string.Format(@"UPDATE  ORDER_TRANS_DISTRIBUTION SET USER_TYPE={4}
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND USER_ID=N'{3}'
                                                        ", iProjectLocID, oTools.CompileSQL(sTransType), iDistListId,
                                                oTools.CompileSQL(drDeletedRows[iCtr]["LOGIN_NAME"].ToString()), 
                                                oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()));
                                            alProjectQry.Add(sSQL);
                                        }
                                    }
                                }
                            }
                        }
                        if (oDsGroups != null && oDsGroups.Tables.Count > 0 && oDsGroups.Tables[0].Rows.Count > 0)
                        {
                            // Groups go through the same delete, add and retype steps against
                            // DISTRIBUTION_LIST_ORDER_GROUP, keyed by GROUP_CODE, with no resource
                            // condition.
                            drDeletedRows = oDsGroups.Tables[0].Select("ROW_STATUS='D'");
                            if (drDeletedRows.Length > 0)
                            {
                                for (int iCtr = 0; iCtr < drDeletedRows.Length; iCtr++)
                                {
                                    sSQL = string.Format(@"DELETE FROM DISTRIBUTION_LIST_ORDER_GROUP 
                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND GROUP_CODE=N'{3}'",
                                        iProjectLocID, oTools.CompileSQL(sTransType), iDistListId, oTools.CompileSQL(drDeletedRows[iCtr]["GROUP_CODE"].ToString()));
                                    alProjectQry.Add(sSQL);
                                }
                            }
                            drDeletedRows = oDsGroups.Tables[0].Select("ROW_STATUS<>'D'");
                            if (drDeletedRows.Length > 0)
                            {
                                for (int iCtr = 0; iCtr < drDeletedRows.Length; iCtr++)
                                {
                                    // Added groups are inserted when missing and retyped when
                                    // present.
                                    if (drDeletedRows[iCtr]["ROW_STATUS"].Equals("A"))
                                    {
                                        sSQL = string.Format(@"IF NOT EXISTS(SELECT 1 FROM  DISTRIBUTION_LIST_ORDER_GROUP 
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND GROUP_CODE=N'{3}')
                                                        INSERT INTO DISTRIBUTION_LIST_ORDER_GROUP(ORDER_ID,TRANS_TYPE_CODE,DIST_LIST_ID,GROUP_CODE,USER_TYPE )
                                                        VALUES({0},N'{1}',{2},N'{3}',{4} )
                                                        ELSE
                                                        UPDATE  DISTRIBUTION_LIST_ORDER_GROUP SET USER_TYPE={4}
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND GROUP_CODE=N'{3}'
                                                        ", iProjectLocID, oTools.CompileSQL(sTransType), iDistListId, oTools.CompileSQL(drDeletedRows[iCtr]["GROUP_CODE"].ToString()), oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()));
                                        alProjectQry.Add(sSQL);
                                    }
                                    else if (oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE_ORG"].ToString()) != oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()))
                                    {
                                        sSQL = string.Format(@"UPDATE  DISTRIBUTION_LIST_ORDER_GROUP SET USER_TYPE={4}
                                                        WHERE ORDER_ID={0} AND TRANS_TYPE_CODE=N'{1}' AND  DIST_LIST_ID={2} AND GROUP_CODE=N'{3}'
                                                        ", iProjectLocID, oTools.CompileSQL(sTransType), iDistListId, oTools.CompileSQL(drDeletedRows[iCtr]["GROUP_CODE"].ToString()), oTools.ConvertToInt(drDeletedRows[iCtr]["USER_TYPE"].ToString()));
                                        alProjectQry.Add(sSQL);
                                    }
                                }
                            }
                        }
                    }
                    
                    // All order statements run in one ExecuteSQL call. With none queued, the
                    // result is set to 1 so the success path still reports.
                    if (alProjectQry.Count > 0)
                    {
                        strSQL = new string[alProjectQry.Count];
                        string[] strValues = new string[alProjectQry.Count];
                        alProjectQry.CopyTo(strSQL);
                        sErr = string.Empty;
                        iRowsAffected = oTools.ExecuteSQL(oTools.Native, strSQL, ref strValues, ref sErr);
                    }
                    else
                    {
                        iRowsAffected = 1;
                    }

                    // Only a result of exactly 1 counts as success here. Any other value shows the
                    // failure text, with sErr appended when there is any.
                    if (iRowsAffected == 1)
                    {
                        if (dtDeletedUser != null && dtDeletedUser.Rows.Count > 0)
                        {
                            // Report rows exist only for a login other than ADMIN, because the
                            // security check is skipped for ADMIN.
                            if (oTools.LoginName.ToUpper() != "ADMIN")
                            {
                                System.Data.DataSet dsDeletedUser = new System.Data.DataSet();
                                dsDeletedUser.Tables.Add(dtDeletedUser);
                                // The details dialog gets the report table inside a new DataSet,
                                // along with a short message, a detailed message and a UIFrom tag.
                                Utilities.frmMessageDetails frmMessage = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                                frmMessage.sShowMessage = "Distribution list updated successfully but failed to apply changes to some of the Projects.";
                                frmMessage.sDetailedMsg = "Distribution list updated successfully but failed to apply changes to the following Projects.";
                                frmMessage.UIFrom = "DISTRIBUTION MSTR";
                                frmMessage.oDsDetails = dsDeletedUser;
                                frmMessage.ShowDialog();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17412"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_17412"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        if (sErr.Trim().Length > 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Distribution list updated successfully but failed to apply changes to Projects. " + Environment.NewLine + "Error : " + sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Distribution list updated successfully but failed to apply changes to Projects. ", oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }

                }

                // Reached whether or not the order statements succeeded; the outcome has already
                // been reported through the messages above.
                iRetValue = 1;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ApplyChngesToProject", this.Name, "Masters");
                }
                catch { }
                iRetValue = -1;
            }
            return iRetValue;
        }

        /// <summary>
        /// Reads the list's master row and its links for iDistListId in one GetData call, and loads
        /// them into the text boxes, the grids and the in-memory datasets. Errors are logged only,
        /// so the form opens with whatever was filled before the failure.
        /// </summary>
        private void FillDetails()
        {
            string[] saSQLString = new string[6];
            System.Data.DataSet oDsTemp = new System.Data.DataSet();
            string sErr = string.Empty;
            string sDoccode = string.Empty;
            oDsGenealogy = new System.Data.DataSet();
            try
            {
                // The result tables are read by position: 0 master row, 1 users, 2 transmittal
                // codes, 3 genealogy with level codes, 4 groups, 5 orders using the list. Loaded
                // users and groups get ROW_STATUS and ROW_STATUS_ORG 'U' and a USER_TYPE_ORG copy
                // of their type, which the pickers and ApplyChangesToProject compare against.
                saSQLString[0] = " *, SELECT DIST_LIST_CODE,DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR  WHERE  DIST_LIST_ID = " + iDistListId.ToString();
                saSQLString[1] = "*, SELECT OTD.LOGIN_NAME,USER_TYPE,UM.USER_NAME,'U' ROW_STATUS,'U' ROW_STATUS_ORG,USER_TYPE AS USER_TYPE_ORG  FROM DISTRIBUTION_LIST_USERS OTD LEFT JOIN USER_MSTR UM  ON UM.LOGIN_NAME=OTD.LOGIN_NAME WHERE  DIST_LIST_ID = " + iDistListId.ToString();
                saSQLString[2] = " *, SELECT TRANS_CODE FROM TRANSMITTAL_TYPE_MSTR  WHERE  DIST_LIST_ID = " + iDistListId.ToString();
                saSQLString[3] = " *, SELECT D.GENO_KEY,GENEALOGY_STRING ,LEVEL_CODE FROM DP_LEVEL_DOC D INNER JOIN GENEALOGY G ON G.GENO_KEY=D.GENO_KEY  WHERE  DIST_LIST_ID = " + iDistListId.ToString();
                saSQLString[4] = "*, SELECT DG.GROUP_CODE,USER_TYPE,GM.GROUP_DESC,'U' ROW_STATUS,'U' ROW_STATUS_ORG,USER_TYPE AS USER_TYPE_ORG  FROM DISTRIBUTION_LIST_GROUP DG LEFT JOIN USER_GROUP_MSTR GM ON "+
                                 " DG.GROUP_CODE = GM.GROUP_CODE " +
                                 "  WHERE  DIST_LIST_ID = " + iDistListId.ToString();
                saSQLString[5] = "*, SELECT D.ORDER_ID,ORDER_NO,TRANS_TYPE_CODE FROM ORDER_TRANS_DISTRIBUTION D LEFT JOIN  ORDER_MASTER M ON M.ORDER_ID=D.ORDER_ID   " +
                                 " WHERE  DIST_LIST_ID = " + iDistListId.ToString() +
                                 " UNION SELECT D.ORDER_ID,ORDER_NO,TRANS_TYPE_CODE FROM DISTRIBUTION_LIST_ORDER_GROUP D LEFT JOIN  ORDER_MASTER M ON M.ORDER_ID=D.ORDER_ID " +
                                 "    WHERE  DIST_LIST_ID = " + iDistListId.ToString();

                oTools.GetData(oTools.Native, saSQLString, ref oDsTemp, ref sErr);

                if (oDsTemp != null && oDsTemp.Tables.Count > 0)
                {
                    if (oDsTemp.Tables[0].Rows.Count > 0)
                    {
                        txtCode.Text = oDsTemp.Tables[0].Rows[0]["DIST_LIST_CODE"].ToString();
                        txtDes.Text = oDsTemp.Tables[0].Rows[0]["DIST_LIST_DESC"].ToString();
                    }

                    #region User
                    // Copy is needed because a DataTable can belong to only one DataSet. The table
                    // is added even when empty, so later code can index Tables[0].
                    oDsUsers.Tables.Add(oDsTemp.Tables[1].Copy());
                    if (oDsTemp.Tables[1].Rows.Count > 0)
                    {
                        // The filter hides rows marked 'D' in the grid, while those rows stay in
                        // the table for the save and the apply step.
                        oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                        grdUser.DataSource = oDsUsers.Tables[0].DefaultView;
                        grdUser.Refresh();
                    }
                    #endregion
                    #region Transmittal Type
                    // Same build as ShowTransmittalType: codes T1 and T2 give T1,T2 in the box and
                    // 'T1','T2' in sTransTypeID.
                    if (oDsTemp.Tables[2].Rows.Count > 0)
                    {
                        int iCtr = 0;
                        string sCode = string.Empty;
                        sTransTypeID = string.Empty;
                        for (iCtr = 0; iCtr < oDsTemp.Tables[2].Rows.Count; iCtr++)
                        {
                            if (sCode.ToString().Length > 0)
                                sCode = sCode + "," + oDsTemp.Tables[2].Rows[iCtr]["TRANS_CODE"].ToString();
                            else
                                sCode = oDsTemp.Tables[2].Rows[iCtr]["TRANS_CODE"].ToString();

                            if (sTransTypeID.ToString().Length > 0)
                                sTransTypeID = sTransTypeID + ",'" + oTools.CompileSQL(oDsTemp.Tables[2].Rows[iCtr]["TRANS_CODE"].ToString()) + "'";
                            else
                                sTransTypeID = "'" + oTools.CompileSQL(oDsTemp.Tables[2].Rows[iCtr]["TRANS_CODE"].ToString()) + "'";
                        }
                        txtTranmitalType.Text = sCode;
                    }
                    #endregion
                    #region Genealogy
                    // Unlike users and groups, the genealogy table is added only when it has rows,
                    // so oDsGenealogy can end up with no table. The save paths check Tables.Count
                    // before they read it.
                    if (oDsTemp.Tables[3].Rows.Count > 0)
                    {
                        oDsGenealogy.Tables.Add(oDsTemp.Tables[3].Copy());
                        grdDocGeno.DataSource = oDsGenealogy.Tables[0];
                    }
                    #endregion
                    #region Groups
                    // Groups are copied and filtered the same way as users.
                    oDsGroups.Tables.Add(oDsTemp.Tables[4].Copy());
                    if (oDsTemp.Tables[4].Rows.Count > 0)
                    {
                        oDsGroups.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                        grdGroup.DataSource = oDsGroups.Tables[0].DefaultView;
                        grdGroup.Refresh();
                    }
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }

            }
        }

        /// <summary>
        /// Hands a copy of oDsUsers to the user picker and, on OK, replaces oDsUsers with what the
        /// picker returns. Errors are shown in a message box.
        /// </summary>
        private void ShowAddUser()
        {
            System.Data.DataSet dsUsers = new System.Data.DataSet();
            try
            {
                // Clears the view filter before copying. DataSet.Copy takes every row, so rows
                // marked 'D' also go to the picker.
                oDsUsers.Tables[0].DefaultView.RowFilter = null;
                dsUsers = oDsUsers.Copy();
                System.Data.DataSet dsTemp = new System.Data.DataSet();

                Search.frmUserList oFrmUserList = new Search.frmUserList(ref oTools, ref dsUsers, 1);
                oFrmUserList.ShowDialog();

                if (oFrmUserList.DialogResult != DialogResult.OK)
                {
                    return;
                }

                // The picker's result replaces the member dataset wholesale, status columns
                // included.
                oDsUsers = dsUsers.Copy();
                dsTemp = oDsUsers.Copy();
                oFrmUserList.Dispose();

                // An empty result shows M_2189 and stops, with oDsUsers already holding that empty
                // copy.
                if (oDsUsers == null || oDsUsers.Tables.Count == 0 || oDsUsers.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2189"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                // The filter and rebind happen only when the returned table has ROW_STATUS.
                // AcceptChanges commits the picker's edits. The grid is bound to the table, and a
                // DataTable binds through its DefaultView, which carries the filter.
                if (dsTemp.Tables[0].Columns.Contains("ROW_STATUS"))
                {
                    oDsUsers.Tables[0].AcceptChanges();
                    oDsUsers.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                    grdUser.DataSource = oDsUsers.Tables[0];
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void btnGenoAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectGenealogy();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Passes the current genealogy keys to the genealogy picker and reloads oDsGenealogy from
        /// the keys it returns. An empty return clears the grid's rows.
        /// </summary>
        private void SelectGenealogy()
        {
            string sGeno = string.Empty;
            string sGenoString = string.Empty;
            string[] saFields = new string[1];
            string sErr=string.Empty;
            int iCount=0;
            try
            {
                // Builds the comma list of current keys for the picker, for example 12,15.
                if (oDsGenealogy != null && oDsGenealogy.Tables.Count > 0 && oDsGenealogy.Tables[0].Rows.Count > 0)
                {
                    for (int iCtr = 0; iCtr < oDsGenealogy.Tables[0].Rows.Count; iCtr++)
                    {
                        if (sGeno.Length > 0) sGeno += ",";
                        sGeno += oDsGenealogy.Tables[0].Rows[iCtr]["GENO_KEY"].ToString();
                    }
                }

                Utilities.frmDocGenealogy frmDocGeno = new Utilities.frmDocGenealogy(ref oTools, ref sGeno, ref sGenoString, -1, false);
                frmDocGeno.iObject = 0;
                frmDocGeno.ShowDialog();

                // The picker hands its key list back in sGeno, in the same comma form.
                sGeno = frmDocGeno.sGeno;

                if (sGeno.Trim().Length > 0)
                {
                    // The returned keys go straight into the IN list. This query returns only
                    // GENO_KEY and GENEALOGY_STRING.
                    saFields[0] = "*,Select GENO_KEY,GENEALOGY_STRING from "+
                               " GENEALOGY  "+
                               " Where GENO_KEY in(" + sGeno + ")";
                    iCount=oTools.GetData(oTools.Native, saFields, ref oDsGenealogy, ref sErr);
                    // Any GetData result other than 1 shows M_1558 with sErr and leaves the grid
                    // as it was.
                    if (iCount != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_1558") + sErr, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    grdDocGeno.DataSource = oDsGenealogy.Tables[0];
                    
                }
                else
                {
                   // When no key comes back, the table's rows are cleared and its columns kept, so
                   // a later save links no genealogy.
                   if(oDsGenealogy != null && oDsGenealogy.Tables.Count > 0 )
                        oDsGenealogy.Tables[0].Clear();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void btnGenoRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                DeselectGenealogy();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }	
        }

        /// <summary>
        /// Removes the rows selected in the genealogy grid from oDsGenealogy, matching them by
        /// GENO_KEY.
        /// </summary>
        private void DeselectGenealogy()
        {
            System.Data.DataRow[] drSelect = null;
            int[] iSelectedRow;
            int iGeno = 0;

            try
            {
                // Runs only when the view has rows and at least one of them is selected; the grid
                // allows multi-cell selection.
                if (grdDocGeno.FocusedView.RowCount > 0 && gvDocGeno.SelectedRowsCount >= 1)
                {
                    iSelectedRow = gvDocGeno.GetSelectedRows();
                    // A negative first handle ends the method with nothing removed.
                    if (iSelectedRow[0] < 0) return;


                    // Selected handles are visited from the last to the first. For each one, the
                    // GENO_KEY cell value is parsed, giving 0 when it does not parse, and the
                    // first table row with that key is removed.
                    for (int i = iSelectedRow.Length - 1; i >= 0; i--)
                    {
                        try
                        {
                            Int32.TryParse(gvDocGeno.GetRowCellValue(iSelectedRow[i], "GENO_KEY").ToString(), out iGeno);
                            drSelect = oDsGenealogy.Tables[0].Select("GENO_KEY=" + iGeno.ToString());
                        }
                        catch (System.Exception ex)
                        {
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                            }
                            catch { }
                        }
                        if (drSelect.Length != 0)
                        {
                            try
                            {
                                oDsGenealogy.Tables[0].Rows.Remove(drSelect[0]);
                            }
                            catch (System.Exception ex)
                            {
                                try
                                {
                                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                                }
                                catch { }
                            }
                        }
                    }

                    // Commits the table's pending changes after the removals.
                    oDsGenealogy.Tables[0].AcceptChanges();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        private void btnUser_Click(object sender, EventArgs e)
        {
            ShowAddUser();
        }

        /// <summary>
        /// Opens the group picker with a copy of the current groups and merges its checked rows
        /// back into oDsGroups by status. Worked case: with G1 and G2 loaded as 'U' and G2 and G3
        /// checked, G1 ends 'D', G2 stays 'U', and G3 is added as a new 'A' row with no USER_TYPE.
        /// The save rejects that row until a type is chosen.
        /// </summary>
        private void btnUserGroup_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet dsGroup = new System.Data.DataSet();
                Utilities.frmGroupList oFrmGroupList = new Utilities.frmGroupList(ref oTools, true);
                oFrmGroupList.oDsPubGroups = oDsGroups.Copy();
                oFrmGroupList.ShowDialog();
                if (oFrmGroupList.DialogResult != DialogResult.OK)
                {
                    return;
                }
                dsGroup = oDsGroups.Copy();
                if (oFrmGroupList.oDsGroups != null && oFrmGroupList.oDsGroups.Tables.Count > 0 && oFrmGroupList.oDsGroups.Tables[0].Rows.Count > 0)
                {
                    // Adds USER_TYPE as an Int32 column to the picker's table when that table
                    // lacks one.
                    if (oFrmGroupList.oDsGroups.Tables[0].Columns.Contains("USER_TYPE") == false)
                    {
                        oFrmGroupList.oDsGroups.Tables[0].Columns.Add("USER_TYPE", typeof(System.Int32));
                    }
                    System.Data.DataRow[] dr = null;
                    System.Data.DataRow drc;
                    // First every existing row is marked 'D', whether it was loaded
                    // (ROW_STATUS_ORG 'U') or added earlier (empty ROW_STATUS_ORG). Rows that are
                    // still checked get their status back below.
                    for (int iCtr = oDsGroups.Tables[0].Rows.Count-1; iCtr >= 0 ; iCtr--)
                        {
                            if (oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS_ORG"] != System.DBNull.Value
                                && oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS_ORG"].ToString() == "U")
                            {
                                oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS"] = "D";
                            }
                            else if (oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS_ORG"] == System.DBNull.Value || oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS_ORG"].ToString().Length == 0)
                            {
                                oDsGroups.Tables[0].Rows[iCtr]["ROW_STATUS"] = "D";
                            }
                        }

                    drc = null;
                    // CHK=1 marks the groups chosen in the picker.
                    dr = oFrmGroupList.oDsGroups.Tables[0].Select("CHK=1");
                    if (dr != null && dr.Length > 0)
                    {

                        for (int iCtr = 0; iCtr < dr.Length; iCtr++)
                        {
                            // A chosen group already in the table goes back to 'U' if it was
                            // loaded, or to 'A' if it was added earlier in this session. A new
                            // group gets a row with 'A' and only its code and description set.
                            System.Data.DataRow[] drExisting = oDsGroups.Tables[0].Select("GROUP_CODE='" + oTools.CompileSQL(dr[iCtr]["GROUP_CODE"].ToString()) + "'");
                            if (drExisting.Length > 0)
                            {
                                if (drExisting[0]["ROW_STATUS_ORG"] != System.DBNull.Value
                                    && drExisting[0]["ROW_STATUS_ORG"].ToString() == "U")
                                {
                                    drExisting[0]["ROW_STATUS"] = "U";
                                }
                                else if (drExisting[0]["ROW_STATUS_ORG"] == System.DBNull.Value || drExisting[0]["ROW_STATUS_ORG"].ToString().Length == 0)
                                {
                                    drExisting[0]["ROW_STATUS"] = "A";
                                }
                            }
                            else
                            {
                                drc = oDsGroups.Tables[0].NewRow();
                                drc["GROUP_CODE"] = dr[iCtr]["GROUP_CODE"].ToString();
                                drc["GROUP_DESC"] = dr[iCtr]["GROUP_DESC"].ToString();
                                drc["ROW_STATUS"] = "A";
                                oDsGroups.Tables[0].Rows.Add(drc);
                            }
                        }
                        // Added rows that are no longer chosen are removed outright, since they
                        // were never stored. Loaded rows that were dropped keep 'D', so the save
                        // leaves them out and ApplyChangesToProject deletes them from orders.
                        dr = oDsGroups.Tables[0].Select("ROW_STATUS='D' AND (ROW_STATUS_ORG is NULL OR ROW_STATUS_ORG='')");
                        if (dr != null && dr.Length > 0)
                        {
                            for (int iCtr = dr.Length - 1; iCtr >= 0; iCtr--)
                            {
                                oDsGroups.Tables[0].Rows.Remove(dr[iCtr]);
                            }
                        }
                        // Commits the changes, hides 'D' rows and rebinds the grid to the filtered
                        // view.
                        oDsGroups.Tables[0].AcceptChanges();
                        oDsGroups.Tables[0].DefaultView.RowFilter = "ROW_STATUS<>'D'";
                        grdGroup.DataSource = oDsGroups.Tables[0].DefaultView;
                    }
                    
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
		}

        /// <summary>
        /// PostEditor writes the combo's value into the row straight away, so USER_TYPE is already
        /// set when a save checks for empty types, without the cell first losing focus.
        /// </summary>
        private void rpiUserType_SelectedValueChanged(object sender, EventArgs e)
        {
            grdUser.Refresh();
            gridView1.PostEditor();
        }

        /// <summary>
        /// Same immediate write of the combo's value for the groups grid.
        /// </summary>
        private void riUserType_SelectedValueChanged(object sender, EventArgs e)
        {
            grdGroup.Refresh();
            gridView2.PostEditor();
        }

        /// <summary>
        /// Shows the whole comma list of codes as a tooltip, which helps when it is longer than the
        /// box.
        /// </summary>
        private void txtTranmitalType_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(txtTranmitalType, txtTranmitalType.Text);
        }

        private void btnProjectNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds oDsUserResource. It queries the enabled resource logins of one order that belong
        /// to at least one group, then copies every member row whose LOGIN_NAME matches one of them
        /// into a clone of the oDsUsers schema. When the order has no resource row, oDsUserResource
        /// keeps its earlier value.
        /// </summary>
        private void FilterResources(int iOrderID)
        {
            System.Data.DataSet dsTemp = new System.Data.DataSet();
            string sErr = string.Empty;
            int iRetVal = -1;
            string[] strSQL = new string[1];
            
            try
            {
                strSQL[0] = "*,SELECT  DISTINCT ORDER_RESOURCES.LOGIN_NAME, USER_MSTR.USER_NAME,CM.CALENDAR_NAME , 'O' AS ROW_STATUS " +
                  " FROM   ORDER_RESOURCES INNER JOIN " +
                  " USERS_IN_GROUP ON USERS_IN_GROUP.LOGIN_NAME = ORDER_RESOURCES.LOGIN_NAME INNER JOIN " +
                  " USER_MSTR  ON ORDER_RESOURCES.LOGIN_NAME = USER_MSTR.LOGIN_NAME  AND" +
                  " USERS_IN_GROUP.LOGIN_NAME = USER_MSTR.LOGIN_NAME " +
                  " LEFT OUTER JOIN CALENDAR_MASTER CM ON USER_MSTR.CALENDAR_ID=CM.CALENDAR_ID " +
                  " WHERE 1=1 " +
                  " AND USER_MSTR.USERDISABLED =0 " +
                  " AND ORDER_RESOURCES.ORDER_ID=" + iOrderID.ToString() +
                  " order by ORDER_RESOURCES.LOGIN_NAME";

                iRetVal = oTools.GetData(oTools.Native, strSQL, ref dsTemp, ref sErr);

                if (dsTemp != null && dsTemp.Tables.Count > 0 && dsTemp.Tables[0].Rows.Count > 0)
                {
                    oDsUserResource = new System.Data.DataSet();
                    // Clone copies the structure of oDsUsers without its rows, so the imported
                    // rows fit its columns.
                    oDsUserResource = oDsUsers.Clone();
                    for (int iCtr = 0; iCtr < dsTemp.Tables[0].Rows.Count; iCtr++)
                    {
                        // ImportRow keeps each matched row's values and row state. A login that
                        // matches several member rows imports each of them.
                        System.Data.DataRow[] dr = oDsUsers.Tables[0].Select("LOGIN_NAME = '" + dsTemp.Tables[0].Rows[iCtr]["LOGIN_NAME"].ToString() + "'");
                        if (dr != null && dr.Length > 0)
                        {
                            for (int iMem = 0; iMem < dr.Length; iMem++)
                            {
                                oDsUserResource.Tables[0].ImportRow(dr[iMem]);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows the full project text as a tooltip on hover.
        /// </summary>
        private void txtprojectNo_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(txtprojectNo, txtprojectNo.Text);
        }

        #region Windows Form Designer generated code
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container when there is one, then lets the base
			// form release the controls.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDistributionListMaster));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grdGroup = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGroupCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riUserType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcRStat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChkManageGroup = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnUserGroup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grdUser = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcLoginname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUsername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUsrType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiUserType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcRowStat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChkManage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUser = new System.Windows.Forms.Button();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAcPointDes = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblProject = new System.Windows.Forms.Label();
            this.btnProjectNo = new System.Windows.Forms.Button();
            this.txtprojectNo = new System.Windows.Forms.TextBox();
            this.lblProjectNo = new System.Windows.Forms.Label();
            this.txtTranmitalType = new System.Windows.Forms.TextBox();
            this.btnGenoAdd = new System.Windows.Forms.Button();
            this.btnSelectTransmittalType = new System.Windows.Forms.Button();
            this.btnGenoRemove = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdDocGeno = new DevExpress.XtraGrid.GridControl();
            this.gvDocGeno = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGnenoKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGenealogyString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLevelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTransmittalType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkApplyChanges = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkManageGroup)).BeginInit();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkManage)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocGeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocGeno)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(627, 375);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(627, 375);
            this.tabControl1.TabIndex = 113;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.txtDes);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblAcPointDes);
            this.tabPage1.Controls.Add(this.txtCode);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(619, 349);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic Details";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Location = new System.Drawing.Point(336, 76);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox3.Size = new System.Drawing.Size(281, 267);
            this.groupBox3.TabIndex = 28;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Groups";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grdGroup);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(6, 19);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(233, 242);
            this.panel5.TabIndex = 17;
            // 
            // grdGroup
            // 
            this.grdGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.grdGroup.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdGroup.Location = new System.Drawing.Point(0, 0);
            this.grdGroup.MainView = this.gridView2;
            this.grdGroup.Name = "grdGroup";
            this.grdGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChkManageGroup,
            this.riUserType});
            this.grdGroup.Size = new System.Drawing.Size(233, 242);
            this.grdGroup.TabIndex = 16;
            this.grdGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGroupCode,
            this.gcGroup,
            this.gcUserType,
            this.gcRStat});
            this.gridView2.GridControl = this.grdGroup;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gcGroupCode
            // 
            this.gcGroupCode.Caption = "Group Code";
            this.gcGroupCode.FieldName = "GROUP_CODE";
            this.gcGroupCode.Name = "gcGroupCode";
            this.gcGroupCode.OptionsColumn.ReadOnly = true;
            this.gcGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcGroup
            // 
            this.gcGroup.Caption = "Group Description";
            this.gcGroup.FieldName = "GROUP_DESC";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.OptionsColumn.ReadOnly = true;
            this.gcGroup.Visible = true;
            this.gcGroup.VisibleIndex = 0;
            // 
            // gcUserType
            // 
            this.gcUserType.Caption = "User Type";
            this.gcUserType.ColumnEdit = this.riUserType;
            this.gcUserType.FieldName = "USER_TYPE";
            this.gcUserType.Name = "gcUserType";
            this.gcUserType.Visible = true;
            this.gcUserType.VisibleIndex = 1;
            // 
            // riUserType
            // 
            this.riUserType.AutoHeight = false;
            this.riUserType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riUserType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("To", "0", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cc", "1", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Circulation List", "2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bcc", "3", -1)});
            this.riUserType.Name = "riUserType";
            this.riUserType.SelectedValueChanged += new System.EventHandler(this.riUserType_SelectedValueChanged);
            // 
            // gcRStat
            // 
            this.gcRStat.Caption = " ";
            this.gcRStat.FieldName = "ROW_STATUS";
            this.gcRStat.Name = "gcRStat";
            this.gcRStat.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiChkManageGroup
            // 
            this.rpiChkManageGroup.AllowGrayed = true;
            this.rpiChkManageGroup.AutoHeight = false;
            this.rpiChkManageGroup.Caption = "Check";
            this.rpiChkManageGroup.Name = "rpiChkManageGroup";
            this.rpiChkManageGroup.ValueChecked = ((object)(1));
            this.rpiChkManageGroup.ValueGrayed = ((object)(2));
            this.rpiChkManageGroup.ValueUnchecked = ((object)(0));
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnUserGroup);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(239, 19);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(36, 242);
            this.panel6.TabIndex = 0;
            // 
            // btnUserGroup
            // 
            this.btnUserGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUserGroup.Location = new System.Drawing.Point(4, 12);
            this.btnUserGroup.Name = "btnUserGroup";
            this.btnUserGroup.Size = new System.Drawing.Size(28, 23);
            this.btnUserGroup.TabIndex = 14;
            this.btnUserGroup.Text = "...";
            this.btnUserGroup.UseVisualStyleBackColor = true;
            this.btnUserGroup.Click += new System.EventHandler(this.btnUserGroup_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(5, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(6);
            this.groupBox2.Size = new System.Drawing.Size(325, 267);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Users";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdUser);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(6, 19);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(277, 242);
            this.panel4.TabIndex = 16;
            // 
            // grdUser
            // 
            this.grdUser.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.RelationName = "Level1";
            this.grdUser.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.grdUser.Location = new System.Drawing.Point(0, 0);
            this.grdUser.MainView = this.gridView1;
            this.grdUser.Name = "grdUser";
            this.grdUser.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChkManage,
            this.rpiUserType});
            this.grdUser.Size = new System.Drawing.Size(277, 242);
            this.grdUser.TabIndex = 15;
            this.grdUser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcLoginname,
            this.gcUsername,
            this.gcUsrType,
            this.gcRowStat});
            this.gridView1.GridControl = this.grdUser;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gcLoginname
            // 
            this.gcLoginname.Caption = "Login Name";
            this.gcLoginname.FieldName = "LOGIN_NAME";
            this.gcLoginname.Name = "gcLoginname";
            this.gcLoginname.OptionsColumn.ReadOnly = true;
            this.gcLoginname.Visible = true;
            this.gcLoginname.VisibleIndex = 1;
            this.gcLoginname.Width = 80;
            // 
            // gcUsername
            // 
            this.gcUsername.Caption = "User Name";
            this.gcUsername.FieldName = "USER_NAME";
            this.gcUsername.Name = "gcUsername";
            this.gcUsername.OptionsColumn.ReadOnly = true;
            this.gcUsername.Visible = true;
            this.gcUsername.VisibleIndex = 0;
            this.gcUsername.Width = 85;
            // 
            // gcUsrType
            // 
            this.gcUsrType.Caption = "User Type";
            this.gcUsrType.ColumnEdit = this.rpiUserType;
            this.gcUsrType.FieldName = "USER_TYPE";
            this.gcUsrType.Name = "gcUsrType";
            this.gcUsrType.Visible = true;
            this.gcUsrType.VisibleIndex = 2;
            this.gcUsrType.Width = 91;
            // 
            // rpiUserType
            // 
            this.rpiUserType.AutoHeight = false;
            this.rpiUserType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiUserType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("To", "0", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Cc", "1", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Circulation List", "2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bcc", "3", -1)});
            this.rpiUserType.Name = "rpiUserType";
            this.rpiUserType.SelectedValueChanged += new System.EventHandler(this.rpiUserType_SelectedValueChanged);
            // 
            // gcRowStat
            // 
            this.gcRowStat.Caption = " ";
            this.gcRowStat.FieldName = "ROW_STATUS";
            this.gcRowStat.Name = "gcRowStat";
            this.gcRowStat.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiChkManage
            // 
            this.rpiChkManage.AllowGrayed = true;
            this.rpiChkManage.AutoHeight = false;
            this.rpiChkManage.Caption = "Check";
            this.rpiChkManage.Name = "rpiChkManage";
            this.rpiChkManage.ValueChecked = ((object)(1));
            this.rpiChkManage.ValueGrayed = ((object)(2));
            this.rpiChkManage.ValueUnchecked = ((object)(0));
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnUser);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(283, 19);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(36, 242);
            this.panel3.TabIndex = 0;
            // 
            // btnUser
            // 
            this.btnUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUser.Location = new System.Drawing.Point(3, 12);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(28, 23);
            this.btnUser.TabIndex = 13;
            this.btnUser.Text = "...";
            this.btnUser.UseVisualStyleBackColor = true;
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // txtDes
            // 
            this.txtDes.Location = new System.Drawing.Point(94, 50);
            this.txtDes.MaxLength = 32;
            this.txtDes.Name = "txtDes";
            this.txtDes.Size = new System.Drawing.Size(472, 20);
            this.txtDes.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(17, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Code: *";
            // 
            // lblAcPointDes
            // 
            this.lblAcPointDes.AutoSize = true;
            this.lblAcPointDes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblAcPointDes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcPointDes.Location = new System.Drawing.Point(15, 53);
            this.lblAcPointDes.Name = "lblAcPointDes";
            this.lblAcPointDes.Size = new System.Drawing.Size(73, 13);
            this.lblAcPointDes.TabIndex = 21;
            this.lblAcPointDes.Text = "Description: *";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(94, 22);
            this.txtCode.MaxLength = 16;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(472, 20);
            this.txtCode.TabIndex = 19;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.lblProject);
            this.tabPage2.Controls.Add(this.btnProjectNo);
            this.tabPage2.Controls.Add(this.txtprojectNo);
            this.tabPage2.Controls.Add(this.lblProjectNo);
            this.tabPage2.Controls.Add(this.txtTranmitalType);
            this.tabPage2.Controls.Add(this.btnGenoAdd);
            this.tabPage2.Controls.Add(this.btnSelectTransmittalType);
            this.tabPage2.Controls.Add(this.btnGenoRemove);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.lblTransmittalType);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(619, 349);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Advanced Details";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(122, 74);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(422, 26);
            this.lblProject.TabIndex = 116;
            this.lblProject.Text = "Note:- If Project Id is specified, then Transmittal Type of the specified project should also\r\n be selected.";
            this.lblProject.Visible = false;
            // 
            // btnProjectNo
            // 
            this.btnProjectNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnProjectNo.Location = new System.Drawing.Point(556, 52);
            this.btnProjectNo.Name = "btnProjectNo";
            this.btnProjectNo.Size = new System.Drawing.Size(29, 23);
            this.btnProjectNo.TabIndex = 115;
            this.btnProjectNo.Text = "...";
            this.btnProjectNo.UseVisualStyleBackColor = true;
            this.btnProjectNo.Visible = false;
            this.btnProjectNo.Click += new System.EventHandler(this.btnProjectNo_Click);
            // 
            // txtprojectNo
            // 
            this.txtprojectNo.Location = new System.Drawing.Point(125, 49);
            this.txtprojectNo.Name = "txtprojectNo";
            this.txtprojectNo.ReadOnly = true;
            this.txtprojectNo.Size = new System.Drawing.Size(425, 20);
            this.txtprojectNo.TabIndex = 114;
            this.txtprojectNo.Visible = false;
            this.txtprojectNo.MouseHover += new System.EventHandler(this.txtprojectNo_MouseHover);
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.AutoSize = true;
            this.lblProjectNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProjectNo.Location = new System.Drawing.Point(25, 52);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 13);
            this.lblProjectNo.TabIndex = 113;
            this.lblProjectNo.Text = "Project ID:";
            this.lblProjectNo.Visible = false;
            // 
            // txtTranmitalType
            // 
            this.txtTranmitalType.BackColor = System.Drawing.SystemColors.Control;
            this.txtTranmitalType.Location = new System.Drawing.Point(165, 11);
            this.txtTranmitalType.MaxLength = 16;
            this.txtTranmitalType.Name = "txtTranmitalType";
            this.txtTranmitalType.ReadOnly = true;
            this.txtTranmitalType.Size = new System.Drawing.Size(385, 20);
            this.txtTranmitalType.TabIndex = 23;
            this.txtTranmitalType.MouseHover += new System.EventHandler(this.txtTranmitalType_MouseHover);
            // 
            // btnGenoAdd
            // 
            this.btnGenoAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGenoAdd.Location = new System.Drawing.Point(556, 77);
            this.btnGenoAdd.Name = "btnGenoAdd";
            this.btnGenoAdd.Size = new System.Drawing.Size(30, 23);
            this.btnGenoAdd.TabIndex = 111;
            this.btnGenoAdd.Text = "...";
            this.btnGenoAdd.Click += new System.EventHandler(this.btnGenoAdd_Click);
            // 
            // btnSelectTransmittalType
            // 
            this.btnSelectTransmittalType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectTransmittalType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectTransmittalType.Location = new System.Drawing.Point(556, 11);
            this.btnSelectTransmittalType.Name = "btnSelectTransmittalType";
            this.btnSelectTransmittalType.Size = new System.Drawing.Size(29, 23);
            this.btnSelectTransmittalType.TabIndex = 25;
            this.btnSelectTransmittalType.Text = "...";
            this.btnSelectTransmittalType.Click += new System.EventHandler(this.btnSelectTransmittalType_Click);
            // 
            // btnGenoRemove
            // 
            this.btnGenoRemove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnGenoRemove.Location = new System.Drawing.Point(556, 106);
            this.btnGenoRemove.Name = "btnGenoRemove";
            this.btnGenoRemove.Size = new System.Drawing.Size(30, 23);
            this.btnGenoRemove.TabIndex = 112;
            this.btnGenoRemove.Text = "X";
            this.btnGenoRemove.Click += new System.EventHandler(this.btnGenoRemove_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdDocGeno);
            this.groupBox1.Location = new System.Drawing.Point(28, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(521, 294);
            this.groupBox1.TabIndex = 110;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selected Genealogy";
            // 
            // grdDocGeno
            // 
            this.grdDocGeno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDocGeno.Location = new System.Drawing.Point(3, 16);
            this.grdDocGeno.MainView = this.gvDocGeno;
            this.grdDocGeno.Name = "grdDocGeno";
            this.grdDocGeno.Size = new System.Drawing.Size(515, 275);
            this.grdDocGeno.TabIndex = 29;
            this.grdDocGeno.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocGeno});
            // 
            // gvDocGeno
            // 
            this.gvDocGeno.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGnenoKey,
            this.gcGenealogyString,
            this.gcLevelCode});
            this.gvDocGeno.GridControl = this.grdDocGeno;
            this.gvDocGeno.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gvDocGeno.Name = "gvDocGeno";
            this.gvDocGeno.OptionsSelection.MultiSelect = true;
            this.gvDocGeno.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gvDocGeno.OptionsView.ColumnAutoWidth = false;
            this.gvDocGeno.OptionsView.ShowGroupPanel = false;
            // 
            // gcGnenoKey
            // 
            this.gcGnenoKey.Caption = "Geno_key";
            this.gcGnenoKey.FieldName = "GENO_KEY";
            this.gcGnenoKey.Name = "gcGnenoKey";
            this.gcGnenoKey.OptionsColumn.AllowEdit = false;
            this.gcGnenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcGenealogyString
            // 
            this.gcGenealogyString.Caption = "Genealogy";
            this.gcGenealogyString.FieldName = "GENEALOGY_STRING";
            this.gcGenealogyString.Name = "gcGenealogyString";
            this.gcGenealogyString.OptionsColumn.AllowEdit = false;
            this.gcGenealogyString.OptionsColumn.FixedWidth = true;
            this.gcGenealogyString.OptionsColumn.ShowInCustomizationForm = false;
            this.gcGenealogyString.Visible = true;
            this.gcGenealogyString.VisibleIndex = 0;
            this.gcGenealogyString.Width = 480;
            // 
            // gcLevelCode
            // 
            this.gcLevelCode.Caption = "Level Code";
            this.gcLevelCode.FieldName = "LEVEL_CODE";
            this.gcLevelCode.Name = "gcLevelCode";
            this.gcLevelCode.OptionsColumn.AllowEdit = false;
            this.gcLevelCode.OptionsColumn.ReadOnly = true;
            this.gcLevelCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // lblTransmittalType
            // 
            this.lblTransmittalType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTransmittalType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTransmittalType.Location = new System.Drawing.Point(25, 11);
            this.lblTransmittalType.Name = "lblTransmittalType";
            this.lblTransmittalType.Size = new System.Drawing.Size(143, 20);
            this.lblTransmittalType.TabIndex = 24;
            this.lblTransmittalType.Text = "Transmittal/Submittal Type:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkApplyChanges);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Controls.Add(this.btncancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 381);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(627, 50);
            this.panel2.TabIndex = 1;
            // 
            // chkApplyChanges
            // 
            this.chkApplyChanges.AutoSize = true;
            this.chkApplyChanges.Location = new System.Drawing.Point(9, 18);
            this.chkApplyChanges.Name = "chkApplyChanges";
            this.chkApplyChanges.Size = new System.Drawing.Size(163, 17);
            this.chkApplyChanges.TabIndex = 11;
            this.chkApplyChanges.Text = "Apply Changes to all Projects";
            this.chkApplyChanges.UseVisualStyleBackColor = true;
            this.chkApplyChanges.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(434, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "&Save";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btncancel
            // 
            this.btncancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncancel.Location = new System.Drawing.Point(525, 11);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(85, 24);
            this.btncancel.TabIndex = 10;
            this.btncancel.Text = "&Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // frmDistributionListMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 431);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDistributionListMaster";
            this.Text = "Distribution List Master";
            this.Load += new System.EventHandler(this.frmDistributionListMaster_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkManageGroup)).EndInit();
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkManage)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDocGeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDocGeno)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
