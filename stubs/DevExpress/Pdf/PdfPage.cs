// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using PdfSharp.Pdf;

namespace DevExpress.Pdf
{
    /// <summary>A page of a PDF document: its boxes and its rotation for viewing.</summary>
    public class PdfPage
    {
        internal PdfPage(PdfSharp.Pdf.PdfPage page)
        {
            Inner = page;
        }

        internal PdfSharp.Pdf.PdfPage Inner { get; }

        public PdfRectangle MediaBox
        {
            get { return Convert(Inner.MediaBox); }
        }

        /// <summary>The visible part of the page; a page without its own crop box shows its whole media box.</summary>
        public PdfRectangle CropBox
        {
            get
            {
                PdfSharp.Pdf.PdfRectangle box = Inner.Elements.GetRectangle("/CropBox");
                return box.IsZero ? MediaBox : Convert(box);
            }
        }

        public int Rotate
        {
            get { return Inner.Rotate; }
        }

        private static PdfRectangle Convert(PdfSharp.Pdf.PdfRectangle box)
        {
            return new PdfRectangle(box.X1, box.Y1, box.X2, box.Y2);
        }
    }
}
