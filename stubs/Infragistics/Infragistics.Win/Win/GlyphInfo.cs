// Stand-in for the Infragistics control suite (Infragistics.Win.GlyphInfo): only the members the project calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>The glyph set a check box or option set draws its boxes with.</summary>
    public class GlyphInfo
    {
        public string Name { get; set; }
    }
}
