// Stand-in for the commercial tree control (Telerik.WinControls.UI), written from its callers: a
// WinForms TreeView whose nodes are RadTreeNodes, with the members the views' trees use. A hidden
// node (Visible false) stays among its parent's nodes but is taken out of the TreeView.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTreeViewMouseEventArgs : MouseEventArgs
    {
        public RadTreeViewMouseEventArgs(RadTreeNode node, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0)
        {
            Node = node;
        }

        public RadTreeNode Node { get; private set; }
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void TreeViewMouseEventHandler(object sender, RadTreeViewMouseEventArgs e);

        public RadTreeView()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes, null);
        }

        /// <summary>Raised when a node is clicked.</summary>
        public event TreeViewMouseEventHandler NodeMouseUp;

        public new RadTreeNodeCollection Nodes { get; private set; }

        public bool AllowDefaultContextMenu { get; set; }

        public string ThemeName { get; set; }

        /// <summary>The tree can't draw through to its parent: a transparent colour keeps the current one.</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                if (value.A == 255)
                    base.BackColor = value;
            }
        }

        public void InvalidateLayout()
        {
            Invalidate();
        }

        /// <summary>
        /// The stand-in's way to raise NodeMouseUp for a node as a left click on it does, for
        /// callers that can't click (a tree without a window).
        /// </summary>
        public void PerformNodeMouseUp(RadTreeNode node)
        {
            Rectangle bounds = node.Bounds;
            OnNodeMouseUp(new RadTreeViewMouseEventArgs(node, MouseButtons.Left, 1, bounds.X, bounds.Y));
        }

        protected virtual void OnNodeMouseUp(RadTreeViewMouseEventArgs e)
        {
            TreeViewMouseEventHandler handler = NodeMouseUp;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            var node = e.Node as RadTreeNode;
            if (node != null)
                OnNodeMouseUp(new RadTreeViewMouseEventArgs(node, e.Button, e.Clicks, e.X, e.Y));
        }

        void ISupportInitialize.BeginInit()
        {
            BeginUpdate();
        }

        void ISupportInitialize.EndInit()
        {
            EndUpdate();
        }
    }

    public class RadTreeNode : TreeNode
    {
        bool _visible;

        public RadTreeNode()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes, this);
            Visible = true;
            ShowCheckBox = true;
        }

        public RadTreeNode(string text)
            : this()
        {
            Text = text;
        }

        public new RadTreeNodeCollection Nodes { get; private set; }

        /// <summary>The nodes the node is one of (shown or hidden); null before it is added.</summary>
        internal RadTreeNodeCollection Collection { get; set; }

        /// <summary>The parent node, also while the node or the parent is hidden.</summary>
        RadTreeNode ParentNode { get { return Collection != null ? Collection.Owner : null; } }

        /// <summary>The depth in the tree: 0 for a node without a parent.</summary>
        public new int Level
        {
            get
            {
                int level = 0;
                for (RadTreeNode node = ParentNode; node != null; node = node.ParentNode)
                    level++;
                return level;
            }
        }

        public Font Font
        {
            get { return NodeFont; }
            set { NodeFont = value; }
        }

        /// <summary>Whether the node is its tree's selected node; setting it selects the node.</summary>
        public bool Selected
        {
            get { return TreeView != null && TreeView.SelectedNode == this; }
            set
            {
                if (TreeView == null)
                    return;
                if (value)
                    TreeView.SelectedNode = this;
                else if (TreeView.SelectedNode == this)
                    TreeView.SelectedNode = null;
            }
        }

        /// <summary>A hidden node is not shown; shown again, it takes its place among its parent's nodes.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (Collection != null)
                    Collection.Show(this);
            }
        }

        public bool ShowCheckBox { get; set; }

        /// <summary>The node's ancestor at the depth (0 is the top); null when there is none.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            for (RadTreeNode node = ParentNode; node != null; node = node.ParentNode)
                if (node.Level == depth)
                    return node;
            return null;
        }
    }

    /// <summary>The child nodes of a tree or node, as RadTreeNodes: all of them, the tree shows the visible ones.</summary>
    public sealed class RadTreeNodeCollection : IEnumerable
    {
        readonly TreeNodeCollection _nodes;
        readonly List<RadTreeNode> _all = new List<RadTreeNode>();

        internal RadTreeNodeCollection(TreeNodeCollection nodes, RadTreeNode owner)
        {
            _nodes = nodes;
            Owner = owner;
        }

        /// <summary>The node whose children these are; null for the tree's top nodes.</summary>
        internal RadTreeNode Owner { get; private set; }

        public int Count { get { return _all.Count; } }

        public RadTreeNode this[int index] { get { return _all[index]; } }

        public RadTreeNode Add(string text)
        {
            var node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        public void Add(RadTreeNode node)
        {
            _all.Add(node);
            node.Collection = this;
            Show(node);
        }

        /// <summary>Puts a visible node into the tree after the visible nodes before it; takes a hidden one out.</summary>
        internal void Show(RadTreeNode node)
        {
            bool shown = _nodes.Contains(node);
            if (node.Visible && !shown)
                _nodes.Insert(_all.TakeWhile(n => n != node).Count(n => n.Visible), node);
            else if (!node.Visible && shown)
                _nodes.Remove(node);
        }

        public void Clear()
        {
            _all.Clear();
            _nodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _all.GetEnumerator();
        }
    }
}
