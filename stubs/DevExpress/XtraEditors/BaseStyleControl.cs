// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A control with an appearance whose font and colours it draws with.</summary>
    public class BaseStyleControl : BaseControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private Font styledFont;

        public BaseStyleControl()
        {
            appearance.Changed += (sender, e) =>
            {
                styledFont = null;
                Invalidate();
            };
        }

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        /// <summary>The appearance's font when it is in use, else the control's, with the appearance's style added.</summary>
        protected Font GetFont()
        {
            Font font = appearance.Options.UseFont ? appearance.Font : Font;
            if (appearance.FontStyleDelta == FontStyle.Regular)
                return font;
            if (styledFont == null || styledFont.Style != (font.Style | appearance.FontStyleDelta))
                styledFont = new Font(font, font.Style | appearance.FontStyleDelta);
            return styledFont;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            styledFont = null;
            base.OnFontChanged(e);
        }

        protected Color GetForeColor()
        {
            return appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
        }

        protected TextFormatFlags GetTextFlags()
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            if (!appearance.Options.UseTextOptions)
                return flags;
            if (appearance.TextOptions.WordWrap == WordWrap.Wrap)
                flags |= TextFormatFlags.WordBreak;
            if (appearance.TextOptions.HAlignment == HorzAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (appearance.TextOptions.HAlignment == HorzAlignment.Far)
                flags |= TextFormatFlags.Right;
            if (appearance.TextOptions.VAlignment == VertAlignment.Center)
                flags |= TextFormatFlags.VerticalCenter;
            else if (appearance.TextOptions.VAlignment == VertAlignment.Bottom)
                flags |= TextFormatFlags.Bottom;
            return flags;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }
    }
}
