// Stand-in for the Infragistics control suite (Infragistics.Win.ContentPadding): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The space between a group box's border and its contents.</summary>
    public class ContentPadding
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}
