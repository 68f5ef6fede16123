/*
 * Loads a checklist's trigger rules from the web service into the form's oDsTriggerRules dataset,
 * reshapes its detail table and binds the header table to a grid grouped by OBJECT_TYPE. The
 * reshaping renames columns, reformats date values and folds each RULE_TYPE 3 rule's destination
 * stage into the stage row of the rule it relates to. Two date editor handlers convert typed text
 * to DateTime values using the current culture. A selection-button handler on the criteria grid
 * picks a lookup from the focused row's OBJECT_TYPE and FIELD_NAME, writes the chosen text and key
 * into that row, marks ROW_STATUS and copies the text into the open editor. The shared oTools
 * object supplies the session token, relogin, local date format and the caption used by every
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;

//Dir Ext Ref
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;

namespace Masters
{
    public partial class frmChecklistRuleandTriggerMaster : Form
    {
        #region Methods

        #region GetRequest
        /// <summary>
        /// Loads the checklist's trigger rules (RULE_TYPE 2 and 3) from the web service into
        /// oDsTriggerRules, reshapes the detail table for display and binds the header table to the
        /// trigger grid grouped by OBJECT_TYPE. Exceptions are shown in a message box, and a failure
        /// leaves the grid as it was.
        /// </summary>
        private void LoadCheckListTriggerRule()
        {
            string sError = string.Empty;
            // The web API wrapper takes oTools by reference. The same oTools also supplies the
            // token for the request and performs the relogin below.
            Nucleus_GateWay.cWebAPI oWebApi = new Nucleus_GateWay.cWebAPI(ref oTools);
            // orows will hold the RULE_TYPE 3 header rows, and orows2 will hold the detail rows
            // whose DATA_TYPE is 3. Both are filled only when the detail table has rows.
            DataRow[] orows = null;
            DataRow[] orows2 = null;
            try
            {
                // The request carries the session token plus a list of named properties. The
                // response carries a token, a list of ProcessDetail entries and the DataList that
                // is turned into the dataset.
                Nucleus_GateWay.Utilities.DataRequest oDataRequest = new Nucleus_GateWay.Utilities.DataRequest();
                Nucleus_GateWay.Utilities.DataResponse oDataResponse = new Nucleus_GateWay.Utilities.DataResponse();
                string sCondition = string.Empty;
                oDataRequest.Token = oTools.sToken;
                oDataRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();
                // CHECKLIST_ID is taken from the form's iChkLstID, which picks whose rules come
                // back.
                oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "CHECKLIST_ID", PROPERTY_VALUE = iChkLstID });
                // CHECKLIST_RULE_PROPERTIES is sent as a list of integers that holds the single
                // value 1.
                oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "CHECKLIST_RULE_PROPERTIES", PROPERTY_VALUE = new List<int> { 1 } });
                // The same condition text is sent as the header, detail and filter properties. As
                // a result, all three parts of the request carry the same RULE_TYPE restriction to
                // types 2 and 3.
                oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_HEADER", PROPERTY_VALUE = "AND RULE_TYPE IN(2,3)" });
                oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_DETAIL", PROPERTY_VALUE = "AND RULE_TYPE IN(2,3)" });
                oDataRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "FILTER_CONDITION_FILTER", PROPERTY_VALUE = "AND RULE_TYPE IN(2,3)" });

                // The first post uses the token currently held in oTools. The check that follows
                // decides whether this response is kept or replaced by a retry.
                oDataResponse = oWebApi.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetChecklistRules", oDataRequest);
                // An empty token in the response means the session token was refused. The method
                // logs in again and retries the same request exactly once with the new token; if
                // relogin fails, the first response is used as is.
                if ((oDataResponse != null) && (oDataResponse.Token.ToString().Length == 0))
                {
                    string sMsg = string.Empty;
                    // Relogin returns an int that is compared with Execution.Success. Any message
                    // it produces lands in sMsg, which is local to this block.
                    if (oTools.Relogin(ref sMsg) == (int)Enumerators.Execution.Success)
                    {
                        // The same request object is posted again, and only its token changes. The
                        // checklist id and filter properties stay exactly as built above.
                        oDataRequest.Token = oTools.sToken;
                        oDataResponse = oWebApi.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("CheckList/GetChecklistRules", oDataRequest);
                    }
                }
                // Only the first ProcessDetail decides success. When it reports success, the
                // returned DataList becomes the new dataset.
                if (oDataResponse.ProcessDetails[0].ProcessStatus == (int)Enumerators.ProcessStatus.Success)
                {
                    // This is the only place where oDsTriggerRules is replaced. On any other
                    // outcome that does not throw, the dataset keeps whatever it held before, and
                    // the reshaping and binding below run on that earlier content.
                    oDsTriggerRules = oWebApi.ConvertDataListToDataSet(oDataResponse.DataList);

                }
                else if (oDataResponse != null && oDataResponse.ProcessDetails != null && oDataResponse.ProcessDetails.Count > 0)
                {
                    List<Nucleus_GateWay.Utilities.ProcessDetail> oProcessDetails = oDataResponse.ProcessDetails.Where(x => x.ProcessStatus != (int)Enumerators.ProcessStatus.Success).ToList();

                    // Only the first ProcessDetail's first error message is looked at. If that
                    // message is missing or blank, nothing is thrown and the method carries on
                    // with the existing dataset.
                    if (oDataResponse.ProcessDetails[0].ErrorDetails != null && oDataResponse.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                    {
                        sError = oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                        // Throwing here skips all the reshaping, binding and follow-up loads, and
                        // the catch at the end shows this message.
                        throw new Exception(oDataResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
                    }
                }
                // Reshaping only runs when the header table has rows. iEdit = 1 marks the screen
                // as editing an existing rule set.
                if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 0 && oDsTriggerRules.Tables[0].Rows.Count > 0)
                {
                    // iEdit is only ever set to 1 in this method, never cleared. A load that
                    // returns no header rows therefore leaves any earlier value in place.
                    iEdit = 1;
                    // The two renames must stay in this order. The service's PROPERTY_VALUE is
                    // first moved to PROPERTY_VALUE_INT so that DESCRIPTION_DISPLAY can take the
                    // name PROPERTY_VALUE. Swapping them would make two columns with the same
                    // name, which DataColumnCollection rejects. From here on, PROPERTY_VALUE is
                    // the display text and PROPERTY_VALUE_INT is the raw value.
                    if (oDsTriggerRules.Tables[1].Columns.Contains("PROPERTY_VALUE"))
                    {
                        oDsTriggerRules.Tables[1].Columns["PROPERTY_VALUE"].ColumnName = "PROPERTY_VALUE_INT";
                    }
                    if (oDsTriggerRules.Tables[1].Columns.Contains("DESCRIPTION_DISPLAY"))
                    {
                        oDsTriggerRules.Tables[1].Columns["DESCRIPTION_DISPLAY"].ColumnName = "PROPERTY_VALUE";
                    }

                    // The stage-change pass below writes into DESTINATION_STAGE_ID and
                    // DESTINATION_STAGE_NAME, so both columns must exist before it runs, even when
                    // the service does not return them.
                    if (!oDsTriggerRules.Tables[1].Columns.Contains("DESTINATION_STAGE_ID"))
                    {
                        // Adding the column gives every existing detail row a null value in it.
                        // Only the source rows touched by the stage pass below receive a value.
                        oDsTriggerRules.Tables[1].Columns.Add("DESTINATION_STAGE_ID", typeof(int));
                    }

                    if (!oDsTriggerRules.Tables[1].Columns.Contains("DESTINATION_STAGE_NAME"))
                    {
                        oDsTriggerRules.Tables[1].Columns.Add("DESTINATION_STAGE_NAME", typeof(string));
                    }
                    // The date pass and the stage pass both need at least one detail row. The
                    // header-level filter and binding after this block do not depend on that.
                    if (oDsTriggerRules != null && oDsTriggerRules.Tables.Count > 1 && oDsTriggerRules.Tables[1].Rows.Count > 0)
                    {
                        orows2 = null;
                        // Rows with DATA_TYPE = 3 hold dates. Each non-empty display value is
                        // parsed with the current culture and rewritten in
                        // oTools.sLocalDateFormat. A value that cannot be parsed throws and aborts
                        // the whole load.
                        orows2 = oDsTriggerRules.Tables[1].Select("DATA_TYPE = 3");
                        if (orows2 != null && orows2.Length != 0)
                        {
                            for (int i = 0; i < orows2.Length; i++)
                            {
                                // Empty display values are skipped, so blank date criteria stay
                                // blank rather than failing to parse.
                                if (orows2[i]["PROPERTY_VALUE"].ToString().Length > 0)
                                {
                                    if (orows2[i]["PROPERTY_VALUE"].ToString().Length == 0)
                                    {
                                        orows2[i]["PROPERTY_VALUE"] = orows2[i]["PROPERTY_VALUE"];
                                    }
                                    // Convert.ToDateTime parses with the current culture. The
                                    // result is written back as a string in
                                    // oTools.sLocalDateFormat, so the column keeps holding text,
                                    // not DateTime values.
                                    orows2[i]["PROPERTY_VALUE"] = Convert.ToDateTime(orows2[i]["PROPERTY_VALUE"].ToString()).ToString(oTools.sLocalDateFormat);
                                }
                            }
                            // AcceptChanges makes the reformatting part of the loaded state, so
                            // these rows do not show as user-modified afterwards.
                            oDsTriggerRules.AcceptChanges();
                        }

                        //Try to updates change stage trigger reset destination resource

                        orows = oDsTriggerRules.Tables["CHECKLIST_RULE_HEADER"].Select("RULE_TYPE=3");
                        // The RULE_TYPE 3 header rows are found by the table name
                        // CHECKLIST_RULE_HEADER, while the detail rows are found by
                        // CHECKLIST_RULE_DETAILS. The rest of the method uses table indexes 0 and
                        // 1 for the same tables. Each type-3 header's RELATED_RULE_ID names the
                        // rule whose STAGE_NAME detail row will receive the destination.
                        if (orows != null && orows.Length != 0)
                        {
                            // Each type-3 header is handled on its own. If two type-3 rules share
                            // one RELATED_RULE_ID, both write into the same source row.
                            for (int i = 0; i < orows.Length; i++)
                            {
                                // RELATED_RULE_ID is concatenated into the filter unquoted, so it
                                // must be numeric. An empty value produces an invalid filter
                                // expression, which throws.
                                DataRow[] oSourceRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + orows[i]["RELATED_RULE_ID"].ToString() + " AND FIELD_NAME='STAGE_NAME'");
                                // When the related rule has no STAGE_NAME detail row, this trigger
                                // merges nothing. Its header is still hidden by the row filter
                                // further down.
                                if (oSourceRows != null && oSourceRows.Length != 0)
                                {
                                    // Single quotes in the stage name are doubled, because the
                                    // DataTable filter syntax uses '' for a quote inside a string
                                    // literal.
                                    DataRow[] oDestRows = oDsTriggerRules.Tables["CHECKLIST_RULE_DETAILS"].Select("RULE_ID=" + orows[i]["RULE_ID"].ToString() + " AND PROPERTY_VALUE<>'" + oSourceRows[0]["PROPERTY_VALUE"].ToString().Replace("'", "''") + "'");
                                    // The destination is taken from the first detail row of the
                                    // type-3 rule whose display value differs from the source
                                    // stage. For example, with a source stage of "Draft" and
                                    // type-3 detail rows "Draft" and "Review", the "Review" row is
                                    // chosen.
                                    if (oDestRows != null && (oDestRows.Length != 0))
                                    {
                                        // The destination name comes from PROPERTY_VALUE_INT,
                                        // which holds the raw value the service sent as
                                        // PROPERTY_VALUE before the rename.
                                        oSourceRows[0]["DESTINATION_STAGE_ID"] = oDestRows[0]["PROPERTY_KEY_VALUE"].ToString();
                                        oSourceRows[0]["DESTINATION_STAGE_NAME"] = oDestRows[0]["PROPERTY_VALUE_INT"].ToString();
                                        // Continuing the example, the source row's display text
                                        // becomes "Draft - Review". Its DESTINATION_STAGE_NAME
                                        // becomes the raw value of the chosen row.
                                        oSourceRows[0]["PROPERTY_VALUE"] = oSourceRows[0]["PROPERTY_VALUE"].ToString() + " - " + oDestRows[0]["PROPERTY_VALUE_INT"].ToString();
                                    }
                                }
                                // Accepting after each trigger keeps the merged source rows in the
                                // Unchanged state.
                                oDsTriggerRules.AcceptChanges();
                            }
                        }
                    }

                    // The type-3 rules are hidden from the grid because their destination has
                    // already been folded into the source rule's row. They still remain in the
                    // table.
                    oDsTriggerRules.Tables[0].DefaultView.RowFilter = "RULE_TYPE<>3";
                    // The grid is bound to the DefaultView, not to the table, so the RULE_TYPE
                    // filter set just above applies to what the grid shows.
                    grdTriggerRule.DataSource = oDsTriggerRules.Tables[0].DefaultView;
                    // Groups are expanded after binding, so every rule row is visible at once
                    // rather than hidden under collapsed group headers.
                    gvTriggerRules.ExpandAllGroups();
                }
                else
                {


                }

                // Both follow-up loaders run after the dataset has been reshaped, including when
                // no header rows were returned.
                LoadTriggerDataset();

                UpdateCriteriaRuleAndRelationTrigger();

                // The grouping step just below needs the bound view to contain a column named
                // OBJECT_TYPE. Setting MainView here makes gvTriggerRules the view that displays
                // the bound header rows.
                grdTriggerRule.MainView = gvTriggerRules;
                // Grid rows are grouped by object type, which matches the Project/Part split used
                // by the criteria lookups.
                gvTriggerRules.Columns["OBJECT_TYPE"].GroupIndex = 0;

                // OBJECT_TYPE and ROW_STATUS are added after binding so the editing code always
                // finds them. ROW_STATUS holds "A" for a new row and "U" for an updated one.
                if (!oDsTriggerRules.Tables[1].Columns.Contains("OBJECT_TYPE")) oDsTriggerRules.Tables[1].Columns.Add("OBJECT_TYPE", typeof(int));
                if (!oDsTriggerRules.Tables[1].Columns.Contains("ROW_STATUS")) oDsTriggerRules.Tables[1].Columns.Add("ROW_STATUS", typeof(String));
                // The third table gets ROW_STATUS but not OBJECT_TYPE, so edits to its rows can be
                // tracked in the same "A"/"U" way.
                if (!oDsTriggerRules.Tables[2].Columns.Contains("ROW_STATUS")) oDsTriggerRules.Tables[2].Columns.Add("ROW_STATUS", typeof(String));

                // RULE_ID is the header key, so the header table can be searched with Rows.Find,
                // and adding a duplicate RULE_ID throws.
                oDsTriggerRules.Tables[0].PrimaryKey = new DataColumn[] { oDsTriggerRules.Tables[0].Columns["RULE_ID"] };
            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here, for example a service error, a date
                // that does not parse or a missing table. Every step after the failing one is
                // skipped, including the follow-up loaders, the grouping and the primary key.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion GetRequest

        #endregion Methods

        #region Events

        /// <summary>
        /// The value is replaced only when it parses as a date. Other text passes through
        /// unchanged, and the editor handles it.
        /// </summary>
        private void rpiTriggerDate_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // TryParse and the conversion inside it both use the current culture, so any text
            // accepted by the check converts to the same date. The empty catch hides anything else
            // that goes wrong during the conversion.
            try
            {
                DateTime dtDateTime = new DateTime();
                if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out dtDateTime))
                {
                    // e.Value is replaced by a DateTime object rather than text, so the editor
                    // receives a typed date value.
                    e.Value = Convert.ToDateTime(e.Value.ToString(), System.Globalization.DateTimeFormatInfo.CurrentInfo);
                }
            }
            catch { }
            finally { }
        }

        /// <summary>
        /// Same parsing rule as the trigger date editor: only text that parses as a date is
        /// converted with the current culture's format.
        /// </summary>
        private void rpiDate_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            try
            {
                DateTime dtDateTime = new DateTime();
                if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out dtDateTime))
                {
                    // As in the trigger date editor, the parsed result replaces the edit value as
                    // a DateTime. Any text that does not parse is handed back to the editor as it
                    // was typed.
                    e.Value = Convert.ToDateTime(e.Value.ToString(), System.Globalization.DateTimeFormatInfo.CurrentInfo);
                }
            }
            catch { }
            finally { }
        }

        #region Rule

        private void gvRules_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
           
        }
        #endregion
        #region Control Function Events

       

        /// <summary>
        /// Opens the lookup that fits the focused criteria row's FIELD_NAME and OBJECT_TYPE. It
        /// writes the chosen display text into PROPERTY_VALUE and, for most fields, the id into
        /// PROPERTY_KEY_VALUE. It then marks the row as changed and pushes the text into the open
        /// cell editor.
        /// </summary>
        private void rpiSelection_Click(object sender, EventArgs e)
        {
            // This search object serves the Project order lookup and both genealogy lookups. Most
            // other branches create their own search object or dialog.
            Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
            DataSet odsSearch = new DataSet();
            DataTable odt = new DataTable();
            DataSet odsGenealogy = new DataSet();
            DataTable odtGenealogy = new DataTable();
            string sMsg = string.Empty, sGenealogy = string.Empty, sGenKey = string.Empty, sGenList = string.Empty;
            int iRetVal = -1, iGenId = -1;
            string sDesc = string.Empty, sFieldName = string.Empty;
            int iSearchType = -1;

            try
            {
                int[] selectedRows = new int[100];
                #region Genealogy String
                // Only the criteria detail view takes lookups; clicks from any other grid view are
                // ignored.
                if (grdRules.FocusedView.Name.ToString() != "gvCritriea") return;

                DataRow oDataRow = null;
                // The row handle comes from whichever view in grdRules has focus, which the check
                // above has limited to the criteria view.
                int iRowHandle2 = (grdRules.FocusedView as ColumnView).FocusedRowHandle;
                // GetDataRow gives null when the focused handle is not a data row, for example a
                // group row. A null row passes the PROPERTY_ID check, and the null test further
                // down then ends the handler without changes.
                oDataRow = (grdRules.FocusedView as ColumnView).GetDataRow(iRowHandle2);
                // Rows from tables without PROPERTY_ID are not criteria rows and are skipped.
                if (oDataRow != null && !oDataRow.Table.Columns.Contains("PROPERTY_ID")) return;

                selectedRows = (grdRules.FocusedView as ColumnView).GetSelectedRows();

                if (grdRules.FocusedView.Name.ToString() != "gvCritriea")
                    oDataRow = (grdRules.FocusedView as ColumnView).GetDataRow(selectedRows[0]);
                else
                    oDataRow = (grdRules.FocusedView as ColumnView).GetDataRow(iRowHandle2);
                if (oDataRow != null && !oDataRow.Table.Columns.Contains("PROPERTY_ID")) return;
                #endregion

                if (oDataRow != null)
                {
                    sDesc = oDataRow["DESCRIPTION"].ToString();
                    // FIELD_NAME is compared with exact, case-sensitive strings in the branches
                    // below. A field name that matches no branch leaves the row untouched and
                    // shows nothing.
                    sFieldName = (oDataRow["FIELD_NAME"].ToString());

                    // OBJECT_TYPE "0" selects the Project lookups. Any other value, including an
                    // empty or null cell, selects the Part lookups.
                    if (oDataRow["OBJECT_TYPE"].ToString() == "0")
                        iSearchType = (int)Shared.Enumerators.Objects.Project;

                    else
                        iSearchType = (int)Shared.Enumerators.Objects.Part;


                    // Only two cases exist, and iSearchType is always set to one of them just
                    // above, so every non-null row reaches exactly one branch.
                    switch (iSearchType)
                    {
                        case (int)Shared.Enumerators.Objects.Project:
                            #region Project
                            if (sFieldName == "ORDER_NO")
                            {
                                // Only the first row of the order search result is used, both for
                                // the display text and for the key.
                                iRetVal = oCommonSearch.Get_Order(ref odsSearch, false, ref sMsg, "", false);

                                // The handler throws only when the search fails and also returns a
                                // message. A failure without a message falls through to the
                                // row-count check, which then leaves the row unchanged.
                                if (iRetVal != (int)Shared.Enumerators.Execution.Success && sMsg != string.Empty) throw new Exception(sMsg);
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORDER_ID"].ToString();
                                    // A row already marked "A" stays "A" so it is still inserted
                                    // as new. Any other row becomes "U".
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    // The open editor's text is set as well, because otherwise the
                                    // editor would keep showing the old value over the updated
                                    // row.
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "GENEALOGY_STRING")
                            {
                                // Only the Project genealogy lookup sets bShowAllGen; the Part
                                // lookup leaves the search object's default.
                                oCommonSearch.bShowAllGen = true;
                                // The genealogy lookup fills odtGenealogy. Its
                                // GEN_STR_DISP_STYLE_CODE becomes the display text and GENO_KEY
                                // becomes the key.
                                iRetVal = oCommonSearch.Get_Genealogy(Shared.Enumerators.Objects.Project, false, ref iGenId, ref sGenList, ref odtGenealogy, ref sMsg);

                                if (iRetVal != (int)Shared.Enumerators.Execution.Success && sMsg != string.Empty) throw new Exception(sMsg);
                                if (odtGenealogy != null && odtGenealogy.Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odtGenealogy.Rows[0]["GEN_STR_DISP_STYLE_CODE"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odtGenealogy.Rows[0]["GENO_KEY"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "DOC_ORIGIN")
                            {
                                Search.frmSelectOrigin ofrmSelectOrigin = new Search.frmSelectOrigin(ref oTools);
                                string sOriginCode = string.Empty;
                                int iOriginType = 0;
                                int iOriginID = -1;
                                // The dialog's return value is not checked. Whether a choice was
                                // made is judged afterwards from the dialog's iOriginType and
                                // sOriginCode fields.
                                ofrmSelectOrigin.ShowDialog();
                                iOriginType = ofrmSelectOrigin.iOriginType;
                                sOriginCode = ofrmSelectOrigin.sOriginCode;
                                iOriginID = ofrmSelectOrigin.iOriginID;

                                // A negative origin type or a blank code leaves the row unchanged.
                                if (iOriginType >= 0 && sOriginCode.Trim().Length > 0)
                                {
                                    // The origin type is appended in brackets, for example "C01"
                                    // from a customer becomes "C01(Customer)". A type not listed
                                    // here is stored without a suffix.
                                    if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Customer)
                                    {
                                        sOriginCode += "(Customer)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Vendor)
                                    {
                                        sOriginCode += "(Vendor)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.OtherUnit)
                                    {
                                        sOriginCode += "(Other Unit)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Internal)
                                    {
                                        sOriginCode += "(Internal)";
                                    }
                                    oDataRow["PROPERTY_VALUE"] = sOriginCode;
                                    // The key is the origin id read from the dialog. The origin
                                    // type itself is kept only through the bracketed suffix in the
                                    // display text.
                                    oDataRow["PROPERTY_KEY_VALUE"] = iOriginID;
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "ORIGIN_NAME")
                            {
                                Search.frmSelectOrigin ofrmSelectOrigin = new Search.frmSelectOrigin(ref oTools);
                                string sOriginCode = string.Empty;
                                int iOriginType = 0;
                                int iOriginID = -1;
                                ofrmSelectOrigin.ShowDialog();
                                iOriginType = ofrmSelectOrigin.iOriginType;
                                // ORIGIN_NAME stores the origin's name, whereas DOC_ORIGIN stores
                                // its code. Both store the same origin id as the key.
                                sOriginCode = ofrmSelectOrigin.sOriginName;
                                iOriginID = ofrmSelectOrigin.iOriginID;

                                // The same guard and suffix rules as for DOC_ORIGIN apply here,
                                // but to the name. For example, an internal origin named "Main"
                                // becomes "Main(Internal)".
                                if (iOriginType >= 0 && sOriginCode.Trim().Length > 0)
                                {
                                    if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Customer)
                                    {
                                        sOriginCode += "(Customer)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Vendor)
                                    {
                                        sOriginCode += "(Vendor)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.OtherUnit)
                                    {
                                        sOriginCode += "(Other Unit)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Internal)
                                    {
                                        sOriginCode += "(Internal)";
                                    }
                                    oDataRow["PROPERTY_VALUE"] = sOriginCode;
                                    oDataRow["PROPERTY_KEY_VALUE"] = iOriginID;
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "INT_APPR_STATUS_CODE")
                            {
                                DataSet ocoDs = new DataSet();
                                sMsg = string.Empty;

                                Search.frmSelectInternalStatusCode oSelectInternalStatusCode = new Search.frmSelectInternalStatusCode(ref oTools);
                                oSelectInternalStatusCode.ShowDialog();
                                // The selected dataset is read before Dispose, so the selection
                                // remains available after the dialog is released.
                                ocoDs = oSelectInternalStatusCode.coDs;
                                oSelectInternalStatusCode.Dispose();

                                // Only the status code text is stored here; PROPERTY_KEY_VALUE is
                                // left untouched for this field.
                                if (ocoDs != null)
                                {
                                    // The first row of the first table is read without a row-count
                                    // check. A returned dataset with no rows throws here, and the
                                    // catch at the end shows the error.
                                    oDataRow["PROPERTY_VALUE"] = ocoDs.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString();

                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";

                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "WF_TEAM_NAME")
                            {
                                Workflow.CommonSearch ooucSearch = new Workflow.CommonSearch(ref oTools);
                                // The Project branch searches teams as CheckSheet, while the Part
                                // branch uses Rule.
                                ooucSearch.ICalledFrom = (int)(Shared.CommonEnumerators.CalledFrom.CheckSheet);
                                // The return value of the team search is not tested in this
                                // branch. Only the presence of at least one result row decides
                                // whether the row is updated.
                                iRetVal = ooucSearch.Get_WFTeam(ref odsSearch, ref sMsg);
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "LCS_CODE")
                            {
                                // STATUS_CODE from the first result row becomes the display text
                                // and STATUS_ID becomes the key. A failure with a message is
                                // thrown in the same way as for orders.
                                iRetVal = oCommonSearch.Get_LifeCycleStatus(-1, 1, -1, ref odsSearch, ref sMsg, false);

                                if (iRetVal != (int)Shared.Enumerators.Execution.Success && sMsg != string.Empty) throw new Exception(sMsg);
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["STATUS_CODE"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["STATUS_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "AREA_CODE")
                            {
                                Search.CommomSearch ocommonSearch = new Search.CommomSearch(ref oTools);
                                // As with the team lookup, only the result rows are checked here,
                                // not the return value.
                                iRetVal = ocommonSearch.Get_ProjectArea(ref odsSearch, ref sMsg);

                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    // Stored as code followed by the description in brackets, for
                                    // example "A1" and "Assembly" give "A1(Assembly)". The key is
                                    // ORD_AREA_ID.
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["AREA_CODE"].ToString() + "(" + odsSearch.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString() + ")";
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORD_AREA_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "GROUP_CODE")
                            {
                                Search.CommomSearch ocommonSearch = new Search.CommomSearch(ref oTools);

                                // The first result row supplies GROUP_CODE and GROUP_DESC for the
                                // display text and GROUP_ID as the key.
                                iRetVal = ocommonSearch.Get_Part_Group(ref odsSearch, ref sMsg);
                                // A failed or empty group search returns without a message and
                                // leaves the row unchanged.
                                if (iRetVal != (int)Shared.Enumerators.Execution.Success)
                                {
                                    return;
                                }

                                if (odsSearch == null)
                                {
                                    return;
                                }
                                if (odsSearch.Tables.Count == 0)
                                {
                                    return;
                                }
                                if (odsSearch.Tables[0].Rows.Count == 0)
                                {
                                    return;
                                }
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    // Stored as code, a space, then the description in brackets
                                    // with a trailing space, for example "G1 (Bolts )".
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["GROUP_CODE"].ToString() + " (" + odsSearch.Tables[0].Rows[0]["GROUP_DESC"].ToString() + " )";
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["GROUP_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            #endregion Project
                            break;
                        case (int)Shared.Enumerators.Objects.Part:
                            #region Part
                            if (sFieldName == "GENEALOGY_STRING")
                            {
                                // The Part genealogy lookup passes Objects.Part but otherwise
                                // fills the row exactly as the Project genealogy branch does.
                                iRetVal = oCommonSearch.Get_Genealogy(Shared.Enumerators.Objects.Part, false, ref iGenId, ref sGenList, ref odtGenealogy, ref sMsg);

                                if (iRetVal != (int)Shared.Enumerators.Execution.Success && sMsg != string.Empty) throw new Exception(sMsg);
                                if (odtGenealogy != null && odtGenealogy.Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odtGenealogy.Rows[0]["GEN_STR_DISP_STYLE_CODE"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odtGenealogy.Rows[0]["GENO_KEY"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "ORDER_NO")
                            {
                                // odsSearch is replaced with a new, empty dataset before this
                                // search. That way the result checks below see only this search's
                                // output.
                                odsSearch = new DataSet();
                                Search.CommomSearch ocommonSearch = new Search.CommomSearch(ref oTools);
                                iRetVal = ocommonSearch.Get_Order(ref odsSearch, false, ref sMsg, "", false);
                                // In the Part branch a failed order search shows the message and
                                // stops, rather than throwing.
                                if (iRetVal != (int)Shared.Enumerators.Execution.Success)
                                {
                                    // The search message is shown even if it is empty, and the row
                                    // is left unchanged.
                                    MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }

                                if (odsSearch == null)
                                {
                                    return;
                                }
                                if (odsSearch.Tables.Count == 0)
                                {
                                    return;
                                }
                                if (odsSearch.Tables[0].Rows.Count == 0)
                                {
                                    return;
                                }
                                // The Part branch trims the order number and id, while the Project
                                // branch stores them untrimmed.
                                oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORDER_NO"].ToString().Trim();
                                oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORDER_ID"].ToString().Trim();
                                if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                // Unlike the other branches, the row is written here without an
                                // enclosing row check, because the early returns above have
                                // already ruled out a missing or empty result.
                                gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                            }
                            else if (sFieldName == "ORGIN_NAME_CODE")
                            {
                                // For Part criteria the origin code is stored under the field name
                                // ORGIN_NAME_CODE. It uses the same dialog, guard and bracketed
                                // suffix as the Project DOC_ORIGIN branch.
                                Search.frmSelectOrigin ofrmSelectOrigin = new Search.frmSelectOrigin(ref oTools);
                                string sOriginCode = string.Empty;
                                int iOriginType = 0;
                                int iOriginID = -1;
                                ofrmSelectOrigin.ShowDialog();
                                iOriginType = ofrmSelectOrigin.iOriginType;
                                sOriginCode = ofrmSelectOrigin.sOriginCode;
                                iOriginID = ofrmSelectOrigin.iOriginID;
                                // A negative type or a blank code means nothing was chosen, so the
                                // row keeps its previous value.
                                if (iOriginType >= 0 && sOriginCode.Trim().Length > 0)
                                {
                                    if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Customer)
                                    {
                                        sOriginCode += "(Customer)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Vendor)
                                    {
                                        sOriginCode += "(Vendor)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.OtherUnit)
                                    {
                                        sOriginCode += "(Other Unit)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Internal)
                                    {
                                        sOriginCode += "(Internal)";
                                    }
                                    oDataRow["PROPERTY_VALUE"] = sOriginCode;
                                    oDataRow["PROPERTY_KEY_VALUE"] = iOriginID;
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }

                            }
                            else if (sFieldName == "INT_APPR_STATUS_CODE")
                            {
                                DataSet ocoDs = new DataSet();
                                sMsg = string.Empty;

                                Search.frmSelectInternalStatusCode oSelectInternalStatusCode = new Search.frmSelectInternalStatusCode(ref oTools);
                                oSelectInternalStatusCode.ShowDialog();
                                // As in the Project branch, the dataset is taken before Dispose.
                                // Only INTR_STAT_CODE is stored, and PROPERTY_KEY_VALUE is left
                                // untouched.
                                ocoDs = oSelectInternalStatusCode.coDs;
                                oSelectInternalStatusCode.Dispose();

                                if (ocoDs != null)
                                {
                                    // This read also assumes the returned dataset has at least one
                                    // row in its first table. An empty table throws here, and the
                                    // catch below reports it.
                                    oDataRow["PROPERTY_VALUE"] = ocoDs.Tables[0].Rows[0]["INTR_STAT_CODE"].ToString();

                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";

                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "ORIGIN_NAME")
                            {
                                Search.frmSelectOrigin ofrmSelectOrigin = new Search.frmSelectOrigin(ref oTools);
                                string sOriginCode = string.Empty;
                                int iOriginType = 0;
                                int iOriginID = -1;
                                ofrmSelectOrigin.ShowDialog();
                                iOriginType = ofrmSelectOrigin.iOriginType;
                                // The origin's name is stored rather than its code, with the same
                                // type suffix and the origin id as the key.
                                sOriginCode = ofrmSelectOrigin.sOriginName;
                                iOriginID = ofrmSelectOrigin.iOriginID;

                                if (iOriginType >= 0 && sOriginCode.Trim().Length > 0)
                                {
                                    if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Customer)
                                    {
                                        sOriginCode += "(Customer)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Vendor)
                                    {
                                        sOriginCode += "(Vendor)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.OtherUnit)
                                    {
                                        sOriginCode += "(Other Unit)";
                                    }
                                    else if (iOriginType == (int)Shared.Enumerators.OriginsReferred.Internal)
                                    {
                                        sOriginCode += "(Internal)";
                                    }
                                    oDataRow["PROPERTY_VALUE"] = sOriginCode;
                                    oDataRow["PROPERTY_KEY_VALUE"] = iOriginID;
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "WF_TEAM_NAME")
                            {
                                Workflow.CommonSearch ooucSearch = new Workflow.CommonSearch(ref oTools);
                                // Team search for Part criteria is marked as called from Rule.
                                ooucSearch.ICalledFrom = (int)(Shared.CommonEnumerators.CalledFrom.Rule);
                                // As in the Project team branch, only the presence of result rows
                                // decides the update, not iRetVal.
                                iRetVal = ooucSearch.Get_WFTeam(ref odsSearch, ref sMsg);
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            else if (sFieldName == "AREA_CODE")
                            {
                                Search.CommomSearch ocommonSearch = new Search.CommomSearch(ref oTools);
                                // The Part area lookup uses the same project-area search, the same
                                // "code(description)" text and the same ORD_AREA_ID key as the
                                // Project branch.
                                iRetVal = ocommonSearch.Get_ProjectArea(ref odsSearch, ref sMsg);
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["AREA_CODE"].ToString() + "(" + odsSearch.Tables[0].Rows[0]["AREA_DESCRIPTION"].ToString() + ")";
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["ORD_AREA_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }

                            else if (sFieldName == "GROUP_CODE")
                            {
                                Search.CommomSearch ocommonSearch = new Search.CommomSearch(ref oTools);

                                // A failed or empty group search returns silently, as in the
                                // Project branch. A found group is stored as "code (description )"
                                // with GROUP_ID as the key.
                                iRetVal = ocommonSearch.Get_Part_Group(ref odsSearch, ref sMsg);
                                if (iRetVal != (int)Shared.Enumerators.Execution.Success)
                                {
                                    return;
                                }

                                if (odsSearch == null)
                                {
                                    return;
                                }
                                if (odsSearch.Tables.Count == 0)
                                {
                                    return;
                                }
                                if (odsSearch.Tables[0].Rows.Count == 0)
                                {
                                    return;
                                }
                                if (odsSearch != null && odsSearch.Tables.Count > 0 && odsSearch.Tables[0].Rows.Count > 0)
                                {
                                    oDataRow["PROPERTY_VALUE"] = odsSearch.Tables[0].Rows[0]["GROUP_CODE"].ToString() + " (" + odsSearch.Tables[0].Rows[0]["GROUP_DESC"].ToString() + " )";
                                    oDataRow["PROPERTY_KEY_VALUE"] = odsSearch.Tables[0].Rows[0]["GROUP_ID"].ToString();
                                    if (oDataRow["ROW_STATUS"].ToString() != "A") oDataRow["ROW_STATUS"] = "U";
                                    gvCritriea.ActiveEditor.Text = oDataRow["PROPERTY_VALUE"].ToString();
                                }
                            }
                            #endregion Part
                            // After either branch the handler ends. Rows that were not updated
                            // keep their previous PROPERTY_VALUE, PROPERTY_KEY_VALUE and
                            // ROW_STATUS.
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors thrown by the lookups above, such as a search message, are shown here and
                // leave the row as it was.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #endregion Events
    }
}
