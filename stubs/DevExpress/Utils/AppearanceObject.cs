// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>The look of a control or of one of its parts: font, colours and text layout, each used when its option is on.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        private Font font;
        private Color foreColor;
        private Color backColor;
        private FontStyle fontStyleDelta;

        public event EventHandler Changed;

        public Font Font
        {
            get { return font ?? System.Windows.Forms.Control.DefaultFont; }
            set { font = value; options.UseFont = value != null; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        /// <summary>A style added to the font in use, such as Bold.</summary>
        public FontStyle FontStyleDelta
        {
            get { return fontStyleDelta; }
            set { fontStyleDelta = value; OnChanged(); }
        }

        public AppearanceOptions Options
        {
            get { return options; }
        }

        public TextOptions TextOptions
        {
            get { return textOptions; }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
