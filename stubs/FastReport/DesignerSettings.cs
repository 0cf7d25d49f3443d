// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;
using FastReport.Design;

namespace FastReport
{
    /// <summary>The designer's settings and the events through which the program saves templates itself.</summary>
    public class DesignerSettings
    {
        public bool ShowInTaskbar { get; set; }

        public event OpenSaveDialogEventHandler CustomSaveDialog;

        public event OpenSaveReportEventHandler CustomSaveReport;

        public event EventHandler DesignerLoaded;

        internal bool HasCustomSave { get { return CustomSaveReport != null; } }

        internal void OnDesignerLoaded(DesignerControl designer) { DesignerLoaded?.Invoke(designer, EventArgs.Empty); }

        internal bool OnCustomSaveDialog(OpenSaveDialogEventArgs e)
        {
            CustomSaveDialog?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnCustomSaveReport(OpenSaveReportEventArgs e) { CustomSaveReport?.Invoke(this, e); }
    }
}
