// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using System.Drawing;
using System.IO;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture in a document: its own size in document units (1/300 inch) and how much it is scaled.</summary>
    public class DocumentImage
    {
        internal DocumentImage(byte[] data)
        {
            Data = data;
            using (Image image = Image.FromStream(new MemoryStream(data)))
            {
                float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96;
                float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96;
                OriginalSize = new SizeF(image.Width * 300f / dpiX, image.Height * 300f / dpiY);
            }
        }

        internal byte[] Data { get; }

        public SizeF OriginalSize { get; }

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;
    }
}
