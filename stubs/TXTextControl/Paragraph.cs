// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>One paragraph of the text. Start counts from 1.</summary>
    public class Paragraph
    {
        internal Paragraph(int start, string text) { Start = start; Text = text; }

        public int Start { get; private set; }

        public int Length { get { return Text.Length; } }

        public string Text { get; private set; }
    }
}
