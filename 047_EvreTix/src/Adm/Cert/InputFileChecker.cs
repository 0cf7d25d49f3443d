using System;
using System.IO;
using System.Linq;
using ZvitClientInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>The check of a file the user chose to load: its kind by the extension and its size.</summary>
    public static class InputFileChecker
    {
        /// <summary>
        /// True when the file's extension is one of the given ones (any letter case) and the file is no larger than
        /// maxSize bytes; otherwise false, and with showMessage the user is told why.
        /// </summary>
        public static bool CheckFile(string fileName, string[] extensions, long maxSize, bool showMessage)
        {
            string extension = Path.GetExtension(fileName) ?? string.Empty;
            if (extensions != null && !extensions.Any(e => string.Equals(e, extension, StringComparison.OrdinalIgnoreCase)))
            {
                if (showMessage)
                    MsgBox.Show("Файл " + fileName + " не підтримується: очікується файл " + string.Join(", ", extensions));
                return false;
            }
            FileInfo info = new FileInfo(fileName);
            if (!info.Exists || info.Length > maxSize)
            {
                if (showMessage)
                    MsgBox.Show(info.Exists
                        ? "Файл " + fileName + " завеликий: більше " + maxSize + " байт"
                        : "Файл " + fileName + " не знайдено");
                return false;
            }
            return true;
        }
    }
}
