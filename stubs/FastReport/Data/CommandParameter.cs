// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Data
{
    /// <summary>A parameter of a select command: its value, or an expression such as a report parameter's name in brackets.</summary>
    public class CommandParameter : Base
    {
        public int DataType { get; set; }

        public string Expression { get; set; } = "";

        public string DefaultValue { get; set; } = "";

        public object Value { get; set; }
    }
}
