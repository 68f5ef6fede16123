/*
 * Loads organisation-wide settings from several configuration tables into a settings form, lets
 * the user edit them, and turns the edited state back into SQL statements for a caller to run. On
 * Load the form first fetches lists of users whose email addresses or mobile numbers clash. It
 * then fills every control from one batched GetData call and fills the vendor user-group list. The
 * two login checkbox handlers are detached during all of this, so loading saved values raises no
 * warnings. Edits live in controls, in control Tags and in a few fields (iProjValue,
 * iNeedEnforcePwd) until a caller invokes GetQueryForExecution, which appends one statement per
 * configuration table to its list and also pushes two formatting values onto the shared
 * Shared.Tools object. Other buttons open child dialogs, or copy an installer package from the
 * server path and launch msiexec on it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Masters
{
    /// <summary>
    /// Every database read, status message and error log here goes through oTools, so the form
    /// needs the Shared.Tools instance handed to its constructor before it loads.
    /// </summary>
    public class frmGeneralSettings : Form
    {
        #region New Version - Member variables

        #region Member variables

        /// <summary>
        /// Set once from the constructor and passed by reference to each child dialog this form
        /// opens (organisation, authentication, project behaviour, calendar, password policy,
        /// message and user details).
        /// </summary>
        Shared.Tools oTools = null;
        public int iCheckTaskSecurity = 0;
        /// <summary>
        /// Public copy of the error-log checkbox, refreshed each time GetQueryForExecution runs, so
        /// a caller should read it only after that call.
        /// </summary>
        public bool bIsLogErr = false;

        #endregion

        #region admission

        /// <summary>
        /// Gates the print-screen restart message: false while Load fills the controls and set true
        /// once loading ends, so only later changes show the message.
        /// </summary>
        bool IsChange = false;
        /// <summary>
        /// Default genealogy key, filled from CONFIG_WBS by ShowControlSettings and overwritten by
        /// the genealogy search. Only values above 0 are copied into txtDefaultGen.Tag, and that
        /// Tag is what gets saved.
        /// </summary>
        int iSelectedDefGenKey = 0;
        /// <summary>
        /// Parse targets for three CONFIG_WBS flags. Only a parsed value of exactly 1 checks the
        /// matching box, so a stored 2 loads as unchecked.
        /// </summary>
        int iBudDurAsCustWeight = 0;
        int iStartWFWithoutSchedule = 0;
        int iActualQntyCanExceedPlannedQnty = 0;
        /// <summary>
        /// Authentication choice exchanged by reference with the authentication dialog; starts at
        /// -1 before any choice.
        /// </summary>
        int iAuthenticationValue = -1;
        /// <summary>
        /// Project security behaviour value. It is read from SYS_CONFIG.PROJECT_SEC_BEHAVIOR,
        /// replaced by the behaviour dialog and written back as it stands by GetQueryForExecution,
        /// so -1 is saved if neither step set it.
        /// </summary>
        int iProjValue = -1;
        /// <summary>
        /// Backs cboUserGroups. ShowUserGroups fills it and inserts a blank first row, and the
        /// combo binds to its first table's default view.
        /// </summary>
        DataSet oDsUserGroups = new DataSet();
        /// <summary>
        /// Result sets of the duplicate checks run at Load, null until then. The login checkbox
        /// handlers test for null and for empty tables before using them.
        /// </summary>
        DataSet oDsDuplicateMobileNumbers = null;
        DataSet oDsDuplicateEmailIds = null;
        /// <summary>
        /// Set by chkStrongPwd_CheckedChanged after loading: 1 when the user last checked strong
        /// passwords, 0 when last unchecked, -1 if untouched. Only 1 makes GetQueryForExecution add
        /// the statement that clears IS_STRONG_PWD for every user.
        /// </summary>
        int iNeedEnforcePwd = -1;
        /// <summary>
        /// -1 before Load, 1 while Load fills controls, 0 afterwards. chkStrongPwd_CheckedChanged
        /// ignores changes while it is 1.
        /// </summary>
        int iIsInitializing = -1;
        #endregion

        #endregion



        //Constructor
        public frmGeneralSettings(ref Shared.Tools roTools)
        {

            // Creates the controls and wires the designer event handlers. The database is read by
            // the Load handler, not here, so oTools only has to be set before the form is shown.
            InitializeComponent();
            oTools = roTools;


        }


        /// <summary>
        /// Reads every setting in one batch and copies it into the controls. Table i of the
        /// returned DataSet is read as the result of asQueries[i]: 0 SYS_CONFIG with its calendar,
        /// 1 CONFIG_MOM, 2 CONFIG_ORDER, 3 CONFIG_TRANSMITTAL, 4 CONFIG_WBS with genealogy, 5
        /// AUTHENTICATION_MODES, 6 CONFIG_WBS flags, 7 PROJ_SEC_BEHAVIOR, 8 CONFIG_SUBMITTAL. Any
        /// exception stops the copy where it happens, is shown and logged, and leaves later
        /// controls at their designer state.
        /// </summary>
        void ShowControlSettings()
        {
            int iRetVal = -1;
            string sErrDesc = "";

            string[] asQueries = new string[9];
            DataSet oDsData = new DataSet();


            try
            {
                // Query 0 selects * as well as the named columns. That is how
                // CLOSE_CHK_PNTS_ON_CHKL_CLOSING, SHOW_FC_WF_ENTRY, ENABLE_ERR_LOG and
                // PROJECT_SEC_BEHAVIOR, read further down, reach the row.
                asQueries[0] = "*, Select *,ORGANISATION_NAME,SC.CALENDAR_ID,CM.CALENDAR_NAME,CURRENCY_SYMBOL,NUMBER_OF_OPENED_PROJECTS, DEFAULT_NO_SEARCH_RESULTS,EXP_OBJ_PER_PAGE,CHKLST_TOBE_COMPLETED, DISABLE_PRINT_SCREEN, IS_STRONG_PWD, WF_BYPASS_REL_STAGE,VALIDATE_WF_OPERATION,ALLOW_SEL_CONNECTION, WF_APPROVED_ALL_MANUAL_STAGE,CREATOR_USERS_GROUP_PERMISSION,ACTIVE_USERS_GROUP_PERMISSION,CUST_ORGN_TRAN_ACK_RQD_FOR_ASC ,DECIMAL_FOR_PERCENTAG_VALUES,USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES" +
                                       ",ALLOW_LOGIN_WITH_EMAIL"+
                                       ",ALLOW_LOGIN_WITH_MOBILE_NO" +
                                       " From SYS_CONFIG SC LEFT OUTER JOIN CALENDAR_MASTER CM ON SC.CALENDAR_ID = CM.CALENDAR_ID";
                asQueries[1] = "*, Select MOM_NUM_AUTOGEN From CONFIG_MOM";
                asQueries[2] = "*, Select PROJ_NUM_AUTOGEN, PROJ_REVISE_ON_LINE_ITEM_REVISION,AUTO_GEN_WBS,AUTO_GEN_ENQ_WBS,CALC_PROGRESS_BASED_ON From CONFIG_ORDER";
                asQueries[3] = "*, Select TRANS_RPT_REQ From CONFIG_TRANSMITTAL";
                asQueries[4] = "*, SELECT CB.DEF_GENO_KEY, GL.GENEALOGY_STRING FROM CONFIG_WBS CB LEFT OUTER JOIN GENEALOGY GL ON CB.DEF_GENO_KEY=GL.GENO_KEY";
                asQueries[5] = "*, Select ID,AUTHEN_DESC From AUTHENTICATION_MODES";
                asQueries[6] = "*, Select SET_BUD_AS_WEIGHTAGE,PROJECTED_PROGRESS,ALLOW_START_WF_WITHOUT_SCHEDULING,ACT_QTY_CAN_EXCEED_PLANNED_QTY  from CONFIG_WBS";
                asQueries[7] = "*, SELECT *FROM PROJ_SEC_BEHAVIOR";
                asQueries[8] = "*,  SELECT CAN_EDIT_IN_SUBMITTED_STATUS FROM CONFIG_SUBMITTAL";
                // GetData runs the whole array and fills oDsData. On a non-success code its error
                // text is shown and nothing is loaded.
                iRetVal = oTools.GetData(oTools.Native, asQueries, ref oDsData, ref sErrDesc);
                if (iRetVal != (int)Shared.Tools.ReturnValues.sSucess)
                {
                    MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Without a SYS_CONFIG row nothing is loaded at all, not even from the other
                // tables. The finally block still clears the status text and the cursor.
                if(oDsData == null)
                    return;
                if(oDsData.Tables.Count == 0)
                    return;
                if(oDsData.Tables[0].Rows.Count == 0)
                    return;
                // Most flags follow one rule. An empty string, which is what DBNull gives through
                // ToString, leaves the box unchecked; otherwise Convert.ToInt32 decides, and any
                // non-zero value checks it. For example "0" unchecks, "1" or "2" checks, and
                // non-numeric text throws FormatException and ends the load in the catch.
                if (oDsData.Tables[1].Rows.Count > 0)
                {
                    if (oDsData.Tables[1].Rows[0]["MOM_NUM_AUTOGEN"].ToString().Equals(""))
                    {
                        chkAutonumberingMOM.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[1].Rows[0]["MOM_NUM_AUTOGEN"].ToString()) == 0)
                        {
                            chkAutonumberingMOM.Checked = false;
                        }
                        else
                        {
                            chkAutonumberingMOM.Checked = true;
                        }
                    }

                }
                // Same rule as above, written as one expression: TRANS_RPT_REQ "3" gives 3 != 0,
                // so the box is checked.
                if (oDsData.Tables[3].Rows.Count > 0)
                {
                    if (oDsData.Tables[3].Rows[0]["TRANS_RPT_REQ"].ToString().Equals(""))
                        chkIsTransRptReq.Checked = false;
                    else
                        chkIsTransRptReq.Checked = Convert.ToInt32(oDsData.Tables[3].Rows[0]["TRANS_RPT_REQ"].ToString()) != 0;
                }
                // Everything in this block is read only when CONFIG_ORDER returned a row,
                // including the two login flags taken from table 0. With no row those boxes stay
                // unchecked, as InitializeComponent leaves them.
                if (oDsData.Tables[2].Rows.Count > 0)
                {
                    if (oDsData.Tables[2].Rows[0]["PROJ_NUM_AUTOGEN"].ToString().Equals(""))
                    {
                        chkAutonumberingProj.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[2].Rows[0]["PROJ_NUM_AUTOGEN"].ToString()) == 0)
                        {
                            chkAutonumberingProj.Checked = false;
                        }
                        else
                        {
                            chkAutonumberingProj.Checked = true;
                        }
                    }

                    if (oDsData.Tables[2].Rows[0]["PROJ_REVISE_ON_LINE_ITEM_REVISION"].ToString().Equals(""))
                    {
                        chkReviseProjectOnLineItemRevision.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[2].Rows[0]["PROJ_REVISE_ON_LINE_ITEM_REVISION"].ToString()) == 0)
                        {
                            chkReviseProjectOnLineItemRevision.Checked = false;
                        }
                        else
                        {
                            chkReviseProjectOnLineItemRevision.Checked = true;
                        }
                    }
                    // The email and mobile login handlers are detached during Load, so setting
                    // these boxes here does not run the duplicate checks.
                    if (oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_EMAIL"] == null || oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_EMAIL"].ToString().Equals(""))
                    {
                        chkAllowLoginUsingEmailAddress.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_EMAIL"].ToString()) == 0)
                        {
                            chkAllowLoginUsingEmailAddress.Checked = false;
                        }
                        else
                        {
                            chkAllowLoginUsingEmailAddress.Checked = true;
                        }
                    }
                    if (oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_MOBILE_NO"] == null || oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_MOBILE_NO"].ToString().Equals(""))
                    {
                        chkAllowLoginUsingMobileNumber.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["ALLOW_LOGIN_WITH_MOBILE_NO"].ToString()) == 0)
                        {
                            chkAllowLoginUsingMobileNumber.Checked = false;
                        }
                        else
                        {
                            chkAllowLoginUsingMobileNumber.Checked = true;
                        }
                    }
                    // CALC_PROGRESS_BASED_ON is read as a flag: 0 or empty unchecks and any other
                    // number checks. GetQueryForExecution writes back only 0 or 1.
                    if (oDsData.Tables[2].Rows[0]["CALC_PROGRESS_BASED_ON"].ToString().Equals(""))
                    {
                        chkProjectProgressCWF.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[2].Rows[0]["CALC_PROGRESS_BASED_ON"].ToString()) == 0)
                        {
                            chkProjectProgressCWF.Checked = false;
                        }
                        else
                        {
                            chkProjectProgressCWF.Checked = true;
                        }
                    }
                }
                if (oDsData.Tables[8].Rows.Count > 0)
                {
                    if (oDsData.Tables[8].Rows[0]["CAN_EDIT_IN_SUBMITTED_STATUS"].ToString().Equals(""))
                    {
                        chkSubmittalEdit.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[8].Rows[0]["CAN_EDIT_IN_SUBMITTED_STATUS"].ToString()) == 0)
                        {
                            chkSubmittalEdit.Checked = false;
                        }
                        else
                        {
                            chkSubmittalEdit.Checked = true;
                        }
                    }
                }
                // These five flags use a stricter rule than the ones above. Only the exact text
                // "1" checks the box, so "2", " 1" or an empty value all load as unchecked without
                // an exception.
                if (oDsData.Tables[0].Rows[0]["ALLOW_SEL_CONNECTION"].ToString().Equals("1"))
                {
                    chkAllowSelNetWork.Checked = true;
                }
                else
                {
                    chkAllowSelNetWork.Checked = false;
                }
                if (oDsData.Tables[0].Rows[0]["IS_STRONG_PWD"].ToString().Equals("1"))
                {
                    chkStrongPwd.Checked = true;
                }
                else
                {
                    chkStrongPwd.Checked = false;
                }
                if (oDsData.Tables[0].Rows[0]["ACTIVE_USERS_GROUP_PERMISSION"].ToString().Equals("1"))
                {
                    chkActiveUsersGroup.Checked = true;
                }
                else
                {
                    chkActiveUsersGroup.Checked = false;
                }
                if (oDsData.Tables[0].Rows[0]["CREATOR_USERS_GROUP_PERMISSION"].ToString().Equals("1"))
                {
                    chkCreatorGroupPermission.Checked = true;
                }
                else
                {
                    chkCreatorGroupPermission.Checked = false;
                }
                if (oDsData.Tables[0].Rows[0]["CUST_ORGN_TRAN_ACK_RQD_FOR_ASC"].ToString().Equals("1"))
                {
                    chkMantTransAckCustOrgin.Checked = true;
                }
                else
                {
                    chkMantTransAckCustOrgin.Checked = false;
                }
                
                if (oDsData.Tables[0].Rows[0]["CHKLST_TOBE_COMPLETED"].ToString().Equals(""))
                {
                    chkCompleteCheckList.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["CHKLST_TOBE_COMPLETED"].ToString()) == 0)
                    {
                        chkCompleteCheckList.Checked = false;
                    }
                    else
                    {
                        chkCompleteCheckList.Checked = true;
                    }
                }

                if (oDsData.Tables[0].Rows[0]["CLOSE_CHK_PNTS_ON_CHKL_CLOSING"].ToString().Equals(""))
                {
                    chkCloseOpnChkpoints.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["CLOSE_CHK_PNTS_ON_CHKL_CLOSING"].ToString()) == 0)
                    {
                        chkCloseOpnChkpoints.Checked = false;
                    }
                    else
                    {
                        chkCloseOpnChkpoints.Checked = true;
                    }
                }
                if (oDsData.Tables[0].Rows[0]["WF_BYPASS_REL_STAGE"].ToString().Equals(""))
                {
                    chkDonotAllowBypassRelease.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["WF_BYPASS_REL_STAGE"].ToString()) == 0)
                    {
                        chkDonotAllowBypassRelease.Checked = false;
                    }
                    else
                    {
                        chkDonotAllowBypassRelease.Checked = true;
                    }
                }
                // Table 2 is tested again, this time with an extra table-count check. These two
                // WBS flags use the empty-or-zero rule.
                if (oDsData.Tables.Count > 2 && oDsData.Tables[2].Rows.Count > 0)
                {
                    if (oDsData.Tables[2].Rows[0]["AUTO_GEN_WBS"].ToString().Equals(""))
                    {
                        chkAutoGenerateWBS.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[2].Rows[0]["AUTO_GEN_WBS"].ToString()) == 0)
                        {
                            chkAutoGenerateWBS.Checked = false;
                        }
                        else
                        {
                            chkAutoGenerateWBS.Checked = true;
                        }
                    }
                    if (oDsData.Tables[2].Rows[0]["AUTO_GEN_ENQ_WBS"].ToString().Equals(""))
                    {
                        chkAutoGenerateEnquiryWBS.Checked = false;
                    }
                    else
                    {
                        if (Convert.ToInt32(oDsData.Tables[2].Rows[0]["AUTO_GEN_ENQ_WBS"].ToString()) == 0)
                        {
                            chkAutoGenerateEnquiryWBS.Checked = false;
                        }
                        else
                        {
                            chkAutoGenerateEnquiryWBS.Checked = true;
                        }
                    }
                }
                if (oDsData.Tables[0].Rows[0]["SHOW_FC_WF_ENTRY"].ToString().Equals(""))
                {
                    chk_FC_Entries.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["SHOW_FC_WF_ENTRY"].ToString()) == 0)
                    {
                        chk_FC_Entries.Checked = false;
                    }
                    else
                    {
                        chk_FC_Entries.Checked = true;
                    }
                }
                if (oDsData.Tables[0].Rows[0]["ENABLE_ERR_LOG"].ToString().Equals(""))
                {
                    chkErrLog.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["ENABLE_ERR_LOG"].ToString()) == 0)
                    {
                        chkErrLog.Checked = false;
                    }
                    else
                    {
                        chkErrLog.Checked = true;
                    }
                }
                // A stored non-zero DISABLE_PRINT_SCREEN checks Enable_Print_screen. Its
                // CheckStateChanged handler fires here too, but IsChange is still false, so no
                // message appears.
                if (oDsData.Tables[0].Rows[0]["DISABLE_PRINT_SCREEN"].ToString().Equals(""))
                {
                    Enable_Print_screen.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["DISABLE_PRINT_SCREEN"].ToString()) == 0)
                    {
                        Enable_Print_screen.Checked = false;
                    }
                    else
                    {
                        Enable_Print_screen.Checked = true;
                    }

                }
                // Unlike the flags above, this one is parsed with int.TryParse, which writes 0 on
                // failure. A non-numeric value therefore unchecks the box instead of throwing.
                if (oDsData.Tables[0].Rows[0]["WF_APPROVED_ALL_MANUAL_STAGE"].ToString().Equals(""))
                {

                    chkApprovebyAllonManualStages.Checked = false;
                }
                else
                {
                    int iApprivedAllonForContegoryStages = 0;
                    int.TryParse(oDsData.Tables[0].Rows[0]["WF_APPROVED_ALL_MANUAL_STAGE"].ToString(), out iApprivedAllonForContegoryStages);
                    if (iApprivedAllonForContegoryStages == 0)
                    {

                            chkApprovebyAllonManualStages.Checked = false;
                    }
                    else
                    {
                        chkApprovebyAllonManualStages.Checked = true;
                    }

                }

                //Project Security Behavior [START]
                if (oDsData != null && oDsData.Tables.Count == 9 && oDsData.Tables[7].Rows.Count > 0)
                {
                    // This runs only when all nine tables came back and PROJ_SEC_BEHAVIOR has
                    // rows. The stored number is used as a zero-based row position in that table;
                    // for example, 2 shows the third row's text. TryParse sets iProjValue to 0 on
                    // non-numeric text, so the first row is shown. A number past the last row
                    // throws and ends the load.
                    if (oDsData.Tables[0].Rows[0]["PROJECT_SEC_BEHAVIOR"] != DBNull.Value && oDsData.Tables[0].Rows[0]["PROJECT_SEC_BEHAVIOR"].ToString().Length > 0)
                    {
                        int.TryParse(oDsData.Tables[0].Rows[0]["PROJECT_SEC_BEHAVIOR"].ToString(), out iProjValue);

                        if (iProjValue >= 0)
                        {
                            txtProjSecBehavior.Text = oDsData.Tables[7].Rows[iProjValue]["PROJECT_SEC_BEHAVIOR"].ToString();
                        }

                    }
                }
               
                //Project Security Behavior [END]
                txtOrganisationName.Text = oDsData.Tables[0].Rows[0]["ORGANISATION_NAME"].ToString().Trim();
                // The calendar's name goes to Text and its id to Tag. GetQueryForExecution saves
                // from the Tag, so the name is for display only.
                txtOrganisationCalendar.Text = oDsData.Tables[0].Rows[0]["CALENDAR_NAME"].ToString().Trim();
                txtOrganisationCalendar.Tag = oDsData.Tables[0].Rows[0]["CALENDAR_ID"].ToString().Trim();
                txtCurrencySymbol.Text = oDsData.Tables[0].Rows[0]["CURRENCY_SYMBOL"].ToString().Trim();

                // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
                // Minimum..Maximum. A stored count above 25 or below 1 therefore ends the load in
                // the catch.
                if (!oDsData.Tables[0].Rows[0]["NUMBER_OF_OPENED_PROJECTS"].ToString().Equals(""))
                {
                    nudNoResentOrders.Value = Convert.ToInt32(oDsData.Tables[0].Rows[0]["NUMBER_OF_OPENED_PROJECTS"].ToString().Trim());
                }
                if (!oDsData.Tables[0].Rows[0]["DEFAULT_NO_SEARCH_RESULTS"].ToString().Equals(""))
                {
                    // Only this count is clamped: 25000, for example, is shown as 10000, the
                    // control's Maximum. A stored 0 is still below its Minimum of 1 and throws.
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["DEFAULT_NO_SEARCH_RESULTS"].ToString().Trim()) > 10000)
                        nudDefaultNumberofSearchResults.Value = 10000;
                    else
                        nudDefaultNumberofSearchResults.Value = Convert.ToInt32(oDsData.Tables[0].Rows[0]["DEFAULT_NO_SEARCH_RESULTS"].ToString().Trim());
                }
                if (!oDsData.Tables[0].Rows[0]["DECIMAL_FOR_PERCENTAG_VALUES"].ToString().Equals(""))
                {
                    // Assigned without clamping. A stored value above 5 but within the control's
                    // Maximum of 10 makes nudDecimalPercentage_ValueChanged pull it back to 5 and
                    // show its message during Load.
                    nudDecimalPercentage.Value = Convert.ToInt32(oDsData.Tables[0].Rows[0]["DECIMAL_FOR_PERCENTAG_VALUES"].ToString().Trim());
                }

                if (!oDsData.Tables[0].Rows[0]["EXP_OBJ_PER_PAGE"].ToString().Equals(""))
                {
                    // The explorer page size must lie within 10 to 1000, the range set in
                    // InitializeComponent.
                    nupdExplorer.Value = Convert.ToInt32(oDsData.Tables[0].Rows[0]["EXP_OBJ_PER_PAGE"].ToString().Trim());
                }
                // A null DEF_GENO_KEY gives an empty string, TryParse yields 0, and the genealogy
                // box stays empty. A stored 42, for example, puts 42 in the Tag and the joined
                // GENEALOGY_STRING in the text.
                if (oDsData != null && oDsData.Tables.Count > 4 && oDsData.Tables[4].Rows.Count > 0)
                {
                    Int32.TryParse(oDsData.Tables[4].Rows[0]["DEF_GENO_KEY"].ToString(), out iSelectedDefGenKey);
                    if (iSelectedDefGenKey > 0)
                    {

                        txtDefaultGen.Tag = iSelectedDefGenKey;
                        txtDefaultGen.Text = oDsData.Tables[4].Rows[0]["GENEALOGY_STRING"].ToString();

                    }
                   
                    
                }

                if (oDsData.Tables[0].Rows[0]["VALIDATE_WF_OPERATION"].ToString().Equals(""))
                {
                    chkValidateWFOperations.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["VALIDATE_WF_OPERATION"].ToString()) == 0)
                    {
                        chkValidateWFOperations.Checked = false;
                    }
                    else
                    {
                        chkValidateWFOperations.Checked = true;
                    }

                }

                if (oDsData.Tables[0].Rows[0]["USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES"].ToString().Equals(""))
                {
                    chkCommaSeperatedForNumeric.Checked = false;
                }
                else
                {
                    if (Convert.ToInt32(oDsData.Tables[0].Rows[0]["USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES"].ToString()) == 0)
                    {
                        chkCommaSeperatedForNumeric.Checked = false;
                    }
                    else
                    {
                        chkCommaSeperatedForNumeric.Checked = true;
                    }
                }


                // Table 6 holds the CONFIG_WBS flags. These use TryParse and compare with 1, so
                // only an exact 1 checks a box, and bad text unchecks it instead of throwing.
                if (oDsData.Tables[6].Rows.Count > 0)
                {
                    if (oDsData.Tables[6].Rows[0]["SET_BUD_AS_WEIGHTAGE"].ToString().Equals(""))
                    {
                        chkBudgetDurAsCustomerWeightage.Checked = false;
                    }
                    else
                    {
                        
                        Int32.TryParse(oDsData.Tables[6].Rows[0]["SET_BUD_AS_WEIGHTAGE"].ToString(), out iBudDurAsCustWeight);
                        if (iBudDurAsCustWeight == 1)
                            chkBudgetDurAsCustomerWeightage.Checked = true;
                        else
                            chkBudgetDurAsCustomerWeightage.Checked = false;

                    }
                    // PROJECTED_PROGRESS goes through oTools.ConvertToInt and is compared with 1,
                    // with no separate empty-string check.
                    if (oTools.ConvertToInt(oDsData.Tables[6].Rows[0]["PROJECTED_PROGRESS"].ToString()) == 1)
                    {
                        chkProjectedProgress.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        chkProjectedProgress.CheckState = CheckState.Unchecked;
                    }

                    if (oDsData.Tables[6].Rows[0]["ALLOW_START_WF_WITHOUT_SCHEDULING"].ToString().Equals(""))
                    {
                        chkStartWFWithoutSchedule.Checked = false;
                    }
                    else
                    {
                        Int32.TryParse(oDsData.Tables[6].Rows[0]["ALLOW_START_WF_WITHOUT_SCHEDULING"].ToString(), out iStartWFWithoutSchedule);
                        if (iStartWFWithoutSchedule == 1)
                            chkStartWFWithoutSchedule.Checked = true;
                        else
                            chkStartWFWithoutSchedule.Checked = false;

                    }
                    if (oDsData.Tables[6].Rows[0]["ACT_QTY_CAN_EXCEED_PLANNED_QTY"].ToString().Equals(""))
                    {
                        chkActualQntyCanExceedPlannedQnty.Checked = false;
                    }
                    else
                    {
                        Int32.TryParse(oDsData.Tables[6].Rows[0]["ACT_QTY_CAN_EXCEED_PLANNED_QTY"].ToString(), out iActualQntyCanExceedPlannedQnty);
                        if (iActualQntyCanExceedPlannedQnty == 1)
                            chkActualQntyCanExceedPlannedQnty.Checked = true;
                        else
                            chkActualQntyCanExceedPlannedQnty.Checked = false;

                    }

                }
                // The password policy link is enabled only while strong passwords are on.
                // chkStrongPwd_CheckedChanged keeps the same rule after loading.
                if (chkStrongPwd.Checked)
                    lnkPasswordConfigure.Enabled = true;
                else
                    lnkPasswordConfigure.Enabled = false;
            }
            catch (Exception exc)
            {
                // The message is shown before logging, and a failing log call is swallowed, so the
                // user still sees the original error.
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "ShowControlSettings", this.Name, "Masters");
                }
                catch { }
            }
            finally
            {
                // Runs on every exit, including the early returns above, clearing the status text
                // and restoring the cursor.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Opens the organisation dialog modally and copies its organisation name back. An empty
        /// name, as after closing without a change, leaves the current text. Exceptions are
        /// swallowed, and the finally still clears the status and cursor.
        /// </summary>
        private void btnConfigureOrganaization_Click(object sender, EventArgs e)
        {

            try
            {

                oTools.Msg("Initilizing...");
                Cursor.Current = Cursors.WaitCursor;
                frmOrganization frmOrg = new frmOrganization(ref oTools);
                frmOrg.ShowDialog();
                if (!frmOrg.OranizationName.ToString().Equals(string.Empty))
                    txtOrganisationName.Text = frmOrg.OranizationName.Trim();
                // The dialog is disposed only after its name has been read. A form shown with
                // ShowDialog is not disposed when it closes.
                frmOrg.Dispose();

            }
            catch
            {


            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Wierd Code to workaround certain bugs in the NumericUpdown control. Call this 
        /// weird method to work around all those numericupdown bugs
        /// </summary>
        /// <param name="roNumericUpDown"></param>
        private void ValidateNumericUpDownControl(ref NumericUpDown roNumericUpDown)
        {
            //WEIRD FIX
            try
            {
                // The two steps always end on the starting value while staying inside the range.
                // At the Maximum it steps down then up (25 → 24 → 25 for nudNoResentOrders);
                // otherwise it steps up then down. The Value setter thus runs twice with no net
                // change, and any exception is swallowed.
                if (roNumericUpDown.Value == roNumericUpDown.Maximum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                }
                else if (roNumericUpDown.Value == roNumericUpDown.Minimum)
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
                else
                {
                    roNumericUpDown.Value = roNumericUpDown.Value + 1;
                    roNumericUpDown.Value = roNumericUpDown.Value - 1;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Runs the nudge above whenever nudNoResentOrders loses focus; this is the only control
        /// wired to it.
        /// </summary>
        private void nudNoResentOrders_Validating(object sender, CancelEventArgs e)
        {
            ValidateNumericUpDownControl(ref nudNoResentOrders);
        }

        /// <summary>
        /// Builds, but does not run, the statements that save this form, appending them to
        /// roArLstSQL in a fixed order: SYS_CONFIG, CONFIG_ORDER, CONFIG_MOM, CONFIG_TRANSMITTAL,
        /// CONFIG_SUBMITTAL, the CONFIG_WBS upsert, the USER_MSTR comma setting, and the USER_MSTR
        /// password reset only when iNeedEnforcePwd is 1. Returns 1 when all were built. On an
        /// exception it returns -1 with rsErr set, and statements already added stay in the
        /// caller's list.
        /// </summary>
        public int GetQueryForExecution(ref ArrayList roArLstSQL, ref string rsErr)
        {
            int iRetVal = -1;
            string sqlStat = string.Empty;
            // Refreshed first, so bIsLogErr matches the checkbox even when building fails later
            // on.
            bIsLogErr = (chkErrLog.Checked ? true : false);
            string sOrgCalendarIdEX = string.Empty;
            int iDefaultVendorUserGroup = -1;
            try
            {

                // A calendar Tag yields CALENDAR_ID = N'<id>', and a cleared Tag (after
                // btnRemoveCalendar) yields CALENDAR_ID = NULL. The fragment carries its own
                // trailing comma, so the next column can follow directly.
                if (txtOrganisationCalendar.Tag != null && txtOrganisationCalendar.Tag != "")
                {
                    sOrgCalendarIdEX = "CALENDAR_ID =  N'" + oTools.CompileSQL(txtOrganisationCalendar.Tag.ToString()) +
                                        "'," ;
                }
                else
                    sOrgCalendarIdEX = " CALENDAR_ID = NULL, ";

                // Text values go through oTools.CompileSQL before being placed inside N'...'
                // literals. Numbers and flags are concatenated directly, each checkbox as 1 or 0.
                sqlStat  = "Update SYS_CONFIG Set ORGANISATION_NAME =  N'" + oTools.CompileSQL(txtOrganisationName.Text.ToString()) + "', ";
                                if (!string.IsNullOrWhiteSpace(sOrgCalendarIdEX)  )
                                {
                                    sqlStat += sOrgCalendarIdEX;

                                }
                                // Only this assignment is conditional; the statement is extended
                                // either way. With no selection iDefaultVendorUserGroup stays -1,
                                // and the blank row inserted by ShowUserGroups also has GROUP_CODE
                                // -1, so both cases save -1.
                                if (cboUserGroups.SelectedValue != null)
                                    iDefaultVendorUserGroup = Convert.ToInt32(cboUserGroups.SelectedValue);
                                    sqlStat = sqlStat +"CURRENCY_SYMBOL =  N'" + oTools.CompileSQL(txtCurrencySymbol.Text.ToString())+
                                    "', NUMBER_OF_OPENED_PROJECTS = "+nudNoResentOrders.Value.ToString()+
                                    ", DEFAULT_NO_SEARCH_RESULTS = "+ nudDefaultNumberofSearchResults.Value.ToString() +
                                    ", DECIMAL_FOR_PERCENTAG_VALUES = "+ nudDecimalPercentage.Value.ToString() +
                                    ", USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES = "+ (chkCommaSeperatedForNumeric.Checked == true ? 1 : 0).ToString() +
                                    ", EXP_OBJ_PER_PAGE = "+nupdExplorer.Value.ToString()+
                                    ", CHKLST_TOBE_COMPLETED = "+ (chkCompleteCheckList.Checked == true ? 1 : 0).ToString() +
                                    ", CLOSE_CHK_PNTS_ON_CHKL_CLOSING = " + (chkCloseOpnChkpoints.Checked == true ? 1 : 0).ToString() +
                                    ", WF_BYPASS_REL_STAGE = "+ (chkDonotAllowBypassRelease.Checked == true ? 1: 0).ToString()+
                                    ", ENABLE_ERR_LOG="+ (chkErrLog.Checked == true ? 1 :0).ToString()+
                                    ",DISABLE_PRINT_SCREEN = "+ (Enable_Print_screen.Checked? 1 : 0).ToString()+
                                    ",SHOW_FC_WF_ENTRY = "+ (chk_FC_Entries.Checked ? 1 : 0).ToString()+
                                    ",VALIDATE_WF_OPERATION = "+(chkValidateWFOperations.Checked ? 1 : 0).ToString()+
                                    ",ALLOW_SEL_CONNECTION = "+(chkAllowSelNetWork.Checked ? 1 : 0).ToString()+

                                     ",PROJECT_SEC_BEHAVIOR =" + iProjValue.ToString() +
                                     " ,IS_STRONG_PWD =" + (chkStrongPwd.Checked ? 1 : 0).ToString()+

                                     " ,WF_APPROVED_ALL_MANUAL_STAGE = " + (chkApprovebyAllonManualStages.Checked ? 1 : 0).ToString() +

                                     ",ACTIVE_USERS_GROUP_PERMISSION = " + (chkActiveUsersGroup.Checked ? 1 : 0).ToString() +
                                      ",CREATOR_USERS_GROUP_PERMISSION = " + (chkCreatorGroupPermission.Checked ? 1 : 0).ToString() +

                                      ",CUST_ORGN_TRAN_ACK_RQD_FOR_ASC = " + (chkMantTransAckCustOrgin.Checked ? 1 : 0).ToString() +
                                    ",ALLOW_LOGIN_WITH_EMAIL = " + (chkAllowLoginUsingEmailAddress.Checked ? 1 : 0).ToString() +
                                    ",ALLOW_LOGIN_WITH_MOBILE_NO = " + (chkAllowLoginUsingMobileNumber.Checked ? 1 : 0).ToString() +
                                    ",DEFAULT_VENDOR_USER_GROUP = " + iDefaultVendorUserGroup.ToString() ;
                // The SYS_CONFIG statement has no WHERE clause, so every row of the table takes
                // these values. The same holds for the four UPDATE statements that follow.
                roArLstSQL.Add(sqlStat );
                sqlStat = string.Empty;


                //Config Order
                sqlStat = "Update CONFIG_ORDER Set PROJ_REVISE_ON_LINE_ITEM_REVISION = " + (chkReviseProjectOnLineItemRevision.Checked ? 1 : 0).ToString() +
                            ", AUTO_GEN_WBS = " + (chkAutoGenerateWBS.Checked ? 1 : 0).ToString() +
                          ", AUTO_GEN_ENQ_WBS = " + (chkAutoGenerateEnquiryWBS.Checked ? 1 : 0).ToString() +
                          ", PROJ_NUM_AUTOGEN = "+ (chkAutonumberingProj.Checked ? 1 : 0).ToString() + 
                          ", CALC_PROGRESS_BASED_ON = " + (chkProjectProgressCWF.Checked ? 1 : 0).ToString();
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                //Config_MOM
                sqlStat = "Update CONFIG_MOM  Set MOM_NUM_AUTOGEN = " + (chkAutonumberingMOM.Checked ? 1 : 0).ToString();
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                //Config_Transmittal
                sqlStat = "Update CONFIG_TRANSMITTAL  Set TRANS_RPT_REQ = " + (chkIsTransRptReq.Checked ? 1 : 0).ToString();
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                //Submittal 
                sqlStat = "Update CONFIG_SUBMITTAL  Set CAN_EDIT_IN_SUBMITTED_STATUS = " + (chkSubmittalEdit.Checked ? 1 : 0).ToString();
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                // Keeps CONFIG_WBS written as one set of values: if any row exists, all rows are
                // updated; otherwise one row is inserted with the same five values. A null Tag
                // gives NULL; otherwise the Tag's string, e.g. 42, is placed unquoted.
                sqlStat = "IF EXISTS (SELECT DEF_GENO_KEY FROM CONFIG_WBS) UPDATE CONFIG_WBS SET DEF_GENO_KEY ="
                                                        + (txtDefaultGen.Tag == null ? "NULL" : txtDefaultGen.Tag)
                                                        + ",SET_BUD_AS_WEIGHTAGE = " + (chkBudgetDurAsCustomerWeightage.Checked ? 1 : 0)
                                                        + ",ALLOW_START_WF_WITHOUT_SCHEDULING = " + (chkStartWFWithoutSchedule.Checked ? 1 : 0)
                                                        + ",ACT_QTY_CAN_EXCEED_PLANNED_QTY = " + (chkActualQntyCanExceedPlannedQnty.Checked ? 1 : 0)
                                                        + ",PROJECTED_PROGRESS = " + (chkProjectedProgress.Checked ? 1 : 0)
                                                        + " ELSE INSERT INTO CONFIG_WBS(DEF_GENO_KEY,SET_BUD_AS_WEIGHTAGE,ALLOW_START_WF_WITHOUT_SCHEDULING,ACT_QTY_CAN_EXCEED_PLANNED_QTY,PROJECTED_PROGRESS) VALUES ("
                                                        + (txtDefaultGen.Tag == null ? "NULL" : txtDefaultGen.Tag)
                                                        + "," + (chkBudgetDurAsCustomerWeightage.Checked ? 1 : 0) + "," + (chkStartWFWithoutSchedule.Checked ? 1 : 0) + "," + (chkActualQntyCanExceedPlannedQnty.Checked ? 1 : 0) + "," + (chkProjectedProgress.Checked ? 1 : 0) + ")";
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                // Only user rows whose USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES is 2 receive the
                // global 1 or 0. Rows holding 0 or 1 keep their own value.
                sqlStat = "UPDATE USER_MSTR SET USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES=" + (chkCommaSeperatedForNumeric.Checked ? 1 : 0) + " WHERE USE_COMMA_SEPERATD_FOR_NUMERIC_VALUES = 2";
                roArLstSQL.Add(sqlStat);
                sqlStat = string.Empty;

                // Added only after the user turned strong passwords on during this session. It
                // sets IS_STRONG_PWD to 0 for every user row.
                if (iNeedEnforcePwd == 1)
                {
                    sqlStat = string.Empty;
                    sqlStat = "UPDATE USER_MSTR SET IS_STRONG_PWD=0";
                    roArLstSQL.Add(sqlStat);

                }

                // These two shared values change on oTools as soon as the statements are built,
                // before the caller runs them.
                oTools.DecimalPlaceForPercentage = Convert.ToInt32(nudDecimalPercentage.Value);
                oTools.UseCommaNumericValuesGlobal = chkCommaSeperatedForNumeric.Checked == true ? 1 : 0;
                iRetVal = 1;
            }
            catch (System.Exception exc)
            {
                rsErr = exc.Message;

                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "GetQueryForExecution", this.Name, "Masters");
                }
                catch { }
                iRetVal = -1;
            }

            return iRetVal;
        }

        #region - EVENTS -

        /// <summary>
        /// Fills the form in a fixed order. The duplicate email and mobile lists come first so the
        /// login handlers can use them, then the settings, then the vendor user groups.
        /// iIsInitializing and IsChange keep the strong-password and print-screen handlers from
        /// treating loaded values as user edits. The two login handlers are detached for the same
        /// reason and reattached at the end. Any exception is swallowed, and one thrown before the
        /// last two lines leaves those handlers detached.
        /// </summary>
        private void frmGeneralSettings_Load(object sender, EventArgs e)
        {

            try
            {
                iIsInitializing = 1;
                chkAllowLoginUsingEmailAddress.CheckStateChanged -= new EventHandler(chkAllowLoginUsingEmailAddress_CheckStateChanged);
                chkAllowLoginUsingMobileNumber.CheckStateChanged -= new EventHandler(chkAllowLoginUsingMobileNumber_CheckStateChanged);
                GetDuplicateMailId();
                GetDuplicateMobileNumber();
                ShowControlSettings();
                ShowUserGroups();
                iIsInitializing = 0;
                IsChange = true;
                // Localise and the UI manager below run after IsChange is true. A print-screen
                // state change made by either of them would therefore show the restart message.
                Localise();
                //>>Applying UI Manager For Custom Message Managment
                Shared.CWEIManager objUIManager = null;
                object objControl = null;
                objUIManager = new Shared.CWEIManager(ref oTools);
                objControl = this;
                string sErrDesc = string.Empty;
                // The line-item revision option is shown only when oTools reports IntegratePart or
                // IntegrateBOM as 1.
                if (oTools.IntegratePart == 1 || oTools.IntegrateBOM == 1)
                {
                    chkReviseProjectOnLineItemRevision.Visible = true;
                }
                else
                {
                    chkReviseProjectOnLineItemRevision.Visible = false;
                }
                // Initialise receives this module's file name and the form's Name; its error text
                // is not checked afterwards.
                objUIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objControl, ref sErrDesc);
                chkAllowLoginUsingEmailAddress.CheckStateChanged += new EventHandler(chkAllowLoginUsingEmailAddress_CheckStateChanged);
                chkAllowLoginUsingMobileNumber.CheckStateChanged += new EventHandler(chkAllowLoginUsingMobileNumber_CheckStateChanged); 
            }
            catch { }
        }
        /// <summary>
        /// Loads the vendor user groups (IS_VEND = 1) and the saved default vendor group. A blank
        /// entry with GROUP_CODE -1 is inserted at position 0 so the list offers no group, and
        /// AcceptChanges marks it as unchanged loaded data. ISNULL turns a null default into 0. A
        /// failed GetData with empty error text passes silently.
        /// </summary>
        void  ShowUserGroups()
        {
            string[] sQueries = new string[2];
            string sErrDesc = string.Empty;
            int iRetVal = -1;

            try
            {
                
                sQueries[0] = "*, SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR WHERE IS_VEND =1";
                sQueries[1] = "*, SELECT isnull(DEFAULT_VENDOR_USER_GROUP,0) DEFAULT_VENDOR_USER_GROUP FROM SYS_CONFIG";

                iRetVal = oTools.GetData(oTools.Native, sQueries, ref oDsUserGroups, ref sErrDesc);
                if (iRetVal != (int)Shared.Tools.ReturnValues.sSucess)
                {

                    if (sErrDesc != string.Empty && sErrDesc.Length > 0)
                        throw new System.Exception(sErrDesc);
                }
                if (oDsUserGroups != null && oDsUserGroups.Tables.Count > 0 && oDsUserGroups.Tables[0].Rows.Count > 0)
                {
                    DataRow orw = oDsUserGroups.Tables[0].NewRow();
                    orw["GROUP_CODE"] = -1;
                    orw["GROUP_DESC"] = "";
                    oDsUserGroups.Tables[0].Rows.InsertAt(orw, 0);
                    oDsUserGroups.AcceptChanges();

                    cboUserGroups.DataSource = oDsUserGroups.Tables[0].DefaultView;
                    cboUserGroups.DisplayMember = "GROUP_DESC";
                    cboUserGroups.ValueMember = "GROUP_CODE";
                }

                if (oDsUserGroups != null && oDsUserGroups.Tables.Count > 1 && oDsUserGroups.Tables[1].Rows.Count > 0)
                {
                    // The selection is set after binding so the combo can match the saved group
                    // code against the bound GROUP_CODE values.
                    cboUserGroups.SelectedValue = oDsUserGroups.Tables[1].Rows[0]["DEFAULT_VENDOR_USER_GROUP"];
                }
            }
            catch (System.Exception exc)
            {
                try
                {
                    
                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }

        /// <summary>
        /// Shows a restart notice made of a localised message, the application name and a fixed
        /// suffix. It appears only after Load has set IsChange, so a change made during loading
        /// shows nothing.
        /// </summary>
        private void Enable_Print_screen_CheckStateChanged(object sender, EventArgs e)
        {
                if (IsChange)
                    MessageBox.Show(
                    WMsg.MsgManager.GetMessage("M_3777") + oTools.ApplicationName + " before they can take effect.",
                        oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Clearing the Tag is what matters: GetQueryForExecution then writes DEF_GENO_KEY = NULL.
        /// iSelectedDefGenKey keeps its old value.
        /// </summary>
        private void btnClearTaskGen_Click(object sender, EventArgs e)
        {
            txtDefaultGen.Text=string.Empty;
            txtDefaultGen.Tag = null;
        }

        /// <summary>
        /// Opens the shared genealogy search for sub-task objects with no filter. The key comes
        /// back by reference into iSelectedDefGenKey and the selection into dtGenealogySelected.
        /// Only a key above 0 updates the box, taking its text from the first selected row. Errors
        /// are logged with a blank method name and are not shown.
        /// </summary>
        private void btnSelectTaskGen_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oCommSearch = null;
            DataTable dtGenealogySelected = new DataTable();
            string sGenLevels = string.Empty;
            string sErrDesc = string.Empty;
            bool bIsFiltered = false;
            try
            {
                oCommSearch = new Search.CommomSearch(ref oTools);
                oCommSearch.Get_Genealogy(Shared.Enumerators.Objects.SubTask, bIsFiltered, ref iSelectedDefGenKey, ref sGenLevels, ref dtGenealogySelected, ref sErrDesc);
                if (iSelectedDefGenKey > 0)
                {

                    txtDefaultGen.Tag = iSelectedDefGenKey;
                    txtDefaultGen.Text = dtGenealogySelected.Rows[0]["GENEALOGY_STRING"].ToString();

                }
            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message,
                        " ", this.Name, "Masters");

                }
                catch { }
            }

        }

        /// <summary>
        /// Opens the genealogy view settings dialog modally. Nothing is read back from it here, and
        /// exceptions are swallowed.
        /// </summary>
        private void btnGenealogyView_Click(object sender, EventArgs e)
        {
            try
            {

                frmGenealogyViewSettings oGenViewSetting = new frmGenealogyViewSettings(ref oTools);
                oGenViewSetting.ShowDialog();

            }
            catch { }
            finally
            {
            }
        }

        

        /// <summary>
        /// Applies UI customisation for this assembly's name to the whole form through
        /// Shared.CGuiApi. A failure code or an exception is ignored.
        /// </summary>
        void Localise()
        {
            Shared.CGuiApi oGuiApi = new Shared.CGuiApi();
            Form oObjectToCustomise = null;
            string sErrDesc = string.Empty;
            try
            {
                oObjectToCustomise = this;
                if (oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oObjectToCustomise, ref sErrDesc) != (int)Shared.Tools.ReturnValues.sSucess)
                {
                    return;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Installs the plugin package. The server path comes from oTools.GetServerMachineName. The
        /// package is copied into the application folder only when no copy exists there; an
        /// existing copy is used as it is. A failed size lookup, a size of 0 or a failed copy each
        /// stop with a message. When mage.exe sits in the application folder it is started with -cc
        /// first, without waiting; msiexec is then started on the local copy.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            try
            {
                string sPath = string.Empty;
                string sServerName = string.Empty;
                string sErrDesc = string.Empty;
                object objFileAttr = new object();
                long lFileSize = 0;
                string sFileSize = string.Empty;

                
                // A failing server lookup is raised as an exception and shown by the catch below,
                // before any file is touched.
                if (oTools.GetServerMachineName(ref sServerName, ref sPath, ref sErrDesc) != (int)Shared.Tools.ReturnValues.sSucess)
                    throw new System.Exception(sErrDesc);
                sPath += "\\WrenchPluginSetup.msi";

                if (File.Exists(oTools.ApplicationPath + "\\WrenchPluginSetup.msi") == false)
                {
                    // GetFileSizes returning 1 is treated as success. lFileSize must then be above
                    // 0 before GetFile copies the package, and GetFile returning -1 counts as a
                    // failed copy.
                    if (oTools.GetFileSizes(sPath, ref lFileSize, ref sFileSize) == 1)
                    {
                        if (lFileSize > 0)
                        {
                            if (oTools.GetFile(sPath, oTools.ApplicationPath + "\\WrenchPluginSetup.msi", objFileAttr, ref sErrDesc) == -1)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_881"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4309"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3500"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                }
                if (File.Exists(oTools.ApplicationPath + "\\mage.exe"))
                {
                    Process oProcessMage = new Process();
                    oProcessMage.EnableRaisingEvents = false;
                    oProcessMage.StartInfo.FileName = oTools.ApplicationPath + "\\mage.exe";
                    oProcessMage.StartInfo.Arguments = "-cc";
                    oProcessMage.Start();
                }
                Process oProcess = new Process();
                oProcess.EnableRaisingEvents = false;
                oProcess.StartInfo.FileName = "msiexec";
                // TARGETDIR points the install at the application folder. REINSTALLMODE=amus is
                // the Windows Installer setting that reinstalls all files regardless of version
                // and rewrites machine and user registry entries and shortcuts. /i gets the full
                // path of the copy placed in the application folder. The install is not awaited.
                oProcess.StartInfo.Arguments = " TARGETDIR=\"" + oTools.ApplicationPath + "\" /i \"" + oTools.ApplicationPath + "\\WrenchPluginSetUp.msi\" REINSTALLMODE=amus";
                oProcess.Start();





            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same steps as btnInstall_Click, but for the file-watcher package. No mage.exe step runs,
        /// and msiexec gets no REINSTALLMODE, so Windows Installer's default reinstall mode
        /// applies.
        /// </summary>
        private void btnWatchFolder_Click(object sender, EventArgs e)
        {
            try
            {
                string sPath = string.Empty;
                string sServerName = string.Empty;
                string sErrDesc = string.Empty;
                object objFileAttr = new object();
                long lFileSize = 0;
                string sFileSize = string.Empty;

                if (oTools.GetServerMachineName(ref sServerName, ref sPath, ref sErrDesc) != (int)Shared.Tools.ReturnValues.sSucess)
                    throw new System.Exception(sErrDesc);
                sPath += "\\WrenchFileWatcherSetup.msi";

                if (File.Exists(oTools.ApplicationPath + "\\WrenchFileWatcherSetup.msi") == false)
                {
                    if (oTools.GetFileSizes(sPath, ref lFileSize, ref sFileSize) == 1)
                    {
                        if (lFileSize > 0)
                        {
                            if (oTools.GetFile(sPath, oTools.ApplicationPath + "\\WrenchFileWatcherSetup.msi", objFileAttr, ref sErrDesc) == -1)
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_881"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_4309"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3501"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                Process oProcess = new Process();
                oProcess.EnableRaisingEvents = false;
                oProcess.StartInfo.FileName = "msiexec";
                // TARGETDIR places the install in the application folder. The process is started
                // and not awaited.
                oProcess.StartInfo.Arguments = " TARGETDIR=\"" + oTools.ApplicationPath + "\" /i \"" + oTools.ApplicationPath + "\\WrenchFileWatcherSetup.msi\"";
                oProcess.Start();





            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion
        /// <summary>
        /// Passes the current authentication value to the dialog by reference, and afterwards keeps
        /// the dialog's iSelected in iAuthenticationValue. Exceptions are swallowed.
        /// </summary>
        private void btnAuthentication_Click(object sender, EventArgs e)
        {
            try
            {
                oTools.Msg("Initilizing...");
                Cursor.Current = Cursors.WaitCursor;
                frmConfigureAuthentication frmAuth = new frmConfigureAuthentication(ref oTools, ref iAuthenticationValue);
                frmAuth.ShowDialog();
                iAuthenticationValue = frmAuth.iSelected;


            }
            catch
            {


            }
            finally
            {
            }
        }
        /// <summary>
        /// Opens the project behaviour dialog with the current iProjValue and copies back both its
        /// display text and its value. The value is what GetQueryForExecution saves as
        /// PROJECT_SEC_BEHAVIOR.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                oTools.Msg("Initilizing...");
                Cursor.Current = Cursors.WaitCursor;
                frmProjBehavior frmProj = new frmProjBehavior(ref oTools, ref iProjValue);
                frmProj.ShowDialog();
                txtProjSecBehavior.Text = frmProj.sSelectedProj;
                iProjValue = frmProj.iSelectedProj;
            }
            catch
            {


            }
            finally
            {
            }
        }

        /// <summary>
        /// Only a chosen calendar, with a non-empty name and an id other than -1, replaces the
        /// current one, so closing the dialog without a choice keeps it. The id goes to Tag for
        /// saving.
        /// </summary>
        private void btnConfigureOrganaizationCalendar_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.frmCalendarUserList oCalendarConfig = new Utilities.frmCalendarUserList(ref oTools);
                oCalendarConfig.StartPosition = FormStartPosition.CenterScreen;
                oCalendarConfig.ShowDialog();
                if (oCalendarConfig.Calendername != string.Empty && oCalendarConfig.CalenderId != -1)
                {
                    txtOrganisationCalendar.Text = oCalendarConfig.Calendername;
                    txtOrganisationCalendar.Tag = oCalendarConfig.CalenderId;
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Empty handler wired in InitializeComponent. Deleting it also means removing the matching
        /// += line there, as with the empty handlers below.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chkDonotAllowBypassRelease_CheckedChanged(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Wired to chkMantTransAckCustOrgin in InitializeComponent, despite its name; the body is
        /// empty.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to chkActualQntyCanExceedPlannedQnty in InitializeComponent; the body is empty.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
        }

        private void Enable_Print_screen_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkErrLog_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the password policy link enabled only while the box is checked. After loading, it
        /// records the user's latest choice in iNeedEnforcePwd: checking then unchecking leaves 0,
        /// so GetQueryForExecution adds no password reset.
        /// </summary>
        private void chkStrongPwd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkStrongPwd.Checked)
                    lnkPasswordConfigure.Enabled = true;
                else
                    lnkPasswordConfigure.Enabled = false;

                if(iIsInitializing != 1)
                {
                    if (chkStrongPwd.Checked == true)
                    {
                        iNeedEnforcePwd = 1;
                    }
                    else
                    {
                        iNeedEnforcePwd = 0;
                    }
                }

                
            }
            catch
            {
            
            
            }
        }

        private void chkCompleteCheckList_CheckedChanged(object sender, EventArgs e)
        {

        }

        

        private void chk_FC_Entries_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkAutoGenerateWBS_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkReviseProjectOnLineItemRevision_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkSubmittalEdit_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkActiveUsersGroup_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkCreatorGroupPermission_CheckedChanged(object sender, EventArgs e)
        {

        }

       

        private void chkCheckListSaveClose_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkProjectProgressCWF_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void chkBudgetDurAsCustomerWeightage_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void chkProjectedProgress_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkIsTransRptReq_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkValidateWFOperations_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkAutoGenerateEnquiryWBS_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkAutonumberingMOM_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkStartWFWithoutSchedule_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkApprovebyAllonManualStages_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the calendar. With a null Tag, GetQueryForExecution writes CALENDAR_ID = NULL.
        /// </summary>
        private void btnRemoveCalendar_Click(object sender, EventArgs e)
        {
            txtOrganisationCalendar.Text = string.Empty;
            txtOrganisationCalendar.Tag = null;
        }

        /// <summary>
        /// The CheckStateChanged counterpart is empty; the work for this box is done in
        /// chkStrongPwd_CheckedChanged.
        /// </summary>
        private void chkStrongPwd_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Holds decimal places between 0 and 5, although the control itself allows up to 10.
        /// Typing 7, for example, sets the value back to 5, which raises ValueChanged once more
        /// with 5 and passes. The exception is caught only to show its message.
        /// </summary>
        private void nudDecimalPercentage_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (nudDecimalPercentage.Value > 5)
                {
                    nudDecimalPercentage.Value = 5;
                    throw new ApplicationException("Values from 0 to 5 are allowed for decimal places.");
                }
                if (nudDecimalPercentage.Value < 0)
                {
                    nudDecimalPercentage.Value = 0;
                    throw new ApplicationException("Values from 0 to 5 are allowed for decimal places.");
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString(), "General Settings", 
                                MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
        }

        /// <summary>
        /// Repeats the 0 to 5 check when the control loses focus. The finally clamps using the
        /// value read before the message, and e.Cancel is never set, so focus can always leave.
        /// </summary>
        private void nudDecimalPercentage_Validating(object sender, CancelEventArgs e)
        {
            decimal dValue = 0;
            try
            {
                dValue = nudDecimalPercentage.Value;
                if (dValue > 5 || dValue < 0)
                    throw new ApplicationException("Values from 0 to 5 are allowed for decimal places.");
                
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message.ToString(), "General Settings", 
                                MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }
            finally
            {
                if(dValue > 5)
                    nudDecimalPercentage.Value = 5;
                if(dValue < 0)
                    nudDecimalPercentage.Value = 0;
            }
        }

        /// <summary>
        /// Opens the password policy dialog. It is reachable only while lnkPasswordConfigure is
        /// enabled, that is, while strong passwords are checked.
        /// </summary>
        private void lnkPasswordConfigure_LinkClicked(object sender, 
                                        LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Masters.frmPasswordPolicy oFrmPwdPloicy = new frmPasswordPolicy(ref oTools);
                oFrmPwdPloicy.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Runs two checks and keeps both result sets for
        /// chkAllowLoginUsingMobileNumber_CheckStateChanged. Table 0 lists every user whose mobile
        /// number is held by more than one enabled user. Table 1 lists enabled users whose mobile
        /// number matches another login name, plus enabled users whose login name matches an
        /// enabled user's mobile number. For example, login "5550100" and another user's mobile
        /// "5550100" put both users in table 1.
        /// </summary>
        private void GetDuplicateMobileNumber()
        {
            oDsDuplicateMobileNumbers = new DataSet();
            string[] sAryQuery = new string[2];
            string sErrDesc = string.Empty;
            int iRetVal = -1;

            try
            {
                sAryQuery[0] = "*, SELECT LOGIN_NAME,USER_NAME,MOBILE AS MAIL_ID_OR_MOBILE "+
                    "FROM USER_MSTR WHERE MOBILE IN  "+
                    "(SELECT MOBILE FROM USER_MSTR WHERE MOBILE IS NOT NULL AND MOBILE <> '' "+
                    "AND USERDISABLED=0  GROUP BY MOBILE HAVING COUNT(MOBILE) > 1) ";

                sAryQuery[1] = "*, SELECT LOGIN_NAME, USER_NAME, MOBILE AS MAIL_ID_OR_MOBILE FROM USER_MSTR  " +
                               "CROSS APPLY(SELECT TOP 1 1 AS EXIST FROM USER_MSTR UM WHERE UM.LOGIN_NAME = USER_MSTR.MOBILE AND USER_MSTR.USERDISABLED = 0  " +
                               ") A WHERE ISNULL(MOBILE, '') <> '' AND LOGIN_NAME <> MOBILE AND USERDISABLED = 0  " +
                               "UNION ALL SELECT LOGIN_NAME, USER_NAME, MOBILE AS MAIL_ID_OR_MOBILE FROM USER_MSTR  " +
                               "CROSS APPLY(SELECT TOP 1 1 AS EXIST FROM USER_MSTR UM WHERE UM.MOBILE = USER_MSTR.LOGIN_NAME AND UM.USERDISABLED = 0  " +
                               ") A WHERE LOGIN_NAME<> ISNULL(MOBILE, '') AND USERDISABLED = 0 ";


                // A failure with error text is rethrown, then logged and shown; a failure without
                // error text passes silently.
                iRetVal = oTools.GetData(oTools.Native, sAryQuery, ref oDsDuplicateMobileNumbers, ref sErrDesc);
                
                if (iRetVal != (int)Shared.Tools.ReturnValues.sSucess)
                {

                    if (sErrDesc != string.Empty && sErrDesc.Length > 0)
                        throw new System.Exception(sErrDesc);
                }
                
            }
            catch (System.Exception exc)
            {
                try
                {

                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Finds enabled users whose non-empty EXT_MAIL_ID is also held by another enabled user
        /// with a different login name; two enabled logins sharing one address both appear. There
        /// is one query, so one result table.
        /// </summary>
        private void GetDuplicateMailId()
        {
            oDsDuplicateEmailIds = new DataSet();
            string[] sAryQuery = new string[1];
            string sErrDesc = string.Empty;
            int iRetVal = -1;

            try
            {
                sAryQuery[0] = "*,SELECT LOGIN_NAME,USER_NAME,EXT_MAIL_ID AS MAIL_ID_OR_MOBILE FROM USER_MSTR UM "+
                    "WHERE UM.USERDISABLED = 0 AND EXISTS(SELECT 1 FROM USER_MSTR UMR WHERE UMR.USERDISABLED = 0 "+
                    "AND UMR.EXT_MAIL_ID = UM.EXT_MAIL_ID AND ISNULL(UMR.EXT_MAIL_ID,'')<> '' "+
                    "AND ISNULL(UM.EXT_MAIL_ID,'')<> '' AND UM.LOGIN_NAME<> UMR.LOGIN_NAME) ";

                iRetVal = oTools.GetData(oTools.Native, sAryQuery, ref oDsDuplicateEmailIds, ref sErrDesc);
                
                if (iRetVal != (int)Shared.Tools.ReturnValues.sSucess)
                {

                    if (sErrDesc != string.Empty && sErrDesc.Length > 0)
                        throw new System.Exception(sErrDesc);
                }
                
            }
            catch (System.Exception exc)
            {
                try
                {

                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Blocks turning on email login while duplicate addresses exist. Setting Checked to false
        /// inside the handler raises CheckStateChanged again with Unchecked, which does nothing.
        /// The message form returns a string DialogResult, and "ShowDetails" opens the duplicate
        /// list with the whole duplicate DataSet. The box is unchecked again after the dialogs
        /// close.
        /// </summary>
        private void chkAllowLoginUsingEmailAddress_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAllowLoginUsingEmailAddress.CheckState == CheckState.Checked)
                {
                    if (oDsDuplicateEmailIds != null && oDsDuplicateEmailIds.Tables.Count > 0 && oDsDuplicateEmailIds.Tables[0].Rows.Count > 0)
                    {
                        chkAllowLoginUsingEmailAddress.Checked = false;
                        Utilities.frmMessageDetails frmMessage = new Utilities.frmMessageDetails(MessageBoxIcon.Asterisk, ref oTools);
                        frmMessage.sShowMessage = "\n" + WMsg.MsgManager.GetMessage("M_9573");
                        frmMessage.UIFrom = "GENERAL_SETTINGS";
                        frmMessage.ShowDialog();
                        if (frmMessage.DialogResult == "ShowDetails")
                        {
                            Masters.frmUserDetails oFrmUserDetails = new frmUserDetails(ref oTools);
                            oFrmUserDetails.sHeader = "List of users having same email id";
                            oFrmUserDetails.oDsUserDetails = oDsDuplicateEmailIds;
                            oFrmUserDetails.sColumnCaption = "Email Id";
                            oFrmUserDetails.ShowDialog();
                        }
                        chkAllowLoginUsingEmailAddress.Checked = false;
                    }
                }
            }
            catch (System.Exception exc)
            {
                try
                {

                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same guard for mobile login, with two cases in priority order. Shared mobile numbers
        /// (table 0) come first; only when there are none are numbers that clash with login names
        /// (table 1) reported.
        /// </summary>
        private void chkAllowLoginUsingMobileNumber_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAllowLoginUsingMobileNumber.CheckState == CheckState.Checked)
                {
                    if (oDsDuplicateMobileNumbers != null && oDsDuplicateMobileNumbers.Tables.Count > 0 && oDsDuplicateMobileNumbers.Tables[0].Rows.Count > 0)
                    {
                        chkAllowLoginUsingMobileNumber.Checked = false;
                        Utilities.frmMessageDetails frmMessage = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                        frmMessage.sShowMessage = "\n" + WMsg.MsgManager.GetMessage("M_9574");
                        frmMessage.UIFrom = "GENERAL_SETTINGS";
                        frmMessage.ShowDialog();
                        if (frmMessage.DialogResult == "ShowDetails")
                        {
                            // The table is merged into a fresh DataTable because a DataTable that
                            // already belongs to oDsDuplicateMobileNumbers cannot be added to a
                            // second DataSet; Tables.Add would throw ArgumentException.
                            DataTable oDataTableTemp = new DataTable();
                            oDataTableTemp.Merge(oDsDuplicateMobileNumbers.Tables[0]);
                            Masters.frmUserDetails oFrmUserDetails = new frmUserDetails(ref oTools);
                            oFrmUserDetails.sHeader = "List of users having same mobile number";
                            oFrmUserDetails.oDsUserDetails = new DataSet();
                            oFrmUserDetails.oDsUserDetails.Tables.Add(oDataTableTemp);
                            oFrmUserDetails.sColumnCaption = "Mobile Number";
                            oFrmUserDetails.ShowDialog();
                        }
                    }
                    else if (oDsDuplicateMobileNumbers != null 
                        && oDsDuplicateMobileNumbers.Tables.Count > 1 
                        && oDsDuplicateMobileNumbers.Tables[1].Rows.Count > 0)
                    {
                        chkAllowLoginUsingMobileNumber.Checked = false;
                        Utilities.frmMessageDetails frmMessage = new Utilities.frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                        frmMessage.sShowMessage = "\n" + WMsg.MsgManager.GetMessage("M_9575");
                        frmMessage.UIFrom = "GENERAL_SETTINGS";
                        frmMessage.ShowDialog();
                        if (frmMessage.DialogResult == "ShowDetails")
                        {
                            DataTable oDataTableTemp = new DataTable();
                            oDataTableTemp.Merge(oDsDuplicateMobileNumbers.Tables[1]);
                            Masters.frmUserDetails oFrmUserDetails = new frmUserDetails(ref oTools);
                            oFrmUserDetails.sHeader = "List of users having mobile number already used as login names.";
                            oFrmUserDetails.oDsUserDetails = new DataSet();
                            oFrmUserDetails.oDsUserDetails.Tables.Add(oDataTableTemp);
                            oFrmUserDetails.sColumnCaption = "Mobile Number";
                            // bNoGrouping is set only for this list of login-name clashes, not for
                            // the shared-number list above.
                            oFrmUserDetails.bNoGrouping = true;
                            oFrmUserDetails.ShowDialog();
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                try
                {

                    oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }

                if (exc.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void nudDefaultNumberofSearchResults_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calls the shared group search into a local DataSet. A failure code is raised and only
        /// logged, with a blank method name.
        /// </summary>
        private void btnSelectUserGroup_Click(object sender, EventArgs e)
        {
            Search.CommomSearch oCommSearch = null;
            DataSet oDsGroups = new DataSet();
            string sErrDesc = string.Empty;
            int iRetVal = -1;
            try
            {

                oCommSearch = new Search.CommomSearch(ref oTools);

                iRetVal = oCommSearch.Get_SelectGroups(ref oDsGroups, ref sErrDesc);

                if (iRetVal != (int)Shared.Tools.ReturnValues.sSucess)
                    throw new System.Exception(sErrDesc);

            }
            catch (Exception exc)
            {
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message,
                        " ", this.Name, "Masters");

                }
                catch { }
            }
        }

        private void btnClearUserGroup_Click(object sender, EventArgs e)
        {
            // SelectedIndex -1 makes SelectedValue null, so GetQueryForExecution saves
            // DEFAULT_VENDOR_USER_GROUP as -1.
            cboUserGroups.SelectedIndex = -1;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkIsTransRptReq;
        private System.Windows.Forms.CheckBox chkAutonumberingMOM;
        private System.Windows.Forms.CheckBox chkAutonumberingProj;
        /// <summary>
        /// Range 10 to 1000, default 10, as set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupdExplorer;
        private System.Windows.Forms.Label lblExplorerviewlist;
        private System.Windows.Forms.Button btnConfigureOrganaization;
        /// <summary>
        /// Range 1 to 10000. The loader clamps stored values above 10000 before assigning.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudDefaultNumberofSearchResults;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox chkAutoGenerateWBS;
        /// <summary>
        /// Checked saves WF_BYPASS_REL_STAGE as 1.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDonotAllowBypassRelease;
        private System.Windows.Forms.CheckBox chkCompleteCheckList;
        /// <summary>
        /// Range 1 to 25. ShowControlSettings assigns NUMBER_OF_OPENED_PROJECTS to it without
        /// clamping.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudNoResentOrders;
        private System.Windows.Forms.TextBox txtCurrencySymbol;
        private System.Windows.Forms.TextBox txtOrganisationName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkErrLog;
        /// <summary>
        /// Despite its name, checked means DISABLE_PRINT_SCREEN is saved as 1.
        /// </summary>
        private System.Windows.Forms.CheckBox Enable_Print_screen;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only. Its Tag, not its text, holds the genealogy key that is saved.
        /// </summary>
        private System.Windows.Forms.TextBox txtDefaultGen;
        private System.Windows.Forms.Button btnClearTaskGen;
        private System.Windows.Forms.Button btnSelectTaskGen;
        private System.Windows.Forms.GroupBox grpGenealogyView;
        private System.Windows.Forms.Button btnGenealogyView;
        private System.Windows.Forms.Label lblGenealogyView;
        private System.Windows.Forms.ComboBox cboAuthentications;
        private System.Windows.Forms.CheckBox chkAutoGenerateEnquiryWBS;
        private System.Windows.Forms.GroupBox grpWrenchPlugin;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Button btnAuthentication;
        private System.Windows.Forms.Label lblWrenchPlugin;
        private System.Windows.Forms.GroupBox grpWatchFolder;
        private System.Windows.Forms.Button btnWatchFolder;
        private System.Windows.Forms.Label lblWatchFolder;
        private System.Windows.Forms.CheckBox chkValidateWFOperations;
        private System.Windows.Forms.CheckBox chkBudgetDurAsCustomerWeightage;
        private System.Windows.Forms.CheckBox chk_FC_Entries;
        private System.Windows.Forms.CheckBox chkAllowSelNetWork;
        private System.Windows.Forms.CheckBox chkReviseProjectOnLineItemRevision;
        private System.Windows.Forms.ComboBox cboProjectSecurity;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Opens the project security behaviour dialog through button1_Click; the result shows in
        /// txtProjSecBehavior.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtProjSecBehavior;
        private System.Windows.Forms.CheckBox chkStrongPwd;
        private System.Windows.Forms.CheckBox chkProjectedProgress;
        private System.Windows.Forms.CheckBox chkApprovebyAllonManualStages;
        private System.Windows.Forms.CheckBox chkStartWFWithoutSchedule;
        private System.Windows.Forms.CheckBox chkProjectProgressCWF;
        private System.Windows.Forms.CheckBox chkActiveUsersGroup;
        private System.Windows.Forms.CheckBox chkCreatorGroupPermission;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnConfigureOrganaizationCalendar;
        /// <summary>
        /// Read-only. Tag holds the calendar id saved by GetQueryForExecution; Text holds only the
        /// name.
        /// </summary>
        private System.Windows.Forms.TextBox txtOrganisationCalendar;
        private System.Windows.Forms.Label lblOrgCalendar;
        private System.Windows.Forms.CheckBox chkSubmittalEdit;
        private System.Windows.Forms.CheckBox chkMantTransAckCustOrgin;
        private System.Windows.Forms.CheckBox chkActualQntyCanExceedPlannedQnty;
        private System.Windows.Forms.Button btnRemoveCalendar;
        private System.Windows.Forms.CheckBox chkCommaSeperatedForNumeric;
        /// <summary>
        /// The designer range goes up to 10 with a default of 2; the two handlers hold the value to
        /// 0 through 5.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudDecimalPercentage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel lnkPasswordConfigure;
        private System.Windows.Forms.CheckBox chkAllowLoginUsingMobileNumber;
        private System.Windows.Forms.CheckBox chkAllowLoginUsingEmailAddress;
        private System.Windows.Forms.CheckBox chkCloseOpnChkpoints;
        private System.Windows.Forms.Button btnClearUserGroup;
        private System.Windows.Forms.Label lblUserGroup;
        /// <summary>
        /// DropDownList style, so only listed groups can be chosen; bound by ShowUserGroups.
        /// </summary>
        private System.Windows.Forms.ComboBox cboUserGroups;

        /// <summary>
        /// Releases components only when disposing, then lets Form dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, reads their text and layout from the form's resources, sets the
        /// NumericUpDown ranges and wires every event handler above, including Load. The two login
        /// CheckStateChanged handlers are wired here, which is why Load detaches and reattaches
        /// them around loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeneralSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboUserGroups = new System.Windows.Forms.ComboBox();
            this.btnClearUserGroup = new System.Windows.Forms.Button();
            this.lblUserGroup = new System.Windows.Forms.Label();
            this.chkCloseOpnChkpoints = new System.Windows.Forms.CheckBox();
            this.chkAllowLoginUsingMobileNumber = new System.Windows.Forms.CheckBox();
            this.chkAllowLoginUsingEmailAddress = new System.Windows.Forms.CheckBox();
            this.lnkPasswordConfigure = new System.Windows.Forms.LinkLabel();
            this.chkCommaSeperatedForNumeric = new System.Windows.Forms.CheckBox();
            this.nudDecimalPercentage = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.btnRemoveCalendar = new System.Windows.Forms.Button();
            this.chkActualQntyCanExceedPlannedQnty = new System.Windows.Forms.CheckBox();
            this.chkMantTransAckCustOrgin = new System.Windows.Forms.CheckBox();
            this.chkSubmittalEdit = new System.Windows.Forms.CheckBox();
            this.btnConfigureOrganaizationCalendar = new System.Windows.Forms.Button();
            this.txtOrganisationCalendar = new System.Windows.Forms.TextBox();
            this.lblOrgCalendar = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nupdExplorer = new System.Windows.Forms.NumericUpDown();
            this.chkAllowSelNetWork = new System.Windows.Forms.CheckBox();
            this.chkAutonumberingProj = new System.Windows.Forms.CheckBox();
            this.lblExplorerviewlist = new System.Windows.Forms.Label();
            this.cboAuthentications = new System.Windows.Forms.ComboBox();
            this.cboProjectSecurity = new System.Windows.Forms.ComboBox();
            this.chkCreatorGroupPermission = new System.Windows.Forms.CheckBox();
            this.chkActiveUsersGroup = new System.Windows.Forms.CheckBox();
            this.chkProjectProgressCWF = new System.Windows.Forms.CheckBox();
            this.chkStartWFWithoutSchedule = new System.Windows.Forms.CheckBox();
            this.chkApprovebyAllonManualStages = new System.Windows.Forms.CheckBox();
            this.btnClearTaskGen = new System.Windows.Forms.Button();
            this.btnSelectTaskGen = new System.Windows.Forms.Button();
            this.txtDefaultGen = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkProjectedProgress = new System.Windows.Forms.CheckBox();
            this.chkStrongPwd = new System.Windows.Forms.CheckBox();
            this.txtProjSecBehavior = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkReviseProjectOnLineItemRevision = new System.Windows.Forms.CheckBox();
            this.chk_FC_Entries = new System.Windows.Forms.CheckBox();
            this.chkBudgetDurAsCustomerWeightage = new System.Windows.Forms.CheckBox();
            this.chkValidateWFOperations = new System.Windows.Forms.CheckBox();
            this.grpWatchFolder = new System.Windows.Forms.GroupBox();
            this.btnWatchFolder = new System.Windows.Forms.Button();
            this.lblWatchFolder = new System.Windows.Forms.Label();
            this.grpWrenchPlugin = new System.Windows.Forms.GroupBox();
            this.btnInstall = new System.Windows.Forms.Button();
            this.btnAuthentication = new System.Windows.Forms.Button();
            this.lblWrenchPlugin = new System.Windows.Forms.Label();
            this.chkAutoGenerateEnquiryWBS = new System.Windows.Forms.CheckBox();
            this.grpGenealogyView = new System.Windows.Forms.GroupBox();
            this.btnGenealogyView = new System.Windows.Forms.Button();
            this.lblGenealogyView = new System.Windows.Forms.Label();
            this.Enable_Print_screen = new System.Windows.Forms.CheckBox();
            this.chkErrLog = new System.Windows.Forms.CheckBox();
            this.chkIsTransRptReq = new System.Windows.Forms.CheckBox();
            this.chkAutonumberingMOM = new System.Windows.Forms.CheckBox();
            this.btnConfigureOrganaization = new System.Windows.Forms.Button();
            this.nudDefaultNumberofSearchResults = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.chkAutoGenerateWBS = new System.Windows.Forms.CheckBox();
            this.chkDonotAllowBypassRelease = new System.Windows.Forms.CheckBox();
            this.chkCompleteCheckList = new System.Windows.Forms.CheckBox();
            this.nudNoResentOrders = new System.Windows.Forms.NumericUpDown();
            this.txtCurrencySymbol = new System.Windows.Forms.TextBox();
            this.txtOrganisationName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalPercentage)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdExplorer)).BeginInit();
            this.grpWatchFolder.SuspendLayout();
            this.grpWrenchPlugin.SuspendLayout();
            this.grpGenealogyView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDefaultNumberofSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoResentOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboUserGroups);
            this.panel1.Controls.Add(this.btnClearUserGroup);
            this.panel1.Controls.Add(this.lblUserGroup);
            this.panel1.Controls.Add(this.chkCloseOpnChkpoints);
            this.panel1.Controls.Add(this.chkAllowLoginUsingMobileNumber);
            this.panel1.Controls.Add(this.chkAllowLoginUsingEmailAddress);
            this.panel1.Controls.Add(this.lnkPasswordConfigure);
            this.panel1.Controls.Add(this.chkCommaSeperatedForNumeric);
            this.panel1.Controls.Add(this.nudDecimalPercentage);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.btnRemoveCalendar);
            this.panel1.Controls.Add(this.chkActualQntyCanExceedPlannedQnty);
            this.panel1.Controls.Add(this.chkMantTransAckCustOrgin);
            this.panel1.Controls.Add(this.chkSubmittalEdit);
            this.panel1.Controls.Add(this.btnConfigureOrganaizationCalendar);
            this.panel1.Controls.Add(this.txtOrganisationCalendar);
            this.panel1.Controls.Add(this.lblOrgCalendar);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkCreatorGroupPermission);
            this.panel1.Controls.Add(this.chkActiveUsersGroup);
            this.panel1.Controls.Add(this.chkProjectProgressCWF);
            this.panel1.Controls.Add(this.chkStartWFWithoutSchedule);
            this.panel1.Controls.Add(this.chkApprovebyAllonManualStages);
            this.panel1.Controls.Add(this.btnClearTaskGen);
            this.panel1.Controls.Add(this.btnSelectTaskGen);
            this.panel1.Controls.Add(this.txtDefaultGen);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.chkProjectedProgress);
            this.panel1.Controls.Add(this.chkStrongPwd);
            this.panel1.Controls.Add(this.txtProjSecBehavior);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chkReviseProjectOnLineItemRevision);
            this.panel1.Controls.Add(this.chkBudgetDurAsCustomerWeightage);
            this.panel1.Controls.Add(this.chkValidateWFOperations);
            this.panel1.Controls.Add(this.grpWatchFolder);
            this.panel1.Controls.Add(this.grpWrenchPlugin);
            this.panel1.Controls.Add(this.grpGenealogyView);
            this.panel1.Controls.Add(this.Enable_Print_screen);
            this.panel1.Controls.Add(this.chkErrLog);
            this.panel1.Controls.Add(this.chkIsTransRptReq);
            this.panel1.Controls.Add(this.btnConfigureOrganaization);
            this.panel1.Controls.Add(this.nudDefaultNumberofSearchResults);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.chkDonotAllowBypassRelease);
            this.panel1.Controls.Add(this.chkCompleteCheckList);
            this.panel1.Controls.Add(this.nudNoResentOrders);
            this.panel1.Controls.Add(this.txtCurrencySymbol);
            this.panel1.Controls.Add(this.txtOrganisationName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chkAutonumberingMOM);
            this.panel1.Controls.Add(this.chkAutoGenerateEnquiryWBS);
            this.panel1.Controls.Add(this.chk_FC_Entries);
            this.panel1.Controls.Add(this.chkAutoGenerateWBS);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cboUserGroups
            // 
            this.cboUserGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUserGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUserGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserGroups.FormattingEnabled = true;
            this.cboUserGroups.Items.AddRange(new object[] {
            resources.GetString("cboUserGroups.Items")});
            resources.ApplyResources(this.cboUserGroups, "cboUserGroups");
            this.cboUserGroups.Name = "cboUserGroups";
            // 
            // btnClearUserGroup
            // 
            resources.ApplyResources(this.btnClearUserGroup, "btnClearUserGroup");
            this.btnClearUserGroup.Name = "btnClearUserGroup";
            this.btnClearUserGroup.UseVisualStyleBackColor = true;
            this.btnClearUserGroup.Click += new System.EventHandler(this.btnClearUserGroup_Click);
            // 
            // lblUserGroup
            // 
            resources.ApplyResources(this.lblUserGroup, "lblUserGroup");
            this.lblUserGroup.Name = "lblUserGroup";
            // 
            // chkCloseOpnChkpoints
            // 
            resources.ApplyResources(this.chkCloseOpnChkpoints, "chkCloseOpnChkpoints");
            this.chkCloseOpnChkpoints.Name = "chkCloseOpnChkpoints";
            // 
            // chkAllowLoginUsingMobileNumber
            // 
            resources.ApplyResources(this.chkAllowLoginUsingMobileNumber, "chkAllowLoginUsingMobileNumber");
            this.chkAllowLoginUsingMobileNumber.Name = "chkAllowLoginUsingMobileNumber";
            this.chkAllowLoginUsingMobileNumber.UseVisualStyleBackColor = true;
            this.chkAllowLoginUsingMobileNumber.CheckStateChanged += new System.EventHandler(this.chkAllowLoginUsingMobileNumber_CheckStateChanged);
            // 
            // chkAllowLoginUsingEmailAddress
            // 
            resources.ApplyResources(this.chkAllowLoginUsingEmailAddress, "chkAllowLoginUsingEmailAddress");
            this.chkAllowLoginUsingEmailAddress.Name = "chkAllowLoginUsingEmailAddress";
            this.chkAllowLoginUsingEmailAddress.UseVisualStyleBackColor = true;
            this.chkAllowLoginUsingEmailAddress.CheckStateChanged += new System.EventHandler(this.chkAllowLoginUsingEmailAddress_CheckStateChanged);
            // 
            // lnkPasswordConfigure
            // 
            resources.ApplyResources(this.lnkPasswordConfigure, "lnkPasswordConfigure");
            this.lnkPasswordConfigure.Name = "lnkPasswordConfigure";
            this.lnkPasswordConfigure.TabStop = true;
            this.lnkPasswordConfigure.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPasswordConfigure_LinkClicked);
            // 
            // chkCommaSeperatedForNumeric
            // 
            resources.ApplyResources(this.chkCommaSeperatedForNumeric, "chkCommaSeperatedForNumeric");
            this.chkCommaSeperatedForNumeric.Name = "chkCommaSeperatedForNumeric";
            this.chkCommaSeperatedForNumeric.UseVisualStyleBackColor = true;
            // 
            // nudDecimalPercentage
            // 
            resources.ApplyResources(this.nudDecimalPercentage, "nudDecimalPercentage");
            this.nudDecimalPercentage.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDecimalPercentage.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.nudDecimalPercentage.Name = "nudDecimalPercentage";
            this.nudDecimalPercentage.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDecimalPercentage.ValueChanged += new System.EventHandler(this.nudDecimalPercentage_ValueChanged);
            this.nudDecimalPercentage.Validating += new System.ComponentModel.CancelEventHandler(this.nudDecimalPercentage_Validating);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnRemoveCalendar
            // 
            resources.ApplyResources(this.btnRemoveCalendar, "btnRemoveCalendar");
            this.btnRemoveCalendar.Name = "btnRemoveCalendar";
            this.btnRemoveCalendar.UseVisualStyleBackColor = true;
            this.btnRemoveCalendar.Click += new System.EventHandler(this.btnRemoveCalendar_Click);
            // 
            // chkActualQntyCanExceedPlannedQnty
            // 
            resources.ApplyResources(this.chkActualQntyCanExceedPlannedQnty, "chkActualQntyCanExceedPlannedQnty");
            this.chkActualQntyCanExceedPlannedQnty.Name = "chkActualQntyCanExceedPlannedQnty";
            this.chkActualQntyCanExceedPlannedQnty.UseVisualStyleBackColor = true;
            this.chkActualQntyCanExceedPlannedQnty.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // chkMantTransAckCustOrgin
            // 
            resources.ApplyResources(this.chkMantTransAckCustOrgin, "chkMantTransAckCustOrgin");
            this.chkMantTransAckCustOrgin.Name = "chkMantTransAckCustOrgin";
            this.chkMantTransAckCustOrgin.UseVisualStyleBackColor = true;
            this.chkMantTransAckCustOrgin.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkSubmittalEdit
            // 
            resources.ApplyResources(this.chkSubmittalEdit, "chkSubmittalEdit");
            this.chkSubmittalEdit.Name = "chkSubmittalEdit";
            this.chkSubmittalEdit.UseVisualStyleBackColor = true;
            this.chkSubmittalEdit.CheckedChanged += new System.EventHandler(this.chkSubmittalEdit_CheckedChanged);
            // 
            // btnConfigureOrganaizationCalendar
            // 
            resources.ApplyResources(this.btnConfigureOrganaizationCalendar, "btnConfigureOrganaizationCalendar");
            this.btnConfigureOrganaizationCalendar.Name = "btnConfigureOrganaizationCalendar";
            this.btnConfigureOrganaizationCalendar.Click += new System.EventHandler(this.btnConfigureOrganaizationCalendar_Click);
            // 
            // txtOrganisationCalendar
            // 
            resources.ApplyResources(this.txtOrganisationCalendar, "txtOrganisationCalendar");
            this.txtOrganisationCalendar.Name = "txtOrganisationCalendar";
            this.txtOrganisationCalendar.ReadOnly = true;
            // 
            // lblOrgCalendar
            // 
            resources.ApplyResources(this.lblOrgCalendar, "lblOrgCalendar");
            this.lblOrgCalendar.Name = "lblOrgCalendar";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nupdExplorer);
            this.groupBox1.Controls.Add(this.chkAllowSelNetWork);
            this.groupBox1.Controls.Add(this.chkAutonumberingProj);
            this.groupBox1.Controls.Add(this.lblExplorerviewlist);
            this.groupBox1.Controls.Add(this.cboAuthentications);
            this.groupBox1.Controls.Add(this.cboProjectSecurity);
            this.groupBox1.Controls.Add(this.btnAuthentication);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // nupdExplorer
            // 
            resources.ApplyResources(this.nupdExplorer, "nupdExplorer");
            this.nupdExplorer.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupdExplorer.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdExplorer.Name = "nupdExplorer";
            this.nupdExplorer.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // chkAllowSelNetWork
            // 
            resources.ApplyResources(this.chkAllowSelNetWork, "chkAllowSelNetWork");
            this.chkAllowSelNetWork.Name = "chkAllowSelNetWork";
            // 
            // chkAutonumberingProj
            // 
            resources.ApplyResources(this.chkAutonumberingProj, "chkAutonumberingProj");
            this.chkAutonumberingProj.Name = "chkAutonumberingProj";
            // 
            // lblExplorerviewlist
            // 
            resources.ApplyResources(this.lblExplorerviewlist, "lblExplorerviewlist");
            this.lblExplorerviewlist.Name = "lblExplorerviewlist";
            // 
            // cboAuthentications
            // 
            this.cboAuthentications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuthentications.FormattingEnabled = true;
            resources.ApplyResources(this.cboAuthentications, "cboAuthentications");
            this.cboAuthentications.Name = "cboAuthentications";
            // 
            // cboProjectSecurity
            // 
            this.cboProjectSecurity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjectSecurity.FormattingEnabled = true;
            resources.ApplyResources(this.cboProjectSecurity, "cboProjectSecurity");
            this.cboProjectSecurity.Name = "cboProjectSecurity";
            // 
            // chkCreatorGroupPermission
            // 
            resources.ApplyResources(this.chkCreatorGroupPermission, "chkCreatorGroupPermission");
            this.chkCreatorGroupPermission.Name = "chkCreatorGroupPermission";
            this.chkCreatorGroupPermission.UseVisualStyleBackColor = true;
            this.chkCreatorGroupPermission.CheckedChanged += new System.EventHandler(this.chkCreatorGroupPermission_CheckedChanged);
            // 
            // chkActiveUsersGroup
            // 
            resources.ApplyResources(this.chkActiveUsersGroup, "chkActiveUsersGroup");
            this.chkActiveUsersGroup.Name = "chkActiveUsersGroup";
            this.chkActiveUsersGroup.UseVisualStyleBackColor = true;
            this.chkActiveUsersGroup.CheckedChanged += new System.EventHandler(this.chkActiveUsersGroup_CheckedChanged);
            // 
            // chkProjectProgressCWF
            // 
            resources.ApplyResources(this.chkProjectProgressCWF, "chkProjectProgressCWF");
            this.chkProjectProgressCWF.Name = "chkProjectProgressCWF";
            this.chkProjectProgressCWF.UseVisualStyleBackColor = true;
            this.chkProjectProgressCWF.CheckedChanged += new System.EventHandler(this.chkProjectProgressCWF_CheckedChanged);
            // 
            // chkStartWFWithoutSchedule
            // 
            resources.ApplyResources(this.chkStartWFWithoutSchedule, "chkStartWFWithoutSchedule");
            this.chkStartWFWithoutSchedule.Name = "chkStartWFWithoutSchedule";
            this.chkStartWFWithoutSchedule.UseVisualStyleBackColor = true;
            this.chkStartWFWithoutSchedule.CheckedChanged += new System.EventHandler(this.chkStartWFWithoutSchedule_CheckedChanged);
            // 
            // chkApprovebyAllonManualStages
            // 
            resources.ApplyResources(this.chkApprovebyAllonManualStages, "chkApprovebyAllonManualStages");
            this.chkApprovebyAllonManualStages.Name = "chkApprovebyAllonManualStages";
            this.chkApprovebyAllonManualStages.UseVisualStyleBackColor = true;
            this.chkApprovebyAllonManualStages.CheckedChanged += new System.EventHandler(this.chkApprovebyAllonManualStages_CheckedChanged);
            // 
            // btnClearTaskGen
            // 
            resources.ApplyResources(this.btnClearTaskGen, "btnClearTaskGen");
            this.btnClearTaskGen.Name = "btnClearTaskGen";
            this.btnClearTaskGen.UseVisualStyleBackColor = true;
            this.btnClearTaskGen.Click += new System.EventHandler(this.btnClearTaskGen_Click);
            // 
            // btnSelectTaskGen
            // 
            resources.ApplyResources(this.btnSelectTaskGen, "btnSelectTaskGen");
            this.btnSelectTaskGen.Name = "btnSelectTaskGen";
            this.btnSelectTaskGen.UseVisualStyleBackColor = true;
            this.btnSelectTaskGen.Click += new System.EventHandler(this.btnSelectTaskGen_Click);
            // 
            // txtDefaultGen
            // 
            resources.ApplyResources(this.txtDefaultGen, "txtDefaultGen");
            this.txtDefaultGen.Name = "txtDefaultGen";
            this.txtDefaultGen.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkProjectedProgress
            // 
            resources.ApplyResources(this.chkProjectedProgress, "chkProjectedProgress");
            this.chkProjectedProgress.Name = "chkProjectedProgress";
            this.chkProjectedProgress.UseVisualStyleBackColor = true;
            this.chkProjectedProgress.CheckedChanged += new System.EventHandler(this.chkProjectedProgress_CheckedChanged);
            // 
            // chkStrongPwd
            // 
            resources.ApplyResources(this.chkStrongPwd, "chkStrongPwd");
            this.chkStrongPwd.Name = "chkStrongPwd";
            this.chkStrongPwd.UseVisualStyleBackColor = true;
            this.chkStrongPwd.CheckedChanged += new System.EventHandler(this.chkStrongPwd_CheckedChanged);
            this.chkStrongPwd.CheckStateChanged += new System.EventHandler(this.chkStrongPwd_CheckStateChanged);
            // 
            // txtProjSecBehavior
            // 
            resources.ApplyResources(this.txtProjSecBehavior, "txtProjSecBehavior");
            this.txtProjSecBehavior.Name = "txtProjSecBehavior";
            this.txtProjSecBehavior.ReadOnly = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // chkReviseProjectOnLineItemRevision
            // 
            resources.ApplyResources(this.chkReviseProjectOnLineItemRevision, "chkReviseProjectOnLineItemRevision");
            this.chkReviseProjectOnLineItemRevision.Name = "chkReviseProjectOnLineItemRevision";
            this.chkReviseProjectOnLineItemRevision.UseVisualStyleBackColor = true;
            this.chkReviseProjectOnLineItemRevision.CheckedChanged += new System.EventHandler(this.chkReviseProjectOnLineItemRevision_CheckedChanged);
            // 
            // chk_FC_Entries
            // 
            resources.ApplyResources(this.chk_FC_Entries, "chk_FC_Entries");
            this.chk_FC_Entries.Name = "chk_FC_Entries";
            this.chk_FC_Entries.UseVisualStyleBackColor = true;
            this.chk_FC_Entries.CheckedChanged += new System.EventHandler(this.chk_FC_Entries_CheckedChanged);
            // 
            // chkBudgetDurAsCustomerWeightage
            // 
            resources.ApplyResources(this.chkBudgetDurAsCustomerWeightage, "chkBudgetDurAsCustomerWeightage");
            this.chkBudgetDurAsCustomerWeightage.Name = "chkBudgetDurAsCustomerWeightage";
            this.chkBudgetDurAsCustomerWeightage.UseVisualStyleBackColor = true;
            this.chkBudgetDurAsCustomerWeightage.CheckedChanged += new System.EventHandler(this.chkBudgetDurAsCustomerWeightage_CheckedChanged);
            // 
            // chkValidateWFOperations
            // 
            resources.ApplyResources(this.chkValidateWFOperations, "chkValidateWFOperations");
            this.chkValidateWFOperations.Name = "chkValidateWFOperations";
            this.chkValidateWFOperations.CheckedChanged += new System.EventHandler(this.chkValidateWFOperations_CheckedChanged);
            // 
            // grpWatchFolder
            // 
            this.grpWatchFolder.Controls.Add(this.btnWatchFolder);
            this.grpWatchFolder.Controls.Add(this.lblWatchFolder);
            resources.ApplyResources(this.grpWatchFolder, "grpWatchFolder");
            this.grpWatchFolder.Name = "grpWatchFolder";
            this.grpWatchFolder.TabStop = false;
            // 
            // btnWatchFolder
            // 
            resources.ApplyResources(this.btnWatchFolder, "btnWatchFolder");
            this.btnWatchFolder.Name = "btnWatchFolder";
            this.btnWatchFolder.UseVisualStyleBackColor = true;
            this.btnWatchFolder.Click += new System.EventHandler(this.btnWatchFolder_Click);
            // 
            // lblWatchFolder
            // 
            resources.ApplyResources(this.lblWatchFolder, "lblWatchFolder");
            this.lblWatchFolder.Name = "lblWatchFolder";
            // 
            // grpWrenchPlugin
            // 
            this.grpWrenchPlugin.Controls.Add(this.btnInstall);
            this.grpWrenchPlugin.Controls.Add(this.lblWrenchPlugin);
            resources.ApplyResources(this.grpWrenchPlugin, "grpWrenchPlugin");
            this.grpWrenchPlugin.Name = "grpWrenchPlugin";
            this.grpWrenchPlugin.TabStop = false;
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnAuthentication
            // 
            resources.ApplyResources(this.btnAuthentication, "btnAuthentication");
            this.btnAuthentication.Name = "btnAuthentication";
            this.btnAuthentication.UseVisualStyleBackColor = true;
            this.btnAuthentication.Click += new System.EventHandler(this.btnAuthentication_Click);
            // 
            // lblWrenchPlugin
            // 
            resources.ApplyResources(this.lblWrenchPlugin, "lblWrenchPlugin");
            this.lblWrenchPlugin.Name = "lblWrenchPlugin";
            // 
            // chkAutoGenerateEnquiryWBS
            // 
            resources.ApplyResources(this.chkAutoGenerateEnquiryWBS, "chkAutoGenerateEnquiryWBS");
            this.chkAutoGenerateEnquiryWBS.Name = "chkAutoGenerateEnquiryWBS";
            this.chkAutoGenerateEnquiryWBS.CheckedChanged += new System.EventHandler(this.chkAutoGenerateEnquiryWBS_CheckedChanged);
            // 
            // grpGenealogyView
            // 
            this.grpGenealogyView.Controls.Add(this.btnGenealogyView);
            this.grpGenealogyView.Controls.Add(this.lblGenealogyView);
            resources.ApplyResources(this.grpGenealogyView, "grpGenealogyView");
            this.grpGenealogyView.Name = "grpGenealogyView";
            this.grpGenealogyView.TabStop = false;
            // 
            // btnGenealogyView
            // 
            resources.ApplyResources(this.btnGenealogyView, "btnGenealogyView");
            this.btnGenealogyView.Name = "btnGenealogyView";
            this.btnGenealogyView.UseVisualStyleBackColor = true;
            this.btnGenealogyView.Click += new System.EventHandler(this.btnGenealogyView_Click);
            // 
            // lblGenealogyView
            // 
            resources.ApplyResources(this.lblGenealogyView, "lblGenealogyView");
            this.lblGenealogyView.Name = "lblGenealogyView";
            // 
            // Enable_Print_screen
            // 
            resources.ApplyResources(this.Enable_Print_screen, "Enable_Print_screen");
            this.Enable_Print_screen.Name = "Enable_Print_screen";
            this.Enable_Print_screen.CheckedChanged += new System.EventHandler(this.Enable_Print_screen_CheckedChanged);
            this.Enable_Print_screen.CheckStateChanged += new System.EventHandler(this.Enable_Print_screen_CheckStateChanged);
            // 
            // chkErrLog
            // 
            resources.ApplyResources(this.chkErrLog, "chkErrLog");
            this.chkErrLog.Name = "chkErrLog";
            this.chkErrLog.CheckedChanged += new System.EventHandler(this.chkErrLog_CheckedChanged);
            // 
            // chkIsTransRptReq
            // 
            resources.ApplyResources(this.chkIsTransRptReq, "chkIsTransRptReq");
            this.chkIsTransRptReq.Name = "chkIsTransRptReq";
            this.chkIsTransRptReq.CheckedChanged += new System.EventHandler(this.chkIsTransRptReq_CheckedChanged);
            // 
            // chkAutonumberingMOM
            // 
            resources.ApplyResources(this.chkAutonumberingMOM, "chkAutonumberingMOM");
            this.chkAutonumberingMOM.Name = "chkAutonumberingMOM";
            this.chkAutonumberingMOM.CheckedChanged += new System.EventHandler(this.chkAutonumberingMOM_CheckedChanged);
            // 
            // btnConfigureOrganaization
            // 
            resources.ApplyResources(this.btnConfigureOrganaization, "btnConfigureOrganaization");
            this.btnConfigureOrganaization.Name = "btnConfigureOrganaization";
            this.btnConfigureOrganaization.Click += new System.EventHandler(this.btnConfigureOrganaization_Click);
            // 
            // nudDefaultNumberofSearchResults
            // 
            resources.ApplyResources(this.nudDefaultNumberofSearchResults, "nudDefaultNumberofSearchResults");
            this.nudDefaultNumberofSearchResults.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudDefaultNumberofSearchResults.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDefaultNumberofSearchResults.Name = "nudDefaultNumberofSearchResults";
            this.nudDefaultNumberofSearchResults.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDefaultNumberofSearchResults.ValueChanged += new System.EventHandler(this.nudDefaultNumberofSearchResults_ValueChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // chkAutoGenerateWBS
            // 
            resources.ApplyResources(this.chkAutoGenerateWBS, "chkAutoGenerateWBS");
            this.chkAutoGenerateWBS.Name = "chkAutoGenerateWBS";
            this.chkAutoGenerateWBS.CheckedChanged += new System.EventHandler(this.chkAutoGenerateWBS_CheckedChanged);
            // 
            // chkDonotAllowBypassRelease
            // 
            resources.ApplyResources(this.chkDonotAllowBypassRelease, "chkDonotAllowBypassRelease");
            this.chkDonotAllowBypassRelease.Name = "chkDonotAllowBypassRelease";
            this.chkDonotAllowBypassRelease.CheckedChanged += new System.EventHandler(this.chkDonotAllowBypassRelease_CheckedChanged);
            // 
            // chkCompleteCheckList
            // 
            resources.ApplyResources(this.chkCompleteCheckList, "chkCompleteCheckList");
            this.chkCompleteCheckList.Name = "chkCompleteCheckList";
            this.chkCompleteCheckList.CheckedChanged += new System.EventHandler(this.chkCompleteCheckList_CheckedChanged);
            // 
            // nudNoResentOrders
            // 
            resources.ApplyResources(this.nudNoResentOrders, "nudNoResentOrders");
            this.nudNoResentOrders.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudNoResentOrders.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNoResentOrders.Name = "nudNoResentOrders";
            this.nudNoResentOrders.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNoResentOrders.Validating += new System.ComponentModel.CancelEventHandler(this.nudNoResentOrders_Validating);
            // 
            // txtCurrencySymbol
            // 
            resources.ApplyResources(this.txtCurrencySymbol, "txtCurrencySymbol");
            this.txtCurrencySymbol.Name = "txtCurrencySymbol";
            // 
            // txtOrganisationName
            // 
            resources.ApplyResources(this.txtOrganisationName, "txtOrganisationName");
            this.txtOrganisationName.Name = "txtOrganisationName";
            this.txtOrganisationName.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmGeneralSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "frmGeneralSettings";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmGeneralSettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimalPercentage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdExplorer)).EndInit();
            this.grpWatchFolder.ResumeLayout(false);
            this.grpWatchFolder.PerformLayout();
            this.grpWrenchPlugin.ResumeLayout(false);
            this.grpWrenchPlugin.PerformLayout();
            this.grpGenealogyView.ResumeLayout(false);
            this.grpGenealogyView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDefaultNumberofSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoResentOrders)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
