// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// A rich-edit document without a window: it loads RTF (read through RichTextBox), DOCX, or plain text, takes
    /// pictures, and exports its text and pictures to PDF on the first section's paper.
    /// </summary>
    public class RichEditDocumentServer : IDisposable
    {
        private Document document = new Document();

        public Document Document
        {
            get { return document; }
        }

        public string Text
        {
            get { return document.Text; }
            set { document.Text = value ?? string.Empty; }
        }

        public void CreateNewDocument()
        {
            document = new Document();
        }

        public void CreateNewDocument(bool raiseInvalidFormatException)
        {
            CreateNewDocument();
        }

        /// <summary>
        /// Loads a document, its format told by its first bytes: RTF, a DOCX package, or else text. The stand-in does not
        /// read the binary Word format: such a document loads empty.
        /// </summary>
        public void LoadDocument(byte[] data)
        {
            CreateNewDocument();
            document.Text = ReadText(data);
        }

        internal static string ReadText(byte[] data)
        {
            string start = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 5));
            if (start == "{\\rtf")
            {
                using (RichTextBox box = new RichTextBox())
                {
                    box.Rtf = Encoding.Default.GetString(data);
                    return box.Text;
                }
            }
            if (start.StartsWith("PK"))
                return ReadDocx(data);
            if (data.Length >= 4 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0)
                return string.Empty;
            return DecodeText(data);
        }

        /// <summary>Takes UTF-8 where the bytes are valid UTF-8, else the Cyrillic Windows code page.</summary>
        private static string DecodeText(byte[] data)
        {
            try
            {
                return new UTF8Encoding(false, true).GetString(data).TrimStart('\uFEFF');
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1251).GetString(data);
            }
        }

        /// <summary>The paragraphs of a DOCX package's main part, one line each.</summary>
        private static string ReadDocx(byte[] data)
        {
            using (ZipArchive package = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = package.GetEntry("word/document.xml");
                if (entry == null)
                    return string.Empty;
                XmlDocument xml = new XmlDocument();
                using (Stream stream = entry.Open())
                    xml.Load(stream);
                XmlNamespaceManager names = new XmlNamespaceManager(xml.NameTable);
                names.AddNamespace("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
                StringBuilder text = new StringBuilder();
                foreach (XmlNode paragraph in xml.SelectNodes("//w:body//w:p", names))
                {
                    foreach (XmlNode run in paragraph.SelectNodes(".//w:t|.//w:tab|.//w:br", names))
                        text.Append(run.LocalName == "t" ? run.InnerText : run.LocalName == "tab" ? "\t" : "\n");
                    text.Append('\n');
                }
                return text.ToString().TrimEnd('\n');
            }
        }

        public void ExportToPdf(Stream stream)
        {
            ExportToPdf(stream, new PdfExportOptions());
        }

        /// <summary>Writes the text and then the pictures, at their scaled size, on pages of the first section's paper.</summary>
        public void ExportToPdf(Stream stream, PdfExportOptions options)
        {
            const double PointsPerUnit = 72.0 / 300;
            Section section = document.Sections[0];
            using (PdfFlowWriter writer = new PdfFlowWriter(section.Page.Width * PointsPerUnit, section.Page.Height * PointsPerUnit,
                section.Margins.Left * PointsPerUnit, section.Margins.Top * PointsPerUnit,
                section.Margins.Right * PointsPerUnit, section.Margins.Bottom * PointsPerUnit, options))
            {
                if (document.Text.Length > 0)
                    writer.WriteText(document.Text);
                foreach (DocumentImage image in document.Images)
                    writer.WriteImage(image.Data, image.OriginalSize.Width * image.ScaleX * PointsPerUnit,
                        image.OriginalSize.Height * image.ScaleY * PointsPerUnit);
                writer.Save(stream);
            }
        }

        public void Dispose()
        {
        }
    }
}
