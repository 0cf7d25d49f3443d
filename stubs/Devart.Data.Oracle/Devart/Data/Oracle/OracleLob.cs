// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.IO;

namespace Devart.Data.Oracle
{
    /// <summary>A large object value, held in memory; the server would receive it when the batch ends.</summary>
    public class OracleLob : MemoryStream
    {
        public OracleLob(OracleDbType lobType) { LobType = lobType; }

        public OracleDbType LobType { get; private set; }

        public bool Cached { get; set; } = true;

        public void BeginBatch(OracleLobOpenMode mode) { }

        public void EndBatch() { Flush(); }
    }
}
