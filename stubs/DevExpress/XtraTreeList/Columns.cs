// Stand-in for DevExpress XtraTreeList.Columns: the columns of a tree list (written from the callers in src/).
// A column shows one field of the nodes; it is shown when it has a VisibleIndex >= 0 (Visible = true puts it last).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        /// <summary>False keeps the cells of the column from opening their editor.</summary>
        public bool AllowEdit { get; set; } = true;
        /// <summary>True opens the editor for reading only: nothing typed is written back.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>False keeps the focus off the column's cells.</summary>
        public bool AllowFocus { get; set; } = true;
        /// <summary>Clicking the header sorts by the column.</summary>
        public bool AllowSort { get; set; } = true;
        /// <summary>The header's right edge can be dragged to resize the column.</summary>
        public bool AllowSize { get; set; } = true;
        /// <summary>The column keeps its Width when AutoWidth spreads the columns over the control.</summary>
        public bool FixedWidth { get; set; }
        // Column moving and the customization form are not offered; these only keep their values.
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class TreeListColumn
    {
        internal TreeList tree;
        // Visibility wanted while the column is not in a tree or the tree is being initialised.
        internal bool pendingVisible;
        internal int pendingIndex = -1;
        internal long pendingOrder;
        internal long sortSequence;
        private string caption = string.Empty;
        private string fieldName = string.Empty;
        private int width = 75;
        private int minWidth = 20;
        private RepositoryItem columnEdit;
        private SortOrder sortOrder = SortOrder.None;

        public string Name { get; set; } = string.Empty;

        /// <summary>Header text; the field name is shown when it is empty.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                tree?.Invalidate();
            }
        }

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value ?? string.Empty;
                tree?.Invalidate();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(value, minWidth);
                tree?.LayoutChanged();
            }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set
            {
                minWidth = Math.Max(value, 0);
                if (width < minWidth)
                    Width = minWidth;
            }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                    return;
                if (tree != null && !tree.IsInitializing)
                    tree.SetColumnVisibleIndex(this, value ? int.MaxValue : -1);
                else
                    SetPending(value ? int.MaxValue : -1);
            }
        }

        /// <summary>Position among the shown columns; -1 hides the column. Setting it moves the others along.</summary>
        public int VisibleIndex
        {
            get
            {
                if (tree != null && !tree.IsInitializing)
                    return tree.VisibleColumnList.IndexOf(this);
                return pendingVisible ? pendingIndex : -1;
            }
            set
            {
                if (tree != null && !tree.IsInitializing)
                    tree.SetColumnVisibleIndex(this, value < 0 ? -1 : value);
                else
                    SetPending(value < 0 ? -1 : value);
            }
        }

        /// <summary>Index of the column in its tree's Columns, the index GetValue(int) takes.</summary>
        public int AbsoluteIndex
        {
            get { return tree == null ? -1 : tree.Columns.IndexOf(this); }
        }

        /// <summary>Editor of the column's cells; null edits them as text.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                tree?.Invalidate();
            }
        }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        /// <summary>Cell text options (alignment, wrapping) used where UseTextOptions is set.</summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>Sorts the nodes of every level by this column (after columns sorted earlier).</summary>
        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value)
                    return;
                if (sortOrder == SortOrder.None)
                    sortSequence = ++TreeList.sequence;
                sortOrder = value;
                tree?.SortChanged();
            }
        }

        /// <summary>DisplayText sorts by the text shown; otherwise by the value.</summary>
        public ColumnSortMode SortMode { get; set; }

        /// <summary>Type of the values the column keeps itself when its field is not in the data source.</summary>
        public UnboundColumnType UnboundType { get; set; }

        internal string HeaderText
        {
            get { return caption.Length > 0 ? caption : fieldName; }
        }

        internal void SetPending(int index)
        {
            if (index < 0)
            {
                pendingVisible = false;
                pendingIndex = -1;
            }
            else
            {
                pendingVisible = true;
                pendingIndex = index;
            }
            pendingOrder = ++TreeList.sequence;
        }

        internal void SetWidthCore(int value)
        {
            width = Math.Max(value, minWidth);
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList tree;
        private readonly List<TreeListColumn> list = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList tree)
        {
            this.tree = tree;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>The column bound to the field (any case), or null.</summary>
        public TreeListColumn this[string fieldName]
        {
            get
            {
                if (string.IsNullOrEmpty(fieldName))
                    return null;
                return list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>The column with that Name, or null.</summary>
        public TreeListColumn ColumnByName(string name)
        {
            return list.Find(c => c.Name == name);
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                if (column == null || list.Contains(column))
                    continue;
                list.Add(column);
                tree.ColumnAdded(column);
            }
        }

        internal int IndexOf(TreeListColumn column)
        {
            return list.IndexOf(column);
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
