// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.IO;
using System.Windows.Forms;

namespace FastReport.Export
{
    /// <summary>Writes a prepared report to a stream or a file; Export(report) asks the user for the file.</summary>
    public abstract class ExportBase : System.ComponentModel.Component
    {
        protected abstract string FileFilter { get; }

        /// <summary>The format's name in the preview's export menu.</summary>
        internal string Name { get { return FileFilter.Substring(0, FileFilter.IndexOf(" (")); } }

        public abstract void Export(Report report, Stream stream);

        public void Export(Report report, string fileName)
        {
            using (var s = File.Create(fileName)) Export(report, s);
        }

        public bool Export(Report report)
        {
            using (var dlg = new SaveFileDialog { Filter = FileFilter })
            {
                if (dlg.ShowDialog() != DialogResult.OK) return false;
                Export(report, dlg.FileName);
                return true;
            }
        }
    }
}
