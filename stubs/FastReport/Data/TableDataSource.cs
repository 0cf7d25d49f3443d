// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Data
{
    /// <summary>A data source that a connection fills by running its select command.</summary>
    public class TableDataSource : DataSourceBase
    {
        public string TableName { get; set; } = "";

        public string SelectCommand { get; set; } = "";

        public CommandParameterCollection Parameters { get; } = new CommandParameterCollection();

        public DataConnectionBase Connection { get; internal set; }
    }
}
