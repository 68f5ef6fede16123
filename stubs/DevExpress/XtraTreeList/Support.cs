// Stand-in for DevExpress XtraTreeList: the option sets, appearances, selection, hit information, event
// arguments and enumerations of the tree list (written from the callers in src/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }

    public enum HitInfoType
    {
        None,
        Empty,
        Column,
        RowIndicator,
        Button,
        Cell
    }

    /// <summary>What lies under a point of the tree list: see TreeList.CalcHitInfo.</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node, TreeListColumn column)
        {
            HitInfoType = type;
            Node = node;
            Column = column;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
    }

    public class TreeListOptionsView
    {
        private readonly TreeList tree;
        private bool showRoot = true, showButtons = true, showColumns = true, showIndicator = true;
        private bool showHorzLines = true, autoWidth = true, showFocusedFrame = true, showIndentAsRowStyle;

        internal TreeListOptionsView(TreeList tree)
        {
            this.tree = tree;
        }

        public bool ShowRoot { get { return showRoot; } set { showRoot = value; tree.OptionsChanged(); } }
        public bool ShowButtons { get { return showButtons; } set { showButtons = value; tree.OptionsChanged(); } }
        public bool ShowColumns { get { return showColumns; } set { showColumns = value; tree.OptionsChanged(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; tree.OptionsChanged(); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; tree.OptionsChanged(); } }
        public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; tree.OptionsChanged(); } }
        public bool ShowFocusedFrame { get { return showFocusedFrame; } set { showFocusedFrame = value; tree.OptionsChanged(); } }
        /// <summary>Paints the indent area of a row with the row's colours.</summary>
        public bool ShowIndentAsRowStyle { get { return showIndentAsRowStyle; } set { showIndentAsRowStyle = value; tree.OptionsChanged(); } }
    }

    public class TreeListOptionsBehavior
    {
        private readonly TreeList tree;
        private bool editable = true;

        internal TreeListOptionsBehavior(TreeList tree)
        {
            this.tree = tree;
        }

        /// <summary>False keeps every cell from opening its editor.</summary>
        public bool Editable
        {
            get { return editable; }
            set
            {
                editable = value;
                if (!value)
                    tree.CloseEditor();
            }
        }

        /// <summary>Double-clicking a parent node expands or collapses it.</summary>
        public bool AllowExpandOnDblClick { get; set; } = true;

        /// <summary>Key and parent fields get columns too when columns are made from the data source.</summary>
        public bool PopulateServiceColumns { get; set; }
    }

    public class TreeListOptionsSelection
    {
        private readonly TreeList tree;
        private bool multiSelect, enableAppearanceFocusedCell = true;

        internal TreeListOptionsSelection(TreeList tree)
        {
            this.tree = tree;
        }

        /// <summary>More than one node can be selected (Ctrl and Shift with the mouse or the arrow keys).</summary>
        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                if (!value)
                    tree.KeepSingleSelection();
            }
        }

        /// <summary>The focused cell is painted apart from the rest of the focused row.</summary>
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { enableAppearanceFocusedCell = value; tree.Invalidate(); } }

        /// <summary>Clicking the row indicator selects rows (the indicator is part of the row here anyway).</summary>
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>Context menus of the column headers and footer; this tree list shows neither menu.</summary>
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    /// <summary>Colours of the focused cell, focused row and selected rows; used where they are marked used.</summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public class TreeListRepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }

    /// <summary>The selected nodes, in the order they were selected.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList tree;
        internal readonly List<TreeListNode> items = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList tree)
        {
            this.tree = tree;
        }

        public int Count
        {
            get
            {
                tree.EnsureData();
                return items.Count;
            }
        }

        /// <summary>null when nothing is selected at that index: the callers test Selection[0] against null.</summary>
        public TreeListNode this[int index]
        {
            get
            {
                tree.EnsureData();
                return index >= 0 && index < items.Count ? items[index] : null;
            }
        }

        public void Clear()
        {
            tree.EnsureData();
            tree.SetSelection(null);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            tree.EnsureData();
            return new List<TreeListNode>(items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(TreeListColumn column)
        {
            Column = column;
        }

        public TreeListColumn Column { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Raised for each cell as it is painted; colours set on Appearance are used for that cell.</summary>
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListColumn column, TreeListNode node, AppearanceObject appearance) : base(node)
        {
            Column = column;
            Appearance = appearance;
        }

        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
}

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>Type of the values a column keeps itself when its field is not in the data source.</summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        String
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>The cell a tool tip belongs to (handed to ToolTipControlInfo as its object).</summary>
    public class TreeListCellToolTipInfo
    {
        internal readonly TreeListNode Node;
        internal readonly TreeListColumn Column;

        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object cellInfo)
        {
            Node = node;
            Column = column;
        }
    }
}
