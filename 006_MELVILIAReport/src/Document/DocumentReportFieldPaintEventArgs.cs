/*
 * Carries one field's paint request to its handlers. Table, row and field identify the cell and
 * Value is its text. Color starts as the colour passed in, and a handler may replace it.
 */
using System;
using System.Drawing;

namespace MELVILIA.Report.Document
{
    /// <summary>A field is about to be painted; a handler may change its Color.</summary>
    public class DocumentReportFieldPaintEventArgs : EventArgs
    {
        public DocumentReportFieldPaintEventArgs(Color color, string table, int row, string field, string value)
        {
            Color = color;
            Table = table;
            Row = row;
            Field = field;
            Value = value;
        }

        public Color Color { get; set; }

        public string Table { get; private set; }

        public int Row { get; private set; }

        public string Field { get; private set; }

        public string Value { get; private set; }
    }
}
