// Stand-in for DevExpress XtraGrid.Columns: grid columns, their options, collections and sort descriptions
// (written from the callers in src/).
// A column shows the field FieldName of the bound rows (matched case-insensitively). Visibility and position go
// through VisibleIndex: -1 hides the column, n shows it at position n. Sorting and grouping are kept by the view in
// its SortInfo, whose first GroupCount entries are the grouped columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string fieldName = string.Empty;
        private string caption = string.Empty;
        private int width = 75;
        private RepositoryItem columnEdit;
        // The position asked for while the column is in no view (or its view is being initialised); -1 hidden.
        private int requestedVisibleIndex = -1;
        private int requestedGroupIndex = -1;
        private ColumnSortOrder requestedSortOrder = ColumnSortOrder.None;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
        }

        /// <summary>The view the column belongs to, or null.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; } = string.Empty;

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value ?? string.Empty;
                Changed(true);
            }
        }

        /// <summary>The header text; the field name when no caption is set.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Changed(false);
            }
        }

        internal string DisplayCaption
        {
            get { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
        }

        public int Width
        {
            get { return width; }
            set
            {
                if (value < 1 || value == width)
                    return;
                width = value;
                Changed(false);
            }
        }

        internal void SetWidthFromDisplay(int value)
        {
            if (value > 0)
                width = value;
        }

        public RepositoryItem ColumnEdit
        {
            get { return columnEdit; }
            set
            {
                columnEdit = value;
                Changed(true);
            }
        }

        public OptionsColumn OptionsColumn { get; }

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public ColumnFilterMode FilterMode { get; set; }

        public ColumnGroupInterval GroupInterval { get; set; }

        /// <summary>Whether rows are compared by value or by the text shown.</summary>
        public ColumnSortMode SortMode { get; set; }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    // A column asked to be shown before its view is ready keeps its requested place.
                    return;
                }
                if (value)
                {
                    if (View != null && !View.IsInitializingColumns)
                        View.SetColumnVisibleIndex(this, View.VisibleColumnCountInternal);
                    else
                        requestedVisibleIndex = int.MaxValue;
                }
                else
                    VisibleIndex = -1;
            }
        }

        /// <summary>Position among the shown columns, -1 when hidden. Setting n shows the column at n and moves the
        /// columns from n on one place to the right.</summary>
        public int VisibleIndex
        {
            get
            {
                if (View != null && !View.IsInitializingColumns)
                    return View.GetColumnVisibleIndex(this);
                return requestedVisibleIndex == int.MaxValue ? (View != null ? View.Columns.Count : 0) : requestedVisibleIndex;
            }
            set
            {
                if (value < -1)
                    value = -1;
                if (View != null && !View.IsInitializingColumns)
                    View.SetColumnVisibleIndex(this, value);
                else
                    requestedVisibleIndex = value;
            }
        }

        /// <summary>The requested position, used when the column joins a view or its view ends initialising.</summary>
        internal int RequestedVisibleIndex
        {
            get { return requestedVisibleIndex; }
            set { requestedVisibleIndex = value; }
        }

        public ColumnSortOrder SortOrder
        {
            get { return View != null ? View.GetColumnSortOrder(this) : requestedSortOrder; }
            set
            {
                if (View != null)
                    View.SetColumnSortOrder(this, value);
                else
                    requestedSortOrder = value;
            }
        }

        /// <summary>Grouping level of the column, -1 when the rows are not grouped by it.</summary>
        public int GroupIndex
        {
            get { return View != null ? View.GetColumnGroupIndex(this) : requestedGroupIndex; }
            set
            {
                if (View != null)
                    View.SetColumnGroupIndex(this, value);
                else
                    requestedGroupIndex = value;
            }
        }

        /// <summary>Applies the sort and grouping asked for before the column joined its view.</summary>
        internal void ApplyRequestedSorting()
        {
            if (View == null)
                return;
            if (requestedGroupIndex >= 0)
                View.SetColumnGroupIndex(this, requestedGroupIndex);
            else if (requestedSortOrder != ColumnSortOrder.None)
                View.SetColumnSortOrder(this, requestedSortOrder);
            requestedGroupIndex = -1;
            requestedSortOrder = ColumnSortOrder.None;
        }

        /// <summary>Position of the column in its view's Columns.</summary>
        public int AbsoluteIndex
        {
            get { return View != null ? View.Columns.IndexOf(this) : -1; }
        }

        internal void Changed(bool data)
        {
            if (View != null)
                View.OnColumnChanged(this, data);
        }

        public override string ToString()
        {
            return DisplayCaption;
        }
    }

    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true;
        private bool readOnly;

        internal OptionsColumn(GridColumn column)
        {
            this.column = column;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set
            {
                allowEdit = value;
                column.Changed(false);
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                column.Changed(false);
            }
        }

        public bool AllowFocus { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>The columns of a view. The string indexer finds a column by field name (then by name).</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn column in this)
                {
                    if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                        return column;
                }
                return ColumnByName(fieldName);
            }
        }

        public GridColumn ColumnByName(string columnName)
        {
            foreach (GridColumn column in this)
            {
                if (string.Equals(column.Name, columnName, StringComparison.Ordinal))
                    return column;
            }
            return null;
        }

        internal GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in this)
            {
                if (string.Equals(column.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                    return column;
            }
            return null;
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginColumnsUpdate();
            try
            {
                foreach (GridColumn column in columns)
                    Add(column);
            }
            finally
            {
                view.EndColumnsUpdate();
            }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.View != null && item.View != view)
                item.View.Columns.Remove(item);
            base.InsertItem(index, item);
            item.View = view;
            view.OnColumnAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            GridColumn item = this[index];
            view.OnColumnRemoving(item);
            base.RemoveItem(index);
            item.View = null;
            view.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn item in this)
                view.OnColumnRemoving(item);
            foreach (GridColumn item in this)
                item.View = null;
            base.ClearItems();
            view.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    /// <summary>A list of columns handed out by a view (its visible or sorted columns).</summary>
    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> columns)
            : base(columns)
        {
        }
    }

    /// <summary>A column and the direction its rows are sorted in.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }

        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The sorted columns of a view, in order; the first GroupCount of them group the rows.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumnSortInfo[] items)
        {
            foreach (GridColumnSortInfo item in items)
            {
                RemoveColumn(item.Column);
                base.InsertItem(Count, item);
            }
            view.OnSortingChanged();
        }

        /// <summary>A column is sorted once: an earlier entry for it goes.</summary>
        private void RemoveColumn(GridColumn column)
        {
            GridColumnSortInfo old = this[column];
            if (old != null)
                base.RemoveItem(IndexOf(old));
        }

        public GridColumnSortInfo this[GridColumn column]
        {
            get
            {
                foreach (GridColumnSortInfo info in this)
                {
                    if (info.Column == column)
                        return info;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            GridColumnSortInfo old = this[item.Column];
            if (old != null)
            {
                int at = IndexOf(old);
                base.RemoveItem(at);
                if (at < index)
                    index--;
            }
            base.InsertItem(index, item);
            view.OnSortingChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            view.OnSortingChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            view.OnSortingChanged();
        }

        // Changes made by the view itself, which refreshes once afterwards.
        internal void InsertSilently(int index, GridColumnSortInfo item)
        {
            base.InsertItem(index, item);
        }

        internal void RemoveSilently(GridColumnSortInfo item)
        {
            int index = IndexOf(item);
            if (index >= 0)
                base.RemoveItem(index);
        }
    }
}
