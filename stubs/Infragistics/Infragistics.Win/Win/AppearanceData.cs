// Stand-in for the Infragistics control suite (Infragistics.Win.AppearanceData): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>Resolved appearance values handed to draw filters.</summary>
    public struct AppearanceData
    {
        public Color BackColor;
        public Color ForeColor;
        public Color BorderColor;

        public FontData FontData;
    }
}
