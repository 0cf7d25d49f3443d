// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinProgressBar.UltraProgressBar): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinProgressBar
{
    /// <summary>A progress bar with an optional text over it.</summary>
    public class UltraProgressBar : ProgressBar
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance FillAppearance { get; set; } = new Appearance();
        public new ProgressBarStyle Style { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;

        public string PercentFormat { get; set; }
        public bool TextVisible { get; set; } = true;
        public void IncrementValue(int increment) { Value = Math.Min(Maximum, Math.Max(Minimum, Value + increment)); }
    }
}
