// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.SelectedNodesCollection): only the members the project calls.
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
    /// <summary>The selected nodes of a tree.</summary>
    public class SelectedNodesCollection : IEnumerable<UltraTreeNode>, IEnumerable
    {
        private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree tree)
        {
            this.tree = tree;
        }

        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return nodes[index]; } }
        public bool Contains(UltraTreeNode node) { return nodes.Contains(node); }
        public UltraTreeNode[] All { get { return nodes.ToArray(); } }

        public void Add(UltraTreeNode node)
        {
            if (tree.Override.SelectionType != SelectType.Extended) nodes.Clear();
            if (!nodes.Contains(node)) nodes.Add(node);
            tree.SelectionChanged(node);
        }

        public void AddRange(UltraTreeNode[] range)
        {
            foreach (UltraTreeNode node in range) if (!nodes.Contains(node)) nodes.Add(node);
            tree.SelectionChanged(range.Length > 0 ? range[0] : null);
        }

        /// <summary>Selects the nodes, the earlier selection dropped first when <paramref name="clearExistingSelection"/>.</summary>
        public void AddRange(UltraTreeNode[] range, bool clearExistingSelection)
        {
            if (clearExistingSelection) nodes.Clear();
            AddRange(range);
        }

        public void Remove(UltraTreeNode node)
        {
            nodes.Remove(node);
            tree.SelectionChanged(null);
        }

        public void Clear()
        {
            nodes.Clear();
            tree.SelectionChanged(null);
        }

        internal void Set(UltraTreeNode node)
        {
            nodes.Clear();
            if (node != null) nodes.Add(node);
        }

        public IEnumerator<UltraTreeNode> GetEnumerator() { return ((IEnumerable<UltraTreeNode>)nodes.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return nodes.ToArray().GetEnumerator(); }
    }
}
