// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Windows.Forms;

namespace FastReport.Data.ConnectionEditors
{
    /// <summary>The panel in which a connection's settings are edited.</summary>
    public class ConnectionEditorBase : UserControl
    {
    }
}
