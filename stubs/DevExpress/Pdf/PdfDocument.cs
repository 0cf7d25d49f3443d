// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System.Collections.Generic;

namespace DevExpress.Pdf
{
    /// <summary>The pages of a loaded PDF document.</summary>
    public class PdfDocument
    {
        internal PdfDocument(PdfSharp.Pdf.PdfDocument document)
        {
            List<PdfPage> pages = new List<PdfPage>();
            foreach (PdfSharp.Pdf.PdfPage page in document.Pages)
                pages.Add(new PdfPage(page));
            Pages = pages;
        }

        public IList<PdfPage> Pages { get; }
    }
}
