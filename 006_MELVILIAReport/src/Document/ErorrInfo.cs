namespace MELVILIA.Report.Document
{
    /// <summary>A message about a document's field: the field, the text and the table line (1-based; none or 0 for MAIN).</summary>
    public class ErorrInfo
    {
        public ErorrInfo(string filedName, string errorMessage, int? line)
        {
            this.filedName = filedName;
            this.errorMessage = errorMessage;
            this.line = line;
        }

        public string filedName { get; private set; }

        public string errorMessage { get; private set; }

        public int? line { get; private set; }
    }
}
