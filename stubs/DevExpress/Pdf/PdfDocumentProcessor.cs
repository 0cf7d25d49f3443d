// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System;
using System.IO;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    /// <summary>Opens, joins, adds pages to and saves PDF documents.</summary>
    public class PdfDocumentProcessor : IDisposable
    {
        private PdfSharp.Pdf.PdfDocument document;

        public PdfDocument Document
        {
            get { return new PdfDocument(Current); }
        }

        private PdfSharp.Pdf.PdfDocument Current
        {
            get
            {
                if (document == null)
                    throw new InvalidOperationException("No PDF document is loaded.");
                return document;
            }
        }

        public void CreateEmptyDocument()
        {
            document = new PdfSharp.Pdf.PdfDocument();
        }

        public void LoadDocument(Stream stream)
        {
            stream.Position = 0;
            document = PdfReader.Open(stream, PdfDocumentOpenMode.Modify);
        }

        /// <summary>Adds every page of another PDF document after the last page.</summary>
        public void AppendDocument(string path)
        {
            using (PdfSharp.Pdf.PdfDocument other = PdfReader.Open(path, PdfDocumentOpenMode.Import))
                Append(other);
        }

        public void AppendDocument(Stream stream)
        {
            stream.Position = 0;
            using (PdfSharp.Pdf.PdfDocument other = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
                Append(other);
        }

        private void Append(PdfSharp.Pdf.PdfDocument other)
        {
            if (document == null)
                CreateEmptyDocument();
            foreach (PdfSharp.Pdf.PdfPage page in other.Pages)
                document.AddPage(page);
        }

        public PdfPage AddNewPage(PdfRectangle mediaBox)
        {
            PdfSharp.Pdf.PdfPage page = Current.AddPage();
            page.MediaBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XPoint(mediaBox.Left, mediaBox.Bottom),
                new PdfSharp.Drawing.XPoint(mediaBox.Right, mediaBox.Top));
            return new PdfPage(page);
        }

        public PdfGraphics CreateGraphics()
        {
            return new PdfGraphics();
        }

        /// <summary>Adds a page of the given size and draws the graphics on it, a unit being a point.</summary>
        public PdfPage RenderNewPage(PdfPaperSize size, PdfGraphics graphics)
        {
            PdfPage page = AddNewPage(new PdfRectangle(0, 0, size.Width, size.Height));
            graphics.AddToPageForeground(page, 72, 72);
            return page;
        }

        public void SaveDocument(Stream stream)
        {
            Current.Save(stream, false);
        }

        public void Dispose()
        {
            document?.Dispose();
            document = null;
        }
    }
}
