/*
 * Reads the function rights of OBJECT_USERSECURITY, shows every user group's Yes / No /
 * Unspecified value for each right on one object in an editable grid, and writes the grid back to
 * USER_GROUP_ACCESS on OK. GroupRights does the reading, the building of the group × rights table
 * and the saving. frmFunctionalSecurity binds that table to its grid and gets the object from the
 * overridable ObjectType and ObjectIds. Its subclasses change only those: the master-list form
 * keeps rights under '-1' for a set of lists, and the module forms use their own module number.
 * frmSelectionWindow lists the rights given on a selection and prints them page by page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WSecurity
{
    /// <summary>
    /// The function rights of the user groups on one object, as the security dialogs show and save
    /// them: one row per group, one column per right of OBJECT_USERSECURITY (OBJECT_TYPE 'FUN'),
    /// each Yes, No or Unspecified; saved as rows of USER_GROUP_ACCESS, which CSecurity reads.
    /// </summary>
    internal static class GroupRights
    {
        /// <summary>
        /// Load writes these exact texts and the grid's combo items use them. Save maps Yes to 1
        /// and No to 0, and any other text to no row at all.
        /// </summary>
        internal const string Yes = "Yes", No = "No", Unspecified = "Unspecified";

        /// <summary>
        /// Returns null when GetData does not report 1. The ORDER BY on SECURITY_ID fixes the order
        /// of the grid's right columns.
        /// </summary>
        internal static DataTable Rights(Shared.Tools oTools, ref string rsErr)
        {
            DataSet oDs = new DataSet();
            if (oTools.GetData(oTools.Native, new[] { "*,SELECT SECURITY_ID, FIELD_NAME, FIELD_DESC FROM OBJECT_USERSECURITY WHERE OBJECT_TYPE = 'FUN' ORDER BY SECURITY_ID" }, ref oDs, ref rsErr) != 1)
                return null;
            return oDs.Tables[0];
        }

        /// <summary>Groups × rights of the object (sObjectType, iObjectId).</summary>
        internal static DataTable Load(Shared.Tools oTools, DataTable oRights, string sObjectType, int iObjectId, ref string rsErr)
        {
            DataSet oDs = new DataSet();
            DataTable oAccess = null;
            // Both reads must succeed, or null comes back and FillRights shows rsErr. GROUP_CODE
            // IS NOT NULL leaves out the rows given to a single login, so those are neither shown
            // nor touched by Save.
            if (oTools.GetData(oTools.Native, new[] { "*,SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_DESC" }, ref oDs, ref rsErr) != 1
                || oTools.RunParameterised("SELECT GROUP_CODE, SECURITY_ID, VALUE FROM USER_GROUP_ACCESS WHERE OBJECT_TYPE = $1::citext AND OBJECT_ID = $2 AND GROUP_CODE IS NOT NULL",
                    ref oAccess, ref rsErr, sObjectType, iObjectId) != 1)
                return null;
            // Adding oAccess here makes it oDs.Tables[1], which the lookup below reads.
            oDs.Tables.Add(oAccess);
            DataTable oDt = new DataTable("GROUP_SECURITY");
            // GROUP_CODE gets no grid column, because the grid does not generate columns. It is
            // still carried in each row for Save.
            oDt.Columns.Add("GROUP_CODE", typeof(int));
            oDt.Columns.Add("User Group", typeof(string));
            // The columns are named by FIELD_DESC, so each FIELD_DESC must be unique and must
            // differ from "GROUP_CODE" and "User Group", or Columns.Add fails.
            foreach (DataRow oRight in oRights.Rows)
                oDt.Columns.Add(oRight["FIELD_DESC"].ToString(), typeof(string));
            foreach (DataRow oGroup in oDs.Tables[0].Rows)
            {
                DataRow oRow = oDt.NewRow();
                oRow["GROUP_CODE"] = oGroup["GROUP_CODE"];
                oRow["User Group"] = oGroup["GROUP_DESC"];
                foreach (DataRow oRight in oRights.Rows)
                {
                    // The filter text is built from the two numbers. For group 4 and right 12 it
                    // reads "GROUP_CODE = 4 AND SECURITY_ID = 12". If several rows match, the
                    // first one decides.
                    DataRow[] oSet = oDs.Tables[1].Select("GROUP_CODE = " + oGroup["GROUP_CODE"] + " AND SECURITY_ID = " + oRight["SECURITY_ID"]);
                    // A missing row counts as 2. That value, or a stored VALUE of 2 or any other
                    // number, shows as Unspecified.
                    int iValue = oSet.Length > 0 ? Convert.ToInt32(oSet[0]["VALUE"]) : 2;
                    oRow[oRight["FIELD_DESC"].ToString()] = iValue == 1 ? Yes : iValue == 0 ? No : Unspecified;
                }
                oDt.Rows.Add(oRow);
            }
            oDt.AcceptChanges();
            return oDt;
        }

        /// <summary>Replaces the group rights of each object of aObjectIds with those of oDt; Unspecified leaves no row.</summary>
        internal static int Save(Shared.Tools oTools, DataTable oRights, DataTable oDt, string sObjectType, IEnumerable<int> aObjectIds, ref string rsErr)
        {
            // Each statement is paired with its parameter values, and all of them go to
            // ExecuteParameterised in one call.
            List<KeyValuePair<string, object[]>> aSQL = new List<KeyValuePair<string, object[]>>();
            foreach (int iObjectId in aObjectIds)
            {
                foreach (DataRow oRow in oDt.Rows)
                {
                    int iGroup = Convert.ToInt32(oRow["GROUP_CODE"]);
                    // For each object, the group's rows are deleted before its new ones are
                    // inserted, so saving twice never doubles rows. Groups not in oDt and rows
                    // given to a login are not touched. Example: 2 objects and 3 groups, each with
                    // 2 rights set to Yes or No, give 6 deletes and 12 inserts.
                    aSQL.Add(new KeyValuePair<string, object[]>("DELETE FROM USER_GROUP_ACCESS WHERE OBJECT_TYPE = $1::citext AND OBJECT_ID = $2 AND GROUP_CODE = $3",
                        new object[] { sObjectType, iObjectId, iGroup }));
                    foreach (DataRow oRight in oRights.Rows)
                    {
                        string sValue = Convert.ToString(oRow[oRight["FIELD_DESC"].ToString()]);
                        if (sValue == Yes || sValue == No)
                            aSQL.Add(new KeyValuePair<string, object[]>("INSERT INTO USER_GROUP_ACCESS (OBJECT_TYPE, OBJECT_ID, SECURITY_ID, GROUP_CODE, VALUE) VALUES ($1, $2, $3, $4, $5)",
                                new object[] { sObjectType, iObjectId, Convert.ToInt32(oRight["SECURITY_ID"]), iGroup, sValue == Yes ? 1 : 0 }));
                    }
                }
            }
            // This is reached only with no objects or no group rows. It reports success without
            // calling the database.
            if (aSQL.Count == 0)
                return 1;
            return oTools.ExecuteParameterised(ref rsErr, aSQL.ToArray());
        }
    }

    /// <summary>
    /// Functional security of a module (eMoudule): which rights each user group has on the module's
    /// functions (Function -1: every function of the module), saved on OK.
    /// </summary>
    public class frmFunctionalSecurity : Form
    {
        /// <summary>
        /// Until a caller sets it, the value -1 makes ObjectType "-1", the every-module rows.
        /// Callers must set it before the form loads, since Load reads it.
        /// </summary>
        public Shared.NucleusEnumerators.Nucleus_Objects eMoudule = (Shared.NucleusEnumerators.Nucleus_Objects)(-1);
        protected Shared.Tools oTools;
        protected Label lblObject;
        protected NumericUpDown nudFunction;
        protected DataGridView grdRights;
        private DataTable oRights, oDtGroups;

        public frmFunctionalSecurity(ref Shared.Tools roTools)
        {
            oTools = roTools;
            Text = "Functional Security";
            ClientSize = new Size(620, 400);
            MinimizeBox = false;
            lblObject = new Label { Name = "lblObject", Location = new Point(12, 12), AutoSize = true };
            Label lblFunction = new Label { Name = "lblFunction", Text = "Function (-1 = all):", Location = new Point(12, 42), AutoSize = true };
            // Minimum -1 lets the user pick the every-function id. Each change reloads the grid
            // from the database, so unsaved edits for the previous function are lost.
            nudFunction = new NumericUpDown { Name = "nudFunction", Location = new Point(140, 40), Width = 90, Minimum = -1, Maximum = 100000, Value = -1 };
            nudFunction.ValueChanged += (s, e) => FillRights();
            grdRights = new DataGridView
            {
                Name = "grdRights", Location = new Point(12, 72), Size = new Size(596, 282), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AutoGenerateColumns = false, RowHeadersVisible = false
            };
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(440, 364), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(528, 364), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            // The form closes only when the save succeeds. On failure it stays open after showing
            // the error.
            btnOk.Click += (s, e) => { if (SaveRights()) { DialogResult = DialogResult.OK; Close(); } };
            btnCancel.Click += (s, e) => Close();
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblObject, lblFunction, nudFunction, grdRights, btnOk, btnCancel });
            // Filling runs on Load rather than in the constructor, so that the settings of
            // subclasses and callers (module, master key, level) are in place first.
            Load += (s, e) => { lblObject.Text = ObjectCaption; FillRights(); };
        }

        /// <summary>Object type the rights are kept under: the module's number.</summary>
        protected virtual string ObjectType { get { return ((int)eMoudule).ToString(); } }
        protected virtual string ObjectCaption { get { return "Module: " + eMoudule; } }
        /// <summary>The objects that get the rights on OK.</summary>
        protected virtual IEnumerable<int> ObjectIds { get { return new[] { (int)nudFunction.Value }; } }

        protected void FillRights()
        {
            string sErr = string.Empty;
            // The rights list is read once and kept. If it fails it stays null and is read again
            // on the next fill. The group table is reloaded on every call.
            oRights = oRights ?? GroupRights.Rights(oTools, ref sErr);
            // Only the first object is loaded. When ObjectIds yields several lists, the grid shows
            // the first one's rights and Save writes the grid to all of them.
            oDtGroups = oRights == null ? null : GroupRights.Load(oTools, oRights, ObjectType, ObjectIds.First(), ref sErr);
            if (oDtGroups == null)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The columns are rebuilt before binding, and each DataPropertyName ties a column to
            // the same-named column of oDtGroups.
            grdRights.Columns.Clear();
            grdRights.Columns.Add(new DataGridViewTextBoxColumn { Name = "User Group", DataPropertyName = "User Group", HeaderText = "User Group", ReadOnly = true, Width = 160 });
            foreach (DataRow oRight in oRights.Rows)
            {
                string sName = oRight["FIELD_DESC"].ToString();
                DataGridViewComboBoxColumn oColumn = new DataGridViewComboBoxColumn { Name = sName, DataPropertyName = sName, HeaderText = sName, Width = 84 };
                oColumn.Items.AddRange(GroupRights.Yes, GroupRights.No, GroupRights.Unspecified);
                grdRights.Columns.Add(oColumn);
            }
            grdRights.DataSource = oDtGroups;
        }

        private bool SaveRights()
        {
            // Nothing loaded means nothing to save, and the dialog stays open.
            if (oDtGroups == null)
                return false;
            // Committing the grid cell and then the binding edit moves the last changed value into
            // oDtGroups before Save reads it.
            grdRights.EndEdit();
            BindingContext[oDtGroups].EndCurrentEdit();
            string sErr = string.Empty;
            if (GroupRights.Save(oTools, oRights, oDtGroups, ObjectType, ObjectIds, ref sErr) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Security of the master lists: the rights of the groups on the selected master list, on every
    /// list of the selected group, or on every list for the root (oDsStructure: the Masters rows of
    /// the security tree). A list is known by its navigator id (MASTER_KEY), which the lists pass to
    /// CSecurity under whichever module they name, so the rights are kept for every module ('-1').
    /// </summary>
    public class frmMasterSecurity : frmFunctionalSecurity
    {
        public string sMasterString = "Masters";
        public int iMasterKey = 0;
        public int iParentMasterKey = -1;
        public int iLevel = -1;
        public DataSet oDsStructure = new DataSet();

        public frmMasterSecurity(ref Shared.Tools roTools) : base(ref roTools)
        {
            Text = "Master Security";
            eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Masters;
            nudFunction.Visible = false;
            // lblFunction is a local of the base constructor, so it is found by its Name.
            Controls.Find("lblFunction", false)[0].Visible = false;
        }

        /// <summary>
        /// Master-list rights are kept for every module, so they match whichever module a list
        /// passes to CSecurity.
        /// </summary>
        protected override string ObjectType { get { return "-1"; } }
        protected override string ObjectCaption { get { return sMasterString; } }

        protected override IEnumerable<int> ObjectIds
        {
            get
            {
                // Level 1, or a structure without PARENT_MASTER_KEY, uses iMasterKey alone.
                // Otherwise the root (-1) takes every list that has a parent, and a group takes
                // its children. Example: with rows (10, parent 3), (11, parent 3) and (3, parent
                // 0), root and group 3 both give {10, 11}.
                if (iLevel != 1 && oDsStructure.Tables.Count > 0 && oDsStructure.Tables[0].Columns.Contains("PARENT_MASTER_KEY"))
                {
                    string sFilter = iLevel == -1 ? "PARENT_MASTER_KEY > 0" : "PARENT_MASTER_KEY = " + iMasterKey;
                    int[] aLists = oDsStructure.Tables[0].Select(sFilter).Select(r => Convert.ToInt32(r["MASTER_KEY"])).Distinct().ToArray();
                    // If no child list is found, the code falls back to iMasterKey, so ObjectIds
                    // is never empty.
                    if (aLists.Length > 0)
                        return aLists;
                }
                return new[] { iMasterKey };
            }
        }
    }

    /// <summary>
    /// The security report of the selection: every right given on it (the document level iGenoKey, the
    /// master lists sMasterKeys, or the module iObjectId), by group or login, with a Print button.
    /// </summary>
    public class frmSelectionWindow : Form
    {
        private Shared.Tools oTools;
        private DataGridView grdReport;
        private DataTable oDtReport;

        public frmSelectionWindow(ref Shared.Tools roTools, int iObjectId, int iGenoKey, string sMasterKeys, bool bDatasetReq)
        {
            oTools = roTools;
            Text = "Security Report";
            ClientSize = new Size(640, 420);
            grdReport = new DataGridView
            {
                Name = "grdReport", Location = new Point(12, 12), Size = new Size(616, 362), ReadOnly = true, AllowUserToAddRows = false,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            Button btnPrint = new Button { Name = "btnPrint", Text = "Print", Location = new Point(460, 384), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(548, 384), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnPrint.Click += (s, e) => Print();
            btnClose.Click += (s, e) => Close();
            CancelButton = btnClose;
            Controls.AddRange(new Control[] { grdReport, btnPrint, btnClose });

            List<string> aWhere = new List<string>();
            List<object> aValues = new List<object>();
            // The conditions are OR-ed, and each placeholder number is the position of its value
            // in aValues. Example: iGenoKey 5 with sMasterKeys "3,x,4" gives $1 = 5 and $2 = {3,
            // 4}, and "x" is skipped.
            if (iGenoKey != -1)
            {
                aValues.Add(iGenoKey);
                aWhere.Add("(A.OBJECT_TYPE = 'DOC' AND A.OBJECT_ID = $" + aValues.Count + ")");
            }
            List<int> aKeys = new List<int>();
            foreach (string sKey in (sMasterKeys ?? string.Empty).Split(','))
                if (int.TryParse(sKey.Trim(), out int iKey))
                    aKeys.Add(iKey);
            if (aKeys.Count > 0)
            {
                aValues.Add(aKeys.ToArray());
                // The -1 rows are included because they apply to every list.
                aWhere.Add("(A.OBJECT_TYPE = '-1' AND (A.OBJECT_ID = ANY($" + aValues.Count + ") OR A.OBJECT_ID = -1))");
            }
            // The module condition is used only when no document level is chosen.
            if (iObjectId != -1 && iGenoKey == -1)
            {
                aValues.Add(iObjectId.ToString());
                aWhere.Add("A.OBJECT_TYPE = $" + aValues.Count + "::citext");
            }
            // With nothing selected, "1 = 0" gives an empty report instead of every row.
            if (aWhere.Count == 0)
                aWhere.Add("1 = 0");
            string sErr = string.Empty;
            // The LEFT JOIN keeps rows given to a login, and COALESCE then shows the login name.
            // ORDER BY 1, 2, 3 sorts by the first three output columns.
            string sSQL = "SELECT COALESCE(G.GROUP_DESC, A.LOGIN_NAME) AS \"Group / Login\", A.OBJECT_TYPE AS \"Object Type\", A.OBJECT_ID AS \"Object\", " +
                "S.FIELD_DESC AS \"Right\", CASE A.VALUE WHEN 1 THEN 'Yes' WHEN 0 THEN 'No' ELSE 'Unspecified' END AS \"Value\" " +
                "FROM USER_GROUP_ACCESS A INNER JOIN OBJECT_USERSECURITY S ON S.SECURITY_ID = A.SECURITY_ID LEFT JOIN USER_GROUP_MSTR G ON G.GROUP_CODE = A.GROUP_CODE " +
                "WHERE " + string.Join(" OR ", aWhere) + " ORDER BY 1, 2, 3, S.SECURITY_ID";
            DataTable oRows = null;
            // On failure the grid stays empty and oDtReport stays null, so Print does nothing.
            if (oTools.RunParameterised(sSQL, ref oRows, ref sErr, aValues.ToArray()) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            oDtReport = oRows;
            grdReport.DataSource = oDtReport;
        }

        /// <summary>Prints the report as a table of text lines, as many pages as it needs.</summary>
        private void Print()
        {
            if (oDtReport == null)
                return;
            using (System.Drawing.Printing.PrintDocument oDoc = new System.Drawing.Printing.PrintDocument { DocumentName = Text })
            {
                // The handler captures iRow, so each page continues where the previous one
                // stopped. The header is drawn only while iRow is still 0, which normally means
                // only on the first page.
                int iRow = 0;
                oDoc.PrintPage += (s, e) =>
                {
                    using (Font oFont = new Font(FontFamily.GenericMonospace, 9))
                    {
                        float y = e.MarginBounds.Top;
                        float fLine = oFont.GetHeight(e.Graphics);
                        if (iRow == 0)
                        {
                            e.Graphics.DrawString(string.Join(" | ", oDtReport.Columns.Cast<DataColumn>().Select(c => c.ColumnName)), oFont, Brushes.Black, e.MarginBounds.Left, y);
                            y += fLine * 2;
                        }
                        // A row is drawn only if its whole line height fits above the bottom
                        // margin. The rest waits for the next page.
                        while (iRow < oDtReport.Rows.Count && y + fLine <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(string.Join(" | ", oDtReport.Rows[iRow].ItemArray.Select(o => Convert.ToString(o))), oFont, Brushes.Black, e.MarginBounds.Left, y);
                            y += fLine;
                            iRow++;
                        }
                        // Setting HasMorePages to true makes PrintDocument raise PrintPage again
                        // for the next page.
                        e.HasMorePages = iRow < oDtReport.Rows.Count;
                    }
                };
                // Any exception from printing is shown in a message box instead of leaving the
                // form.
                try
                {
                    oDoc.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}

namespace CertificationBreakdownStructure
{
    /// <summary>Functional security of the certification module (CRMS).</summary>
    public class frmCBSFunctionalSecurity : WSecurity.frmFunctionalSecurity
    {
        public enum DefaultFunSecurity
        {
            CRMS = 17
        }

        /// <summary>
        /// The field is public, so a caller can change the module before Load. Its number (17 for
        /// CRMS) becomes the object type.
        /// </summary>
        public DefaultFunSecurity oCBSDFS = DefaultFunSecurity.CRMS;

        public frmCBSFunctionalSecurity(ref Shared.Tools roTools) : base(ref roTools)
        {
            Text = "Certification Functional Security";
        }

        protected override string ObjectType { get { return ((int)oCBSDFS).ToString(); } }
        protected override string ObjectCaption { get { return "Module: " + oCBSDFS; } }
    }
}

namespace WrenchBlog
{
    /// <summary>Functional security of the blog module.</summary>
    public class frmBLOGFunctionalSecurity : WSecurity.frmFunctionalSecurity
    {
        public frmBLOGFunctionalSecurity(ref Shared.Tools roTools) : base(ref roTools)
        {
            Text = "Blog Functional Security";
        }

        /// <summary>
        /// The object type comes from Shared.Enumerators.Objects.BLOG instead of eMoudule, and the
        /// caption is fixed.
        /// </summary>
        protected override string ObjectType { get { return ((int)Shared.Enumerators.Objects.BLOG).ToString(); } }
        protected override string ObjectCaption { get { return "Module: Blog"; } }
    }
}

namespace Dash_Board
{
    /// <summary>Functional security of the dashboard module.</summary>
    public class frmDashboardFunctionalSecurity : WSecurity.frmFunctionalSecurity
    {
        public frmDashboardFunctionalSecurity(ref Shared.Tools roTools) : base(ref roTools)
        {
            Text = "Dashboard Functional Security";
            // Setting eMoudule is enough here, since the base ObjectType and caption are both
            // derived from it.
            eMoudule = Shared.NucleusEnumerators.Nucleus_Objects.Dashboard;
        }
    }
}
