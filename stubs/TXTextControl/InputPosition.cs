// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>A place in the text where typing goes.</summary>
    public class InputPosition
    {
        public InputPosition(int textPosition) { TextPosition = textPosition; }

        public InputPosition(int textPosition, TextFieldPosition textFieldPosition) { TextPosition = textPosition; TextFieldPosition = textFieldPosition; }

        public int TextPosition { get; private set; }

        public TextFieldPosition TextFieldPosition { get; private set; }

        public System.Drawing.Point Location { get; set; }
    }
}
