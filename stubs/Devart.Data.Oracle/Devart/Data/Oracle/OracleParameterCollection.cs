// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> _items = new List<OracleParameter>();

        public new OracleParameter this[int index] { get { return _items[index]; } set { _items[index] = value; } }

        public new OracleParameter this[string parameterName] { get { return _items[IndexOf(parameterName)]; } set { _items[IndexOf(parameterName)] = value; } }

        public OracleParameter Add(OracleParameter parameter) { _items.Add(parameter); return parameter; }

        public OracleParameter Add(string parameterName, OracleDbType dbType) { return Add(new OracleParameter(parameterName, dbType)); }

        public OracleParameter Add(string parameterName, OracleDbType dbType, int size) { return Add(new OracleParameter(parameterName, dbType, size)); }

        public OracleParameter Add(string parameterName, OracleDbType dbType, int size, string sourceColumn) { return Add(new OracleParameter(parameterName, dbType, size, sourceColumn)); }

        public OracleParameter Add(string parameterName, OracleDbType dbType, object value, System.Data.ParameterDirection direction) { return Add(new OracleParameter(parameterName, dbType, value, direction)); }

        public OracleParameter Add(string parameterName, object value) { return Add(new OracleParameter(parameterName, value)); }

        public OracleParameter AddWithValue(string parameterName, object value) { return Add(new OracleParameter(parameterName, value)); }

        public override int Add(object value) { _items.Add((OracleParameter)value); return _items.Count - 1; }

        public override void AddRange(Array values) { foreach (object v in values) Add(v); }

        public override void Clear() { _items.Clear(); }

        public override bool Contains(object value) { return _items.Contains(value as OracleParameter); }

        public override bool Contains(string value) { return IndexOf(value) >= 0; }

        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }

        public override int Count { get { return _items.Count; } }

        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

        public override int IndexOf(object value) { return _items.IndexOf(value as OracleParameter); }

        public override int IndexOf(string parameterName)
        {
            string name = (parameterName ?? "").TrimStart(':');
            return _items.FindIndex(p => string.Equals(p.ParameterName.TrimStart(':'), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { _items.Insert(index, (OracleParameter)value); }

        public override bool IsFixedSize { get { return false; } }

        public override bool IsReadOnly { get { return false; } }

        public override bool IsSynchronized { get { return false; } }

        public override void Remove(object value) { _items.Remove(value as OracleParameter); }

        public override void RemoveAt(int index) { _items.RemoveAt(index); }

        public override void RemoveAt(string parameterName) { _items.RemoveAt(IndexOf(parameterName)); }

        public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }

        protected override DbParameter GetParameter(int index) { return _items[index]; }

        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }

        protected override void SetParameter(int index, DbParameter value) { _items[index] = (OracleParameter)value; }

        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (OracleParameter)value; }
    }
}
