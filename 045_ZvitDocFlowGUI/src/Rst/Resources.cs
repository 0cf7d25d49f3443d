using System.Drawing;
using System.Reflection;

namespace ZvitDocFlowGUI.Rst
{
    /// <summary>
    /// The suite's pictures a view of the document flow takes by name (the monitor's empty tab picture): those of the
    /// client's common resources (EvreTix's), which this assembly's views read.
    /// </summary>
    public static class Resources
    {
        public const string IMG_EMPTY161LIST = "empty16x161";

        /// <summary>The picture of that name; null where there is none (the assembly asking is not read: it holds none).</summary>
        public static Bitmap GetImage(Assembly assembly, string name)
        {
            return EvreTix.Properties.Resources.ResourceManager.GetObject(name, System.Globalization.CultureInfo.CurrentUICulture) as Bitmap;
        }
    }
}
