/*
 * Loads the active user accounts into the users grid, with each user's group names merged in.
 * Three queries are built and run together through oTools.GetData into the form's oDs data set:
 * user details, a count of active users, and every group membership. Which user query is used
 * depends on whether extra view fields are configured, whether origin administration is enabled,
 * and whether the login is ADMIN. The group rows are then folded into each user row in memory. The
 * table is bound to gcUserMaster through the given view, the previously sorted column's order is
 * reapplied, and the first row gets focus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the status from oTools.GetData (the success path only runs when it is 1), or -1
        /// when an exception is caught; an empty user result still returns 1 but leaves the grid's
        /// data source unchanged.
        /// </summary>
        private int FillGridUsers(DevExpress.XtraGrid.Views.Grid.GridView grdUsers)
        {
            // Starts at -1 so that a failure before GetData runs is reported as an error.
            int iReturn = -1;
            string sMsg = "";
            // The query order matters: index 0 fills oDs.Tables[0] (users), index 1 Tables[1]
            // (active count) and index 2 Tables[2] (group links), and the code below reads the
            // tables by those positions.
            string[] sSQLs = new string[3];
            int iCountRows = 0;
            string sGroups = "";
            try
            {
                // Taken only when extra view fields are configured, origin administration is on,
                // and the login, compared upper-cased, is not ADMIN; an ADMIN login with origin
                // administration on falls to the final else branch.
                if (msSQLViewFieldNames.Length > 0 && iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
                {
                    // The origin filter keeps users whose ORIGIN_ID is one the logged-in user may
                    // see. A user's origin AO qualifies if it equals the login's own origin UO; or
                    // if both have ORIGIN = 3; or if ORIGIN_SUB_ORIGIN_LINK has a row from UO to
                    // AO, where -1 on either side matches any origin with ORIGIN = 3. User_id 1
                    // and disabled users are always excluded.
                    sSQLs[0] = "*,SELECT    ltrim(isnull(SERVER_DESC,'')) as SERVER_DESC,DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.NATIONALITY,  ltrim(isnull(USER_MSTR.EXT_MAIL_ID,'')) EXT_MAIL_ID, USER_MSTR.SIGN_FILE_ID, USER_MSTR.VALID_FROM,"
                    + "USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED,  "
                    + "CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , USER_MSTR.POP_MSG,  "
                    + "ltrim(isnull(USER_MSTR.MESSAGE_TO_POP,'')) MESSAGE_TO_POP, USER_MSTR.COST_PER_HR, USER_MSTR.SRV_ID, ltrim(isnull(USER_MSTR.STAFF_CODE,'')) STAFF_CODE,   "
                    + "USER_MSTR.DISPLN_CODE  ,ltrim(isnull(USER_MSTR.ADD1,'')) ADD1, ltrim(isnull(USER_MSTR.ADD2,'')) ADD2, "
                    + "ltrim(isnull(USER_MSTR.ADD3,'')) ADD3, ltrim(isnull(USER_MSTR.ADD4,'')) ADD4,   ltrim(isnull(USER_MSTR.CITY,'')) CITY, ltrim(isnull(USER_MSTR.PIN,'')) PIN, "
                    + "ltrim(isnull(USER_MSTR.PHONE,'')) PHONE, ltrim(isnull(USER_MSTR.MOBILE,'')) MOBILE, ltrim(isnull(USER_MSTR.FAX,'')) FAX,   USER_MSTR.DESIGNATION, "
                    + "USER_MSTR.ORIGIN_CODE,  ltrim(isnull(USER_MSTR.DEFAULT_CHECK_OUT_PATH,'')) DEFAULT_CHECK_OUT_PATH,  ltrim(isnull(USER_MSTR.AD_USER_NAME,'')) AD_USER_NAME,"
                    + "ltrim(isnull(USER_MSTR.AD_DOMAIN_NAME,'')) AD_DOMAIN_NAME, ltrim(isnull(USER_MSTR.INITIAL,''))  INITIAL, "
                    + "CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , USER_MSTR.LAST_EDITED_BY, "
                    + "USER_MSTR.LAST_EDITED_ON,CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER,  '' AS GROUP_DESC,'' AS IS_PRIMARY,DOC_ORG_MSTR.DESCR "
                + ", USER_MSTR.CREATED_BY,USER_MSTR.CREATED_ON, USER_MSTR.USER_ID ," + msSQLViewFieldNames + " FROM USER_MSTR   LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE "
                    + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID   LEFT JOIN (  select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST "
                    + "  UNION  select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR  UNION  select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME "
                    + "discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR    UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline , "
                    + "'I' ORIGIN_CODE from DISCIPLINE_MSTR   ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND  dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE " + this.msSQLViewJoins + " where USER_MSTR.USERDISABLED = 0 "
                    + "and USER_MSTR.user_id<>1 and USER_MSTR.ORIGIN_ID "
                    + "IN"
                    + "(SELECT ORIGIN_ID FROM "
                    + "(SELECT AO.ORIGIN_ID "
                    + "FROM USER_MSTR UMO "
                    + "INNER JOIN ORIGIN UO "
                    + "ON UMO.ORIGIN_ID = UO.ORIGIN_ID "
                    + "CROSS JOIN ORIGIN AO "
                    + "WHERE (UO.ORIGIN_ID = AO.ORIGIN_ID "
                    + "OR (UO.ORIGIN = AO.ORIGIN AND UO.ORIGIN=3) "
                    + "OR EXISTS "
                    + "( "
                    + "SELECT 1 "
                    + "FROM ORIGIN_SUB_ORIGIN_LINK OSOL "
                    + "LEFT JOIN ORIGIN O "
                    + "ON O.ORIGIN_ID = OSOL.SUB_ORIGIN_ID "
                    + "WHERE (OSOL.ORIGIN_ID  = UO.ORIGIN_ID "
                    + "OR (OSOL.ORIGIN_ID  = -1 AND UO.ORIGIN = 3)) "
                    + "AND ( ((OSOL.SUB_ORIGIN_ID = AO.ORIGIN_ID) "
                    + "OR (OSOL.SUB_ORIGIN_ID = -1 "
                    + " AND AO.ORIGIN = 3)          )        )       )     )   AND UMO.LOGIN_NAME = '" + oTools.CompileSQL(oTools.LoginName) + "' ) A)"; 
                }else if (iEnableOriginAdministration == 0 && msSQLViewFieldNames.Length > 0)
                {
                    // With origin administration switched off, every active account is shown
                    // except user_id 1, with no origin filter.
                    sSQLs[0] = "*,SELECT    ltrim(isnull(SERVER_DESC,'')) as SERVER_DESC,DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.NATIONALITY,  ltrim(isnull(USER_MSTR.EXT_MAIL_ID,'')) EXT_MAIL_ID, USER_MSTR.SIGN_FILE_ID, USER_MSTR.VALID_FROM,"
                + "USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED,  "
                + "CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , USER_MSTR.POP_MSG,  "
                + "ltrim(isnull(USER_MSTR.MESSAGE_TO_POP,'')) MESSAGE_TO_POP, USER_MSTR.COST_PER_HR, USER_MSTR.SRV_ID, ltrim(isnull(USER_MSTR.STAFF_CODE,'')) STAFF_CODE,   "
                + "USER_MSTR.DISPLN_CODE  ,ltrim(isnull(USER_MSTR.ADD1,'')) ADD1, ltrim(isnull(USER_MSTR.ADD2,'')) ADD2, "
                + "ltrim(isnull(USER_MSTR.ADD3,'')) ADD3, ltrim(isnull(USER_MSTR.ADD4,'')) ADD4,   ltrim(isnull(USER_MSTR.CITY,'')) CITY, ltrim(isnull(USER_MSTR.PIN,'')) PIN, "
                + "ltrim(isnull(USER_MSTR.PHONE,'')) PHONE, ltrim(isnull(USER_MSTR.MOBILE,'')) MOBILE, ltrim(isnull(USER_MSTR.FAX,'')) FAX,   USER_MSTR.DESIGNATION, "
                + "USER_MSTR.ORIGIN_CODE,  ltrim(isnull(USER_MSTR.DEFAULT_CHECK_OUT_PATH,'')) DEFAULT_CHECK_OUT_PATH,  ltrim(isnull(USER_MSTR.AD_USER_NAME,'')) AD_USER_NAME,"
                + "ltrim(isnull(USER_MSTR.AD_DOMAIN_NAME,'')) AD_DOMAIN_NAME, ltrim(isnull(USER_MSTR.INITIAL,''))  INITIAL, "
                + "CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , USER_MSTR.LAST_EDITED_BY, "
                + "USER_MSTR.LAST_EDITED_ON,CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER,  '' AS GROUP_DESC,'' AS IS_PRIMARY,DOC_ORG_MSTR.DESCR "
                    + ", USER_MSTR.CREATED_BY,USER_MSTR.CREATED_ON ,USER_MSTR.USER_ID ," + msSQLViewFieldNames + " FROM USER_MSTR   LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE "
                + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID   LEFT JOIN (  select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST "
                + "  UNION  select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR  UNION  select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME "
                + "discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR    UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline , "
                + "'I' ORIGIN_CODE from DISCIPLINE_MSTR   ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND  dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE " + this.msSQLViewJoins + " where USER_MSTR.USERDISABLED = 0 "
                + "and USER_MSTR.user_id<>1"; 
                }else
                {
                    // The fallback covers an empty msSQLViewFieldNames, an ADMIN login with origin
                    // administration on, and any negative iEnableOriginAdministration. It selects
                    // the same base columns without the extra view fields or msSQLViewJoins.
                    // ltrim(isnull(x,'')) turns NULL into an empty string and drops leading
                    // spaces. The Yes/No CASE columns give 'No' for anything but 1, NULL included.
                    // The DISCIPLINE name is matched on both code and ORIGIN_CODE, so a user with
                    // ORIGIN_CODE 'C' takes the NAME from CUSTOMER_MSTR for their DISPLN_CODE.
                    sSQLs[0] = "*,SELECT    ltrim(isnull(SERVER_DESC,'')) as SERVER_DESC,DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.NATIONALITY,  ltrim(isnull(USER_MSTR.EXT_MAIL_ID,'')) EXT_MAIL_ID, USER_MSTR.SIGN_FILE_ID, USER_MSTR.VALID_FROM,"
                + "USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED,  "
                + "CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , USER_MSTR.POP_MSG,  "
                + "ltrim(isnull(USER_MSTR.MESSAGE_TO_POP,'')) MESSAGE_TO_POP, USER_MSTR.COST_PER_HR, USER_MSTR.SRV_ID, ltrim(isnull(USER_MSTR.STAFF_CODE,'')) STAFF_CODE,   "
                + "USER_MSTR.DISPLN_CODE  ,ltrim(isnull(USER_MSTR.ADD1,'')) ADD1, ltrim(isnull(USER_MSTR.ADD2,'')) ADD2, "
                + "ltrim(isnull(USER_MSTR.ADD3,'')) ADD3, ltrim(isnull(USER_MSTR.ADD4,'')) ADD4,   ltrim(isnull(USER_MSTR.CITY,'')) CITY, ltrim(isnull(USER_MSTR.PIN,'')) PIN, "
                + "ltrim(isnull(USER_MSTR.PHONE,'')) PHONE, ltrim(isnull(USER_MSTR.MOBILE,'')) MOBILE, ltrim(isnull(USER_MSTR.FAX,'')) FAX,   USER_MSTR.DESIGNATION, "
                + "USER_MSTR.ORIGIN_CODE,  ltrim(isnull(USER_MSTR.DEFAULT_CHECK_OUT_PATH,'')) DEFAULT_CHECK_OUT_PATH,  ltrim(isnull(USER_MSTR.AD_USER_NAME,'')) AD_USER_NAME,"
                + "ltrim(isnull(USER_MSTR.AD_DOMAIN_NAME,'')) AD_DOMAIN_NAME, ltrim(isnull(USER_MSTR.INITIAL,''))  INITIAL, "
                + "CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , USER_MSTR.LAST_EDITED_BY, "
                + "USER_MSTR.LAST_EDITED_ON,CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER,  '' AS GROUP_DESC,'' AS IS_PRIMARY,DOC_ORG_MSTR.DESCR,USER_MSTR.CREATED_BY,USER_MSTR.CREATED_ON "
                    + ", USER_MSTR.USER_ID FROM USER_MSTR   LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE "
                + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID   LEFT JOIN (  select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST "
                + "  UNION  select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR  UNION  select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME "
                + "discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR    UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline , "
                + "'I' ORIGIN_CODE from DISCIPLINE_MSTR   ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND  dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE where USER_MSTR.USERDISABLED = 0 "
                + "and USER_MSTR.user_id<>1"; 
                }
                // For a non-ADMIN login with origin administration on, sSQLs[0] is reassigned
                // here, whatever branch ran above. The resulting query has the origin filter but
                // not the extra view fields or msSQLViewJoins.
                if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
                {
                    // GROUP_DESC and IS_PRIMARY are selected as empty strings so the data table
                    // already has these columns for the group merge below to fill.
                    sSQLs[0] = "*,SELECT    ltrim(isnull(SERVER_DESC,'')) as SERVER_DESC,DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.PASSWORD, USER_MSTR.USER_NAME, USER_MSTR.NATIONALITY,  ltrim(isnull(USER_MSTR.EXT_MAIL_ID,'')) EXT_MAIL_ID, USER_MSTR.SIGN_FILE_ID, USER_MSTR.VALID_FROM,"
                    + "USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED,  "
                    + "CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , USER_MSTR.POP_MSG,  "
                    + "ltrim(isnull(USER_MSTR.MESSAGE_TO_POP,'')) MESSAGE_TO_POP, USER_MSTR.COST_PER_HR, USER_MSTR.SRV_ID, ltrim(isnull(USER_MSTR.STAFF_CODE,'')) STAFF_CODE,   "
                    + "USER_MSTR.DISPLN_CODE  ,ltrim(isnull(USER_MSTR.ADD1,'')) ADD1, ltrim(isnull(USER_MSTR.ADD2,'')) ADD2, "
                    + "ltrim(isnull(USER_MSTR.ADD3,'')) ADD3, ltrim(isnull(USER_MSTR.ADD4,'')) ADD4,   ltrim(isnull(USER_MSTR.CITY,'')) CITY, ltrim(isnull(USER_MSTR.PIN,'')) PIN, "
                    + "ltrim(isnull(USER_MSTR.PHONE,'')) PHONE, ltrim(isnull(USER_MSTR.MOBILE,'')) MOBILE, ltrim(isnull(USER_MSTR.FAX,'')) FAX,   USER_MSTR.DESIGNATION, "
                    + "USER_MSTR.ORIGIN_CODE,  ltrim(isnull(USER_MSTR.DEFAULT_CHECK_OUT_PATH,'')) DEFAULT_CHECK_OUT_PATH,  ltrim(isnull(USER_MSTR.AD_USER_NAME,'')) AD_USER_NAME,"
                    + "ltrim(isnull(USER_MSTR.AD_DOMAIN_NAME,'')) AD_DOMAIN_NAME, ltrim(isnull(USER_MSTR.INITIAL,''))  INITIAL, "
                    + "CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , USER_MSTR.LAST_EDITED_BY, "
                    + "USER_MSTR.LAST_EDITED_ON,CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER, '' AS GROUP_DESC,'' AS IS_PRIMARY,DOC_ORG_MSTR.DESCR "
                    + ", USER_MSTR.CREATED_BY,USER_MSTR.CREATED_ON,USER_MSTR.USER_ID FROM USER_MSTR   LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE "
                    + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID   LEFT JOIN (  select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST "
                    + "  UNION  select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR  UNION  select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME "
                    + "discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR    UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline , "
                    + "'I' ORIGIN_CODE from DISCIPLINE_MSTR   ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND  dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE where USER_MSTR.USERDISABLED = 0 "
                    + "and USER_MSTR.user_id<>1 and USER_MSTR.ORIGIN_ID "
                    + "IN"
                    + "(SELECT ORIGIN_ID FROM "
                    + "(SELECT AO.ORIGIN_ID "
                    + "FROM USER_MSTR UMO "
                    + "INNER JOIN ORIGIN UO "
                    + "ON UMO.ORIGIN_ID = UO.ORIGIN_ID "
                    + "CROSS JOIN ORIGIN AO "
                    + "WHERE (UO.ORIGIN_ID = AO.ORIGIN_ID "
                    + "OR (UO.ORIGIN = AO.ORIGIN AND UO.ORIGIN=3) "
                    + "OR EXISTS "
                    + "( "
                    + "SELECT 1 "
                    + "FROM ORIGIN_SUB_ORIGIN_LINK OSOL "
                    + "LEFT JOIN ORIGIN O "
                    + "ON O.ORIGIN_ID = OSOL.SUB_ORIGIN_ID "
                    + "WHERE (OSOL.ORIGIN_ID  = UO.ORIGIN_ID "
                    + "OR (OSOL.ORIGIN_ID  = -1 AND UO.ORIGIN = 3)) "
                    + "AND ( ((OSOL.SUB_ORIGIN_ID = AO.ORIGIN_ID) "
                    + "OR (OSOL.SUB_ORIGIN_ID = -1 "
                    + " AND AO.ORIGIN = 3)          )        )       )     )   AND UMO.LOGIN_NAME = '" + oTools.CompileSQL(oTools.LoginName) + "' ) A)";
                }
                // This count covers every enabled account, including user_id 1 and users outside
                // the login's origins, so it can exceed the grid's row count.
                sSQLs[1] = "*,SELECT count(*) FROM USER_MSTR where USER_MSTR.USERDISABLED = 0";
                // Every group membership is loaded at once, with no filter, and matched to users
                // in memory by LOGIN_NAME.
                sSQLs[2] = "*,SELECT USERS_IN_GROUP.GROUP_CODE,USERS_IN_GROUP.IS_PRIMARY,LOGIN_NAME,USER_GROUP_MSTR.GROUP_DESC FROM USERS_IN_GROUP INNER JOIN USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE ";
                // All three queries run in one call; oDs is passed by ref and replaced with the
                // results.
                iReturn = oTools.GetData(oTools.Native, sSQLs, ref oDs, ref sMsg);
                // Any status other than 1 is treated as failure: the message returned by GetData
                // is shown and the status is passed back unchanged.
                if (iReturn != 1)
                {
                    MessageBox.Show(sMsg, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return iReturn;
                }

                // Binding only happens when the user query returned at least one row; otherwise
                // the grid keeps whatever it showed before.
                if ((oDs != null && !oDs.Tables.Count.Equals(0)) && oDs.Tables[0].Rows.Count > 0)
                {
                    // Tables[1] is expected to hold a single row with the count; if it has no
                    // rows, the method returns before binding anything.
                    if ((oDs != null && !oDs.Tables.Count.Equals(0)) && oDs.Tables[1].Rows.Count > 0)
                    {
                        iCountRows = Convert.ToInt32(oDs.Tables[1].Rows[0][0].ToString());
                    }
                    else
                    {
                        return iReturn;
                    }
                    // Added after the query so every row gets IMAGE = 0 in the loop further down.
                    oDs.Tables[0].Columns.Add("IMAGE", typeof(Int32));
                    // For each user, the matching group rows are joined into GROUP_DESC, and the
                    // primary group's description goes into IS_PRIMARY.
                    foreach (DataRow oRow in oDs.Tables[0].Rows)
                    {
                        sGroups = "";
                        // DataTable.Select uses a filter expression with the login name in single
                        // quotes, so the name is passed through oTools.CompileSQL before it is
                        // embedded.
                        foreach (DataRow dr in oDs.Tables[2].Select("LOGIN_NAME ='" + oTools.CompileSQL(oRow["LOGIN_NAME"].ToString()) + "'"))
                        {
                            // Each description gets a trailing comma; for groups Admins and
                            // Editors this builds "Admins,Editors,".
                            sGroups = sGroups + dr["GROUP_DESC"].ToString() + ",";
                        }
                        if (sGroups != "")
                        {
                            // Drops the final comma, so "Admins,Editors," becomes
                            // "Admins,Editors"; a user with no groups keeps the empty string from
                            // the query.
                            sGroups = sGroups.Remove(sGroups.Length - 1);
                        }
                        if (sGroups != "")
                        {
                            oRow["GROUP_DESC"] = sGroups;
                        }
                        // Only rows flagged IS_PRIMARY = 1 are taken; if several match, the first
                        // one returned is used.
                        DataRow[] dr1 = oDs.Tables[2].Select("LOGIN_NAME ='" + oTools.CompileSQL(oRow["LOGIN_NAME"].ToString()) + "' AND IS_PRIMARY = 1");
                        if (dr1 != null && dr1.Length > 0)
                        {
                            oRow["IS_PRIMARY"] = dr1[0]["GROUP_DESC"].ToString();
                        }
                    }
                    // Every row gets image index 0, whatever its values.
                    foreach (DataRow oTemp in oDs.Tables[0].Rows)
                    {
                        oTemp["IMAGE"] = 0;
                    }
                    // Each pass overwrites sortedColumn, so after the loop it holds the last
                    // column in the view's sort list; with no sorted columns, the field keeps its
                    // earlier value.
                    for (int i = 0; i < grdUsers.SortedColumns.Count; i++)
                    {
                        sortedColumn = grdUsers.SortedColumns[i];
                    }
                    // The grid is bound to the table's DefaultView, not to the table itself.
                    gcUserMaster.DataSource = oDs.Tables[0].DefaultView;
                    gcUserMaster.MainView = grdUsers;
                    // After rebinding, the remembered sort order is applied again to the column
                    // with the same field name. BeginSort and EndSort group the change into one
                    // re-sort.
                    if (sortedColumn != null)
                    {
                        grdUsers.BeginSort();
                        grdUsers.Columns[sortedColumn.FieldName.ToString()].SortOrder = sortedColumn.SortOrder;
                        grdUsers.EndSort();
                    }
                    
                    // LOGIN_NAME plus the merged GROUP_DESC becomes the key. Each pair must be
                    // unique across rows, or setting PrimaryKey throws and the catch block reports
                    // it.
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["LOGIN_NAME"], oDs.Tables[0].Columns["GROUP_DESC"] };
                    // bflag is held false only while focus moves to the first row, and is set back
                    // to true straight after.
                    bflag = false;
                    if (grdUsers.RowCount > 0)
                        grdUsers.FocusedRowHandle = 0;
                    bflag = true;
                }
            }
            catch (Exception exp)
            {
                // Any exception in the query building, merging or binding is shown as a warning,
                // and the method returns -1.
                MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                iReturn = -1;
                try
                {
                    // Logging is wrapped in its own try block so a logging failure does not
                    // replace the original error; such a failure is swallowed silently.
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "Masters");
                }
                catch { }
                return iReturn;
            }
            // Reached only after a successful GetData, so the value here is 1 whether or not rows
            // were bound.
            return iReturn;
        }
    }
}
