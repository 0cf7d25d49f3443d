namespace MELVILIA.Report.Document
{
    /// <summary>A message about a document's field: the field, the text and the table line (1-based; none or 0 for MAIN).</summary>
    [System.Serializable]
    public class ErorrInfo
    {
        public ErorrInfo(string filedName, string errorMessage, int? line = null)
        {
            this.filedName = filedName;
            this.errorMessage = errorMessage;
            this.line = line;
        }

        public string filedName { get; set; }

        public string errorMessage { get; set; }

        public int? line { get; set; }

        /// <summary>The message, as a list of the errors shows it.</summary>
        public override string ToString() { return errorMessage; }
    }
}
