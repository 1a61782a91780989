// Stand-in for the commercial tree control (Telerik.WinControls.UI), written from its callers: a
// WinForms TreeView whose nodes are RadTreeNodes, with the members the views' trees use.
using System.Collections;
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
            Nodes = new RadTreeNodeCollection(base.Nodes);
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
        public RadTreeNode()
        {
            Nodes = new RadTreeNodeCollection(base.Nodes);
            Visible = true;
            ShowCheckBox = true;
        }

        public RadTreeNode(string text)
            : this()
        {
            Text = text;
        }

        public new RadTreeNodeCollection Nodes { get; private set; }

        /// <summary>The depth in the tree: 0 for a node without a parent.</summary>
        public new int Level
        {
            get
            {
                int level = 0;
                for (TreeNode node = Parent; node != null; node = node.Parent)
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

        public bool Visible { get; set; }

        public bool ShowCheckBox { get; set; }

        /// <summary>The node's ancestor at the depth (0 is the top); null when there is none.</summary>
        public RadTreeNode GetParentByDepth(int depth)
        {
            for (TreeNode node = Parent; node != null; node = node.Parent)
                if (node is RadTreeNode && ((RadTreeNode)node).Level == depth)
                    return (RadTreeNode)node;
            return null;
        }
    }

    /// <summary>The child nodes of a tree or node, as RadTreeNodes.</summary>
    public sealed class RadTreeNodeCollection : IEnumerable
    {
        readonly TreeNodeCollection _nodes;

        internal RadTreeNodeCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public int Count { get { return _nodes.Count; } }

        public RadTreeNode this[int index] { get { return (RadTreeNode)_nodes[index]; } }

        public RadTreeNode Add(string text)
        {
            var node = new RadTreeNode(text);
            _nodes.Add(node);
            return node;
        }

        public void Add(RadTreeNode node)
        {
            _nodes.Add(node);
        }

        public void Clear()
        {
            _nodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }
}
