/*
 * Fills in the value of the criterion row picked in the trigger-rule grid when its lookup button
 * is clicked. It opens the lookup that matches the row's FIELD_NAME, with one set of branches for
 * OBJECT_TYPE 0 and another for every other type, and copies the first returned row's text and key
 * into the DataRow and the open cell editor. For STAGE_NAME it also keeps a linked rule of
 * RULE_TYPE 3 in step with the chosen destination stage. That linked rule is found through
 * RELATED_RULE_ID in CHECKLIST_RULE_HEADER, and its detail rows in the in-memory oDsTriggerRules
 * are added, rebuilt or removed. Because AcceptChanges runs after these edits, the ROW_STATUS
 * column ("A" or "U") is what marks rows as new or changed. A normal exit re-filters the header
 * view to hide type-3 rules and rebinds the grid.
 */
#region Namespace Inclusion
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;


using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Microsoft.Win32;

using MailBee.Mime;
using MailBee.SmtpMail;
using MailBee.ImapMail;
using MailBee.NntpMail;
using MailBee.AntiSpamMailBee;
using MailBee.TnefMail;
using MailBee.Pop3Mail;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;


using Search;
using WSecurity.TransactionManager;
using WMstLogics;
using WMsg;

using Nucleus_GateWay;
using NumberGenerator;
using System.Security.Policy;
using System.Linq;
#endregion
using System.Data.SqlClient;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : System.Windows.Forms.Form
    {
        /// <summary>
        /// Click handler for the lookup button of a criterion cell. It works on one DataRow chosen
        /// from the focused grid view and edits it in place. It can also edit the
        /// CHECKLIST_RULE_HEADER and CHECKLIST_RULE_DETAILS tables of oDsTriggerRules. Every early
        /// return skips the grid re-filter at the end, so the grid keeps its current binding in
        /// those cases.
        /// </summary>
        private void rpiTriggerSelection_Click(object sender, EventArgs e)
        {

            // This search object is used only by the LCS_CODE branch. The other branches build
            // their own search objects.
            Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);

            // One DataSet is shared by whichever lookup runs. Each lookup fills it by ref, and
            // each branch checks for a table and at least one row before it reads row 0.
            DataSet oDS = new DataSet();
            DataTable odt = new DataTable();
            DataSet odsTemp = new DataSet();
            DataTable odtTemp = new DataTable();
            string sSQL = string.Empty;
            string sRuleDetailID = string.Empty;
            string iStageID = string.Empty;
            string sDescription = string.Empty;
            // Holds the return code of the last lookup or data call. Calls in the STAGE_NAME
            // branch overwrite it in turn, so its value at a given test depends on which calls ran
            // before.
            int odtTag = -1;
            string sPropertyValue = string.Empty;
            string sFieldName = string.Empty;
            string sDestination_Stage_Desc = string.Empty;

            int iType = -1;
            int iSelR = -1;
            int iFunction = -1;
            // The focused row handle is used only when the focused view is gvTriggerCriteria.
            // Other views use the first selected row instead.
            iSelR = (grdTriggerRule.FocusedView as ColumnView).FocusedRowHandle;

            DataRow oDR = null;
            int[] ioRows = new int[100];
            // GetSelectedRows replaces the array created above. Element 0 gives the row for views
            // other than gvTriggerCriteria, and it later supplies RULE_ID, OBJECT_TYPE and
            // CHECKLIST_ID in the STAGE_NAME branch.
            ioRows = (grdTriggerRule.FocusedView as ColumnView).GetSelectedRows();

            try
            {
                // Chooses which row to edit. For gvTriggerCriteria the focused row is used; for
                // any other view it is the first selected row.
                if (grdTriggerRule.FocusedView.Name.ToString() != "gvTriggerCriteria")
                {
                    oDR = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0]);
                }
                else
                {
                    oDR = (grdTriggerRule.FocusedView as ColumnView).GetDataRow(iSelR);
                }
                // Rows from a table without a PROPERTY_ID column are not criterion rows, so the
                // click does nothing for them and the grid is not rebound.
                if (!oDR.Table.Columns.Contains("PROPERTY_ID"))
                    return;

                if (oDR != null)
                {

                    sDescription = oDR["DESCRIPTION"].ToString();
                    // FIELD_NAME picks the lookup below. A name not listed in the matching case
                    // leaves the row unchanged apart from the ROW_STATUS step.
                    sFieldName = oDR["FIELD_NAME"].ToString();

                    // Only the exact text "0" selects the PART branch. Any other value, including
                    // an empty cell, goes to the DOC branch.
                    if (oDR["OBJECT_TYPE"].ToString() == "0")
                        iType = 0;
                    else
                        iType = 1;

                    // An "O" row is marked "U" before any lookup opens. A row that was "O"
                    // therefore ends as "U" even when the lookup is closed without a choice.
                    if (oDR["ROW_STATUS"].ToString() == "O")
                        oDR["ROW_STATUS"] = "U";

                    // Case 0 covers PART fields and case 1 covers DOC fields. Some field names
                    // occur in both cases with small differences in which columns they fill.
                    switch (iType)
                    {
                        #region PART
                        case 0:
                            // Internal approval status for a part. Both the status code text and
                            // its id are stored.
                            if (sFieldName == "INT_APPR_STATUS_CODE")
                            {
                                DataSet odsTmp = new DataSet();
                                sSQL = string.Empty;

                                Search.frmSelectInternalStatusCode ofrmInternalStatusCode = new Search.frmSelectInternalStatusCode(ref oTools);
                                // The dialog is modal, so coDs is read only after the user closes
                                // it. It is read before Dispose, while the form object is still
                                // usable.
                                ofrmInternalStatusCode.ShowDialog();
                                odsTmp = ofrmInternalStatusCode.coDs;
                                ofrmInternalStatusCode.Dispose();
                                // Only null is tested here. A non-null result is read at
                                // Tables[0].Rows[0] with no count check.
                                if (odsTmp != null)
                                {
                                    // The visible value is the status code and the key is the
                                    // status id. Later steps in this method read the key,
                                    // PROPERTY_KEY_VALUE, for matching.
                                    oDR["PROPERTY_VALUE"] = odsTmp.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = odsTmp.Tables[0].Rows[0]["INTR_STAT_ID"].ToString();
                                    // Keeps the open cell editor showing the same text that was
                                    // written to the row.
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "WF_TEAM_NAME")
                            {
                                Workflow.CommonSearch oWFSearch = new Workflow.CommonSearch(ref oTools);
                                // ICalledFrom is set to 0 in the PART branch and to 1 in the DOC
                                // branch, matching the object type.
                                oWFSearch.ICalledFrom = 0;
                                // Only the first returned row is used, for both the team name and
                                // the team id.
                                odtTag = oWFSearch.Get_WFTeam(ref oDS, ref sSQL);
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "LCS_CODE")
                            {
                                // Any return code other than 1 together with non-empty sSQL is
                                // treated as a failure. The text in sSQL becomes the message shown
                                // by the catch block.
                                odtTag = oSearch.Get_LifeCycleStatus(-1, 1, -1, ref oDS, ref sSQL, false);
                                if (odtTag != 1 && sSQL != string.Empty)
                                    throw new Exception(sSQL);

                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    // For LCS_CODE only the display value is set.
                                    // PROPERTY_KEY_VALUE keeps whatever it held before.
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STATUS_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "STAGE_NAME")
                            {
                                Workflow.CommonSearch oWFSearch = new Workflow.CommonSearch(ref oTools);
                                // This form-level flag is cleared before the stage lookup.
                                bUpdateEditWf = false;
                                oWFSearch.ICalledFrom = 0;
                                int oODRRule_ID = -1;
                                int iTeamID = 0;
                                string oODRPropertyValue_Int = string.Empty;
                                string oODRDestination_Stage_Name = string.Empty;
                                int iDestination_Stage_ID = -1;
                                int iOpeStageId = -1;
                                DataRow[] drReferRows = null;
                                int iSelectedRules = -1;
                                int iLinkedRid = -1;
                                int iType2 = -1;
                                int iChkLstID = -1;
                                int iSlNo = -1;

                                #region Get Rows without more than one detination stage
                                // If RULE_ID is blank or not a number, TryParse sets 0 rather than
                                // keeping -1. The rule id then fails the greater-than-zero test,
                                // so the team lookup and any team filter are skipped.
                                int.TryParse(oDR["RULE_ID"].ToString(), out oODRRule_ID);          // Get Rule ID of selected Row
                                // The current stage name is taken from PROPERTY_VALUE_INT in the
                                // PART branch. PROPERTY_VALUE_INT holds only the stage name,
                                // without the destination part.
                                oODRPropertyValue_Int = oDR["PROPERTY_VALUE_INT"].ToString();      // Property Value_INT
                                oODRDestination_Stage_Name = oDR["DESTINATION_STAGE_NAME"].ToString(); // Destination Satage Name
                                // The same column is parsed twice. iDestination_Stage_ID is passed
                                // to the stage lookup, while iOpeStageId keeps the destination the
                                // row had before this click, for the later comparisons. A blank
                                // value gives 0 for both.
                                int.TryParse(oDR["DESTINATION_STAGE_ID"].ToString(), out iDestination_Stage_ID);
                                int.TryParse(oDR["DESTINATION_STAGE_ID"].ToString(), out iOpeStageId);
                                // The workflow team set in another criterion of the same rule
                                // limits the stages offered. If no such criterion exists, iTeamID
                                // stays 0.
                                if (oODRRule_ID > 0)
                                {
                                    // Finds the WF_TEAM_NAME criterion of the same rule in
                                    // Tables[1]. Its PROPERTY_KEY_VALUE holds the team id stored
                                    // by the WF_TEAM_NAME branch.
                                    drReferRows = oDsTriggerRules.Tables[1].Select("RULE_ID = " + oODRRule_ID + " AND FIELD_NAME = 'WF_TEAM_NAME'");
                                    if (drReferRows != null && drReferRows.Length != 0)
                                    {
                                        int.TryParse(drReferRows[0]["PROPERTY_KEY_VALUE"].ToString(), out iTeamID);
                                    }
                                }
                                // The result row 0 is read below for STAGE_ID, STAGE_NAME,
                                // DESTINATION_STAGE_ID and DESTINATION_STAGE_NAME. The text "-1"
                                // in DESTINATION_STAGE_ID is the case this code treats as having
                                // no destination stage.
                                odtTag = Get_SelectWFStages(ref oDS, iTeamID, oODRPropertyValue_Int, iDestination_Stage_ID, oODRDestination_Stage_Name, -1, 0, ref sSQL);
                                // These three values come from the first selected row rather than
                                // from oDR. In the gvTriggerCriteria view, where oDR is the
                                // focused row, the two can be different rows.
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["RULE_ID"].ToString(), out iSelectedRules);
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["OBJECT_TYPE"].ToString(), out iType2);
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["CHECKLIST_ID"].ToString(), out iChkLstID);
                                // If the lookup returns no row, nothing more is changed in this
                                // branch.
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    // First guard against a second destination stage. It applies
                                    // to a saved row ("" or "U") that has a RULE_DETAIL_ID and had
                                    // no destination before (iOpeStageId of 0 or less), when a
                                    // destination is now being chosen.
                                    if ((oDR["ROW_STATUS"].ToString() == "" || oDR["ROW_STATUS"].ToString() == "U") && (oDR["RULE_DETAIL_ID"].ToString() != "" && oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() != "-1") && !(iOpeStageId > 0))
                                    {
                                        // The linked rule is the header whose RELATED_RULE_ID is
                                        // this rule, with RULE_TYPE 3 and the same object type.
                                        // Only the first match is used.
                                        DataRow[] drCheckRow = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drCheckRow.Length != 0)
                                        {
                                            // If the linked rule already has detail rows, a
                                            // destination exists elsewhere in this rule. The click
                                            // is then refused.
                                            DataRow[] odrOpts = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drCheckRow[0]["RULE_ID"].ToString() + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);

                                            if (odrOpts.Length != 0)
                                            {
                                                // Returns before the row's stage values change. The
                                                // ROW_STATUS change made earlier stays.
                                                MessageBox.Show("Failed to Add Criteria. Cannot specify more than one destination stage", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }
                                    // Second guard, for a new row ("A") that has no stage key yet.
                                    // It asks the same question of the linked rule as the first
                                    // guard.
                                    if (oDR["ROW_STATUS"].ToString() == "A" && oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() != "-1" && oDR["PROPERTY_KEY_VALUE"].ToString() == "")
                                    {
                                        DataRow[] drCheckRow = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drCheckRow.Length != 0)
                                        {
                                            DataRow[] odrOpts = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drCheckRow[0]["RULE_ID"].ToString() + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);

                                            if (odrOpts.Length != 0)
                                            {
                                                MessageBox.Show("Failed to Add Criteria. Cannot specify more than one destination stage", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }

                                    // With no destination, the display value is the stage name
                                    // alone and both destination columns are cleared to "" and -1.
                                    if (oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() == "-1")
                                    {
                                        oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_NAME"] = "";
                                        oDR["DESTINATION_STAGE_ID"] = -1;
                                    }
                                    else
                                    {
                                        // With a destination, the display value joins both names.
                                        // For example, stage "Review" with destination "Approve"
                                        // is shown as "Review - Approve".
                                        oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString() + " - " + oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_NAME"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_ID"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();
                                    }
                                    // This comparison must run before the two assignments below,
                                    // because it compares the old stage name and id with the new
                                    // ones. A row marked "A" stays "A" so it is still treated as
                                    // new.
                                    if (!(oDR["PROPERTY_VALUE_INT"].ToString() == oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString() &&
                                        oDR["PROPERTY_KEY_VALUE"].ToString() == oDS.Tables[0].Rows[0]["STAGE_ID"].ToString())
                                        && !(oDR["ROW_STATUS"].ToString() == "A"))
                                        oDR["ROW_STATUS"] = "U";

                                    // PROPERTY_VALUE_INT keeps the plain stage name and
                                    // PROPERTY_KEY_VALUE keeps the stage id, apart from the
                                    // combined text shown in PROPERTY_VALUE.
                                    oDR["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();

                                    // The editor shows the combined text set above.
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();

                                    // The destination was removed: the new choice has none, but
                                    // the row had one before this click.
                                    if (oDS.Tables[0].Rows[0]["Destination_stage_id"].ToString() == "-1" && iOpeStageId > 0)
                                    {
                                        DataRow[] drChkHrRows = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drChkHrRows.Length != 0)
                                        {
                                            // If no linked header is found, iLinkedRid stays -1
                                            // and the select below matches no rule.
                                            int.TryParse(drChkHrRows[0]["RULE_ID"].ToString(), out iLinkedRid);
                                        }
                                        // Finds the linked detail row that holds the old
                                        // destination stage, matched on its id in
                                        // PROPERTY_KEY_VALUE.
                                        DataRow[] drChkDtRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iLinkedRid + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2 +
                                                                                " AND PROPERTY_KEY_VALUE=" + iOpeStageId);
                                        if (drChkDtRows.Length != 0)
                                        {
                                            // Rows.Remove detaches the first match at once instead
                                            // of marking it Deleted. AcceptChanges then sets the
                                            // remaining rows of Tables[1] to Unchanged.
                                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drChkDtRows[0]);
                                            oDsTriggerRules.Tables[1].AcceptChanges();
                                        }
                                    }
                                    // A destination is set, so the linked rule must describe the
                                    // move from the chosen stage to that destination.
                                    if (oDS.Tables[0].Rows[0]["Destination_stage_id"].ToString() != "-1")
                                    {
                                        #region ADD RECORD FOR target stage when there is a data
                                        // ADD RECORD FOR DESTINATION STAGE
                                        drReferRows = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        // Reuses the linked header if one exists. Otherwise
                                        // LinkedTriggerRuleCreate supplies its id through
                                        // iLinkedRid and returns a code in odtTag.
                                        if (drReferRows.Length != 0)
                                            int.TryParse(drReferRows[0]["RULE_ID"].ToString(), out iLinkedRid);
                                        else
                                            odtTag = LinkedTriggerRuleCreate(ref iLinkedRid, ref sSQL);

                                        // When an existing header was reused, odtTag still holds
                                        // the code returned by Get_SelectWFStages. That code is
                                        // what this test sees.
                                        if (odtTag == -1)
                                        {
                                            MessageBox.Show(MsgManager.GetMessage("M_17681"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }

                                        string[] oVal = new string[1];
                                        DataSet oMPds = new DataSet();
                                        // Looks up the property that describes a target stage for
                                        // object type 0. Its PROPERTY_ID and DISPLAY_FIELD_NAME
                                        // are used for the destination criterion.
                                        oVal[0] = "*,SELECT PROPERTY_ID,OBJECT_TYPE,FIELD_NAME,DISPLAY_FIELD_NAME,DATA_TYPE FROM OBJECT_PROPERTIES WHERE DISPLAY_FIELD_NAME='TARGET STAGE' AND OBJECT_TYPE=0";
                                        // The result is written into oMPds. The return code
                                        // replaces odtTag but is not tested; only the row count
                                        // below decides the next step.
                                        odtTag = oTools.GetData(oTools.Native, oVal, ref oMPds, ref sSQL);
                                        // Without that property row the linked rule cannot be
                                        // built. In this PART branch the else shows M_17681 and
                                        // returns.
                                        if (oMPds != null && oMPds.Tables.Count > 0 && oMPds.Tables[0].Rows.Count > 0)
                                        {
                                            // Existing detail rows of the linked rule are rebuilt
                                            // in place rather than duplicated.
                                            drReferRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iLinkedRid + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                            if (drReferRows.Length != 0)
                                            {
                                                // The rows are copied first because removing them
                                                // detaches them from their table. The copies keep
                                                // their values, including RULE_DETAIL_ID and SL_NO.
                                                DataTable odtTemp1 = drReferRows.CopyToDataTable();
                                                // Every old detail row of the linked rule is
                                                // removed, and AcceptChanges leaves no pending
                                                // Deleted state for them.
                                                for (int iii = 0; iii < drReferRows.Length; iii++)
                                                    oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drReferRows[iii]);
                                                oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();

                                                // Rows are rebuilt in the order Select returned
                                                // them. That order decides which row gets the source
                                                // stage and which get the destination.
                                                for (int ii = 0; ii < odtTemp1.Rows.Count; ii++)
                                                {
                                                    DataRow oDRow2 = oDsTriggerRules.Tables[1].NewRow();
                                                    oDRow2["RULE_DETAIL_ID"] = odtTemp1.Rows[ii]["RULE_DETAIL_ID"];
                                                    oDRow2["RULE_ID"] = odtTemp1.Rows[ii]["RULE_ID"];
                                                    oDRow2["CHECKLIST_ID"] = odtTemp1.Rows[ii]["CHECKLIST_ID"];
                                                    oDRow2["SL_NO"] = odtTemp1.Rows[ii]["SL_NO"];
                                                    oDRow2["RULE_TYPE"] = odtTemp1.Rows[ii]["RULE_TYPE"];
                                                    oDRow2["OPERATOR"] = odtTemp1.Rows[ii]["OPERATOR"];
                                                    oDRow2["PROPERTY_ID"] = odtTemp1.Rows[ii]["PROPERTY_ID"];
                                                    oDRow2["PROPERTY_TYPE"] = odtTemp1.Rows[ii]["PROPERTY_TYPE"];
                                                    // Replaces the OPERATOR value copied two lines
                                                    // above, so every rebuilt row ends with operator 1.
                                                    oDRow2["OPERATOR"] = 1;
                                                    oDRow2["DESCRIPTION"] = odtTemp1.Rows[ii]["DESCRIPTION"].ToString();
                                                    // Rebuilt rows that were still unsaved keep "A"; the
                                                    // others are marked "U", since they keep their
                                                    // existing RULE_DETAIL_ID.
                                                    oDRow2["ROW_STATUS"] = odtTemp1.Rows[ii]["ROW_STATUS"].ToString() == "A" ? "A" : "U";
                                                    oDRow2["OBJECT_TYPE"] = odtTemp1.Rows[ii]["OBJECT_TYPE"].ToString();
                                                    oDRow2["FIELD_TYPE"] = odtTemp1.Rows[ii]["FIELD_TYPE"];
                                                    oDRow2["LOV_TYPE"] = odtTemp1.Rows[ii]["LOV_TYPE"];
                                                    oDRow2["DATA_TYPE"] = odtTemp1.Rows[ii]["DATA_TYPE"];
                                                    oDRow2["FIELD_NAME"] = odtTemp1.Rows[ii]["FIELD_NAME"];

                                                    // Rows after the first get the destination stage and
                                                    // are joined with "AND". With two rows, row 1 gets
                                                    // the source stage and row 2 the destination; with
                                                    // three, rows 2 and 3 both get the destination.
                                                    if (ii > 0)
                                                    {
                                                        oDRow2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();
                                                        oDRow2["CONDITION1"] = "AND";
                                                    }
                                                    else
                                                    {
                                                        // The first row gets the source stage. Its
                                                        // CONDITION1 is not set, so it keeps the column
                                                        // default.
                                                        oDRow2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();
                                                    }

                                                    // AcceptChanges after each Add leaves the row
                                                    // Unchanged in DataRowState terms. Only the
                                                    // ROW_STATUS column records that it is new or
                                                    // updated.
                                                    oDsTriggerRules.Tables[1].Rows.Add(oDRow2);
                                                    oDsTriggerRules.Tables[1].AcceptChanges();
                                                }

                                            }
                                            else
                                            {
                                                #region ADD RECORD FOR iOpeStageId

                                                // SL_NO continues after the largest SL_NO already in
                                                // the linked rule. If the header table is empty,
                                                // iSlNo stays -1, so the two new rows get 0 and 1.
                                                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                                                    if (oDsTriggerRules.Tables[1].Select("RULE_ID=" + iLinkedRid).Length != 0)
                                                        iSlNo = Convert.ToInt32(oDsTriggerRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + iLinkedRid));
                                                    else
                                                        iSlNo = 0;
                                                // First new row: the source-stage criterion. It
                                                // copies the property and field details of the row
                                                // being edited.
                                                DataRow oDST2 = oDsTriggerRules.Tables[1].NewRow();
                                                iSlNo++;
                                                oDST2["RULE_ID"] = iLinkedRid;
                                                oDST2["CHECKLIST_ID"] = iChkLstID;
                                                // The post-increment stores the current number and
                                                // moves iSlNo on, so the second row gets the next
                                                // number.
                                                oDST2["SL_NO"] = iSlNo++;
                                                oDST2["RULE_TYPE"] = 3;
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["PROPERTY_ID"] = oDR["PROPERTY_ID"].ToString();
                                                oDST2["PROPERTY_TYPE"] = oDR["PROPERTY_TYPE"];
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["DESCRIPTION"] = oDR["DESCRIPTION"];
                                                // No RULE_DETAIL_ID is set, and ROW_STATUS "A" marks
                                                // the row as new.
                                                oDST2["ROW_STATUS"] = "A";
                                                oDST2["OBJECT_TYPE"] = iType2;
                                                oDST2["FIELD_TYPE"] = oDR["FIELD_TYPE"];
                                                oDST2["LOV_TYPE"] = oDR["LOV_TYPE"];
                                                oDST2["DATA_TYPE"] = oDR["DATA_TYPE"];
                                                oDST2["FIELD_NAME"] = oDR["FIELD_NAME"];
                                                // This row stores the newly chosen stage name and
                                                // stage id.
                                                oDST2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();

                                                oDsTriggerRules.Tables[1].Rows.Add(oDST2);

                                                // Second new row: the target-stage criterion, built
                                                // from the OBJECT_PROPERTIES row looked up above.
                                                oDST2 = oDsTriggerRules.Tables[1].NewRow();

                                                oDST2["RULE_ID"] = iLinkedRid;
                                                oDST2["CHECKLIST_ID"] = iChkLstID;
                                                oDST2["SL_NO"] = iSlNo++;
                                                oDST2["RULE_TYPE"] = 3;
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["CONDITION1"] = "AND";
                                                // The PROPERTY_ID and the description come from the
                                                // target-stage property. The type and field columns
                                                // are copied from the edited row.
                                                oDST2["PROPERTY_ID"] = oMPds.Tables[0].Rows[0]["PROPERTY_ID"].ToString();
                                                oDST2["PROPERTY_TYPE"] = oDR["PROPERTY_TYPE"];
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["DESCRIPTION"] = oMPds.Tables[0].Rows[0]["DISPLAY_FIELD_NAME"].ToString();
                                                oDST2["ROW_STATUS"] = "A";
                                                oDST2["OBJECT_TYPE"] = iType2;
                                                oDST2["FIELD_TYPE"] = oDR["FIELD_TYPE"];
                                                oDST2["LOV_TYPE"] = oDR["LOV_TYPE"];
                                                oDST2["DATA_TYPE"] = oDR["DATA_TYPE"];
                                                oDST2["FIELD_NAME"] = oDR["FIELD_NAME"];
                                                // This row holds the destination stage name and id,
                                                // and its CONDITION1 is "AND".
                                                oDST2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();

                                                oDsTriggerRules.Tables[1].Rows.Add(oDST2);
                                                // In the PART branch AcceptChanges runs on the whole
                                                // DataSet, so the edits to oDR in the header table
                                                // are also accepted. The DOC branch accepts only
                                                // Tables[1].
                                                oDsTriggerRules.AcceptChanges();
                                                #endregion
                                            }
                                        }
                                        else
                                        {
                                            // Shown when the target-stage property is missing for
                                            // object type 0. The linked rule stays unchanged.
                                            MessageBox.Show(MsgManager.GetMessage("M_17681"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                            else if (sFieldName == "APR_REQ_CODE")
                            {
                                // Approval request lookup. The request code is stored as both the
                                // display value and the key.
                                Search.CommomSearch oSearch1 = new Search.CommomSearch(ref oTools);
                                odtTag = oSearch1.Get_ApprovalRequest(ref oDS, ref sSQL);

                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "APP_STAT_CODE")
                            {
                                // Approval status lookup. The status code is used as both the
                                // display value and the key.
                                CommomSearch oCommomSearch = new CommomSearch(ref oTools);
                                odtTag = oCommomSearch.Get_ApprovalStatus(ref oDS, ref sSQL);
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["APP_STAT_CODE"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["APP_STAT_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            break;
                        #endregion
                        #region DOC
                        // DOC criteria. Most fields mirror the PART branch, apart from the
                        // differences noted below.
                        case 1:
                            // Unlike the PART branch, only the display code is stored here.
                            // PROPERTY_KEY_VALUE is left as it was.
                            if (sFieldName == "INT_STATUS_CODE")
                            {
                                DataSet odsTmp = new DataSet();
                                sSQL = string.Empty;
                                Search.frmSelectInternalStatusCode ofrmInternalStatusCode = new Search.frmSelectInternalStatusCode(ref oTools);
                                ofrmInternalStatusCode.ShowDialog();
                                odsTmp = ofrmInternalStatusCode.coDs;
                                ofrmInternalStatusCode.Dispose();
                                // As in the PART branch, only null is tested before
                                // Tables[0].Rows[0] is read.
                                if (odsTmp != null)
                                {
                                    oDR["PROPERTY_VALUE"] = odsTmp.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "WF_TEAM_NAME")
                            {
                                Workflow.CommonSearch oWFSearch = new Workflow.CommonSearch(ref oTools);
                                // The team search is called with 1 for DOC criteria.
                                oWFSearch.ICalledFrom = 1;
                                odtTag = oWFSearch.Get_WFTeam(ref oDS, ref sSQL);
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "STAGE_NAME")
                            {
                                // Stage selection for DOC criteria. It follows the same steps as
                                // the PART branch, with the differences noted below.
                                Workflow.CommonSearch oWFSearch = new Workflow.CommonSearch(ref oTools);
                                bUpdateEditWf = false;
                                oWFSearch.ICalledFrom = 1;
                                int oODRRule_ID = -1;
                                int iTeamID = 0;
                                string oODRPropertyValue_Int = string.Empty;
                                string oODRDestination_Stage_Name = string.Empty;
                                int iDestination_Stage_ID = -1;
                                int iOpeStageId = -1;
                                DataRow[] drReferRows = null;
                                int iSelectedRules = -1;
                                int iLinkedRid = -1;
                                int iType2 = -1;
                                int iChkLstID = -1;
                                int iSlNo = -1;

                                #region Get Rows without more than one detination stage
                                int.TryParse(oDR["RULE_ID"].ToString(), out oODRRule_ID);          // Get Rule ID of selected Row
                                // Here the current stage is read from PROPERTY_VALUE, not
                                // PROPERTY_VALUE_INT. After an earlier choice with a destination,
                                // that column holds the combined "stage - destination" text.
                                oODRPropertyValue_Int = oDR["PROPERTY_VALUE"].ToString();
                                oODRDestination_Stage_Name = oDR["DESTINATION_STAGE_NAME"].ToString(); // Destination Satage Name
                                int.TryParse(oDR["DESTINATION_STAGE_ID"].ToString(), out iDestination_Stage_ID);
                                int.TryParse(oDR["DESTINATION_STAGE_ID"].ToString(), out iOpeStageId);
                                if (oODRRule_ID > 0)
                                {
                                    // As in the PART branch, the team id comes from the
                                    // WF_TEAM_NAME criterion of the same rule.
                                    drReferRows = oDsTriggerRules.Tables[1].Select("RULE_ID = " + oODRRule_ID + " AND FIELD_NAME = 'WF_TEAM_NAME'");
                                    if (drReferRows != null && drReferRows.Length != 0)
                                    {
                                        int.TryParse(drReferRows[0]["PROPERTY_KEY_VALUE"].ToString(), out iTeamID);
                                    }
                                }
                                // The same stage lookup call as the PART branch, fed with the DOC
                                // branch's current stage text.
                                odtTag = Get_SelectWFStages(ref oDS, iTeamID, oODRPropertyValue_Int, iDestination_Stage_ID, oODRDestination_Stage_Name, -1, 0, ref sSQL);
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["RULE_ID"].ToString(), out iSelectedRules);
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["OBJECT_TYPE"].ToString(), out iType2);
                                int.TryParse((grdTriggerRule.FocusedView as ColumnView).GetDataRow(ioRows[0])["CHECKLIST_ID"].ToString(), out iChkLstID);
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    // Same first guard as the PART branch: a saved row with no
                                    // earlier destination may not add one while the linked rule
                                    // already has details.
                                    if ((oDR["ROW_STATUS"].ToString() == "" || oDR["ROW_STATUS"].ToString() == "U") && (oDR["RULE_DETAIL_ID"].ToString() != "" && oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() != "-1") && !(iOpeStageId > 0))
                                    {
                                        DataRow[] drCheckRow = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drCheckRow.Length != 0)
                                        {
                                            DataRow[] odrOpts = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drCheckRow[0]["RULE_ID"].ToString() + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);

                                            if (odrOpts.Length != 0)
                                            {
                                                MessageBox.Show("Failed to Add Criteria. Cannot specify more than one destination stage", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }
                                    // Same second guard, for a new row that has no stage key yet.
                                    if (oDR["ROW_STATUS"].ToString() == "A" && oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() != "-1" && oDR["PROPERTY_KEY_VALUE"].ToString() == "")
                                    {
                                        DataRow[] drCheckRow = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drCheckRow.Length != 0)
                                        {
                                            DataRow[] odrOpts = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + drCheckRow[0]["RULE_ID"].ToString() + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);

                                            if (odrOpts.Length != 0)
                                            {
                                                MessageBox.Show("Failed to Add Criteria. Cannot specify more than one destination stage", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                    }

                                    // No destination: the display value is the stage name alone,
                                    // and the destination columns are reset.
                                    if (oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString() == "-1")
                                    {
                                        oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_NAME"] = "";
                                        oDR["DESTINATION_STAGE_ID"] = -1;
                                    }
                                    else
                                    {
                                        // The display value joins the stage and destination names
                                        // with " - ".
                                        oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString() + " - " + oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_NAME"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                        oDR["DESTINATION_STAGE_ID"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();
                                    }
                                    // Marks the row "U" only when the stage name or id really
                                    // changes and the row is not new.
                                    if (!(oDR["PROPERTY_VALUE_INT"].ToString() == oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString() &&
                                        oDR["PROPERTY_KEY_VALUE"].ToString() == oDS.Tables[0].Rows[0]["STAGE_ID"].ToString())
                                        && !(oDR["ROW_STATUS"].ToString() == "A"))
                                        oDR["ROW_STATUS"] = "U";

                                    oDR["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();

                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();

                                    // The destination was cleared on a row that had one, so the
                                    // matching linked detail row is dropped.
                                    if (oDS.Tables[0].Rows[0]["Destination_stage_id"].ToString() == "-1" && iOpeStageId > 0)
                                    {
                                        DataRow[] drChkHrRows = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        if (drChkHrRows.Length != 0)
                                        {
                                            int.TryParse(drChkHrRows[0]["RULE_ID"].ToString(), out iLinkedRid);
                                        }
                                        // Same match as the PART branch, on the old destination id
                                        // in PROPERTY_KEY_VALUE.
                                        DataRow[] drChkDtRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iLinkedRid + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2 +
                                                                                " AND PROPERTY_KEY_VALUE = " + iOpeStageId);
                                        if (drChkDtRows.Length != 0)
                                        {
                                            oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drChkDtRows[0]);
                                            oDsTriggerRules.Tables[1].AcceptChanges();
                                        }
                                    }
                                    // A destination is present, so the linked rule is built or
                                    // rebuilt.
                                    if (oDS.Tables[0].Rows[0]["Destination_stage_id"].ToString() != "-1")
                                    {
                                        #region ADD RECORD FOR target stage when there is a data
                                        // ADD RECORD FOR DESTINATION STAGE
                                        drReferRows = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RELATED_RULE_ID=" + oODRRule_ID + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                        // An existing linked header is reused; otherwise a new one
                                        // is created and its id returned through iLinkedRid.
                                        if (drReferRows.Length != 0)
                                            int.TryParse(drReferRows[0]["RULE_ID"].ToString(), out iLinkedRid);
                                        else
                                            odtTag = LinkedTriggerRuleCreate(ref iLinkedRid, ref sSQL);

                                        // As in the PART branch, odtTag may still hold the stage
                                        // lookup's code when no new header was created.
                                        if (odtTag == -1)
                                        {
                                            MessageBox.Show(MsgManager.GetMessage("M_17681"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            return;
                                        }

                                        string[] oVal = new string[1];
                                        DataSet oMPds = new DataSet();
                                        // Same property lookup as the PART branch, but for object
                                        // type 1.
                                        oVal[0] = "*,SELECT PROPERTY_ID,OBJECT_TYPE,FIELD_NAME,DISPLAY_FIELD_NAME,DATA_TYPE FROM OBJECT_PROPERTIES WHERE DISPLAY_FIELD_NAME='TARGET STAGE' AND OBJECT_TYPE=1";
                                        odtTag = oTools.GetData(oTools.Native, oVal, ref oMPds, ref sSQL);
                                        // This DOC branch has no else here. A missing target-stage
                                        // property leaves the linked rule unchanged and shows no
                                        // message.
                                        if (oMPds != null && oMPds.Tables.Count > 0 && oMPds.Tables[0].Rows.Count > 0)
                                        {
                                            // Existing linked detail rows are copied, removed and
                                            // rebuilt, in the same order as the PART branch.
                                            drReferRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + iLinkedRid + " AND RULE_TYPE=3 AND OBJECT_TYPE=" + iType2);
                                            if (drReferRows.Length != 0)
                                            {
                                                // The copy keeps the old values after the source
                                                // rows are detached by Remove.
                                                DataTable odtTemp1 = drReferRows.CopyToDataTable();
                                                for (int iii = 0; iii < drReferRows.Length; iii++)
                                                    oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Rows.Remove(drReferRows[iii]);
                                                oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].AcceptChanges();

                                                // The first rebuilt row gets the source stage and
                                                // every later row gets the destination stage with
                                                // "AND".
                                                for (int ii = 0; ii < odtTemp1.Rows.Count; ii++)
                                                {
                                                    DataRow oDRow2 = oDsTriggerRules.Tables[1].NewRow();
                                                    oDRow2["RULE_DETAIL_ID"] = odtTemp1.Rows[ii]["RULE_DETAIL_ID"];
                                                    oDRow2["RULE_ID"] = odtTemp1.Rows[ii]["RULE_ID"];
                                                    oDRow2["CHECKLIST_ID"] = odtTemp1.Rows[ii]["CHECKLIST_ID"];
                                                    oDRow2["SL_NO"] = odtTemp1.Rows[ii]["SL_NO"];
                                                    oDRow2["RULE_TYPE"] = odtTemp1.Rows[ii]["RULE_TYPE"];
                                                    oDRow2["OPERATOR"] = odtTemp1.Rows[ii]["OPERATOR"];
                                                    oDRow2["PROPERTY_ID"] = odtTemp1.Rows[ii]["PROPERTY_ID"];
                                                    oDRow2["PROPERTY_TYPE"] = odtTemp1.Rows[ii]["PROPERTY_TYPE"];
                                                    oDRow2["OPERATOR"] = 1;
                                                    oDRow2["DESCRIPTION"] = odtTemp1.Rows[ii]["DESCRIPTION"].ToString();
                                                    // New rows stay "A" and all others become "U",
                                                    // because they keep their existing RULE_DETAIL_ID.
                                                    oDRow2["ROW_STATUS"] = odtTemp1.Rows[ii]["ROW_STATUS"].ToString() == "A" ? "A" : "U";
                                                    oDRow2["OBJECT_TYPE"] = odtTemp1.Rows[ii]["OBJECT_TYPE"].ToString();
                                                    oDRow2["FIELD_TYPE"] = odtTemp1.Rows[ii]["FIELD_TYPE"];
                                                    oDRow2["LOV_TYPE"] = odtTemp1.Rows[ii]["LOV_TYPE"];
                                                    oDRow2["DATA_TYPE"] = odtTemp1.Rows[ii]["DATA_TYPE"];
                                                    oDRow2["FIELD_NAME"] = odtTemp1.Rows[ii]["FIELD_NAME"];

                                                    // For example, with two old rows, the second one
                                                    // gets the new destination name and id.
                                                    if (ii > 0)
                                                    {
                                                        oDRow2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();
                                                        oDRow2["CONDITION1"] = "AND";
                                                    }
                                                    else
                                                    {
                                                        oDRow2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                        oDRow2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();
                                                    }

                                                    oDsTriggerRules.Tables[1].Rows.Add(oDRow2);
                                                    oDsTriggerRules.Tables[1].AcceptChanges();
                                                }

                                            }
                                            else
                                            {
                                                #region ADD RECORD FOR iOpeStageId

                                                // The SL_NO is worked out as in the PART branch,
                                                // continuing after the linked rule's largest value.
                                                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                                                    if (oDsTriggerRules.Tables[1].Select("RULE_ID=" + iLinkedRid).Length != 0)
                                                        iSlNo = Convert.ToInt32(oDsTriggerRules.Tables[1].Compute("MAX(SL_NO)", "RULE_ID=" + iLinkedRid));
                                                    else
                                                        iSlNo = 0;
                                                // The source-stage row, copied from the edited
                                                // criterion and marked "A".
                                                DataRow oDST2 = oDsTriggerRules.Tables[1].NewRow();
                                                iSlNo++;
                                                oDST2["RULE_ID"] = iLinkedRid;
                                                oDST2["CHECKLIST_ID"] = iChkLstID;
                                                oDST2["SL_NO"] = iSlNo++;
                                                oDST2["RULE_TYPE"] = 3;
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["PROPERTY_ID"] = oDR["PROPERTY_ID"].ToString();
                                                oDST2["PROPERTY_TYPE"] = oDR["PROPERTY_TYPE"];
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["DESCRIPTION"] = oDR["DESCRIPTION"];
                                                oDST2["ROW_STATUS"] = "A";
                                                oDST2["OBJECT_TYPE"] = iType2;
                                                oDST2["FIELD_TYPE"] = oDR["FIELD_TYPE"];
                                                oDST2["LOV_TYPE"] = oDR["LOV_TYPE"];
                                                oDST2["DATA_TYPE"] = oDR["DATA_TYPE"];
                                                oDST2["FIELD_NAME"] = oDR["FIELD_NAME"];
                                                oDST2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["STAGE_ID"].ToString();

                                                oDsTriggerRules.Tables[1].Rows.Add(oDST2);

                                                // The target-stage row, using the property found for
                                                // object type 1.
                                                oDST2 = oDsTriggerRules.Tables[1].NewRow();

                                                oDST2["RULE_ID"] = iLinkedRid;
                                                oDST2["CHECKLIST_ID"] = iChkLstID;
                                                oDST2["SL_NO"] = iSlNo++;
                                                oDST2["RULE_TYPE"] = 3;
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["CONDITION1"] = "AND";
                                                oDST2["PROPERTY_ID"] = oMPds.Tables[0].Rows[0]["PROPERTY_ID"].ToString();
                                                oDST2["PROPERTY_TYPE"] = oDR["PROPERTY_TYPE"];
                                                oDST2["OPERATOR"] = 1;
                                                oDST2["DESCRIPTION"] = oMPds.Tables[0].Rows[0]["DISPLAY_FIELD_NAME"].ToString();
                                                oDST2["ROW_STATUS"] = "A";
                                                oDST2["OBJECT_TYPE"] = iType2;
                                                oDST2["FIELD_TYPE"] = oDR["FIELD_TYPE"];
                                                oDST2["LOV_TYPE"] = oDR["LOV_TYPE"];
                                                oDST2["DATA_TYPE"] = oDR["DATA_TYPE"];
                                                oDST2["FIELD_NAME"] = oDR["FIELD_NAME"];
                                                oDST2["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_VALUE_INT"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_NAME"].ToString();
                                                oDST2["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["DESTINATION_STAGE_ID"].ToString();

                                                oDsTriggerRules.Tables[1].Rows.Add(oDST2);
                                                // Only Tables[1] is accepted here, so changes to the
                                                // edited header row keep their DataRowState.
                                                oDsTriggerRules.Tables[1].AcceptChanges();
                                                #endregion
                                            }
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                            else if (sFieldName == "APR_REQ_CODE")
                            {
                                // Approval request lookup for DOC criteria. The code is stored as
                                // both value and key.
                                Search.CommomSearch oSearch1 = new Search.CommomSearch(ref oTools);
                                odtTag = oSearch1.Get_ApprovalRequest(ref oDS, ref sSQL);

                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "APP_STATUS_CODE")
                            {
                                // The field name here is APP_STATUS_CODE, but the value is read
                                // from the APP_STAT_CODE column of the lookup result, as in the
                                // PART branch.
                                CommomSearch oCommomSearch = new CommomSearch(ref oTools);
                                odtTag = oCommomSearch.Get_ApprovalStatus(ref oDS, ref sSQL);
                                if (oDS != null && oDS.Tables.Count > 0 && oDS.Tables[0].Rows.Count > 0)
                                {
                                    oDR["PROPERTY_VALUE"] = oDS.Tables[0].Rows[0]["APP_STAT_CODE"].ToString();
                                    oDR["PROPERTY_KEY_VALUE"] = oDS.Tables[0].Rows[0]["APP_STAT_CODE"].ToString();
                                    gvTriggerRules.ActiveEditor.Text = oDR["PROPERTY_VALUE"].ToString();
                                }
                            }
                            break;
                            #endregion
                    }
                }
                // Hides the linked rules of RULE_TYPE 3 from the header grid, so only the user's
                // own rules are listed. This runs only when no branch returned early.
                oDsTriggerRules.Tables[0].DefaultView.RowFilter = "RULE_TYPE<>3";
                // Rebinding the filtered view makes the grid show the rows added or changed above.
                grdTriggerRule.DataSource = oDsTriggerRules.Tables[0].DefaultView;
            }
            catch (Exception Ex)
            {
                // Any exception is shown as an information message. This includes the LCS_CODE
                // failure text and missing columns or rows. Changes made to the DataSet before the
                // exception are kept.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
