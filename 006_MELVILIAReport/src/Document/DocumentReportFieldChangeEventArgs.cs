using System;

namespace MELVILIA.Report.Document
{
    /// <summary>A document field's value changed: the table, the row index in it and the field.</summary>
    public class DocumentReportFieldChangeEventArgs : EventArgs
    {
        public DocumentReportFieldChangeEventArgs(string table, int row, string field)
        {
            Table = table;
            Row = row;
            Field = field;
        }

        public string Table { get; private set; }

        public int Row { get; private set; }

        public string Field { get; private set; }
    }
}
