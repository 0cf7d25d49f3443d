// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Collections;
using System.Collections.Generic;

namespace FastReport.Data
{
    public class ConnectionCollection : IEnumerable
    {
        private readonly List<DataConnectionBase> _items = new List<DataConnectionBase>();

        public int Count { get { return _items.Count; } }

        public DataConnectionBase this[int index] { get { return _items[index]; } }

        public void Add(DataConnectionBase connection) { _items.Add(connection); }

        public void Remove(DataConnectionBase connection) { _items.Remove(connection); }

        public void Clear() { _items.Clear(); }

        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
