using System;

namespace MELVILIA.Report.Control
{
    /// <summary>Which table operations the active cell allows: adding, deleting and sorting rows, a dictionary.</summary>
    public class DocOperationEnabledEventArgs : EventArgs
    {
        public DocOperationEnabledEventArgs()
        {
        }

        /// <summary>What an electronic form's active cell allows: copying, pasting, finding the next.</summary>
        public DocOperationEnabledEventArgs(bool enabled_copytext, bool enabled_pastetext, bool enabled_findnext)
        {
            CopyTextEnabled = enabled_copytext;
            PasteTextEnabled = enabled_pastetext;
            FindNextEnabled = enabled_findnext;
        }

        public bool CopyTextEnabled { get; set; }

        public bool PasteTextEnabled { get; set; }

        public bool FindNextEnabled { get; set; }

        public bool AddRowOperationEnabled { get; set; }

        public bool DeleteRowOperationEnabled { get; set; }

        public bool SortOperationEnabled { get; set; }

        public SortType SortTypeVal { get; set; } = SortType.None;

        public bool DicOperationEnabled { get; set; }
    }
}
