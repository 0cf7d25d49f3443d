// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleConnection : DbConnection
    {
        private string _connectionString = "";
        private ConnectionState _state = ConnectionState.Closed;

        public OracleConnection() { }

        public OracleConnection(string connectionString) { _connectionString = connectionString ?? ""; }

        public override string ConnectionString { get { return _connectionString; } set { _connectionString = value ?? ""; } }

        public override string Database { get { return Value("User Id") ?? ""; } }

        public override string DataSource { get { return Value("Server") ?? Value("Data Source") ?? ""; } }

        public bool AutoCommit { get; set; } = true;

        public string UserId { get { return Value("User Id") ?? ""; } }

        public string Name { get; set; }

        public object Owner { get; set; }

        /// <summary>
        /// This stub always reports an empty string, whereas an open dotConnect connection reports
        /// the Oracle server's version.
        /// </summary>
        public override string ServerVersion { get { return ""; } }

        public override ConnectionState State { get { return _state; } }

        public override void ChangeDatabase(string databaseName) { }

        public override void Open()
        {
            throw new OracleException("ORA-12541: TNS:no listener (" + DataSource + ")", 12541);
        }

        public override void Close() { _state = ConnectionState.Closed; }

        public new OracleTransaction BeginTransaction() { return (OracleTransaction)base.BeginTransaction(); }

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel) { return (OracleTransaction)base.BeginTransaction(isolationLevel); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Open always throws and never sets the state to Open, so in this stub any
            // BeginTransaction call fails here with InvalidOperationException, unlike dotConnect
            // on a reachable server.
            if (_state != ConnectionState.Open) throw new System.InvalidOperationException("The connection is not open.");
            return new OracleTransaction(this, isolationLevel);
        }

        public new OracleCommand CreateCommand() { return new OracleCommand("", this); }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        private string Value(string key)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = _connectionString;
            object v;
            return b.TryGetValue(key, out v) ? System.Convert.ToString(v) : null;
        }
    }
}
