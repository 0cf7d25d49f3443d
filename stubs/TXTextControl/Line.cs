// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>One line of the text as the control shows it. Number and Start count from 1.</summary>
    public class Line
    {
        internal Line(int number, int start, string text, Rectangle textBounds)
        {
            Number = number;
            Start = start;
            Text = text;
            TextBounds = textBounds;
        }

        public int Number { get; private set; }

        public int Start { get; private set; }

        public int Length { get { return Text.Length; } }

        public string Text { get; private set; }

        public Rectangle TextBounds { get; private set; }
    }
}
