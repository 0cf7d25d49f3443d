// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraTrackBar): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A WinForms TrackBar under the Infragistics names: the button, midpoint and tickmark settings
    /// and the track and thumb appearances are stored but, unlike Infragistics', change nothing
    /// drawn.
    /// </summary>
    public class UltraTrackBar : TrackBar, ISupportInitialize
    {
        /// <summary>A track bar that takes a transparent back colour, as its designers set it.</summary>
        public UltraTrackBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public bool UseAppStyling { get; set; } = true;

        /// <summary>The space around the track, as a width and a height.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Horizontal / 2, base.Padding.Vertical / 2); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        public int MinValue { get { return Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return Maximum; } set { Maximum = value; } }
        public object ValueObject { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); } }
        public Color BackColorInternal { get { return BackColor; } set { if (value != Color.Transparent) BackColor = value; } }
        public TrackBarButtonSettings ButtonSettings { get; } = new TrackBarButtonSettings();
        public TrackBarMidpointSettings MidpointSettings { get; } = new TrackBarMidpointSettings();
        public TrackBarTickmarkSettings TickmarkSettingsMajor { get; } = new TrackBarTickmarkSettings();
        public TrackBarTickmarkSettings TickmarkSettingsMinor { get; } = new TrackBarTickmarkSettings();
        public Appearance TrackAppearance { get; set; }
        public Appearance ThumbAppearance { get; set; }
        public Appearance ThumbHotTrackAppearance { get; set; }
        public Appearance ThumbPressedAppearance { get; set; }
    }
}
