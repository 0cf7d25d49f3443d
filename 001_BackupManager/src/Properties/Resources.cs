using System.Drawing;

namespace BackupManager.Properties
{
    /// <summary>
    /// The texts and icons of BackupManager that its files read. The first commit holds none of them: the texts are
    /// the plain wording of their names with the places the callers' string.Format fills, and the icons are drawn.
    /// </summary>
    internal static class Resources
    {
        internal static string AppCaption { get { return "Архів програми {0}"; } }
        internal static string MsgBoxOK { get { return "OK"; } }
        internal static string MsgBoxCancel { get { return "Скасувати"; } }
        internal static string MsgBoxAbort { get { return "Перервати"; } }
        internal static string MsgBoxRetry { get { return "Повторити"; } }
        internal static string MsgBoxIgnore { get { return "Пропустити"; } }
        internal static string MsgBoxYes { get { return "Так"; } }
        internal static string MsgBoxNo { get { return "Ні"; } }

        /// <summary>The window icon in 1C interop mode.</summary>
        internal static Icon _1CZVIT { get { return DrawIcon(Color.FromArgb(200, 30, 30)); } }

        /// <summary>The window icon.</summary>
        internal static Icon new_dratavo { get { return DrawIcon(Color.FromArgb(58, 181, 74)); } }

        private static Icon DrawIcon(Color color)
        {
            using (Bitmap image = new Bitmap(32, 32))
            {
                using (Graphics g = Graphics.FromImage(image))
                using (SolidBrush brush = new SolidBrush(color))
                {
                    g.Clear(Color.Transparent);
                    g.FillRectangle(brush, 4, 8, 24, 18);
                    g.FillRectangle(Brushes.White, 8, 12, 16, 3);
                }
                return Icon.FromHandle(image.GetHicon());
            }
        }
    }
}
