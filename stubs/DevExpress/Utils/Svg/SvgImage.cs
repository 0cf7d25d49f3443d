// A stand-in for the DevExpress library (DevExpress.Utils.Svg): only what the suite calls.
using System.IO;

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture held as its source bytes; the stand-in does not render vector images.</summary>
    public class SvgImage
    {
        private readonly byte[] data;

        public SvgImage(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                data = copy.ToArray();
            }
        }

        public static SvgImage FromStream(Stream stream)
        {
            return new SvgImage(stream);
        }
    }
}
