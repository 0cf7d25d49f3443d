// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Data;

namespace FastReport.Data
{
    /// <summary>A table of data that the report's bands run over.</summary>
    public class DataSourceBase : Base
    {
        public bool Enabled { get; set; } = true;

        public string Alias { get; set; } = "";

        /// <summary>The rows; a registered source holds the program's table, a connection's is filled on Prepare.</summary>
        public DataTable Table { get; set; }
    }
}
