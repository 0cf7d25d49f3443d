// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using FastReport.Data;

namespace FastReport
{
    /// <summary>A connection of a template whose class is not loaded: its tables stay empty.</summary>
    internal class TemplateConnection : DataConnectionBase
    {
    }
}
