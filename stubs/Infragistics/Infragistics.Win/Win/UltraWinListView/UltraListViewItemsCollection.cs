// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewItemsCollection): only the members the project calls.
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
    /// <summary>The items of a list view, by index or key.</summary>
    public class UltraListViewItemsCollection : KeyedSubObjectsCollection<UltraListViewItem>
    {
        /// <summary>Enumerates the items in order.</summary>
        public new UltraListViewItemEnumerator GetEnumerator()
        {
            return new UltraListViewItemEnumerator(((IEnumerable<UltraListViewItem>)this).GetEnumerator());
        }

        public class UltraListViewItemEnumerator : IEnumerator<UltraListViewItem>
        {
            private readonly IEnumerator<UltraListViewItem> items;

            internal UltraListViewItemEnumerator(IEnumerator<UltraListViewItem> items)
            {
                this.items = items;
            }

            public UltraListViewItem Current { get { return items.Current; } }
            object System.Collections.IEnumerator.Current { get { return items.Current; } }
            public bool MoveNext() { return items.MoveNext(); }
            public void Reset() { items.Reset(); }
            public void Dispose() { items.Dispose(); }
        }

        private readonly UltraListView owner;

        internal UltraListViewItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        public override int Add(UltraListViewItem item)
        {
            item.Control = owner;
            item.Refresh();
            return base.Add(item);
        }

        /// <summary>Adds an item with the key and value.</summary>
        public UltraListViewItem Add(string key, object value)
        {
            UltraListViewItem item = new UltraListViewItem(key, null, null);
            item.Value = value;
            Add(item);
            return item;
        }

        public UltraListViewItem Add(string key)
        {
            return Add(key, key);
        }

        public void AddRange(UltraListViewItem[] items)
        {
            owner.BeginUpdate();
            foreach (UltraListViewItem item in items) Add(item);
            owner.EndUpdate();
        }

        public UltraListViewItem[] All
        {
            get { List<UltraListViewItem> list = new List<UltraListViewItem>(this); return list.ToArray(); }
        }

        protected override void OnListChanged()
        {
            owner.RebuildItems();
        }

        /// <summary>
        /// The argument is ignored and nothing is sorted: this only rebuilds the view from the
        /// items in their current order, whereas the Infragistics method re-sorts them by the sort
        /// columns.
        /// </summary>
        public void RefreshSort(bool maintainActiveItem) { owner.RebuildItems(); }
    }
}
