/*
 * Holds one field value together with its table and line. Table defaults to "MAIN" and Line to 0
 * unless they are given, and Value always starts as null.
 */
namespace MELVILIA.Report.Control
{
    public class DocDicData
    {
        public string Table;

        public string FieldName;

        //номер строки справочника в документе
        public int Line;

        public object Value;

        /// <summary>
        /// Goes through the one-argument constructor, so Table is first set to "MAIN" and then
        /// replaced by null.
        /// </summary>
        public static DocDicData CreateGblVal(string field_name)
        {
            return new DocDicData(field_name) { Table = null };
        }

        public DocDicData(string field_name)
            : this(field_name, "MAIN")
        {
        }

        public DocDicData(string field_name, string table)
        {
            Table = table;
            FieldName = field_name;
            Line = 0;
            Value = null;
        }

        public DocDicData(string field_name, string table, int line)
        {
            Table = table;
            FieldName = field_name;
            Line = line;
            Value = null;
        }

    }
}
