// Stand-in for the Infragistics control suite (Infragistics.Shared.KeyedSubObjectsCollectionBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>A list of keyed sub-objects, found by index or by key (keys compare case-insensitively).</summary>
    public abstract class KeyedSubObjectsCollectionBase : ICollection
    {
        private readonly List<IKeyedSubObject> items = new List<IKeyedSubObject>();

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return items; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        public bool Contains(IKeyedSubObject item)
        {
            return items.Contains(item);
        }

        public bool Exists(string key)
        {
            return IndexOf(key) >= 0;
        }

        public int IndexOf(string key)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i].Key, key, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public int IndexOf(object item)
        {
            if (item is string)
                return IndexOf((string)item);
            return items.IndexOf(item as IKeyedSubObject);
        }

        protected IKeyedSubObject GetItem(int index)
        {
            return items[index];
        }

        protected IKeyedSubObject GetItem(string key)
        {
            int index = IndexOf(key);
            if (index < 0)
                throw new ArgumentException("Key not found: " + key, "key");
            return items[index];
        }

        protected int InternalAdd(IKeyedSubObject item)
        {
            items.Add(item);
            OnListChanged();
            return items.Count - 1;
        }

        protected void InternalInsert(int index, IKeyedSubObject item)
        {
            items.Insert(index, item);
            OnListChanged();
        }

        protected void InternalRemove(IKeyedSubObject item)
        {
            items.Remove(item);
            OnListChanged();
        }

        protected void InternalRemove(int index)
        {
            items.RemoveAt(index);
            OnListChanged();
        }

        protected void InternalClear()
        {
            items.Clear();
            OnListChanged();
        }

        /// <summary>Called after every change of the list.</summary>
        protected virtual void OnListChanged() { }
    }
}
