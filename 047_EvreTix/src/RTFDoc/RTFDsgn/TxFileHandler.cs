using System;
using System.IO;
using System.Windows.Forms;

using TXTextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The template text's file and changed state in the designer: whether the text was changed (each edit sets it,
    /// saving the template clears it), the file a dropped file's text comes from, opening it into the text, saving the
    /// text to a file, inserting a file's text at the input position. Written from its callers (FormRTFDsgn's pieces).
    /// </summary>
    internal class TxFileHandler
    {
        private const string FileFilter = "RTF (*.rtf)|*.rtf|HTML (*.htm;*.html)|*.htm;*.html|Текст (*.txt)|*.txt";
        private readonly TextControl _Tx;
        private readonly string _DefaultTitle;

        public TxFileHandler(TextControl tx, string defaultTitle)
        {
            _Tx = tx;
            _DefaultTitle = defaultTitle;
        }

        public bool DocumentDirty { get; private set; }

        /// <summary>Whether the last edit may be undone (the edit that made the text dirty).</summary>
        public bool CanUndo { get; private set; }

        public string DocumentFileName { get; set; }

        public string DocumentTitle
        {
            get { return string.IsNullOrEmpty(DocumentFileName) ? _DefaultTitle : Path.GetFileName(DocumentFileName); }
        }

        public void setDocumentDirty(bool dirty, bool canUndo)
        {
            DocumentDirty = dirty;
            CanUndo = canUndo;
        }

        /// <summary>Loads the file named by DocumentFileName into the text.</summary>
        public void FileOpen()
        {
            if (string.IsNullOrEmpty(DocumentFileName) || !File.Exists(DocumentFileName))
                return;
            _Tx.Load(DocumentFileName, StreamTypeOf(DocumentFileName));
            setDocumentDirty(true, false);
        }

        /// <summary>Saves the text to its file, asking the file's name when it has none.</summary>
        public void FileSave()
        {
            if (string.IsNullOrEmpty(DocumentFileName))
            {
                using (SaveFileDialog dialog = new SaveFileDialog { Filter = FileFilter })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                    DocumentFileName = dialog.FileName;
                }
            }
            _Tx.Save(DocumentFileName, StreamTypeOf(DocumentFileName));
            setDocumentDirty(false, false);
        }

        /// <summary>Puts a chosen file's text at the input position.</summary>
        public void Insert()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = FileFilter })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                StreamType type = StreamTypeOf(dialog.FileName);
                if (type == StreamType.RichTextFormat)
                    _Tx.SelectedRtf = File.ReadAllText(dialog.FileName);
                else
                    _Tx.SelectedText = File.ReadAllText(dialog.FileName);
                setDocumentDirty(true, true);
            }
        }

        private static StreamType StreamTypeOf(string fileName)
        {
            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".rtf")
                return StreamType.RichTextFormat;
            if (extension == ".htm" || extension == ".html")
                return StreamType.HTMLFormat;
            return StreamType.PlainText;
        }
    }
}
