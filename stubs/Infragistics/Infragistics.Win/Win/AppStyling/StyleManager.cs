// Stand-in for the Infragistics control suite (Infragistics.Win.AppStyling.StyleManager): only the members the project calls.
using System;
using System.IO;

namespace Infragistics.Win.AppStyling
{
    /// <summary>Holds the application's loaded style library.</summary>
    public static class StyleManager
    {
        /// <summary>The bytes of the style library last loaded.</summary>
        public static byte[] Library { get; private set; }

        public static event EventHandler StyleChanged;

        /// <summary>Loads a style library from a stream.</summary>
        public static void Load(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            Library = copy.ToArray();
            StyleChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>Loads a style library from a stream; the flag and the name the callers pass change nothing here.</summary>
        public static void Load(Stream stream, bool apply, string styleName)
        {
            Load(stream);
        }

        public static void Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName)) Load(stream);
        }

        public static void Reset()
        {
            Library = null;
            StyleChanged?.Invoke(null, EventArgs.Empty);
        }
    }
}
