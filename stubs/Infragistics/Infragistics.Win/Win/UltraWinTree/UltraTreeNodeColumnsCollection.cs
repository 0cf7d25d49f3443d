// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTreeNodeColumnsCollection): only the members the project calls.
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
    public class UltraTreeNodeColumnsCollection : KeyedSubObjectsCollection<UltraTreeNodeColumn>
    {
        private readonly UltraTreeColumnSet owner;

        internal UltraTreeNodeColumnsCollection(UltraTreeColumnSet owner)
        {
            this.owner = owner;
        }

        public override int Add(UltraTreeNodeColumn column)
        {
            column.ColumnSet = owner;
            return base.Add(column);
        }

        public UltraTreeNodeColumn Add(string key)
        {
            UltraTreeNodeColumn column = new UltraTreeNodeColumn(key);
            Add(column);
            return column;
        }

        public void AddRange(UltraTreeNodeColumn[] columns)
        {
            foreach (UltraTreeNodeColumn column in columns) Add(column);
        }
    }
}
