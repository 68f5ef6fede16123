/*
 * Sets up a form that maps template fields to target locations in Excel or Word documents. The
 * constructors store the shared Tools object and the caller's mapping DataSet, and optionally a
 * template id and object type. FillMeetingsProperties runs four queries through Tools.GetData in
 * one call and copies the result tables into separate DataSets: available header fields, selected
 * header fields, available detail fields, selected detail fields and attendance detail fields. It
 * then sets primary keys on those tables and binds three of them to the tree lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

using Shared;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using AppLink;

namespace Masters
{
    public partial class frmTransTempMapping : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper passed in by the caller; every query and error log in this form goes
        /// through it.
        /// </summary>
        Tools oTools;
        DataSet oDsHeaderItems = null;
        DataSet oDsHeaderSelItems = null;
        DataSet oDsDetailItems = null;
        DataSet oDsDetailSelItems = null;
        DataSet oDsDetailItemsAttendance = null;
        /// <summary>
        /// These three sets are created with the form, unlike the null item sets that
        /// FillMeetingsProperties replaces on each call.
        /// </summary>
        DataSet oDsSortedDetails = new DataSet();
        DataSet oDsSortedMinutesDtls = new DataSet();
        DataSet oDsSortedAttendeeDtls = new DataSet();
        DataSet oDsView = null;
        Int32 iCount = 0;
        Int32 iCountMin = 0;
        Int32 iCountAttendees = 0;
        DataSet oDsDetailSelItemsMinutes = null;
        DataSet oDsDetailSelItemsAttendees = null;
        string sFilePath = string.Empty;
        DataSet oDsMapping = null;
        /// <summary>
        /// Stays -1 when the form is built with the two-argument constructor, which sets neither
        /// the template id nor the object type.
        /// </summary>
        Int32 iTemplateId = -1;
        Int32 iObjectType = -1;
        public Int32 iTempId = -1;
        Int32 iWord = 0;
        Int32 iExcel = 0;
        Int32 iMaxId = 0;
        /// <summary>
        /// Receives every table returned by the four queries in FillMeetingsProperties; the
        /// per-list DataSets get copies of its tables.
        /// </summary>
        DataSet oDsFields = new DataSet();
        string[] sInvalidSheets;
        string sInvalidSheet = string.Empty;
        string sErrorMessage = string.Empty;
        bool isCreateFromNew = false;
        Int32 iFormLoad = 0;
        /// <summary>
        /// Created as each form instance is constructed, before any constructor body runs.
        /// </summary>
        WrenchExcelLink oExcel = new WrenchExcelLink();
        Word_Interface oWord = new Word_Interface();
        /// <summary>
        /// Starts at -1 and is not changed anywhere in the code shown here.
        /// </summary>
        private int iTargetLocColMaximumSize = -1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox btnSort;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txttemplateName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnHeaderOut;
        private System.Windows.Forms.Button btnHeaderIn;
        private TreeList xtlSelHeaderItems;
        private TreeList xtlHeaderItems;
        private TreeList xtlDetailItems;
        private System.Windows.Forms.CheckBox chkInsertNewRow;
        private System.Windows.Forms.Button btnDetailOut;
        private System.Windows.Forms.Button btnDetailIn;
        private TreeList xtlSelDetailItems;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldDesc;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelFieldDesc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTargetLoc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelFieldDescDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTargetLocationDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldDescDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldNameDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelFieldName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelFieldNameDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCharId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCharIdDet;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSheetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHeaderSheetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSheetNameDet;
        private RepositoryItemComboBox rpcbosheetNameDet;
        private RepositoryItemComboBox rpCboSheetName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcBookMarks;
        private RepositoryItemComboBox rpCboBookMarks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcBookMarksDet;
        private RepositoryItemComboBox rbcbBookMarksDet;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderBy;
        private RepositoryItemSpinEdit rpiSortOrder;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboModule;
        private System.Windows.Forms.Label lblDefaultMap;
        private System.Windows.Forms.ComboBox cboDetailsMap;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keeps the references it is given. The mapping DataSet is shared with the caller, not
        /// copied, so changes made through oDsMapping are visible to the caller.
        /// </summary>
        public frmTransTempMapping(ref Tools roTools, ref DataSet roDsMapping)
        {
            oTools = roTools;
            oDsMapping = roDsMapping;
            InitializeComponent();
        }
        /// <summary>
        /// A call with exactly four arguments binds to the overload below rather than this one,
        /// because C# prefers the candidate that needs no omitted optional parameter. This one is
        /// reached only when the Boolean is passed.
        /// </summary>
        public frmTransTempMapping(ref Tools roTools, ref DataSet roDsMapping, Int32 iTempId, Int32 iObjType, Boolean iCreateFrom=false)
        {
            oTools = roTools;
            oDsMapping = roDsMapping;
            iTemplateId = iTempId;
            InitializeComponent();
            iObjectType = iObjType;
            isCreateFromNew = iCreateFrom;
        }
        public frmTransTempMapping(ref Tools roTools, ref DataSet roDsMapping, Int32 iTempId, Int32 iObjType)
        {
            oTools = roTools;
            oDsMapping = roDsMapping;
            iTemplateId = iTempId;
            InitializeComponent();
            iObjectType = iObjType;
        }
        private void   FillMeetingsProperties()
        {
            // One slot per query. GetData returns the results as tables in the same order, so the
            // fixed indexes 0 to 3 below depend on this order.
            string[] stcSQL = new string[4];
            Int32 iRetVal = -1;
            string sErrMsg = string.Empty;

            oDsDetailSelItems = new DataSet();
            oDsHeaderItems = new DataSet();
            oDsHeaderSelItems = new DataSet();
            oDsDetailItems = new DataSet();
            oDsDetailSelItemsMinutes = new DataSet();
            oDsDetailSelItemsAttendees = new DataSet();
            oDsDetailItemsAttendance = new DataSet();
            try
            {
                // Header fields, meaning those with IS_DETAILS=0. PARENT_ID is the constant 0 for
                // every row, so the tree has only one level.
                stcSQL[0] = "*,SELECT TM_FIELD_ID AS ID, FIELD_NAME, FIELD_DESC,0 as PARENT_ID, IS_CUSTOM" +
                              " FROM TEMPLATE_MAPPING_FIELDS" +
                              " WHERE IS_DETAILS=0  ORDER BY FIELD_DESC";

                // Detail fields for sub-id 1. The null CHAR_ID, SHEET_NAME_XL and CHAR_OBJ_TYPE
                // columns are selected only as placeholders, because the table has no such values.
                stcSQL[1] = "*,SELECT TM_FIELD_ID AS ID, FIELD_NAME, FIELD_DESC,0 as PARENT_ID,1 as MODULE_SUB_ID, IS_CUSTOM,null as CHAR_ID,null as SHEET_NAME_XL,null as CHAR_OBJ_TYPE" +
                              " FROM TEMPLATE_MAPPING_FIELDS" +
                              " WHERE IS_DETAILS=1 AND MODULE_SUB_ID=1 ORDER BY FIELD_DESC";

                // WHERE 1=0 matches no rows, so this returns only the column layout of a mapping
                // row. It becomes the empty starting table for both selected lists.
                stcSQL[2] = "*,SELECT TEMPLATE_ID, FIELD_NAME, FIELD_DESC, TARGET_LOCATION, DETAIL_SECTION, CUSTOM_PROPERTY,MODULE_SUB_ID,   CHAR_OBJ_TYPE, SHEET_NAME_XL,BOOKMARK_DOC,CHAR_ID, CUSTOM_PROPERTY AS IS_CUSTOM,SORT_ORDER"  +
                              " FROM TRANSMITTAL_TEMPLATE_MAPPING WHERE 1=0";

                // Detail fields for sub-id 2. They are loaded into oDsDetailItemsAttendance, not
                // into oDsDetailItems.
                stcSQL[3] = "*,SELECT TM_FIELD_ID AS ID, FIELD_NAME, FIELD_DESC,0 as PARENT_ID,2 as MODULE_SUB_ID, IS_CUSTOM,null as CHAR_ID,null as SHEET_NAME_XL,null as CHAR_OBJ_TYPE" +
                              " FROM TEMPLATE_MAPPING_FIELDS" +
                              " WHERE IS_DETAILS=1 AND MODULE_SUB_ID=2 ORDER BY FIELD_DESC";

                // A return value of -1 is taken as failure, and then nothing is loaded or bound.
                // In that case the lists keep the empty DataSets created above.
                iRetVal = oTools.GetData(oTools.Native, stcSQL, ref oDsFields, ref sErrMsg);

                if (iRetVal != -1)
                {
                    if (oDsFields != null)
                    {
                        if (oDsFields.Tables.Count > 2)
                        {
                            // Copy() is needed because a DataTable can belong to only one DataSet.
                            // Adding oDsFields' own table here would throw. Table 2 is copied
                            // twice, which gives the header and detail selections independent
                            // empty tables.
                            oDsHeaderItems.Tables.Add(oDsFields.Tables[0].Copy());
                            oDsHeaderSelItems.Tables.Add(oDsFields.Tables[2].Copy());
                            oDsDetailItems.Tables.Add(oDsFields.Tables[1].Copy());
                            oDsDetailSelItems.Tables.Add(oDsFields.Tables[2].Copy());
                            oDsDetailItemsAttendance.Tables.Add(oDsFields.Tables[3].Copy());
                           
                            //Primary key

                            oDsHeaderItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderItems.Tables[0].Columns["ID"] };
                            // Keying the selection on FIELD_NAME means adding the same header
                            // field a second time throws a ConstraintException instead of creating
                            // a duplicate row.
                            oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsHeaderSelItems.Tables[0].Columns["FIELD_NAME"] };
                            oDsDetailItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailItems.Tables[0].Columns["ID"] };
                            // This is a composite key, so a field name may be selected once per
                            // MODULE_SUB_ID. For example, FIELD_NAME X with sub-id 1 and X with
                            // sub-id 2 can both exist.
                            oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailSelItems.Tables[0].Columns["FIELD_NAME"], oDsDetailSelItems.Tables[0].Columns["MODULE_SUB_ID"] };
                            oDsDetailItemsAttendance.Tables[0].PrimaryKey = new DataColumn[] { oDsDetailItemsAttendance.Tables[0].Columns["ID"] };

                                        //Grid key field
                                        xtlHeaderItems.KeyFieldName = "Id";
                                        xtlSelHeaderItems.KeyFieldName = "FIELD_NAMe";
                                        xtlDetailItems.KeyFieldName = "Id";
                                        xtlDetailItems.ParentFieldName = "PARENT_Id";
                                        xtlSelDetailItems.KeyFieldName = "FIELD_NAMe";
                                            //Data Source
                                        xtlHeaderItems.DataSource = oDsHeaderItems.Tables[0].DefaultView;
                                        // Binding to DefaultView means sorting or filtering the
                                        // view changes what the tree shows without touching the
                                        // underlying rows.
                                        xtlSelHeaderItems.DataSource = oDsHeaderSelItems.Tables[0].DefaultView;
                                        xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView;
                            
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                // The nested try keeps a failure in ErrorLog from stopping the warning below from
                // being shown.
                try
                {
                    // Logs the full exception text and the short message, tagged with this
                    // method's name, the form's name and its namespace.
                    oTools.ErrorLog(objException.ToString(), objException.Message, MethodInfo.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch { }
                // The warning box appears only when the exception message is not blank after
                // trimming.
                if (objException.Message.ToString().Trim().Length > 0) MessageBox.Show(objException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void  FillMeetingsTemplateDtls()
        {
        }
    }
}
