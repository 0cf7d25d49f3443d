// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.ComponentModel;

namespace FastReport
{
    /// <summary>The settings of the designer and the preview; the last one made is the one in force.</summary>
    public class EnvironmentSettings : Component
    {
        public EnvironmentSettings() { Current = this; }

        internal static EnvironmentSettings Current { get; private set; }

        public DesignerSettings DesignerSettings { get; } = new DesignerSettings();

        public PreviewSettings PreviewSettings { get; } = new PreviewSettings();

        public ReportSettings ReportSettings { get { return Utils.Config.ReportSettings; } }
    }
}
