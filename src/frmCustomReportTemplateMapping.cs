/*
 * Edits a report template that maps data fields onto cells of an Excel workbook, either creating a
 * new template or changing the one whose id is passed to the constructor. On load, FillProperties
 * gathers the candidate fields into oDsFieldDetails: REPORT_MAPPING_FIELDS rows plus generated
 * stage, level and custom-characteristic rows, or the columns of one chosen table or view. From
 * these it builds an available list and an empty selected list for both the header section and the
 * detail section. For an existing template, DispplayDetails then fills the selected lists from
 * REPORT_TEMPLATE_MAPPING, and ReadSheetName reads the stored workbook's sheet names. Buttons move
 * fields between the available and selected lists, and each selected row carries a target location
 * and a sheet name. btnOk writes the master row and all mapping rows in one ExecuteSQL batch, then
 * updates the caller's dataset and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using AppLink;
using WSecurity;
using FileManager;
using System.Data.OleDb;


namespace Masters
{
    /// <summary>
    /// Nearly every handler reads or rebuilds the same four header/detail DataSets held in the
    /// fields below, so FillProperties or FillGrids must have built them before any button or
    /// option handler runs.
    /// </summary>
    public class frmCustomReportTemplateMapping : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper used for every query, file call, message and log entry; it is set only by the
        /// parameter constructors, and Load dereferences it.
        /// </summary>
        public Shared.Tools oTools = null;
        /// <summary>
        /// Set by btnOk to the template id whenever there are detail rows to save; the assignment
        /// happens before the SQL batch runs.
        /// </summary>
        public int iPointID = 0;
        /// <summary>
        /// Caller's template list. After a successful save, btnOk adds or updates this template's
        /// row in Tables[0], which needs TEMPLATE_ID, TEMPLATE_NAME, LAST_EDITED_ON and
        /// LAST_EDITED_BY columns.
        /// </summary>
        private DataSet oDsMapping = null;
        /// <summary>
        /// Template being edited; -1 means a new template. It decides whether Load calls
        /// DispplayDetails and whether btnOk inserts or updates.
        /// </summary>
        int iTemplateId = -1;
        /// <summary>
        /// Holds the four result tables of GetFieldDetails. 0 holds the mapping fields, later
        /// extended with generated rows; 1 the maximum field ID; 2 the table/view columns; 3 the
        /// template's report type row.
        /// </summary>
        DataSet oDsFieldDetails = new DataSet();
        /// <summary>
        /// Available header fields bound to xtlHeaderItems, keyed on ID.
        /// </summary>
        private DataSet oDsHeaderItems = null;
        /// <summary>
        /// Fields chosen for the header section, saved with DETAIL_SECTION 0; same schema as the
        /// available table, but it starts with no rows.
        /// </summary>
        private DataSet oDsHeaderSelItems = null;
        /// <summary>
        /// Available detail fields. FillProperties copies this from the header list before the
        /// header-only removals, so it keeps every field.
        /// </summary>
        private DataSet oDsDetailItems = null;
        /// <summary>
        /// Fields chosen for the detail section, saved with DETAIL_SECTION 1.
        /// </summary>
        private DataSet oDsDetailSelItems = null;
        /// <summary>
        /// Custom characteristic rows filled by CustCharName and split by OBJ_TYPE in
        /// FillProperties.
        /// </summary>
        private DataSet oDsCustmChar = null;
        /// <summary>
        /// Local path of a workbook picked in btnSelect. btnOk uploads it for a new template or
        /// replaces the stored file when editing; while it is empty, an edit keeps the stored file.
        /// </summary>
        private String sFilePath= string.Empty;
        /// <summary>
        /// Set to 1 only while the Load handler runs, so cboSheetName_SelectedIndexChanged does not
        /// overwrite the sheet names restored from the database.
        /// </summary>
        int iFormLoad = 0;
        /// <summary>
        /// Form-level error text. Several methods declare a local sErr that hides it, and btnSelect
        /// uses this one to carry the rejected path into its exception message.
        /// </summary>
        string sErr = string.Empty;
        /// <summary>
        /// Source the grids were last built for: 0 for the standard fields, 1 for a table or view.
        /// The option click handlers rebuild or clear only when the choice changes.
        /// </summary>
        int iLastSelOpt = 0;
        /// <summary>
        /// Reads worksheet names from workbook files to fill the sheet combo lists.
        /// </summary>
        private WrenchExcelLink oExcel = new WrenchExcelLink();

        /// <summary>
        /// Leaves oTools and oDsMapping null, while Load and btnOk both need them.
        /// </summary>
        public frmCustomReportTemplateMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a new template; iTemplateId stays -1.
        /// </summary>
        public frmCustomReportTemplateMapping(ref Shared.Tools roTools, ref DataSet roDsMapping)
        {
            oTools = roTools;
            oDsMapping = roDsMapping;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for an existing template. The id is copied into iTemplateId here, so
        /// later changes to the caller's variable are not seen.
        /// </summary>
        public frmCustomReportTemplateMapping(ref Shared.Tools roTools, ref DataSet roDsMapping, ref int roiTemplateId)
        {
            oTools = roTools;
            oDsMapping = roDsMapping;
            iTemplateId = roiTemplateId;
            InitializeComponent();
        }

        /// <summary>
        /// Runs four queries in one GetData call and stores the results in a new oDsFieldDetails.
        /// Returns 1 on success, or -1 after showing a message or logging an exception. Query 2
        /// aliases table/view column rows into the same columns as query 0, with empty or null
        /// placeholders plus TABLE_VIEW, so either set can feed the same grids. Query 3 finds no
        /// row for a new template because iTemplateId is -1.
        /// </summary>
        int GetFieldDetails()
        {
            // A fresh DataSet on each call, so a repeated load does not add to old tables.
            oDsFieldDetails = new DataSet();
            string[] SQLQuery = new string[4];

            try
            {
                SQLQuery[0] = "*,SELECT ID,FIELD_NAME,FIELD_DESC,TEMPLATE_ID,TARGET_LOCATION,DETAIL_SECTION, SHEET_NAME_XL ,PARENT_ID FROM REPORT_MAPPING_FIELDS order by PARENT_ID, id";
                SQLQuery[1] = "*,select max(ID) as MAX_ID from REPORT_MAPPING_FIELDS";
                SQLQuery[2] = "*,SELECT FIELD_ID ID,FIELD_NAME,FIELD_DESC,0 TEMPLATE_ID,'' TARGET_LOCATION,null DETAIL_SECTION,  '' SHEET_NAME_XL ,Null PARENT_ID,TABLE_VIEW FROM REPORT_TABLE_VIEW_FIELDS order by  FIELD_DESC";
                SQLQuery[3] = "*, SELECT REPORT_TYPE,TABLE_VIEW from REPORT_TEMPLATE_MASTER where TEMPLATE_ID=" + iTemplateId.ToString();


                // Any result other than 1 counts as failure here; the helper queries below fail
                // only on a negative result.
                if (oTools.GetData(oTools.Native, SQLQuery, ref oDsFieldDetails, ref sErr) != 1)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_1557"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;

                }
                return 1;
            }
            catch (Exception Excep)
            {
                // Logging has its own try so a failure to log cannot escape the method; the same
                // pattern recurs throughout the form.
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, string.Empty, this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
        }

        /// <summary>
        /// Builds the available and selected field tables for both sections, binds them to the four
        /// tree lists and returns 1, or -1 on any failure. It loads oDsFieldDetails, appends
        /// generated rows to table 0 with IDs continuing above MAX_ID, then chooses table 0 or the
        /// view columns in table 2 by the stored REPORT_TYPE. The sErr parameter is not written
        /// here.
        /// </summary>
        private int FillProperties(ref string sErr)
        {
            string[] SQLQuery = new string[2];
            oDsHeaderItems = new DataSet();
            oDsDetailItems = new DataSet();
            oDsHeaderSelItems = new DataSet();
            oDsDetailSelItems = new DataSet();
            // Next free ID for generated rows; it stays -1 if table 1 returns no row.
            Int32 intPId = -1;
            int iRepType = 0;
            
            try
            {

                if (GetFieldDetails() != 1)
                    return -1;

                if (oDsFieldDetails == null || oDsFieldDetails.Tables.Count == 0)
                    return -1;

                if (oDsFieldDetails != null || oDsFieldDetails.Tables.Count > 0)
                {
                    if (oDsFieldDetails.Tables[1].Rows.Count > 0)
                    {
                        // Example: MAX_ID 40 gives 41 for the first generated row, then 42, 43 and
                        // so on. Generated rows therefore never share an ID with a stored field
                        // row, which the ID primary key set later would reject.
                        intPId = Convert.ToInt32(oDsFieldDetails.Tables[1].Rows[0]["MAX_ID"].ToString()) + 1;                        
                    }
                }

                //ADD  TASK AND DOCUMENT LEVEL NAMES AND EVALUTE NAMES

                if (oDsFieldDetails != null && oDsFieldDetails.Tables.Count > 0)
                {
                    string[] SQLQuery1 = new string[1];
                    DataSet oDsDuoLevel = new DataSet();
                    string sStageNames1 = string.Empty, sStageFields1 = string.Empty, sOverdueName = string.Empty;
                    string[] sSplitName = null, sSplitName1 = null; 
                    string sProjectId = string.Empty;
                    string sStageId = string.Empty, sStageName = string.Empty;
                    string[] sSplitId = null, sSplitName2 = null;
                    
                    // Collects every ORDER_ID as a comma-separated list; a failure throws into the
                    // catch below, so the whole method returns -1.
                    if (ProjectIDs(ref sProjectId) != 1)
                        throw new Exception("Error while collecting data");

                    // With no orders the stage query is skipped, which keeps an empty IN () list
                    // out of the SQL.
                    if (!sProjectId.Equals(string.Empty))
                    {
                        // Returns stage display names and field names as parallel comma-led lists,
                        // plus the overdue names and fields.
                        if (PlanStageName(sProjectId, ref sStageName, ref sStageId, ref sStageNames1, ref sStageFields1) != 1)
                            throw new Exception("Error while collecting data");

                        // Drops the leading comma that PlanStageName puts before every entry, so
                        // ",A(PLANNED),A(ACTUAL)" becomes "A(PLANNED),A(ACTUAL)".
                        if (sStageName.Length > 0)
                        { sStageName = sStageName.Substring(1); }

                        if (sStageId.Length > 0)
                        { sStageId = sStageId.Substring(1); }

                        // Names and field names split into parallel arrays, where entry i of one
                        // matches entry i of the other.
                        sSplitName = sStageName.Split(',');
                        sSplitName1 = sStageId.Split(',');



                        // Each non-empty stage name becomes a row under PARENT_ID 10, taking
                        // FIELD_NAME from the field array at the same position. An empty list
                        // splits into one empty entry, which adds nothing.
                        if (sSplitName != null && sSplitName.Length > 0)
                        {
                            int i = 0;
                            foreach (string sSplit in sSplitName)
                            {
                                if (sSplit.Length > 0)
                                {
                                    // Generated rows leave TEMPLATE_ID, location, section and
                                    // sheet null; only ID, the two names and PARENT_ID are needed
                                    // to place them in the tree.
                                    DataRow drPlanStage = oDsFieldDetails.Tables[0].NewRow();
                                    drPlanStage["ID"] = intPId;
                                    drPlanStage["FIELD_NAME"] = sSplitName1[i].ToString();
                                    drPlanStage["FIELD_DESC"] = sSplit.ToString();
                                    drPlanStage["TEMPLATE_ID"] = DBNull.Value;
                                    drPlanStage["TARGET_LOCATION"] = DBNull.Value;
                                    drPlanStage["DETAIL_SECTION"] = DBNull.Value;
                                    drPlanStage["SHEET_NAME_XL"] = DBNull.Value;
                                    drPlanStage["PARENT_ID"] = 10;
                                    oDsFieldDetails.Tables[0].Rows.Add(drPlanStage);
                                    intPId = intPId + 1;
                                    i++;
                                }

                            }
                        }

                        // Overdue names and fields are three-entry lists that PlanStageName sets
                        // only when it found stage rows; otherwise both stay empty and this loop
                        // adds nothing.
                        sSplitName = sStageNames1.Split(',');
                        sSplitName2 = sStageFields1.Split(',');


                        if (sSplitName != null && sSplitName.Length > 0)
                        {
                            int i = 0;
                            foreach (string sSplit in sSplitName)
                            {
                                if (sSplit.Length > 0)
                                {
                                    DataRow drPlanStage = oDsFieldDetails.Tables[0].NewRow();
                                    drPlanStage["ID"] = intPId;
                                    drPlanStage["FIELD_NAME"] = sSplitName2[i].ToString();
                                    drPlanStage["FIELD_DESC"] = sSplit.ToString();
                                    drPlanStage["TEMPLATE_ID"] = DBNull.Value;
                                    drPlanStage["TARGET_LOCATION"] = DBNull.Value;
                                    drPlanStage["DETAIL_SECTION"] = DBNull.Value;
                                    drPlanStage["SHEET_NAME_XL"] = DBNull.Value;
                                    drPlanStage["PARENT_ID"] = 10;
                                    oDsFieldDetails.Tables[0].Rows.Add(drPlanStage);
                                    intPId = intPId + 1;
                                    i++;
                                }

                            }
                        }
                    }
                    
                    // Project Stage End

                    // Task Document level Start
                    List<string> TaskLevelName = new List<string>();
                    // Level names and their field names come back as parallel lists.
                    List<string> TaskFieldName = new List<string>();
                    List<string> DocLevelName = new List<string>();
                    List<string> DocFieldName = new List<string>();
                    // A failure here aborts FillProperties through the catch.
                    if (TaskDocLevelsNames(ref TaskLevelName, ref TaskFieldName, ref DocLevelName, ref DocFieldName) != 1)
                        throw new Exception("Error while collecting data");

                    // Task levels go under PARENT_ID 1 and, below, document levels under PARENT_ID
                    // 2, each row taking the next ID.
                    if (TaskLevelName.Count > 0)
                    {                       
                        for (int i = 0; i < TaskLevelName.Count; i++)
                        {
                            DataRow drPlanStage = oDsFieldDetails.Tables[0].NewRow();
                            drPlanStage["ID"] = intPId;
                            drPlanStage["FIELD_NAME"] = TaskFieldName[i].ToString();
                            drPlanStage["FIELD_DESC"] = TaskLevelName[i].ToString();
                            drPlanStage["TEMPLATE_ID"] = DBNull.Value;
                            drPlanStage["TARGET_LOCATION"] = DBNull.Value;
                            drPlanStage["DETAIL_SECTION"] = DBNull.Value;
                            drPlanStage["SHEET_NAME_XL"] = DBNull.Value;
                            drPlanStage["PARENT_ID"] = 1;
                            oDsFieldDetails.Tables[0].Rows.Add(drPlanStage);
                            intPId = intPId + 1;
                        }                      

                    }
                    if (DocLevelName.Count > 0)
                    {                      
                        for (int i = 0; i < DocLevelName.Count; i++)
                        {
                            DataRow drPlanStage = oDsFieldDetails.Tables[0].NewRow();
                            drPlanStage["ID"] = intPId;
                            drPlanStage["FIELD_NAME"] = DocFieldName[i].ToString();
                            drPlanStage["FIELD_DESC"] = DocLevelName[i].ToString();
                            drPlanStage["TEMPLATE_ID"] = DBNull.Value;
                            drPlanStage["TARGET_LOCATION"] = DBNull.Value;
                            drPlanStage["DETAIL_SECTION"] = DBNull.Value;
                            drPlanStage["SHEET_NAME_XL"] = DBNull.Value;
                            drPlanStage["PARENT_ID"] = 2;
                            oDsFieldDetails.Tables[0].Rows.Add(drPlanStage);
                            intPId = intPId + 1;
                        }

                    }

                   // Custom characteristics are optional. If CustCharName fails it has already
                   // logged the error, and these rows are simply not added.
                   if (CustCharName(ref oDsCustmChar) == 1)
                   {
                       if (oDsCustmChar != null && oDsCustmChar.Tables.Count > 0 && oDsCustmChar.Tables[0].Rows.Count > 0)
                       {
                           DataRow[] FindRows = null;
                           // OBJ_TYPE 5 and 33 rows go under PARENT_ID 3. The filters that follow
                           // put OBJ_TYPE 0 under 2, 1 under 1 and 14 under 7; rows with any other
                           // OBJ_TYPE are not added.
                           FindRows = oDsCustmChar.Tables[0].Select("OBJ_TYPE in (5,33)");
                           if (FindRows != null && FindRows.Length > 0)
                           {
                               foreach (DataRow dr in FindRows)
                               {
                                   DataRow drProj = oDsFieldDetails.Tables[0].NewRow();
                                   drProj["ID"] = intPId;
                                   drProj["FIELD_NAME"] = dr["FIELD_NAME"].ToString();
                                   drProj["FIELD_DESC"] = dr["CHAR_NAME"].ToString();
                                   drProj["TEMPLATE_ID"] = DBNull.Value;
                                   drProj["TARGET_LOCATION"] = DBNull.Value;
                                   drProj["DETAIL_SECTION"] = DBNull.Value;
                                   drProj["SHEET_NAME_XL"] = DBNull.Value;
                                   drProj["PARENT_ID"] = 3;
                                   oDsFieldDetails.Tables[0].Rows.Add(drProj);
                                   intPId = intPId + 1;
                               }
                           }
                           FindRows = null;
                           FindRows = oDsCustmChar.Tables[0].Select("OBJ_TYPE in (0)");
                           if (FindRows != null && FindRows.Length > 0)
                           {
                               foreach (DataRow dr in FindRows)
                               {
                                   DataRow drProj = oDsFieldDetails.Tables[0].NewRow();
                                   drProj["ID"] = intPId;
                                   drProj["FIELD_NAME"] = dr["FIELD_NAME"].ToString();
                                   drProj["FIELD_DESC"] = dr["CHAR_NAME"].ToString();
                                   drProj["TEMPLATE_ID"] = DBNull.Value;
                                   drProj["TARGET_LOCATION"] = DBNull.Value;
                                   drProj["DETAIL_SECTION"] = DBNull.Value;
                                   drProj["SHEET_NAME_XL"] = DBNull.Value;
                                   drProj["PARENT_ID"] = 2;
                                   oDsFieldDetails.Tables[0].Rows.Add(drProj);
                                   intPId = intPId + 1;
                               }
                           }
                           FindRows = null;
                           FindRows = oDsCustmChar.Tables[0].Select("OBJ_TYPE in (1)");
                           if (FindRows != null && FindRows.Length > 0)
                           {
                               foreach (DataRow dr in FindRows)
                               {
                                   DataRow drProj = oDsFieldDetails.Tables[0].NewRow();
                                   drProj["ID"] = intPId;
                                   drProj["FIELD_NAME"] = dr["FIELD_NAME"].ToString();
                                   drProj["FIELD_DESC"] = dr["CHAR_NAME"].ToString();
                                   drProj["TEMPLATE_ID"] = DBNull.Value;
                                   drProj["TARGET_LOCATION"] = DBNull.Value;
                                   drProj["DETAIL_SECTION"] = DBNull.Value;
                                   drProj["SHEET_NAME_XL"] = DBNull.Value;
                                   drProj["PARENT_ID"] = 1;
                                   oDsFieldDetails.Tables[0].Rows.Add(drProj);
                                   intPId = intPId + 1;
                               }
                           }
                           FindRows = null;
                           FindRows = oDsCustmChar.Tables[0].Select("OBJ_TYPE in (14)");
                           if (FindRows != null && FindRows.Length > 0)
                           {
                               foreach (DataRow dr in FindRows)
                               {
                                   DataRow drProj = oDsFieldDetails.Tables[0].NewRow();
                                   drProj["ID"] = intPId;
                                   drProj["FIELD_NAME"] = dr["FIELD_NAME"].ToString();
                                   drProj["FIELD_DESC"] = dr["CHAR_NAME"].ToString();
                                   drProj["TEMPLATE_ID"] = DBNull.Value;
                                   drProj["TARGET_LOCATION"] = DBNull.Value;
                                   drProj["DETAIL_SECTION"] = DBNull.Value;
                                   drProj["SHEET_NAME_XL"] = DBNull.Value;
                                   drProj["PARENT_ID"] = 7;
                                   oDsFieldDetails.Tables[0].Rows.Add(drProj);
                                   intPId = intPId + 1;
                               }
                           }
                           
                       }
                   }

                    // Marks the generated rows unchanged, so the copies and clones made below
                    // treat them like loaded rows.
                    oDsFieldDetails.Tables[0].AcceptChanges();
                    // Task Doc Level End

                }

                // Combine User Defined fields and Wrench Fields
                if (iTemplateId > 0)
                {
                    // An existing template keeps its field source: the option group is disabled
                    // and REPORT_TYPE chooses the source. When iTemplateId is not above 0,
                    // iRepType stays 0 and the standard fields are used.
                    grbFields.Enabled = false;
                    if (oDsFieldDetails.Tables[3].Rows.Count > 0)
                    {
                        // A missing or non-numeric REPORT_TYPE leaves iRepType at 0, so the
                        // standard field list is used.
                        int.TryParse(oDsFieldDetails.Tables[3].Rows[0]["REPORT_TYPE"].ToString(), out iRepType);
                    }

                }

                // REPORT_TYPE 1 means the template maps columns of one table or view. Table 2 is
                // filtered to that TABLE_VIEW, or cloned with no rows when no name was stored.
                if (iRepType == 1)
                {
                    optView.Checked = true;                    
                    // Reads the same row as REPORT_TYPE; iRepType can only be 1 when that row
                    // exists.
                    txtTableView.Text = oDsFieldDetails.Tables[3].Rows[0]["TABLE_VIEW"].ToString();
                    DataTable dtTempH = new DataTable();
                    if (txtTableView.Text.Trim().Length > 0)
                    {
                        oDsFieldDetails.Tables[2].DefaultView.RowFilter = "TABLE_VIEW ='" + oTools.CompileSQL(txtTableView.Text.Trim()) + "'";
                        dtTempH = oDsFieldDetails.Tables[2].DefaultView.ToTable();
                    }
                    else
                    {
                        dtTempH = oDsFieldDetails.Tables[2].Clone();
                    }
                    oDsHeaderItems.Tables.Add(dtTempH);

                }
                else
                {
                    // Otherwise table 0 is copied, so later edits to the lists leave
                    // oDsFieldDetails unchanged for FillGrids.
                    optWrench.Checked = true;
                    txtTableView.Text = string.Empty;
                    oDsHeaderItems.Tables.Add(oDsFieldDetails.Tables[0].Copy());

                }

                // Order matters. The detail list is copied here, before the header-only removal
                // below, and both selected tables are clones with the schema but no rows.
                oDsDetailItems = oDsHeaderItems.Copy();
                oDsHeaderSelItems = oDsHeaderItems.Clone();
                oDsDetailSelItems = oDsHeaderItems.Clone();

                // ID and PARENT_ID make the available lists a tree, with each row nested under the
                // row whose ID equals its PARENT_ID; the selected lists set only a key field.
                xtlHeaderItems.KeyFieldName = "Id";
                xtlHeaderItems.ParentFieldName = "PARENT_Id";
                xtlSelHeaderItems.KeyFieldName = "Id";

                xtlDetailItems.KeyFieldName = "Id";
                xtlDetailItems.ParentFieldName = "PARENT_Id";
                xtlSelDetailItems.KeyFieldName = "Id";


                // Primary keys on ID let Rows.Find in the In and Out handlers locate a row by its
                // node ID.
                oDsHeaderItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderItems.Tables[0].Columns["ID"] };
                oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderSelItems.Tables[0].Columns["ID"] };
                oDsDetailItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailItems.Tables[0].Columns["ID"] };
                oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItems.Tables[0].Columns["ID"] };

                if (oDsHeaderItems != null && oDsHeaderItems.Tables.Count > 0 && oDsHeaderItems.Tables[0].Rows.Count > 0)
                {
                    // These two fields are removed from the header's available list only; the
                    // detail list keeps them.
                    DataRow[] drFind = oDsHeaderItems.Tables[0].Select("FIELD_NAME in ('REP_SERIAL_NO','FLD_PLAN_DEATILS')");
                    if (drFind.Length > 0)
                    {
                        foreach (DataRow drfp in drFind)
                        {
                            oDsHeaderItems.Tables[0].Rows.Remove(drfp);
                        }
                    }
                    oDsHeaderItems.Tables[0].AcceptChanges();
                }

                // Lists start sorted by description, descending; expanding a header node switches
                // the header list to ascending.
                oDsHeaderItems.Tables[0].DefaultView.Sort = "FIELD_DESC DESC";
                oDsDetailItems.Tables[0].DefaultView.Sort = "FIELD_DESC DESC";
                xtlHeaderItems.DataSource = oDsHeaderItems.Tables[0].DefaultView;
                xtlSelHeaderItems.DataSource = oDsHeaderSelItems.Tables[0].DefaultView;
                xtlHeaderItems.CollapseAll();
                xtlDetailItems.DataSource = oDsDetailItems.Tables[0].DefaultView;
                xtlDetailItems.Refresh();
                xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView;
                xtlDetailItems.CollapseAll();
                tlcDetailField.SortOrder = SortOrder.Ascending;
                return 1;

            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "FillProperties", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
        }

        /// <summary>
        /// Loads the stored template's name, file and insert-row flag, then puts its saved mappings
        /// into the header or detail selected list by DETAIL_SECTION. Mapping rows carry no ID, so
        /// each borrows one from oDsDetailItems by matching FIELD_NAME and FIELD_DESC. A mapping
        /// whose field is no longer available is dropped. It must run after FillProperties, and a
        /// failed query leaves the form blank without a message.
        /// </summary>
        private void DispplayDetails()
        {
            int iRetVal=-1;
            string sErr=string.Empty;
            string[] SQLQuery=new string[2];
            System.Data.DataSet oDsTmplAttachments=null;

            // Query 0 joins FILE_INDEX to get the workbook's original name; query 1 selects NULL
            // AS ID so the ID column exists to be filled in below.
            SQLQuery[0] = "*,SELECT TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,INSERT_NEW_ROW,ORIGINAL_F_NAME FROM REPORT_TEMPLATE_MASTER RT LEFT JOIN FILE_INDEX FI ON RT.TEMPLATE_FILE_ID=FI.FILE_ID WHERE TEMPLATE_ID=" + iTemplateId.ToString();
            SQLQuery[1] = "*,SELECT NULL AS ID,TEMPLATE_ID,FIELD_NAME, FIELD_DESC ,TARGET_LOCATION,DETAIL_SECTION,SHEET_NAME_XL FROM REPORT_TEMPLATE_MAPPING WHERE TEMPLATE_ID=" + iTemplateId.ToString();


            iRetVal = oTools.GetData(oTools.Native, SQLQuery, ref oDsTmplAttachments, ref sErr);
            if (iRetVal == 1)
            {

                string sWH = string.Empty;
                // Update ID in data
                DataRow[] dr = null; 

                // ID is null on every mapping row, so this finds rows whenever the template has
                // any mappings.
                dr = oDsTmplAttachments.Tables[1].Select("ID is null");
               
                if (dr != null && dr.Length > 0)
                {
                    foreach (DataRow dr1 in oDsTmplAttachments.Tables[1].Rows)
                    {
                        // Builds a quoted, comma-separated list for an IN filter with single
                        // quotes doubled; names A and O'B give 'A','O''B'.
                        sWH = sWH + "'" + dr1["FIELD_NAME"].ToString().Replace("'", "''") + "',";
                    }
                    // From here on, Select comparisons on the mapping table are case-sensitive, so
                    // FIELD_DESC must match the available row's text exactly.
                    oDsTmplAttachments.CaseSensitive = true;
                    if (sWH.Length > 0)
                    {
                        sWH = sWH.Substring(0, sWH.Length - 1);
                        // Searches the detail list because it still holds the fields that
                        // FillProperties removed from the header list.
                        DataRow[] drDetail = oDsDetailItems.Tables[0].Select("FIELD_NAME in (" + sWH + ")");
                        if (drDetail != null)
                        {
                            foreach (DataRow dr2 in drDetail)
                            {
                                if (dr2["ID"].ToString().Length > 0)
                                {
                                    DataRow[] dr3 = oDsTmplAttachments.Tables[1].Select("FIELD_NAME='" + dr2["FIELD_NAME"].ToString().Replace("'", "''") + "' AND FIELD_DESC='" + dr2["FIELD_DESC"].ToString().Replace("'", "''") + "' ");
                                    // A field can be mapped once in each section, giving two rows
                                    // with the same name and description, and both get the same
                                    // ID. A third or later match keeps its null ID and is removed
                                    // below.
                                    if (dr3.Length > 1)
                                    {
                                        dr3[0]["ID"] = Convert.ToInt32(dr2["ID"].ToString());
                                        dr3[1]["ID"] = Convert.ToInt32(dr2["ID"].ToString());

                                    }
                                    else if (dr3.Length > 0)
                                    {
                                        dr3[0]["ID"] = Convert.ToInt32(dr2["ID"].ToString());
                                    }
                                }
                            }
                        }
                        oDsTmplAttachments.AcceptChanges();
                        dr = null;
                        // Rows still without an ID have no matching available field and are
                        // discarded, so the ID-keyed selected tables never receive a null key.
                        dr = oDsTmplAttachments.Tables[1].Select("ID is null");
                        foreach (DataRow dr1 in dr)
                        {
                            oDsTmplAttachments.Tables[1].Rows.Remove(dr1);
                        }
                        oDsTmplAttachments.AcceptChanges();
                    }
                }
                if (oDsTmplAttachments != null)
                {
                    if (oDsTmplAttachments.Tables.Count > 0)
                    {
                        if (oDsTmplAttachments.Tables[0].Rows.Count > 0)
                        {
                            txttemplateName.Text = oDsTmplAttachments.Tables[0].Rows[0]["TEMPLATE_NAME"].ToString();
                            // INSERT_NEW_ROW must hold a number here; 1 ticks the check box and
                            // any other value clears it.
                            if (Convert.ToInt32(oDsTmplAttachments.Tables[0].Rows[0]["INSERT_NEW_ROW"].ToString()) == 1)
                                chkInsertNewRow.Checked = true;
                            else
                                chkInsertNewRow.Checked = false;
                            // Tag keeps the stored file id for ReadSheetName, btnView and btnOk,
                            // while Text shows only the original file name.
                            txtFileName.Tag = oDsTmplAttachments.Tables[0].Rows[0]["TEMPLATE_FILE_ID"].ToString();
                            txtFileName.Text = oDsTmplAttachments.Tables[0].Rows[0]["ORIGINAL_F_NAME"].ToString();

                            if (oDsTmplAttachments.Tables.Count > 1 && oDsTmplAttachments.Tables[1].Rows.Count > 0)
                            {
                                // DETAIL_SECTION 0 rows go to the header selection and 1 rows to
                                // the detail selection. ImportRow copies each row's ID,
                                // TARGET_LOCATION and SHEET_NAME_XL along with the names.
                                oDsTmplAttachments.Tables[1].DefaultView.RowFilter = "DETAIL_SECTION=0";
                                DataTable dtdetail = oDsTmplAttachments.Tables[1].DefaultView.ToTable();
                                if (dtdetail != null && dtdetail.Rows.Count > 0)
                                {
                                    foreach (DataRow dr1 in dtdetail.Rows)
                                    {
                                        
                                        oDsHeaderSelItems.Tables[0].ImportRow(dr1);
                                    }
                                    oDsHeaderSelItems.AcceptChanges();
                                }
                                dtdetail = null;
                                oDsTmplAttachments.Tables[1].DefaultView.RowFilter = "DETAIL_SECTION=1";
                                dtdetail = oDsTmplAttachments.Tables[1].DefaultView.ToTable();
                                if (dtdetail != null && dtdetail.Rows.Count > 0)
                                {
                                    foreach (DataRow dr1 in dtdetail.Rows)
                                    {
                                        oDsDetailSelItems.Tables[0].ImportRow(dr1);
                                    }
                                    oDsDetailSelItems.AcceptChanges();
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Fetches the stored workbook by the file id in txtFileName.Tag and copies it into the
        /// temp folder under its original name. It then fills the three sheet lists from the
        /// workbook's sheet names and selects the first. If any selected header or detail row lacks
        /// a sheet name, every row in that table gets the first sheet. It does nothing when Tag is
        /// empty, and shows an error only when sErr holds text.
        /// </summary>
        private void ReadSheetName()
        {           
            int iRetVal = -1;
            int iLocalDocId = -1;
            string sErr = string.Empty;
            string[] SQLQuery = new string[1];
            DataSet oDsExcelAttachments = new DataSet();
            int iFileId = -1;
            string sFileName = "";
            string sTempFilePath = string.Empty;
            string[] excelsheets = null;
            cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
            cboSheetName.SelectedIndexChanged -= new EventHandler(cboSheetName_SelectedIndexChanged);

            FileManager.FileManager oFileMan = new FileManager.FileManager(ref oTools);
            try
            {
                if (txtFileName.Tag != null && txtFileName.Tag.ToString() != string.Empty)
                {
                    // Tag must hold an integer file id; other text throws and is caught below.
                    iFileId = Convert.ToInt32(txtFileName.Tag.ToString());

                    SQLQuery[0] = "*, Select FILE_ID, ORIGINAL_F_NAME From FILE_INDEX Where FILE_ID = " + iFileId.ToString();
                    iRetVal = oTools.GetData(oTools.Native, SQLQuery, ref oDsExcelAttachments, ref sErr);
                    if (iRetVal != 1)
                    {
                        return;
                    }

                    if (oDsExcelAttachments.Tables[0].Rows.Count == 0)
                    {
                        sErr = oTools.GetMessage(WMsg.MsgManager.GetMessage("M_6004"), WMsg.MessageID.COULD_NOT_DETERMINE_FILE_PATH, true);
                        return;
                    }

                    iLocalDocId = Convert.ToInt32(oDsExcelAttachments.Tables[0].Rows[0]["FILE_ID"].ToString());
                     sFileName = oDsExcelAttachments.Tables[0].Rows[0]["ORIGINAL_F_NAME"].ToString();
                    sTempFilePath = System.IO.Path.GetTempPath();

                    // Adds a trailing backslash when the temp path lacks one, so the file name is
                    // appended as a separate path segment.
                    if (!sTempFilePath[sTempFilePath.Length - 1].ToString().Equals("\\"))
                    {
                        sTempFilePath = sTempFilePath + "\\";
                    }

                    sTempFilePath = sTempFilePath + sFileName;

                    // Copy returns below 1 on failure; sErr then holds the message, so the catch
                    // can show it.
                    if (oFileMan.Copy(iLocalDocId, sTempFilePath, ref sErr, 0) < 1)
                        throw new Exception(sErr);

                    excelsheets = oExcel.GetExcelSheetNamesSSG(sTempFilePath);
                    string sMsg = string.Empty;

                    foreach (string sSheet in excelsheets)
                    {
                        if (sSheet != null)
                        {
                            // Skips blank and duplicate names and adds each name to all three
                            // lists, which keeps them aligned.
                            if (!cboSheetName.Items.Contains(sSheet) && sSheet.Trim().Length >0)
                            {
                                cboSheetName.Items.Add(sSheet);
                                rpCboSheetName.Items.Add(sSheet);
                                rpcbosheetNameMapp.Items.Add(sSheet);
                            }
                        }
                        sMsg = string.Empty;
                    }
                    // Throws when the workbook gave no usable sheet name, ending in the catch.
                    cboSheetName.SelectedIndex = 0;
                    rpCboSheetName.NullText = null;
                    rpcbosheetNameMapp.NullText = null;
                    // One row without a sheet name is enough for every row in that table to be
                    // overwritten with the first sheet.
                    if (oDsHeaderSelItems.Tables[0].Select("SHEET_NAME_XL IS NULL").Length > 0)
                    {                        
                        foreach (DataRow dr in oDsHeaderSelItems.Tables[0].Rows)
                            dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                    }
                    if (oDsDetailSelItems.Tables[0].Select("SHEET_NAME_XL IS NULL").Length > 0)
                    {                        
                        foreach (DataRow dr in oDsDetailSelItems.Tables[0].Rows)
                            dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                    }

                }
            }
            catch (Exception)
            {
                if (sErr.Length > 0)
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Re-attaches the sheet handler on every exit path, including the early returns.
                cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
            }
        }


        /// <summary>
        /// Loads every custom characteristic with its field name and object type by joining the
        /// characteristic, class and object-type link tables. The rows are filled into the caller's
        /// DataSet through the ref parameter. Returns 1 on success, or -1 after logging.
        /// </summary>
        int CustCharName(ref DataSet oDsCharName)
        {
            string[] SQLQuery = new string[1];
            string sErr = string.Empty;

            try
            {

                SQLQuery[0] = "*,SELECT DISTINCT  CUSTOM_CHAR_MSTR.CHAR_ID,CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME,CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE FROM CUSTOM_CHAR_MSTR LEFT OUTER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID=CUSTOM_CLASS_CHAR_MSTR.CHAR_ID LEFT OUTER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID=CUSTOM_CLASS_CHAR_MSTR.CLASS_ID INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = CUSTOM_OBJ_TYPE_CLASS_LINK.FIELD_OBJECT_TYPE";

                // Only a negative GetData result counts as failure, so an empty result still
                // returns 1.
                if (oTools.GetData(oTools.Native, SQLQuery, ref oDsCharName, ref sErr) < 0)
                    throw new Exception(sErr);

                
                return 1;
            }
            catch (Exception Excep)
            {
                sErr = Excep.Message;
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "CustCharName", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
            finally
            {
                SQLQuery = null;

            }
        }

        /// <summary>
        /// Builds a comma-separated list of every ORDER_ID, so rows 4, 9 and 12 give "4,9,12". The
        /// string stays empty when there are no orders, and the method returns 1 in both cases.
        /// </summary>
        private int ProjectIDs(ref string sProjectIDs)
        {
            string[] SQLQuery = new string[1];
            string sErr = string.Empty;
            DataSet oDSTaskList = new DataSet();

            try
            {

                SQLQuery[0] = "*,SELECT ORDER_ID FROM ORDER_MASTER";

                if (oTools.GetData(oTools.Native, SQLQuery, ref oDSTaskList, ref sErr) < 0)
                    throw new Exception(sErr);

                if (oDSTaskList != null && oDSTaskList.Tables.Count > 0 && oDSTaskList.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dtr in oDSTaskList.Tables[0].Rows)
                    {
                        // Appends to whatever the caller passed in, so the caller must start with
                        // an empty string, as FillProperties does.
                        sProjectIDs = sProjectIDs + dtr["ORDER_ID"]?.ToString() + ",";
                    }
                    if (!sProjectIDs.Equals(string.Empty))
                    {
                        // Removes the trailing comma.
                        sProjectIDs = sProjectIDs.Substring(0, sProjectIDs.Length - 1);
                    }
                    
                }


              
                return 1;
            }
            catch (Exception Excep)
            {
                sErr = Excep.Message;
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "ProjectIDs", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
            finally
            {
                SQLQuery = null;

            }
        }

        /// <summary>
        /// Builds display names and field names for plan stages from the stage rules of the given
        /// orders, with four entries per description: (PLANNED), (ACTUAL), (FORECAST) and
        /// (ScheduledPercentage). Every entry starts with a comma, which the caller strips. A
        /// description is listed once across all orders, except that consecutive repeats within one
        /// order add entries whose field names carry an _n suffix. Returns 1, or -1 without
        /// logging; when no stage rows return, the ref strings are left unchanged.
        /// </summary>
        private int PlanStageName(string sProjectIds,ref string  sStageName, ref string sStageField, ref string sOverdueStageName, ref string sOverdueFieldName)
        {
            string[] SQLQuery = new string[1];
            string sErr = string.Empty;
            DataSet oDSTaskList = new DataSet();
            string sStageNames = string.Empty, sStageFields = string.Empty;
            List<string> sTemp = new List<string>();
            List<string> sConcateCount = new List<string>();

            try
            {

                // sProjectIds is placed straight into the IN list, so it must be a non-empty
                // comma-separated list of numbers, as ProjectIDs produces.
                SQLQuery[0] = "*,SELECT ORM.ORDER_ID,OWFT.ATTRIBUTE_VALUE AS STAGE_NAME,RULE_DESCRIPTION  from ORDER_RULE_DTLS OWFT INNER JOIN ORDER_RULE ORS ON ORS.RULE_ID=OWFT.RULE_ID AND OWFT.ATTRIBUTE_ID=2  INNER JOIN ORDER_RULE_SET_MSTR ORSM ON ORSM.RULE_SET_ID=ORS.RULE_SET_ID  LEFT OUTER JOIN ORDER_MASTER ORM ON ORM.ORDER_ID=ORSM.ORDER_ID WHERE ORSM.ORDER_ID IN (" + sProjectIds + ")";

                if (oTools.GetData(oTools.Native, SQLQuery, ref oDSTaskList, ref sErr) < 0)
                    throw new Exception(sErr);

                if (oDSTaskList != null && oDSTaskList.Tables.Count > 0 && oDSTaskList.Tables[0].Rows.Count > 0)
                {
                    int iOrderID = -1;
                    string sDes = string.Empty;
                    int iOccr = 1;
                    foreach (DataRow dtr in oDSTaskList.Tables[0].Rows)
                    {
                        // Same order as the previous row: a repeat of the previous description is
                        // numbered, and a different one is added once.
                        if (iOrderID == Convert.ToInt32(dtr["ORDER_ID"].ToString()))
                        {
                            if (sDes.ToUpper() == dtr["RULE_DESCRIPTION"].ToString().ToUpper())
                            {
                                // Within one order, rows Design, Design, Design add Design once,
                                // then Design_1 and Design_2 field names, while the display names
                                // repeat Design(PLANNED) and the rest. sConcateCount stops the
                                // same numbered set being added again when the pattern recurs in a
                                // later order.
                                if (!sConcateCount.Contains(oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString().ToUpper()) + "(PLANNED)-" + iOccr.ToString()))
                                {
                                    sStageNames = sStageNames + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(PLANNED)," 
                                                                        + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ACTUAL),"
                                                                        + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(FORECAST),"
                                                                        + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ScheduledPercentage)";

                                    sStageFields = sStageFields + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "_" + iOccr.ToString() + "(PLANNED),"
                                                                         + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "_" + iOccr.ToString() + "(ACTUAL),"
                                                                         + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "_" + iOccr.ToString() + "(FORECAST),"
                                                                         + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "_" + iOccr.ToString() + "(ScheduledPercentage)";


                                    sConcateCount.Add(oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString().ToUpper()) + "(PLANNED)-" + iOccr.ToString());
                                    iOccr++;

                                }
                                else
                                {
                                    // Already listed for this count: only advance the count, so
                                    // the next repeat checks the following suffix.
                                    iOccr = iOccr + 1;
                                }
                            }
                            else
                            {
                                // A different description in the same order restarts the repeat
                                // count and is added only if no earlier row used it.
                                iOccr = 1;
                                if (!sTemp.Contains(dtr["RULE_DESCRIPTION"].ToString().ToUpper()))
                                {
                                    sStageNames = sStageNames + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(PLANNED)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ACTUAL)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(FORECAST)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ScheduledPercentage)";

                                    sStageFields = sStageFields + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(PLANNED)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ACTUAL)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(FORECAST)," 
                                                                    + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ScheduledPercentage)";

                                    iOccr = 1;
                                }
                            }
                        }
                        else
                        {
                            // First row of a new order: the description is added unless already
                            // listed, and the repeat count restarts.
                            if (!sTemp.Contains(dtr["RULE_DESCRIPTION"].ToString().ToUpper()))
                            {
                                sStageNames = sStageNames + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(PLANNED)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ACTUAL)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(FORECAST)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ScheduledPercentage)";

                                sStageFields = sStageFields + "," + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(PLANNED)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ACTUAL)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(FORECAST)," 
                                                                + oTools.CompileSQL(dtr["RULE_DESCRIPTION"].ToString()) + "(ScheduledPercentage)";

                                iOccr = 1;
                            }
                            iOccr = 1;
                        }
                        // Remembers this row's order and description for the next comparison;
                        // sTemp stores descriptions upper-cased, so the listed check ignores case.
                        iOrderID = Convert.ToInt32(dtr["ORDER_ID"].ToString());
                        sDes = dtr["RULE_DESCRIPTION"].ToString();
                        if (!sTemp.Contains(dtr["RULE_DESCRIPTION"].ToString().ToUpper()))
                        {
                            sTemp.Add(sDes.ToUpper());
                        }
                    }
                    // Overdue names and fields are three-entry lists with no leading comma, set
                    // only when stage rows exist.
                    sOverdueStageName = "Overdue-Start,Overdue-First Issue,Overdue-Final Issue";
                    sOverdueFieldName = "OVERDUE_START,OVERDUE_FIRST_ISSUE,OVERDUE_FINAL_ISSUE";
                    sStageName = sStageNames;
                    sStageField = sStageFields;
                }
                return 1;
            }
            catch (Exception Excep)
            {
                sErr = Excep.Message;
                return -1;
            }
            finally
            {
                SQLQuery = null;
                sTemp = null;

            }
        }

        /// <summary>
        /// Reads level names and their field names from LEVEL_MASTER for OBJECT 1 and 0, with
        /// LEVEL_NUMBER from 0 up. OBJECT 1 levels go to the first pair of lists and OBJECT 0
        /// levels to the second. Each pair is filled in step, so index i of a name list matches
        /// index i of its field list. Returns 1, or -1 after logging.
        /// </summary>
        public int TaskDocLevelsNames(ref List<string> sTakLevelName, ref List<string> sTskFieldName, ref List<string> sDocLevelName, ref List<string> sDocFieldName)
        {
            string[] SQLQuery = new string[1];
            string ErrMsg = string.Empty;
            DataSet oDsLevels = new DataSet();
            DataRow[] dr = null;
            DataRow[] dr1 = null;

            try
            {
                SQLQuery[0] = "*,SELECT OBJECT,LEVEL_NUMBER,LEVEL_NAME,LEVEL_FIELD_NAME FROM LEVEL_MASTER WHERE OBJECT IN (1,0)AND LEVEL_NUMBER>-1";


                if (oTools.GetData(oTools.Native, SQLQuery, ref oDsLevels, ref ErrMsg) < 0)
                    throw new Exception(ErrMsg);

                if (oDsLevels != null && oDsLevels.Tables.Count > 0 && oDsLevels.Tables[0].Rows.Count > 0)
                {
                    // OBJECT 1 rows fill the first pair, which FillProperties places under
                    // PARENT_ID 1.
                    dr1 = oDsLevels.Tables[0].Select("OBJECT=1");

                    if (dr1 != null && dr1.Length > 0)
                    {
                        foreach (DataRow dr2 in dr1)
                        {
                            
                            sTakLevelName.Add(oTools.CompileSQL(dr2["LEVEL_NAME"].ToString()));
                            sTskFieldName.Add(oTools.CompileSQL(dr2["LEVEL_FIELD_NAME"].ToString()));
                        }
                    }                    
                    // OBJECT 0 rows fill the second pair, placed under PARENT_ID 2.
                    dr = oDsLevels.Tables[0].Select("OBJECT=0");
                    if (dr != null && dr.Length > 0)
                    {
                        foreach (DataRow dr3 in dr)
                        {
                            sDocLevelName.Add(oTools.CompileSQL(dr3["LEVEL_NAME"].ToString()));
                            sDocFieldName.Add(oTools.CompileSQL(dr3["LEVEL_FIELD_NAME"].ToString()));
                        }                        
                    }                    
                }
                return 1;
            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "TaskDocLevelsNames", this.Name, "Masters");
                }
                catch
                {
                }
                return -1;
            }
        }

        /// <summary>
        /// Builds the field lists first; for an existing template it then restores the saved
        /// mappings and sheet names and enables btnView. UI customisation runs whether or not the
        /// lists were built. iFormLoad stays 1 throughout, so sheet selection changes during
        /// loading leave the restored row sheet names alone.
        /// </summary>
        private void frmCustomReportTemplateMapping_Load(object sender, EventArgs e)
        {
            
            try
            {
                iFormLoad = 1;
                cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);
                cboSheetName.SelectedIndexChanged -= new EventHandler(cboSheetName_SelectedIndexChanged);
                // The table/view buttons start disabled; optView_Click enables them.
                btnDeSelTableView.Enabled = false;
                btnSelTableView.Enabled = false;                
                // DispplayDetails must run before ReadSheetName, because ReadSheetName fills
                // missing sheet names on the rows DispplayDetails imports.
                if (FillProperties(ref sErr) > 0)
                {
                    if (iTemplateId != -1)
                    {
                        DispplayDetails();

                        ReadSheetName();


                        // Viewing needs the stored file id that DispplayDetails put in
                        // txtFileName.Tag, so a new template starts with btnView disabled.
                        btnView.Enabled = true;

                    }
                    else if (iTemplateId == -1)
                    {
                        btnView.Enabled = false;
                    }
                }

                Localise();

                //Conditional UI
                Shared.CWEIManager wei = null;
                object o = null;

                // Hands this form to CWEIManager.Initialise together with the module name and the
                // form name.
                wei = new Shared.CWEIManager(ref oTools);
                o = (object)this;

                string sErrMsg = string.Empty;
                if (wei.Initialise((System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name), this.Name, ref o, ref sErrMsg) != 1)
                {

                }
 
                
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "frmCustomReportTemplateMapping_Load", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                cboSheetName.SelectedIndexChanged += new EventHandler(cboSheetName_SelectedIndexChanged);  
                // Cleared last, after the handler is attached again, so later user changes to the
                // sheet combo apply to all selected rows.
                iFormLoad = 0;
            }
        }

        /// <summary>
        /// Adds each selected available header field to the header selection unless a row with that
        /// ID is already there. In standard mode a node with an empty PARENT_ID, a top-level row,
        /// is skipped. In table/view mode every node qualifies because those rows all have null
        /// PARENT_ID. New rows get an empty TARGET_LOCATION to fill in the grid, plus the current
        /// sheet name when one is selected.
        /// </summary>
        private void btnHeaderIn_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            try
            {
                string sTem = string.Empty;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlHeaderItems.Selection)
                {
                    // Find relies on the ID primary key set in FillProperties or FillGrids.
                    dr = oDsHeaderSelItems.Tables[0].Rows.Find(node["ID"]);
                    sTem = string.Empty;
                    sTem = node["PARENT_ID"].ToString();
                    if (optView.Checked)
                    {
                        sTem = "0";
                    }
                    if (dr == null && sTem.Length > 0)
                    {
                        dr = oDsHeaderSelItems.Tables[0].NewRow();
                    
                        dr["FIELD_NAME"] = node["FIELD_NAME"];
                        dr["FIELD_DESC"] = node["FIELD_DESC"];
                        dr["TARGET_LOCATION"] = string.Empty;
                        if (cboSheetName.SelectedItem != null)
                             dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                        dr["ID"] = node["ID"];
                        oDsHeaderSelItems.Tables[0].Rows.Add(dr);
                        oDsHeaderSelItems.AcceptChanges();
                    }
                }
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "btnHeaderIn_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Removes the selected rows from the header selection. With several nodes selected, their
        /// rows are first copied to a temporary table and only then removed by ID, so removals do
        /// not change the selection while it is still being read. A single selection is removed
        /// directly through Find. Errors are logged without a message.
        /// </summary>
        private void btnHeaderOut_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            DataRow[] drSource = null;
            DataSet dsTemp = new DataSet();
            try
            {
                if (xtlSelHeaderItems.Selection.Count > 1)
                {
                    dsTemp = oDsHeaderSelItems.Clone();
                    for (int i = 0; i < xtlSelHeaderItems.Selection.Count; i++)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = xtlSelHeaderItems.Selection[i];
                        // An ID missing from the table makes drSource[0] throw, which ends in the
                        // catch with nothing removed.
                        drSource = oDsHeaderSelItems.Tables[0].Select("ID=" + node["ID"]?.ToString());
                        dsTemp.Tables[0].ImportRow(drSource[0]);                   
                    }
                    for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                    {
                        drSource = oDsHeaderSelItems.Tables[0].Select("ID=" + dsTemp.Tables[0].Rows[i]["ID"]?.ToString());
                        oDsHeaderSelItems.Tables[0].Rows.Remove(drSource[0]);
                        
                    }
                    oDsHeaderSelItems.AcceptChanges();
                }
                else
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlSelHeaderItems.Selection)
                    {
                        dr = oDsHeaderSelItems.Tables[0].Rows.Find(node["ID"].ToString());

                        if (dr != null)
                        {
                            oDsHeaderSelItems.Tables[0].Rows.Remove(dr);
                            oDsHeaderSelItems.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lets the user pick a workbook, checks its size, reads its sheet names and refills the
        /// three sheet lists, then sets every selected row's sheet name to the first sheet. A file
        /// that yields no sheet list, or any sheet whose name contains a listed special character,
        /// is rejected before any row changes.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlgopen1 = new OpenFileDialog();

                dlgopen1.Filter = "Excel Files(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
                dlgopen1.AutoUpgradeEnabled = false;
                dlgopen1.ShowDialog();

                if (dlgopen1.FileName != string.Empty)
                {
                    string sErr = string.Empty;
                    long lFileSize = -1;

                    for (int i = 0; i < dlgopen1.FileNames.Length; i++)
                    {
                        sErr = string.Empty;

                        lFileSize = new FileInfo(dlgopen1.FileNames[i]).Length;

                        // CheckFileSizeExceedsAllowedSize returns 1 when the size is allowed; any
                        // other result shows its message and stops.
                        if (oTools.CheckFileSizeExceedsAllowedSize(lFileSize, false, ref sErr) != 1)
                        {                            
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                            
                        }
                    }

                    // btnOk uploads from sFilePath, so it is set once the file passes the size
                    // check.
                    txtFileName.Text = dlgopen1.FileName;
                    sFilePath = txtFileName.Text;
                    
                    txtFileName.Text = dlgopen1.FileName;
                    sFilePath = txtFileName.Text;
                    // Old sheet names are cleared from all three lists, so only the new workbook's
                    // sheets can be chosen.
                    cboSheetName.Items.Clear();
                    rpCboSheetName.Items.Clear();
                    rpcbosheetNameMapp.Items.Clear();
                    string[] excelsheets = null;

                    excelsheets = oExcel.GetExcelSheetNamesSSG(sFilePath);
                    // A null list means the file could not be read as a workbook; the path is
                    // cleared before the exception is shown.
                    if (excelsheets==null)
                    {
                        this.sErr = sFilePath;
                        txtFileName .Text = "";
                        sFilePath = txtFileName.Text;
                        throw new Exception(this.sErr + " is not a valid Excel file. Please select a valid one.");
                    }
                    string sMsg = string.Empty;
                    
                    foreach (string sSheet in excelsheets)
                    {
                        if (sSheet != null)
                        {
                            // A sheet name containing \, $, ', [, *, |, ?, / or : rejects the
                            // whole file.
                            if (sSheet.Contains('\\') || sSheet.Contains('$') || sSheet.Contains('\'') || sSheet.Contains('[') || sSheet.Contains('[') || sSheet.Contains('*') || sSheet.Contains('|') || sSheet.Contains('?') || sSheet.Contains('/') || sSheet.Contains(':'))
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_7865"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtFileName.Text = "";
                                return;
                            }
                            if (!cboSheetName.Items.Contains(sSheet) && sSheet.Trim().Length > 0)
                            {
                                cboSheetName.Items.Add(sSheet);
                                rpCboSheetName.Items.Add(sSheet);
                                rpcbosheetNameMapp.Items.Add(sSheet);
                            }
                        }
                        sMsg = string.Empty;
                    }
                    // Selecting the first sheet also fires cboSheetName_SelectedIndexChanged,
                    // which writes that sheet into every selected row.
                    cboSheetName.SelectedIndex = 0;
                    if (cboSheetName.DataSource != null)
                    {
                        cboSheetName.SelectedIndex = 0;
                        rpCboSheetName.NullText = null;
                        rpcbosheetNameMapp.NullText = null;
                        rpCboSheetName.NullText = cboSheetName.SelectedItem.ToString();
                        rpcbosheetNameMapp.NullText = cboSheetName.SelectedItem.ToString();
                        
                    }
                    // Sets the sheet name directly as well, skipping this when no sheet is
                    // selected or its name is blank.
                    foreach (DataRow dr in oDsHeaderSelItems.Tables[0].Rows)
                    {
                        if (cboSheetName.SelectedItem != null && cboSheetName.SelectedItem.ToString().Trim().Length>0)
                        dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                         
                    }
                    foreach (DataRow dr in oDsDetailSelItems.Tables[0].Rows)
                    {
                        if (cboSheetName.SelectedItem != null && cboSheetName.SelectedItem.ToString().Trim().Length > 0)
                        dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                    }
                }
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Clears the workbook name, all sheet lists and the sheet name on every selected header
        /// and detail row; the mappings themselves stay.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                
                txtFileName.Text = "";
                cboSheetName.Items.Clear();
                rpCboSheetName.Items.Clear();
                rpcbosheetNameMapp.Items.Clear();
                rpCboSheetName.NullText = null;
                rpcbosheetNameMapp.NullText = null;
                if (oDsHeaderSelItems != null && oDsHeaderSelItems.Tables.Count > 0 && oDsHeaderSelItems.Tables[0].Rows.Count > 0)
                {                    
                    foreach (DataRow dr in oDsHeaderSelItems.Tables[0].Rows)
                        dr["SHEET_NAME_XL"] = DBNull.Value;
                }
                if (oDsDetailSelItems != null && oDsDetailSelItems.Tables.Count > 0 && oDsDetailSelItems.Tables[0].Rows.Count > 0)
                {                    
                    foreach (DataRow dr in oDsDetailSelItems.Tables[0].Rows)
                        dr["SHEET_NAME_XL"] = DBNull.Value;
                }                
            }
            catch(Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the template workbook. A local file named in txtFileName.Text, as after btnSelect,
        /// is opened directly; otherwise the stored file is opened by the id in txtFileName.Tag.
        /// Any failure is shown and the cursor restored.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {

            

            Utilities.DocumentTools oDocTools = new Utilities.DocumentTools(ref oTools);
            int iRetVal=-1;
            int iDocId = -1;
            string sErr = string.Empty;
          
            try
            {
                oTools.Msg("Initialising...");
                Cursor.Current = Cursors.WaitCursor; 

                if (txtFileName.Text != string.Empty && System.IO.File.Exists(txtFileName.Text.ToString().Trim()))
                {
                    oDocTools.IsviewerSet = true;
                    oDocTools.iUser_Viewer = 1;
                    iRetVal = oDocTools.View(txtFileName.Text.ToString().Trim(), ref sErr);

                    if (iRetVal != 1)
                    {
                        throw new Exception(sErr);
                    }

                }
                else
                {
                    if (txtFileName.Tag != null && txtFileName.Tag.ToString() != string.Empty)
                    {
                        iDocId = Convert.ToInt32(txtFileName.Tag.ToString());

                        if (iDocId != -1)
                        {
                            iRetVal = oDocTools.View_File(iDocId, ref sErr);
                        }
                        // When Tag holds -1, iRetVal also stays -1, so that case shows sErr too.
                        if (iRetVal == -1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                                                             

                    }
                }

                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
             catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "btnView_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                oDocTools = null;

            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Detail counterpart of btnHeaderIn_Click. A field may sit in both selections at once,
        /// which DispplayDetails relies on when it gives two mapping rows the same ID.
        /// </summary>
        private void btnDetailIn_Click(object sender, EventArgs e)
        {
           
            DataRow dr = null;
            try
            {
                string sTem = string.Empty;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlDetailItems.Selection)
                {
                    dr = oDsDetailSelItems.Tables[0].Rows.Find(node["ID"]);
                    sTem = string.Empty;
                    sTem = node["PARENT_ID"].ToString();
                    if (optView.Checked)
                    {
                        sTem = "0";
                    }
                    if (dr == null && sTem.Length>0)
                    {
                        dr = oDsDetailSelItems.Tables[0].NewRow();
                        dr["FIELD_NAME"] = node["FIELD_NAME"];
                        dr["FIELD_DESC"] = node["FIELD_DESC"];
                        dr["TARGET_LOCATION"] = string.Empty;
                        if (cboSheetName.SelectedItem != null)
                        dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                        dr["ID"] = node["ID"];
                        oDsDetailSelItems.Tables[0].Rows.Add(dr);
                        oDsDetailSelItems.AcceptChanges();
                    }
                    
                }
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "btnDetailIn_Click", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Detail counterpart of btnHeaderOut_Click, with the same copy-then-remove handling for
        /// multiple selections.
        /// </summary>
        private void btnDetailOut_Click(object sender, EventArgs e)
        {
            DataRow dr = null;
            DataRow[] drSource = null;
            DataSet dsTemp = new DataSet();
            try
            {
                if (xtlSelDetailItems.Selection.Count > 1)
                {
                    dsTemp = oDsDetailSelItems.Clone();
                    for (int i = 0; i < xtlSelDetailItems.Selection.Count; i++)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = xtlSelDetailItems.Selection[i];
                        drSource = oDsDetailSelItems.Tables[0].Select("ID=" + node["ID"]?.ToString());
                        dsTemp.Tables[0].ImportRow(drSource[0]);                   
                    }
                    for (int i = 0; i < dsTemp.Tables[0].Rows.Count; i++)
                    {
                        drSource = oDsDetailSelItems.Tables[0].Select("ID=" + dsTemp.Tables[0].Rows[i]["ID"]?.ToString());
                        oDsDetailSelItems.Tables[0].Rows.Remove(drSource[0]);
                        
                    }
                    oDsDetailSelItems.AcceptChanges();
                }
                else
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlSelDetailItems.Selection)
                    {
                        dr = oDsDetailSelItems.Tables[0].Rows.Find(node["ID"]);

                        if (dr != null)
                        {
                            oDsDetailSelItems.Tables[0].Rows.Remove(dr);
                            oDsDetailSelItems.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Validates the form, then saves the template in one SQL batch. A new template gets the
        /// next TEMPLATE_ID, has its workbook uploaded and its master row inserted. An existing
        /// template has its workbook replaced if a new one was picked, its master row updated and
        /// all old mappings deleted. In both cases each selected header and detail row is inserted
        /// as a mapping row. On success the caller's oDsMapping is updated and the form closes;
        /// otherwise the error is shown and the form stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int iretval =-1;
            int iDocId = -1;
            int iRetvalss = 1;
            string sErr = string.Empty, sCurrentDateTime = string.Empty;
          
            string[] SQLQuery = null;
            string[] SQLQuery1 = null;
            int iTemplateId1 = -1;
            DataSet oDsLocaltemplatemaster = null;
            int iInsertnewrows = 0;
            Utilities.DocumentTools oDocTools = new Utilities.DocumentTools(ref oTools);
            try
            {
                Cursor.Current = Cursors.WaitCursor; 

                if (txttemplateName.Text == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2485"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                    
                    txttemplateName.Focus();
                    return;
                }               
                if (txtFileName.Text == string.Empty)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2687"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnSelect.Focus();
                    return;
                }
                // At least one field must be selected in either section.
                if (xtlSelHeaderItems.Nodes.Count == 0 && xtlSelDetailItems.Nodes.Count == 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2849"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (xtlSelHeaderItems.Nodes.Count > 0)
                {
                    // Any selected row whose TARGET_LOCATION or SHEET_NAME_XL is an empty string
                    // blocks the save. The In buttons give new rows an empty target location, so
                    // each one must be filled in first.
                    DataTable dtHeader = ((DataView)xtlSelHeaderItems.DataSource).ToTable();
                    DataRow[] drHeader = dtHeader.Select("TARGET_LOCATION = '' OR SHEET_NAME_XL = ''");
                    if (drHeader != null && drHeader.Length > 0)
                    {
                        throw new Exception("Target location or Sheet name not specified.");                        
                    }
                }

                if (xtlSelDetailItems.Nodes.Count > 0)
                {
                    DataTable dtDetail = ((DataView)xtlSelDetailItems.DataSource).ToTable();
                    DataRow[] drDetail = dtDetail.Select("TARGET_LOCATION = '' OR SHEET_NAME_XL = ''");
                    if (drDetail != null && drDetail.Length > 0)
                    {
                        throw new Exception("Target location or Sheet name not specified.");
                    }
                }


                if (chkInsertNewRow.Checked)
                    iInsertnewrows = 1;
                else
                    iInsertnewrows = 0;

                // Server time is used for LAST_EDITED_ON both in the SQL and in the caller's row.
                iRetvalss = oTools.GetDate( ref sCurrentDateTime, ref sErr);

                if (iRetvalss != 1)
                    throw new Exception("Unable to get data from server " + sErr);


                if (iTemplateId == -1)
                {
                    // Slot 0 holds the master insert and the remaining slots the mapping inserts,
                    // so 2 header and 3 detail rows give an array of 6.
                    SQLQuery = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 1];
                    SQLQuery1 = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 1];
                    oDsLocaltemplatemaster = new DataSet();
                    // ISNULL gives the first template ID 1 on an empty table; otherwise the new ID
                    // is the maximum plus one.
                    SQLQuery[0] = "*,SELECT ISNULL(MAX(TEMPLATE_ID) ,0) +1 AS TMPL_ID FROM REPORT_TEMPLATE_MASTER";

                    iretval = oTools.GetData(oTools.Native, SQLQuery, ref oDsLocaltemplatemaster, ref sErr);

                    if (iretval != -1)
                    {
                        if (oDsLocaltemplatemaster != null && oDsLocaltemplatemaster.Tables.Count > 0 && oDsLocaltemplatemaster.Tables[0].Rows.Count > 0)
                        {
                            if (oDsLocaltemplatemaster.Tables[0].Rows[0]["TMPL_ID"].ToString() != string.Empty)
                            {
                                iTemplateId1 = Convert.ToInt32(oDsLocaltemplatemaster.Tables[0].Rows[0]["TMPL_ID"].ToString());
                            }

                        }
                        // The upload reads sFilePath, so a new template needs a file picked with
                        // btnSelect; iDocId stays -1 when the upload fails.
                        iretval = oDocTools.Add_File(ref iDocId, sFilePath, ref sErr, Shared.NucleusEnumerators.Document.DocumentType.TEMPLATE);

                        if (iDocId == -1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3745") + "\n" + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        int iRepType = 0;
                        // REPORT_TYPE 1 records that the fields came from the table/view named in
                        // txtTableView; 0 means the standard field list.
                        if (optView.Checked)
                            iRepType= 1;
                        SQLQuery[0] = "insert into REPORT_TEMPLATE_MASTER(TEMPLATE_ID, TEMPLATE_NAME, TEMPLATE_FILE_ID, INSERT_NEW_ROW, LAST_EDITED_ON, LAST_EDITED_BY, REPORT_TYPE, TABLE_VIEW) values(" + iTemplateId1.ToString() + ", N'" + oTools.CompileSQL(txttemplateName.Text) + "'," + iDocId.ToString() + "," + iInsertnewrows.ToString() + ", N'" + sCurrentDateTime + "', N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "'," + iRepType.ToString() + ", N'"+ oTools.CompileSQL(txtTableView.Text) +"')";
                        // iretval now counts the filled slots, so the first mapping insert goes to
                        // slot 1.
                        iretval = 1;
                    }
                    else
                        iretval = 1;

                }
                else
                {
                    // Two fixed slots: 0 updates the master row, and 1 deletes all existing
                    // mappings for the template before they are inserted again.
                    SQLQuery = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 2];
                    SQLQuery1 = new string[xtlSelHeaderItems.Nodes.Count + xtlSelDetailItems.Nodes.Count + 2];
                    // Tag holds the stored file id from DispplayDetails; a newly picked file
                    // replaces that file's content under the same id.
                    iDocId = Convert.ToInt32(txtFileName.Tag);
                    if (sFilePath != string.Empty)
                    {
                        iretval = oDocTools.Replace_File(iDocId, sFilePath, ref sErr);
                        if (iDocId == -1 || iretval != 1)
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_3745") + "\n" + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    iTemplateId1 = iTemplateId;
                    // REPORT_TYPE and TABLE_VIEW are not rewritten; FillProperties disabled
                    // grbFields, so the source cannot change while editing.
                    SQLQuery[0] = "UPDATE REPORT_TEMPLATE_MASTER SET TEMPLATE_NAME= N'" + oTools.CompileSQL(txttemplateName.Text) + "',TEMPLATE_FILE_ID= " + iDocId.ToString() + ",INSERT_NEW_ROW=" + iInsertnewrows.ToString() + ",LAST_EDITED_ON= N'" + sCurrentDateTime + "',LAST_EDITED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' WHERE TEMPLATE_ID=" + iTemplateId1.ToString();
                    SQLQuery[1] = "DELETE FROM REPORT_TEMPLATE_MAPPING WHERE TEMPLATE_ID=" + iTemplateId1.ToString();

                    // Two slots are used, so mapping inserts start at slot 2.
                    iretval = 2;
                    
                }

                if (oDsHeaderSelItems.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr1 in oDsHeaderSelItems.Tables[0].Rows)
                    {
                        // Increment first, then write at iretval-1. Editing with 2 header rows
                        // moves iretval from 2 to 3 to 4 and fills slots 2 and 3.
                        iretval = iretval+ 1;
                        // DETAIL_SECTION 0 marks a header mapping.
                        SQLQuery[iretval-1] = "INSERT INTO REPORT_TEMPLATE_MAPPING(TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,SHEET_NAME_XL)  VALUES(" + iTemplateId1.ToString() + ", N'" + oTools.CompileSQL(dr1["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dr1["FIELD_DESC"].ToString()) + "', N'" + oTools.CompileSQL(dr1["TARGET_LOCATION"].ToString()) + "',0, N'" + oTools.CompileSQL(dr1["SHEET_NAME_XL"].ToString()) + "')";
                    }
                }
                if (oDsDetailSelItems.Tables[0].Rows.Count > 0)
                {
                    iPointID = iTemplateId1;
                    foreach (DataRow dr1 in oDsDetailSelItems.Tables[0].Rows)
                    {
                        iretval = iretval + 1;
                        // DETAIL_SECTION 1 marks a detail mapping.
                        SQLQuery[iretval-1] = "INSERT INTO REPORT_TEMPLATE_MAPPING(TEMPLATE_ID,FIELD_NAME,FIELD_DESC,TARGET_LOCATION,DETAIL_SECTION,SHEET_NAME_XL)  VALUES(" + iTemplateId1.ToString() + ", N'" + oTools.CompileSQL(dr1["FIELD_NAME"].ToString()) + "', N'" + oTools.CompileSQL(dr1["FIELD_DESC"].ToString()) + "', N'" + oTools.CompileSQL(dr1["TARGET_LOCATION"].ToString()) + "',1, N'" + oTools.CompileSQL(dr1["SHEET_NAME_XL"].ToString()) + "')";

                    }
                }
 
                // All statements run in one ExecuteSQL call; 1 means success, and only then is the
                // caller's dataset changed.
                iretval = oTools.ExecuteSQL(oTools.Native, SQLQuery, ref SQLQuery1, ref sErr);


                if (iretval == 1)
                {
                    if (iTemplateId == -1)
                    {
                        // New template: a row is appended to the caller's list, so the template
                        // appears there without a reload.
                        DataRow drDependentTableData = oDsMapping.Tables[0].NewRow();
                        
                        drDependentTableData["TEMPLATE_ID"] = iTemplateId1;
                        drDependentTableData["TEMPLATE_NAME"] = txttemplateName.Text;
                        drDependentTableData["LAST_EDITED_ON"] = sCurrentDateTime;
                        drDependentTableData["LAST_EDITED_BY"] = oTools.LoginName.ToString();
                        oDsMapping.Tables[0].Rows.Add(drDependentTableData);
                        oDsMapping.Tables[0].AcceptChanges();
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3740"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        
                    }
                    else
                    {
                        // Editing: keying the caller's table on TEMPLATE_ID lets Find locate the
                        // row. Setting TEMPLATE_ID writes the same value, since iTemplateId1
                        // equals iTemplateId here.
                        oDsMapping.Tables[0].PrimaryKey = new DataColumn[] { oDsMapping.Tables[0].Columns["TEMPLATE_ID"] };
                        DataRow drDep1 = oDsMapping.Tables[0].Rows.Find(iTemplateId);
                        drDep1["TEMPLATE_ID"] = iTemplateId1;
                        drDep1["TEMPLATE_NAME"] = txttemplateName.Text;
                        drDep1["LAST_EDITED_ON"] = sCurrentDateTime;
                        drDep1["LAST_EDITED_BY"] = oTools.LoginName.ToString();
                        oDsMapping.Tables[0].AcceptChanges();
                        

                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_3753"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        
                    }
                    Close();
                  

                }
                else
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                

            }
          

            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "btnOk_Click", this.Name, "Masters");
                }
                catch
                {
                } 
            }
            finally
            {
                oDocTools = null;
                oDsLocaltemplatemaster = null;
                SQLQuery = null;
                SQLQuery1 = null;
                Cursor.Current = Cursors.Default; 
                
            }
        }

        #region Events

        /// <summary>
        /// Applies the chosen sheet to every selected header and detail row, replacing any sheet
        /// set per row in the grids; it does nothing while Load runs.
        /// </summary>
        private void cboSheetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iFormLoad != 1)
            {
                foreach (DataRow dr in oDsHeaderSelItems.Tables[0].Rows)
                    dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
                foreach (DataRow dr in oDsDetailSelItems.Tables[0].Rows)
                    dr["SHEET_NAME_XL"] = cboSheetName.SelectedItem.ToString();
            }
        }

        #endregion Events

        #region localise

        /// <summary>
        /// Applies assembly-level UI customisation to this form; a failed result or an exception
        /// leaves the form as designed.
        /// </summary>
        private void Localise()
        {


            Shared.CGuiApi oGui = new Shared.CGuiApi();
            Form oNewForm = null;
            string sErrMsg = string.Empty;

            try
            {

                oNewForm = this;


                if (oGui.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oNewForm, ref sErrMsg) != 1)
                    return;



            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Expanding any header node re-sorts the available header list by description, ascending,
        /// replacing the initial descending sort.
        /// </summary>
        private void xtlHeaderItems_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                oDsHeaderItems.Tables[0].DefaultView.Sort = "FIELD_DESC";
            }
            catch
            {                
            }
        }

        private void btnSelTableView_Click(object sender, EventArgs e)
        {
            GetTableView();
        }

        /// <summary>
        /// Shows the table/view picker and, on OK, puts the chosen name in txtTableView. Whenever
        /// the box then holds a name, the grids are rebuilt from that view's columns, which empties
        /// both selections.
        /// </summary>
        private void GetTableView()
        {
            try
            {
                
                Search.frmTableViewsSelection oFrm = new Search.frmTableViewsSelection(ref oTools);
                oFrm.ShowDialog();
                if (oFrm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    txtTableView.Text = oFrm.sView;
                }
                oFrm.Dispose();
                if (txtTableView.Text.Trim().Length > 0)
                {
                    FillGrids();
                }
            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
          
        }

        /// <summary>
        /// Switching to the standard fields clears the view name and disables the view buttons; the
        /// grids are rebuilt only if the previous source was a table or view.
        /// </summary>
        private void optWrench_Click(object sender, EventArgs e)
        {
            if (optWrench.Checked)
            {
                txtTableView.Text = string.Empty;
                btnSelTableView.Enabled = false;
                btnDeSelTableView.Enabled = false;
                if (iLastSelOpt != 0)
                {
                    iLastSelOpt = 0;
                    FillGrids();
                }
            }
          
        }

        /// <summary>
        /// Rebuilds the available and selected tables for both sections from oDsFieldDetails by the
        /// source option, then rebinds the four tree lists. Both selections end up empty, so
        /// earlier choices are lost. Unlike FillProperties, it keeps REP_SERIAL_NO and
        /// FLD_PLAN_DEATILS in the header list and does not set the tree key fields again.
        /// </summary>
        private void FillGrids()
        {
            DataTable dt = new DataTable();
            try
            {
                oDsHeaderItems = new DataSet();
                oDsDetailItems = new DataSet();
                oDsHeaderSelItems = new DataSet();
                oDsDetailSelItems = new DataSet();

                if (optView.Checked)
                {
                    if (txtTableView.Text.Trim().Length > 0)
                    {
                        // Filtering table 2's default view to one TABLE_VIEW and copying it gives
                        // just that view's columns. With no name, a clone keeps the schema so the
                        // bindings still work on an empty list.
                        oDsFieldDetails.Tables[2].DefaultView.RowFilter = "TABLE_VIEW = '" + oTools.CompileSQL(txtTableView.Text.Trim()) + "'";
                        dt = oDsFieldDetails.Tables[2].DefaultView.ToTable();
                    }
                    else
                    {
                        dt = oDsFieldDetails.Tables[2].Clone();
                    }
                }
                else
                {
                    dt = oDsFieldDetails.Tables[0].Copy();
                }
                

                   
                // Each available list gets its own copy, so edits to one do not affect the other.
                oDsHeaderItems.Tables.Add(dt.Copy());
                oDsDetailItems.Tables.Add(dt.Copy());

                oDsHeaderItems.AcceptChanges();
                oDsDetailItems.AcceptChanges();

                // The selected tables are clones with the schema but no rows.
                oDsHeaderSelItems = oDsHeaderItems.Clone();
                oDsDetailSelItems = oDsHeaderItems.Clone();

                oDsHeaderItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderItems.Tables[0].Columns["ID"] };
                oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderSelItems.Tables[0].Columns["ID"] };
                oDsDetailItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailItems.Tables[0].Columns["ID"] };
                oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItems.Tables[0].Columns["ID"] };

                oDsHeaderItems.Tables[0].DefaultView.Sort = "FIELD_DESC DESC";
                oDsDetailItems.Tables[0].DefaultView.Sort = "FIELD_DESC DESC";
                xtlHeaderItems.DataSource = oDsHeaderItems.Tables[0].DefaultView;
                xtlSelHeaderItems.DataSource = oDsHeaderSelItems.Tables[0].DefaultView;
                xtlHeaderItems.CollapseAll();
                xtlDetailItems.DataSource = oDsDetailItems.Tables[0].DefaultView;
                xtlDetailItems.Refresh();
                xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView;
                xtlDetailItems.CollapseAll();
                tlcDetailField.SortOrder = SortOrder.Ascending;
               
            }
            catch (Exception Excep)
            {
                try
                {
                    oTools.ErrorLog(Excep.ToString(), Excep.Message, "", this.Name, "Masters");
                }
                catch
                {
                }
            }
            finally
            {
                dt = null;
            }

        }

        /// <summary>
        /// Choosing table/view enables the picker buttons. On a change of source, all four tables
        /// are emptied in place, so the grids show nothing until a view is picked.
        /// </summary>
        private void optView_Click(object sender, EventArgs e)
        {
            
            if (optView.Checked)
            {
                
                btnSelTableView.Enabled = true;
                btnDeSelTableView.Enabled = true;
                if (iLastSelOpt != 1)
                {
                    iLastSelOpt = 1;
                    oDsHeaderItems.Tables[0].Clear();
                    oDsDetailItems.Tables[0].Clear();
                    oDsHeaderSelItems.Tables[0].Clear();
                    oDsDetailSelItems.Tables[0].Clear();

                }
            }
            else
            {
                btnSelTableView.Enabled = false;
                btnDeSelTableView.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the chosen view and rebuilds. In table/view mode this leaves empty lists; in
        /// standard mode it restores the standard fields.
        /// </summary>
        private void btnDeSelTableView_Click(object sender, EventArgs e)
        {
            txtTableView.Text = string.Empty;
            oDsHeaderItems = new DataSet();
            oDsDetailItems = new DataSet();
            oDsHeaderSelItems = new DataSet();
            oDsDetailSelItems = new DataSet();
            FillGrids();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txttemplateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraTreeList.TreeList xtlSelHeaderItems;
        private System.Windows.Forms.Button btnHeaderOut;
        private System.Windows.Forms.Button btnHeaderIn;
        private DevExpress.XtraTreeList.TreeList xtlHeaderItems;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraTreeList.TreeList xtlDetailItems;
        private DevExpress.XtraTreeList.TreeList xtlSelDetailItems;
        private System.Windows.Forms.Button btnDetailOut;
        private System.Windows.Forms.Button btnDetailIn;
        private System.Windows.Forms.CheckBox chkInsertNewRow;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDetailField;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSheetName;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpCboSheetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpcbosheetNameMapp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParent;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcparentID;
        private System.Windows.Forms.GroupBox grbFields;
        private System.Windows.Forms.Button btnDeSelTableView;
        private System.Windows.Forms.TextBox txtTableView;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSelTableView;
        private System.Windows.Forms.RadioButton optView;
        private System.Windows.Forms.RadioButton optWrench;

        /// <summary>
        /// Disposes the designer components together with the form.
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
        /// Creates the controls, applies localised resources and binds the tree list columns to
        /// FIELD_NAME, FIELD_DESC, ID, PARENT_ID, TARGET_LOCATION and SHEET_NAME_XL. It gives the
        /// selected lists combo editors for the sheet column and wires the click, load, expand and
        /// sheet-change handlers. The standard-fields option starts checked, matching iLastSelOpt
        /// 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomReportTemplateMapping));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grbFields = new System.Windows.Forms.GroupBox();
            this.btnDeSelTableView = new System.Windows.Forms.Button();
            this.txtTableView = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSelTableView = new System.Windows.Forms.Button();
            this.optView = new System.Windows.Forms.RadioButton();
            this.optWrench = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.cboSheetName = new System.Windows.Forms.ComboBox();
            this.txttemplateName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.xtlSelHeaderItems = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpCboSheetName = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnHeaderOut = new System.Windows.Forms.Button();
            this.btnHeaderIn = new System.Windows.Forms.Button();
            this.xtlHeaderItems = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParent = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkInsertNewRow = new System.Windows.Forms.CheckBox();
            this.xtlSelDetailItems = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpcbosheetNameMapp = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnDetailOut = new System.Windows.Forms.Button();
            this.btnDetailIn = new System.Windows.Forms.Button();
            this.xtlDetailItems = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDetailField = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcparentID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.grbFields.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboSheetName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlHeaderItems)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcbosheetNameMapp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDetailItems)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grbFields);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnView);
            this.groupBox1.Controls.Add(this.cboSheetName);
            this.groupBox1.Controls.Add(this.txttemplateName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.txtFileName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grbFields
            // 
            this.grbFields.Controls.Add(this.btnDeSelTableView);
            this.grbFields.Controls.Add(this.txtTableView);
            this.grbFields.Controls.Add(this.label5);
            this.grbFields.Controls.Add(this.btnSelTableView);
            this.grbFields.Controls.Add(this.optView);
            this.grbFields.Controls.Add(this.optWrench);
            resources.ApplyResources(this.grbFields, "grbFields");
            this.grbFields.Name = "grbFields";
            this.grbFields.TabStop = false;
            // 
            // btnDeSelTableView
            // 
            resources.ApplyResources(this.btnDeSelTableView, "btnDeSelTableView");
            this.btnDeSelTableView.Name = "btnDeSelTableView";
            this.btnDeSelTableView.UseVisualStyleBackColor = true;
            this.btnDeSelTableView.Click += new System.EventHandler(this.btnDeSelTableView_Click);
            // 
            // txtTableView
            // 
            resources.ApplyResources(this.txtTableView, "txtTableView");
            this.txtTableView.Name = "txtTableView";
            this.txtTableView.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnSelTableView
            // 
            resources.ApplyResources(this.btnSelTableView, "btnSelTableView");
            this.btnSelTableView.Name = "btnSelTableView";
            this.btnSelTableView.UseVisualStyleBackColor = true;
            this.btnSelTableView.Click += new System.EventHandler(this.btnSelTableView_Click);
            // 
            // optView
            // 
            resources.ApplyResources(this.optView, "optView");
            this.optView.Name = "optView";
            this.optView.UseVisualStyleBackColor = true;
            this.optView.Click += new System.EventHandler(this.optView_Click);
            // 
            // optWrench
            // 
            resources.ApplyResources(this.optWrench, "optWrench");
            this.optWrench.Checked = true;
            this.optWrench.Name = "optWrench";
            this.optWrench.TabStop = true;
            this.optWrench.UseVisualStyleBackColor = true;
            this.optWrench.Click += new System.EventHandler(this.optWrench_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // cboSheetName
            // 
            this.cboSheetName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSheetName.FormattingEnabled = true;
            resources.ApplyResources(this.cboSheetName, "cboSheetName");
            this.cboSheetName.Name = "cboSheetName";
            this.cboSheetName.SelectedIndexChanged += new System.EventHandler(this.cboSheetName_SelectedIndexChanged);
            // 
            // txttemplateName
            // 
            resources.ApplyResources(this.txttemplateName, "txttemplateName");
            this.txttemplateName.Name = "txttemplateName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.xtlSelHeaderItems);
            this.groupBox2.Controls.Add(this.btnHeaderOut);
            this.groupBox2.Controls.Add(this.btnHeaderIn);
            this.groupBox2.Controls.Add(this.xtlHeaderItems);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // xtlSelHeaderItems
            // 
            this.xtlSelHeaderItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2,
            this.treeListColumn13,
            this.treeListColumn3,
            this.treeListColumn12});
            resources.ApplyResources(this.xtlSelHeaderItems, "xtlSelHeaderItems");
            this.xtlSelHeaderItems.Name = "xtlSelHeaderItems";
            this.xtlSelHeaderItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelHeaderItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelHeaderItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelHeaderItems.OptionsSelection.MultiSelect = true;
            this.xtlSelHeaderItems.OptionsView.ShowRoot = false;
            this.xtlSelHeaderItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpCboSheetName});
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "FIELD_NAME";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn13
            // 
            resources.ApplyResources(this.treeListColumn13, "treeListColumn13");
            this.treeListColumn13.FieldName = "FIELD_DESC";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowEdit = false;
            this.treeListColumn13.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn13.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "TARGET_LOCATION";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn12
            // 
            resources.ApplyResources(this.treeListColumn12, "treeListColumn12");
            this.treeListColumn12.ColumnEdit = this.rpCboSheetName;
            this.treeListColumn12.FieldName = "SHEET_NAME_XL";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn12.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpCboSheetName
            // 
            resources.ApplyResources(this.rpCboSheetName, "rpCboSheetName");
            this.rpCboSheetName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpCboSheetName.Buttons"))))});
            this.rpCboSheetName.Name = "rpCboSheetName";
            this.rpCboSheetName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btnHeaderOut
            // 
            resources.ApplyResources(this.btnHeaderOut, "btnHeaderOut");
            this.btnHeaderOut.Name = "btnHeaderOut";
            this.btnHeaderOut.UseVisualStyleBackColor = true;
            this.btnHeaderOut.Click += new System.EventHandler(this.btnHeaderOut_Click);
            // 
            // btnHeaderIn
            // 
            resources.ApplyResources(this.btnHeaderIn, "btnHeaderIn");
            this.btnHeaderIn.Name = "btnHeaderIn";
            this.btnHeaderIn.UseVisualStyleBackColor = true;
            this.btnHeaderIn.Click += new System.EventHandler(this.btnHeaderIn_Click);
            // 
            // xtlHeaderItems
            // 
            this.xtlHeaderItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn7,
            this.treeListColumn1,
            this.treeListColumn8,
            this.tlcParent});
            resources.ApplyResources(this.xtlHeaderItems, "xtlHeaderItems");
            this.xtlHeaderItems.Name = "xtlHeaderItems";
            this.xtlHeaderItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlHeaderItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlHeaderItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlHeaderItems.OptionsSelection.MultiSelect = true;
            this.xtlHeaderItems.OptionsView.AutoWidth = false;
            this.xtlHeaderItems.OptionsView.ShowHorzLines = false;
            this.xtlHeaderItems.OptionsView.ShowIndentAsRowStyle = true;
            this.xtlHeaderItems.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlHeaderItems_AfterExpand);
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "FIELD_DESC";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn7.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "FIELD_NAME";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "ID";
            this.treeListColumn8.Name = "treeListColumn8";
            // 
            // tlcParent
            // 
            resources.ApplyResources(this.tlcParent, "tlcParent");
            this.tlcParent.FieldName = "PARENT_ID";
            this.tlcParent.Name = "tlcParent";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkInsertNewRow);
            this.groupBox3.Controls.Add(this.xtlSelDetailItems);
            this.groupBox3.Controls.Add(this.btnDetailOut);
            this.groupBox3.Controls.Add(this.btnDetailIn);
            this.groupBox3.Controls.Add(this.xtlDetailItems);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkInsertNewRow
            // 
            resources.ApplyResources(this.chkInsertNewRow, "chkInsertNewRow");
            this.chkInsertNewRow.Name = "chkInsertNewRow";
            this.chkInsertNewRow.UseVisualStyleBackColor = true;
            // 
            // xtlSelDetailItems
            // 
            this.xtlSelDetailItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn11,
            this.treeListColumn14});
            resources.ApplyResources(this.xtlSelDetailItems, "xtlSelDetailItems");
            this.xtlSelDetailItems.Name = "xtlSelDetailItems";
            this.xtlSelDetailItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelDetailItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelDetailItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelDetailItems.OptionsSelection.MultiSelect = true;
            this.xtlSelDetailItems.OptionsView.ShowRoot = false;
            this.xtlSelDetailItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpcbosheetNameMapp});
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "FIELD_NAME";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "FIELD_DESC";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn6.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn11
            // 
            resources.ApplyResources(this.treeListColumn11, "treeListColumn11");
            this.treeListColumn11.FieldName = "TARGET_LOCATION";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn11.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn11.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn14
            // 
            resources.ApplyResources(this.treeListColumn14, "treeListColumn14");
            this.treeListColumn14.ColumnEdit = this.rpcbosheetNameMapp;
            this.treeListColumn14.FieldName = "SHEET_NAME_XL";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn14.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpcbosheetNameMapp
            // 
            resources.ApplyResources(this.rpcbosheetNameMapp, "rpcbosheetNameMapp");
            this.rpcbosheetNameMapp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpcbosheetNameMapp.Buttons"))))});
            this.rpcbosheetNameMapp.Name = "rpcbosheetNameMapp";
            this.rpcbosheetNameMapp.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btnDetailOut
            // 
            resources.ApplyResources(this.btnDetailOut, "btnDetailOut");
            this.btnDetailOut.Name = "btnDetailOut";
            this.btnDetailOut.UseVisualStyleBackColor = true;
            this.btnDetailOut.Click += new System.EventHandler(this.btnDetailOut_Click);
            // 
            // btnDetailIn
            // 
            resources.ApplyResources(this.btnDetailIn, "btnDetailIn");
            this.btnDetailIn.Name = "btnDetailIn";
            this.btnDetailIn.UseVisualStyleBackColor = true;
            this.btnDetailIn.Click += new System.EventHandler(this.btnDetailIn_Click);
            // 
            // xtlDetailItems
            // 
            this.xtlDetailItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.tlcDetailField,
            this.treeListColumn10,
            this.tlcparentID});
            resources.ApplyResources(this.xtlDetailItems, "xtlDetailItems");
            this.xtlDetailItems.Name = "xtlDetailItems";
            this.xtlDetailItems.OptionsMenu.EnableColumnMenu = false;
            this.xtlDetailItems.OptionsMenu.EnableFooterMenu = false;
            this.xtlDetailItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDetailItems.OptionsSelection.MultiSelect = true;
            this.xtlDetailItems.OptionsView.AutoWidth = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "FIELD_NAME";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDetailField
            // 
            resources.ApplyResources(this.tlcDetailField, "tlcDetailField");
            this.tlcDetailField.FieldName = "FIELD_DESC";
            this.tlcDetailField.Name = "tlcDetailField";
            this.tlcDetailField.OptionsColumn.AllowEdit = false;
            this.tlcDetailField.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDetailField.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "ID";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowEdit = false;
            // 
            // tlcparentID
            // 
            resources.ApplyResources(this.tlcparentID, "tlcparentID");
            this.tlcparentID.FieldName = "PARENT_ID";
            this.tlcparentID.Name = "tlcparentID";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Name = "label3";
            // 
            // frmCustomReportTemplateMapping
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCustomReportTemplateMapping";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCustomReportTemplateMapping_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbFields.ResumeLayout(false);
            this.grbFields.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelHeaderItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpCboSheetName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlHeaderItems)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelDetailItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpcbosheetNameMapp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDetailItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
