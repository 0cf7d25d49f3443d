// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.ProgressBarInfo): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinStatusBar
{
    public class ProgressBarInfo
    {
        public int Value { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;

        public string Label { get; set; }
        public Infragistics.Win.UltraWinProgressBar.ProgressBarStyle Style { get; set; }
    }
}
