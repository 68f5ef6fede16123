// Stand-in for DevExpress XtraGrid.Views.Grid: the grid view (rows of the data source in columns, with sorting,
// grouping, focus, selection, in-cell editing and the new item row), its options, event arguments and hit info
// (written from the callers in src/). The view is shown by a DataGridView in virtual mode (GridViewHost.cs).
//
// Row handles: data rows are numbered 0..DataRowCount-1 in the order shown (after sorting); group rows are
// numbered -1, -2, ... from the top; the new item row is NewItemRowHandle, the auto filter row AutoFilterRowHandle
// and no row is GridControl.InvalidRowHandle. The auto filter row keeps the rows whose text in a column starts with
// the text typed in that column.
// A group row stands for its first data row where a data row is asked for (GetDataRow, GetRowCellValue).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    public enum GroupFooterShowMode
    {
        Hidden,
        VisibleIfExpanded,
        VisibleAlways
    }

    public enum NewItemRowPosition
    {
        None,
        Top,
        Bottom
    }

    public class GridView : ColumnView
    {
        /// <summary>The handle of the row where new rows are typed in.</summary>
        internal const int NewItemRowHandle = int.MinValue + 1;
        /// <summary>The handle of the row where filter texts are typed (OptionsView.ShowAutoFilterRow).</summary>
        internal const int AutoFilterRowHandle = int.MinValue + 2;

        private GridViewHost host;
        private IList list;
        private IBindingList bindingList;
        private PropertyDescriptorCollection properties;
        // Data row handle -> index in the list, and the row (DataRow or list item) at that handle.
        private int[] rows = new int[0];
        private object[] rowKeys = new object[0];
        private readonly Dictionary<object, int> handleOfRow = new Dictionary<object, int>();
        // Group rows; the handle of groups[i] is -(i + 1).
        private readonly List<GroupRow> groups = new List<GroupRow>();
        private readonly List<GroupRow> rootGroups = new List<GroupRow>();
        // Handles of the rows shown, top to bottom (without the new item row).
        private readonly List<int> shownRows = new List<int>();
        private readonly Dictionary<int, int> shownIndex = new Dictionary<int, int>();
        private readonly HashSet<string> expandedGroups = new HashSet<string>();
        private readonly HashSet<object> expandedMasterRows = new HashSet<object>();
        private readonly List<int> selectedRows = new List<int>();
        private readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();
        private readonly Dictionary<GridColumn, string> filterTexts = new Dictionary<GridColumn, string>();
        private int focusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn focusedColumn;
        private int selectionAnchor = GridControl.InvalidRowHandle;
        private bool dataDirty;
        private bool binding;
        private string shownGrouping = string.Empty;
        private bool layoutDirty = true;
        private int updateCount;
        private bool refreshPosted;
        // The row being typed into the new item row (an item added to the list but not yet ended), or null.
        private object newRow;
        // The focused row was changed since it got focus; it is validated when it loses focus.
        private bool rowModified;
        // The focused row's values before its first change (Escape puts them back).
        private object[] rowBackup;
        private bool validatingRow;
        // The open cell editor.
        private Control activeEditor;
        private RepositoryItem activeEditorItem;
        private int editingRowHandle = GridControl.InvalidRowHandle;
        private GridColumn editingColumn;
        private object editorStartValue;
        private RepositoryItem defaultItem;
        // The copies of the columns that CustomRowCellEdit names when the view is a detail view.
        private readonly Dictionary<GridColumn, GridColumn> detailColumns = new Dictionary<GridColumn, GridColumn>();
        private Form customizationForm;

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            OptionsSelection = new GridOptionsSelection(this);
        }

        // ---- options and looks ----

        public GridOptionsView OptionsView { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridSummaryItemCollection GroupSummary { get; } = new GridSummaryItemCollection();

        /// <summary>Text of a group row: {0} the column caption, {1} the value, {2} the group summaries.</summary>
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellAlignmentEventHandler RowCellDefaultAlignment;
        public event InitNewRowEventHandler InitNewRow;

        internal override Control Host
        {
            get
            {
                if (host == null)
                {
                    host = new GridViewHost(this);
                    layoutDirty = true;
                    SyncHost();
                }
                return host;
            }
        }

        internal override void AttachTo(GridControl control)
        {
            base.AttachTo(control);
            Control created = Host;
        }

        // ---- binding ----

        /// <summary>The rows the view shows (the list taken from the grid's data source).</summary>
        public object DataSource
        {
            get { return list; }
        }

        internal override void SetDataSource(object source)
        {
            object oldRow = RowKey(focusedRowHandle);
            int prev = focusedRowHandle;
            HideEditor();
            if (bindingList != null)
                bindingList.ListChanged -= List_ListChanged;
            CancelNewRow();
            list = ResolveList(source);
            bindingList = list as IBindingList;
            properties = list != null ? ListBindingHelper.GetListItemProperties(list) : null;
            if (bindingList != null)
                bindingList.ListChanged += List_ListChanged;
            if (list != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns)
            {
                // The rows are built once below, not on each column added.
                binding = true;
                try
                {
                    PopulateColumns();
                }
                finally
                {
                    binding = false;
                }
            }
            expandedGroups.Clear();
            expandedMasterRows.Clear();
            columnErrors.Clear();
            rowModified = false;
            bool hadSelection = selectedRows.Count > 0;
            selectedRows.Clear();
            BuildRows();
            focusedRowHandle = FirstShownHandle();
            selectionAnchor = focusedRowHandle;
            if (IsValidRowHandle(focusedRowHandle))
                selectedRows.Add(focusedRowHandle);
            layoutDirty = true;
            SyncHost();
            if (hadSelection || selectedRows.Count > 0)
                OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
            if (prev != focusedRowHandle || !Equals(oldRow, RowKey(focusedRowHandle)))
                FocusedRowChangedCore();
        }

        private static IList ResolveList(object source)
        {
            if (source == null)
                return null;
            DataSet dataSet = source as DataSet;
            if (dataSet != null)
                return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
            IListSource listSource = source as IListSource;
            if (listSource != null)
                return listSource.GetList();
            IList plain = source as IList;
            if (plain != null)
                return plain;
            ArrayList items = new ArrayList();
            IEnumerable enumerable = source as IEnumerable;
            if (enumerable != null && !(source is string))
            {
                foreach (object item in enumerable)
                    items.Add(item);
            }
            else
                items.Add(source);
            return items;
        }

        /// <summary>Makes a shown column for every field of the rows.</summary>
        private void PopulateColumns()
        {
            if (properties == null)
                return;
            BeginColumnsUpdate();
            try
            {
                foreach (PropertyDescriptor property in properties)
                {
                    if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[]))
                        continue;
                    GridColumn column = CreateColumn();
                    column.FieldName = property.Name;
                    column.Name = "col" + property.Name;
                    column.RequestedVisibleIndex = int.MaxValue;
                    Columns.Add(column);
                    OnColumnPopulated(column);
                }
            }
            finally
            {
                EndColumnsUpdate();
            }
        }

        internal virtual void OnColumnPopulated(GridColumn column)
        {
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // Values changed in place: the rows keep their places until the data is read again.
                if (host != null && updateCount == 0)
                    host.Invalidate();
                return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                properties = ListBindingHelper.GetListItemProperties(list);
                layoutDirty = true;
            }
            dataDirty = true;
            PostRefresh();
        }

        /// <summary>Processes changed data later (once for many changes), unless code asks for the rows first.</summary>
        private void PostRefresh()
        {
            if (refreshPosted || host == null || !host.IsHandleCreated || updateCount > 0)
                return;
            refreshPosted = true;
            host.BeginInvoke(new MethodInvoker(() =>
            {
                refreshPosted = false;
                if (updateCount == 0)
                {
                    EnsureData();
                    SyncHost();
                }
            }));
        }

        /// <summary>Brings the rows up to date with the data source when it changed, keeping focus and selection on
        /// the same rows where they still exist.</summary>
        internal void EnsureData()
        {
            if (!dataDirty || validatingRow)
                return;
            dataDirty = false;
            Rebuild();
        }

        private void Rebuild()
        {
            int prev = focusedRowHandle;
            object focusedKey = RowKey(focusedRowHandle);
            object editingKey = RowKey(editingRowHandle);
            List<object> selectedKeys = new List<object>();
            foreach (int handle in selectedRows)
                selectedKeys.Add(RowKey(handle));
            if (newRow != null && list != null && !list.Contains(newRow))
                newRow = null;
            BuildRows();
            // An editor whose row is gone or moved closes without taking its value: it must not write into the row now
            // at its place (as when the data source changes under the editor).
            if (editingRowHandle >= 0 && HandleOfKey(editingKey) != editingRowHandle)
                HideEditor();
            int focused = HandleOfKey(focusedKey);
            if (focused == GridControl.InvalidRowHandle && prev != NewItemRowHandle && prev != AutoFilterRowHandle)
            {
                // The focused row is gone: the row now at its place gets the focus.
                if (prev >= 0 && rows.Length > 0)
                    focused = Math.Min(prev, rows.Length - 1);
                else
                    focused = FirstShownHandle();
            }
            else if (prev == NewItemRowHandle || prev == AutoFilterRowHandle)
                focused = prev;
            int selectedBefore = selectedRows.Count;
            selectedRows.Clear();
            foreach (object key in selectedKeys)
            {
                int handle = HandleOfKey(key);
                if (handle != GridControl.InvalidRowHandle && !selectedRows.Contains(handle))
                    selectedRows.Add(handle);
            }
            focusedRowHandle = focused;
            if (focused >= 0)
                ExpandParents(focused);
            if (selectedRows.Count == 0 && IsValidRowHandle(focused))
                selectedRows.Add(focused);
            SyncHost();
            if (selectedBefore != selectedRows.Count)
                OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
            if (prev != focused || !Equals(focusedKey, RowKey(focused)))
                FocusedRowChangedCore();
        }

        /// <summary>Orders the rows (sorting, grouping) and lays out the group rows.</summary>
        private void BuildRows()
        {
            groups.Clear();
            rootGroups.Clear();
            List<int> indexes = new List<int>();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    object item = list[i];
                    if (item != null && ReferenceEquals(item, newRow))
                        continue;
                    DataRowView rowView = item as DataRowView;
                    if (rowView != null && rowView.IsNew)
                        continue;
                    if (filterTexts.Count > 0 && !PassesFilter(item))
                        continue;
                    indexes.Add(i);
                }
            }
            int sortCount = SortInfo.Count;
            if (sortCount > 0 && indexes.Count > 1)
            {
                object[][] keys = new object[sortCount][];
                for (int k = 0; k < sortCount; k++)
                {
                    GridColumn column = SortInfo[k].Column;
                    bool byText = column.SortMode == ColumnSortMode.DisplayText;
                    object[] values = new object[list.Count];
                    foreach (int index in indexes)
                    {
                        object value = GetListValue(index, column.FieldName);
                        values[index] = byText ? (object)DisplayText(column, value, null) : value;
                    }
                    keys[k] = values;
                }
                int[] order = indexes.ToArray();
                int[] positions = new int[list.Count];
                for (int i = 0; i < order.Length; i++)
                    positions[order[i]] = i;
                Array.Sort(order, (a, b) =>
                {
                    for (int k = 0; k < sortCount; k++)
                    {
                        int compare = CompareValues(keys[k][a], keys[k][b]);
                        if (compare != 0)
                            return SortInfo[k].SortOrder == ColumnSortOrder.Descending ? -compare : compare;
                    }
                    return positions[a].CompareTo(positions[b]);
                });
                rows = order;
            }
            else
                rows = indexes.ToArray();
            rowKeys = new object[rows.Length];
            handleOfRow.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                object item = list[rows[i]];
                DataRowView rowView = item as DataRowView;
                rowKeys[i] = rowView != null ? rowView.Row : item;
                if (rowKeys[i] != null && !handleOfRow.ContainsKey(rowKeys[i]))
                    handleOfRow[rowKeys[i]] = i;
            }
            if (GroupCount > 0)
                BuildGroups(0, 0, rows.Length, rootGroups, string.Empty);
            BuildShownRows();
        }

        /// <summary>Whether the row's text in every filtered column starts with the text typed for it.</summary>
        private bool PassesFilter(object item)
        {
            foreach (KeyValuePair<GridColumn, string> filter in filterTexts)
            {
                string text = DisplayText(filter.Key, GetItemValue(item, filter.Key.FieldName), filter.Key.ColumnEdit);
                if (!text.StartsWith(filter.Value, StringComparison.CurrentCultureIgnoreCase))
                    return false;
            }
            return true;
        }

        private void BuildGroups(int level, int start, int end, List<GroupRow> target, string parentKey)
        {
            GridColumn column = SortInfo[level].Column;
            int i = start;
            while (i < end)
            {
                object value = GetListValue(rows[i], column.FieldName);
                int j = i + 1;
                while (j < end && CompareValues(value, GetListValue(rows[j], column.FieldName)) == 0)
                    j++;
                GroupRow group = new GroupRow();
                group.Handle = -(groups.Count + 1);
                group.Level = level;
                group.Column = column;
                group.Value = value;
                group.First = i;
                group.Count = j - i;
                group.Key = parentKey + "\u0001" + Convert.ToString(value, CultureInfo.InvariantCulture);
                groups.Add(group);
                target.Add(group);
                if (level + 1 < GroupCount)
                    BuildGroups(level + 1, i, j, group.Children, group.Key);
                i = j;
            }
        }

        private void BuildShownRows()
        {
            shownRows.Clear();
            shownIndex.Clear();
            if (GroupCount > 0)
                AddShownGroups(rootGroups);
            else
            {
                for (int i = 0; i < rows.Length; i++)
                    shownRows.Add(i);
            }
            for (int i = 0; i < shownRows.Count; i++)
                shownIndex[shownRows[i]] = i;
        }

        private void AddShownGroups(List<GroupRow> level)
        {
            foreach (GroupRow group in level)
            {
                shownRows.Add(group.Handle);
                if (!expandedGroups.Contains(group.Key))
                    continue;
                if (group.Children.Count > 0)
                    AddShownGroups(group.Children);
                else
                {
                    for (int i = group.First; i < group.First + group.Count; i++)
                        shownRows.Add(i);
                }
            }
        }

        private int FirstShownHandle()
        {
            if (shownRows.Count > 0)
                return shownRows[0];
            return GridControl.InvalidRowHandle;
        }

        /// <summary>What identifies a row across a rebuild: the data row (or list item), the group's key.</summary>
        private object RowKey(int handle)
        {
            if (handle >= 0 && handle < rowKeys.Length)
                return rowKeys[handle];
            GroupRow group = GetGroup(handle);
            if (group != null)
                return "\u0002" + group.Key;
            return null;
        }

        private int HandleOfKey(object key)
        {
            if (key == null)
                return GridControl.InvalidRowHandle;
            string text = key as string;
            if (text != null && text.Length > 0 && text[0] == '\u0002')
            {
                foreach (GroupRow group in groups)
                {
                    if ("\u0002" + group.Key == text)
                        return group.Handle;
                }
                return GridControl.InvalidRowHandle;
            }
            int handle;
            return handleOfRow.TryGetValue(key, out handle) ? handle : GridControl.InvalidRowHandle;
        }

        internal static int CompareValues(object a, object b)
        {
            bool aEmpty = a == null || a is DBNull;
            bool bEmpty = b == null || b is DBNull;
            if (aEmpty || bEmpty)
                return aEmpty == bEmpty ? 0 : (aEmpty ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable)
            {
                string sa = a as string;
                if (sa != null)
                    return string.Compare(sa, (string)b, StringComparison.CurrentCultureIgnoreCase);
                return ((IComparable)a).CompareTo(b);
            }
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture));
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        // ---- values ----

        private PropertyDescriptor FindProperty(string fieldName)
        {
            if (properties == null || string.IsNullOrEmpty(fieldName))
                return null;
            return properties.Find(fieldName, true);
        }

        private object GetListValue(int index, string fieldName)
        {
            return GetItemValue(list[index], fieldName);
        }

        private object GetItemValue(object item, string fieldName)
        {
            if (item == null || string.IsNullOrEmpty(fieldName))
                return null;
            DataRowView rowView = item as DataRowView;
            if (rowView != null)
            {
                DataColumn column = rowView.Row.Table.Columns[fieldName];
                if (column == null || rowView.Row.RowState == DataRowState.Deleted)
                    return null;
                try
                {
                    return rowView[column.Ordinal];
                }
                catch (RowNotInTableException)
                {
                    return null;
                }
            }
            PropertyDescriptor property = FindProperty(fieldName);
            if (property == null)
                property = TypeDescriptor.GetProperties(item).Find(fieldName, true);
            return property != null ? property.GetValue(item) : null;
        }

        /// <summary>The type of the values of a field (typeof(object) when unknown).</summary>
        internal Type GetFieldType(GridColumn column)
        {
            DataView view = list as DataView;
            if (view != null && view.Table != null)
            {
                DataColumn dataColumn = view.Table.Columns[column.FieldName];
                return dataColumn != null ? dataColumn.DataType : typeof(object);
            }
            PropertyDescriptor property = FindProperty(column.FieldName);
            return property != null ? property.PropertyType : typeof(object);
        }

        private void SetItemValue(object item, GridColumn column, object value)
        {
            DataRowView rowView = item as DataRowView;
            if (rowView != null)
            {
                DataColumn dataColumn = rowView.Row.Table.Columns[column.FieldName];
                if (dataColumn == null)
                    return;
                rowView.Row[dataColumn] = ConvertValue(value, dataColumn.DataType, true);
                return;
            }
            PropertyDescriptor property = FindProperty(column.FieldName);
            if (property != null && !property.IsReadOnly)
                property.SetValue(item, ConvertValue(value, property.PropertyType, false));
        }

        /// <summary>Turns an edited value into the type of the field; empty values become DBNull (or null).</summary>
        internal static object ConvertValue(object value, Type type, bool dbNull)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && target != typeof(string)))
                return dbNull ? (object)DBNull.Value : null;
            if (target == typeof(object) || target.IsInstanceOfType(value))
                return value;
            try
            {
                if (target == typeof(bool) && value is string)
                {
                    string text = ((string)value).Trim();
                    return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "y", StringComparison.OrdinalIgnoreCase);
                }
                if (target == typeof(Guid))
                    return new Guid(value.ToString());
                if (target.IsEnum)
                    return Enum.ToObject(target, Convert.ToInt32(value, CultureInfo.CurrentCulture));
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }

        /// <summary>The text a cell shows for a value: through the cell's editor when it has one.</summary>
        internal string DisplayText(GridColumn column, object value, RepositoryItem item)
        {
            if (item == null)
                item = column.ColumnEdit;
            if (item != null)
                return item.GetDisplayText(value) ?? string.Empty;
            if (value == null || value is DBNull)
                return string.Empty;
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToString("d", CultureInfo.CurrentCulture) : date.ToString("g", CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The editor of a cell: the column's, unless CustomRowCellEdit picks another.</summary>
        internal RepositoryItem GetCellItem(int rowHandle, GridColumn column)
        {
            RepositoryItem item = column.ColumnEdit;
            if (CustomRowCellEdit != null && rowHandle != GridControl.InvalidRowHandle && !IsGroupRow(rowHandle))
            {
                CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, DetailColumn(column), item);
                CustomRowCellEdit(this, args);
                item = args.RepositoryItem;
            }
            return item;
        }

        /// <summary>
        /// The column CustomRowCellEdit names. A detail view shows its rows through copies of the level template's
        /// columns, so there handlers that compare e.Column with the template's columns (to swap an editor) match none
        /// of them; the copy has the column's name, field and caption.
        /// </summary>
        private GridColumn DetailColumn(GridColumn column)
        {
            if (GridControl == null || GridControl.MainView == this)
                return column;
            GridColumn copy;
            if (!detailColumns.TryGetValue(column, out copy))
                detailColumns[column] = copy = new GridColumn { Name = column.Name, FieldName = column.FieldName, Caption = column.Caption };
            return copy;
        }

        // ---- rows ----

        public override int RowCount
        {
            get
            {
                EnsureData();
                return shownRows.Count;
            }
        }

        public override int DataRowCount
        {
            get
            {
                EnsureData();
                return rows.Length;
            }
        }

        internal bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle >= -groups.Count;
        }

        private GroupRow GetGroup(int rowHandle)
        {
            return IsGroupRow(rowHandle) ? groups[-rowHandle - 1] : null;
        }

        /// <summary>A handle of a row that exists: a data row, a group row or the new item row.</summary>
        internal bool IsValidRowHandle(int rowHandle)
        {
            return (rowHandle >= 0 && rowHandle < rows.Length) || IsGroupRow(rowHandle)
                || (rowHandle == NewItemRowHandle && OptionsView.NewItemRowPosition != NewItemRowPosition.None)
                || (rowHandle == AutoFilterRowHandle && OptionsView.ShowAutoFilterRow);
        }

        /// <summary>The list item of a row; a group row gives its first data row.</summary>
        private object GetRowItem(int rowHandle)
        {
            if (list == null)
                return null;
            if (rowHandle == NewItemRowHandle)
                return newRow;
            GroupRow group = GetGroup(rowHandle);
            if (group != null)
                rowHandle = group.First;
            if (rowHandle >= 0 && rowHandle < rows.Length && rows[rowHandle] < list.Count)
                return list[rows[rowHandle]];
            return null;
        }

        /// <summary>
        /// For a group row handle this gives the group's first data row (through GetRowItem), and
        /// so does GetDataRow below. DevExpress returns null for a group row, so code that spots
        /// group rows by a null row must use IsGroupRow here.
        /// </summary>
        public override object GetRow(int rowHandle)
        {
            EnsureData();
            return GetRowItem(rowHandle);
        }

        public override DataRow GetDataRow(int rowHandle)
        {
            DataRowView rowView = GetRow(rowHandle) as DataRowView;
            return rowView != null ? rowView.Row : null;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public override object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null)
                return null;
            return GetItemValue(GetRow(rowHandle), column.FieldName);
        }

        public override object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetItemValue(GetRow(rowHandle), fieldName);
        }

        public override string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null)
                return string.Empty;
            EnsureData();
            return DisplayText(column, GetItemValue(GetRowItem(rowHandle), column.FieldName), GetCellItem(rowHandle, column));
        }

        public override void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null)
                return;
            EnsureData();
            if (rowHandle == NewItemRowHandle && newRow == null)
                BeginNewRow();
            object item = GetRowItem(rowHandle);
            if (item == null || IsGroupRow(rowHandle))
                return;
            if (rowHandle == focusedRowHandle && !rowModified)
                rowBackup = item is DataRowView ? ((DataRowView)item).Row.ItemArray : null;
            SetItemValue(item, column, value);
            if (rowHandle == focusedRowHandle)
                rowModified = true;
            OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
            if (host != null)
                host.InvalidateRowOf(rowHandle);
        }

        public override int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
        {
            EnsureData();
            if (column == null)
                return GridControl.InvalidRowHandle;
            for (int handle = Math.Max(0, startRowHandle); handle < rows.Length; handle++)
            {
                if (string.Equals(GetRowCellDisplayText(handle, column), text, StringComparison.CurrentCulture))
                    return handle;
            }
            return GridControl.InvalidRowHandle;
        }

        public override void RefreshData()
        {
            dataDirty = true;
            if (updateCount == 0)
                EnsureData();
            if (host != null)
                host.Invalidate();
        }

        public override void BeginUpdate()
        {
            updateCount++;
        }

        public override void EndUpdate()
        {
            if (updateCount == 0)
                return;
            updateCount--;
            if (updateCount == 0)
            {
                EnsureData();
                SyncHost();
            }
        }

        /// <summary>Holds back the processing of data changes until EndDataUpdate.</summary>
        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
        }

        public override void EndInit()
        {
            base.EndInit();
            layoutDirty = true;
            SyncHost();
        }

        // ---- focus ----

        public override int FocusedRowHandle
        {
            get
            {
                EnsureData();
                return focusedRowHandle;
            }
            set
            {
                EnsureData();
                MoveFocus(value, Keys.None);
            }
        }

        public override GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (value == focusedColumn || (value != null && value.View != this))
                    return;
                CloseEditor();
                focusedColumn = value;
                if (host != null)
                    host.SyncCurrentCell();
                OnFocusedColumnChanged(new FocusedColumnChangedEventArgs(value));
            }
        }

        /// <summary>Called by the host when the user moved to another column.</summary>
        internal void SetFocusedColumnFromHost(GridColumn column)
        {
            if (column == null || column == focusedColumn)
                return;
            focusedColumn = column;
            OnFocusedColumnChanged(new FocusedColumnChangedEventArgs(column));
        }

        /// <summary>
        /// Moves the focus to a row: the row left is validated first (when changed), then the selection follows
        /// (with Ctrl the selection stays, with Shift it spans from the anchor). Returns false when the focus stays.
        /// </summary>
        internal bool MoveFocus(int rowHandle, Keys modifiers)
        {
            if (rowHandle == focusedRowHandle)
                return true;
            if (!IsValidRowHandle(rowHandle))
                return false;
            if (!CloseEditorCore())
                return false;
            object targetKey = RowKey(rowHandle);
            if (!EndRowEdit())
                return false;
            if (targetKey != null)
            {
                int moved = HandleOfKey(targetKey);
                if (moved != GridControl.InvalidRowHandle)
                    rowHandle = moved;
            }
            focusedRowHandle = rowHandle;
            columnErrors.Clear();
            if (rowHandle >= 0)
                ExpandParents(rowHandle);
            UpdateSelectionForFocus(modifiers);
            if (host != null)
                host.SyncCurrentCell();
            FocusedRowChangedCore();
            return true;
        }

        private void FocusedRowChangedCore()
        {
            rowModified = false;
            OnFocusedRowChanged(new FocusedRowChangedEventArgs(focusedRowHandle));
            if (GridControl != null && GridControl.MainView == this)
                GridControl.UpdateDetail();
        }

        private void ExpandParents(int dataRowHandle)
        {
            bool changed = false;
            foreach (GroupRow group in groups)
            {
                if (dataRowHandle >= group.First && dataRowHandle < group.First + group.Count && expandedGroups.Add(group.Key))
                    changed = true;
            }
            if (changed)
            {
                BuildShownRows();
                SyncHost();
            }
        }

        private void UpdateSelectionForFocus(Keys modifiers)
        {
            if (OptionsSelection.MultiSelect && (modifiers & Keys.Control) != 0)
                return;
            if (OptionsSelection.MultiSelect && (modifiers & Keys.Shift) != 0 && shownIndex.ContainsKey(selectionAnchor) && shownIndex.ContainsKey(focusedRowHandle))
            {
                int from = shownIndex[selectionAnchor];
                int to = shownIndex[focusedRowHandle];
                selectedRows.Clear();
                for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                    selectedRows.Add(shownRows[i]);
            }
            else
            {
                selectedRows.Clear();
                if (focusedRowHandle != GridControl.InvalidRowHandle && focusedRowHandle != NewItemRowHandle && focusedRowHandle != AutoFilterRowHandle)
                    selectedRows.Add(focusedRowHandle);
                selectionAnchor = focusedRowHandle;
            }
            if (host != null)
                host.Invalidate();
            OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>Ctrl+click on a row: adds it to the selection or takes it out.</summary>
        internal void ToggleRowSelection(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect)
                return;
            if (selectedRows.Contains(rowHandle))
                UnselectRow(rowHandle);
            else
                SelectRow(rowHandle);
            selectionAnchor = rowHandle;
        }

        /// <summary>Ctrl+A: selects every row shown.</summary>
        internal void SelectAllShown()
        {
            selectedRows.Clear();
            selectedRows.AddRange(shownRows);
            if (host != null)
                host.Invalidate();
            OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        /// <summary>
        /// The invalidate argument is ignored here; DevExpress repaints the view when it is true.
        /// </summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            EnsureData();
            if (rowHandle >= 0 && rowHandle < rows.Length)
                ExpandParents(rowHandle);
            if (host != null)
                host.ScrollToRow(rowHandle);
        }

        // ---- selection ----

        public override int SelectedRowsCount
        {
            get
            {
                EnsureData();
                return selectedRows.Count;
            }
        }

        public override int[] GetSelectedRows()
        {
            EnsureData();
            return selectedRows.ToArray();
        }

        internal bool IsRowSelected(int rowHandle)
        {
            return selectedRows.Contains(rowHandle);
        }

        /// <summary>Selects a row; without multi-selection it becomes the only selected row.</summary>
        public override void SelectRow(int rowHandle)
        {
            EnsureData();
            if (!IsValidRowHandle(rowHandle) || rowHandle == NewItemRowHandle || rowHandle == AutoFilterRowHandle || selectedRows.Contains(rowHandle))
                return;
            if (!OptionsSelection.MultiSelect)
                selectedRows.Clear();
            selectedRows.Add(rowHandle);
            if (host != null)
                host.Invalidate();
            OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Add, rowHandle));
        }

        internal override void UnselectRow(int rowHandle)
        {
            EnsureData();
            if (!selectedRows.Remove(rowHandle))
                return;
            if (host != null)
                host.Invalidate();
            OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Remove, rowHandle));
        }

        public override void ClearSelection()
        {
            EnsureData();
            if (selectedRows.Count == 0)
                return;
            selectedRows.Clear();
            if (host != null)
                host.Invalidate();
            OnSelectionChanged(new SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }

        // ---- groups and details ----

        public void ExpandAllGroups()
        {
            EnsureData();
            foreach (GroupRow group in groups)
                expandedGroups.Add(group.Key);
            BuildShownRows();
            SyncHost();
        }

        /// <summary>Expands or collapses a group row (a data row has nothing to expand).</summary>
        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            EnsureData();
            GroupRow group = GetGroup(rowHandle);
            if (group == null)
                return;
            bool changed = expanded ? expandedGroups.Add(group.Key) : expandedGroups.Remove(group.Key);
            if (!expanded)
            {
                // Collapsing a group collapses the groups inside it as well.
                foreach (GroupRow inner in groups)
                {
                    if (inner.Key.StartsWith(group.Key + "\u0001", StringComparison.Ordinal))
                        expandedGroups.Remove(inner.Key);
                }
            }
            if (!changed)
                return;
            BuildShownRows();
            if (!expanded && focusedRowHandle != rowHandle && !shownIndex.ContainsKey(focusedRowHandle) && focusedRowHandle != NewItemRowHandle && focusedRowHandle != AutoFilterRowHandle)
            {
                focusedRowHandle = rowHandle;
                UpdateSelectionForFocus(Keys.None);
                SyncHost();
                FocusedRowChangedCore();
                return;
            }
            SyncHost();
        }

        internal bool GetRowExpanded(int rowHandle)
        {
            GroupRow group = GetGroup(rowHandle);
            return group != null && expandedGroups.Contains(group.Key);
        }

        /// <summary>Whether the row has detail rows to show (its table has a relation the grid shows).</summary>
        public bool IsMasterRow(int rowHandle)
        {
            EnsureData();
            if (rowHandle < 0 || GridControl == null || GridControl.MainView != this)
                return false;
            DataRowView rowView = GetRowItem(rowHandle) as DataRowView;
            return rowView != null && GridControl.HasDetail(rowView.Row.Table);
        }

        public bool GetMasterRowExpanded(int rowHandle)
        {
            EnsureData();
            object key = RowKey(rowHandle);
            return rowHandle >= 0 && key != null && expandedMasterRows.Contains(key);
        }

        public void SetMasterRowExpanded(int rowHandle, bool expanded)
        {
            if (!IsMasterRow(rowHandle))
                return;
            object key = RowKey(rowHandle);
            bool changed = expanded ? expandedMasterRows.Add(key) : expandedMasterRows.Remove(key);
            if (!changed)
                return;
            if (host != null)
                host.InvalidateRowOf(rowHandle);
            if (rowHandle == focusedRowHandle)
                GridControl.UpdateDetail();
        }

        internal void ToggleMasterRow(int rowHandle)
        {
            SetMasterRowExpanded(rowHandle, !GetMasterRowExpanded(rowHandle));
        }

        /// <summary>The text of a group row: column caption, value and group summaries, through GroupFormat.</summary>
        internal string GetGroupRowText(int rowHandle)
        {
            GroupRow group = GetGroup(rowHandle);
            if (group == null)
                return string.Empty;
            string summaries = string.Empty;
            foreach (GridSummaryItem item in GroupSummary)
            {
                if (item.SummaryType == SummaryItemType.None)
                    continue;
                ArrayList values = new ArrayList();
                for (int i = group.First; i < group.First + group.Count; i++)
                    values.Add(GetListValue(rows[i], item.FieldName));
                string text = item.Format(values);
                if (text.Length > 0)
                    summaries += (summaries.Length > 0 ? ", " : string.Empty) + text;
            }
            string format = (GroupFormat ?? "{1}").Replace("[#image]", string.Empty);
            string valueText = DisplayText(group.Column, group.Value, null);
            try
            {
                return string.Format(CultureInfo.CurrentCulture, format, group.Column.DisplayCaption, valueText, summaries).Trim();
            }
            catch (FormatException)
            {
                return group.Column.DisplayCaption + ": " + valueText;
            }
        }

        internal int GetGroupLevel(int rowHandle)
        {
            GroupRow group = GetGroup(rowHandle);
            return group != null ? group.Level : GroupCount;
        }

        // ---- what the host shows ----

        // The rows shown above the data rows (auto filter row, new item row at the top) and below them.
        private int TopRowCount
        {
            get
            {
                if (list == null)
                    return 0;
                return (OptionsView.ShowAutoFilterRow ? 1 : 0) + (OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? 1 : 0);
            }
        }

        internal int DisplayRowCount
        {
            get
            {
                if (list == null)
                    return shownRows.Count;
                return TopRowCount + shownRows.Count + (OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom ? 1 : 0);
            }
        }

        internal int HandleAtDisplayRow(int displayRow)
        {
            if (list != null && OptionsView.ShowAutoFilterRow)
            {
                if (displayRow == 0)
                    return AutoFilterRowHandle;
                displayRow--;
            }
            if (list != null && OptionsView.NewItemRowPosition == NewItemRowPosition.Top)
            {
                if (displayRow == 0)
                    return NewItemRowHandle;
                displayRow--;
            }
            if (displayRow >= 0 && displayRow < shownRows.Count)
                return shownRows[displayRow];
            if (list != null && OptionsView.NewItemRowPosition == NewItemRowPosition.Bottom && displayRow == shownRows.Count)
                return NewItemRowHandle;
            return GridControl.InvalidRowHandle;
        }

        internal int DisplayRowOf(int rowHandle)
        {
            if (list == null)
                return shownIndex.ContainsKey(rowHandle) ? shownIndex[rowHandle] : -1;
            bool filterRow = OptionsView.ShowAutoFilterRow;
            if (rowHandle == AutoFilterRowHandle)
                return filterRow ? 0 : -1;
            if (rowHandle == NewItemRowHandle)
            {
                switch (OptionsView.NewItemRowPosition)
                {
                    case NewItemRowPosition.Top:
                        return filterRow ? 1 : 0;
                    case NewItemRowPosition.Bottom:
                        return TopRowCount + shownRows.Count;
                    default:
                        return -1;
                }
            }
            int index;
            return shownIndex.TryGetValue(rowHandle, out index) ? index + TopRowCount : -1;
        }

        internal string GetFilterText(GridColumn column)
        {
            string text;
            return filterTexts.TryGetValue(column, out text) ? text : string.Empty;
        }

        internal bool HasNewRowValues
        {
            get { return newRow != null; }
        }

        /// <summary>The value a cell shows: the text, or the check state of a check box cell.</summary>
        internal object GetDisplayValue(int rowHandle, GridColumn column, bool check)
        {
            if (rowHandle == AutoFilterRowHandle)
                return check ? null : GetFilterText(column);
            if (dataDirty || IsGroupRow(rowHandle))
                return null;
            object item = GetRowItem(rowHandle);
            if (item == null)
                return null;
            object value;
            try
            {
                value = GetItemValue(item, column.FieldName);
            }
            catch (Exception)
            {
                return null;
            }
            RepositoryItem cellItem = GetCellItem(rowHandle, column);
            if (check)
                return GridViewHost.CheckStateOf(cellItem, value);
            return DisplayText(column, value, cellItem);
        }

        internal string GetColumnError(int rowHandle, GridColumn column)
        {
            string text;
            if (rowHandle == focusedRowHandle && columnErrors.TryGetValue(column, out text))
                return text;
            return string.Empty;
        }

        /// <summary>Gives the looks of a cell (row and cell style events, then selection); null when unchanged.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject appearance = new AppearanceObject();
            bool set = false;
            if (column.AppearanceCell.Options.UseBackColor || column.AppearanceCell.Options.UseForeColor)
            {
                appearance.BackColor = column.AppearanceCell.BackColor;
                appearance.ForeColor = column.AppearanceCell.ForeColor;
                set = true;
            }
            if (RowStyle != null && rowHandle != GridControl.InvalidRowHandle)
            {
                RowStyleEventArgs args = new RowStyleEventArgs(rowHandle, appearance);
                RowStyle(this, args);
                set = true;
            }
            if (RowCellStyle != null && rowHandle != GridControl.InvalidRowHandle)
            {
                RowCellStyleEventArgs args = new RowCellStyleEventArgs(rowHandle, column, appearance);
                RowCellStyle(this, args);
                set = true;
            }
            return set ? appearance : null;
        }

        internal HorzAlignment GetCellAlignment(int rowHandle, GridColumn column, HorzAlignment alignment)
        {
            if (RowCellDefaultAlignment == null)
                return alignment;
            RowCellAlignmentEventArgs args = new RowCellAlignmentEventArgs(rowHandle, column, alignment);
            RowCellDefaultAlignment(this, args);
            return args.HorzAlignment;
        }

        internal bool HasCellStyleEvents
        {
            get { return RowStyle != null || RowCellStyle != null; }
        }

        /// <summary>Brings the host up to date: columns, number of rows, current cell.</summary>
        internal void SyncHost()
        {
            if (host == null || binding || updateCount > 0 || IsInitializing || (GridControl != null && GridControl.IsInitializing))
                return;
            if (host.Painting)
            {
                // A cell asked for data that had changed: the host's columns and rows are not rebuilt under the
                // cells being painted, but once the painting is over.
                host.SyncAfterPaint();
                return;
            }
            if (layoutDirty)
            {
                layoutDirty = false;
                host.BuildColumns();
                // The first shown column has the focus until another one is chosen.
                IList<GridColumn> shown = ShownColumns;
                if (shown.Count > 0 && (focusedColumn == null || !shown.Contains(focusedColumn)))
                    focusedColumn = shown[0];
            }
            host.SyncRows();
        }

        /// <summary>Takes in changes of the data source not yet processed (rows, or columns added to or removed
        /// from the bound table) before the host paints.</summary>
        internal void SyncBeforePaint()
        {
            if (updateCount > 0 || host == null)
                return;
            EnsureData();
            if (layoutDirty)
                SyncHost();
        }

        internal override void OnLayoutChanged()
        {
            layoutDirty = true;
            if (focusedColumn != null && focusedColumn.View != this)
                focusedColumn = null;
            SyncHost();
        }

        internal override void OnColumnChanged(GridColumn column, bool data)
        {
            if (data && SortInfo[column] != null)
                dataDirty = true;
            base.OnColumnChanged(column, data);
        }

        internal override void OnSortChanged()
        {
            // Grouped columns are not shown as columns: the shown columns change with the grouping.
            string grouping = string.Empty;
            for (int i = 0; i < GroupCount; i++)
                grouping += SortInfo[i].Column.GetHashCode() + ";";
            if (grouping != shownGrouping)
            {
                shownGrouping = grouping;
                layoutDirty = true;
            }
            if (binding)
                return;
            if (list == null)
            {
                SyncHost();
                return;
            }
            dataDirty = true;
            if (updateCount == 0)
            {
                EnsureData();
                SyncHost();
            }
        }

        /// <summary>The shown columns in the order the host shows them.</summary>
        internal virtual IList<GridColumn> ShownColumns
        {
            get { return WithoutGroupedColumns(VisibleColumns); }
        }

        /// <summary>The columns without those the rows are grouped by (their values head the group rows).</summary>
        internal IList<GridColumn> WithoutGroupedColumns(IList<GridColumn> columns)
        {
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridColumn column in columns)
            {
                if (GetColumnGroupIndex(column) < 0)
                    shown.Add(column);
            }
            return shown;
        }

        /// <summary>The band a column is shown under (banded views), or null.</summary>
        internal virtual DevExpress.XtraGrid.Views.BandedGrid.GridBand BandOf(GridColumn column)
        {
            return null;
        }

        // ---- editing ----

        /// <summary>The editor open in the grid: one cell of a grid is edited at a time, in this view or in the
        /// grid's other view (the detail view of the main view, or the main view of a detail view).</summary>
        public override Control ActiveEditor
        {
            get
            {
                GridView focused = GridControl == null ? null : GridControl.FocusedView as GridView;
                return activeEditor ?? (focused != null && focused != this ? focused.activeEditor : null);
            }
        }

        internal GridColumn EditingColumn
        {
            get { return editingColumn; }
        }

        internal bool CanEdit(int rowHandle, GridColumn column)
        {
            if (column != null && list != null && rowHandle == AutoFilterRowHandle)
                return OptionsView.ShowAutoFilterRow && column.OptionsFilter.AllowFilter && column.OptionsFilter.AllowAutoFilter
                    && !(column.ColumnEdit != null && column.ColumnEdit.IsCheck);
            if (column == null || list == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly)
                return false;
            if (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
                return false;
            if (rowHandle == NewItemRowHandle)
                return OptionsView.NewItemRowPosition != NewItemRowPosition.None;
            return rowHandle >= 0 && rowHandle < rows.Length;
        }

        /// <summary>Opens the editor of the focused cell.</summary>
        internal void ShowEditor()
        {
            EnsureData();
            ShowEditorCore(null);
        }

        internal bool ShowEditorCore(string typedText)
        {
            if (activeEditor != null || host == null)
                return activeEditor != null;
            GridColumn column = focusedColumn;
            int rowHandle = focusedRowHandle;
            if (!CanEdit(rowHandle, column))
                return false;
            bool filterRow = rowHandle == AutoFilterRowHandle;
            if (!filterRow)
            {
                CancelEventArgs showing = new CancelEventArgs();
                OnShowingEditor(showing);
                if (showing.Cancel)
                    return false;
            }
            host.ScrollToCell(rowHandle, column);
            RepositoryItem item = filterRow ? null : GetCellItem(rowHandle, column);
            if (item == null)
            {
                if (defaultItem == null)
                    defaultItem = new RepositoryItem();
                item = defaultItem;
            }
            Control editor = item.CreateEditor();
            object value = filterRow ? GetFilterText(column)
                : rowHandle == NewItemRowHandle && newRow == null ? null : GetItemValue(GetRowItem(rowHandle), column.FieldName);
            activeEditor = editor;
            activeEditorItem = item;
            editingRowHandle = rowHandle;
            editingColumn = column;
            editorStartValue = value;
            item.SetEditorValue(editor, value);
            editor.KeyDown += Editor_KeyDown;
            if (!host.PlaceEditor(editor))
            {
                HideEditor();
                return false;
            }
            if (typedText != null && !item.IsCheck)
            {
                editor.Text = typedText;
                SetCaretToEnd(editor);
            }
            return true;
        }

        private static void SetCaretToEnd(Control editor)
        {
            TextBoxBase box = FindTextBox(editor);
            if (box != null)
                box.Select(box.TextLength, 0);
        }

        private static TextBoxBase FindTextBox(Control control)
        {
            TextBoxBase box = control as TextBoxBase;
            if (box != null)
                return box;
            foreach (Control child in control.Controls)
            {
                box = FindTextBox(child);
                if (box != null)
                    return box;
            }
            return null;
        }

        /// <summary>Keys pressed in the cell editor are keys of the view too (KeyDown); Enter first ends the edit.</summary>
        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (activeEditor == null)
                return;
            if (e.KeyCode != Keys.Enter)
            {
                RaiseKeyDown(e);
                if (e.Handled)
                    return;
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    if (e.Modifiers == Keys.None && FindTextBox(activeEditor) is TextBoxBase box && box.Multiline)
                        break;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    EndEditByEnter();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    HideEditor();
                    break;
                case Keys.Tab:
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    if (CloseEditorCore() && host != null)
                        host.MoveColumn(e.Shift ? -1 : 1);
                    break;
                case Keys.Up:
                case Keys.Down:
                    if (e.Modifiers == Keys.None && !(activeEditorItem != null && IsListEditor(activeEditor)))
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        if (CloseEditorCore() && host != null)
                            host.MoveRow(e.KeyCode == Keys.Up ? -1 : 1);
                    }
                    break;
            }
        }

        /// <summary>Enter in the editor: the value goes into the cell, the editor closes, and the view gets the key.</summary>
        internal void EndEditByEnter()
        {
            if (!CloseEditorCore())
                return;
            if (host != null)
                host.Focus();
            RaiseKeyDown(new KeyEventArgs(Keys.Enter));
        }

        private static bool IsListEditor(Control editor)
        {
            if (editor is ComboBox || editor is ListControl)
                return true;
            foreach (Control child in editor.Controls)
            {
                if (IsListEditor(child))
                    return true;
            }
            return false;
        }

        /// <summary>The check box cell was clicked: the value is switched through the cell editor, whose change
        /// events fire as for a click on it.</summary>
        internal void ToggleCheck()
        {
            if (!ShowEditorCore(null) || !activeEditorItem.IsCheck)
                return;
            GridViewHost.ToggleCheckEditor(activeEditor);
        }

        public override void PostEditor()
        {
            PostEditorCore();
        }

        /// <summary>Writes the editor's value into the cell after ValidatingEditor; false when refused.</summary>
        private bool PostEditorCore()
        {
            EnsureData();
            if (activeEditor == null)
                return true;
            object value = activeEditorItem.GetEditorValue(activeEditor);
            if (editingRowHandle == AutoFilterRowHandle)
            {
                SetFilterText(editingColumn, Convert.ToString(value, CultureInfo.CurrentCulture));
                return true;
            }
            BaseContainerValidateEditorEventArgs args = new BaseContainerValidateEditorEventArgs(value);
            OnValidatingEditor(args);
            if (!args.Valid)
            {
                MessageBox.Show(string.IsNullOrEmpty(args.ErrorText) ? "Invalid value" : args.ErrorText, Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            value = args.Value;
            object current = editingRowHandle == NewItemRowHandle && newRow == null ? null : GetItemValue(GetRowItem(editingRowHandle), editingColumn.FieldName);
            if (SameValue(current, value))
                return true;
            try
            {
                SetRowCellValue(editingRowHandle, editingColumn, value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>Filters the rows by the text typed for a column in the auto filter row.</summary>
        private void SetFilterText(GridColumn column, string text)
        {
            text = text ?? string.Empty;
            if (GetFilterText(column) == text)
                return;
            if (text.Length == 0)
                filterTexts.Remove(column);
            else
                filterTexts[column] = text;
            dataDirty = true;
            EnsureData();
            if (host != null)
                host.InvalidateRowOf(AutoFilterRowHandle);
        }

        private static bool SameValue(object a, object b)
        {
            bool aEmpty = a == null || a is DBNull || (a is string && ((string)a).Length == 0);
            bool bEmpty = b == null || b is DBNull || (b is string && ((string)b).Length == 0);
            if (aEmpty || bEmpty)
                return aEmpty && bEmpty;
            if (Equals(a, b))
                return true;
            if (a.GetType() != b.GetType() && (IsNumber(a) || a is bool) && (IsNumber(b) || b is bool))
                return CompareValues(Convert.ToDecimal(a, CultureInfo.InvariantCulture), Convert.ToDecimal(b, CultureInfo.InvariantCulture)) == 0;
            return false;
        }

        internal override void CloseEditor()
        {
            CloseEditorCore();
        }

        private bool CloseEditorCore()
        {
            if (activeEditor == null)
                return true;
            if (!PostEditorCore())
                return false;
            HideEditor();
            return true;
        }

        /// <summary>Closes the editor without taking its value.</summary>
        internal void HideEditor()
        {
            if (activeEditor == null)
                return;
            Control editor = activeEditor;
            activeEditor = null;
            activeEditorItem = null;
            editingColumn = null;
            editingRowHandle = GridControl.InvalidRowHandle;
            editor.KeyDown -= Editor_KeyDown;
            bool hadFocus = editor.ContainsFocus;
            if (editor.Parent != null)
                editor.Parent.Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus && host != null && !host.IsDisposed)
                host.Focus();
        }

        /// <summary>Called when the editor lost the focus to something outside the grid.</summary>
        internal void OnEditorLeft()
        {
            if (activeEditor != null && !activeEditor.ContainsFocus)
                CloseEditorCore();
        }

        // ---- the new item row and row validation ----

        private void BeginNewRow()
        {
            if (newRow != null || bindingList == null || !bindingList.AllowNew)
                return;
            newRow = bindingList.AddNew();
            rowModified = true;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(NewItemRowHandle));
            if (host != null)
                host.InvalidateRowOf(NewItemRowHandle);
        }

        private void CancelNewRow()
        {
            if (newRow == null)
                return;
            object row = newRow;
            newRow = null;
            IEditableObject editable = row as IEditableObject;
            if (editable != null)
                editable.CancelEdit();
            else if (list != null && list.Contains(row))
                list.Remove(row);
        }

        /// <summary>Drops a new row or puts back an edited row's values (Escape with no editor open); false when the row is unchanged.</summary>
        internal bool CancelRowEdit()
        {
            if (!rowModified)
                return false;
            DataRowView rowView = GetRowItem(focusedRowHandle) as DataRowView;
            if (focusedRowHandle == NewItemRowHandle)
                CancelNewRow();
            else if (rowBackup != null && rowView != null)
            {
                for (int i = 0; i < rowBackup.Length; i++)
                    if (!Equals(rowView.Row[i], rowBackup[i]))
                        rowView.Row[i] = rowBackup[i];
            }
            rowModified = false;
            dataDirty = true;
            EnsureData();
            if (host != null)
                host.Invalidate();
            return true;
        }

        /// <summary>
        /// Validates the focused row when it was changed (ValidateRow), and adds a row typed into the new item row
        /// to the data. An invalid row raises InvalidRowException; the focus then stays (unless the row is dropped).
        /// </summary>
        private bool EndRowEdit()
        {
            if (!rowModified || validatingRow)
                return true;
            int handle = focusedRowHandle;
            object row = GetRowItem(handle);
            if (row == null)
            {
                rowModified = false;
                return true;
            }
            ValidateRowEventArgs args = new ValidateRowEventArgs(handle, row);
            validatingRow = true;
            try
            {
                OnValidateRow(args);
            }
            finally
            {
                validatingRow = false;
            }
            if (!args.Valid)
            {
                InvalidRowExceptionEventArgs invalid = new InvalidRowExceptionEventArgs(handle, row, "The row is not valid.");
                OnInvalidRowException(invalid);
                switch (invalid.ExceptionMode)
                {
                    case ExceptionMode.NoAction:
                        // The focus stays on the row (a message box of the handler took it away).
                        if (host != null)
                            host.Focus();
                        return false;
                    case ExceptionMode.ThrowException:
                        throw new InvalidOperationException(invalid.ErrorText);
                    case ExceptionMode.Ignore:
                        CancelRowEdit();
                        return true;
                    default:
                        if (MessageBox.Show(invalid.ErrorText + Environment.NewLine + Environment.NewLine + "Do you want to correct the value?",
                            Name, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            return false;
                        CancelRowEdit();
                        return true;
                }
            }
            rowModified = false;
            if (handle == NewItemRowHandle && newRow != null)
            {
                object added = newRow;
                newRow = null;
                IEditableObject editable = added as IEditableObject;
                if (editable != null)
                    editable.EndEdit();
                dataDirty = true;
                EnsureData();
            }
            return true;
        }

        /// <summary>Closes the editor taking its value; false when the value was refused (the editor stays).</summary>
        internal bool TryCloseEditor()
        {
            return CloseEditorCore();
        }

        /// <summary>Called by the host before the user leaves the focused row; false keeps the row.</summary>
        internal bool CanLeaveRow()
        {
            return CloseEditorCore() && EndRowEdit();
        }

        // ---- errors ----

        public override void SetColumnError(GridColumn column, string errorText, ErrorType errorType)
        {
            if (column == null)
                return;
            if (string.IsNullOrEmpty(errorText))
                columnErrors.Remove(column);
            else
                columnErrors[column] = errorText;
            if (host != null)
                host.InvalidateRowOf(focusedRowHandle);
        }

        public override void ClearColumnErrors()
        {
            if (columnErrors.Count == 0)
                return;
            columnErrors.Clear();
            if (host != null)
                host.InvalidateRowOf(focusedRowHandle);
        }

        // ---- hit test ----

        public GridHitInfo CalcHitInfo(Point point)
        {
            EnsureData();
            GridHitInfo info = new GridHitInfo();
            if (host == null)
                return info;
            DataGridView.HitTestInfo hit = host.HitTest(point.X, point.Y);
            if (hit.ColumnIndex >= 0)
                info.Column = host.Columns[hit.ColumnIndex].Tag as GridColumn;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleAtDisplayRow(hit.RowIndex);
                    info.HitTest = IsGroupRow(info.RowHandle) ? GridHitTest.Row : (hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.RowIndicator);
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = GridHitTest.Column;
                    break;
                default:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
            return info;
        }

        // ---- layout, customization, export ----

        /// <summary>Opens a window listing the hidden columns; checking one shows it.</summary>
        public void ColumnsCustomization()
        {
            if (customizationForm != null && !customizationForm.IsDisposed)
            {
                customizationForm.Activate();
                return;
            }
            // DevExpress's Customization Form lists only the hidden columns, which are dragged
            // onto the column headers to show them. This window lists every column that allows it,
            // each with a check box that is checked while the column is shown; unchecking a column
            // hides it.
            Form form = new Form();
            form.Text = "Customization";
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.Manual;
            Rectangle bounds = CustomizationFormBounds;
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                Point origin = host != null && host.IsHandleCreated ? host.PointToScreen(Point.Empty) : Point.Empty;
                bounds = new Rectangle(origin.X + 20, origin.Y + 20, 220, 300);
            }
            form.Bounds = bounds;
            CheckedListBox box = new CheckedListBox();
            box.Dock = DockStyle.Fill;
            box.CheckOnClick = true;
            foreach (GridColumn column in Columns)
            {
                if (column.OptionsColumn.ShowInCustomizationForm)
                    box.Items.Add(column, column.Visible);
            }
            box.ItemCheck += (sender, e) =>
            {
                GridColumn column = (GridColumn)box.Items[e.Index];
                column.Visible = e.NewValue == CheckState.Checked;
            };
            form.Controls.Add(box);
            form.FormClosed += (sender, e) =>
            {
                CustomizationFormBounds = form.Bounds;
                customizationForm = null;
            };
            customizationForm = form;
            Form owner = host != null ? host.FindForm() : null;
            if (owner != null)
                form.Show(owner);
            else
                form.Show();
        }

        /// <summary>Writes the columns' layout (shown, position, width, sorting, grouping) to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // The file uses this stub's own GridLayout root with Column and Sort children.
            // DevExpress saves layouts in its XtraSerializer format with many more properties, so
            // neither can read the other's layout files.
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("GridLayout");
            root.SetAttribute("View", Name);
            root.SetAttribute("GroupCount", GroupCount.ToString(CultureInfo.InvariantCulture));
            document.AppendChild(root);
            foreach (GridColumn column in Columns)
            {
                XmlElement element = document.CreateElement("Column");
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("FieldName", column.FieldName);
                element.SetAttribute("Caption", column.Caption);
                element.SetAttribute("VisibleIndex", column.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Width", column.Width.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(element);
            }
            foreach (GridColumnSortInfo info in SortInfo)
            {
                XmlElement element = document.CreateElement("Sort");
                element.SetAttribute("Column", info.Column.Name);
                element.SetAttribute("FieldName", info.Column.FieldName);
                element.SetAttribute("Order", info.SortOrder.ToString());
                root.AppendChild(element);
            }
            document.Save(xmlFile);
        }

        /// <summary>Applies a layout written by SaveLayoutToXml; columns are matched by name, else by field.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            // A DevExpress XtraSerializer layout has no Column or Sort children under its root, so
            // loading one here changes no column and only clears the sorting, while DevExpress
            // applies the layout.
            XmlDocument document = new XmlDocument();
            document.Load(xmlFile);
            XmlElement root = document.DocumentElement;
            if (root == null)
                return;
            BeginUpdate();
            BeginSort();
            try
            {
                List<KeyValuePair<int, GridColumn>> shown = new List<KeyValuePair<int, GridColumn>>();
                foreach (XmlElement element in root.SelectNodes("Column"))
                {
                    GridColumn column = FindLayoutColumn(element.GetAttribute("Name"), element.GetAttribute("FieldName"));
                    if (column == null)
                        continue;
                    int width;
                    if (int.TryParse(element.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width))
                        column.Width = width;
                    if (element.HasAttribute("Caption"))
                        column.Caption = element.GetAttribute("Caption");
                    int index;
                    if (int.TryParse(element.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index >= 0)
                        shown.Add(new KeyValuePair<int, GridColumn>(index, column));
                    else
                        column.VisibleIndex = -1;
                }
                shown.Sort((a, b) => a.Key.CompareTo(b.Key));
                foreach (KeyValuePair<int, GridColumn> pair in shown)
                    pair.Value.VisibleIndex = -1;
                for (int i = 0; i < shown.Count; i++)
                    shown[i].Value.VisibleIndex = i;
                SortInfo.Clear();
                foreach (XmlElement element in root.SelectNodes("Sort"))
                {
                    GridColumn column = FindLayoutColumn(element.GetAttribute("Column"), element.GetAttribute("FieldName"));
                    ColumnSortOrder order;
                    if (column != null && SortInfo[column] == null && Enum.TryParse(element.GetAttribute("Order"), out order))
                        SortInfo.InsertSilently(SortInfo.Count, new GridColumnSortInfo(column, order));
                }
                int groupCount;
                if (int.TryParse(root.GetAttribute("GroupCount"), NumberStyles.Integer, CultureInfo.InvariantCulture, out groupCount))
                    GroupCount = groupCount;
            }
            finally
            {
                EndSort();
                EndUpdate();
            }
        }

        private GridColumn FindLayoutColumn(string name, string fieldName)
        {
            GridColumn column = string.IsNullOrEmpty(name) ? null : Columns.ColumnByName(name);
            return column ?? (string.IsNullOrEmpty(fieldName) ? null : Columns.ColumnByFieldName(fieldName));
        }

        /// <summary>Writes the shown rows and columns (texts as shown) to an Excel file (XML spreadsheet).</summary>
        public void ExportToXls(string filePath)
        {
            GridExport.WriteSpreadsheetXml(filePath, ExportTable());
        }

        /// <summary>Writes the shown rows and columns (texts as shown) to an Excel workbook (.xlsx).</summary>
        public void ExportToXlsx(string filePath)
        {
            GridExport.WriteXlsx(filePath, ExportTable());
        }

        /// <summary>The header and the rows to export: group rows as their text, data rows cell by cell. Details of
        /// collapsed groups are exported too when OptionsPrint.ExpandAllDetails is set.</summary>
        private List<string[]> ExportTable()
        {
            EnsureData();
            CloseEditorCore();
            IList<GridColumn> columns = VisibleColumns;
            List<string[]> table = new List<string[]>();
            string[] header = new string[columns.Count];
            for (int c = 0; c < columns.Count; c++)
                header[c] = columns[c].DisplayCaption;
            table.Add(header);
            List<int> handles = new List<int>();
            if (GroupCount > 0 && OptionsPrint.ExpandAllDetails)
            {
                foreach (GroupRow group in groups)
                {
                    handles.Add(group.Handle);
                    if (group.Children.Count == 0)
                    {
                        for (int i = group.First; i < group.First + group.Count; i++)
                            handles.Add(i);
                    }
                }
            }
            else
                handles.AddRange(shownRows);
            foreach (int handle in handles)
            {
                string[] line = new string[columns.Count];
                if (IsGroupRow(handle))
                {
                    if (columns.Count > 0)
                        line[0] = new string(' ', GetGroupLevel(handle) * 2) + GetGroupRowText(handle);
                }
                else
                {
                    for (int c = 0; c < columns.Count; c++)
                        line[c] = GetRowCellDisplayText(handle, columns[c]);
                }
                table.Add(line);
            }
            return table;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (bindingList != null)
                    bindingList.ListChanged -= List_ListChanged;
                if (customizationForm != null && !customizationForm.IsDisposed)
                    customizationForm.Close();
                if (host != null && !host.IsDisposed)
                    host.Dispose();
            }
            base.Dispose(disposing);
        }

        private sealed class GroupRow
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public int First;
            public int Count;
            public string Key;
            public readonly List<GroupRow> Children = new List<GroupRow>();
        }
    }

    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showColumnHeaders = true;
        private bool showIndicator = true;
        private bool columnAutoWidth = true;
        private bool showHorzLines = true;
        private bool showAutoFilterRow;
        private NewItemRowPosition newItemRowPosition;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow
        {
            get { return showAutoFilterRow; }
            set
            {
                showAutoFilterRow = value;
                view.OnLayoutChanged();
            }
        }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }

        public bool ShowColumnHeaders
        {
            get { return showColumnHeaders; }
            set
            {
                showColumnHeaders = value;
                view.OnLayoutChanged();
            }
        }

        public bool ShowIndicator
        {
            get { return showIndicator; }
            set
            {
                showIndicator = value;
                view.OnLayoutChanged();
            }
        }

        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set
            {
                columnAutoWidth = value;
                view.OnLayoutChanged();
            }
        }

        public bool ShowHorzLines
        {
            get { return showHorzLines; }
            set
            {
                showHorzLines = value;
                view.OnLayoutChanged();
            }
        }

        public NewItemRowPosition NewItemRowPosition
        {
            get { return newItemRowPosition; }
            set
            {
                newItemRowPosition = value;
                view.OnLayoutChanged();
            }
        }
    }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                if (!value && view.SelectedRowsCount > 1)
                {
                    int focused = view.FocusedRowHandle;
                    view.ClearSelection();
                    view.SelectRow(focused);
                }
            }
        }

        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AllowExpandOnDblClick { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
    }

    /// <summary>The looks of the parts of a grid view; they only keep their values except where the host paints
    /// with them (group rows, header panel).</summary>
    public class GridViewAppearances
    {
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    internal enum GridHitTest
    {
        None,
        EmptyRow,
        Column,
        Row,
        RowCell,
        RowIndicator
    }

    /// <summary>What is at a point of a grid view: the row and column, and the kind of place.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        internal GridHitTest HitTest { get; set; }

        public bool InRow
        {
            get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
        }
    }
}
