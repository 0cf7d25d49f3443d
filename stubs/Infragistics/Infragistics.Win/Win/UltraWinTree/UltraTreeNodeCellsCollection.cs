// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeNodeCellsCollection): only the members the project calls.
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
    public class UltraTreeNodeCellsCollection : IEnumerable
    {
        private readonly UltraTreeNode node;
        private readonly Dictionary<string, UltraTreeNodeCell> cells = new Dictionary<string, UltraTreeNodeCell>(StringComparer.OrdinalIgnoreCase);

        internal UltraTreeNodeCellsCollection(UltraTreeNode node)
        {
            this.node = node;
        }

        public UltraTreeNodeCell this[string key]
        {
            get
            {
                UltraTreeNodeCell cell;
                if (!cells.TryGetValue(key, out cell)) cells[key] = cell = new UltraTreeNodeCell(node, key);
                return cell;
            }
        }

        public UltraTreeNodeCell this[UltraTreeNodeColumn column] { get { return this[column.Key]; } }

        /// <summary>The cell of the column at that position of the tree's column set.</summary>
        public UltraTreeNodeCell this[int index]
        {
            get
            {
                UltraTree tree = node.Control;
                if (tree == null) throw new ArgumentOutOfRangeException("index");
                return this[tree.ColumnSettings.RootColumnSet.Columns[index].Key];
            }
        }
        public int Count { get { return cells.Count; } }
        public IEnumerator GetEnumerator() { return new List<UltraTreeNodeCell>(cells.Values).GetEnumerator(); }

        public bool Exists(string key) { return cells.ContainsKey(key); }
    }
}
