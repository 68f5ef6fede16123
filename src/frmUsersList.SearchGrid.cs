/*
 * Loads the user master list into a DevExpress grid, optionally narrowed by a search column and
 * prefix, and sets up a second grid of searchable user fields whose value cells get a
 * type-specific editor. FillGridSearchUsers sends a row query and a count query in one GetData
 * call, then fills each row's group description and an IMAGE column before binding gcUserMaster.
 * AddSearchFields builds oDtSearchUserDetails from built-in fields plus custom characteristics
 * read from the database, and frmUsersList_CustomRowCellEdit reads those rows back to pick an
 * editor per cell. Typed keys gather in cChar, and TypeSearch uses cChar, cStore, iSearchCnt and
 * sArray to step through matching rows in oDs.Tables[0].
 */
using System;
using System.Data;

using System.Windows.Forms;
using Shared;
using WSecurity;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;

namespace Masters
{    
    /// <summary>
    /// Class for listing all users and edit its properties.
    /// </summary>
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Method to fill users list.
        /// </summary>
        private int FillGridSearchUsers(GridView grdUsers)
        {
            // Holds the GetData result code; 1 means success, and the value is returned to the
            // caller unchanged on every path except the exception path, which forces -1.
            int iRet = -1;
            string sMsg = string.Empty;
            string sEnd = string.Empty;
            int iTotalRows = 0;
            string sSearchOption = string.Empty;
            string sSearchText = string.Empty;
            // Both queries go to GetData in one call, so ds.Tables[0] holds the user rows and
            // ds.Tables[1] holds the single count value.
            string[] sqry = new string[2];
            string sGroupDesc = "";
            // Separate one-query batch used only by the user-group search to collect matching
            // login names first.
            string[] sQueries = new string[1];
            string sErrorMsg = string.Empty;
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
  
            try            
            {
                // Base row query; every search branch below appends to it, so it has to keep
                // ending in a WHERE clause that further "AND" terms can follow. GROUP_DESC is
                // selected as an empty string and filled in later per row. The WHERE drops
                // disabled users, user_id 1 and one fixed login literal.
                sqry[0] = "*,SELECT ltrim(isnull(SERVER_DESC,'')) as SERVER_DESC,DISCIPLINE,USER_MSTR.LOGIN_NAME, " +
                    "USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.EXT_MAIL_ID, USER_MSTR.NATIONALITY, USER_MSTR.SIGN_FILE_ID, " +
                    "USER_MSTR.VALID_FROM, USER_MSTR.VALID_TO, USER_MSTR.USERDISABLED, USER_MSTR.DENY_EXT_MAIL, USER_MSTR.POP_MSG, USER_MSTR.MESSAGE_TO_POP, " +
                    "USER_MSTR.COST_PER_HR, USER_MSTR.SRV_ID, USER_MSTR.STAFF_CODE, USER_MSTR.DISPLN_CODE, USER_MSTR.ADD1, USER_MSTR.ADD2, USER_MSTR.ADD3, " +
                    "USER_MSTR.ADD4, USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE,USER_MSTR.INITIAL,USER_MSTR.FAX, " +
                    "USER_MSTR.DESIGNATION, USER_MSTR.ORIGIN_CODE, USER_MSTR.DEFAULT_CHECK_OUT_PATH, USER_MSTR.LAST_EDITED_BY, USER_MSTR.LAST_EDITED_ON, USER_MSTR.IS_VIP_USER, USER_MSTR.USER_ID, " +
                 "'' AS GROUP_DESC,DOC_ORG_MSTR.DESCR FROM USER_MSTR " +
                  "LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE  " +
                  "LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID " +
                  "LEFT JOIN ( " +
                            "select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST " +
                            "UNION select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR " +
                            "UNION select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR " +
                            " UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline , 'I' ORIGIN_CODE from DISCIPLINE_MSTR" +
                       " ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE" +
                  "  AND  dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE " +
                  "WHERE USER_MSTR.LOGIN_NAME <> '@&$$&' AND USER_MSTR.USERDISABLED = 0 AND USER_MSTR.user_id<>1 ";


                // Count query with the same WHERE as the row query, so a search condition appended
                // to both keeps the count in step with the rows.
                sqry[1] = "*,SELECT count(*) FROM USER_MSTR LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID WHERE USER_MSTR.LOGIN_NAME <> '@&$$&' AND USER_MSTR.USERDISABLED = 0 AND USER_MSTR.user_id<>1 ";

                // With an empty search box no condition and no ORDER BY is added, and the
                // unfiltered queries run as they stand.
                if (!(tsSearch.Text.Equals("")))
                {
                    tsSearch.Visible = true;
                    // The search column is whatever text in tsSearchcryteria follows position 850,
                    // trimmed; text shorter than that makes Substring throw, which the outer catch
                    // reports as a warning and turns into -1.
                    sSearchOption = tsSearchcryteria.Text.Substring(850, tsSearchcryteria.Text.Length - 850).Trim();
                    // The search text is upper-cased here; the user-group branch below reads
                    // tsSearch.Text again and does not upper-case it.
                    sSearchText = tsSearch.Text.ToString().Trim().ToUpper();
                    if (!tsSearch.Text.ToString().Trim().Equals(""))
                    {
                        // DISCIPLINE is the alias from the derived
                        // vendor/customer/other-unit/discipline table, so it is matched by its
                        // bare quoted name; only the row query is filtered in this branch.
                        if (sSearchOption.ToUpper().Equals("DISCIPLINE"))
                        {
                            // Prefix match: typing "EL" gives AND [DISCIPLINE] like N'EL%'
                            // followed by the ordering by user name.
                            sqry[0] = sqry[0] + "And " + QuoteColumnName(sSearchOption) + " like N'" + oTools.CompileSQL(sSearchText.ToString()) + "%' ORDER BY USER_MSTR.USER_NAME";
                        }
                        else if (sSearchOption.ToUpper().Equals("USER_GROUP_MSTR.GROUP_DESC"))
                        {
                            // Group search runs in two steps: this query finds the distinct logins
                            // in any group whose description starts with the typed text, and those
                            // logins then narrow the main query.
                            sQueries[0] = "*,SELECT DISTINCT LOGIN_NAME FROM USERS_IN_GROUP INNER JOIN USER_GROUP_MSTR ON " +
                                "USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE WHERE GROUP_DESC LIKE N'" + oTools.CompileSQL(tsSearch.Text.Trim()) + "%'";

                            // On failure the error is only logged and nothing is appended, so the
                            // main query runs without the group condition and without ORDER BY.
                            iRet = oTools.GetData(oTools.Native, sQueries, ref ds1, ref sErrorMsg);
                            if (iRet != 1)
                            {
                                try
                                {
                                    oTools.ErrorLog(sErrorMsg, sErrorMsg, " ", this.Name, "Masters");
                                }
                                catch { }
                            }
                            else if (iRet == 1)
                            {
                                string sUserNames = string.Empty;
                                // Builds an OR chain of login equalities, each login passed
                                // through oTools.CompileSQL like the other literals in this
                                // method.
                                if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                                {
                                    foreach (DataRow dr in ds1.Tables[0].Rows)
                                    {
                                        // The first login starts the chain without "OR"; logins a
                                        // and b give " LOGIN_NAME =N'a' OR LOGIN_NAME =N'b'".
                                        if (sUserNames.Length == 0)
                                        {
                                            sUserNames = " LOGIN_NAME =N'" + oTools.CompileSQL(dr["LOGIN_NAME"].ToString()) + "'";
                                        }
                                        else
                                        {
                                            sUserNames = sUserNames + " OR LOGIN_NAME =N'" + oTools.CompileSQL(dr["LOGIN_NAME"].ToString()) + "'";
                                        }
                                    }
                                }
                                if (sUserNames.Length > 0)
                                {
                                    // The parentheses keep the OR chain inside one AND term, so it
                                    // cannot bypass the disabled-user and user_id filters earlier
                                    // in the WHERE.
                                    sqry[0] = sqry[0] + " AND (" + sUserNames + ") ORDER BY USER_MSTR.USER_NAME ";
                                }
                                else
                                {
                                    // No group matched: LOGIN_NAME IS NULL cannot hold together
                                    // with the earlier LOGIN_NAME <> comparison, so the grid comes
                                    // back empty instead of unfiltered.
                                    sqry[0] = sqry[0] + " AND  LOGIN_NAME IS NULL ORDER BY USER_MSTR.USER_NAME ";

                                }
                            }

                        }
                        else
                        {
                            // Any other search option is taken as a column name, wrapped in
                            // brackets by QuoteColumnName, and matched as a prefix in both the row
                            // and count queries.
                            sqry[0] = sqry[0] + "And " + QuoteColumnName(sSearchOption) + " like N'" + oTools.CompileSQL(sSearchText.ToString()) + "%' ORDER BY USER_MSTR.USER_NAME";                            

                            sqry[1] = sqry[1] + "And " + QuoteColumnName(sSearchOption) + " like N'" + oTools.CompileSQL(sSearchText.ToString()) + "%'";
                        }
                    }
                }

                // Runs both queries in one round trip; ds must then hold the rows table and the
                // count table in that order.
                iRet = oTools.GetData(oTools.Native, sqry, ref ds, ref sMsg);    
                if (iRet != 1)
                {
                    
                    // A failed load shows the provider's message and passes the non-1 code back
                    // without touching the grid.
                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;
                }
                // No rows: the empty view is still bound so the grid clears, a warning is shown,
                // and iRet (1 here) is returned.
                if (ds == null || ds.Tables.Count.Equals(0) || ds.Tables[0].Rows.Count <= 0)
                {
                    this.gcUserMaster.DataSource = ds.Tables[0].DefaultView;
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3206"), 1100647, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return iRet;//To Stop Execution
                }
                // With no count row the rows are bound as loaded, without group descriptions or
                // the IMAGE column.
                if (ds == null || ds.Tables.Count.Equals(0) || ds.Tables[1].Rows.Count <= 0)
                {
                    this.gcUserMaster.DataSource = ds.Tables[0].DefaultView;
                        return iRet;
                }

                // The count query's single cell, parsed to an int.
                iTotalRows = Convert.ToInt32(ds.Tables[1].Rows[0][0].ToString());
                // IMAGE is added after loading and set to 0 for every row in the loop below.
                ds.Tables[0].Columns.Add("IMAGE", typeof(System.Int32));

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    sGroupDesc = "";
                    // filluserGroups is called once per row with its login name; only a non-empty
                    // sGroupDesc replaces the blank GROUP_DESC placeholder from the query.
                    filluserGroups(dr["LOGIN_NAME"].ToString(), ref sGroupDesc, ref sEnd);
                    if (sGroupDesc != "")
                    {
                        dr["GROUP_DESC"] = sGroupDesc;
                    }
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dr["IMAGE"] = 0;
                }

                // Bound only after GROUP_DESC and IMAGE are filled, so the grid first shows the
                // completed rows.
                this.gcUserMaster.DataSource = ds.Tables[0].DefaultView;
                // Composite key of LOGIN_NAME and GROUP_DESC; two rows with the same pair would
                // make this throw, which ends in the catch with -1.
                ds.Tables[0].PrimaryKey = new DataColumn[2] { ds.Tables[0].Columns["LOGIN_NAME"], ds.Tables[0].Columns["GROUP_DESC"] };
                // bflag is false while focus moves to the first row, since setting
                // FocusedRowHandle can raise the view's FocusedRowChanged event.
                bflag = false;
                // Focus is reset to row 0 only when the view already has a selection.
                if (grdUsers.SelectedRowsCount > 0)
                {
                    grdUsers.FocusedRowHandle = 0;
                }
                bflag = true;
            }
            catch (Exception ex)
            {
                // Any failure above ends here: message shown, -1 returned, and the log attempt
                // wrapped so a logging error cannot escape.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                iRet = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
            return iRet;
        }

