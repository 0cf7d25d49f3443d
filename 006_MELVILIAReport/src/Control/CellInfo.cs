namespace MELVILIA.Report.Control
{
    /// <summary>A document cell: its table, field and line (1-based for table rows), and its dictionary type.</summary>
    public class CellInfo
    {
        public string TableName { get; set; }

        public string FieldName { get; set; }

        public int Line { get; set; }

        public string DicType { get; set; }

        /// <summary>Whether the cell names a field.</summary>
        public bool HasValue
        {
            get { return !string.IsNullOrEmpty(FieldName); }
        }

        /// <summary>1 when other names the same table, field and line, else 0.</summary>
        public int CompareTo(CellInfo other)
        {
            if (other != null && other.TableName == TableName && other.FieldName == FieldName && other.Line == Line)
                return 1;
            return 0;
        }
    }
}
