// A stand-in for the DevExpress library (DevExpress.Drawing): only what the suite calls.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.Drawing
{
    /// <summary>A picture to draw into a document, made from a Windows Forms image.</summary>
    public class DXImage
    {
        private readonly Image image;

        public DXImage(Image image)
        {
            this.image = image;
        }

        public static implicit operator DXImage(Image image)
        {
            return image == null ? null : new DXImage(image);
        }

        /// <summary>The picture as PNG bytes, the form a PDF page takes it in.</summary>
        internal MemoryStream ToPngStream()
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return stream;
        }
    }
}
