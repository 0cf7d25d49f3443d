using System.Drawing;

namespace station.Properties
{
    /// <summary>
    /// The splash pictures, embedded from src/Resources. Each property hands out a new bitmap, as a
    /// designer's resource class does, so a caller may dispose what it got.
    /// </summary>
    internal class Resources
    {
        static Bitmap Load(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("station.Resources." + name + ".png"))
            using (var image = new Bitmap(stream))
                return new Bitmap(image);
        }

        internal static Bitmap SplashMIVENO_OLD
        {
            get { return Load("SplashMIVENO_OLD"); }
        }

        internal static Bitmap ZSplash_2
        {
            get { return Load("ZSplash_2"); }
        }

        internal static Bitmap SplashScreen
        {
            get { return Load("SplashScreen"); }
        }

        internal static Bitmap SplashScreen2026
        {
            get { return Load("SplashScreen2026"); }
        }

        internal static Bitmap SplashScreen2026_Winter
        {
            get { return Load("SplashScreen2026_Winter"); }
        }
    }
}
