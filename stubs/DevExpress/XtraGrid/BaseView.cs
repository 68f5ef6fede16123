// Stand-in for DevExpress XtraGrid.Views.Base: the base views of a grid (BaseView, ColumnView), their event
// arguments and enumerations (written from the callers in src/).
// ColumnView keeps the columns, their order on screen and the sorting/grouping; the rows, focus, selection and
// editing are done by GridView, which shows them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }

    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int initCount;

        public string Name { get; set; } = string.Empty;

        /// <summary>The grid control that shows the view.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                    value.ViewCollection.Add(this);
            }
        }

        /// <summary>The number of rows shown (group rows and the data rows of expanded groups).</summary>
        public abstract int RowCount { get; }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        /// <summary>The Windows Forms control that shows the view.</summary>
        internal abstract Control Host { get; }

        internal virtual void AttachTo(GridControl control)
        {
            GridControl = control;
        }

        /// <summary>Binds the view to rows: a DataTable, DataView, DataSet (its first table) or list; null unbinds.</summary>
        internal abstract void SetDataSource(object source);

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        public virtual void BeginInit()
        {
            initCount++;
        }

        public virtual void EndInit()
        {
            if (initCount > 0)
                initCount--;
        }

        public abstract void BeginUpdate();

        public abstract void EndUpdate();

        /// <summary>Reads the rows of the data source again.</summary>
        public abstract void RefreshData();

        /// <summary>Writes the value of the open cell editor into the cell; the editor stays open.</summary>
        public abstract void PostEditor();

        /// <summary>Writes the value of the open cell editor into the cell and closes the editor.</summary>
        internal abstract void CloseEditor();

        internal void RaiseClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        internal void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        internal void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        internal void RaiseKeyPress(KeyPressEventArgs e)
        {
            KeyPress?.Invoke(this, e);
        }

        internal void RaiseMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        internal void RaiseMouseUp(MouseEventArgs e)
        {
            MouseUp?.Invoke(this, e);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A view whose rows are shown through columns.</summary>
    public abstract class ColumnView : BaseView
    {
        private readonly GridColumnCollection columns;
        private readonly GridColumnSortInfoCollection sortInfo;
        // The shown columns, left to right.
        private readonly List<GridColumn> visibleColumns = new List<GridColumn>();
        private int groupCount;
        private int columnsUpdateCount;
        private int sortUpdateCount;
        private bool sortChangedWhileLocked;

        protected ColumnView()
        {
            columns = new GridColumnCollection(this);
            sortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>The sorted columns; the first GroupCount of them group the rows.</summary>
        public GridColumnSortInfoCollection SortInfo
        {
            get { return sortInfo; }
        }

        /// <summary>How many of the first SortInfo entries group the rows.</summary>
        public int GroupCount
        {
            get { return Math.Min(groupCount, sortInfo.Count); }
            set
            {
                groupCount = Math.Max(0, value);
                OnSortingChanged();
            }
        }

        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(visibleColumns.ToArray()); }
        }

        /// <summary>The columns the rows are sorted by (grouped columns first).</summary>
        public GridColumnReadOnlyCollection SortedColumns
        {
            get
            {
                List<GridColumn> list = new List<GridColumn>();
                foreach (GridColumnSortInfo info in sortInfo)
                    list.Add(info.Column);
                return new GridColumnReadOnlyCollection(list);
            }
        }

        public abstract int FocusedRowHandle { get; set; }

        public abstract GridColumn FocusedColumn { get; set; }

        public abstract int SelectedRowsCount { get; }

        public abstract int DataRowCount { get; }

        /// <summary>The editor control open in the focused cell, or null.</summary>
        public abstract Control ActiveEditor { get; }

        public abstract DataRow GetDataRow(int rowHandle);

        public abstract object GetRow(int rowHandle);

        public abstract int[] GetSelectedRows();

        public abstract void SelectRow(int rowHandle);

        /// <summary>
        /// UnselectRow is internal here, while DevExpress ColumnView exposes it publicly.
        /// </summary>
        internal abstract void UnselectRow(int rowHandle);

        public abstract void ClearSelection();

        public abstract object GetRowCellValue(int rowHandle, GridColumn column);

        public abstract object GetRowCellValue(int rowHandle, string fieldName);

        public abstract void SetRowCellValue(int rowHandle, GridColumn column, object value);

        public abstract string GetRowCellDisplayText(int rowHandle, GridColumn column);

        /// <summary>The handle of the first data row from rowHandle on whose column shows the text, or
        /// GridControl.InvalidRowHandle.</summary>
        public abstract int LocateByDisplayText(int startRowHandle, GridColumn column, string text);

        /// <summary>Marks a cell of the focused row as wrong; the text shows as the cell's error tip.</summary>
        public abstract void SetColumnError(GridColumn column, string errorText, ErrorType errorType);

        public abstract void ClearColumnErrors();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CancelEventHandler ShowingEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        protected void OnFocusedRowChanged(FocusedRowChangedEventArgs e)
        {
            FocusedRowChanged?.Invoke(this, e);
        }

        protected void OnFocusedColumnChanged(FocusedColumnChangedEventArgs e)
        {
            FocusedColumnChanged?.Invoke(this, e);
        }

        protected void OnCellValueChanged(CellValueChangedEventArgs e)
        {
            CellValueChanged?.Invoke(this, e);
        }

        protected void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        protected void OnValidateRow(ValidateRowEventArgs e)
        {
            ValidateRow?.Invoke(this, e);
        }

        protected bool HasInvalidRowExceptionHandler
        {
            get { return InvalidRowException != null; }
        }

        protected void OnInvalidRowException(InvalidRowExceptionEventArgs e)
        {
            InvalidRowException?.Invoke(this, e);
        }

        protected void OnShowingEditor(CancelEventArgs e)
        {
            ShowingEditor?.Invoke(this, e);
        }

        protected void OnValidatingEditor(BaseContainerValidateEditorEventArgs e)
        {
            ValidatingEditor?.Invoke(this, e);
        }

        // ---- columns: order on screen ----

        /// <summary>True while the designer code sets up the columns; their requested positions are applied at
        /// EndInit, whatever order they were set in.</summary>
        internal bool IsInitializingColumns
        {
            get { return IsInitializing || columnsUpdateCount > 0; }
        }

        internal int VisibleColumnCountInternal
        {
            get { return visibleColumns.Count; }
        }

        internal virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        internal int GetColumnVisibleIndex(GridColumn column)
        {
            return visibleColumns.IndexOf(column);
        }

        internal void SetColumnVisibleIndex(GridColumn column, int index)
        {
            int old = visibleColumns.IndexOf(column);
            if (old == index)
                return;
            if (old >= 0)
                visibleColumns.RemoveAt(old);
            if (index >= 0)
                visibleColumns.Insert(Math.Min(index, visibleColumns.Count), column);
            column.RequestedVisibleIndex = visibleColumns.IndexOf(column);
            OnLayoutChanged();
        }

        internal void BeginColumnsUpdate()
        {
            columnsUpdateCount++;
        }

        internal void EndColumnsUpdate()
        {
            if (columnsUpdateCount > 0)
                columnsUpdateCount--;
            if (!IsInitializingColumns)
                ApplyRequestedColumnOrder();
        }

        public override void EndInit()
        {
            base.EndInit();
            if (!IsInitializingColumns)
                ApplyRequestedColumnOrder();
        }

        /// <summary>Orders the shown columns by the positions requested for them (stable for equal ones).</summary>
        private void ApplyRequestedColumnOrder()
        {
            List<GridColumn> shown = new List<GridColumn>();
            foreach (GridColumn column in columns)
            {
                if (column.RequestedVisibleIndex >= 0)
                    shown.Add(column);
            }
            List<GridColumn> ordered = new List<GridColumn>(shown);
            ordered.Sort((a, b) =>
            {
                int compare = a.RequestedVisibleIndex.CompareTo(b.RequestedVisibleIndex);
                return compare != 0 ? compare : shown.IndexOf(a).CompareTo(shown.IndexOf(b));
            });
            visibleColumns.Clear();
            visibleColumns.AddRange(ordered);
            for (int i = 0; i < visibleColumns.Count; i++)
                visibleColumns[i].RequestedVisibleIndex = i;
            foreach (GridColumn column in columns)
                column.ApplyRequestedSorting();
            OnLayoutChanged();
            OnSortingChanged();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            if (!IsInitializingColumns)
            {
                int requested = column.RequestedVisibleIndex;
                if (requested >= 0)
                    visibleColumns.Insert(Math.Min(requested, visibleColumns.Count), column);
                column.RequestedVisibleIndex = visibleColumns.IndexOf(column);
                column.ApplyRequestedSorting();
            }
            OnLayoutChanged();
        }

        internal void OnColumnRemoving(GridColumn column)
        {
            visibleColumns.Remove(column);
            for (int i = sortInfo.Count - 1; i >= 0; i--)
            {
                if (sortInfo[i].Column == column)
                {
                    if (i < groupCount)
                        groupCount--;
                    sortInfo.RemoveSilently(sortInfo[i]);
                }
            }
        }

        internal void OnColumnsChanged()
        {
            OnLayoutChanged();
            OnSortingChanged();
        }

        /// <summary>A column's caption, width, editor or field changed.</summary>
        internal virtual void OnColumnChanged(GridColumn column, bool data)
        {
            OnLayoutChanged();
        }

        /// <summary>The shown columns or their looks changed.</summary>
        internal abstract void OnLayoutChanged();

        // ---- sorting and grouping ----

        public void BeginSort()
        {
            sortUpdateCount++;
        }

        public void EndSort()
        {
            if (sortUpdateCount > 0)
                sortUpdateCount--;
            if (sortUpdateCount == 0 && sortChangedWhileLocked)
            {
                sortChangedWhileLocked = false;
                OnSortingChanged();
            }
        }

        internal void OnSortingChanged()
        {
            if (sortUpdateCount > 0 || IsInitializingColumns)
            {
                sortChangedWhileLocked = true;
                return;
            }
            OnSortChanged();
        }

        /// <summary>The sorting or grouping changed: the rows are ordered again.</summary>
        internal abstract void OnSortChanged();

        internal ColumnSortOrder GetColumnSortOrder(GridColumn column)
        {
            GridColumnSortInfo info = sortInfo[column];
            return info != null ? info.SortOrder : ColumnSortOrder.None;
        }

        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder order)
        {
            GridColumnSortInfo info = sortInfo[column];
            if (info != null)
            {
                bool grouped = sortInfo.IndexOf(info) < GroupCount;
                if (order != ColumnSortOrder.None || grouped)
                {
                    info.SortOrder = order == ColumnSortOrder.None ? ColumnSortOrder.Ascending : order;
                    OnSortingChanged();
                    return;
                }
                sortInfo.RemoveSilently(info);
            }
            else if (order != ColumnSortOrder.None)
                sortInfo.InsertSilently(sortInfo.Count, new GridColumnSortInfo(column, order));
            OnSortingChanged();
        }

        internal int GetColumnGroupIndex(GridColumn column)
        {
            int count = GroupCount;
            for (int i = 0; i < count; i++)
            {
                if (sortInfo[i].Column == column)
                    return i;
            }
            return -1;
        }

        internal void SetColumnGroupIndex(GridColumn column, int index)
        {
            if (GetColumnGroupIndex(column) == index)
                return;
            GridColumnSortInfo info = sortInfo[column];
            ColumnSortOrder order = ColumnSortOrder.Ascending;
            if (info != null)
            {
                if (sortInfo.IndexOf(info) < GroupCount)
                    groupCount = GroupCount - 1;
                if (info.SortOrder != ColumnSortOrder.None)
                    order = info.SortOrder;
                sortInfo.RemoveSilently(info);
            }
            if (index >= 0)
            {
                int count = GroupCount;
                sortInfo.InsertSilently(Math.Min(index, count), new GridColumnSortInfo(column, order));
                groupCount = count + 1;
            }
            OnSortingChanged();
        }

        /// <summary>Sorts by the column alone (the grouped columns stay), or the other way round when it already is.</summary>
        internal void ToggleSort(GridColumn column, bool keepOthers)
        {
            ColumnSortOrder order = GetColumnSortOrder(column) == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            if (!keepOthers)
            {
                for (int i = sortInfo.Count - 1; i >= GroupCount; i--)
                {
                    if (sortInfo[i].Column != column)
                        sortInfo.RemoveSilently(sortInfo[i]);
                }
            }
            SetColumnSortOrder(column, order);
        }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This carries only the new handle. The DevExpress arguments also give
        /// PrevFocusedRowHandle.
        /// </summary>
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This carries only the new column. The DevExpress arguments also give PrevFocusedColumn.
        /// </summary>
        public FocusedColumnChangedEventArgs(GridColumn focusedColumn)
        {
            FocusedColumn = focusedColumn;
        }

        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        /// <summary>
        /// This has no ErrorText. In DevExpress, a ValidateRow handler sets ErrorText for the
        /// message shown when Valid is false.
        /// </summary>
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
    }

    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText)
        {
            RowHandle = rowHandle;
            Row = row;
            ErrorText = errorText;
        }

        public int RowHandle { get; }
        public object Row { get; }
        /// <summary>
        /// ErrorText is internal here, so handlers cannot change the message. DevExpress exposes it
        /// publicly with a setter.
        /// </summary>
        internal string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }

    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class RowCellAlignmentEventArgs : EventArgs
    {
        public RowCellAlignmentEventArgs(int rowHandle, GridColumn column, HorzAlignment horzAlignment)
        {
            RowHandle = rowHandle;
            Column = column;
            HorzAlignment = horzAlignment;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public HorzAlignment HorzAlignment { get; set; }
    }

    public delegate void RowCellAlignmentEventHandler(object sender, RowCellAlignmentEventArgs e);
}
