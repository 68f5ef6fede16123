// Stand-in for DevExpress XtraTreeList: the TreeList control (written from the callers in src/).
// This part keeps the model: nodes built from the data source (KeyFieldName/ParentFieldName give the hierarchy,
// without them the rows form a flat list) or added by AppendNode, the focused node and column, the selection,
// expansion, sorting and the events. TreeList.View.cs paints it and handles the mouse, the keyboard and the
// in-place editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : Control, ISupportInitialize
    {
        internal static long sequence;

        private readonly TreeListNodes nodes;
        private readonly TreeListColumnCollection columns;
        private readonly List<TreeListColumn> visibleColumns = new List<TreeListColumn>();
        private readonly TreeListMultiSelection selection;
        private TreeListNode focusedNode;
        private TreeListColumn focusedColumn;
        private object dataSource;
        private DataView dataView;
        private string keyFieldName = "ID";
        private string parentFieldName = "ParentID";
        private object rootValue = 0;
        private Dictionary<DataRow, TreeListNode> rowNodes = new Dictionary<DataRow, TreeListNode>();
        private bool dataDirty;
        private bool rebuildPosted;
        private bool building;
        private int initCount;
        private int unboundLoadCount;
        private int nextUnboundId;
        private string imageIndexFieldName = string.Empty;
        private ImageList selectImageList;
        private ToolTipController toolTipController;

        public TreeList()
        {
            nodes = new TreeListNodes(this, null);
            columns = new TreeListColumnCollection(this);
            selection = new TreeListMultiSelection(this);
            OptionsView = new TreeListOptionsView(this);
            OptionsBehavior = new TreeListOptionsBehavior(this);
            OptionsSelection = new TreeListOptionsSelection(this);
            InitView();
        }

        #region Events

        /// <summary>Focus moved to another node (also when binding gives the first node the focus).</summary>
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        /// <summary>Raised after FocusedNodeChanged when a node got the focus.</summary>
        public event NodeEventHandler AfterFocusNode;
        public event EventHandler SelectionChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event NodeEventHandler AfterExpand;
        /// <summary>Raised when the user ticks a node's own check box; this tree list shows none, so it is not raised.</summary>
        public event NodeEventHandler AfterCheckNode;
        /// <summary>The value in an open cell editor changed.</summary>
        public event CellValueChangedEventHandler CellValueChanging;
        /// <summary>A value from a cell editor was written to the node.</summary>
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>A key was pressed in an open cell editor; Handled stops it.</summary>
        public event KeyPressEventHandler EditorKeyPress;
        /// <summary>Raised for each cell as it is painted.</summary>
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        #endregion

        #region Options and simple properties

        public TreeListColumnCollection Columns
        {
            get { return columns; }
        }

        public TreeListNodes Nodes
        {
            get
            {
                EnsureData();
                return nodes;
            }
        }

        public TreeListMultiSelection Selection
        {
            get { return selection; }
        }

        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListRepositoryItemCollection RepositoryItems { get; } = new TreeListRepositoryItemCollection();

        /// <summary>Where the column customization form would open; kept only (the form is not offered).</summary>
        public Rectangle CustomizationFormBounds { get; set; }

        public ScrollVisibility HorzScrollVisibility
        {
            get { return horzScrollVisibility; }
            set
            {
                horzScrollVisibility = value;
                LayoutChanged();
            }
        }

        public ScrollVisibility VertScrollVisibility
        {
            get { return vertScrollVisibility; }
            set
            {
                vertScrollVisibility = value;
                LayoutChanged();
            }
        }

        /// <summary>Field that gives each node the index of its image in SelectImageList.</summary>
        public string ImageIndexFieldName
        {
            get { return imageIndexFieldName; }
            set
            {
                imageIndexFieldName = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>Images shown before the text of the first column.</summary>
        public ImageList SelectImageList
        {
            get { return selectImageList; }
            set
            {
                selectImageList = value;
                LayoutChanged();
            }
        }

        /// <summary>Shows the tool tips its GetActiveObjectInfo gives for the point under the mouse.</summary>
        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                toolTipController?.Detach(this);
                toolTipController = value;
                toolTipController?.Attach(this);
            }
        }

        #endregion

        #region Data binding

        /// <summary>A DataView, a DataTable (its DefaultView) or a DataSet (its first table); null shows no nodes.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                CloseEditor(false);
                if (dataView != null)
                    dataView.ListChanged -= DataView_ListChanged;
                dataSource = value;
                // Only a DataView, a DataTable or a DataSet sets dataView here. Any other source,
                // such as a List or a BindingSource, shows no nodes in this stub. DevExpress
                // instead binds sources that implement IList, ITypedList or IBindingList.
                dataView = value as DataView;
                if (dataView == null && value is DataTable)
                    dataView = ((DataTable)value).DefaultView;
                if (dataView == null && value is DataSet && ((DataSet)value).Tables.Count > 0)
                    dataView = ((DataSet)value).Tables[0].DefaultView;
                if (dataView != null)
                    dataView.ListChanged += DataView_ListChanged;
                rowNodes.Clear();
                RebuildFromData(true);
            }
        }

        /// <summary>Field whose value identifies a row; ParentFieldName values point at it.</summary>
        public string KeyFieldName
        {
            get { return keyFieldName; }
            set
            {
                if (keyFieldName == (value ?? string.Empty))
                    return;
                keyFieldName = value ?? string.Empty;
                DataStructureChanged();
            }
        }

        /// <summary>Field holding the key of a row's parent row; rows whose parent is not found are roots.</summary>
        public string ParentFieldName
        {
            get { return parentFieldName; }
            set
            {
                if (parentFieldName == (value ?? string.Empty))
                    return;
                parentFieldName = value ?? string.Empty;
                DataStructureChanged();
            }
        }

        /// <summary>Parent value that marks a root row (as do empty parents and parents that are not found).</summary>
        public object RootValue
        {
            get { return rootValue; }
            set
            {
                rootValue = value;
                DataStructureChanged();
            }
        }

        /// <summary>Builds the nodes again from the data source.</summary>
        public void RefreshDataSource()
        {
            CloseEditor(true);
            if (dataView != null)
                RebuildFromData(false);
            Invalidate();
        }

        /// <summary>Removes every node; a bound tree shows its rows again when the data source changes or is set.</summary>
        public void ClearNodes()
        {
            CloseEditor(false);
            dataDirty = false;
            foreach (TreeListNode node in nodes.list)
                node.owner = null;
            nodes.list.Clear();
            rowNodes.Clear();
            rowsDirty = true;
            bool selectionChanged = SetSelectionCore(null);
            if (focusedNode != null)
                ChangeFocus(null, false, false);
            if (selectionChanged)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            LayoutChanged();
        }

        /// <summary>The DataRowView a bound node stands for; null for other nodes.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            EnsureData();
            return node == null ? null : node.rowView;
        }

        public void BeginUnboundLoad()
        {
            unboundLoadCount++;
        }

        public void EndUnboundLoad()
        {
            if (unboundLoadCount == 0 || --unboundLoadCount > 0)
                return;
            SortAll();
            rowsDirty = true;
            if (focusedNode == null && nodes.list.Count > 0)
                ChangeFocus(nodes.list[0], true, false);
            LayoutChanged();
        }

        /// <summary>Adds a node with one value per column under the node with that Id (-1: at the root).</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            EnsureData();
            TreeListNode parent = parentNodeId < 0 ? null : FindNode(nodes, n => n.id == parentNodeId);
            // In this stub the new node is always unbound and keeps its own copy of the values,
            // even when a data source is bound. DevExpress instead adds a record to a bound data
            // source. A later rebuild from the data drops the node, and a nodeData that is not an
            // object array gives a node with empty values.
            TreeListNode node = new TreeListNode(this);
            node.id = nextUnboundId++;
            object[] data = nodeData as object[];
            node.values = data != null ? (object[])data.Clone() : new object[columns.Count];
            TreeListNodes target = parent != null ? parent.Nodes : nodes;
            bool wasEmpty = nodes.list.Count == 0;
            target.list.Add(node);
            node.owner = target;
            node.parent = parent;
            if (unboundLoadCount == 0)
            {
                SortAll();
                rowsDirty = true;
                if (focusedNode == null && wasEmpty)
                    ChangeFocus(node, true, false);
                LayoutChanged();
            }
            return node;
        }

        internal void EnsureData()
        {
            if (dataDirty && !building)
                RebuildFromData(false);
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            dataDirty = true;
            Invalidate();
            // The nodes are built again on the next read, or soon after through the message loop.
            if (!rebuildPosted && IsHandleCreated && !IsDisposed)
            {
                rebuildPosted = true;
                try
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        rebuildPosted = false;
                        EnsureData();
                    });
                }
                catch (InvalidOperationException)
                {
                    rebuildPosted = false;
                }
            }
        }

        private void DataStructureChanged()
        {
            if (dataView == null)
                return;
            dataDirty = true;
            EnsureData();
        }

        /// <summary>
        /// Builds the nodes from the data source. Nodes of rows that are still there are kept (with their
        /// expansion, check and selection); the focus stays on its node, moves to the next row when its row is
        /// gone, and goes to the first node when the data source is (re)bound or the tree had no nodes.
        /// </summary>
        private void RebuildFromData(bool rebinding)
        {
            List<TreeListNode> oldRows = FlattenVisible();
            int oldFocusIndex = focusedNode == null ? -1 : oldRows.IndexOf(focusedNode);
            bool hadNodes = nodes.list.Count > 0;
            TreeListNode newFocus;
            building = true;
            try
            {
                dataDirty = false;
                Dictionary<DataRow, TreeListNode> map = new Dictionary<DataRow, TreeListNode>();
                List<TreeListNode> all = new List<TreeListNode>();
                List<TreeListNode> roots = new List<TreeListNode>();
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        DataRowView rowView = dataView[i];
                        DataRow row = rowView.Row;
                        if (map.ContainsKey(row))
                            continue;
                        TreeListNode node;
                        if (!rowNodes.TryGetValue(row, out node))
                        {
                            node = new TreeListNode(this);
                            node.row = row;
                        }
                        node.rowView = rowView;
                        node.id = i;
                        node.parent = null;
                        node.Nodes.list.Clear();
                        map[row] = node;
                        all.Add(node);
                    }
                    DataColumn keyColumn = FindDataColumn(dataView.Table, keyFieldName);
                    DataColumn parentColumn = FindDataColumn(dataView.Table, parentFieldName);
                    if (keyColumn != null && parentColumn != null && keyColumn != parentColumn)
                        LinkHierarchy(all, roots, keyColumn, parentColumn);
                    else
                        roots.AddRange(all);
                }
                foreach (TreeListNode node in nodes.list)
                    node.owner = null;
                foreach (KeyValuePair<DataRow, TreeListNode> pair in rowNodes)
                    if (!map.ContainsKey(pair.Key))
                        pair.Value.owner = null;
                rowNodes = map;
                nodes.list.Clear();
                foreach (TreeListNode root in roots)
                {
                    root.owner = nodes;
                    nodes.list.Add(root);
                }
                SortAll();
                rowsDirty = true;
                if (editorNode != null && !IsInTree(editorNode))
                    CloseEditor(false);

                newFocus = focusedNode != null && IsInTree(focusedNode) ? focusedNode : null;
                List<TreeListNode> newRows = FlattenVisible();
                if (rebinding || (focusedNode == null && !hadNodes))
                    newFocus = newRows.Count > 0 ? newRows[0] : null;
                else if (focusedNode != null && newFocus == null && newRows.Count > 0)
                    newFocus = newRows[Math.Max(0, Math.Min(oldFocusIndex, newRows.Count - 1))];
            }
            finally
            {
                building = false;
            }
            bool selectionChanged = SetSelectionCore(selection.items.FindAll(IsInTree));
            if (newFocus != focusedNode)
                ChangeFocus(newFocus, true, false);
            if (selectionChanged)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            LayoutChanged();
        }

        private void LinkHierarchy(List<TreeListNode> all, List<TreeListNode> roots, DataColumn keyColumn, DataColumn parentColumn)
        {
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            foreach (TreeListNode node in all)
            {
                object key = NormalizeKey(node.row[keyColumn]);
                if (key != null && !byKey.ContainsKey(key))
                    byKey[key] = node;
            }
            object root = NormalizeKey(rootValue);
            foreach (TreeListNode node in all)
            {
                object parentKey = NormalizeKey(node.row[parentColumn]);
                TreeListNode parent;
                if (parentKey != null && !parentKey.Equals(root) && byKey.TryGetValue(parentKey, out parent) && parent != node)
                {
                    node.parent = parent;
                    node.owner = parent.Nodes;
                    parent.Nodes.list.Add(node);
                }
                else
                    roots.Add(node);
            }
            // Rows whose parents point at each other never reach a root: the first of them becomes one.
            HashSet<TreeListNode> reached = new HashSet<TreeListNode>();
            foreach (TreeListNode node in roots)
                MarkReached(node, reached);
            foreach (TreeListNode node in all)
            {
                if (reached.Contains(node))
                    continue;
                node.parent.Nodes.list.Remove(node);
                node.parent = null;
                roots.Add(node);
                MarkReached(node, reached);
            }
        }

        private static void MarkReached(TreeListNode node, HashSet<TreeListNode> reached)
        {
            if (!reached.Add(node))
                return;
            foreach (TreeListNode child in node.Nodes.list)
                MarkReached(child, reached);
        }

        private static object NormalizeKey(object value)
        {
            if (value == null || value is DBNull)
                return null;
            if (IsNumeric(value))
            {
                try
                {
                    return Convert.ToDecimal(value);
                }
                catch (OverflowException)
                {
                    return Convert.ToDouble(value);
                }
            }
            return value;
        }

        internal static DataColumn FindDataColumn(DataTable table, string field)
        {
            if (table == null || string.IsNullOrEmpty(field))
                return null;
            try
            {
                return table.Columns[field];
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        #endregion

        #region Node values

        private void ResolveColumn(object columnID, out TreeListColumn column, out string field, out int index)
        {
            column = columnID as TreeListColumn;
            field = null;
            index = -1;
            if (column == null && columnID is int)
            {
                index = (int)columnID;
                column = index >= 0 && index < columns.Count ? columns[index] : null;
            }
            else if (column == null && columnID != null)
            {
                field = columnID.ToString();
                column = columns[field];
            }
            if (column != null)
            {
                if (field == null)
                    field = column.FieldName;
                index = columns.IndexOf(column);
            }
        }

        internal object GetNodeValue(TreeListNode node, object columnID)
        {
            TreeListColumn column;
            string field;
            int index;
            ResolveColumn(columnID, out column, out field, out index);
            if (node.row != null)
            {
                DataColumn dataColumn = FindDataColumn(node.row.Table, field);
                if (dataColumn != null)
                    return ReadRow(node.row, dataColumn);
            }
            if (node.values != null)
                return index >= 0 && index < node.values.Length ? node.values[index] : null;
            object value;
            if (column != null && node.extra != null && node.extra.TryGetValue(column, out value))
                return value;
            return null;
        }

        private static object ReadRow(DataRow row, DataColumn column)
        {
            try
            {
                if (row.RowState == DataRowState.Deleted)
                    return row.HasVersion(DataRowVersion.Original) ? row[column, DataRowVersion.Original] : null;
                return row[column];
            }
            catch (RowNotInTableException)
            {
                return null;
            }
            catch (DeletedRowInaccessibleException)
            {
                return null;
            }
        }

        internal void SetNodeValue(TreeListNode node, object columnID, object value)
        {
            TreeListColumn column;
            string field;
            int index;
            ResolveColumn(columnID, out column, out field, out index);
            DataColumn dataColumn = node.row != null ? FindDataColumn(node.row.Table, field) : null;
            if (dataColumn != null)
                node.row[dataColumn] = value ?? DBNull.Value;
            else if (node.values != null && index >= 0)
            {
                if (index >= node.values.Length)
                    Array.Resize(ref node.values, Math.Max(index + 1, columns.Count));
                node.values[index] = value;
            }
            else if (column != null)
            {
                if (node.extra == null)
                    node.extra = new Dictionary<TreeListColumn, object>();
                node.extra[column] = value;
            }
            else
                return;
            if (column != null && column.SortOrder != SortOrder.None && node.row == null)
                SortChanged();
            else
                Invalidate();
        }

        internal string GetNodeDisplayText(TreeListNode node, object columnID)
        {
            TreeListColumn column;
            string field;
            int index;
            ResolveColumn(columnID, out column, out field, out index);
            object value = GetNodeValue(node, columnID);
            if (column != null && column.ColumnEdit != null)
                return column.ColumnEdit.GetDisplayText(value) ?? string.Empty;
            if (value == null || value is DBNull)
                return string.Empty;
            return Convert.ToString(value);
        }

        private static bool IsNumeric(object value)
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

        /// <summary>Equal values, numbers of any type with the same value, or a string and a value with the same text.</summary>
        internal static bool ValuesEqual(object a, object b)
        {
            bool aEmpty = a == null || a is DBNull, bEmpty = b == null || b is DBNull;
            if (aEmpty || bEmpty)
                return aEmpty == bEmpty;
            if (a.Equals(b))
                return true;
            if (IsNumeric(a) && IsNumeric(b))
                return Equals(NormalizeKey(a), NormalizeKey(b));
            if (a is string || b is string)
                return Convert.ToString(a) == Convert.ToString(b);
            return false;
        }

        internal static int CompareValues(object a, object b)
        {
            bool aEmpty = a == null || a is DBNull, bEmpty = b == null || b is DBNull;
            if (aEmpty || bEmpty)
                return aEmpty == bEmpty ? 0 : (aEmpty ? -1 : 1);
            if (IsNumeric(a) && IsNumeric(b))
                return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (a.GetType() == b.GetType() && a is IComparable && !(a is string))
                return ((IComparable)a).CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion

        #region Finding nodes

        private static TreeListNode FindNode(TreeListNodes list, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode node in list.list)
            {
                if (match(node))
                    return node;
                TreeListNode found = FindNode(node.Nodes, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The first node (in tree order, collapsed ones included) whose field holds the value; null if none.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            EnsureData();
            return FindNode(nodes, n => ValuesEqual(GetNodeValue(n, fieldName), cellValue));
        }

        /// <summary>The node whose KeyFieldName value is keyID (nodes made by AppendNode: whose Id is keyID); null if none.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            EnsureData();
            return FindNode(nodes, n =>
            {
                DataColumn key = n.row != null ? FindDataColumn(n.row.Table, keyFieldName) : null;
                return key != null ? ValuesEqual(ReadRow(n.row, key), keyID) : n.row == null && ValuesEqual(n.id, keyID);
            });
        }

        /// <summary>The node shown at that row (counting only rows whose parents are expanded); null if none.</summary>
        public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
        {
            List<TreeListNode> rows = VisibleRows;
            return visibleIndex >= 0 && visibleIndex < rows.Count ? rows[visibleIndex] : null;
        }

        internal bool IsInTree(TreeListNode node)
        {
            for (TreeListNode n = node; n != null; n = n.parent)
            {
                if (n.tree != this || n.owner == null)
                    return false;
                if (n.parent == null)
                    return n.owner == nodes;
            }
            return false;
        }

        private static bool IsDescendant(TreeListNode node, TreeListNode ancestor)
        {
            for (TreeListNode n = node.parent; n != null; n = n.parent)
                if (n == ancestor)
                    return true;
            return false;
        }

        /// <summary>Nodes in display order, children following their expanded parents.</summary>
        private List<TreeListNode> FlattenVisible()
        {
            List<TreeListNode> rows = new List<TreeListNode>();
            AddVisible(nodes.list, rows);
            return rows;
        }

        private static void AddVisible(List<TreeListNode> list, List<TreeListNode> rows)
        {
            foreach (TreeListNode node in list)
            {
                rows.Add(node);
                if (node.expanded)
                    AddVisible(node.Nodes.list, rows);
            }
        }

        internal List<TreeListNode> VisibleRows
        {
            get
            {
                EnsureData();
                if (rowsDirty)
                {
                    visibleRows = FlattenVisible();
                    rowsDirty = false;
                }
                return visibleRows;
            }
        }

        #endregion

        #region Focus and selection

        /// <summary>The node with the focus; setting it selects that node alone and scrolls to it. Null: no focus.</summary>
        public TreeListNode FocusedNode
        {
            get
            {
                EnsureData();
                return focusedNode;
            }
            set
            {
                EnsureData();
                ChangeFocus(value, true, true);
            }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        /// <summary>The open cell editor; null when no cell is edited.</summary>
        public Control ActiveEditor
        {
            get { return editor; }
        }

        /// <summary>The column of the focused cell: the first shown column until another is focused.</summary>
        public TreeListColumn FocusedColumn
        {
            // This stub gives FocusedColumn only a getter, unlike DevExpress, where it can also be
            // assigned. Here the focus moves through the internal SetFocusedColumn, which skips
            // null columns, the current column and columns whose AllowFocus is off.
            get
            {
                if (focusedColumn != null && visibleColumns.Contains(focusedColumn))
                    return focusedColumn;
                return visibleColumns.Find(c => c.OptionsColumn.AllowFocus) ?? (visibleColumns.Count > 0 ? visibleColumns[0] : null);
            }
        }

        internal void SetFocusedColumn(TreeListColumn column)
        {
            TreeListColumn old = FocusedColumn;
            if (column == null || column == old || !column.OptionsColumn.AllowFocus)
                return;
            CloseEditor(true);
            focusedColumn = column;
            Invalidate();
            FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(column));
        }

        /// <summary>
        /// Moves the focus. The old row's pending edit is ended; with resetSelection the new node becomes the
        /// only selected node. FocusedNodeChanged, AfterFocusNode and SelectionChanged follow, in that order.
        /// </summary>
        internal void ChangeFocus(TreeListNode node, bool resetSelection, bool makeVisible)
        {
            if (node != null && !IsInTree(node))
                node = null;
            if (node == focusedNode)
            {
                if (node != null && makeVisible)
                    MakeNodeVisible(node);
                return;
            }
            CloseEditor(true);
            EndRowEdit(focusedNode);
            focusedNode = node;
            bool selectionChanged = false;
            if (node != null)
            {
                if (makeVisible)
                    MakeNodeVisible(node);
                if (resetSelection)
                    selectionChanged = SetSelectionCore(new List<TreeListNode> { node });
                selectionAnchor = node;
            }
            Invalidate();
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(focusedNode));
            if (node != null && node == focusedNode)
                AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            if (selectionChanged)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private bool SetSelectionCore(List<TreeListNode> list)
        {
            List<TreeListNode> items = selection.items;
            if (list == null)
                list = new List<TreeListNode>();
            if (!OptionsSelection.MultiSelect && list.Count > 1)
                list = new List<TreeListNode> { list[list.Count - 1] };
            bool same = list.Count == items.Count;
            for (int i = 0; same && i < list.Count; i++)
                same = list[i] == items[i];
            if (same)
                return false;
            items.Clear();
            items.AddRange(list);
            Invalidate();
            return true;
        }

        internal void SetSelection(List<TreeListNode> list)
        {
            if (SetSelectionCore(list))
                SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal bool IsSelected(TreeListNode node)
        {
            EnsureData();
            return selection.items.Contains(node);
        }

        /// <summary>Selects or unselects a node without moving the focus; without MultiSelect it becomes the only one.</summary>
        internal void SelectNode(TreeListNode node, bool value)
        {
            EnsureData();
            if (!IsInTree(node))
                return;
            List<TreeListNode> list = new List<TreeListNode>(selection.items);
            if (value && !list.Contains(node))
            {
                if (!OptionsSelection.MultiSelect)
                    list.Clear();
                list.Add(node);
            }
            else if (!value)
                list.Remove(node);
            SetSelection(list);
        }

        internal void KeepSingleSelection()
        {
            List<TreeListNode> items = selection.items;
            if (items.Count > 1)
                SetSelection(new List<TreeListNode> { items.Contains(focusedNode) ? focusedNode : items[0] });
        }

        /// <summary>Takes a node out of the tree; the focus goes to the row that takes its place.</summary>
        internal void RemoveNode(TreeListNode node)
        {
            if (node.owner == null)
                return;
            List<TreeListNode> rows = FlattenVisible();
            int focusIndex = focusedNode == null ? -1 : rows.IndexOf(focusedNode);
            bool focusGone = focusedNode != null && (focusedNode == node || IsDescendant(focusedNode, node));
            if (editorNode != null && (editorNode == node || IsDescendant(editorNode, node)))
                CloseEditor(false);
            node.owner.list.Remove(node);
            node.owner = null;
            node.parent = null;
            if (node.row != null)
                rowNodes.Remove(node.row);
            rowsDirty = true;
            bool selectionChanged = SetSelectionCore(selection.items.FindAll(IsInTree));
            if (focusGone)
            {
                rows = FlattenVisible();
                ChangeFocus(rows.Count > 0 ? rows[Math.Max(0, Math.Min(focusIndex, rows.Count - 1))] : null, true, false);
            }
            if (selectionChanged)
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            LayoutChanged();
        }

        #endregion

        #region Expanding and sorting

        internal void SetExpanded(TreeListNode node, bool value)
        {
            if (node.expanded == value)
                return;
            if (!value && focusedNode != null && IsDescendant(focusedNode, node))
                ChangeFocus(node, true, false);
            node.expanded = value;
            rowsDirty = true;
            LayoutChanged();
            if (value && node.Nodes.list.Count > 0)
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }

        public void ExpandAll()
        {
            EnsureData();
            ExpandAll(nodes.list);
        }

        private void ExpandAll(List<TreeListNode> list)
        {
            foreach (TreeListNode node in list.ToArray())
            {
                if (node.Nodes.list.Count > 0)
                    SetExpanded(node, true);
                ExpandAll(node.Nodes.list);
            }
        }

        public void CollapseAll()
        {
            EnsureData();
            CollapseAll(nodes.list);
        }

        private void CollapseAll(List<TreeListNode> list)
        {
            foreach (TreeListNode node in list.ToArray())
            {
                CollapseAll(node.Nodes.list);
                SetExpanded(node, false);
            }
        }

        /// <summary>Expands the node's parents and scrolls the node into view.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            EnsureData();
            if (node == null || !IsInTree(node))
                return;
            for (TreeListNode parent = node.parent; parent != null; parent = parent.parent)
                if (!parent.expanded)
                    SetExpanded(parent, true);
            ScrollIntoView(node);
        }

        public void ClearSorting()
        {
            foreach (TreeListColumn column in columns)
                column.SortOrder = SortOrder.None;
        }

        internal void SortChanged()
        {
            EnsureData();
            SortAll();
            rowsDirty = true;
            LayoutChanged();
        }

        /// <summary>Orders every level by the sorted columns (in the order they were sorted), then by Id.</summary>
        private void SortAll()
        {
            List<TreeListColumn> sortColumns = new List<TreeListColumn>();
            foreach (TreeListColumn column in columns)
                if (column.SortOrder != SortOrder.None)
                    sortColumns.Add(column);
            sortColumns.Sort((a, b) => a.sortSequence.CompareTo(b.sortSequence));
            SortLevel(nodes.list, sortColumns);
        }

        private void SortLevel(List<TreeListNode> list, List<TreeListColumn> sortColumns)
        {
            if (list.Count > 1)
            {
                Comparison<TreeListNode> compare = (a, b) =>
                {
                    foreach (TreeListColumn column in sortColumns)
                    {
                        int result = column.SortMode == ColumnSortMode.DisplayText
                            ? string.Compare(GetNodeDisplayText(a, column), GetNodeDisplayText(b, column), StringComparison.CurrentCultureIgnoreCase)
                            : CompareValues(GetNodeValue(a, column), GetNodeValue(b, column));
                        if (result != 0)
                            return column.SortOrder == SortOrder.Descending ? -result : result;
                    }
                    return a.id.CompareTo(b.id);
                };
                list.Sort(compare);
            }
            foreach (TreeListNode node in list)
                SortLevel(node.Nodes.list, sortColumns);
        }

        #endregion

        #region Columns

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        internal List<TreeListColumn> VisibleColumnList
        {
            get { return visibleColumns; }
        }

        internal void ColumnAdded(TreeListColumn column)
        {
            column.tree = this;
            if (!IsInitializing && column.pendingVisible && !visibleColumns.Contains(column))
                visibleColumns.Insert(Math.Min(column.pendingIndex, visibleColumns.Count), column);
            if (column.SortOrder != SortOrder.None)
                SortChanged();
            LayoutChanged();
        }

        internal void SetColumnVisibleIndex(TreeListColumn column, int index)
        {
            visibleColumns.Remove(column);
            if (index >= 0)
                visibleColumns.Insert(Math.Min(index, visibleColumns.Count), column);
            else if (column == focusedColumn)
                CloseEditor(true);
            LayoutChanged();
        }

        public void BeginInit()
        {
            if (initCount++ > 0)
                return;
            foreach (TreeListColumn column in columns)
                column.SetPending(visibleColumns.IndexOf(column));
        }

        /// <summary>Shows the columns in the VisibleIndex order they were given while initialising.</summary>
        public void EndInit()
        {
            if (initCount == 0 || --initCount > 0)
                return;
            List<TreeListColumn> shown = new List<TreeListColumn>();
            foreach (TreeListColumn column in columns)
                if (column.pendingVisible)
                    shown.Add(column);
            // Equal indexes: the one set later goes first, as setting VisibleIndex pushes the others on;
            // columns only made Visible go last, in the order that happened.
            shown.Sort((a, b) =>
            {
                if (a.pendingIndex != b.pendingIndex)
                    return a.pendingIndex.CompareTo(b.pendingIndex);
                return a.pendingIndex == int.MaxValue ? a.pendingOrder.CompareTo(b.pendingOrder) : b.pendingOrder.CompareTo(a.pendingOrder);
            });
            visibleColumns.Clear();
            visibleColumns.AddRange(shown);
            LayoutChanged();
        }

        #endregion

        #region Editing

        /// <summary>Writes the value of the open cell editor to the node; the editor stays open.</summary>
        public void PostEditor()
        {
            PostEditorValue();
        }

        /// <summary>Posts the open editor and ends the edit of the focused and selected rows, so the table holds the values.</summary>
        public void EndCurrentEdit()
        {
            PostEditorValue();
            EndRowEdit(focusedNode);
            foreach (TreeListNode node in selection.items.ToArray())
                EndRowEdit(node);
        }

        private static void EndRowEdit(TreeListNode node)
        {
            if (node != null && node.row != null && node.row.RowState != DataRowState.Detached && node.row.HasVersion(DataRowVersion.Proposed))
                node.row.EndEdit();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (dataView != null)
                    dataView.ListChanged -= DataView_ListChanged;
                dataView = null;
                toolTipController?.Detach(this);
                DisposeView();
            }
            base.Dispose(disposing);
        }
    }
}
