// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Collections.Generic;
using FastReport.Data;

namespace FastReport
{
    /// <summary>What a report's expressions can name: connections with their tables, registered data and parameters.</summary>
    public class Dictionary
    {
        public ConnectionCollection Connections { get; } = new ConnectionCollection();

        public List<DataSourceBase> DataSources { get; } = new List<DataSourceBase>();

        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
    }
}
