// Stand-in for DevExpress XtraGrid: the grid control, its level tree (master-detail relations), summary items and
// the column enumerations, over Windows Forms (written from the callers in src/).
// A GridControl shows the rows of its DataSource through its MainView (a GridView, which hosts a DataGridView).
// When the bound table has a child relation, the rows of the focused master row, once it is expanded, are shown
// by a detail view in a pane below the main view.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }

    public enum ColumnGroupInterval
    {
        Default,
        Value,
        DisplayText
    }

    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText
    }

    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The handle of no row (a view without rows, or a value that was not found).</summary>
        public const int InvalidRowHandle = int.MinValue;

        private readonly ViewCollection viewCollection;
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly GridLevelNode levelTree = new GridLevelNode();
        private readonly GridNavigator embeddedNavigator = new GridNavigator();
        private readonly Splitter detailSplitter;
        private readonly Panel detailPane;
        private object dataSource;
        private BaseView mainView;
        private BaseView focusedView;
        private GridView detailView;
        private int initCount;
        private int updateCount;

        public GridControl()
        {
            viewCollection = new ViewCollection(this);
            detailPane = new Panel();
            detailPane.Dock = DockStyle.Bottom;
            detailPane.Height = 150;
            detailPane.Visible = false;
            detailSplitter = new Splitter();
            detailSplitter.Dock = DockStyle.Bottom;
            detailSplitter.Visible = false;
            Controls.Add(detailSplitter);
            Controls.Add(detailPane);
            Size = new Size(400, 200);
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (initCount == 0)
                    Bind();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value)
                    return;
                if (mainView != null)
                    RemoveHost(mainView);
                mainView = value;
                focusedView = null;
                if (mainView != null)
                {
                    if (!viewCollection.Contains(mainView))
                        viewCollection.Add(mainView);
                    mainView.AttachTo(this);
                    Control host = mainView.Host;
                    if (host != null)
                    {
                        host.Dock = DockStyle.Fill;
                        Controls.Add(host);
                        // The fill control goes last in the docking order, below the detail pane.
                        host.BringToFront();
                    }
                    if (initCount == 0)
                        Bind();
                }
            }
        }

        /// <summary>The view shown by the control (its main view).</summary>
        public BaseView DefaultView
        {
            get { return mainView; }
        }

        /// <summary>The view that has focus: the main view, or the detail view once the user worked in it.</summary>
        public BaseView FocusedView
        {
            get { return focusedView ?? mainView; }
        }

        public ViewCollection ViewCollection
        {
            get { return viewCollection; }
        }

        public RepositoryItemCollection RepositoryItems
        {
            get { return repositoryItems; }
        }

        /// <summary>The root of the level tree; its nodes name the relations shown as details and their views.</summary>
        public GridLevelNode LevelTree
        {
            get { return levelTree; }
        }

        public GridNavigator EmbeddedNavigator
        {
            get { return embeddedNavigator; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set
            {
                base.ContextMenuStrip = value;
                if (mainView != null && mainView.Host != null)
                    mainView.Host.ContextMenuStrip = value;
                if (detailView != null && detailView.Host != null)
                    detailView.Host.ContextMenuStrip = value;
            }
        }

        public void BeginUpdate()
        {
            updateCount++;
            if (mainView != null)
                mainView.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (updateCount == 0)
                return;
            updateCount--;
            if (mainView != null)
                mainView.EndUpdate();
        }

        /// <summary>Reads the data source again (rows added, removed or changed outside the grid).</summary>
        public void RefreshDataSource()
        {
            if (mainView != null)
                mainView.RefreshData();
            if (detailView != null && detailPane.Visible)
                detailView.RefreshData();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0)
                Bind();
        }

        private void Bind()
        {
            HideDetail();
            if (mainView == null && dataSource != null)
            {
                // A grid without a view shows its rows through a plain grid view.
                MainView = new GridView();
                return;
            }
            if (mainView != null)
                mainView.SetDataSource(dataSource);
        }

        private void RemoveHost(BaseView view)
        {
            if (view.Host != null && Controls.Contains(view.Host))
                Controls.Remove(view.Host);
            HideDetail();
        }

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        // Mouse and keyboard events of the views' hosts are events of the grid control too.
        internal void RaiseHostClick(EventArgs e)
        {
            OnClick(e);
        }

        internal void RaiseHostDoubleClick(EventArgs e)
        {
            OnDoubleClick(e);
        }

        internal void RaiseHostMouseDoubleClick(MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        internal void RaiseHostMouseDown(MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        internal void RaiseHostMouseUp(MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        internal void RaiseHostKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        internal void RaiseHostKeyPress(KeyPressEventArgs e)
        {
            OnKeyPress(e);
        }

        /// <summary>Called by a view whose host got the focus.</summary>
        internal void SetFocusedView(BaseView view)
        {
            focusedView = view;
        }

        /// <summary>
        /// Shows the rows of the focused master row in the detail pane when that row is expanded, else hides the pane.
        /// Called by the main view when its focus or expanded rows change.
        /// </summary>
        internal void UpdateDetail()
        {
            GridView master = mainView as GridView;
            if (master == null || IsDisposed)
                return;
            int handle = master.FocusedRowHandle;
            DataRowView row = handle >= 0 ? master.GetRow(handle) as DataRowView : null;
            DataRelation relation = row != null ? FindRelation(row.Row.Table) : null;
            if (relation == null || !master.GetMasterRowExpanded(handle))
            {
                HideDetail();
                return;
            }
            GridView view = DetailViewFor(relation);
            if (view != detailView)
            {
                HideDetail();
                detailView = view;
                detailView.AttachTo(this);
                detailView.Host.Dock = DockStyle.Fill;
                detailView.Host.ContextMenuStrip = ContextMenuStrip;
                detailPane.Controls.Add(detailView.Host);
            }
            detailView.SetDataSource(row.CreateChildView(relation));
            if (!detailPane.Visible)
            {
                detailPane.Height = Math.Max(60, Height * 2 / 5);
                detailPane.Visible = true;
                detailSplitter.Visible = true;
            }
        }

        private void HideDetail()
        {
            if (focusedView != null && focusedView == detailView)
                focusedView = null;
            if (detailView != null && detailPane.Visible)
            {
                detailView.CloseEditor();
                detailView.SetDataSource(null);
            }
            detailPane.Visible = false;
            detailSplitter.Visible = false;
        }

        /// <summary>Whether rows of the bound table are master rows: the table has a relation the grid shows.</summary>
        internal bool HasDetail(DataTable table)
        {
            return table != null && FindRelation(table) != null;
        }

        /// <summary>The child relation of the table whose rows are shown as details: the first one named in the
        /// level tree that has a view, else the first relation of the table when the level tree names none.</summary>
        private DataRelation FindRelation(DataTable table)
        {
            if (table.ChildRelations.Count == 0)
                return null;
            foreach (GridLevelNode node in levelTree.Nodes)
            {
                if (!string.IsNullOrEmpty(node.RelationName) && table.ChildRelations.Contains(node.RelationName))
                    return table.ChildRelations[node.RelationName];
            }
            return levelTree.Nodes.Count == 0 ? table.ChildRelations[0] : null;
        }

        private GridView DetailViewFor(DataRelation relation)
        {
            foreach (GridLevelNode node in levelTree.Nodes)
            {
                if (string.Equals(node.RelationName, relation.RelationName, StringComparison.OrdinalIgnoreCase))
                {
                    if (node.LevelTemplate == null)
                        node.LevelTemplate = new GridView();
                    return (GridView)node.LevelTemplate;
                }
            }
            GridLevelNode added = new GridLevelNode();
            added.RelationName = relation.RelationName;
            added.LevelTemplate = new GridView();
            levelTree.Nodes.Add(added);
            return (GridView)added.LevelTemplate;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The focus goes on to the control that shows the focused view.
            BaseView view = FocusedView;
            if (view != null && view.Host != null && view.Host.CanFocus)
                view.Host.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (BaseView view in viewCollection)
                    view.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The views of a grid control (its main view and the views used as detail templates).</summary>
    public class ViewCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        internal ViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                if (!Contains(view))
                    Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl == null)
                item.GridControl = owner;
        }
    }

    /// <summary>The editors kept by a grid control for its columns.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                if (!Contains(item))
                    Add(item);
            }
        }
    }

    /// <summary>The record navigator of a grid control; the grid stand-in shows none and only keeps its margin.</summary>
    public class GridNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>A level of a grid: the relation whose rows it shows and the view (template) that shows them.</summary>
    public class GridLevelNode
    {
        private readonly GridLevelNodeCollection nodes;

        public GridLevelNode()
        {
            nodes = new GridLevelNodeCollection(this);
        }

        public string RelationName { get; set; }

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes
        {
            get { return nodes; }
        }
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        private readonly GridLevelNode owner;

        internal GridLevelNodeCollection(GridLevelNode owner)
        {
            this.owner = owner;
        }

        public void AddRange(GridLevelNode[] items)
        {
            foreach (GridLevelNode item in items)
                Add(item);
        }

        protected override void InsertItem(int index, GridLevelNode item)
        {
            base.InsertItem(index, item);
        }
    }

    /// <summary>A summary computed over rows (count, sum, ...), shown with its display format.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
        }

        public GridSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        internal DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
        internal string FieldName { get; set; }
        internal string DisplayFormat { get; set; }

        /// <summary>The summary of the values in the field (or of the rows, for Count), or null for None.</summary>
        internal object Calculate(IList values)
        {
            switch (SummaryType)
            {
                case DevExpress.Data.SummaryItemType.Count:
                    return values.Count;
                case DevExpress.Data.SummaryItemType.Sum:
                case DevExpress.Data.SummaryItemType.Average:
                {
                    decimal sum = 0;
                    int count = 0;
                    foreach (object value in values)
                    {
                        decimal number;
                        if (value != null && !(value is DBNull) && decimal.TryParse(Convert.ToString(value), out number))
                        {
                            sum += number;
                            count++;
                        }
                    }
                    if (SummaryType == DevExpress.Data.SummaryItemType.Sum)
                        return sum;
                    return count == 0 ? (object)null : sum / count;
                }
                case DevExpress.Data.SummaryItemType.Min:
                case DevExpress.Data.SummaryItemType.Max:
                {
                    object best = null;
                    foreach (object value in values)
                    {
                        if (value == null || value is DBNull)
                            continue;
                        int compare = best == null ? 0 : Comparer.Default.Compare(value, best);
                        if (best == null || (SummaryType == DevExpress.Data.SummaryItemType.Min ? compare < 0 : compare > 0))
                            best = value;
                    }
                    return best;
                }
                default:
                    return null;
            }
        }

        /// <summary>The summary as text, through its display format ("{0}" placeholders), or empty for None.</summary>
        internal string Format(IList values)
        {
            if (SummaryType == DevExpress.Data.SummaryItemType.None || SummaryType == DevExpress.Data.SummaryItemType.Custom)
                return string.Empty;
            object result = Calculate(values);
            string format = DisplayFormat;
            if (string.IsNullOrEmpty(format))
                format = SummaryType == DevExpress.Data.SummaryItemType.Count ? "(Count={0})" : "(" + SummaryType + "={0})";
            try
            {
                return string.Format(format, result);
            }
            catch (FormatException)
            {
                return format;
            }
        }
    }

    /// <summary>A summary shown in the group rows of a view.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem()
        {
        }

        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }

        internal GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items)
        {
            foreach (GridSummaryItem item in items)
                Add(item);
        }
    }
}

namespace DevExpress.XtraGrid.FilterEditor
{
}

namespace DevExpress.XtraGrid.Menu
{
}

namespace DevExpress.XtraGrid.Registrator
{
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
}

namespace DevExpress.XtraGrid.Views.Card
{
}

namespace DevExpress.XtraGrid.Views.Layout
{
}
