// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data.Common;

namespace Devart.Common
{
    /// <summary>The base of the provider's commands: a designer-made command keeps its name and owner.</summary>
    public abstract class DbCommandBase : DbCommand
    {
        public string Name { get; set; }

        public object Owner { get; set; }
    }
}
