using System.Drawing;

namespace ZvitPlusGUI.Properties
{
    /// <summary>
    /// The pictures and texts of ZvitPlusGUI that its files read. The first commit holds none of them: each is drawn as a small
    /// tile in a colour taken from its name, with the name's first letter (as 043's and 047's resources are).
    /// </summary>
    internal static class Resources
    {
        /// <summary>The send state 6's picture of the period view's state column.</summary>
        internal static Bitmap galsarix6
        {
            get { return Draw("galsarix6"); }
        }

        /// <summary>The five-period view's pictures of its grid's tick and empty cells.</summary>
        internal static Bitmap chk2
        {
            get { return Draw("chk2"); }
        }

        internal static Bitmap empty16x16
        {
            get { return Draw("empty16x16"); }
        }

        /// <summary>The five-period view's texts: its wait while sending and checking, and the check's result.</summary>
        internal static string Waiting
        {
            get { return "Зачекайте..."; }
        }

        internal static string WaitCheckDoc
        {
            get { return "Перевірка документів..."; }
        }

        internal static string CheckResult
        {
            get { return "Результат перевірки"; }
        }

        internal static string NoErrors
        {
            get { return "Помилок не знайдено"; }
        }

        private static Bitmap Draw(string name)
        {
            int hash = 0;
            foreach (char c in name)
                hash = hash * 31 + c;
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush body = new SolidBrush(Color.FromArgb(255, 80 + (hash & 0x7F), 80 + ((hash >> 7) & 0x7F), 80 + ((hash >> 14) & 0x7F))))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.FillRectangle(body, 1, 1, 14, 14);
                g.DrawString(name.Substring(0, 1).ToUpperInvariant(), font, Brushes.White, 3, 3);
            }
            return image;
        }
    }
}
