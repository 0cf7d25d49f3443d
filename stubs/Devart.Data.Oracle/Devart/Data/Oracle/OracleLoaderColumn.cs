// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
namespace Devart.Data.Oracle
{
    public class OracleLoaderColumn
    {
        public OracleLoaderColumn(string name, OracleDbType oracleDbType) { Name = name; OracleDbType = oracleDbType; }

        public string Name { get; set; }

        public OracleDbType OracleDbType { get; set; }

        public int Size { get; set; }
    }
}
