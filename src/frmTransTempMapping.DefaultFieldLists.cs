/*
 * Builds the field catalogues a template mapping screen works from: two tree-shaped tables of
 * available header and detail fields, and two empty tables that collect the fields picked for a
 * template. The one method defines the four schemas. It fills the available tables with root group
 * rows (ids 1 to 3, no parent) and child rows numbered from the shared iMaxId counter, and between
 * groups hands the tables to the form's custom-field and level helpers. It then sorts the
 * available views, sets primary keys, binds all four views to the form's tree lists and disables
 * the delete and view buttons. The datasets and the counter are form fields, so the rest of the
 * form reads whatever this method leaves behind, and failures are logged through oTools rather
 * than rethrown.
 */
namespace Masters
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.IO;
	using System.Drawing.Drawing2D;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using Microsoft.Win32;
	using WSecurity;
	using SharedFunctions;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors;
	using WorkBreakdown;
	using System.Net.Mail;

    public partial class frmTransTempMapping : Form
    {
        /// <summary>
        /// Rebuilds every field list from scratch, so it needs the form's tree lists and buttons to
        /// exist already. Calling it again discards the previous datasets, including anything held
        /// in the two selected-item tables, and rebinds the controls to the new ones. The steps are
        /// strictly ordered: schemas first, then header groups, then detail groups, then sorting,
        /// keys and binding. Nothing is returned; the results live in oDsHeaderItems,
        /// oDsHeaderSelItems, oDsDetailItems, oDsDetailSelItems and iMaxId.
        /// </summary>
        private void ConstructDefaultTransDisplayDataSet()
        {
            // One scratch row variable is reused for every insert. Each block takes a fresh row
            // from NewRow of the table it will be added to, because Rows.Add rejects a row created
            // by another table. Column values can be set in any order, since the row stays
            // detached until it is added.
            System.Data.DataRow oRow = null;
            // New instances replace the fields' previous datasets at once. If an exception is
            // thrown before the binding step near the end, the tree lists keep pointing at the old
            // views while these fields already refer to the new, partly built datasets.
            oDsHeaderItems = new DataSet();
            oDsHeaderSelItems = new DataSet();
            oDsDetailItems = new DataSet();
            oDsDetailSelItems = new DataSet();

            // The counter restarts at 4 because ids 1, 2 and 3 go to the group rows, which take
            // literal ids; starting the child rows above them keeps every id within a table
            // distinct. The same counter runs on from the header table into the detail table, so
            // the child ids assigned here keep climbing across both tables instead of starting
            // over.
            iMaxId = 4;
            // Holds the header group id that the next child rows write into PARENT_ID. It is set
            // to 1 and then 2 and is used only for the header table; the detail groups write their
            // parent ids as literals.
            int iHierarchyId = 0;

            // Everything from the schemas to the button states runs inside this one guard. A
            // failure anywhere stops the remaining steps, leaves the rows already added in place
            // and goes to the logging handler at the end.
            try
            {
                // Each dataset gets a single table with ADO.NET's default table name. The rest of
                // the method and the bindings reach each table only as Tables[0], so that name is
                // never relied on.
                oDsHeaderItems.Tables.Add();
                oDsHeaderSelItems.Tables.Add();
                oDsDetailItems.Tables.Add();
                oDsDetailSelItems.Tables.Add();

                //Build Header Item Schema
                oDsHeaderItems.Tables[0].Columns.Add("FIELD_NAME", typeof(System.String));
                // An available-item table stores one row per group or field. FIELD_NAME identifies
                // a field and FIELD_DESC is its description and the last sort key. The same
                // FIELD_NAME can occur twice in one table under different groups, so FIELD_NAME
                // could not serve as this table's key; the key assigned near the end is ID.
                oDsHeaderItems.Tables[0].Columns.Add("FIELD_DESC", typeof(System.String));
                // CHAR_ID and CHAR_OBJ_TYPE are never assigned for the rows built in this method,
                // so they stay DBNull on every field created here.
                oDsHeaderItems.Tables[0].Columns.Add("CHAR_ID", typeof(System.Int32));
                oDsHeaderItems.Tables[0].Columns.Add("SHEET_NAME_XL", typeof(System.String));
                oDsHeaderItems.Tables[0].Columns.Add("CHAR_OBJ_TYPE", typeof(System.Int32));
                // PARENT_ID and ID form the tree. A group row has an ID and no PARENT_ID, and a
                // field row points at its group's ID through PARENT_ID. A row whose PARENT_ID
                // names no existing ID has no group to sit under.
                oDsHeaderItems.Tables[0].Columns.Add("PARENT_ID", typeof(System.Int32));
                oDsHeaderItems.Tables[0].Columns.Add("ID", typeof(System.Int32));
                // IS_CUSTOM is the second sort key. Every row built in this method writes 0 here,
                // so within one group these rows sort ahead of any row with a larger IS_CUSTOM
                // value and are ordered among themselves by description.
                oDsHeaderItems.Tables[0].Columns.Add("IS_CUSTOM", typeof(System.Int32));

                //Build Header Selected Item Schema
                oDsHeaderSelItems.Tables[0].Columns.Add("TEMPLATE_ID", typeof(System.Int32));
                // The selected-item tables start empty and stay empty in this method. A row ties
                // one FIELD_NAME to a template through TEMPLATE_ID. FIELD_NAME becomes the primary
                // key near the end, so a given field name can be present at most once per selected
                // table.
                oDsHeaderSelItems.Tables[0].Columns.Add("FIELD_NAME", typeof(System.String));
                oDsHeaderSelItems.Tables[0].Columns.Add("FIELD_DESC", typeof(System.String));
                // TARGET_LOCATION, SHEET_NAME_XL and BOOKMARK_DOC are text, while DETAIL_SECTION,
                // CUSTOM_PROPERTY and CHAR_ID are integers. No column has a default value, so any
                // column a later insert leaves out reads as DBNull.
                oDsHeaderSelItems.Tables[0].Columns.Add("TARGET_LOCATION", typeof(System.String));
                oDsHeaderSelItems.Tables[0].Columns.Add("DETAIL_SECTION", typeof(System.Int32));
                oDsHeaderSelItems.Tables[0].Columns.Add("CUSTOM_PROPERTY", typeof(System.Int32));
                oDsHeaderSelItems.Tables[0].Columns.Add("CHAR_OBJ_TYPE", typeof(System.Int32));
                oDsHeaderSelItems.Tables[0].Columns.Add("SHEET_NAME_XL", typeof(System.String));
                oDsHeaderSelItems.Tables[0].Columns.Add("BOOKMARK_DOC", typeof(System.String));
                oDsHeaderSelItems.Tables[0].Columns.Add("CHAR_ID", typeof(System.Int32));
                oDsHeaderSelItems.Tables[0].Columns.Add("IS_CUSTOM", typeof(System.Int32));

                //Build Detail Items Schema
                oDsDetailItems.Tables[0].Columns.Add("FIELD_NAME", typeof(System.String));
                // Detail items use exactly the same eight columns, in the same order, as the
                // header items, so both available-item trees bind to tables of identical shape.
                oDsDetailItems.Tables[0].Columns.Add("FIELD_DESC", typeof(System.String));
                oDsDetailItems.Tables[0].Columns.Add("CHAR_ID", typeof(System.Int32));
                oDsDetailItems.Tables[0].Columns.Add("SHEET_NAME_XL", typeof(System.String));
                oDsDetailItems.Tables[0].Columns.Add("CHAR_OBJ_TYPE", typeof(System.Int32));
                oDsDetailItems.Tables[0].Columns.Add("PARENT_ID", typeof(System.Int32));
                oDsDetailItems.Tables[0].Columns.Add("ID", typeof(System.Int32));
                oDsDetailItems.Tables[0].Columns.Add("IS_CUSTOM", typeof(System.Int32));

                //Build Detail Selected Item Schema
                oDsDetailSelItems.Tables[0].Columns.Add("TEMPLATE_ID", typeof(System.Int32));
                // The detail selected table mirrors the header selected table column for column,
                // with one extra integer column, SORT_ORDER, between CHAR_ID and IS_CUSTOM.
                oDsDetailSelItems.Tables[0].Columns.Add("FIELD_NAME", typeof(System.String));
                oDsDetailSelItems.Tables[0].Columns.Add("FIELD_DESC", typeof(System.String));
                oDsDetailSelItems.Tables[0].Columns.Add("TARGET_LOCATION", typeof(System.String));
                oDsDetailSelItems.Tables[0].Columns.Add("DETAIL_SECTION", typeof(System.Int32));
                oDsDetailSelItems.Tables[0].Columns.Add("CUSTOM_PROPERTY", typeof(System.Int32));
                oDsDetailSelItems.Tables[0].Columns.Add("CHAR_OBJ_TYPE", typeof(System.Int32));
                oDsDetailSelItems.Tables[0].Columns.Add("SHEET_NAME_XL", typeof(System.String));
                oDsDetailSelItems.Tables[0].Columns.Add("BOOKMARK_DOC", typeof(System.String));
                oDsDetailSelItems.Tables[0].Columns.Add("CHAR_ID", typeof(System.Int32));
                // SORT_ORDER has no counterpart in the header selected table, so rows of the two
                // selected tables differ by this one column.
                oDsDetailSelItems.Tables[0].Columns.Add("SORT_ORDER", typeof(System.Int32));
                oDsDetailSelItems.Tables[0].Columns.Add("IS_CUSTOM", typeof(System.Int32));

                //Adding TRANSMITTAL PROPERTIES at index 1
                iHierarchyId = 1;
                // Group row for the first header group. PARENT_ID is not set, so it stays DBNull
                // and the row becomes a root, and its ID of 1 is what every following transmittal
                // field names as its parent. The table has no primary key yet, so nothing checks
                // ID uniqueness until the keys are assigned near the end.
                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TRANS_PROPERTIES";
                oRow["FIELD_DESC"] = "Transmittal Properties";
                oRow["ID"] = iHierarchyId;
                // SHEET_NAME_XL is written as DBNull explicitly. The column has no default, so
                // leaving it out, as the Serial Number row does further down, yields the same
                // DBNull.
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                // Clearing the variable only drops the local reference; the row now belongs to the
                // table and stays there.
                oRow = null;

                // First transmittal field. It takes the counter's starting value, so CUR_DATE gets
                // ID 4, and the counter moves to 5 right after the add. The 27 blocks under group
                // 1 continue the same way and end with ISSUE_PURPOSE_CODE at 30.
                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CUR_DATE";
                oRow["FIELD_DESC"] = "Released Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                // The increment comes after the add, not before. Each block reads iMaxId as its
                // own ID and leaves the next free value for the following block. Dropping one
                // increment would give two rows the same ID and make the primary-key step fail.
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // This CREATED_ON is the header table's field, described as Created Date. The
                // detail table has its own CREATED_ON row, which is allowed because each table is
                // keyed on its own ID column.
                oRow["FIELD_NAME"] = "CREATED_ON";
                oRow["FIELD_DESC"] = "Created Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // TRANS_REF_NO takes ID 6, and TRANS_STATUS, two blocks later, takes ID 8. Each id
                // is fixed by how many blocks come before it, so inserting a new block here shifts
                // the id of every later header field by one.
                oRow["FIELD_NAME"] = "TRANS_REF_NO";
                oRow["FIELD_DESC"] = "Transmittal No.";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // REMARKS, ID 7, also occurs as a FIELD_NAME in the detail table's General group;
                // the two are separate rows in separate tables.
                oRow["FIELD_NAME"] = "REMARKS";
                oRow["FIELD_DESC"] = "Transmittal Remarks";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TRANS_STATUS";
                oRow["FIELD_DESC"] = "Status";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // CC, CC_ADR and CC_EMAIL take ids 9, 10 and 11 in insertion order. The view sorts
                // by description, so insertion order decides only the ids, not the position in the
                // sorted list.
                oRow["FIELD_NAME"] = "CC";
                oRow["FIELD_DESC"] = "CC";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CC_ADR";
                oRow["FIELD_DESC"] = "CC Address";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CC_EMAIL";
                oRow["FIELD_DESC"] = "CC Email";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The To block takes ids 12 to 14, mirroring the CC block just above.
                oRow["FIELD_NAME"] = "TO";
                oRow["FIELD_DESC"] = "To";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TO_ADR";
                oRow["FIELD_DESC"] = "To Address";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TO_EMAIL";
                oRow["FIELD_DESC"] = "To Email";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The four combined To and Cc fields take ids 15 to 18. They are separate fields
                // from the plain TO and CC rows above, each with its own id.
                oRow["FIELD_NAME"] = "TO_USER_AND_COMPANY_NAME";
                oRow["FIELD_DESC"] = "To (User Name + Company Name)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CC_USER_AND_COMPANY_NAME";
                oRow["FIELD_DESC"] = "Cc (User Name + Company Name)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TO_USER_AND_DISCIPLINE";
                oRow["FIELD_DESC"] = "To (User Name + Discipline)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CC_USER_AND_DISCIPLINE";
                oRow["FIELD_DESC"] = "CC (User Name + Discipline)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // ISSUE_PURPOSE takes ID 19. The detail table's Document group holds a row with
                // the same FIELD_NAME and the same description; the two live in different tables
                // with separate keys.
                oRow["FIELD_NAME"] = "ISSUE_PURPOSE";
                oRow["FIELD_DESC"] = "Life Cycle Status/Issue Purpose Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TRANS_DESC";
                oRow["FIELD_DESC"] = "Transmittal Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // EXPECTED_RCPT_DATE (21) and EXPECTED_RECEIVE_BACK_DATE (22) are repeated, with
                // the same names and descriptions, in the detail table's Document group.
                oRow["FIELD_NAME"] = "EXPECTED_RCPT_DATE";
                oRow["FIELD_DESC"] = "Expected Receipt Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "EXPECTED_RECEIVE_BACK_DATE";
                oRow["FIELD_DESC"] = "Expected Receive Back Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TRANSMITTAL_CREATOR_USER_NAME";
                oRow["FIELD_DESC"] = "Transmittal Creator User Name";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // ISSUE_STATUS takes ID 24; a detail-table row with the same name is added later
                // under the Document group.
                oRow["FIELD_NAME"] = "ISSUE_STATUS";
                oRow["FIELD_DESC"] = "Issue Status";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // TRANSMITTAL_CREATOR_DISCIPLINE takes ID 25. Its description, Creator Users
                // Discipline, is the text the sort compares, not the FIELD_NAME.
                oRow["FIELD_NAME"] = "TRANSMITTAL_CREATOR_DISCIPLINE";
                oRow["FIELD_DESC"] = "Creator Users Discipline";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The code and description pairs TRANS_BY_CODE/TRANS_BY_DEC and
                // MEDIA_CODE/MEDIA_DEC take ids 26 to 29.
                oRow["FIELD_NAME"] = "TRANS_BY_CODE";
                oRow["FIELD_DESC"] = "Transmittal By Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TRANS_BY_DEC";
                oRow["FIELD_DESC"] = "Transmittal By Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "MEDIA_CODE";
                oRow["FIELD_DESC"] = "Media Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "MEDIA_DEC";
                oRow["FIELD_DESC"] = "Media Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // ISSUE_PURPOSE_CODE is the last transmittal field. It takes ID 30, leaving iMaxId
                // at 31 when the first helper call runs.
                oRow["FIELD_NAME"] = "ISSUE_PURPOSE_CODE";
                oRow["FIELD_DESC"] = "Life Cycle Status/Issue Purpose Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                // Commits the group-1 rows, so all of them are Unchanged before the custom-field
                // helper runs. The helper gets the dataset by ref and may therefore replace
                // oDsHeaderItems itself; every later statement reads the table through the field
                // again, never through a cached reference. Rows added after this point stay Added
                // until the next AcceptChanges.
                oDsHeaderItems.AcceptChanges();

                // Custom properties
                ConstructCustomCharFieldsinDataSet(ref oDsHeaderItems, 23);

                // Order PROPERTIES at index 2
                iHierarchyId = 2;
                // Second header group, a root row with ID 2. Its FIELD_NAME is ORDER_PROPERTIES
                // and its description is Project Properties. It is added after the first helper
                // call, so any rows that call placed in the table come before it in insertion
                // order, while the sort still decides where each appears.
                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ORDER_PROPERTIES";
                oRow["FIELD_DESC"] = "Project Properties";
                oRow["ID"] = iHierarchyId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // ORDER_NO takes whatever value iMaxId holds after the helper call, and the 20
                // fields of this group then take consecutive ids. If ORDER_NO gets m, PM_USER_NAME
                // gets m + 19 and the counter leaves the group at m + 20.
                oRow["FIELD_NAME"] = "ORDER_NO";
                oRow["FIELD_DESC"] = "Project ID";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ORDER_NAME";
                oRow["FIELD_DESC"] = "Project Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DESIGNATION";
                oRow["FIELD_DESC"] = "Designation";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The client fields are inserted as Client, Address, City, Phone, Mobile, Fax and
                // Email. The sorted view instead lists them as Client, Client Address, Client
                // City, Client Email, Client Fax, Client Mobile, Client Phone.
                oRow["FIELD_NAME"] = "CLIENT";
                oRow["FIELD_DESC"] = "Client";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_ADR";
                oRow["FIELD_DESC"] = "Client Address";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_CITY";
                oRow["FIELD_DESC"] = "Client City";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_PHONE";
                oRow["FIELD_DESC"] = "Client Phone";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_MOBILE";
                oRow["FIELD_DESC"] = "Client Mobile";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_FAX";
                oRow["FIELD_DESC"] = "Client Fax";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_EMAIL";
                oRow["FIELD_DESC"] = "Client Email";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The vendor fields repeat the client pattern with the same six suffixes and
                // continue the id sequence directly after CLIENT_EMAIL.
                oRow["FIELD_NAME"] = "VENDOR";
                oRow["FIELD_DESC"] = "Vendor";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_ADR";
                oRow["FIELD_DESC"] = "Vendor Address";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_CITY";
                oRow["FIELD_DESC"] = "Vendor City";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_PHONE";
                oRow["FIELD_DESC"] = "Vendor Phone";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_MOBILE";
                oRow["FIELD_DESC"] = "Vendor Mobile";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_FAX";
                oRow["FIELD_DESC"] = "Vendor Fax";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_EMAIL";
                oRow["FIELD_DESC"] = "Vendor Email";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                // The three project-manager fields close group 2; PM_USER_NAME is the last row
                // inserted before the second header helper call.
                oRow["FIELD_NAME"] = "PROJECT_MANAGER";
                oRow["FIELD_DESC"] = "Project Manager";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PROJECT_MANAGER_EMAIL";
                oRow["FIELD_DESC"] = "Email Id of Project Manager";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsHeaderItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PM_USER_NAME";
                oRow["FIELD_DESC"] = "PM user name";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = iHierarchyId;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsHeaderItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                // Second commit of the header table. It covers the project group and anything else
                // added since the previous commit, so the helper again starts from a table with no
                // pending changes.
                oDsHeaderItems.AcceptChanges();

                // Custom properties
                ConstructCustomCharFieldsinDataSet(ref oDsHeaderItems, 5);

                // Document PROPERTIES at index 1
                oRow = oDsDetailItems.Tables[0].NewRow();
                // Document group root in the detail table. Its ID is the literal 1 rather than
                // iHierarchyId. Reusing 1 works because ids only need to be unique within one
                // table, and the header table's transmittal group also has ID 1.
                oRow["FIELD_NAME"] = "DOC_PROPERTIES";
                oRow["FIELD_DESC"] = "Document Properties";
                oRow["ID"] = 1;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // DOC_NO opens the 50 consecutive fields of the Document group. If it takes
                // counter value n, PREV_TRANS_REF_NO, the last of the run, gets n + 49, and the
                // counter leaves the run at n + 50.
                oRow["FIELD_NAME"] = "DOC_NO";
                oRow["FIELD_DESC"] = "Document Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ASSOCIATION_TYPE";
                oRow["FIELD_DESC"] = "Association Type";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "REFERENCE_DOCUMENT_NUMBER";
                oRow["FIELD_DESC"] = "Reference Document Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VENDOR_DOC_NO";
                oRow["FIELD_DESC"] = "Vendor Document Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // APR_REQ_CODE is added again under the Task group further down. Two rows with one
                // FIELD_NAME in this table are accepted because the key is ID. The detail selected
                // table, however, is keyed on FIELD_NAME and can hold only one row with that name.
                oRow["FIELD_NAME"] = "APR_REQ_CODE";
                oRow["FIELD_DESC"] = "Approval Requirement Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // This block assigns PARENT_ID and ID before SHEET_NAME_XL. The order of
                // assignments does not matter, because the row is checked and placed in the table
                // only when Rows.Add runs.
                oRow["FIELD_NAME"] = "ISSUE_PURPOSE";
                oRow["FIELD_DESC"] = "Life Cycle Status/Issue Purpose Description";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // ISSUE_PURPOSE_DOC_CODE carries the same description as the header table's
                // ISSUE_PURPOSE_CODE, but under a different FIELD_NAME.
                oRow["FIELD_NAME"] = "ISSUE_PURPOSE_DOC_CODE";
                oRow["FIELD_DESC"] = "Life Cycle Status/Issue Purpose Code";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_DOC_NO";
                oRow["FIELD_DESC"] = "Client Document Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PREVIOUS_REVISION_CLIENT_REF_NO";
                oRow["FIELD_DESC"] = "Previous Revision Client Reference Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ORIGINAL_F_NAME";
                // ORIGINAL_F_NAME is described as File Name. The view sorts on FIELD_DESC, so
                // changing a description moves a row within its group without changing its ID.
                oRow["FIELD_DESC"] = "File Name";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "USER_REV_NO_VALUE";
                oRow["FIELD_DESC"] = "Revision Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_TO_LOGIN_NAME";
                oRow["FIELD_DESC"] = "Document Next Stage Users – To";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_CC_LOGIN_NAME";
                oRow["FIELD_DESC"] = "Document Next Stage Users – Cc";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "VERSION_NO";
                oRow["FIELD_DESC"] = "Version Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_DESCRIPTION";
                oRow["FIELD_DESC"] = "Document Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_STATUS";
                oRow["FIELD_DESC"] = "Document Status";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "GENEALOGY_STRING_DOC";
                oRow["FIELD_DESC"] = "Document Genealogy";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                // Here IS_CUSTOM is set before SHEET_NAME_XL; as in every block, the order of
                // these assignments has no effect on the stored row.
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_ORIGIN_CODE";
                // The description ends in a space, which is part of the stored text and takes part
                // in the sort comparison. All four origin rows, from DOC_ORIGIN_CODE to
                // DOC_ORIGINNAME_DESCRIPTION, have descriptions of this form.
                oRow["FIELD_DESC"] = "Document origin type code ";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_ORIGIN_DESC";
                oRow["FIELD_DESC"] = "Document origin type description ";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_ORIGINNAME_CODE";
                oRow["FIELD_DESC"] = "Document origin name code ";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_ORIGINNAME_DESCRIPTION";
                oRow["FIELD_DESC"] = "Document origin name description ";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // SHEET_NO, SHEET_SIZE and NO_OF_SHEETS take three consecutive ids under the
                // Document group.
                oRow["FIELD_NAME"] = "SHEET_NO";
                oRow["FIELD_DESC"] = "Sheet Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "SHEET_SIZE";
                oRow["FIELD_DESC"] = "Sheet Size";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "NO_OF_SHEETS";
                oRow["FIELD_DESC"] = "No. of Sheets";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // The previous-status rows cover the prior internal code, client code, description
                // and revision. They are inserted in that order and sorted by description in the
                // view.
                oRow["FIELD_NAME"] = "PREV_APP_STAT_CODE";
                oRow["FIELD_DESC"] = "Previous Approval Status Code (Internal)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PREV_CLIENT_CODE";
                oRow["FIELD_DESC"] = "Previous Approval Status Code (Client)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PREV_DESCRIPTION";
                oRow["FIELD_DESC"] = "Previous Approval Status Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PREV_REV_NO_VALUE";
                oRow["FIELD_DESC"] = "Previous Released Internal Revision Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // SERVER_INTERNAL_IP and SERVER_EXTERNAL_IP carry the descriptions Internal and
                // External Web Access Link. FIELD_NAME and FIELD_DESC are independent strings, and
                // only the description takes part in the sort.
                oRow["FIELD_NAME"] = "SERVER_INTERNAL_IP";
                oRow["FIELD_DESC"] = "Internal Web Access Link";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "SERVER_EXTERNAL_IP";
                oRow["FIELD_DESC"] = "External Web Access Link";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "EXT_AGENCY_TRN_NO";
                oRow["FIELD_DESC"] = "External Agency Transmittal Number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "EXT_AGENCY_TRN_RCPT_DATE";
                oRow["FIELD_DESC"] = "External Agency Transmittal Receipt Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // The created and released by/on pairs follow. This CREATED_ON is described as
                // Document Created On, while the header table's CREATED_ON is a different row
                // described as Created Date.
                oRow["FIELD_NAME"] = "CREATED_BY";
                oRow["FIELD_DESC"] = "Document Created by";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CREATED_ON";
                oRow["FIELD_DESC"] = "Document Created On";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "RELEASED_BY";
                oRow["FIELD_DESC"] = "Document Released by";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "RELEASED_ON";
                oRow["FIELD_DESC"] = "Document Released On";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "REV_NO_VALUE";
                oRow["FIELD_DESC"] = "Internal Revision number";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "APP_STAT_CODE_CLIENT";
                oRow["FIELD_DESC"] = "Internal Approval Status Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_CODE";
                oRow["FIELD_DESC"] = "Approval status Code (Client)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "APP_STAT_CODE";
                oRow["FIELD_DESC"] = "Approval Status Code(Internal)";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "INTR_STAT_DESC";
                oRow["FIELD_DESC"] = "Internal Status Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // The expected dates repeat the header table's two fields with the same names and
                // descriptions, here under the Document group.
                oRow["FIELD_NAME"] = "EXPECTED_RCPT_DATE";
                oRow["FIELD_DESC"] = "Expected Receipt Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "EXPECTED_RECEIVE_BACK_DATE";
                oRow["FIELD_DESC"] = "Expected Receive Back Date";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // DOC_SYSTEM_CODE and DOC_GROUP_DESC use the descriptions System Code and System
                // Description, the same texts as SYSTEM_CODE and GROUP_DESC in the Task group.
                // They stay apart in the sorted view because PARENT_ID is the first sort key.
                oRow["FIELD_NAME"] = "DOC_SYSTEM_CODE";
                oRow["FIELD_DESC"] = "System Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_GROUP_DESC";
                oRow["FIELD_DESC"] = "System Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_AREA_CODE";
                oRow["FIELD_DESC"] = "Area Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "DOC_AREA_DESCRIPTION";
                oRow["FIELD_DESC"] = "Area Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ISSUE_STATUS";
                // ISSUE_STATUS again, this time in the detail table under group 1, with the same
                // description as the header row.
                oRow["FIELD_DESC"] = "Issue Status";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CLIENT_REF";
                oRow["FIELD_DESC"] = "Client Response Reference Number";
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // PREV_TRANS_REF_NO is the 50th and last field of this run under group 1. Two more
                // group-1 fields, PREV_TRANS_RELEASED_ON and PREV_TRANS_RELEASED_BY, are added at
                // the very end of the method.
                oRow["FIELD_NAME"] = "PREV_TRANS_REF_NO";
                oRow["FIELD_DESC"] = "Previous Transmittal Reference No.";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                // Commits the Document group before two helpers run in sequence: the custom-field
                // helper with 0, then the level helper. Both get the dataset by ref. The Task
                // group is added only after they return, so any rows they add come before the Task
                // rows in insertion order.
                oDsDetailItems.AcceptChanges();

                // Custom properties
                ConstructCustomCharFieldsinDataSet(ref oDsDetailItems, 0);
                // Level/Discipline properties
                ConstructLevelFileds(ref oDsDetailItems);
                

                // Task PROPERTIES at index 2
                oRow = oDsDetailItems.Tables[0].NewRow();
                // Task group root with the literal ID 2, one of the values kept free by starting
                // the counter at 4. No primary key exists yet, so a row with ID 2 added earlier by
                // a helper would not be rejected here; it would surface only when the key is set
                // at the end.
                oRow["FIELD_NAME"] = "TASK_PROPERTIES";
                oRow["FIELD_DESC"] = "Task Properties";
                oRow["ID"] = 2;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // TASK_NAME opens the 27 Task fields. If it takes counter value t, GROUP_DESC, the
                // last of them, gets t + 26.
                oRow["FIELD_NAME"] = "TASK_NAME";
                oRow["FIELD_DESC"] = "Task Name";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                
                oRow = oDsDetailItems.Tables[0].NewRow();
                // GENEALOGY_STRING_TASK is the Task counterpart of GENEALOGY_STRING_DOC in the
                // Document group; the two differ in name and parent.
                oRow["FIELD_NAME"] = "GENEALOGY_STRING_TASK";
                oRow["FIELD_DESC"] = "Task Genealogy";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ORIGIN_TYPE";
                oRow["FIELD_DESC"] = "Origin Type";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ORIGIN_NAME";
                oRow["FIELD_DESC"] = "Origin Name";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "FORECAST_START_DATE";
                oRow["FIELD_DESC"] = "Forecasted Start Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "FORECAST_FINISH_DATE";
                oRow["FIELD_DESC"] = "Forecasted Finish Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // Next-stage user fields for tasks, To and Cc, mirroring DOC_TO_LOGIN_NAME and
                // DOC_CC_LOGIN_NAME in the Document group.
                oRow["FIELD_NAME"] = "TASK_TO_LOGIN_NAME";
                oRow["FIELD_DESC"] = "Task Next Stage Users – To";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TASK_CC_LOGIN_NAME";
                oRow["FIELD_DESC"] = "Task Next Stage Users - Cc";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;



                oRow = oDsDetailItems.Tables[0].NewRow();
                // The schedule fields come in start/finish pairs: forecast, internal, actual and,
                // further down, planned. Each pair takes two consecutive ids.
                oRow["FIELD_NAME"] = "INTR_START_DATE";
                oRow["FIELD_DESC"] = "Internal Start Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "INTR_FINISH_DATE";
                oRow["FIELD_DESC"] = "Internal Finish Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ACT_START_DATE";
                oRow["FIELD_DESC"] = "Actual Start Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "ACT_FINISH_DATE";
                oRow["FIELD_DESC"] = "Actual Finish Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // WORK_PERCENT and PERCENT_COMPLETED are distinct fields. Their descriptions
                // separate the approval-code basis from the workflow basis.
                oRow["FIELD_NAME"] = "WORK_PERCENT";
                oRow["FIELD_DESC"] = "Percentage Work Completed (based on Approval Code)";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PERCENT_COMPLETED";
                oRow["FIELD_DESC"] = "Percentage Complete (based on Workflow)";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CONTRIBUTION_TO_PROJECT";
                oRow["FIELD_DESC"] = "Contribution to Project";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "BUDGETED_COST";
                oRow["FIELD_DESC"] = "Budgeted Cost";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TASK_STATUS";
                oRow["FIELD_DESC"] = "Task Status";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // Second APR_REQ_CODE row in this table, with parent 2 and its own ID. The ID key
                // keeps it apart from the Document group's row of the same name.
                oRow["FIELD_NAME"] = "APR_REQ_CODE";
                oRow["FIELD_DESC"] = "Approval Requirement Code";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "CUST_WEIGHTAGE";
                oRow["FIELD_DESC"] = "Customer Weightage Factor";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TASK_REMARKS";
                oRow["FIELD_DESC"] = "Task Remarks";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "TASK_CODE";
                oRow["FIELD_DESC"] = "Task Code";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                oRow = oDsDetailItems.Tables[0].NewRow();
                // PLAN_START_DATE and PLAN_FINISH_DATE complete the schedule pairs with two more
                // consecutive ids.
                oRow["FIELD_NAME"] = "PLAN_START_DATE";
                oRow["FIELD_DESC"] = "Planned Start Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PLAN_FINISH_DATE";
                oRow["FIELD_DESC"] = "Planned Finish Date";
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // AREA_CODE, AREA_DESCRIPTION, SYSTEM_CODE and GROUP_DESC are the Task-side forms
                // of the Document group's DOC_AREA_CODE, DOC_AREA_DESCRIPTION, DOC_SYSTEM_CODE and
                // DOC_GROUP_DESC rows.
                oRow["FIELD_NAME"] = "AREA_CODE";
                oRow["FIELD_DESC"] = "Area Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "AREA_DESCRIPTION";
                oRow["FIELD_DESC"] = "Area Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "SYSTEM_CODE";
                oRow["FIELD_DESC"] = "System Code";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "GROUP_DESC";
                oRow["FIELD_DESC"] = "System Description";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 2;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;


                // Third call of the custom-field helper on the detail table, this time with 1. It
                // comes straight after the Task rows with no AcceptChanges first, so those rows
                // are still in the Added state when the helper gets the dataset.
                ConstructCustomCharFieldsinDataSet(ref oDsDetailItems, 1);

                oRow = oDsDetailItems.Tables[0].NewRow();
                // General group root with the literal ID 3, the last of the group ids. It is
                // created after all helper calls, so none of the helpers sees the rows placed
                // under it.
                oRow["FIELD_NAME"] = "GENERAL_PROPERTIES";
                oRow["FIELD_DESC"] = "General Properties";
                oRow["ID"] = 3;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                // The counter advances here even though the group row used the literal 3, so one
                // value goes unused. Ids only need to be distinct, so the gap changes nothing for
                // the view or the key.
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // SL_NO assigns no SHEET_NAME_XL value. With no column default, the cell is
                // DBNull, just as in the rows that assign DBNull explicitly.
                oRow["FIELD_NAME"] = "SL_NO";
                oRow["FIELD_DESC"] = "Serial Number";
                oRow["PARENT_ID"] = 3;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // PRINT_SIZE, COPIES and REMARKS complete the General group under parent 3.
                oRow["FIELD_NAME"] = "PRINT_SIZE";
                oRow["FIELD_DESC"] = "Print Size";
                oRow["PARENT_ID"] = 3;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "COPIES";
                oRow["FIELD_DESC"] = "Copy";
                oRow["PARENT_ID"] = 3;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // This REMARKS, under the General group, is a different row from the header
                // table's REMARKS in the transmittal group.
                oRow["FIELD_NAME"] = "REMARKS";
                oRow["FIELD_DESC"] = "Remarks";
                oRow["PARENT_ID"] = 3;
                oRow["ID"] = iMaxId;
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                // PREV_TRANS_RELEASED_ON and PREV_TRANS_RELEASED_BY are written after the General
                // rows but carry PARENT_ID 1, so they belong to Document Properties. With
                // PARENT_ID as the first sort key, their late insertion does not change where they
                // appear.
                oRow["FIELD_NAME"] = "PREV_TRANS_RELEASED_ON";
                oRow["FIELD_DESC"] = "Previous Transmittal Released On";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                iMaxId = iMaxId + 1;

                oRow = oDsDetailItems.Tables[0].NewRow();
                oRow["FIELD_NAME"] = "PREV_TRANS_RELEASED_BY";
                oRow["FIELD_DESC"] = "Previous Transmittal Released By";
                oRow["SHEET_NAME_XL"] = System.DBNull.Value;
                oRow["PARENT_ID"] = 1;
                oRow["ID"] = iMaxId;
                oRow["IS_CUSTOM"] = 0;
                oDsDetailItems.Tables[0].Rows.Add(oRow);
                oRow = null;
                // After this last increment, iMaxId stands one above the ID of
                // PREV_TRANS_RELEASED_BY. No AcceptChanges follows, so the detail table ends with
                // the Task, General and last two rows still in the Added state.
                iMaxId = iMaxId + 1;

                // Sorting has its own guard with an empty handler. A failing sort expression
                // leaves the views unsorted instead of abandoning the key and binding steps that
                // follow.
                try
                {
                    // Sorts by PARENT_ID, then IS_CUSTOM, then FIELD_DESC, all ascending. A
                    // DataView sorts DBNull below any value, so the group rows, which have no
                    // parent, come first. Each group's fields follow, with IS_CUSTOM 0 ahead of
                    // larger values and then by description; for example, the field with PARENT_ID
                    // 1 and description CC precedes the one with PARENT_ID 2 and description
                    // Client.
                    oDsHeaderItems.Tables[0].DefaultView.Sort = "PARENT_ID,IS_CUSTOM,FIELD_DESC ASC";
                    // Same ordering for the detail table. ASC is the default direction, so leaving
                    // it out changes nothing.
                    oDsDetailItems.Tables[0].DefaultView.Sort = "PARENT_ID,IS_CUSTOM,FIELD_DESC";
                }

                catch
                {

                }

                // The available-item trees are keyed on the id column, in line with the ID primary
                // key set below, and the selected lists on the field name, in line with their
                // FIELD_NAME keys.
                xtlHeaderItems.KeyFieldName = "Id";
                xtlSelHeaderItems.KeyFieldName = "FIELD_NAMe";
                xtlDetailItems.KeyFieldName = "Id";
                // Only the detail tree gets an explicit parent field here; it links each field row
                // to its group through the parent id.
                xtlDetailItems.ParentFieldName = "PARENT_Id";
                xtlSelDetailItems.KeyFieldName = "FIELD_NAMe";


                // Primary keys are set only after all rows exist. Assigning a key checks the rows
                // already present, so if two rows in an items table share an ID, the assignment
                // throws, the outer handler logs it and the binding below never runs. From here
                // on, any row added to an items table needs a unique, non-null ID.
                oDsHeaderItems.Tables[0].PrimaryKey = new DataColumn[] { (oDsHeaderItems.Tables[0].Columns["ID"]) };
                // The selected tables are keyed on FIELD_NAME, so adding a second row with a name
                // already present throws a ConstraintException. In the detail table, this means
                // APR_REQ_CODE can be held from only one of its two groups at a time.
                oDsHeaderSelItems.Tables[0].PrimaryKey = new DataColumn[] { (oDsHeaderSelItems.Tables[0].Columns["FIELD_NAME"]) };
                oDsDetailItems.Tables[0].PrimaryKey = new DataColumn[] { (oDsDetailItems.Tables[0].Columns["ID"]) };
                oDsDetailSelItems.Tables[0].PrimaryKey = new DataColumn[] { (oDsDetailSelItems.Tables[0].Columns["FIELD_NAME"]) };

                // Binding to DefaultView rather than the table carries the sort into the controls,
                // and later row changes in these tables show up through the bound views.
                xtlHeaderItems.DataSource = oDsHeaderItems.Tables[0].DefaultView;
                xtlSelHeaderItems.DataSource = oDsHeaderSelItems.Tables[0].DefaultView;
                xtlDetailItems.DataSource = oDsDetailItems.Tables[0].DefaultView;
                xtlSelDetailItems.DataSource = oDsDetailSelItems.Tables[0].DefaultView;

                // Delete and view start disabled because both selected tables are empty at this
                // point.
                btnDel.Enabled = false;
                btnView.Enabled = false;

            }
            catch (Exception ex)
            {
                // Logging has its own guard, so an error while writing the log cannot escape this
                // method; the form carries on with whatever state the failed step left.
                try
                {
                    // Passes the exception text, its message, an operation label, the form's Name
                    // and the module name Masters to the shared logger. Log entries from here
                    // carry the label ConstructDefaultDisplayDataSet, not this method's own name.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ConstructDefaultDisplayDataSet", this.Name, "Masters");
                }
                catch
                {
                }
            }
        }
    }
}
