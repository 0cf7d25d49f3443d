// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A picture in the document, from a file or a bitmap.</summary>
    public class Image
    {
        public Image() { }

        public Image(System.Drawing.Image picture) { Picture = picture; }

        public Image(string fileName, int filterIndex) { FileName = fileName; ExportFilterIndex = filterIndex; }

        public System.Drawing.Image Picture { get; set; }

        public string FileName { get; set; }

        public int ExportFilterIndex { get; set; }

        public ImageSaveMode SaveMode { get; set; }

        public int ID { get; set; }

        public int Start { get; internal set; }
    }
}
