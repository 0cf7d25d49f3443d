using System.Drawing;

namespace ZvitServerMonitor.Properties
{
    /// <summary>
    /// The monitor's texts and pictures that its files read. The first commit holds none of them: the texts are
    /// the plain wording of their names with the places the callers' string.Format fills, and the picture is drawn.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The title of the monitor's message boxes.</summary>
        internal static string AppTitle
        {
            get { return "Монітор сервера"; }
        }

        /// <summary>The main window's caption: {0} the VERSION, {1} the SERVICENAME of the global settings.</summary>
        internal static string AppCaption
        {
            get { return "Монітор сервера {0} {1}"; }
        }

        /// <summary>The eye on the password field's button that shows the password.</summary>
        internal static Bitmap ShowPass
        {
            get
            {
                Bitmap image = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(image))
                using (Pen pen = new Pen(Color.DimGray))
                {
                    g.Clear(Color.Transparent);
                    g.DrawEllipse(pen, 1, 4, 14, 8);
                    g.FillEllipse(Brushes.DimGray, 6, 6, 4, 4);
                }
                return image;
            }
        }
    }
}
