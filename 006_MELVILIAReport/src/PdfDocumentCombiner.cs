/*
 * Merges several PDF byte arrays into one PDF. DevExpress's PdfDocumentProcessor starts from an
 * empty document, appends each input in list order, and the result is saved to memory and returned
 * as bytes.
 */
using DevExpress.Pdf;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Metadata;

namespace MELVILIA.Report
{
    public static class PdfDocumentCombiner
    {
        public static byte[] Combine(List<byte[]> pdfs)
        {
            using (var ms = new MemoryStream())
            {
                using (var docProcessor = new PdfDocumentProcessor())
                {
                    // An empty input list yields the bytes of this empty document.
                    docProcessor.CreateEmptyDocument();
                    foreach (var pdfBytes in pdfs)
                    {
                        using (var pdfStream = new MemoryStream(pdfBytes))
                        {
                            docProcessor.AppendDocument(pdfStream);
                        }
                    }
                    docProcessor.SaveDocument(ms);
                }

                return ms.ToArray();
            }
        }
    }
}
