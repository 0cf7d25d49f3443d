// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace DevExpress.Pdf
{
    /// <summary>
    /// Finds the TrueType files of the machine's fonts for PDF output: a family by its file name, else DejaVu Sans,
    /// which holds Cyrillic, else the first font found.
    /// </summary>
    internal class PdfFontResolver : IFontResolver
    {
        private static readonly string[] Folders = { "/usr/share/fonts", "/usr/local/share/fonts",
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };

        private static readonly object Lock = new object();
        private static bool installed;
        private readonly List<string> files;

        private PdfFontResolver()
        {
            files = Folders.Where(folder => !string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                .SelectMany(folder => Directory.GetFiles(folder, "*.ttf", SearchOption.AllDirectories)).ToList();
        }

        /// <summary>Sets this resolver for the process, unless the program has set one.</summary>
        internal static void Install()
        {
            lock (Lock)
            {
                if (installed)
                    return;
                installed = true;
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new PdfFontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string name = (familyName ?? string.Empty).Replace(" ", string.Empty);
            string suffix = bold && italic ? "-BoldOblique" : bold ? "-Bold" : italic ? "-Oblique" : string.Empty;
            string file = Find(name + suffix) ?? Find(name) ?? Find("DejaVuSans" + suffix) ?? Find("DejaVuSans") ?? files.FirstOrDefault();
            return file == null ? null : new FontResolverInfo(file);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private string Find(string name)
        {
            return files.FirstOrDefault(file => string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
