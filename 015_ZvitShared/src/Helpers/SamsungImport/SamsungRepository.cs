using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZvitInterface.CustomImport;

namespace ZvitShared.Helpers.SamsungImport
{
    /// <summary>
    /// A folder of Samsung's EDI files of one kind (the order responses ORDRSP, or the price protocols INVOIC): the
    /// files of the pattern, each known by the order number it names (ORDERNUMBER, as the ECOM messages carry it);
    /// the files an imported document used go to the folder's SuccessFiles at the end of the import.
    /// </summary>
    public class SamsungRepository
    {
        private readonly Dictionary<string, string> _OrderNumbers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _Used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public SamsungRepository(string folderPath, string searchPattern, CustomImportType type)
        {
            FolderPath = folderPath;
            Type = type;
            Files = string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath)
                ? new List<string>()
                : Directory.GetFiles(folderPath, searchPattern).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public string FolderPath { get; private set; }

        /// <summary>The kind of the repository's files, the key they go to the server's import under.</summary>
        public CustomImportType Type { get; private set; }

        public List<string> Files { get; private set; }

        public bool RepositoryIsEmpty
        {
            get { return Files.Count == 0; }
        }

        /// <summary>The repository's files that name the order.</summary>
        public List<string> GetFilesOfOrder(string orderNumber)
        {
            if (string.IsNullOrEmpty(orderNumber))
                return new List<string>();
            return Files.Where(f => string.Equals(GetOrderNumber(f), orderNumber, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>The order number the file names (read once).</summary>
        public string GetOrderNumber(string fileName)
        {
            string number;
            if (!_OrderNumbers.TryGetValue(fileName, out number))
                _OrderNumbers[fileName] = number = SamsungImportHelper.ReadOrderNumber(fileName);
            return number;
        }

        public bool Contains(string fileName)
        {
            return Files.Contains(fileName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The file took part in a document that came in.</summary>
        public void MarkUsed(string fileName)
        {
            if (Contains(fileName))
                _Used.Add(fileName);
        }

        /// <summary>The files that took part in imported documents moved into the folder's SuccessFiles.</summary>
        public void MoveToArchive()
        {
            if (_Used.Count == 0)
                return;
            string archive = Path.Combine(FolderPath, "SuccessFiles");
            Directory.CreateDirectory(archive);
            foreach (string file in _Used.Where(File.Exists))
            {
                string target = Path.Combine(archive, Path.GetFileName(file));
                if (File.Exists(target))
                    File.Delete(target);
                File.Move(file, target);
            }
            Files.RemoveAll(f => _Used.Contains(f));
            _Used.Clear();
        }
    }
}
