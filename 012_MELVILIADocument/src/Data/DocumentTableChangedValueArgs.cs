/*
 * Event data naming a changed value by table, field and row index, where Path joins table and
 * field with a dot.
 */
using System;

namespace MELVILIA.Document.Data
{
  public class DocumentTableChangedValueArgs : EventArgs
  {
    public readonly string Table;
    public readonly string Field;
    public readonly int Row;

    public string Path { get { return Table + "." + Field; } }

    public DocumentTableChangedValueArgs(string table, string field, int row)
    {
      Table = table;
      Field = field;
      Row = row;
    }
  }
}
