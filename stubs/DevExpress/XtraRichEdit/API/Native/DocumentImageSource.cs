// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using System.Drawing;
using System.IO;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture to put into a document.</summary>
    public class DocumentImageSource
    {
        private DocumentImageSource(byte[] data)
        {
            Data = data;
        }

        internal byte[] Data { get; }

        public static DocumentImageSource FromStream(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return new DocumentImageSource(copy.ToArray());
            }
        }
    }
}
