// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeEnumerator): only the members the project calls.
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
    /// <summary>Walks the nodes of a collection.</summary>
    public class NodeEnumerator : IEnumerator<UltraTreeNode>
    {
        private readonly List<UltraTreeNode> nodes;
        private int index = -1;

        internal NodeEnumerator(List<UltraTreeNode> nodes)
        {
            this.nodes = nodes;
        }

        public UltraTreeNode Current { get { return nodes[index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++index < nodes.Count; }
        public void Reset() { index = -1; }
        public void Dispose() { }
    }
}
