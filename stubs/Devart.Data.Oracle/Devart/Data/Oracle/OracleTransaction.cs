// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleTransaction : DbTransaction
    {
        private readonly OracleConnection _connection;
        private readonly IsolationLevel _isolationLevel;

        internal OracleTransaction(OracleConnection connection, IsolationLevel isolationLevel)
        {
            _connection = connection;
            _isolationLevel = isolationLevel;
        }

        public new OracleConnection Connection { get { return _connection; } }

        protected override DbConnection DbConnection { get { return _connection; } }

        public override IsolationLevel IsolationLevel { get { return _isolationLevel; } }

        public override void Commit() { }

        public override void Rollback() { }
    }
}
