// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>Page margins in hundredths of an inch.</summary>
    public class PageMargins
    {
        public PageMargins() { }

        public PageMargins(double left, double top, double right, double bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }
}
