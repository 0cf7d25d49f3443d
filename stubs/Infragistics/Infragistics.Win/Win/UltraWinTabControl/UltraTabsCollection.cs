// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.UltraTabsCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The tabs of a tab control, by index or key.</summary>
    public class UltraTabsCollection : KeyedSubObjectsCollection<UltraTab>
    {
        /// <summary>Enumerates the tabs in order.</summary>
        public new TabEnumerator GetEnumerator()
        {
            return new TabEnumerator(((IEnumerable<UltraTab>)this).GetEnumerator());
        }

        public class TabEnumerator : IEnumerator<UltraTab>
        {
            private readonly IEnumerator<UltraTab> items;

            internal TabEnumerator(IEnumerator<UltraTab> items)
            {
                this.items = items;
            }

            public UltraTab Current { get { return items.Current; } }
            object System.Collections.IEnumerator.Current { get { return items.Current; } }
            public bool MoveNext() { return items.MoveNext(); }
            public void Reset() { items.Reset(); }
            public void Dispose() { items.Dispose(); }
        }

        private readonly UltraTabControlBase owner;

        internal UltraTabsCollection(UltraTabControlBase owner)
        {
            this.owner = owner;
        }

        public override int Add(UltraTab tab)
        {
            tab.TabControl = owner;
            int index = base.Add(tab);
            owner.AttachPage(tab);
            return index;
        }

        public UltraTab Add(string key)
        {
            return Add(key, key);
        }

        /// <summary>Adds a tab with a new page.</summary>
        public UltraTab Add(string key, string text)
        {
            UltraTab tab = new UltraTab(key, text);
            tab.TabPage = new UltraTabPageControl();
            Add(tab);
            return tab;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs) Add(tab);
        }

        /// <summary>Inserts a tab with a new page and neither key nor text.</summary>
        public UltraTab Insert(int index)
        {
            return Insert(index, null, null);
        }

        public UltraTab Insert(int index, string key, string text)
        {
            UltraTab tab = Add(key, text);
            Remove(tab);
            tab.TabControl = owner;
            Insert(index, tab);
            return tab;
        }

        protected override void OnListChanged()
        {
            owner.RefreshHeader();
        }
    }
}
