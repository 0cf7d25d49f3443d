// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSelectedItemsCollection): only the members the project calls.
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
    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>, IEnumerable
    {
        private readonly UltraListView owner;

        internal UltraListViewSelectedItemsCollection(UltraListView owner)
        {
            this.owner = owner;
        }

        private List<UltraListViewItem> Items
        {
            get
            {
                List<UltraListViewItem> list = new List<UltraListViewItem>();
                foreach (ListViewItem view in owner.SelectedViewItems) list.Add((UltraListViewItem)view.Tag);
                return list;
            }
        }

        public int Count { get { return owner.SelectedViewItems.Count; } }
        public UltraListViewItem this[int index] { get { return Items[index]; } }
        /// <summary>
        /// Reads the item's own selection flag, so an item selected in another list view counts
        /// too, unlike Infragistics, which checks membership in this collection.
        /// </summary>
        public bool Contains(UltraListViewItem item) { return item.View.Selected; }
        public UltraListViewItem[] All { get { return Items.ToArray(); } }
        /// <summary>The first selected item, none when nothing is selected.</summary>
        public UltraListViewItem First { get { return Count == 0 ? null : this[0]; } }

        public void Add(UltraListViewItem item)
        {
            if (owner.ItemSettings.SelectionType == SelectionType.Single) Clear();
            item.View.Selected = true;
        }

        /// <summary>Selects the item, after clearing the selection when asked.</summary>
        public void Add(UltraListViewItem item, bool clearExistingSelection)
        {
            if (clearExistingSelection) Clear();
            Add(item);
        }

        public void AddRange(UltraListViewItem[] items)
        {
            foreach (UltraListViewItem item in items) item.View.Selected = true;
        }

        public void Remove(UltraListViewItem item) { item.View.Selected = false; }

        public void Clear()
        {
            foreach (UltraListViewItem item in Items) item.View.Selected = false;
        }

        public IEnumerator<UltraListViewItem> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }
}
