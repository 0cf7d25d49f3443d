using System.Drawing;

namespace ZvitClientInterface
{
    /// <summary>
    /// The colours the client marks rows and parts with.
    /// </summary>
    public static class ZvitColors
    {
        /// <summary>The base colour of the client's parts.</summary>
        public static readonly Color BaseColor = Color.FromArgb(0, 102, 153);
        /// <summary>The grey of inactive parts.</summary>
        public static readonly Color BaseGray = Color.FromArgb(128, 128, 128);
        /// <summary>The background of the selected row.</summary>
        public static readonly Color SelectedRowColor = Color.FromArgb(204, 232, 255);
        /// <summary>A record with an error.</summary>
        public static readonly Color RecError = Color.Red;
        /// <summary>An imported record.</summary>
        public static readonly Color RecImport = Color.Blue;
        /// <summary>A copied record.</summary>
        public static readonly Color RecCopy = Color.Green;
        /// <summary>A record that is not used.</summary>
        public static readonly Color RecNotUsed = Color.Gray;
        /// <summary>A record of the system that the user may not change.</summary>
        public static readonly Color RecSysRecord = Color.DarkBlue;
        /// <summary>A test record.</summary>
        public static readonly Color RecTest = Color.DarkOrange;
    }
}
