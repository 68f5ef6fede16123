// Stand-in for DevExpress XtraTreeList.Nodes: the nodes of a tree list (written from the callers in src/).
// A bound node stands for one row of the data source and reads and writes that row; a node made by AppendNode
// keeps its own values, one per column.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeList tree;
        internal TreeListNode parent;
        // The collection that holds the node; null once the node has left the tree.
        internal TreeListNodes owner;
        internal DataRow row;
        internal DataRowView rowView;
        internal object[] values;
        internal Dictionary<TreeListColumn, object> extra;
        internal int id;
        internal bool expanded;
        private bool isChecked;

        internal TreeListNode(TreeList tree)
        {
            this.tree = tree;
            Nodes = new TreeListNodes(tree, this);
        }

        /// <summary>Bound nodes: the row's position in the data source when the nodes were built; otherwise the order of AppendNode.</summary>
        public int Id
        {
            get { return id; }
        }

        public TreeListNodes Nodes { get; }

        public TreeListNode ParentNode
        {
            get { return parent; }
        }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { tree.SetExpanded(this, value); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                tree.Invalidate();
            }
        }

        public bool Selected
        {
            get { return tree.IsSelected(this); }
            set { tree.SelectNode(this, value); }
        }

        public bool Focused
        {
            get { return tree.FocusedNode == this; }
        }

        /// <summary>Value of a column (a TreeListColumn, its absolute index or a field name); null when there is none.</summary>
        public object GetValue(object columnID)
        {
            return tree.GetNodeValue(this, columnID);
        }

        public string GetDisplayText(object columnID)
        {
            return tree.GetNodeDisplayText(this, columnID);
        }

        public object this[object columnID]
        {
            get { return tree.GetNodeValue(this, columnID); }
            set { tree.SetNodeValue(this, columnID, value); }
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList tree;
        private readonly TreeListNode owner;
        internal readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree, TreeListNode owner)
        {
            this.tree = tree;
            this.owner = owner;
        }

        public int Count
        {
            get
            {
                tree.EnsureData();
                return list.Count;
            }
        }

        /// <summary>Throws ArgumentOutOfRangeException when there is no node at that index.</summary>
        public TreeListNode this[int index]
        {
            get
            {
                tree.EnsureData();
                return list[index];
            }
        }

        /// <summary>Null when there are no nodes.</summary>
        public TreeListNode FirstNode
        {
            get
            {
                tree.EnsureData();
                return list.Count > 0 ? list[0] : null;
            }
        }

        public TreeListNode LastNode
        {
            get
            {
                tree.EnsureData();
                return list.Count > 0 ? list[list.Count - 1] : null;
            }
        }

        public int IndexOf(TreeListNode node)
        {
            tree.EnsureData();
            return list.IndexOf(node);
        }

        /// <summary>Takes the node (with its children) out of the tree; the data source keeps its row.</summary>
        public void Remove(TreeListNode node)
        {
            tree.EnsureData();
            if (node != null && node.tree == tree && node.owner != null)
                tree.RemoveNode(node);
        }

        public void Clear()
        {
            tree.EnsureData();
            if (owner == null)
                tree.ClearNodes();
            else
                while (list.Count > 0)
                    tree.RemoveNode(list[list.Count - 1]);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            tree.EnsureData();
            return new List<TreeListNode>(list).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
