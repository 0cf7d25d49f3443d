// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItemsCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarItemsCollection : KeyedSubObjectsCollection<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            this.group = group;
        }

        public override int Add(UltraExplorerBarItem item)
        {
            item.Group = group;
            return base.Add(item);
        }

        public UltraExplorerBarItem Add(string key, string text)
        {
            UltraExplorerBarItem item = new UltraExplorerBarItem(key) { Text = text };
            Add(item);
            return item;
        }

        public UltraExplorerBarItem Add(string key)
        {
            return Add(key, key);
        }

        public void AddRange(UltraExplorerBarItem[] items)
        {
            foreach (UltraExplorerBarItem item in items) Add(item);
        }

        protected override void OnListChanged()
        {
            if (group.ExplorerBar != null) group.ExplorerBar.Rebuild();
        }
    }
}