        /// <summary>
        /// Brackets each dot-separated part and doubles any closing bracket: "USER_MSTR.USER_NAME"
        /// becomes "[USER_MSTR].[USER_NAME]", and "a]b" becomes "[a]]b]". Each part is trimmed
        /// first, so "A . B" becomes "[A].[B]".
        /// </summary>
        private static string QuoteColumnName(string sName)
        {
            string[] sParts = sName.Split('.');
            for (int i = 0; i < sParts.Length; i++)
            {
                sParts[i] = "[" + sParts[i].Trim().Replace("]", "]]") + "]";
            }
            return string.Join(".", sParts);
        }

        /// <summary>
        /// Collects typed characters for incremental search: keys are ignored unless at least one
        /// row is selected, and each accepted key is appended to cChar before timer1 is started.
        /// </summary>
        private void gvUserMaster_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (this.gvUserMaster.SelectedRowsCount < 1)
                    return;
                cChar += e.KeyChar.ToString();
                timer1.Start();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Every focus change, whether from the user or from code such as FillGridSearchUsers
        /// setting row 0, runs SelectUser.
        /// </summary>
        private void gvUserMaster_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectUser();
        }

        /// <summary>
        /// Steps through users whose name starts with the typed prefix in cChar: each call selects
        /// the next match not yet visited, and sArray records the row indexes already visited. The
        /// row's index in the copied table is used as the grid row handle, so grid order and table
        /// order have to match.
        /// </summary>
        private void TypeSearch(ref GridView grdUsers, string sField)
        {
            string sUser = string.Empty;
            DataTable dttemp = new DataTable();
            DataView dvtemp = new DataView();
            try
            {
                // Works on a copy of oDs.Tables[0] so that setting RowFilter does not change the
                // view the grid is bound to.
                dttemp = oDs.Tables[0].Copy();
                dvtemp = dttemp.DefaultView;
                foreach (DataRow drUser in dttemp.Rows)
                {
                    sUser = drUser["USER_NAME"].ToString().ToUpper();
                    // The filter uses sField, while the match test below compares the upper-cased
                    // USER_NAME against the upper-cased cChar.
                    dvtemp.RowFilter = sField + " LIKE '" + oTools.CompileSQL(cChar.ToString()) + "%'";

                    // Nothing matches the prefix, so the search stops and the current selection is
                    // kept.
                    if (dvtemp.Count < 1)
                    {
                        break;
                    }
                    // The cycle starts over once every match has been visited (the counter equals
                    // the filtered count) or when the prefix differs from the one last used.
                    // Example: with three "J" users, pressing J four times visits rows 1, 2, 3 and
                    // then row 1 again.
                    if (iSearchCnt == dvtemp.Count || cStore != cChar)
                    {
                        iSearchCnt = 0;
                        this.sArray.Clear();
                    }

                    if (sUser.StartsWith(cChar.ToUpper()))
                    {
                        // Skips rows already visited in this cycle; the first unvisited match is
                        // focused, scrolled into view and selected, and the loop breaks so only
                        // one row moves per call.
                        if (!this.sArray.Contains(dttemp.Rows.IndexOf(drUser)))
                        {
                            iSearchCnt++;
                            grdUsers.ClearSelection();
                            int iSlctdrow = dttemp.Rows.IndexOf(drUser);
                            grdUsers.FocusedRowHandle = iSlctdrow;
                            grdUsers.MakeRowVisible(iSlctdrow, false);
                            grdUsers.SelectRow(iSlctdrow);
                            this.iCount = dttemp.Rows.IndexOf(drUser);
                            this.sArray.Add(this.iCount);
                            this.cStore = cChar;
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }      
        /// <summary>
        /// Builds the table of searchable fields behind gcUserSearch. Built-in fields get IS_CUSTOM
        /// 0 and custom characteristics from the database get IS_CUSTOM 1. The columns are added to
        /// the shared table, so a second call would throw on the duplicate column names and only
        /// log the error.
        /// </summary>
        private void AddSearchFields()
        {
            DataRow dr;
            String[] sQueries = new String[1];
            int iRetval = 0;
            string sErrorMsg = string.Empty;

            try
            {
                // VIEW and VALUE start empty; VALUE is the cell whose editor
                // frmUsersList_CustomRowCellEdit chooses.
                oDtSearchUserDetails.Columns.Add("FIELD_NAME");
                oDtSearchUserDetails.Columns.Add("NAME");
                oDtSearchUserDetails.Columns.Add("IS_CUSTOM", typeof(System.Int32));
                oDtSearchUserDetails.Columns.Add("VIEW");
                oDtSearchUserDetails.Columns.Add("VALUE");

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "User Name";
                // Each FIELD_NAME is the key that frmUsersList_CustomRowCellEdit switches on;
                // names with no matching case there, such as USER_NAME, keep the grid's default
                // editor.
                dr["FIELD_NAME"] = "USER_NAME";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                // AcceptChanges after each insert leaves the built-in rows in Unchanged state
                // before the custom rows are merged.
                oDtSearchUserDetails.AcceptChanges();
                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Login Name";
                dr["FIELD_NAME"] = "LOGIN_NAME";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Designation";
                dr["FIELD_NAME"] = "DESIGNATION";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Discipline";
                dr["FIELD_NAME"] = "DISPLN_CODE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Nationality";
                dr["FIELD_NAME"] = "NATIONALITY";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "User Groups";
                dr["FIELD_NAME"] = "GROUP_DESC";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Windows Login Name";
                dr["FIELD_NAME"] = "AD_USER_NAME";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Windows Domain Name";
                dr["FIELD_NAME"] = "AD_DOMAIN_NAME";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Initial";
                dr["FIELD_NAME"] = "INITIAL";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Email Id";
                dr["FIELD_NAME"] = "EXT_MAIL_ID";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Internal Cost/Hour";
                dr["FIELD_NAME"] = "COST_PER_HR";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "City";
                dr["FIELD_NAME"] = "CITY";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Pin";
                dr["FIELD_NAME"] = "PIN";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Phone";
                dr["FIELD_NAME"] = "PHONE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Mobile";
                dr["FIELD_NAME"] = "MOBILE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Fax";
                dr["FIELD_NAME"] = "FAX";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Staff Code";
                dr["FIELD_NAME"] = "STAFF_CODE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Address Line 1";
                dr["FIELD_NAME"] = "ADD1";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Address Line 2";
                dr["FIELD_NAME"] = "ADD2";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Address Line 3";
                dr["FIELD_NAME"] = "ADD3";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Address Line 4";
                dr["FIELD_NAME"] = "ADD4";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "User Valid Date";
                dr["FIELD_NAME"] = "VALID_DATE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Default Check out Path";
                dr["FIELD_NAME"] = "DEFAULT_CHECK_OUT_PATH";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Default Server";
                dr["FIELD_NAME"] = "DEFAULT_SERVER_ID";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "VIP user";
                dr["FIELD_NAME"] = "IS_VIP_USER";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Disabled";
                dr["FIELD_NAME"] = "USERDISABLED";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "External Mail denied";
                dr["FIELD_NAME"] = "DENY_EXT_MAIL";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Enable Project Security";
                dr["FIELD_NAME"] = "ENABLE_PROJ_SECURITY";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Origin";
                dr["FIELD_NAME"] = "ORIGIN_CODE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                dr = oDtSearchUserDetails.NewRow();
                dr["NAME"] = "Origin Type";
                dr["FIELD_NAME"] = "ORIGIN_TYPE";
                dr["IS_CUSTOM"] = 0;
                oDtSearchUserDetails.Rows.Add(dr);
                oDtSearchUserDetails.AcceptChanges();

                // Reads custom characteristics for object type 20 and aliases them to NAME,
                // FIELD_NAME and IS_CUSTOM so they line up with the built-in columns. CHAR_ID,
                // DATA_TYPE, LOV_TYPE, FIELD_SIZE, DECIMAL_SIZE and CLASS_ID come along and are
                // read later when choosing an editor.
                sQueries[0] = "*,SELECT DISTINCT CM.CHAR_NAME AS NAME ,COT.FIELD_NAME,1 AS IS_CUSTOM," +
                              "CM.CHAR_ID,CM.DATA_TYPE,CM.LOV_TYPE,CM.FIELD_SIZE,CM.DECIMAL_SIZE,CCM.CLASS_ID " +
                              "FROM CUSTOM_OBJ_TYPE_CLASS_LINK CO   INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON " +
                              "CCM.CLASS_ID=CO.CLASS_ID   INNER JOIN CUSTOM_CHAR_MSTR CM ON CM.CHAR_ID=CCM.CHAR_ID   INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID " +
                              "AND COT.OBJECT_TYPE = 20  WHERE OBJ_TYPE=" + (20).ToString();
           
                iRetval = oTools.GetData(oTools.Native, sQueries, ref oDsCustom, ref sErrorMsg);

                // Only -1 stops here, and it returns before the binding below, which leaves the
                // search grid unbound.
                if (iRetval == -1)
                {
                    try
                    {
                        oTools.ErrorLog(sErrorMsg, sErrorMsg, "", this.Name, "Masters");
                    }
                    catch { }
                    return;
                }


                if (oDtSearchUserDetails != null && oDtSearchUserDetails.Rows.Count > 0)
                {
                    if (oDsCustom != null && oDsCustom.Tables.Count > 0 && oDsCustom.Tables[0].Rows.Count > 0) 
                    {
                        // Merge adds columns missing from oDtSearchUserDetails, so the table gains
                        // CHAR_ID, DATA_TYPE and the other custom columns; built-in rows hold
                        // nulls there.
                        oDtSearchUserDetails.Merge(oDsCustom.Tables[0]);
                    }
                }

             
                // The view is assigned before the data source so the rows show in gvUserSearchDet.
                gcUserSearch.MainView = gvUserSearchDet;
                gcUserSearch.DataSource = oDtSearchUserDetails.DefaultView;
              
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }
        private void gvUserSearchDet_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                string sFeildName = string.Empty;
                GridView ogv = sender as GridView;

                sFeildName = ogv.GetRowCellDisplayText(e.RowHandle, ogv.Columns["FIELD_NAME"]).ToString();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

        /// <summary>
        /// Picks the editor for each cell in the value column. Built-in rows are chosen by
        /// FIELD_NAME, and custom rows by LOV_TYPE and DATA_TYPE. Repository items are shared by
        /// every cell that uses them, so range, float and mask settings on rpiNumber are set again
        /// on each request for the current row.
        /// </summary>
        private void frmUsersList_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) 
        {


            int iLOVType = 0;
            int iDataType = 0;
            int iClassId = 0;
            int iCharId = 0;
            string sError = string.Empty;
            try
            {
                // Only the value column gets a custom editor; every other column keeps its
                // default.
                if (e.Column != gcValue) return;
                // Reads the row from whatever view is gcUserSearch's main view, which
                // AddSearchFields sets to gvUserSearchDet.
                DataRow dr = ((GridView)gcUserSearch.MainView).GetDataRow(e.RowHandle);
                if (oTools.ConvertToInt(dr["IS_CUSTOM"].ToString().Trim()) == 0)
                {
                    switch (dr["FIELD_NAME"].ToString().Trim())
                    {
                        case "DISPLN_CODE":
                            e.RepositoryItem = repDiscipline;
                            // The row handle is stored on the editor's first button, so code
                            // reading that button's Tag can find the row it was opened for; the
                            // same is done for group and origin-type editors.
                            this.repDiscipline.Buttons[0].Tag = e.RowHandle;
                            break;
                        case "GROUP_DESC":
                            e.RepositoryItem = repUserGroups;
                            this.repUserGroups.Buttons[0].Tag = e.RowHandle;
                            break;
                        case "COST_PER_HR":
                            e.RepositoryItem = repCostPerHr;
                            // The cost editor always accepts decimals.
                            repCostPerHr.IsFloatValue = true;
                            break;
                        case "ORIGIN_TYPE":
                            e.RepositoryItem = repOriginType;
                            this.repOriginType.Buttons[0].Tag = e.RowHandle;
                            break;
                        case "IS_VIP_USER":
                            e.RepositoryItem = repchkVIP;
                            break;
                        case "USERDISABLED":
                            e.RepositoryItem = repchkDisabled;
                            break;
                        case "DENY_EXT_MAIL":
                            e.RepositoryItem = repchkExternalMailDenied;
                            break;
                        case "ENABLE_PROJ_SECURITY":
                            e.RepositoryItem = repchkEnablePrjSecurity;
                            break;
                        case "ORIGIN_CODE":
                            e.RepositoryItem = repComboOrigin;
                            break;
                        case "VALID_DATE":
                            e.RepositoryItem = repUserValidDate;
                            break;
                        case "DEFAULT_SERVER_ID":
                             e.RepositoryItem = rpiCboServers;
                            break;
                    }
                }
                else
                {
                    // Each custom attribute goes through oTools.ConvertToInt on its text, since
                    // merged rows hold these values as database types and built-in rows hold
                    // nulls.
                    iLOVType = oTools.ConvertToInt(dr["LOV_TYPE"].ToString().Trim());
                    iDataType = oTools.ConvertToInt(dr["DATA_TYPE"].ToString().Trim());
                    iClassId = oTools.ConvertToInt(dr["CLASS_ID"].ToString().Trim());
                    iCharId = oTools.ConvertToInt(dr["CHAR_ID"].ToString().Trim());
                    int iFieldSize = oTools.ConvertToInt(dr["FIELD_SIZE"].ToString());
                    int iDecimalSize = oTools.ConvertToInt(dr["DECIMAL_SIZE"].ToString());
                    // LOV_TYPE 0 means free entry, chosen by DATA_TYPE: 0 is a number with a
                    // range, 1 is text, 2 is a number with range and mask, and 3 is a date. Any
                    // other value gets no custom editor.
                    if (iLOVType == 0)
                    {
                        if (iDataType == 0)
                        {
                            // The range comes from FIELD_SIZE: size 4 gives a maximum of 10^4 - 1
                            // = 9999 and a minimum of -(10^3 - 1) = -999.
                            rpiNumber.MaxValue = Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize))) - 1);
                            rpiNumber.MinValue = 0 - Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize - 1))) - 1);
                            // A DECIMAL_SIZE of 0 limits the editor to whole numbers.
                            if (iDecimalSize == 0)
                                rpiNumber.IsFloatValue = false;
                            else
                                rpiNumber.IsFloatValue = true;

                            e.RepositoryItem = rpiNumber;
                        }
                        else if (iDataType == 3)
                        {
                            e.RepositoryItem = rpiDate;
                        }
                        else if (iDataType == 2)
                        {
                            rpiNumber.MaxValue = Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize))) - 1);
                            rpiNumber.MinValue = 0 - Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize - 1))) - 1);

                            e.RepositoryItem = rpiNumber;
                            rpiNumber.MaxValue = Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize))) - 1);
                            rpiNumber.MinValue = 0 - Convert.ToDecimal(Math.Pow(10, (Convert.ToDouble(iFieldSize - 1))) - 1);
                            if (iDecimalSize == 0)
                                rpiNumber.IsFloatValue = false;
                            else
                                rpiNumber.IsFloatValue = true;
                            // The numeric mask puts FIELD_SIZE minus DECIMAL_SIZE digits before
                            // the point and DECIMAL_SIZE digits after it: size 6 with 2 decimals
                            // gives "####.##", and size 5 with 0 decimals gives "#####" with no
                            // point.
                            rpiNumber.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                            string sEditMask = string.Empty;
                            for (int c = 0; c < (iFieldSize - iDecimalSize); c++)
                            {
                                sEditMask = sEditMask + "#";
                            }
                            if (iDecimalSize > 0)
                            {
                                sEditMask = sEditMask + ".";
                                for (int c = 0; c < iDecimalSize; c++)
                                {
                                    sEditMask = sEditMask + "#";
                                }
                            }

                            rpiNumber.Mask.EditMask = sEditMask;
                        }
                        else if (iDataType == 1)
                        {
                            e.RepositoryItem = rpiText;
                        }
                    }
                    else
                    {
                        // A nonzero LOV_TYPE uses the shared combo box, and LoadLov is called with
                        // this row's class and characteristic ids; its error text goes into sError
                        // and is not checked here.
                        e.RepositoryItem = rpiComboBox;
                        LoadLov(iClassId, iCharId, ref sError);
                    
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Errors while choosing an editor are only logged, so the cell keeps whatever
                // editor it had.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Masters");
                }
                catch { }
            }
        }

    }
}
