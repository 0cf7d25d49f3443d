using System;
using System.Data;

namespace EvreTix.Doc
{
    /// <summary>
    /// A row offered to the RowFilter handlers; a handler that sets RowFiltered drops it.
    /// </summary>
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(DataRow dataRow)
        {
            DataRow = dataRow;
        }

        public DataRow DataRow { get; private set; }

        public bool RowFiltered { get; set; }
    }
}
