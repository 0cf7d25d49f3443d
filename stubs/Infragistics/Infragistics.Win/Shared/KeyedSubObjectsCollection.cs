// Stand-in for the Infragistics control suite (Infragistics.Shared.KeyedSubObjectsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
    /// <summary>A typed list of keyed sub-objects.</summary>
    public class KeyedSubObjectsCollection<T> : KeyedSubObjectsCollectionBase, IEnumerable<T> where T : class, IKeyedSubObject
    {
        public T this[int index]
        {
            get { return (T)GetItem(index); }
        }

        public T this[string key]
        {
            get { return (T)GetItem(key); }
        }

        /// <summary>The item at the index, as the indexer gives it.</summary>
        public new T GetItem(int index)
        {
            return (T)base.GetItem(index);
        }

        public virtual int Add(T item)
        {
            return InternalAdd(item);
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        public void Insert(int index, T item)
        {
            InternalInsert(index, item);
        }

        public void Remove(T item)
        {
            InternalRemove(item);
        }

        public void Remove(string key)
        {
            InternalRemove(IndexOf(key));
        }

        public void RemoveAt(int index)
        {
            InternalRemove(index);
        }

        public void Clear()
        {
            InternalClear();
        }

        public bool Contains(T item)
        {
            return base.Contains(item);
        }

        public bool Contains(string key)
        {
            return Exists(key);
        }

        /// <summary>Walks a copy of the items, so the collection may change meanwhile.</summary>
        public new IEnumerator<T> GetEnumerator()
        {
            List<T> items = new List<T>();
            foreach (object item in (KeyedSubObjectsCollectionBase)this) items.Add((T)item);
            return items.GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
