// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data.Common;

namespace Devart.Data.Oracle
{
    /// <summary>A reader comes only from a command run on an open connection, which this stand-in never has.</summary>
    public abstract class OracleDataReader : DbDataReader
    {
    }
}
