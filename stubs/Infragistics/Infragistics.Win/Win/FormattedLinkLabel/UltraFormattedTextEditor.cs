// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor): only the members the project calls.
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
    /// <summary>A read-only view of formatted text with links.</summary>
    public class UltraFormattedTextEditor : UltraFormattedTextEditorBase
    {
        public bool ReadOnly { get; set; } = true;
        public EmbeddableEditorBase Editor { get { return new EmbeddableEditorBase(this); } }
    }
}
