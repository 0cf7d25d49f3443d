// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupsCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        public override int Add(UltraExplorerBarGroup group)
        {
            group.ExplorerBar = bar;
            return base.Add(group);
        }

        public UltraExplorerBarGroup Add(string key, string text)
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup(key) { Text = text };
            Add(group);
            return group;
        }

        public UltraExplorerBarGroup Add(string key)
        {
            return Add(key, key);
        }

        public UltraExplorerBarGroup Add()
        {
            return Add(null, string.Empty);
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups) Add(group);
        }

        protected override void OnListChanged()
        {
            bar.Rebuild();
        }
    }
}
