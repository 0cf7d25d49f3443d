// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleCommand : Devart.Common.DbCommandBase
    {
        private readonly OracleParameterCollection _parameters = new OracleParameterCollection();

        public OracleCommand() { }

        public OracleCommand(string commandText) { CommandText = commandText; }

        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }

        public OracleCommand(string commandText, OracleConnection connection, OracleTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; } = "";

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new OracleConnection Connection { get; set; }

        public new OracleTransaction Transaction { get; set; }

        public new OracleParameterCollection Parameters { get { return _parameters; } }

        public int InitialLobFetchSize { get; set; }

        public bool PassParametersByName { get; set; }

        public object TableValuedResultType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OracleConnection)value; } }

        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OracleTransaction)value; } }

        public override void Cancel() { }

        public new OracleParameter CreateParameter() { return new OracleParameter(); }

        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        public override int ExecuteNonQuery() { CheckOpen(); return 0; }

        /// <summary>Runs the statement once for each of the first iters elements of the parameters' array values.</summary>
        public int ExecuteArray(int iters) { CheckOpen(); return 0; }

        public override object ExecuteScalar() { CheckOpen(); return null; }

        public new OracleDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior) { CheckOpen(); return null; }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override void Prepare() { }

        /// <summary>Every statement needs the server: an unopened connection fails as in ADO.NET, and an open one cannot exist here.</summary>
        private void CheckOpen()
        {
            if (Connection == null) throw new System.InvalidOperationException("Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open) Connection.Open();
        }
    }
}
