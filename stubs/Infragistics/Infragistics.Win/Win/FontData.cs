// Stand-in for the Infragistics control suite (Infragistics.Win.FontData): only the members the project calls.
using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The font settings of an appearance; unset parts take the control's font.</summary>
    public class FontData
    {
        public event EventHandler Changed;

        private string name;
        private float sizeInPoints;
        private DefaultableBoolean bold, italic, underline, strikeout;

        public string Name { get { return name; } set { name = value; OnChanged(); } }
        public float SizeInPoints { get { return sizeInPoints; } set { sizeInPoints = value; OnChanged(); } }
        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }
        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }
        public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; OnChanged(); } }
        public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }
        public string StrikeoutAsString { get { return Strikeout.ToString(); } set { Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true); } }

        public bool ShouldApply
        {
            get { return name != null || sizeInPoints > 0 || bold != DefaultableBoolean.Default || italic != DefaultableBoolean.Default || underline != DefaultableBoolean.Default || strikeout != DefaultableBoolean.Default; }
        }

        /// <summary>The font made from these settings over a base font.</summary>
        public Font CreateFont(Font baseFont)
        {
            FontStyle style = baseFont.Style;
            style = Apply(style, FontStyle.Bold, bold);
            style = Apply(style, FontStyle.Italic, italic);
            style = Apply(style, FontStyle.Underline, underline);
            style = Apply(style, FontStyle.Strikeout, strikeout);
            return new Font(name ?? baseFont.FontFamily.Name, sizeInPoints > 0 ? sizeInPoints : baseFont.SizeInPoints, style);
        }

        private static FontStyle Apply(FontStyle style, FontStyle flag, DefaultableBoolean value)
        {
            if (value == DefaultableBoolean.True) return style | flag;
            if (value == DefaultableBoolean.False) return style & ~flag;
            return style;
        }

        public void Reset()
        {
            name = null; sizeInPoints = 0; bold = italic = underline = strikeout = DefaultableBoolean.Default;
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
