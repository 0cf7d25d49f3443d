using System;

namespace MELVILIA.Report.Control
{
    /// <summary>Which table operations the active cell allows: adding, deleting and sorting rows, a dictionary.</summary>
    public class DocOperationEnabledEventArgs : EventArgs
    {
        public bool AddRowOperationEnabled { get; set; }

        public bool DeleteRowOperationEnabled { get; set; }

        public bool SortOperationEnabled { get; set; }

        public SortType SortTypeVal { get; set; } = SortType.None;

        public bool DicOperationEnabled { get; set; }
    }
}
