using System.Collections.Generic;
using ZvitInterface.CustomImport;

namespace ZvitShared.Helpers.SamsungImport
{
    /// <summary>
    /// A document of Samsung's import made of several files: its own file (a shipping notice DESADV or a price
    /// protocol INVOIC), the order it names and the files of the repositories that belong to the order.
    /// </summary>
    public class ZSamsungComplexImportedItem
    {
        public ZSamsungComplexImportedItem(string mainFile, string orderNumber, CustomImportType importType)
        {
            MainFile = mainFile;
            OrderNumber = orderNumber;
            ImportType = importType;
            RelatedFiles = new List<string>();
        }

        public string MainFile { get; private set; }

        public string OrderNumber { get; private set; }

        /// <summary>The server's import the document goes to.</summary>
        public CustomImportType ImportType { get; private set; }

        /// <summary>The order's files of the repositories (order responses, earlier protocols).</summary>
        public List<string> RelatedFiles { get; private set; }

        /// <summary>The files the document is made of: its own and the related ones.</summary>
        public int FilesCount
        {
            get { return 1 + RelatedFiles.Count; }
        }
    }
}
