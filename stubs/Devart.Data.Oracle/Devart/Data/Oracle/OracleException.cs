// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleException : DbException
    {
        public OracleException(string message, int code) : base(message, code) { Code = code; }

        public int Code { get; private set; }
    }
}
