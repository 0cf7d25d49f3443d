// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Drawing;
using System.Linq;

namespace TXTextControl
{
    /// <summary>The lines of the control's text, counting from 1.</summary>
    public class LineCollection : IEnumerable
    {
        private readonly TextControl _control;

        internal LineCollection(TextControl control) { _control = control; }

        public int Count { get { return _control.GetLineFromCharIndex(_control.TextLength) + 1; } }

        public Line this[int number] { get { return Make(number); } }

        /// <summary>The line that holds the text position (counted from 0).</summary>
        public Line GetItem(int textPosition) { return Make(_control.GetLineFromCharIndex(textPosition) + 1); }

        public Line GetItem() { return GetItem(_control.SelectionStart); }

        public IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(Make).ToList().GetEnumerator(); }

        private Line Make(int number)
        {
            int start = _control.GetFirstCharIndexFromLine(number - 1);
            if (start < 0) return null;
            int next = number < Count ? _control.GetFirstCharIndexFromLine(number) : _control.TextLength;
            string text = _control.Text.Substring(start, next - start).TrimEnd('\n', '\r');
            Point p = _control.GetPositionFromCharIndex(start);
            int height = _control.Font.Height;
            Size size = System.Windows.Forms.TextRenderer.MeasureText(text, _control.Font);
            return new Line(number, start + 1, text, new Rectangle(p.X * 15, p.Y * 15, size.Width * 15, height * 15));
        }
    }
}
