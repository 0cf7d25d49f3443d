// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;

namespace FastReport.Design
{
    public class OpenSaveDialogEventArgs : EventArgs
    {
        public OpenSaveDialogEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; set; }

        public bool Cancel { get; set; }

        public object Data { get; set; }
    }
}
