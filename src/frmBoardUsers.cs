/*
 * Edits one board's default user lists across three tree lists and saves them back. On load it
 * checks write permission to enable Update, then loads the board's users and its convenor and
 * chairman into oDsBoardUsers. It splits table 0 of that set into three lists by USER_TYPE. Each
 * of the three picker buttons passes its subset to a shared user-selection search, merges the
 * added ("A") and removed ("D") rows back into table 0, and rebinds its own list. Update rewrites
 * the board's stored rows in one batch, then syncs board-sourced attendees into that board's
 * MOM_MASTER meetings with STATUS=0. Table 0 of oDsBoardUsers is the state every handler shares,
 * so FillUsers must have filled it before the buttons or Update can work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using WSecurity;
using WMsg;

namespace Masters
{
    public partial class frmBoardUsers : Form
    {
        /// <summary>
        /// Received by ref from the caller and used for every query, SQL quoting, ID generation,
        /// error logging and the application name in message boxes.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Board whose users are edited. When it is empty, FillUsers runs no query, so
        /// oDsBoardUsers has no tables and the handlers fail inside their catch blocks.
        /// </summary>
        string sBoardCode = string.Empty;
        /// <summary>
        /// Login name read from table 1 in FillUsers. It is kept out of the set that the
        /// permanent-user picker is given.
        /// </summary>
        string sConvenor = string.Empty;
        string sChairman = string.Empty;
        /// <summary>
        /// Working copy for the whole dialog. Table 0 has LOGIN_NAME, USER_NAME and USER_TYPE for
        /// every list at once. Table 1 has the board's CONVENOR and CHAIRMAN.
        /// </summary>
        DataSet oDsBoardUsers = new DataSet();

        public frmBoardUsers(ref Shared.Tools roToos, string vsBoardCode)
        {
            InitializeComponent();
            oTools = roToos;
            sBoardCode = vsBoardCode;
        }

        /// <summary>
        /// Runs both queries in one GetData call, so the user rows become table 0 and the board row
        /// becomes table 1, in array order. Each list then gets its own copy of the matching rows.
        /// </summary>
        private void FillUsers()
        {
            string[] sSQLs = new string[2];
            string sErrMsg = string.Empty;
            int iRet = -1;
            DataTable oDT = null;
            if (sBoardCode != string.Empty)
            { 
                sSQLs[0] = "*,SELECT BU.LOGIN_NAME,USER_NAME,USER_TYPE FROM BOARD_DEFAULT_USERS BU INNER JOIN USER_MSTR UM ON BU.LOGIN_NAME=UM.LOGIN_NAME WHERE BOARD_CODE= N'" + oTools.CompileSQL(sBoardCode) + "' ";
                sSQLs[1] = "*,SELECT CONVENOR,CHAIRMAN FROM BOARD_MSTR WHERE BOARD_CODE= N'" + oTools.CompileSQL(sBoardCode) + "' ";
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsBoardUsers, ref sErrMsg);
                if (iRet != -1)
                {
                    if (oDsBoardUsers != null && oDsBoardUsers.Tables.Count > 0)
                    {
                        // DataView.ToTable makes a separate table from the filtered rows, so each
                        // tree list binds to its own copy. Changing the filter later does not
                        // change lists already bound. Example: stored types 0, 3, 1 and 2 put the
                        // first two rows here, one in xtlInvitees and one in xtlSPecialInvitees.
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=0 OR USER_TYPE=3";
                        oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlPermanent.KeyFieldName = "LOGIN_NAMe";
                            xtlPermanent.DataSource = oDT.DefaultView;
                        }
                        oDT = null;
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=1";
                        oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlInvitees.KeyFieldName = "LOGIN_NAMe";
                            xtlInvitees.DataSource = oDT.DefaultView;
                        }
                        oDT = null;
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=2";
                        oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlSPecialInvitees.KeyFieldName = "LOGIN_NAMe";
                            xtlSPecialInvitees.DataSource = oDT.DefaultView;
                        }
                        // Rows[0] expects the board row to exist. If it does not, the exception
                        // escapes to frmBoardUsers_Load, whose empty catch hides it, and the lists
                        // bound so far stay filled.
                        if (oDsBoardUsers.Tables.Count > 1)
                        {
                            sConvenor = oDsBoardUsers.Tables[1].Rows[0]["CONVENOR"].ToString();
                            sChairman = oDsBoardUsers.Tables[1].Rows[0]["CHAIRMAN"].ToString();
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Any exception from the permission check, loading, localising or workspace setup is
        /// swallowed, so the form still opens.
        /// </summary>
        private void frmBoardUsers_Load(object sender, EventArgs e)
        {
            string sErrorMessage = string.Empty;
            CSecurity oSecurity = new CSecurity(ref oTools);
            Boolean bValid = true;
            try
            {
                bValid = oSecurity.SM_CheckSecurity(Shared.NucleusEnumerators.Nucleus_Objects.BOARDS, (int)CSecurity.NucleusActions.New_Board, oTools.LoginName, CSecurity.SecurityAccess.Write, ref sErrorMessage);
                // Only saving is gated. The three picker buttons stay enabled, so a user without
                // write access can change the lists but cannot store them.
                if (!bValid) btnUpdate.Enabled = false;
                else btnUpdate.Enabled = true;
                FillUsers();

                Localise();

                #region "WorkSpace Enabler"
                // Passes this form and its module name to the workspace manager. A return of 1
                // leads to an empty statement, so the result has no effect.
                Shared.CWEIManager oCWMan = null;
                object ooCtrl = null;
                oCWMan = new Shared.CWEIManager(ref oTools);
                ooCtrl = this;
                string sMessage = string.Empty;
                if (oCWMan.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                                      this.Name, ref ooCtrl, ref sMessage) == 1)
                {
                    ;
                }
                #endregion
            }
            catch
            {
            }
        }

        /// <summary>
        /// Edits the USER_TYPE 0 list through the shared picker and shows the merged result in
        /// xtlPermanent.
        /// </summary>
        private void btnPermenent_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oSerch = new Search.CommomSearch(ref oTools);
            DataSet oDS = new DataSet();
            int iRet = -1;
            string sErrMsg = string.Empty;
            string sNames =string.Empty ;
            try
            {
                // Quotes are doubled because the names are placed inside a DataView filter string.
                // Convenor, chairman and USER_TYPE 3 rows are left out, so the picker cannot mark
                // them for removal. Example: convenor O'Neil becomes LOGIN_NAME<> 'O''Neil'.
                oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=0 AND LOGIN_NAME<> '" + sConvenor.Replace("'", "''") + "' AND LOGIN_NAME<> '" + sChairman.Replace("'", "''") + "'";
                // The filtered copy becomes the only table of oDS. Get_SelectUsers reads it and
                // returns its result through the same ref.
                oDS.Tables.Add(oDsBoardUsers.Tables[0].DefaultView.ToTable());
                DataRow[] oDRs = null;
                iRet = oSerch.Get_SelectUsers(ref oDS, ref sErrMsg, false, null);
                if (iRet != -1)
                {
                    if (oDS != null && oDS.Tables.Count > 0)
                    {
                        foreach (DataRow oDr in oDS.Tables[0].Rows)
                        {
                            // Every returned row is stamped with type 0 before merging, so
                            // imported rows go to this list. Rows whose ROW_STATUS is neither "A"
                            // nor "D" only get the stamp.
                            oDr["USER_TYPE"] = 0;
                            if (oDr["ROW_STATUS"].ToString() == "A")
                            {
                                // Searches all of table 0, not just type 0. A user already held in
                                // any list, including as type 3, is not added again and is named
                                // in the warning instead.
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if (oDRs.Length == 0)
                                {
                                    // ImportRow copies the row into table 0. AcceptChanges after
                                    // each merge leaves no pending row changes in the set.
                                    oDsBoardUsers.Tables[0].ImportRow(oDr);
                                    oDsBoardUsers.AcceptChanges();
                                }
                                else if (oDRs.Length != 0)
                                {
                                    sNames = sNames + oDRs[0]["USER_NAME"].ToString() + ",";
                                }
                            }
                            else if (oDr["ROW_STATUS"].ToString() == "D")
                            {
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if (oDRs.Length != 0)
                                {
                                    // Removes the first row in table 0 with that login name,
                                    // whatever its USER_TYPE.
                                    oDsBoardUsers.Tables[0].Rows.Remove(oDRs[0]);
                                    oDsBoardUsers.AcceptChanges();
                                }
                            }
                        }
                        oDRs = null;
                        // Only the permanent list is rebuilt. The other two lists keep their own
                        // bound copies.
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=0 OR USER_TYPE=3";
                        DataTable oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlPermanent.KeyFieldName = "LOGIN_NAMe";
                            xtlPermanent.DataSource = oDT.DefaultView;
                        }
                        if (sNames.Length > 0)
                        {
                            // Drops the trailing comma before the names are shown after message
                            // M_3834. Example: "Ann,Raj," becomes "Ann,Raj".
                            sNames = sNames.Remove(sNames.Length - 1);
                            MessageBox.Show(MsgManager.GetMessage("M_3834") + sNames, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the error first, then tries to log it. A failure while logging is ignored.
                if (ex.Message.Length > 0) MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnPermenent_Click", this.Name, "Masters"); }
                catch { ;}
            }
            finally
            {
                oSerch = null;
                oDS = null;
            }   
        }

        /// <summary>
        /// Same merge as btnPermenent_Click for USER_TYPE 1. The whole type 1 subset goes to the
        /// picker with no exclusions. Its catch logs before showing the message.
        /// </summary>
        private void btnInvitees_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oSerch = new Search.CommomSearch(ref oTools);
            DataSet oDS = new DataSet();
            int iRet = -1;
            string sErrMsg = string.Empty;
            string sNames = string.Empty;
            try
            {
                oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=1";
                oDS.Tables.Add(oDsBoardUsers.Tables[0].DefaultView.ToTable());
                iRet = oSerch.Get_SelectUsers(ref oDS, ref sErrMsg, false, null);
                if (iRet != -1)
                {
                    if (oDS != null && oDS.Tables.Count > 0)
                    {
                        DataRow[] oDRs = null;
                        foreach (DataRow oDr in oDS.Tables[0].Rows)
                        {
                            // Stamping type 1 makes rows accepted from the picker appear in
                            // xtlInvitees after the rebind below.
                            oDr["USER_TYPE"] = 1;
                            if (oDr["ROW_STATUS"].ToString() == "A")
                            {
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if (oDRs.Length == 0)
                                {
                                    oDsBoardUsers.Tables[0].ImportRow(oDr);
                                    oDsBoardUsers.AcceptChanges();
                                }
                                else if (oDRs.Length != 0)
                                {
                                    sNames = sNames + oDRs[0]["USER_NAME"].ToString() + ",";
                                }
                            }
                            else if (oDr["ROW_STATUS"].ToString() == "D")
                            {
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if (oDRs.Length != 0)
                                {
                                    oDsBoardUsers.Tables[0].Rows.Remove(oDRs[0]);
                                    oDsBoardUsers.AcceptChanges();
                                }
                            }
                        }
                        oDRs = null;
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=1";
                        DataTable oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlInvitees.KeyFieldName = "LOGIN_NAMe";
                            xtlInvitees.DataSource = oDT.DefaultView;
                        }
                        if (sNames.Length > 0)
                        {
                            sNames = sNames.Remove(sNames.Length - 1);
                            MessageBox.Show(MsgManager.GetMessage("M_3834") + sNames, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnInvitees_Click", this.Name, "Masters"); }
                catch { ;}
                if (ex.Message.Length > 0) MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                oSerch = null;
                oDS = null;
            } 
        }

        /// <summary>
        /// Same merge as btnPermenent_Click for USER_TYPE 2, shown in xtlSPecialInvitees, with
        /// nothing excluded from the picker.
        /// </summary>
        private void btnSpecialInvitees_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oSerch = new Search.CommomSearch(ref oTools);
            DataSet oDS = new DataSet();
            int iRet = -1;
            string sErrMsg = string.Empty;
            string sNames = string.Empty;
            try
            {
                oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=2";
                oDS.Tables.Add(oDsBoardUsers.Tables[0].DefaultView.ToTable());
                iRet = oSerch.Get_SelectUsers(ref oDS, ref sErrMsg, false, null);
                if (iRet != -1)
                {
                    if (oDS != null && oDS.Tables.Count > 0)
                    {
                        DataRow[] oDRs = null;
                        foreach (DataRow oDr in oDS.Tables[0].Rows)
                        {
                            oDr["USER_TYPE"] = 2;
                            if (oDr["ROW_STATUS"].ToString() == "A")
                            {
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if (oDRs.Length == 0)
                                {
                                    oDsBoardUsers.Tables[0].ImportRow(oDr);
                                    oDsBoardUsers.AcceptChanges();
                                }
                                else if (oDRs.Length != 0)
                                {
                                    sNames = sNames +oDRs[0]["USER_NAME"].ToString() + ",";
                                }
                            }
                            else if(oDr["ROW_STATUS"].ToString() == "D")
                            {
                                oDRs = oDsBoardUsers.Tables[0].Select("LOGIN_NAME='" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'");
                                if(oDRs.Length !=0)
                                {
                                   oDsBoardUsers.Tables[0].Rows.Remove(oDRs[0]);
                                   oDsBoardUsers.AcceptChanges();
                                }
                            }
                        }
                        oDRs = null;
                        oDsBoardUsers.Tables[0].DefaultView.RowFilter = "USER_TYPE=2";
                        DataTable oDT = oDsBoardUsers.Tables[0].DefaultView.ToTable();
                        if (oDT != null)
                        {
                            xtlSPecialInvitees.KeyFieldName = "LOGIN_NAMe";
                            xtlSPecialInvitees.DataSource = oDT.DefaultView;
                        }
                        if (sNames.Length > 0)
                        {
                            sNames = sNames.Remove(sNames.Length - 1);
                            MessageBox.Show(MsgManager.GetMessage("M_3834") + sNames, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Length > 0) MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnSpecialInvitees_Click", this.Name, "Masters"); }
                catch { ;}
            }
            finally
            {
                oSerch = null;
                oDS = null;
            } 
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close(); 
        }
        /// <summary>
        /// Replaces the board's stored default users with table 0, then brings the board's meetings
        /// with STATUS=0 in line with the new list.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            string[] sSQLs = null;
            string[] sUpdateSQLs = null;
            int iCurrIdx = 0;
            int iID = -1;
            string sErrMsg = string.Empty;
            int iRet = -1;
            try
            {
                if (oDsBoardUsers != null && oDsBoardUsers.Tables.Count > 0 && oDsBoardUsers.Tables[0].Rows.Count > 0)
                {
                    // One slot holds the DELETE and one slot is allowed per row. Type 3 rows get
                    // no INSERT, so trailing slots stay null. Example: 5 rows with 2 of type 3
                    // give length 6, with slots 0 to 3 filled and 4 to 5 null.
                    sSQLs = new string[oDsBoardUsers.Tables[0].Rows.Count + 1];
                    sUpdateSQLs = new string[oDsBoardUsers.Tables[0].Rows.Count + 1];
                    // The DELETE comes first so that the INSERTs rebuild the board's list from the
                    // rows now held in the dialog. Stored rows with USER_TYPE 3 are kept.
                    sSQLs[iCurrIdx] = "DELETE FROM BOARD_DEFAULT_USERS WHERE BOARD_CODE= N'" + oTools.CompileSQL(sBoardCode) + "' AND USER_TYPE<>3";
                    DataRow[] oDrs = oDsBoardUsers.Tables[0].Select("USER_TYPE<>3");
                    foreach (DataRow oDr in oDrs)
                    {
                        iCurrIdx++;
                        // Each INSERT takes a fresh ID from the NEXT_BOARD_DEF_UR_ID counter. If
                        // any ID fails, the method throws before ExecuteSQL, so none of the batch
                        // is run.
                        iRet = oTools.GetNextID("NEXT_BOARD_DEF_UR_ID", "SYS_COUNTERS", ref iID, ref sErrMsg);
                        if (iRet != -1)
                        {
                            if (iID != -1)
                            {
                                sSQLs[iCurrIdx] = "INSERT INTO BOARD_DEFAULT_USERS(BOARD_DEF_UR_ID,BOARD_CODE,"
                                                      + "\tLOGIN_NAME,\tUSER_TYPE) VALUES(" + iID.ToString() + ",N'" + oTools.CompileSQL(sBoardCode) + "',"
                                                      + " N'" + oTools.CompileSQL(oDr["LOGIN_NAME"].ToString()) + "'," + oDr["USER_TYPE"].ToString() + ")";
                            }
                            else throw new Exception("Failed to generate default user id.");
                        }
                        else throw new Exception(sErrMsg);
                    }
                    // The DELETE and every INSERT go to the database in a single ExecuteSQL call,
                    // in array order.
                    iRet = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sUpdateSQLs, ref sErrMsg);
                    if (iRet != -1)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_4405"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Close does not end this method. The update of pending meetings below
                        // runs only after a successful save.
                        Close();
                    }
                    else throw new Exception(sErrMsg);
                    #region "APPLY DEFAULT BOARD USERS TO MOMS OF THE BOARD - NOT YET HELD"
                    // Reuses sSQLs for a single query that lists the board's meetings with
                    // STATUS=0.
                    sSQLs = new string[1];
                    DataSet oDS = new DataSet();
                    sSQLs[0] = "*,SELECT DISTINCT MOM_ID FROM MOM_MASTER WHERE BOARD_CODE = N'" + oTools.CompileSQL(sBoardCode) + "' AND STATUS=0 ";
                    iRet = oTools.GetData(oTools.Native, sSQLs, ref oDS, ref sErrMsg);
                    // Here a return of 0 from GetData also counts as failure.
                    if (iRet <= 0) throw new Exception(sErrMsg);
                    if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                    {
                        int iMOMId = 0;
                        ArrayList oALs = new ArrayList(0);
                        for (int iCnt = 0; iCnt < oDS.Tables[0].Rows.Count; iCnt++)
                        {
                            iMOMId = Convert.ToInt32(oDS.Tables[0].Rows[iCnt]["MOM_ID"].ToString());
                            // Two statements are built per meeting. The first deletes attendees
                            // with IS_ADDED_FROM_BOARD=1 whose login is no longer a board default.
                            // The second adds board defaults, including type 3, that are not yet
                            // attendees, with STATUS 1 and the flag set to 1. Attendees added some
                            // other way are kept. Example: defaults {a,b} and attendees {a(1),
                            // c(1), d(0)} lead to c being deleted, b being inserted and d being
                            // kept.
                            oALs.Add(" DELETE MO FROM MOM_MUSTER MO INNER JOIN MOM_MASTER MM ON MM.MOM_ID = MO.MOM_ID WHERE MM.MOM_ID=" + iMOMId.ToString() + "\r\n                                         AND MM.BOARD_CODE = N'" + oTools.CompileSQL(sBoardCode) + "' AND MM.STATUS =0 AND MO.IS_ADDED_FROM_BOARD =1 AND LOGIN_NAME NOT IN \r\n                                         (SELECT LOGIN_NAME FROM BOARD_DEFAULT_USERS WHERE BOARD_CODE = N'" + oTools.CompileSQL(sBoardCode) + "')");
                            oALs.Add(" INSERT INTO MOM_MUSTER (MOM_ID ,LOGIN_NAME ,USER_TYPE ,STATUS ,IS_ADDED_FROM_BOARD )\r\n                                         SELECT " + iMOMId.ToString() + ",LOGIN_NAME,USER_TYPE ,1 ,1 FROM  BOARD_DEFAULT_USERS WHERE BOARD_CODE = N'" + oTools.CompileSQL(sBoardCode) + "'  AND LOGIN_NAME NOT IN (\r\n                                         SELECT LOGIN_NAME FROM MOM_MUSTER WHERE MOM_ID=" + iMOMId.ToString() + ")");
                        }
                        if (oALs.Count > 0)
                        {
                            sSQLs = new string[oALs.Count];
                            sUpdateSQLs = new string[oALs.Count];
                            // Moves the collected statements into a string array for ExecuteSQL.
                            oALs.CopyTo(sSQLs);
                            iRet = oTools.ExecuteSQL(oTools.Native, sSQLs, ref sUpdateSQLs, ref sErrMsg);
                            if (iRet <= 0) throw new Exception(sErrMsg);
                        }
                    }
                    #endregion

                }
                else throw new Exception("No data found.");
            }
            catch (Exception ex)
            {
                // Every failure lands here, including one in the meeting sync that runs after the
                // save message and Close().
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "btnUpdate_Click", this.Name, "Masters"); }
                catch { ;}
            }
            finally
            {
                sSQLs = null;
                sUpdateSQLs = null;
            } 
        }
        /// <summary>
        /// Passes this form to CustomiseUI under the executing assembly's name. A non-1 result and
        /// any exception are both ignored.
        /// </summary>
        private void Localise()
        {
            Shared.CGuiApi oLoc = new Shared.CGuiApi();
            System.Windows.Forms.Form oForm = null;
            string sErrMsg = string.Empty;

            try
            {
                oForm = this;
                if (oLoc.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sErrMsg) != 1) return;
            }
            catch { ;}
        }
    }
}
