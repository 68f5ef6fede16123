/*
 * Runs the advanced user search for the users list grid. SearchUserDetails reads criterion rows
 * (FIELD_NAME, VALUE) from oDtSearchUserDetails into local filters. It then asks
 * CustomProperties.Custom for extra join and WHERE text, and picks one of three base SELECT
 * statements depending on origin administration and whether the login is ADMIN. Each filter that
 * was given becomes a prefix LIKE or equality clause. An optional second query finds users by
 * group description, and the main result is cut down to the logins it returns. The final table
 * gets GROUP_DESC filled per row, is bound to gcUserMaster, and errors go to the log instead of
 * being raised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Shared;
using WMsg;

namespace Masters
{
    public partial class frmUsersList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Its inputs are the form members
        /// oDtSearchUserDetails, msSQLViewFieldNames, msSQLViewJoins, iEnableOriginAdministration
        /// and oTools. It writes sCustomInnerJoins, sCustomWhereQuery, sJoinLov and the grid's
        /// DataSource. Exceptions are logged through oTools.ErrorLog and swallowed, so a failure
        /// before the binding step leaves the grid as it was.
        /// </summary>
        private void SearchUserDetails()
        {
            // String criteria start empty. An empty string means the criterion was not given, and
            // each clause further down is appended only when its variable is non-empty.
            string sSQLUserName = string.Empty;
            string sSQLLogInName = string.Empty;
            string sSQLDesignation = string.Empty;
            string sDiscName = string.Empty;
            string sSQLNationality = string.Empty;
            string sUserGroup = string.Empty;
            string sSQLADUserName = string.Empty;
            string sSQLADDomainName = string.Empty;

            string sSQLIntial = string.Empty;
            string sSQLExtMailId = string.Empty;
            string sSQLCosPerHr = string.Empty;

            //Capability Search Fields
            string sSQLCity = string.Empty;
            string sSQLPin = string.Empty;
            string sSQLPhone = string.Empty;
            string sSQLMobile = string.Empty;
            string sSQLFax = string.Empty;

            string sSQLStaffCode = string.Empty;
            string sSQLAdd1 = string.Empty;
            string sSQLAdd2 = string.Empty;
            string sSQLAdd3 = string.Empty;
            string sSQLAdd4 = string.Empty;

            string sSQLValidDate = string.Empty;
            string sSQLDefaultPath = string.Empty;
            string sSQLDefaultServerID = string.Empty;
            // The four flag criteria use -1 to mean not given. Any other integer read from the
            // criteria table is compared directly with the matching column.
            int iIsVipUser = -1;
            int iUserDisabled = -1;
            int iDenyExtMail = -1;
            int iEnableProjSec = -1;
            // sOrigin and sDiscipline are combined after the loop, not turned into clauses one by
            // one, because the clause they produce depends on whether both are present.
            string sOrigin = string.Empty;
            string sDiscipline = string.Empty;
            // Slot 0 receives the main user query and slot 1 the optional group query. Slot 1
            // stays null when no group description is entered, and the result handling below
            // treats a single returned table as no group filter.
            string[] sSQLFields = new string[2];
            string sSQL = string.Empty;
            DataSet oDsFields = new DataSet();
            int iRows = -1;
            string sErrorMsg = string.Empty;
            DataSet oDataSet = new DataSet();
            // Set to 1 when any built-in or custom criterion is present. It decides whether a
            // WHERE or AND joiner is appended after the base query.
            int iIsAnyExtendedPropertiesUsed = 0;

            try
            {
                this.PostEditor();

                // Each row of oDtSearchUserDetails carries a FIELD_NAME and a VALUE. Rows with a
                // blank VALUE are skipped, and names are matched exactly and case-sensitively
                // after trimming. Names not listed here are left to the custom-property search. If
                // two rows share a FIELD_NAME, the later row wins.
                foreach (DataRow drSearchRow in oDtSearchUserDetails.Rows)
                {
                    if (drSearchRow["VALUE"].ToString().Trim() != string.Empty)
                    {
                        if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("USER_NAME"))
                        {
                            sSQLUserName = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("LOGIN_NAME"))
                        {
                            sSQLLogInName = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("DESIGNATION"))
                        {
                            sSQLDesignation = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("DISPLN_CODE"))
                        {
                            sDiscName = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("NATIONALITY"))
                        {
                            sSQLNationality = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("GROUP_DESC"))
                        {
                            // The group description does not set the flag because it never enters
                            // the main query. It only drives the separate second query in
                            // sSQLFields[1].
                            sUserGroup = drSearchRow["VALUE"].ToString().Trim();
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("AD_USER_NAME"))
                        {
                            sSQLADUserName = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("AD_DOMAIN_NAME"))
                        {
                            sSQLADDomainName = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }

                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("INITIAL"))
                        {
                            sSQLIntial = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("EXT_MAIL_ID"))
                        {
                            sSQLExtMailId = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("COST_PER_HR"))
                        {
                            sSQLCosPerHr = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("CITY"))
                        {
                            sSQLCity = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("PIN"))
                        {
                            sSQLPin = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("PHONE"))
                        {
                            sSQLPhone = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }

                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("MOBILE"))
                        {
                            sSQLMobile = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("FAX"))
                        {
                            sSQLFax = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("STAFF_CODE"))
                        {
                            sSQLStaffCode = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ADD1"))
                        {
                            sSQLAdd1 = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ADD2"))
                        {
                            sSQLAdd2 = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ADD3"))
                        {
                            sSQLAdd3 = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }

                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ADD4"))
                        {
                            sSQLAdd4 = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("VALID_DATE"))
                        {
                            sSQLValidDate = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("DEFAULT_CHECK_OUT_PATH"))
                        {
                            sSQLDefaultPath = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("DEFAULT_SERVER_ID"))
                        {
                            sSQLDefaultServerID = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("IS_VIP_USER"))
                        {
                            // Flag values must be integer text. Convert.ToInt32 throws on anything
                            // else, which sends control to the outer catch and ends the search
                            // with just a log entry. A VALUE of -1 is accepted but leaves the flag
                            // unset.
                            iIsVipUser = Convert.ToInt32(drSearchRow["VALUE"].ToString().Trim());
                            if (iIsVipUser != -1)
                                iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("USERDISABLED"))
                        {
                            iUserDisabled = Convert.ToInt32(drSearchRow["VALUE"].ToString().Trim());
                            if (iUserDisabled != -1)
                                iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("DENY_EXT_MAIL"))
                        {
                            iDenyExtMail = Convert.ToInt32(drSearchRow["VALUE"].ToString().Trim());
                            if (iDenyExtMail != -1)
                                iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ENABLE_PROJ_SECURITY"))
                        {
                            iEnableProjSec = Convert.ToInt32(drSearchRow["VALUE"].ToString().Trim());
                            if (iEnableProjSec != -1)
                                iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ORIGIN_CODE"))
                        {
                            // ORIGIN_CODE holds origin text, compared later against the literal
                            // names Customer, Internal, Vendor and Other Unit. ORIGIN_TYPE is kept
                            // as the discipline-name filter.
                            sOrigin = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                        else if (drSearchRow["FIELD_NAME"].ToString().Trim().Equals("ORIGIN_TYPE"))
                        {
                            sDiscipline = drSearchRow["VALUE"].ToString().Trim();
                            iIsAnyExtendedPropertiesUsed = 1;
                        }
                    }
                }

                // Commits the pending edits on the criteria table before it is copied for the
                // custom-property search.
                oDtSearchUserDetails.AcceptChanges();

                DataSet oDSCustomSearch = new DataSet();
                // The custom search receives a copy inside a fresh DataSet, so
                // oDtSearchUserDetails itself is not handed to GetSearchString.
                oDSCustomSearch.Tables.Add(oDtSearchUserDetails.Copy());
                oDSCustomSearch.AcceptChanges();
                CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
                // GetSearchString fills the form members sCustomInnerJoins, sCustomWhereQuery and
                // sJoinLov by reference. A return of -1 is treated as failure.
                iRows = oCustom.GetSearchString((int)CustomProperties.Custom.eAttachedFormType.frmUsersList, ref oDSCustomSearch, ref this.sCustomInnerJoins, ref this.sCustomWhereQuery, ref this.sJoinLov, ref sErrorMsg);

                if (iRows == -1)
                {
                    // On failure both custom fragments are cleared, so no partial join or
                    // condition text reaches the query built below.
                    this.sCustomInnerJoins = "";
                    this.sCustomWhereQuery = "";
                }

                // Custom conditions alone are enough to require a joiner, even when no built-in
                // field was filled.
                if (sCustomWhereQuery.Length > 0)
                {
                    iIsAnyExtendedPropertiesUsed = 1;
                }

                // Three query shapes follow. With origin administration on, view columns present
                // and an ADMIN login, the query adds msSQLViewFieldNames and msSQLViewJoins and
                // has no origin restriction. A non-ADMIN login under origin administration gets
                // the origin-restricted query, with or without the view columns. Every other case
                // uses the plain query, which already ends in "WHERE USER_MSTR.USERDISABLED=0 AND
                // ".
                if (msSQLViewFieldNames.Length > 0 && iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() == "ADMIN")
                {
                    // The select list ends with "DOC_ORG_MSTR.DESCR," and msSQLViewFieldNames
                    // follows it directly. That value therefore has to be a comma-separated column
                    // list without a leading comma.
                    sSQL = "*, SELECT DISTINCT DISCIPLINE,USER_MSTR.USER_ID, USER_MSTR.LOGIN_NAME, USER_MSTR.USER_NAME,USER_MSTR.EXT_MAIL_ID, '' AS GROUP_DESC, USER_MSTR.NATIONALITY,SM.SERVER_DESC,";
                    sSQL = sSQL + " USER_MSTR.VALID_FROM,USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED, ";
                    sSQL = sSQL + " CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , ";
                    sSQL = sSQL + " USER_MSTR.COST_PER_HR,USER_MSTR.STAFF_CODE,USER_MSTR.DISPLN_CODE ,USER_MSTR.ADD1, USER_MSTR.ADD2, USER_MSTR.ADD3, USER_MSTR.ADD4, ";
                    sSQL = sSQL + "  USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,  ";
                    sSQL = sSQL + "  USER_MSTR.DESIGNATION, USER_MSTR.ORIGIN_CODE, USER_MSTR.DEFAULT_CHECK_OUT_PATH, ";
                    sSQL = sSQL + " USER_MSTR.AD_USER_NAME,USER_MSTR.AD_DOMAIN_NAME,USER_MSTR.INITIAL,";
                    sSQL = sSQL + " CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , ";
                    sSQL = sSQL + " CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER, DOC_ORG_MSTR.DESCR,";
                    sSQL = sSQL + msSQLViewFieldNames;
                    sSQL = sSQL + " FROM USER_MSTR ";
                    sSQL = sSQL + " LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE";
                    sSQL = sSQL + " LEFT JOIN USER_AUTHENTICATION_DETAILS ON USER_MSTR.LOGIN_NAME=USER_AUTHENTICATION_DETAILS.LOGIN_NAME";
                    sSQL = sSQL + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID ";
                    // The derived table dis unions vendors, customers, other units and disciplines
                    // into one DISCIPLINE_CODE/discipline list, tagging each source with the
                    // literal code 'V', 'C', 'O' or 'I'. Joining on both code and origin code
                    // takes the name from the source matching the user's ORIGIN_CODE. The
                    // DISCIPLINE column of the select list comes from here.
                    sSQL = sSQL + " LEFT JOIN( select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST ";
                    sSQL = sSQL + " UNION ";
                    sSQL = sSQL + " select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR ";
                    sSQL = sSQL + " UNION ";
                    sSQL = sSQL + " select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR";
                    sSQL = sSQL + " UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline ,'I' ORIGIN_CODE from DISCIPLINE_MSTR  ";

                    // msSQLViewJoins is placed after the dis join and before any WHERE, so it can
                    // only hold join clauses.
                    sSQL = sSQL + " ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE " + msSQLViewJoins + "";
                }
                else
                {
                    // ADMIN is compared case-insensitively by upper-casing the login name.
                    if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
                    {
                        if (msSQLViewFieldNames.Length > 0)
                        {

                            // The column set matches the ADMIN query except for USER_MSTR.USER_ID,
                            // which this non-ADMIN variant leaves out.
                            sSQL = "*, SELECT DISTINCT DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.USER_NAME,USER_MSTR.EXT_MAIL_ID, '' AS GROUP_DESC, USER_MSTR.NATIONALITY,SM.SERVER_DESC,";
                            sSQL = sSQL + " USER_MSTR.VALID_FROM,USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED, ";
                            sSQL = sSQL + " CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , ";
                            sSQL = sSQL + " USER_MSTR.COST_PER_HR,USER_MSTR.STAFF_CODE,USER_MSTR.DISPLN_CODE ,USER_MSTR.ADD1, USER_MSTR.ADD2, USER_MSTR.ADD3, USER_MSTR.ADD4, ";
                            sSQL = sSQL + "  USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,  ";
                            sSQL = sSQL + "  USER_MSTR.DESIGNATION, USER_MSTR.ORIGIN_CODE, USER_MSTR.DEFAULT_CHECK_OUT_PATH, ";
                            sSQL = sSQL + " USER_MSTR.AD_USER_NAME,USER_MSTR.AD_DOMAIN_NAME,USER_MSTR.INITIAL,";
                            sSQL = sSQL + " CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , ";
                            sSQL = sSQL + " CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER, DOC_ORG_MSTR.DESCR," + msSQLViewFieldNames;

                            sSQL = sSQL + " FROM USER_MSTR ";
                            sSQL = sSQL + " LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE";
                            sSQL = sSQL + " LEFT JOIN USER_AUTHENTICATION_DETAILS ON USER_MSTR.LOGIN_NAME=USER_AUTHENTICATION_DETAILS.LOGIN_NAME";
                            sSQL = sSQL + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID ";
                            sSQL = sSQL + " LEFT JOIN( select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST ";
                            sSQL = sSQL + " UNION ";
                            sSQL = sSQL + " select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR ";
                            sSQL = sSQL + " UNION ";
                            sSQL = sSQL + " select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR";
                            sSQL = sSQL + " UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline ,'I' ORIGIN_CODE from DISCIPLINE_MSTR ";

                            // Limits results to users whose ORIGIN_ID is visible to the current
                            // login. Visible origins are the login's own origin, every origin
                            // sharing its ORIGIN value when that value is 3, and any origin linked
                            // through ORIGIN_SUB_ORIGIN_LINK. In that link table, -1 on either
                            // side matches when the ORIGIN value involved is 3. This branch
                            // already ends in a WHERE, so later criteria are joined with AND.
                            sSQL = sSQL + " ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE " + msSQLViewJoins + " WHERE USER_MSTR.ORIGIN_ID IN (SELECT ORIGIN_ID FROM (SELECT AO.ORIGIN_ID FROM USER_MSTR UMO INNER JOIN ORIGIN UO ON UMO.ORIGIN_ID = UO.ORIGIN_ID CROSS JOIN ORIGIN AO WHERE (UO.ORIGIN_ID = AO.ORIGIN_ID OR (UO.ORIGIN = AO.ORIGIN AND UO.ORIGIN=3) OR EXISTS( SELECT 1 FROM ORIGIN_SUB_ORIGIN_LINK OSOL LEFT JOIN ORIGIN O ON O.ORIGIN_ID = OSOL.SUB_ORIGIN_ID WHERE (OSOL.ORIGIN_ID  = UO.ORIGIN_ID OR (OSOL.ORIGIN_ID  = -1 AND UO.ORIGIN = 3)) AND ( ((OSOL.SUB_ORIGIN_ID = AO.ORIGIN_ID) OR (OSOL.SUB_ORIGIN_ID = -1  AND AO.ORIGIN = 3)          )        )       )     )   AND UMO.LOGIN_NAME = '" + this.oTools.CompileSQL(oTools.LoginName) + "' ) A)";
                        }
                        else
                        {
                            // Without view columns the select list stops at DOC_ORG_MSTR.DESCR
                            // with no trailing comma.
                            sSQL = "*, SELECT DISTINCT DISCIPLINE,USER_MSTR.LOGIN_NAME, USER_MSTR.USER_NAME,USER_MSTR.EXT_MAIL_ID, '' AS GROUP_DESC, USER_MSTR.NATIONALITY,SM.SERVER_DESC,";
                            sSQL = sSQL + " USER_MSTR.VALID_FROM,USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED, ";
                            sSQL = sSQL + " CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , ";
                            sSQL = sSQL + " USER_MSTR.COST_PER_HR,USER_MSTR.STAFF_CODE,USER_MSTR.DISPLN_CODE ,USER_MSTR.ADD1, USER_MSTR.ADD2, USER_MSTR.ADD3, USER_MSTR.ADD4, ";
                            sSQL = sSQL + "  USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,  ";
                            sSQL = sSQL + "  USER_MSTR.DESIGNATION, USER_MSTR.ORIGIN_CODE, USER_MSTR.DEFAULT_CHECK_OUT_PATH, ";
                            sSQL = sSQL + " USER_MSTR.AD_USER_NAME,USER_MSTR.AD_DOMAIN_NAME,USER_MSTR.INITIAL,";
                            sSQL = sSQL + " CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , ";
                            sSQL = sSQL + " CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER, DOC_ORG_MSTR.DESCR";

                            sSQL = sSQL + " FROM USER_MSTR ";
                            sSQL = sSQL + " LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE";
                            sSQL = sSQL + " LEFT JOIN USER_AUTHENTICATION_DETAILS ON USER_MSTR.LOGIN_NAME=USER_AUTHENTICATION_DETAILS.LOGIN_NAME";
                            sSQL = sSQL + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID ";
                            sSQL = sSQL + " LEFT JOIN( select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST ";
                            sSQL = sSQL + " UNION ";
                            sSQL = sSQL + " select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR ";
                            sSQL = sSQL + " UNION ";
                            sSQL = sSQL + " select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR";
                            sSQL = sSQL + " UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline ,'I' ORIGIN_CODE from DISCIPLINE_MSTR ";

                            sSQL = sSQL + " ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE ";
                            // sCustomInnerJoins sits between the dis join and the origin WHERE.
                            // When it is empty, the trailing space of the previous fragment still
                            // separates the two.
                            sSQL = sSQL + sCustomInnerJoins + " WHERE USER_MSTR.ORIGIN_ID IN (SELECT ORIGIN_ID FROM (SELECT AO.ORIGIN_ID FROM USER_MSTR UMO INNER JOIN ORIGIN UO ON UMO.ORIGIN_ID = UO.ORIGIN_ID CROSS JOIN ORIGIN AO WHERE (UO.ORIGIN_ID = AO.ORIGIN_ID OR (UO.ORIGIN = AO.ORIGIN AND UO.ORIGIN=3) OR EXISTS( SELECT 1 FROM ORIGIN_SUB_ORIGIN_LINK OSOL LEFT JOIN ORIGIN O ON O.ORIGIN_ID = OSOL.SUB_ORIGIN_ID WHERE (OSOL.ORIGIN_ID  = UO.ORIGIN_ID OR (OSOL.ORIGIN_ID  = -1 AND UO.ORIGIN = 3)) AND ( ((OSOL.SUB_ORIGIN_ID = AO.ORIGIN_ID) OR (OSOL.SUB_ORIGIN_ID = -1  AND AO.ORIGIN = 3)          )        )       )     )   AND UMO.LOGIN_NAME = '" + this.oTools.CompileSQL(oTools.LoginName) + "' ) A)";
                        }
                    }
                    else
                    {
                        // The fallback query always limits results to enabled users and ends with
                        // a dangling "AND ", so later criteria attach to it directly. If none
                        // follow, the trailing-AND trim below leaves "WHERE
                        // USER_MSTR.USERDISABLED=0".
                        sSQL = "*, SELECT DISTINCT DISCIPLINE,USER_MSTR.USER_ID,USER_MSTR.LOGIN_NAME, USER_MSTR.USER_NAME,USER_MSTR.EXT_MAIL_ID, '' AS GROUP_DESC, USER_MSTR.NATIONALITY,SM.SERVER_DESC,";
                        sSQL = sSQL + " USER_MSTR.VALID_FROM,USER_MSTR.VALID_TO,CASE USER_MSTR.USERDISABLED WHEN 1 THEN 'Yes' ELSE 'No' END AS USERDISABLED, ";
                        sSQL = sSQL + " CASE USER_MSTR.DENY_EXT_MAIL WHEN 1 THEN 'Yes' ELSE 'No' END AS DENY_EXT_MAIL , ";
                        sSQL = sSQL + " USER_MSTR.COST_PER_HR,USER_MSTR.STAFF_CODE,USER_MSTR.DISPLN_CODE ,USER_MSTR.ADD1, USER_MSTR.ADD2, USER_MSTR.ADD3, USER_MSTR.ADD4, ";
                        sSQL = sSQL + "  USER_MSTR.CITY, USER_MSTR.PIN, USER_MSTR.PHONE, USER_MSTR.MOBILE, USER_MSTR.FAX,  ";
                        sSQL = sSQL + "  USER_MSTR.DESIGNATION, USER_MSTR.ORIGIN_CODE, USER_MSTR.DEFAULT_CHECK_OUT_PATH, ";
                        sSQL = sSQL + " USER_MSTR.AD_USER_NAME,USER_MSTR.AD_DOMAIN_NAME,USER_MSTR.INITIAL,";
                        sSQL = sSQL + " CASE USER_MSTR.ENABLE_PROJ_SECURITY WHEN 1 THEN 'Yes' ELSE 'No' END AS ENABLE_PROJ_SECURITY , ";
                        sSQL = sSQL + " CASE USER_MSTR.IS_VIP_USER WHEN 1 THEN 'Yes' ELSE 'No' END AS IS_VIP_USER, DOC_ORG_MSTR.DESCR,USER_MSTR.USER_ID";

                        sSQL = sSQL + " FROM USER_MSTR ";
                        sSQL = sSQL + " LEFT JOIN DOC_ORG_MSTR ON DOC_ORG_MSTR.CODE=USER_MSTR.ORIGIN_CODE";
                        sSQL = sSQL + " LEFT JOIN USER_AUTHENTICATION_DETAILS ON USER_MSTR.LOGIN_NAME=USER_AUTHENTICATION_DETAILS.LOGIN_NAME";
                        sSQL = sSQL + " LEFT JOIN SERVER_MST SM ON SM.SERVER_ID=USER_MSTR.DEFAULT_SERVER_ID ";
                        sSQL = sSQL + " LEFT JOIN( select VENDOR_CODE DISCIPLINE_CODE,VENDOR_NAME discipline , 'V' ORIGIN_CODE from VENDOR_HDR_MST ";
                        sSQL = sSQL + " UNION ";
                        sSQL = sSQL + " select  CUSTOMER_CODE DISCIPLINE_CODE,NAME discipline , 'C' ORIGIN_CODE from CUSTOMER_MSTR ";
                        sSQL = sSQL + " UNION ";
                        sSQL = sSQL + " select OTHER_UNIT_CODE DISCIPLINE_CODE,OTHER_UNIT_NAME discipline , 'O' ORIGIN_CODE from OTHUNIT_HDR_MSTR";
                        sSQL = sSQL + " UNION select DISPLN_CODE DISCIPLINE_CODE,DISPLN_NAME discipline ,'I' ORIGIN_CODE from DISCIPLINE_MSTR ";

                        sSQL = sSQL + " ) dis ON dis.DISCIPLINE_CODE=USER_MSTR.DISPLN_CODE AND dis.ORIGIN_CODE= USER_MSTR.ORIGIN_CODE ";
                        sSQL = sSQL + "" + this.sCustomInnerJoins + "" + "WHERE USER_MSTR.USERDISABLED=0 AND ";

                        // Resetting the flag keeps the joiner step from adding a second WHERE,
                        // since this query already has one.
                        iIsAnyExtendedPropertiesUsed = 0;


                    }
                }

                // A WHERE (or an AND after the origin query's own WHERE) is added only when some
                // criterion, built-in or custom, was given.
                if (iIsAnyExtendedPropertiesUsed == 1)
                {
                    // Example: a non-ADMIN login under origin administration that searches user
                    // name "Jo" gets "... ) A) AND  USER_NAME LIKE N'Jo%' AND ", and the final AND
                    // is trimmed later. An ADMIN with view columns gets " WHERE " at this point
                    // instead.
                    sSQL = sSQL + ((iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN") ? " AND " : " WHERE ");
                }

                // Text criteria are prefix matches. The value passes through oTools.CompileSQL, is
                // wrapped in an N'' Unicode literal and followed by %, so "Jo" gives USER_NAME
                // LIKE N'Jo%'. Every clause ends in " AND " for the next one, and the last is
                // trimmed further down.
                if (sSQLUserName != string.Empty)
                    sSQL = sSQL + " USER_NAME LIKE N'" + this.oTools.CompileSQL(sSQLUserName) + "%' AND ";

                if (sSQLNationality != string.Empty)
                    sSQL = sSQL + " NATIONALITY LIKE N'" + this.oTools.CompileSQL(sSQLNationality) + "%' AND ";

                // The discipline-name criterion is tied to dis rows tagged 'I', so it only matches
                // names from DISCIPLINE_MSTR.
                if (sDiscName != string.Empty)
                    sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscName) + "%' AND dis.ORIGIN_CODE = 'I' AND ";

                // LOGIN_NAME is qualified because USER_AUTHENTICATION_DETAILS, joined on that
                // column, has one too. The bare name would be ambiguous.
                if (sSQLLogInName != string.Empty)
                    sSQL = sSQL + " USER_MSTR.LOGIN_NAME LIKE N'" + this.oTools.CompileSQL(sSQLLogInName) + "%' AND ";

                if (sSQLDesignation != string.Empty)
                    sSQL = sSQL + " DESIGNATION LIKE N'" + this.oTools.CompileSQL(sSQLDesignation) + "%' AND ";

                // The AD user and domain criteria search the joined USER_AUTHENTICATION_DETAILS
                // columns WINDOWS_USER_NAME and DOMAIN_MACID, not columns of USER_MSTR.
                if (sSQLADUserName != string.Empty)
                    sSQL = sSQL + " USER_AUTHENTICATION_DETAILS.WINDOWS_USER_NAME LIKE N'" + this.oTools.CompileSQL(sSQLADUserName) + "%' AND ";

                if (sSQLADDomainName != string.Empty)
                    sSQL = sSQL + " USER_AUTHENTICATION_DETAILS.DOMAIN_MACID LIKE N'" + this.oTools.CompileSQL(sSQLADDomainName) + "%' AND ";

                if (sSQLIntial != string.Empty)
                    sSQL = sSQL + " INITIAL LIKE N'" + this.oTools.CompileSQL(sSQLIntial) + "%' AND ";

                if (sSQLExtMailId != string.Empty)
                    sSQL = sSQL + " EXT_MAIL_ID LIKE N'" + this.oTools.CompileSQL(sSQLExtMailId) + "%' AND ";

                // Cost per hour is an exact numeric match parsed with the invariant culture, so
                // "12.50" gives COST_PER_HR = 12.50. NumberStyles.Number allows group separators,
                // so "1,250" gives 1250. Text that does not parse adds no clause.
                if (sSQLCosPerHr != string.Empty)
                {
                    decimal dCostPerHr;
                    if (decimal.TryParse(sSQLCosPerHr, NumberStyles.Number, CultureInfo.InvariantCulture, out dCostPerHr))
                        sSQL = sSQL + " COST_PER_HR = " + dCostPerHr.ToString(CultureInfo.InvariantCulture) + " AND ";
                }

                //Capability Search

                if (sSQLCity != string.Empty)
                    sSQL = sSQL + " CITY LIKE N'" + this.oTools.CompileSQL(sSQLCity) + "%' AND ";

                if (sSQLPin != string.Empty)
                    sSQL = sSQL + " PIN LIKE  N'" + this.oTools.CompileSQL(sSQLPin) + "%' AND ";

                if (sSQLPhone != string.Empty)
                    sSQL = sSQL + " PHONE LIKE  N'" + this.oTools.CompileSQL(sSQLPhone) + "%' AND ";

                if (sSQLMobile != string.Empty)
                    sSQL = sSQL + " MOBILE LIKE  N'" + this.oTools.CompileSQL(sSQLMobile) + "%' AND ";

                if (sSQLFax != string.Empty)
                    sSQL = sSQL + " FAX LIKE  N'" + this.oTools.CompileSQL(sSQLFax) + "%' AND ";

                if (sSQLStaffCode != string.Empty)
                    sSQL = sSQL + " STAFF_CODE LIKE N'" + this.oTools.CompileSQL(sSQLStaffCode) + "%' AND ";

                if (sSQLAdd1 != string.Empty)
                    sSQL = sSQL + " ADD1 LIKE N'" + this.oTools.CompileSQL(sSQLAdd1) + "%' AND ";

                if (sSQLAdd2 != string.Empty)
                    sSQL = sSQL + " ADD2 LIKE N'" + this.oTools.CompileSQL(sSQLAdd2) + "%' AND ";

                if (sSQLAdd3 != string.Empty)
                    sSQL = sSQL + " ADD3 LIKE N'" + this.oTools.CompileSQL(sSQLAdd3) + "%' AND ";

                if (sSQLAdd4 != string.Empty)
                    sSQL = sSQL + " ADD4 LIKE N'" + this.oTools.CompileSQL(sSQLAdd4) + "%' AND ";

                // Finds users whose VALID_FROM to VALID_TO range contains the given moment.
                // Convert.ToDateTime parses the text under the current culture, and it is written
                // back as a quoted yyyy/MM/dd HH:mm:ss literal using en-US formatting. Unparseable
                // text throws and ends the search through the outer catch.
                if (!sSQLValidDate.Trim().Equals(""))
                {
                    sSQL = sSQL + " '" + Convert.ToDateTime(sSQLValidDate).ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "' BETWEEN VALID_FROM AND VALID_TO AND ";
                }

                if (sSQLDefaultPath != string.Empty)
                    sSQL = sSQL + " DEFAULT_CHECK_OUT_PATH LIKE N'" + this.oTools.CompileSQL(sSQLDefaultPath) + "%' AND ";

                // The DEFAULT_SERVER_ID criterion is matched against the server description from
                // SERVER_MST, not the id.
                if (sSQLDefaultServerID != string.Empty)
                    sSQL = sSQL + " SM.SERVER_DESC LIKE N'" + this.oTools.CompileSQL(sSQLDefaultServerID) + "%' AND ";

                // Flag criteria compare the stored integers. In a WHERE clause these names refer
                // to the table columns, not to the 'Yes'/'No' aliases of the select list.
                if (iIsVipUser != -1)
                    sSQL = sSQL + " IS_VIP_USER = " + iIsVipUser.ToString() + " AND ";

                if (iUserDisabled != -1)
                    sSQL = sSQL + " USERDISABLED = " + iUserDisabled.ToString() + " AND ";

                if (iDenyExtMail != -1)
                    sSQL = sSQL + " DENY_EXT_MAIL = " + iDenyExtMail.ToString() + " AND ";

                if (iEnableProjSec != -1)
                    sSQL = sSQL + " ENABLE_PROJ_SECURITY = " + iEnableProjSec.ToString() + " AND ";

                // With origin alone, the text is prefix-matched against DOC_ORG_MSTR.DESCR. With
                // both origin and discipline, the discipline name is matched and dis is tied to
                // the chosen source's code. For example, Vendor with "Ac" gives DISCIPLINE LIKE
                // N'Ac%' AND dis.ORIGIN_CODE= 'V'. Origin text other than the four listed names
                // adds no clause when a discipline is also given.
                if (sOrigin != string.Empty)
                {
                    if (sDiscipline == string.Empty)
                    {
                        sSQL = sSQL + " DESCR LIKE N'" + this.oTools.CompileSQL(sOrigin) + "%' AND ";
                    }
                    else if (sDiscipline != string.Empty)
                    {
                        if (sOrigin == "Customer")
                            sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscipline) + "%' AND dis.ORIGIN_CODE= 'C' AND ";
                        else if (sOrigin == "Internal")
                            sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscipline) + "%' AND dis.ORIGIN_CODE= 'I' AND ";
                        else if (sOrigin == "Vendor")
                            sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscipline) + "%' AND dis.ORIGIN_CODE= 'V' AND ";
                        else if (sOrigin == "Other Unit")
                            sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscipline) + "%' AND dis.ORIGIN_CODE= 'O' AND ";
                    }
                }
                else if (sDiscipline != string.Empty)
                {
                    // A discipline without an origin is matched by name across all four sources of
                    // dis.
                    sSQL = sSQL + " DISCIPLINE LIKE N'" + this.oTools.CompileSQL(sDiscipline) + "%' AND ";
                }

                // Built-in clauses already end in " AND ", so a leading " And" on the custom text
                // would double the joiner. The four characters are removed from the form member
                // itself, so " And X = 1" stays " X = 1" for later reads.
                if (sCustomWhereQuery.StartsWith(" And"))
                    sCustomWhereQuery = sCustomWhereQuery.Remove(0, 4);

                sSQL = sSQL + sCustomWhereQuery;

                // Strips the last joiner left by the criteria above. The test is case-sensitive,
                // so only an upper-case trailing "AND " is removed.
                if (sSQL.EndsWith("AND "))
                    sSQL = sSQL.Remove(sSQL.Length - 4);

                if (sSQL != string.Empty)
                    sSQLFields[0] = sSQL;

                // The group criterion is tested after passing through CompileSQL, so the second
                // query is built only when that yields non-empty text.
                if (this.oTools.CompileSQL(sUserGroup) != string.Empty)
                {
                    // Lists the members of every group whose description starts with the entered
                    // text. The result is used only to filter the main result by LOGIN_NAME.
                    sSQLFields[1] = "*,SELECT USERS_IN_GROUP.GROUP_CODE,LOGIN_NAME,USER_GROUP_MSTR.GROUP_DESC FROM USERS_IN_GROUP INNER JOIN "
                            + " USER_GROUP_MSTR ON USERS_IN_GROUP.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE WHERE GROUP_DESC LIKE N'" + this.oTools.CompileSQL(sUserGroup) + "%'";
                }

                // Both statements go to oTools.GetData in one call, and a return of -1 is treated
                // as failure with the reason in sErrorMsg.
                iRows = oTools.GetData(oTools.Native, sSQLFields, ref oDsFields, ref sErrorMsg);

                if (iRows == -1)
                {
                    // On query failure the error is logged and the method returns before touching
                    // the grid. A failure inside the logger is ignored.
                    try
                    {
                        oTools.ErrorLog(sErrorMsg, sErrorMsg, "", this.Name, "Masters");
                    }
                    catch
                    {
                    }
                    return;
                }

                // Table 0 holds the users found and table 1, when present, the group members. The
                // branches below decide which of the found users reach the grid.
                if (oDsFields != null && oDsFields.Tables.Count > 0 && oDsFields.Tables[0].Rows.Count > 0)
                {
                    // Clone copies the schema only, giving empty tables that ImportRow can fill
                    // with the users who pass the group filter.
                    oDataSet = oDsFields.Clone();
                    if (oDsFields != null && oDsFields.Tables.Count > 1 && oDsFields.Tables[1].Rows.Count > 0)
                    {
                        foreach (DataRow dr in oDsFields.Tables[0].Rows)
                        {
                            string Login_Name = string.Empty;
                            Login_Name = dr["LOGIN_NAME"].ToString();
                            DataRow[] DrArr = null;

                            // DataTable.Select takes a filter expression, so apostrophes in the
                            // login name are doubled to keep the string literal intact. A user
                            // appears once however many of their groups match, because the test
                            // only checks that at least one row came back.
                            DrArr = oDsFields.Tables[1].Select("LOGIN_NAME= '" + Login_Name.Replace("'", "''") + "'");
                            if (DrArr.Length > 0)
                            {
                                // ImportRow copies the row and its values into the result table,
                                // leaving oDsFields unchanged.
                                oDataSet.Tables[0].ImportRow(dr);
                            }
                        }
                    }
                    else if (oDsFields.Tables.Count == 1)
                    {
                        // With only one table there was no group query, so every user found is
                        // shown.
                        oDataSet = oDsFields.Copy();
                    }
                    else if (oDsFields != null && oDsFields.Tables.Count > 1 && oDsFields.Tables[1].Rows.Count == 0)
                    {
                        // A group query that matched nobody means no user can pass the filter, so
                        // only the empty schema is kept.
                        oDataSet = oDsFields.Clone();
                    }

                }
                else
                {
                    // With no users found, the empty result is copied as it stands.
                    oDataSet = oDsFields.Copy();
                }
                // GROUP_DESC comes out of the query as an empty string. filluserGroups gets each
                // row's LOGIN_NAME and returns a description and code through its ref parameters,
                // and only a non-empty description overwrites the column.
                if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow drRow in oDataSet.Tables[0].Rows)
                    {
                        string sGroupDesc = string.Empty;
                        string sGroupCode = string.Empty;
                        filluserGroups(drRow["LOGIN_NAME"].ToString(), ref sGroupDesc, ref sGroupCode);
                        if (sGroupDesc != "") { drRow["GROUP_DESC"] = sGroupDesc; }

                    }

                }
                // The grid is bound to the first table's DefaultView.
                gcUserMaster.DataSource = oDataSet.Tables[0].DefaultView;

                if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count == 0)
                {
                    // The warning with message key M_3206 is shown only when the bound result has
                    // no rows.
                    MessageBox.Show(MsgManager.GetMessage("M_3206"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception SearchUserDetails)
            {
                // Any other exception, including parse failures from Convert.ToInt32 or
                // Convert.ToDateTime, is logged with its full text, and a failure while logging is
                // ignored.
                try
                {
                    oTools.ErrorLog(SearchUserDetails.ToString(), SearchUserDetails.ToString(), "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
    }
}
