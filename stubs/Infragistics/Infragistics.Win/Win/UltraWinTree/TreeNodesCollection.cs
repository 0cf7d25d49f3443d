// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.TreeNodesCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>The child nodes of a tree or a node, in order; their view nodes follow them.</summary>
    public class TreeNodesCollection : KeyedSubObjectsCollection<UltraTreeNode>
    {
        private readonly UltraTreeNode parentNode;
        internal UltraTree OwnerTree;

        internal TreeNodesCollection(UltraTree tree, UltraTreeNode parentNode)
        {
            OwnerTree = tree;
            this.parentNode = parentNode;
        }

        public UltraTreeNode ParentNode { get { return parentNode; } }

        public UltraTree Tree
        {
            get { return OwnerTree ?? (parentNode == null ? null : parentNode.Control); }
        }

        public override int Add(UltraTreeNode node)
        {
            node.Parent = parentNode;
            node.ParentNodesCollection = this;
            int index = base.Add(node);
            return index;
        }

        public UltraTreeNode Add(string key)
        {
            return Add(key, key);
        }

        public UltraTreeNode Add(string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            Add(node);
            return node;
        }

        public UltraTreeNode Add()
        {
            return Add(null, string.Empty);
        }

        public void AddRange(UltraTreeNode[] nodes)
        {
            foreach (UltraTreeNode node in nodes) Add(node);
        }

        public new NodeEnumerator GetEnumerator()
        {
            List<UltraTreeNode> nodes = new List<UltraTreeNode>();
            foreach (UltraTreeNode node in (KeyedSubObjectsCollectionBase)this) nodes.Add(node);
            return new NodeEnumerator(nodes);
        }

        public UltraTreeNode Insert(int index, string key, string text)
        {
            UltraTreeNode node = new UltraTreeNode(key, text);
            node.Parent = parentNode;
            node.ParentNodesCollection = this;
            Insert(index, node);
            return node;
        }

        protected override void OnListChanged()
        {
            Sync();
        }

        /// <summary>Makes the view nodes match the visible nodes here.</summary>
        internal void Sync()
        {
            // Unlike the real UltraTree, which paints its own nodes through UI elements, this stub
            // shows them by copying the visible nodes' views into a Windows Forms TreeView. It
            // rebuilds that list only when its count or order differs, and then reapplies each
            // node's look and expanded state.
            TreeNodeCollection view = parentNode != null ? parentNode.View.Nodes : OwnerTree != null ? OwnerTree.ViewNodes : null;
            if (view == null) return;
            List<TreeNode> wanted = new List<TreeNode>();
            foreach (UltraTreeNode node in this)
                if (node.Visible) wanted.Add(node.View);
            bool same = view.Count == wanted.Count;
            for (int i = 0; same && i < wanted.Count; i++) same = view[i] == wanted[i];
            if (same) return;
            view.Clear();
            foreach (TreeNode node in wanted)
            {
                if (node.Parent != null || node.TreeView != null) node.Remove();
                view.Add(node);
            }
            foreach (UltraTreeNode node in this)
            {
                node.ApplyLook();
                if (node.Expanded) node.View.Expand();
            }
        }
    }
}
