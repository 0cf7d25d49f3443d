using System.IO;
using DevExpress.Utils.Svg;

namespace Common.UI
{
    public static partial class ImageHelper
    {
        /// <summary>
        /// The vector image of the set, for the controls that draw SVG themselves; null when the
        /// set has no such image.
        /// </summary>
        public static SvgImage GetImage(string imageSet, string name)
        {
            using (Stream stream = OpenResource(imageSet, name, ".svg"))
                return stream == null ? null : SvgImage.FromStream(stream);
        }
    }
}
