using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Common.UI
{
    /// <summary>
    /// Gives the images of the application's image sets ("ToolBar", "ToolBar1C", ...) by set and
    /// name, at the size asked. The images are resources of this assembly named
    /// "&lt;set&gt;.&lt;name&gt;.png" (the vector ones ".svg"); the first commit ships none, so a missing image comes back
    /// as null (the OrNull variant) or as an empty image of the size asked.
    /// </summary>
    public static partial class ImageHelper
    {
        private const int DefaultSize = 16;

        public static Bitmap GetBitmapFromSvg(string imageSet, string name, int size = DefaultSize)
        {
            return GetBitmapFromSvgOrNull(imageSet, name, size) ?? new Bitmap(size, size);
        }

        /// <summary>
        /// With originalSize the image keeps the size it was drawn at.
        /// </summary>
        public static Bitmap GetBitmapFromSvg(string imageSet, string name, bool originalSize)
        {
            if (!originalSize)
                return GetBitmapFromSvg(imageSet, name);
            Bitmap image = Load(imageSet, name);
            return image ?? new Bitmap(DefaultSize, DefaultSize);
        }

        public static Bitmap GetBitmapFromSvgOrNull(string imageSet, string name, int size)
        {
            Bitmap image = Load(imageSet, name);
            if (image == null)
                return null;
            if (image.Width == size && image.Height == size)
                return image;
            using (image)
                return new Bitmap(image, size, size);
        }

        public static Bitmap GetBitmap(string imageSet, string name, int size)
        {
            return GetBitmapFromSvg(imageSet, name, size);
        }

        private static Bitmap Load(string imageSet, string name)
        {
            using (Stream stream = OpenResource(imageSet, name, ".png"))
            {
                if (stream == null)
                    return null;
                using (Image image = Image.FromStream(stream))
                    return new Bitmap(image);
            }
        }

        private static Stream OpenResource(string imageSet, string name, string extension)
        {
            Assembly assembly = typeof(ImageHelper).Assembly;
            string suffix = "." + imageSet + "." + name + extension;
            foreach (string resource in assembly.GetManifestResourceNames())
            {
                if (!resource.EndsWith(suffix, StringComparison.OrdinalIgnoreCase))
                    continue;
                return assembly.GetManifestResourceStream(resource);
            }
            return null;
        }
    }
}
