// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewSubItemsCollection): only the members the project calls.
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
    public class UltraListViewSubItemsCollection : IEnumerable
    {
        private readonly UltraListViewItem item;
        private readonly Dictionary<string, UltraListViewSubItem> byKey = new Dictionary<string, UltraListViewSubItem>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<UltraListViewSubItem> Initial = new List<UltraListViewSubItem>();

        internal UltraListViewSubItemsCollection(UltraListViewItem item)
        {
            this.item = item;
        }

        public UltraListViewSubItem this[string key]
        {
            get
            {
                UltraListViewSubItem subItem;
                if (!byKey.TryGetValue(key, out subItem))
                {
                    UltraListView owner = item.Control;
                    int index = owner == null ? -1 : owner.SubItemColumns.IndexOf(key);
                    subItem = index >= 0 && index < Initial.Count ? Initial[index] : new UltraListViewSubItem();
                    subItem.Item = item;
                    byKey[key] = subItem;
                }
                return subItem;
            }
        }

        public UltraListViewSubItem this[int index]
        {
            get
            {
                UltraListView owner = item.Control;
                if (owner != null && index < owner.SubItemColumns.Count) return this[owner.SubItemColumns[index].Key];
                while (Initial.Count <= index) Initial.Add(new UltraListViewSubItem { Item = item });
                return Initial[index];
            }
        }

        public UltraListViewSubItem this[UltraListViewSubItemColumn column] { get { return this[column.Key]; } }
        public int Count { get { return item.Control == null ? Initial.Count : item.Control.SubItemColumns.Count; } }
        /// <summary>
        /// Only the sub-items already fetched by key are enumerated, so this can yield fewer than
        /// Count, unlike the Infragistics collection, which enumerates a sub-item for every column.
        /// </summary>
        public IEnumerator GetEnumerator() { return new List<UltraListViewSubItem>(byKey.Values).GetEnumerator(); }
    }
}
