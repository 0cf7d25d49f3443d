// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.ControlBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>The base of the suite's labels: an appearance that sets colours, font and alignment, and a padding given as a size.</summary>
    public abstract class ControlBase : Label
    {
        /// <summary>The space around the text: width left and right, height top and bottom.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        private Appearance appearance;

        public AppearanceBase Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = (Appearance)value;
                if (value == null) return;
                appearance.Changed += delegate { Apply(); };
                Apply();
            }
        }

        /// <summary>
        /// Only stored in this stub, so hovering never changes the label, unlike Infragistics.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool WrapText { get; set; } = true;
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public TextOrientationInfo TextOrientation { get; set; }

        private void Apply()
        {
            appearance.ApplyTo(this);
            TextAlign = ToContentAlignment(appearance.TextHAlign, appearance.TextVAlign);
            Image image = appearance.GetImage(ImageList);
            if (image != null) Image = image;
        }

        internal static ContentAlignment ToContentAlignment(HAlign h, VAlign v)
        {
            int column = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0;
            int row = v == VAlign.Top ? 0 : v == VAlign.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }

        public Size ImageSize { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        /// <summary>
        /// Only stored in this stub and never called, unlike Infragistics, which consults these
        /// filters while drawing and creating the label's elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public Color ImageTransparentColor { get; set; }
    }
}
