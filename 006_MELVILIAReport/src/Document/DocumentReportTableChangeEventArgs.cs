using System;

namespace MELVILIA.Report.Document
{
    /// <summary>A document table's rows changed.</summary>
    public class DocumentReportTableChangeEventArgs : EventArgs
    {
    }
}
