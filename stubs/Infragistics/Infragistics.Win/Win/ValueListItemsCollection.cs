// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListItemsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The entries of a value list, in order.</summary>
    public class ValueListItemsCollection : IEnumerable<ValueListItem>, IList
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly ValueList owner;

        /// <summary>Raised after each change of the entries.</summary>
        public event EventHandler Changed;

        internal ValueListItemsCollection(ValueList owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }

        public ValueListItem this[int index] { get { return items[index]; } }

        object IList.this[int index] { get { return items[index]; } set { throw new NotSupportedException(); } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public ValueListItem Add(object dataValue)
        {
            ValueListItem item = new ValueListItem(dataValue);
            Add(item);
            return item;
        }

        public int Add(ValueListItem item)
        {
            item.ValueList = owner;
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(ValueListItem[] range)
        {
            foreach (ValueListItem item in range)
            {
                item.ValueList = owner;
                items.Add(item);
            }
            OnChanged();
        }

        public void Insert(int index, ValueListItem item)
        {
            item.ValueList = owner;
            items.Insert(index, item);
            OnChanged();
        }

        public void Remove(ValueListItem item)
        {
            items.Remove(item);
            OnChanged();
        }

        public void Remove(int index)
        {
            RemoveAt(index);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public bool Contains(ValueListItem item) { return items.Contains(item); }
        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }
        public ValueListItem[] All { get { return items.ToArray(); } }

        public ValueListItemEnumerator GetEnumerator() { return new ValueListItemEnumerator(items.ToArray()); }
        IEnumerator<ValueListItem> IEnumerable<ValueListItem>.GetEnumerator() { return GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        int IList.Add(object value) { return Add(value as ValueListItem ?? new ValueListItem(value)); }
        bool IList.Contains(object value) { return items.Contains(value as ValueListItem); }
        int IList.IndexOf(object value) { return items.IndexOf(value as ValueListItem); }
        void IList.Insert(int index, object value) { Insert(index, value as ValueListItem ?? new ValueListItem(value)); }
        void IList.Remove(object value) { Remove(value as ValueListItem); }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public ValueList ValueList { get { return owner; } }
    }
}
