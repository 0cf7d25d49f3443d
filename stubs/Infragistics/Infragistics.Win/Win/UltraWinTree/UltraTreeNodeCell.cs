// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeNodeCell): only the members the project calls.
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
    /// <summary>A node's value in a column.</summary>
    public class UltraTreeNodeCell
    {
        internal UltraTreeNodeCell(UltraTreeNode node, string key)
        {
            Node = node;
            Key = key;
        }

        public UltraTreeNode Node { get; private set; }
        public string Key { get; private set; }
        private object value;
        public object Value { get { return value; } set { this.value = value; Node.ShowCells(); } }
        public string Text { get { return Value == null ? string.Empty : Value.ToString(); } }
        public Appearance Appearance { get; set; } = new Appearance();
        public AllowCellEdit AllowEdit { get; set; }
        public object Tag { get; set; }

        /// <summary>The column of the cell, in the tree's root column set.</summary>
        public UltraTreeNodeColumn Column
        {
            get
            {
                UltraTree tree = Node.Control;
                UltraTreeColumnSet set = Node.ColumnSet ?? (tree == null ? null : tree.ColumnSettings.RootColumnSet);
                return set != null && set.Columns.Exists(Key) ? set.Columns[Key] : new UltraTreeNodeColumn(Key);
            }
        }
    }
}
