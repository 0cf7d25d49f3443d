// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSubItemColumnsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public class UltraListViewSubItemColumnsCollection : KeyedSubObjectsCollection<UltraListViewSubItemColumn>
    {
        private readonly UltraListView owner;

        internal UltraListViewSubItemColumnsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public override int Add(UltraListViewSubItemColumn column)
        {
            column.Owner = owner;
            int index = base.Add(column);
            owner.RebuildColumns();
            return index;
        }

        public UltraListViewSubItemColumn Add(string key)
        {
            UltraListViewSubItemColumn column = new UltraListViewSubItemColumn(key);
            Add(column);
            return column;
        }

        public void AddRange(UltraListViewSubItemColumn[] columns)
        {
            foreach (UltraListViewSubItemColumn column in columns) Add(column);
        }
    }
}
