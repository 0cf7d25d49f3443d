// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System;
using System.Collections.Generic;

namespace Devart.Data.Oracle
{
    /// <summary>Bulk loading into one table: the columns come from the table, which needs the server.</summary>
    public class OracleLoader : IDisposable
    {
        private readonly Dictionary<string, object> _row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public OracleLoader(string tableName, OracleConnection connection) { TableName = tableName; Connection = connection; }

        public string TableName { get; set; }

        public OracleConnection Connection { get; set; }

        public List<OracleLoaderColumn> Columns { get; } = new List<OracleLoaderColumn>();

        public void CreateColumns()
        {
            if (Connection.State != System.Data.ConnectionState.Open) Connection.Open();
        }

        public void Open()
        {
            if (Connection.State != System.Data.ConnectionState.Open) Connection.Open();
        }

        public void SetNull(string name) { _row[name] = DBNull.Value; }

        public void SetInt(string name, int value) { _row[name] = value; }

        public void SetDouble(string name, double value) { _row[name] = value; }

        public void SetValue(string name, object value) { _row[name] = value; }

        public void NextRow() { _row.Clear(); }

        public void Close() { _row.Clear(); }

        public void Dispose() { Close(); }
    }
}
