// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraButton): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A push button whose appearance sets its colours, font and image.</summary>
    public class UltraButton : Button
    {
        public TextRenderingMode TextRenderingMode { get; set; }

        /// <summary>The space around the text and image: width left and right, height top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        private Appearance appearance;

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value == null) return;
                value.Changed += delegate { Apply(); };
                Apply();
            }
        }

        /// <summary>
        /// Only stored in this stub and never applied, unlike Infragistics, which uses these
        /// appearances while the mouse is over the button or presses it.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; } = true;
        public bool ShowOutline { get; set; } = true;
        public Size ImageSize { get; set; }
        public bool WrapText { get; set; } = true;

        private void Apply()
        {
            appearance.ApplyTo(this);
            Image image = appearance.GetImage(ImageList);
            if (image != null) Image = image;
            if (appearance.TextHAlign != HAlign.Default || appearance.TextVAlign != VAlign.Default)
                TextAlign = UltraLabel.ToContentAlignment(appearance.TextHAlign == HAlign.Default ? HAlign.Center : appearance.TextHAlign, appearance.TextVAlign);
            if (image != null && Text.Length > 0) TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public Color ImageTransparentColor { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
    }
}
