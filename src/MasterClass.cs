/*
 * Builds the in-memory catalogue of master screens that a navigation view can list. CreateNavData
 * fills a new DataTable with one row per master. Each row carries a section label taken from
 * Sections, an integer ID that serves as the primary key, a name, a description, an image number
 * and a preview number. Column names come from MasterFields, so the builder and any reader of the
 * table use the same strings. The method always adds 48 rows, plus four optional groups that are
 * added only when the matching integration flag on the passed Shared.Tools object equals exactly
 * 1.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Shared;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Timers;

using UserManagement;
using NumberGenerator;
using LevelManager;
using Document; 

namespace Masters
{
    /// <summary>
    /// The navigation table comes from the static CreateNavData, so callers do not need a
    /// MasterClass instance to get it.
    /// </summary>
    public class MasterClass
    {
        #region Constructor
        /// <summary>
        /// Creating an instance sets nothing up, and none of the static members read instance
        /// state.
        /// </summary>
        public MasterClass()
        {
        }
        #endregion
        /// <summary>
        /// Section labels written into the Section column. These are static fields, not constants,
        /// so code in the same assembly can reassign them. CreateNavData reads them each time it
        /// runs, so a changed label appears only in tables built after the change; rows already
        /// built keep the old text.
        /// </summary>
        internal static class Sections
        {
            /// <summary>
            /// Each label is stored exactly as written, so code that compares Section values must
            /// match case and spacing exactly, such as the space in "Over View".
            /// </summary>
            public static string OverView = "Over View";
            public static string Resources = "Resources";
            /// <summary>
            /// The stored text here is "Document", singular, which differs from the field name.
            /// Code that filters the table by section should compare against this field rather than
            /// retyping the text.
            /// </summary>
            public static string Documents = "Document";
            public static string Scheduling = "Scheduling";
            /// <summary>
            /// Labels may contain spaces; this one is stored as "Custom Characteristics", with a
            /// space and capital letters exactly as shown.
            /// </summary>
            public static string CustomCharacteristics = "Custom Characteristics";
            public static string Checklist = "Checklist";
            public static string ChangeManagement = "Change Management";
            public static string Others = "Others";
            public static string NumberGeneration = "Number Generation";
            public static string Project = "Project";
            public static string Part = "Part";
            public static string ProductStructure = "Product Structure";
            /// <summary>
            /// The stored label is "CRMS", not the field name. Rows added under the
            /// IntegrateCertification flag carry this text in their Section column.
            /// </summary>
            public static string CertificationStructure = "CRMS";
            /// <summary>
            /// Rows added under the IntegrateBlog flag carry the label "Ideation", which again
            /// differs from the field name.
            /// </summary>
            public static string WrenchBlog = "Ideation";
        }

        /// <summary>
        /// Column names shared by the builder and the readers of the table. As const strings they
        /// are compiled into each place that uses them, so renaming one here changes every lookup
        /// built from the constant. A reader that hard-codes the text instead would no longer find
        /// the column.
        /// </summary>
        internal static class MasterFields
        {
            /// <summary>
            /// Names the Int32 key column. CreateNavData makes it the primary key, so each value
            /// may appear only once in a table.
            /// </summary>
            public const string ID = "ID";
            /// <summary>
            /// Names the string column that holds a label from Sections. The column has no
            /// constraint, so many rows share each label.
            /// </summary>
            public const string Section = "Section";
            public const string Name = "Name";
            public const string Description = "Description";
            /// <summary>
            /// Names an Int32 column. Rows assign it either an int or a numeric string, and the
            /// column converts the string to a number when it is stored.
            /// </summary>
            public const string ImageID = "ImageID";
            /// <summary>
            /// Names an Int32 column that repeats the row's ID in most rows. No constraint ties the
            /// two columns together.
            /// </summary>
            public const string PreviewID = "PreviewID";
        }

        /// <summary>
        /// Numbered from 1, so a default-initialized OpenMode variable holds 0, which matches none
        /// of the four named members.
        /// </summary>
        public enum OpenMode
        {
            Add = 1,
            Edit = 2,
            Remove = 3,
            View = 4
        }
        /// <summary>
        /// Also starts at 1, so default(ObjectTypes) is 0 and is not one of the four listed
        /// members. CreateNavData does not use these values.
        /// </summary>
        public enum ObjectTypes
        {
            Document = 1,
            Task = 2,
            DCR = 3,
            DCN = 4,
        }
        private frmVendorListNew ofVendorListView;

        /// <summary>
        /// Builds and returns a new DataTable named "Masters" on every call. Nothing is cached, so
        /// each caller gets a separate table. roTools is only read, for its four integration flags,
        /// and the method never reassigns it. Rows keep the order in which the code adds them,
        /// which is neither sorted by ID nor grouped by section. A reader that needs either order
        /// must sort or filter, for example through a DataView on ID or Section.
        /// </summary>
        internal static DataTable CreateNavData(ref Shared.Tools roTools)
        {
            System.Data.DataTable loTable;
            // The name given here is what the table reports as TableName, and it is the name used
            // if the table is placed in a DataSet.
            loTable = new System.Data.DataTable("Masters");

            System.Data.DataColumn loColumn;
            // Columns are created in this order, Section first, then ID, Name, Description,
            // ImageID and PreviewID. Positional access such as ItemArray[1] for ID depends on this
            // order, so reordering these calls shifts every index.
            loColumn = loTable.Columns.Add(MasterClass.MasterFields.Section, typeof(System.String));

            // ID is typed Int32, so the int literals assigned below are stored as they are, and
            // the column can serve as a numeric key.
            loColumn = loTable.Columns.Add(MasterClass.MasterFields.ID, typeof(System.Int32));

            loColumn = loTable.Columns.Add(MasterClass.MasterFields.Name, typeof(System.String));

            loColumn = loTable.Columns.Add(MasterClass.MasterFields.Description, typeof(System.String));

            loColumn = loTable.Columns.Add(MasterClass.MasterFields.ImageID, typeof(System.Int32));

            loColumn = loTable.Columns.Add(MasterClass.MasterFields.PreviewID, typeof(System.Int32));

            // With ID as the primary key, Rows.Add rejects a second row with the same ID by
            // throwing a ConstraintException. For example, adding another row with ID 67 would
            // throw at its Rows.Add call, and the rows added before it would stay in the table.
            // The key also lets callers find a row with Rows.Find(id). The 64 IDs used below are
            // all distinct.
            loTable.PrimaryKey = new DataColumn[] { loTable.Columns[MasterClass.MasterFields.ID] };

            // One variable is reused for every entry. Each block clears it, asks the table for a
            // fresh row with the schema above, fills all six columns and adds the row.
            System.Data.DataRow loRow = null;

            // NewRow returns a detached row that has the table's columns. It becomes part of the
            // table only at Rows.Add, so a row that is built but never added is dropped.
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Resources ;
            loRow[MasterClass.MasterFields.ID] = 67;
            // Name and Description are plain text stored as given. Only ID is constrained, so two
            // rows could share a name without error.
            loRow[MasterClass.MasterFields.Name] = "Customers"; 
            loRow[MasterClass.MasterFields.Description] = "Shows the details of Customers.";
            // Resources rows assign ImageID as an int. Later rows assign a string such as "5".
            // Both end up as an Int32 value because the column converts the string when it is
            // stored. A string that does not parse as an integer would throw at this assignment
            // instead.
            loRow[MasterClass.MasterFields.ImageID] = 11;
            // PreviewID repeats the ID here, 67 and 67. Nothing in the table forces the two values
            // to match.
            loRow[MasterClass.MasterFields.PreviewID] = 67;
            loTable.Rows.Add(loRow);

            loRow = null;
            // Resources IDs are added as 67, 71, 69, 68, 70, so the rows of even this one group
            // are not in ID order.
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Resources;
            loRow[MasterClass.MasterFields.ID] = 71;
            loRow[MasterClass.MasterFields.Name] = "Vendors";
            loRow[MasterClass.MasterFields.Description] = "Shows the details of Vendors.";
            loRow[MasterClass.MasterFields.ImageID] = 11;
            loRow[MasterClass.MasterFields.PreviewID] = 71;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Resources;
            loRow[MasterClass.MasterFields.ID] = 69;
            loRow[MasterClass.MasterFields.Name] = "Other Unit";
            loRow[MasterClass.MasterFields.Description] = "Shows the details of other unit.";
            loRow[MasterClass.MasterFields.ImageID] = 11;
            loRow[MasterClass.MasterFields.PreviewID] = 69;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow(); 
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Resources;
            loRow[MasterClass.MasterFields.ID] = 68;
            loRow[MasterClass.MasterFields.Name] = "Meeting Boards";
            loRow[MasterClass.MasterFields.Description] = "Shows the details of Meeting Board.";
            loRow[MasterClass.MasterFields.ImageID] = 11;
            loRow[MasterClass.MasterFields.PreviewID] = 68;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Resources;
            loRow[MasterClass.MasterFields.ID] = 70;
            loRow[MasterClass.MasterFields.Name] = "Timesheet Approvers";
            loRow[MasterClass.MasterFields.Description] = "Shows the list of Approvers.";
            loRow[MasterClass.MasterFields.ImageID] = 11;
            loRow[MasterClass.MasterFields.PreviewID] = 70;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // Documents rows store the text "Document", which comes from Sections.Documents.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 36;
            loRow[MasterClass.MasterFields.Name] = "Approval Requirement Code";
            loRow[MasterClass.MasterFields.Description] = "Details of Approval Requirement Code";
            // The string "5" is converted to the Int32 value 5 when stored, so this row reads back
            // the same kind of value as the int 11 used in the Resources rows.
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 36;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 37;
            loRow[MasterClass.MasterFields.Name] = "Approval Status Code";
            loRow[MasterClass.MasterFields.Description] = "Details of Approval Status Code";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 37;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 39;
            loRow[MasterClass.MasterFields.Name] = "Internal Approval Status Code";
            loRow[MasterClass.MasterFields.Description] = "Details of Internal Status Code";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 39;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // Others rows are added in several separate runs through the method rather than in one
            // block, so they are spread through Rows. Showing them together needs a filter or sort
            // on the Section column.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 53;
            loRow[MasterClass.MasterFields.Name] = "Revision Series";
            loRow[MasterClass.MasterFields.Description] = "Details of Revision Series";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 53;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 87;
            loRow[MasterClass.MasterFields.Name] = "Submittal Document Type";
            loRow[MasterClass.MasterFields.Description] = "Details of Submittal Document Type";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 87;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 42;
            loRow[MasterClass.MasterFields.Name] = "Sheet Sizes";
            loRow[MasterClass.MasterFields.Description] = "Details of Sheet Sizes";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 42;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 40;
            loRow[MasterClass.MasterFields.Name] = "Life Cycle Status";
            loRow[MasterClass.MasterFields.Description] = "Details of LifeCycle Status";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 40;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 41;
            loRow[MasterClass.MasterFields.Name] = "Link File Type";
            loRow[MasterClass.MasterFields.Description] = "Details of Link File Types";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 41;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents;
            loRow[MasterClass.MasterFields.ID] = 38;
            loRow[MasterClass.MasterFields.Name] = "Attachment Purpose";
            // This description starts with a space, and it is stored with that space because
            // nothing in the method trims values.
            loRow[MasterClass.MasterFields.Description] = " Details of Attachment Purpose";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 38;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // The Custom Characteristics rows are added with IDs 34, 30, 32, 81, 35, 31, so a
            // row's position says nothing about its ID.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 34;
            loRow[MasterClass.MasterFields.Name] = "Classes";
            loRow[MasterClass.MasterFields.Description] = "Details of Classes.";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 34;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 30;
            loRow[MasterClass.MasterFields.Name] = "Characteristics";
            loRow[MasterClass.MasterFields.Description] = "Details of Characteristics.";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 30;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 32;
            loRow[MasterClass.MasterFields.Name] = "Class-Characteristics Link";
            loRow[MasterClass.MasterFields.Description] = "Details of Class-Characteristics Link.";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 32;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 81;
            // The text in parentheses is part of the stored Name and Description. Nothing in this
            // method acts on it or removes the row for any platform.
            loRow[MasterClass.MasterFields.Name] = "Dependencies (Applicable only in web)";
            loRow[MasterClass.MasterFields.Description] = "Dependencies (Applicable only in web).";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 81;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 35;
            loRow[MasterClass.MasterFields.Name] = "Object-Class Link";
            loRow[MasterClass.MasterFields.Description] = "Details of Object-Class Link.";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 35;
            loTable.Rows.Add(loRow);
            
            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CustomCharacteristics;
            loRow[MasterClass.MasterFields.ID] = 31;
            loRow[MasterClass.MasterFields.Name] = "Characteristics Security";
            loRow[MasterClass.MasterFields.Description] = "Details of Characteristics Security.";
            loRow[MasterClass.MasterFields.ImageID] = "4";
            loRow[MasterClass.MasterFields.PreviewID] = 31;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // The Change Management rows all use ImageID 1 and IDs 21 to 24. The IDs are added in
            // the order 21, 24, 22, 23.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ChangeManagement;
            loRow[MasterClass.MasterFields.ID] = 21;
            loRow[MasterClass.MasterFields.Name] = "Cause Code Master";
            loRow[MasterClass.MasterFields.Description] = "Cause Code Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "1";
            loRow[MasterClass.MasterFields.PreviewID] = 21;
            loTable.Rows.Add(loRow);

            loRow = null ;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ChangeManagement;
            loRow[MasterClass.MasterFields.ID] = 24;
            loRow[MasterClass.MasterFields.Name] = "Reason for Change";
            loRow[MasterClass.MasterFields.Description] = "Details of Reason for Change";
            loRow[MasterClass.MasterFields.ImageID] = "1";
            loRow[MasterClass.MasterFields.PreviewID] = 24;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ChangeManagement;
            loRow[MasterClass.MasterFields.ID] = 22;
            loRow[MasterClass.MasterFields.Name] = "Change Request Narrations";
            loRow[MasterClass.MasterFields.Description] = "Change Request Narrations Details";
            loRow[MasterClass.MasterFields.ImageID] = "1";
            loRow[MasterClass.MasterFields.PreviewID] = 22;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ChangeManagement;
            loRow[MasterClass.MasterFields.ID] = 23;
            loRow[MasterClass.MasterFields.Name] = "CP Category Master";
            loRow[MasterClass.MasterFields.Description] = "CP Category Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "1";
            loRow[MasterClass.MasterFields.PreviewID] = 23;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // This run of Others rows continues after the Change Management block, and more Others
            // rows follow later in the method.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 50;
            loRow[MasterClass.MasterFields.Name] = "Disciplines Master";
            loRow[MasterClass.MasterFields.Description] = "Disciplines Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 50;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 47;
            loRow[MasterClass.MasterFields.Name] = "Action Type Master";
            loRow[MasterClass.MasterFields.Description] = "Action Type Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 47;
            loTable.Rows.Add(loRow);

            loRow = null; 
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 52;
            loRow[MasterClass.MasterFields.Name] = "Print Purpose Master";
            loRow[MasterClass.MasterFields.Description] = "Print Purpose Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 52;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 48;
            loRow[MasterClass.MasterFields.Name] = "Activity Master";
            loRow[MasterClass.MasterFields.Description] = "Activity Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 48;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 56;
            loRow[MasterClass.MasterFields.Name] = "Unit of Measure Master";
            loRow[MasterClass.MasterFields.Description] = "Unit of Measure Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 56;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // Project Position Master uses ImageID 7, while the other two Project rows added
            // later, 66 and 65, use 10. So ImageID follows the section in most rows, but not in
            // all of them.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Project;
            loRow[MasterClass.MasterFields.ID] = 64;
            loRow[MasterClass.MasterFields.Name] = "Project Position Master";
            loRow[MasterClass.MasterFields.Description] = "Project Position Master";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 64;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 51;
            loRow[MasterClass.MasterFields.Name] = "List of Comments";
            loRow[MasterClass.MasterFields.Description] = "List of Comments Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 51;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 74;
            loRow[MasterClass.MasterFields.Name] = "Configurable Report Template Master";
            loRow[MasterClass.MasterFields.Description] = "Configurable Report Template Master";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 74;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 49;
            loRow[MasterClass.MasterFields.Name] = "Custom Report Template Master";
            loRow[MasterClass.MasterFields.Description] = "Custom Report Template Master";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 49;
            loTable.Rows.Add(loRow);
            
            loRow = null;
            loRow = loTable.NewRow();
            // The Checklist rows use ImageID 2 and the consecutive IDs 25 and 26. They are added
            // in ascending order.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Checklist;
            loRow[MasterClass.MasterFields.ID] = 25;
            loRow[MasterClass.MasterFields.Name] = "Checklists";
            loRow[MasterClass.MasterFields.Description] = "Checklist Master";
            loRow[MasterClass.MasterFields.ImageID] = "2";
            loRow[MasterClass.MasterFields.PreviewID] = 25;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Checklist;
            loRow[MasterClass.MasterFields.ID] = 26;
            loRow[MasterClass.MasterFields.Name] = "List of Checkpoints";
            loRow[MasterClass.MasterFields.Description] = "List of Checkpoints";
            loRow[MasterClass.MasterFields.ImageID] = "2";
            loRow[MasterClass.MasterFields.PreviewID] = 26;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // The Number Generation rows use ImageID 6. They are added as 45 then 44, which is
            // descending order.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.NumberGeneration;
            loRow[MasterClass.MasterFields.ID] = 45;
            loRow[MasterClass.MasterFields.Name] = "Numbering Template Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Templates";
            loRow[MasterClass.MasterFields.ImageID] = "6";
            loRow[MasterClass.MasterFields.PreviewID] = 45;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.NumberGeneration;
            loRow[MasterClass.MasterFields.ID] = 44;
            loRow[MasterClass.MasterFields.Name] = "Block Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Blocks";
            loRow[MasterClass.MasterFields.ImageID] = "6";
            loRow[MasterClass.MasterFields.PreviewID] = 44;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            // System Master is placed in the Project section and uses ImageID 10, the same value
            // as the Project Type Master row that follows.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Project;
            loRow[MasterClass.MasterFields.ID] = 66;
            loRow[MasterClass.MasterFields.Name] = "System Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Systems";
            loRow[MasterClass.MasterFields.ImageID] = "10";
            loRow[MasterClass.MasterFields.PreviewID] = 66;
            loTable.Rows.Add(loRow);

            //To Support Multiple Project Types
            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Project;
            loRow[MasterClass.MasterFields.ID] = 65;
            loRow[MasterClass.MasterFields.Name] = "Project Type Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Project Types";
            loRow[MasterClass.MasterFields.ImageID] = "10";
            loRow[MasterClass.MasterFields.PreviewID] = 65;
            loTable.Rows.Add(loRow);
            //End of Project Type Master.

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 46;
            loRow[MasterClass.MasterFields.Name] = "Action Point Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Action Points";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 46;
            // AcceptChanges marks every row added so far as Unchanged and clears its Added state.
            // Rows added after the last AcceptChanges that runs stay Added, so the RowState of the
            // returned rows depends on which flags are set.
            loTable.Rows.Add(loRow);
            loTable.AcceptChanges();

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 55;
            loRow[MasterClass.MasterFields.Name] = "Type Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Types";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 55;
            loTable.Rows.Add(loRow);
            // Each AcceptChanges covers the whole table, not just the row added just before it.
            // Calling it again therefore only affects rows added since the previous call.
            loTable.AcceptChanges();

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 86;
            loRow[MasterClass.MasterFields.Name] = "Distribution List Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Distribution Lists";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 86;
            loTable.Rows.Add(loRow);
            loTable.AcceptChanges();

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 54;
            loRow[MasterClass.MasterFields.Name] = "Template Mapping Master";
            loRow[MasterClass.MasterFields.Description] = "Master list of Template Mapping";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 55;
            loTable.Rows.Add(loRow);
            loTable.AcceptChanges();

            loRow = null;
            loRow = loTable.NewRow();
            // The only Scheduling row. It uses ImageID 12, a value no other row uses.
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Scheduling ;
            loRow[MasterClass.MasterFields.ID] = 72;
            loRow[MasterClass.MasterFields.Name] = "Task Genealogy";
            loRow[MasterClass.MasterFields.Description] = "Task Genealogy";
            loRow[MasterClass.MasterFields.ImageID] = "12";
            loRow[MasterClass.MasterFields.PreviewID] = 72;
            loTable.Rows.Add(loRow);
            loTable.AcceptChanges();

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Documents ;
            loRow[MasterClass.MasterFields.ID] = 43;
            loRow[MasterClass.MasterFields.Name] = "Document Template Master";
            loRow[MasterClass.MasterFields.Description] = "Template Master";
            loRow[MasterClass.MasterFields.ImageID] = "5";
            loRow[MasterClass.MasterFields.PreviewID] = 43;
            loTable.Rows.Add(loRow);
            // This is the last AcceptChanges before the flag checks. The three rows that follow,
            // with IDs 78, 118 and 79, stay Added unless a later flag group runs its own
            // AcceptChanges.
            loTable.AcceptChanges();

            loRow = null;
            // Worked case: with all four flags other than 1, the method returns 48 rows. The last
            // three of them, IDs 78, 118 and 79, are still Added because no AcceptChanges follows
            // them; the other 45 are Unchanged.
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 78;
            loRow[MasterClass.MasterFields.Name] = "Calendar Master";
            loRow[MasterClass.MasterFields.Description] = "Calendar Master Details";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 78;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            // IDs do not need to be contiguous. 118 sits well above every other ID, and only the
            // primary key's uniqueness matters.
            loRow[MasterClass.MasterFields.ID] = 118;
            loRow[MasterClass.MasterFields.Name] = "Meeting Type Master";
            loRow[MasterClass.MasterFields.Description] = "Meeting Type Master";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 118;
            loTable.Rows.Add(loRow);

            loRow = null;
            loRow = loTable.NewRow();
            loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
            loRow[MasterClass.MasterFields.ID] = 79;
            loRow[MasterClass.MasterFields.Name] = "Mail Template";
            loRow[MasterClass.MasterFields.Description] = "Mail Template";
            loRow[MasterClass.MasterFields.ImageID] = "7";
            loRow[MasterClass.MasterFields.PreviewID] = 79;
            loTable.Rows.Add(loRow);

            // The Part group is added only when IntegratePart is exactly 1; 0, 2 or any other
            // value leaves out all five of its rows. Two of those rows, 82 and 83, carry the
            // Others label. Turning this flag off therefore also removes two entries from the
            // Others section, not only from Part.
            if (roTools.IntegratePart == 1) 
            {
                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Part;
                loRow[MasterClass.MasterFields.ID] = 57;
                loRow[MasterClass.MasterFields.Name] = "Part Type Master";
                loRow[MasterClass.MasterFields.Description] = "Master list of Part Types";
                loRow[MasterClass.MasterFields.ImageID] = "8";
                loRow[MasterClass.MasterFields.PreviewID] = 57;
                loTable.Rows.Add(loRow);

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Part;
                loRow[MasterClass.MasterFields.ID] = 58;
                loRow[MasterClass.MasterFields.Name] = "Shape Master";
                loRow[MasterClass.MasterFields.Description] = "Shape Master";
                loRow[MasterClass.MasterFields.ImageID] = "8";
                loRow[MasterClass.MasterFields.PreviewID] = 58;
                loTable.Rows.Add(loRow);
                // This AcceptChanges and the next one cover every row up to Source Master,
                // including IDs 78, 118 and 79. The two plant rows after them remain Added unless
                // a later group runs.
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Part;
                loRow[MasterClass.MasterFields.ID] = 59;
                loRow[MasterClass.MasterFields.Name] = "Source Master";
                loRow[MasterClass.MasterFields.Description] = "Source Master";
                loRow[MasterClass.MasterFields.ImageID] = "8";
                loRow[MasterClass.MasterFields.PreviewID] = 59;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();
                loRow = null;
                loRow = loTable.NewRow();
                // Although added under the Part flag, this row's Section is Others, so a reader
                // grouping by section shows it with the Others rows.
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
                loRow[MasterClass.MasterFields.ID] = 82;
                loRow[MasterClass.MasterFields.Name] = "Plant Master";
                loRow[MasterClass.MasterFields.Description] = "Plant List";
                loRow[MasterClass.MasterFields.ImageID] = "7";
                loRow[MasterClass.MasterFields.PreviewID] = 82;
                loTable.Rows.Add(loRow);
                // Worked case: with IntegratePart 1 and the other three flags not 1, the table
                // holds 48 + 5 = 53 rows. IDs 82 and 83 are Added and the other 51 are Unchanged.
                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.Others;
                loRow[MasterClass.MasterFields.ID] = 83;
                loRow[MasterClass.MasterFields.Name] = "Plant Attribute Master";
                loRow[MasterClass.MasterFields.Description] = "Plant Attribute Master";
                loRow[MasterClass.MasterFields.ImageID] = "7";
                loRow[MasterClass.MasterFields.PreviewID] = 83;
                loTable.Rows.Add(loRow);
            }
            //End of Part Type and Source Master.

            if (roTools.IntegrateBOM == 1) 
            {
                // Reached only when IntegrateBOM is exactly 1. Its four rows, IDs 60 to 63, go
                // under the Product Structure label and each is followed by AcceptChanges. With
                // this flag on, every row ends Unchanged, because each row in the later groups is
                // also followed by AcceptChanges.
                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ProductStructure ;
                loRow[MasterClass.MasterFields.ID] = 60;
                loRow[MasterClass.MasterFields.Name] = "BOM Group Master";
                loRow[MasterClass.MasterFields.Description] = "BOM Group Master";
                loRow[MasterClass.MasterFields.ImageID] = "9";
                loRow[MasterClass.MasterFields.PreviewID] = 60;
                loTable.Rows.Add(loRow);
                // Once this AcceptChanges runs, the earlier rows still left Added, such as the
                // plant rows or 78, 118 and 79, also become Unchanged.
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ProductStructure;
                loRow[MasterClass.MasterFields.ID] = 61;
                loRow[MasterClass.MasterFields.Name] = "BOM Usage Master";
                loRow[MasterClass.MasterFields.Description] = "BOM Usage Master";
                loRow[MasterClass.MasterFields.ImageID] = "9";
                loRow[MasterClass.MasterFields.PreviewID] = 61;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ProductStructure;
                loRow[MasterClass.MasterFields.ID] = 62;
                loRow[MasterClass.MasterFields.Name] = "Conversion Type Master";
                loRow[MasterClass.MasterFields.Description] = "Conversion Type Master";
                loRow[MasterClass.MasterFields.ImageID] = "9";
                loRow[MasterClass.MasterFields.PreviewID] = 62;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();


                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.ProductStructure;
                loRow[MasterClass.MasterFields.ID] = 63;
                loRow[MasterClass.MasterFields.Name] = "Sub Item Series Master";
                loRow[MasterClass.MasterFields.Description] = "Sub Item Series Master";
                loRow[MasterClass.MasterFields.ImageID] = "9";
                loRow[MasterClass.MasterFields.PreviewID] = 63;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

            }
            //End of BOM.

            if (roTools.IntegrateCertification == 1) 
            {
                // Added only when IntegrateCertification is exactly 1. These four rows carry the
                // "CRMS" label, ImageID 3 and IDs 29, 27, 28 and 80, which are not in ascending
                // order.
                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CertificationStructure;
                loRow[MasterClass.MasterFields.ID] = 29;
                loRow[MasterClass.MasterFields.Name] = "Record Master";
                loRow[MasterClass.MasterFields.Description] = "Record Master";
                loRow[MasterClass.MasterFields.ImageID] = "3";
                loRow[MasterClass.MasterFields.PreviewID] = 29;
                loTable.Rows.Add(loRow);
                // If neither the Part nor the BOM group ran, this AcceptChanges is the first since
                // the Documents template row. It turns IDs 78, 118 and 79 into Unchanged rows.
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CertificationStructure;
                loRow[MasterClass.MasterFields.ID] = 27;
                loRow[MasterClass.MasterFields.Name] = "Item Characteristic Master";
                loRow[MasterClass.MasterFields.Description] = "Item Characteristic Master";
                loRow[MasterClass.MasterFields.ImageID] = "3";
                loRow[MasterClass.MasterFields.PreviewID] = 27;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CertificationStructure;
                loRow[MasterClass.MasterFields.ID] = 28;
                loRow[MasterClass.MasterFields.Name] = "Item Classification Characteristic Link Master";
                loRow[MasterClass.MasterFields.Description] = "Item Classification Characteristic Link Master";
                loRow[MasterClass.MasterFields.ImageID] = "3";
                loRow[MasterClass.MasterFields.PreviewID] = 28;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.CertificationStructure;
                loRow[MasterClass.MasterFields.ID] = 80;
                loRow[MasterClass.MasterFields.Name] = "Item Class Master";
                loRow[MasterClass.MasterFields.Description] = "Item Class Master";
                loRow[MasterClass.MasterFields.ImageID] = "3";
                loRow[MasterClass.MasterFields.PreviewID] = 80;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();
            }
            //End of CRMS.

            if (roTools.IntegrateBlog == 1) 
            {
                // Added only when IntegrateBlog is exactly 1, under the "Ideation" label with
                // ImageID 13. With all four flags set to 1, the table ends with 48 + 5 + 4 + 4 + 3
                // = 64 rows, and every one is Unchanged.
                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.WrenchBlog;
                loRow[MasterClass.MasterFields.ID] = 75;
                loRow[MasterClass.MasterFields.Name] = "Categories";
                loRow[MasterClass.MasterFields.Description] = "Categories";
                loRow[MasterClass.MasterFields.ImageID] = "13";
                loRow[MasterClass.MasterFields.PreviewID] = 75;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.WrenchBlog;
                loRow[MasterClass.MasterFields.ID] = 76;
                loRow[MasterClass.MasterFields.Name] = "Rating Criterias";
                loRow[MasterClass.MasterFields.Description] = "Rating Criterias";
                loRow[MasterClass.MasterFields.ImageID] = "13";
                loRow[MasterClass.MasterFields.PreviewID] = 76;
                loTable.Rows.Add(loRow);
                loTable.AcceptChanges();

                loRow = null;
                loRow = loTable.NewRow();
                loRow[MasterClass.MasterFields.Section] = MasterClass.Sections.WrenchBlog;
                loRow[MasterClass.MasterFields.ID] = 77;
                loRow[MasterClass.MasterFields.Name] = "Rating Criteria Groups";
                loRow[MasterClass.MasterFields.Description] = "Rating Criteria Groups";
                loRow[MasterClass.MasterFields.ImageID] = "13";
                loRow[MasterClass.MasterFields.PreviewID] = 77;
                loTable.Rows.Add(loRow);
                // This call makes the whole table Unchanged whenever the Blog group runs,
                // regardless of the other flags.
                loTable.AcceptChanges();
            }
            //End of WrenchIdea.

            return loTable;
        }
    }
}
