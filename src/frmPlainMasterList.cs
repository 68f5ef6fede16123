/*
 * Provides a reusable list-and-entry screen for simple tables. A subclass passes the table, an
 * optional key column and one PlainField per column, and may fill oFixed, oInUse, oAfterChange and
 * oRemoveAlso and override BeforeSave. frmPlainMasterList reads the rows into a TreeList and adds
 * a TEXT_ column for each list or check field, so the grid shows texts instead of ids or flags.
 * frmPlainMasterEntry builds one editor per field and hands the entered values to Save on the
 * list, which checks uniqueness and writes an INSERT or UPDATE together with the oAfterChange
 * statements. List items are cached in oLists, and the cache is cleared at each fill and before
 * each entry form opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Masters
{
    /// <summary>One column of a plain master table as its list and entry form show it.</summary>
    public class PlainField
    {
        /// <summary>
        /// Text and Number are edited in a text box. Check is a check box stored as 1 or 0. List is
        /// a drop-down whose items come from ListSource. List and Check fields also get a TEXT_
        /// column in the grid.
        /// </summary>
        public enum Kinds { Text, Number, Check, List }

        public string Column;
        public string Caption;
        public Kinds Kind = Kinds.Text;
        /// <summary>
        /// Checked only by the entry form: empty text or no list choice is refused before Save. A
        /// check box always gives 1 or 0, so it is never refused.
        /// </summary>
        public bool Required;
        /// <summary>No two rows may hold the same value (case-insensitive).</summary>
        public bool Unique;
        /// <summary>For a List: "SELECT id, text FROM ..." or fixed items "1=Text;2=Number".</summary>
        public string ListSource;
        /// <summary>The values of the list SQL's parameters $1, $2, ...</summary>
        public object[] ListValues = new object[0];
        /// <summary>For a List: the list field whose chosen value is the list SQL's $1 instead (the list follows that field).</summary>
        public string DependsOn;
        /// <summary>
        /// Used only as the MaxLength of the text box for Text and Number fields.
        /// </summary>
        public int MaxLength = 100;

        /// <summary>
        /// ListValues, DependsOn and MaxLength keep their defaults here and are set on the object
        /// afterwards when needed.
        /// </summary>
        public PlainField(string sColumn, string sCaption, Kinds eKind = Kinds.Text, bool bRequired = false, bool bUnique = false, string sListSource = null)
        {
            Column = sColumn;
            Caption = sCaption;
            Kind = eKind;
            Required = bRequired;
            Unique = bUnique;
            ListSource = sListSource;
        }
    }

    /// <summary>
    /// A plain master list over one table: list, search, add, edit and remove rows through a small entry form.
    /// With a key column the key is the next number (MAX + 1); without one (link tables) a row is known by
    /// all its values, and the combination of the unique fields may occur once. Fixed values (a parent id)
    /// limit the list to one parent's rows and are written into new rows.
    /// </summary>
    public class frmPlainMasterList : Form
    {
        protected Shared.Tools oTools;
        protected string sTable;
        /// <summary>
        /// Null for a link table. Rows are then found by every field plus the oFixed columns (see
        /// RowCondition), and no key is generated on insert.
        /// </summary>
        protected string sKey;
        /// <summary>
        /// The order sets the grid columns and the entry form rows. A DependsOn field must come
        /// after the field it follows, because the entry form looks up that editor in oEditors
        /// while building and the lookup throws if the editor is not there yet.
        /// </summary>
        protected PlainField[] oFields;
        /// <summary>Column = value pairs that limit the rows and go into new rows.</summary>
        protected Dictionary<string, object> oFixed = new Dictionary<string, object>();
        /// <summary>Checks before a remove: SQL counting rows that use the key ($1) and the message when any does.</summary>
        protected List<KeyValuePair<string, string>> oInUse = new List<KeyValuePair<string, string>>();
        /// <summary>The unique fields are unique as one combination rather than each alone.</summary>
        protected bool bUniqueTogether;
        /// <summary>Statements run with every save and remove (e.g. marking a cache stale).</summary>
        protected List<string> oAfterChange = new List<string>();
        /// <summary>Further statements run with a remove (e.g. rows of link tables), key as $1.</summary>
        protected List<string> oRemoveAlso = new List<string>();

        protected ToolStrip tsMain;
        protected ToolStripButton btnAdd, btnEdit, btnRemove, btnSearch, btnClose;
        protected ToolStripComboBox tsSearch;
        protected TreeList xtlList;
        /// <summary>
        /// Replaced at each FillList. Its rows are the DataRows handed to the entry form and to
        /// RowCondition, so they hold the values as read from the database, not as edited.
        /// </summary>
        protected DataTable oTable;
        /// <summary>
        /// List items keyed by the column name, or for a dependent list by the column plus "=" and
        /// the followed value, so each followed value gets its own entry.
        /// </summary>
        readonly Dictionary<string, List<KeyValuePair<object, string>>> oLists = new Dictionary<string, List<KeyValuePair<object, string>>>();

        /// <summary>
        /// Leaves every field null and builds no controls; only the protected constructor produces
        /// a usable form.
        /// </summary>
        public frmPlainMasterList()
        {
        }

        /// <summary>
        /// The settings are stored before InitializeComponent, which reads oFields to create the
        /// grid columns. Subclasses can fill oFixed and the other lists after this returns, because
        /// they are first used when Load calls FillList.
        /// </summary>
        protected frmPlainMasterList(ref Shared.Tools roTools, string sCaption, string sTableName, string sKeyColumn, params PlainField[] oColumns)
        {
            oTools = roTools;
            sTable = sTableName;
            sKey = sKeyColumn;
            oFields = oColumns;
            InitializeComponent(sCaption);
        }

        /// <summary>
        /// List and check fields are bound to TEXT_ columns that only FillList adds, so the grid
        /// shows item texts and Yes/No. Double-clicking a node edits the focused row.
        /// </summary>
        void InitializeComponent(string sCaption)
        {
            tsMain = new ToolStrip();
            btnAdd = new ToolStripButton("Add") { Name = "btnAdd" };
            btnEdit = new ToolStripButton("Edit") { Name = "btnEdit" };
            btnRemove = new ToolStripButton("Remove") { Name = "btnRemove" };
            tsSearch = new ToolStripComboBox { Name = "tsSearch" };
            btnSearch = new ToolStripButton("Search") { Name = "btnSearch" };
            btnClose = new ToolStripButton("Close") { Name = "btnClose" };
            tsMain.Items.AddRange(new ToolStripItem[] { btnAdd, btnEdit, btnRemove, new ToolStripSeparator(),
                new ToolStripLabel("Look for"), tsSearch, btnSearch, new ToolStripSeparator(), btnClose });
            btnAdd.Click += (s, e) => AddRow();
            btnEdit.Click += (s, e) => EditRow();
            btnRemove.Click += (s, e) => RemoveRow();
            btnSearch.Click += (s, e) => FillList();
            btnClose.Click += (s, e) => Close();

            xtlList = new TreeList { Name = "xtlList", Dock = DockStyle.Fill };
            xtlList.OptionsBehavior.Editable = false;
            int i = 0;
            foreach (PlainField f in oFields)
            {
                string sField = f.Kind == PlainField.Kinds.List || f.Kind == PlainField.Kinds.Check ? "TEXT_" + f.Column : f.Column;
                xtlList.Columns.AddRange(new[] { new TreeListColumn { Name = "tlc" + f.Column, FieldName = sField, Caption = f.Caption, VisibleIndex = i++, Width = 150 } });
            }
            xtlList.DoubleClick += (s, e) => EditRow();

            Text = sCaption;
            Name = GetType().Name;
            ClientSize = new Size(700, 450);
            Controls.Add(xtlList);
            Controls.Add(tsMain);
            Load += (s, e) => FillList();
        }

        /// <summary>
        /// The parameter ($n) of a value added to oArgs; text compared with a column is compared as citext
        /// (case-insensitive, as the text columns are). Flags and enumerations go in as integers.
        /// </summary>
        protected static string Param(List<object> oArgs, object oValue, bool bCompare = true)
        {
            // Bools become 1 or 0 and enums become their int value before being added, so check
            // and enumeration columns compare as integers.
            if (oValue is bool)
                oValue = (bool)oValue ? 1 : 0;
            else if (oValue is Enum)
                oValue = Convert.ToInt32(oValue);
            oArgs.Add(oValue);
            // The number is the list length after the add, so parameters are numbered in the order
            // Param is called on the same list. For example, two oFixed entries give $1 and $2,
            // and a search then gets $3. The citext cast is only added for strings when bCompare
            // is set, so inserted and updated values keep their own type.
            return "$" + oArgs.Count + (bCompare && oValue is string ? "::citext" : "");
        }

        /// <summary>Checks the entered values and adds derived ones before a save; returns the refusal or null.</summary>
        protected virtual string BeforeSave(DataRow oOld, Dictionary<string, object> oValues)
        {
            // The base accepts everything. Overrides may change oValues, which already holds the
            // oFixed values; oOld is null for a new row.
            return null;
        }

        /// <summary>The rows of the table (the search text limits the first text column, or else the first list column), with the list texts.</summary>
        public virtual void FillList()
        {
            // Rebuilds oTable from the database on each call. The oFixed pairs and the search text
            // go into the WHERE as parameters, the rows are sorted by the first text field (or
            // else the first field), and the TEXT_ columns are then added in memory.
            string sErr = string.Empty;
            DataTable oRows = null;
            // Clearing here makes each fill read the list items again, once per list.
            oLists.Clear();
            // Starting with 1 = 1 lets each condition be appended with AND whether or not one came
            // before.
            string sWhere = " WHERE 1 = 1";
            List<object> oArgs = new List<object>();
            foreach (KeyValuePair<string, object> p in oFixed)
                sWhere += " AND " + p.Key + " = " + Param(oArgs, p.Value);
            PlainField oSearchField = oFields.FirstOrDefault(f => f.Kind == PlainField.Kinds.Text);
            if (oSearchField != null && tsSearch.Text.Trim().Length > 0)
                sWhere += " AND " + oSearchField.Column + " LIKE " + Param(oArgs, tsSearch.Text.Trim() + "%");
            string sOrder = " ORDER BY " + (oSearchField != null ? oSearchField.Column : oFields[0].Column);
            // A failed query warns and returns, leaving the previous oTable in the grid.
            if (oTools.RunParameterised("SELECT * FROM " + sTable + sWhere + sOrder, ref oRows, ref sErr, oArgs.ToArray()) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            oTable = oRows;
            foreach (PlainField f in oFields.Where(f => f.Kind == PlainField.Kinds.List))
            {
                oTable.Columns.Add("TEXT_" + f.Column, typeof(string));
                foreach (DataRow r in oTable.Rows)
                {
                    // For a dependent list, the row's own value of the followed field picks the
                    // item set, so each row can map its id against a different list.
                    List<KeyValuePair<object, string>> oItems = ListItems(f, f.DependsOn == null ? null : r[f.DependsOn]);
                    // Keys are compared as strings, so an int key from fixed items matches a
                    // stored value of another numeric type.
                    KeyValuePair<object, string> oItem = oItems.FirstOrDefault(x => Convert.ToString(x.Key) == Convert.ToString(r[f.Column]));
                    // When nothing matches, FirstOrDefault yields a pair with a null Value. An id
                    // missing from the list therefore shows as the raw id, and a NULL cell as an
                    // empty string.
                    r["TEXT_" + f.Column] = oItem.Value ?? Convert.ToString(r[f.Column]);
                }
            }
            foreach (PlainField f in oFields.Where(f => f.Kind == PlainField.Kinds.Check))
            {
                oTable.Columns.Add("TEXT_" + f.Column, typeof(string));
                foreach (DataRow r in oTable.Rows)
                    r["TEXT_" + f.Column] = r[f.Column] != DBNull.Value && Convert.ToInt32(r[f.Column]) == 1 ? "Yes" : "No";
            }
            // Without a text column the search text limits the shown text of the first list column.
            PlainField oSearchList = oFields.FirstOrDefault(f => f.Kind == PlainField.Kinds.List);
            // This filter works only in memory. Select() returns an array copy, so rows can be
            // deleted while looping, and AcceptChanges then drops them from oTable without
            // touching the database.
            if (oSearchField == null && oSearchList != null && tsSearch.Text.Trim().Length > 0)
                foreach (DataRow r in oTable.Select())
                    if (!Convert.ToString(r["TEXT_" + oSearchList.Column]).StartsWith(tsSearch.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                        r.Delete();
            oTable.AcceptChanges();
            xtlList.DataSource = oTable;
        }

        /// <summary>The items of a list field (of a dependent one, for the value oDepends of the field it follows), read once per filling of the list and per opening of the entry form.</summary>
        public List<KeyValuePair<object, string>> ListItems(PlainField f, object oDepends = null)
        {
            // A dependent list with no followed value returns an empty list that is not cached. A
            // failed query also yields an empty list, but that one is cached until the next clear.
            List<KeyValuePair<object, string>> oItems;
            string sList = f.DependsOn == null ? f.Column : f.Column + "=" + Convert.ToString(oDepends);
            if (oLists.TryGetValue(sList, out oItems))
                return oItems;
            oItems = new List<KeyValuePair<object, string>>();
            if (f.DependsOn != null && (oDepends == null || oDepends == DBNull.Value))
                return oItems;
            if (f.ListSource.TrimStart().StartsWith("SELECT", StringComparison.OrdinalIgnoreCase))
            {
                DataTable oRows = null;
                string sErr = string.Empty;
                // A dependent list runs its SELECT with the followed value as its only parameter
                // $1, in place of ListValues.
                if (oTools.RunParameterised(f.ListSource, ref oRows, ref sErr, f.DependsOn == null ? f.ListValues : new[] { oDepends }) == 1)
                    foreach (DataRow r in oRows.Rows)
                        oItems.Add(new KeyValuePair<object, string>(r[0], Convert.ToString(r[1])));
            }
            else
            {
                // Fixed items are split at ";" into items and each item at "=" into an int key and
                // a text; for example, "1=Text;2=Number" gives (1, Text) and (2, Number).
                foreach (string sItem in f.ListSource.Split(';'))
                {
                    string[] s = sItem.Split('=');
                    oItems.Add(new KeyValuePair<object, string>(Convert.ToInt32(s[0]), s[1]));
                }
            }
            oLists[sList] = oItems;
            return oItems;
        }

        /// <summary>
        /// The TreeList may hand back a DataRowView or a DataRow, so both are accepted. Returns
        /// null when no node is focused.
        /// </summary>
        protected DataRow FocusedRow()
        {
            if (xtlList.FocusedNode == null)
                return null;
            DataRowView v = xtlList.GetDataRecordByNode(xtlList.FocusedNode) as DataRowView;
            return v != null ? v.Row : xtlList.GetDataRecordByNode(xtlList.FocusedNode) as DataRow;
        }

        void AddRow()
        {
            // The cache is cleared so the entry form reads current list items. The list is
            // refreshed only when the form returns OK, which happens after Save succeeds.
            oLists.Clear();
            frmPlainMasterEntry f = new frmPlainMasterEntry(this, oFields, null);
            f.Text = Text + " - New";
            f.StartPosition = FormStartPosition.CenterScreen;
            if (f.ShowDialog() == DialogResult.OK)
                FillList();
        }

        void EditRow()
        {
            // The focused DataRow itself goes to the entry form as the old row, both for the
            // starting values and for RowCondition in the UPDATE.
            DataRow r = FocusedRow();
            if (r == null)
            {
                MessageBox.Show("Please select a row.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            oLists.Clear();
            frmPlainMasterEntry f = new frmPlainMasterEntry(this, oFields, r);
            f.Text = Text + " - Edit";
            f.StartPosition = FormStartPosition.CenterScreen;
            if (f.ShowDialog() == DialogResult.OK)
                FillList();
        }

        /// <summary>The condition that finds one row: its key, or all its values in a link table.</summary>
        string RowCondition(DataRow r, List<object> oArgs)
        {
            // With a key column only the key is matched. Otherwise every field and every oFixed
            // column is matched, and NULL cells use IS NULL because = never matches NULL.
            // Parameters are appended to oArgs, so the condition must be built into the same list
            // as the statement's other values; for example, an UPDATE with three SET values gets
            // the key as $4.
            IEnumerable<string> oCols = sKey != null ? new[] { sKey } : oFields.Select(f => f.Column).Concat(oFixed.Keys);
            List<string> oParts = new List<string>();
            foreach (string c in oCols)
            {
                if (r[c] == DBNull.Value)
                    oParts.Add(c + " IS NULL");
                else
                    oParts.Add(c + " = " + Param(oArgs, r[c]));
            }
            return string.Join(" AND ", oParts);
        }

        /// <summary>Saves the values of the entry form; returns the message that refuses them, or null.</summary>
        public string Save(DataRow oOld, Dictionary<string, object> oValues)
        {
            // The oFixed values are put into oValues first, so BeforeSave, the uniqueness check
            // and the INSERT all see them. On an UPDATE the fixed columns are written again with
            // the same values.
            string sErr = string.Empty;
            DataTable oRows = null;
            foreach (KeyValuePair<string, object> p in oFixed)
                oValues[p.Key] = p.Value;
            string sRefused = BeforeSave(oOld, oValues);
            if (sRefused != null)
                return sRefused;

            // Unique fields: each alone with a key column, their combination in a link table.
            PlainField[] oUnique = oFields.Where(f => f.Unique).ToArray();
            // With a key column and bUniqueTogether unset, each unique field must be new on its
            // own among the rows of the oFixed parent: (A = $1 OR B = $2) AND fixed. Otherwise the
            // unique fields and the oFixed columns together must not match a row. A null value
            // matches no row here, so nulls never count as duplicates.
            if (oUnique.Length > 0)
            {
                List<object> oArgs = new List<object>();
                bool bEach = sKey != null && !bUniqueTogether;
                IEnumerable<string> oCols = bEach ? null : oUnique.Select(f => f.Column).Concat(oFixed.Keys);
                List<string> oChecks = new List<string>();
                if (bEach)
                {
                    foreach (PlainField f in oUnique)
                        oChecks.Add(f.Column + " = " + Param(oArgs, oValues[f.Column]));
                }
                string sCond = bEach ? "(" + string.Join(" OR ", oChecks) + ")"
                    : string.Join(" AND ", oCols.Select(c => c + " = " + Param(oArgs, oValues[c])));
                if (bEach)
                    foreach (KeyValuePair<string, object> p in oFixed)
                        sCond += " AND " + p.Key + " = " + Param(oArgs, p.Value);
                // On edit the row itself is excluded, so saving unchanged values is not refused.
                if (oOld != null)
                    sCond += " AND NOT (" + RowCondition(oOld, oArgs) + ")";
                if (oTools.RunParameterised("SELECT COUNT(*) AS ICOUNT FROM " + sTable + " WHERE " + sCond, ref oRows, ref sErr, oArgs.ToArray()) != 1)
                    return sErr;
                // The refusal names every unique field, not only the one that clashed.
                if (Convert.ToInt32(oRows.Rows[0][0]) > 0)
                    return string.Join(", ", oUnique.Select(f => f.Caption)) + " already exists.";
            }

            List<object> oVals = new List<object>();
            string sStatement;
            if (oOld == null)
            {
                if (sKey != null)
                {
                    // The new key is MAX + 1: keys 1, 2 and 7 give 8, and an empty table gives 1.
                    if (oTools.RunParameterised("SELECT COALESCE(MAX(" + sKey + "), 0) + 1 AS NEXT_ID FROM " + sTable, ref oRows, ref sErr) != 1)
                        return sErr;
                    oValues[sKey] = Convert.ToInt32(oRows.Rows[0][0]);
                }
                // Every entry of oValues becomes a column, including the key and the fixed values.
                // Values go in without the citext cast so they keep their types.
                List<string> oCols = oValues.Keys.ToList();
                sStatement = "INSERT INTO " + sTable + " (" + string.Join(", ", oCols) + ") VALUES ("
                    + string.Join(", ", oCols.Select(c => Param(oVals, oValues[c], false))) + ")";
            }
            else
            {
                List<string> oSets = new List<string>();
                foreach (KeyValuePair<string, object> p in oValues)
                    oSets.Add(p.Key + " = " + Param(oVals, p.Value, false));
                // oVals already holds the SET values, so RowCondition numbers the old row's values
                // after them.
                sStatement = "UPDATE " + sTable + " SET " + string.Join(", ", oSets) + " WHERE " + RowCondition(oOld, oVals);
            }
            // The main statement and the oAfterChange statements, which take no parameters, go to
            // ExecuteParameterised as one array of (SQL, parameters) pairs.
            List<KeyValuePair<string, object[]>> oSql = new List<KeyValuePair<string, object[]>> { new KeyValuePair<string, object[]>(sStatement, oVals.ToArray()) };
            oSql.AddRange(oAfterChange.Select(s => new KeyValuePair<string, object[]>(s, new object[0])));
            if (oTools.ExecuteParameterised(ref sErr, oSql.ToArray()) != 1)
                return sErr;
            // Null tells the entry form that the save succeeded and the form may close with OK.
            return null;
        }

        void RemoveRow()
        {
            DataRow r = FocusedRow();
            if (r == null)
            {
                MessageBox.Show("Please select a row.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The default button is No, so pressing Enter does not remove the row.
            if (MessageBox.Show("Do you want to remove the selected row?", oTools.ApplicationName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            string sErr = string.Empty;
            DataTable oRows = null;
            // The oInUse checks and the oRemoveAlso statements get this value as their only
            // parameter $1. Without a key column it is null.
            object oKey = sKey != null ? r[sKey] : null;
            foreach (KeyValuePair<string, string> oCheck in oInUse)
            {
                if (oTools.RunParameterised(oCheck.Key, ref oRows, ref sErr, oKey) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The first check that counts any row stops the remove and shows its message; the
                // later checks are not run.
                if (Convert.ToInt32(oRows.Rows[0][0]) > 0)
                {
                    MessageBox.Show(oCheck.Value, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // The oRemoveAlso statements come first, then the DELETE of the row itself, then
            // oAfterChange, all in one ExecuteParameterised call.
            List<KeyValuePair<string, object[]>> oSql = oRemoveAlso.Select(s => new KeyValuePair<string, object[]>(s, new[] { oKey })).ToList();
            List<object> oArgs = new List<object>();
            string sCond = RowCondition(r, oArgs);
            oSql.Add(new KeyValuePair<string, object[]>("DELETE FROM " + sTable + " WHERE " + sCond, oArgs.ToArray()));
            oSql.AddRange(oAfterChange.Select(s => new KeyValuePair<string, object[]>(s, new object[0])));
            if (oTools.ExecuteParameterised(ref sErr, oSql.ToArray()) != 1)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FillList();
        }
    }

    /// <summary>The entry form of a plain master list: one editor per field, OK saves through the list.</summary>
    public class frmPlainMasterEntry : Form
    {
        readonly frmPlainMasterList oList;
        readonly PlainField[] oFields;
        readonly DataRow oRow;
        /// <summary>
        /// One editor per column name, filled in field order, so a dependent list can find the
        /// editor of the field it follows.
        /// </summary>
        readonly Dictionary<string, Control> oEditors = new Dictionary<string, Control>();
        Button btnOK, btnCancel;

        public frmPlainMasterEntry(frmPlainMasterList roList, PlainField[] roFields, DataRow roRow)
        {
            oList = roList;
            oFields = roFields;
            oRow = roRow;
            InitializeComponent();
        }

        /// <summary>
        /// Lays out the fields 30 pixels apart, and each editor starts from the row's value (null
        /// for a new row). A dependent list is first filled for the followed field's current choice
        /// with its stored value chosen. It is then filled again with nothing chosen whenever the
        /// followed field changes. That handler is attached after the first fill, so setting the
        /// followed field's starting value does not clear the stored choice.
        /// </summary>
        void InitializeComponent()
        {
            int y = 12;
            foreach (PlainField f in oFields)
            {
                Controls.Add(new Label { Text = f.Caption, Location = new Point(12, y + 3), Size = new Size(130, 20) });
                Control c;
                object oValue = oRow != null ? oRow[f.Column] : null;
                switch (f.Kind)
                {
                    case PlainField.Kinds.Check:
                        c = new CheckBox { Name = "chk" + f.Column, Checked = oValue != null && oValue != DBNull.Value && Convert.ToInt32(oValue) == 1 };
                        break;
                    case PlainField.Kinds.List:
                        ComboBox cmb = new ComboBox { Name = "cmb" + f.Column, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" };
                        cmb.Format += (s, e) => e.Value = ((KeyValuePair<object, string>)e.ListItem).Value;
                        FillItems(cmb, f, oValue);
                        if (f.DependsOn != null)
                            ((ComboBox)oEditors[f.DependsOn]).SelectedIndexChanged += (s, e) => FillItems(cmb, f, null);
                        c = cmb;
                        break;
                    default:
                        c = new TextBox { Name = "txt" + f.Column, MaxLength = f.MaxLength, Text = oValue == null ? "" : Convert.ToString(oValue) };
                        break;
                }
                c.Location = new Point(150, y);
                c.Size = new Size(260, 22);
                Controls.Add(c);
                oEditors[f.Column] = c;
                y += 30;
            }
            btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(250, y + 10), Size = new Size(75, 25) };
            btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(335, y + 10), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(425, y + 48);
        }

        /// <summary>The items of a list field (of a dependent one, for the value chosen in the field it follows), with oValue chosen.</summary>
        void FillItems(ComboBox cmb, PlainField f, object oValue)
        {
            // FindIndex gives -1 when no key matches, which leaves nothing chosen, as for a new
            // row or a value no longer in the list. Keys compare as strings, as in FillList.
            ComboBox cmbFrom = f.DependsOn == null ? null : (ComboBox)oEditors[f.DependsOn];
            List<KeyValuePair<object, string>> oItems = oList.ListItems(f, cmbFrom == null || cmbFrom.SelectedIndex < 0 ? null : ((KeyValuePair<object, string>)cmbFrom.SelectedItem).Key);
            cmb.Items.Clear();
            foreach (KeyValuePair<object, string> i in oItems)
                cmb.Items.Add(i);
            cmb.SelectedIndex = oItems.FindIndex(i => Convert.ToString(i.Key) == Convert.ToString(oValue));
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Collects one value per field: 1 or 0 for a check, the chosen key or null for a list,
            // and trimmed text for a text box, parsed to int for a Number field. Empty text
            // becomes null, so Required refuses it and an optional empty Number is saved as null.
            // The first failing field stops the loop and gets the focus.
            Dictionary<string, object> oValues = new Dictionary<string, object>();
            foreach (PlainField f in oFields)
            {
                Control c = oEditors[f.Column];
                object oValue;
                if (c is CheckBox)
                    oValue = ((CheckBox)c).Checked ? 1 : 0;
                else if (c is ComboBox)
                    oValue = ((ComboBox)c).SelectedIndex < 0 ? null : ((KeyValuePair<object, string>)((ComboBox)c).SelectedItem).Key;
                else
                {
                    string s = c.Text.Trim();
                    oValue = s.Length == 0 ? null : s;
                    int iNumber;
                    if (f.Kind == PlainField.Kinds.Number && s.Length > 0)
                    {
                        if (!int.TryParse(s, out iNumber))
                        {
                            Refuse("Please enter a number for " + f.Caption + ".", c);
                            return;
                        }
                        oValue = iNumber;
                    }
                }
                if (f.Required && oValue == null)
                {
                    Refuse("Please enter " + f.Caption + ".", c);
                    return;
                }
                oValues[f.Column] = oValue;
            }
            // The loaded row is passed as the old row: null means an INSERT, otherwise an UPDATE
            // matched by RowCondition.
            string sRefused = oList.Save(oRow, oValues);
            if (sRefused != null)
            {
                MessageBox.Show(sRefused, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        void Refuse(string sMessage, Control c)
        {
            MessageBox.Show(sMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            c.Focus();
        }
    }
}
