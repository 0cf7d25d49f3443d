// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupByBox): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The box above a grid into which headers are dragged to group rows.</summary>
    public class GroupByBox
    {
        public bool Hidden { get; set; } = true;
        public string Prompt { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public bool ShowBandLabels { get; set; }
    }
}
