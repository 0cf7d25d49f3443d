// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;

namespace FastReport.Design
{
    public class OpenSaveReportEventArgs : EventArgs
    {
        public OpenSaveReportEventArgs(Report report, string fileName) { Report = report; FileName = fileName; }

        public Report Report { get; private set; }

        public string FileName { get; private set; }

        public object Data { get; set; }
    }
}
