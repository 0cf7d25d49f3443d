// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>A label of formatted text with links.</summary>
    public class UltraFormattedLinkLabel : UltraFormattedTextEditorBase
    {
        /// <summary>The space around the text, the same on both sides of each direction.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }
    }
}
