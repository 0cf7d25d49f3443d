// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
namespace Devart.Common
{
    /// <summary>One statement of an OracleScript.</summary>
    public class SqlStatement
    {
        public SqlStatement(string text) { Text = text; }

        public string Text { get; private set; }
    }
}
