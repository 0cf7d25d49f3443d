// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>A frame of text placed on the page: its text is kept in a control of its own.</summary>
    public class TextFrame
    {
        public TextFrame(Size size)
        {
            Size = size;
            Content = new TextControl();
        }

        internal TextControl Content { get; private set; }

        public int ID { get; set; }

        public string Name { get; set; } = "";

        public Size Size { get; set; }

        public Point Location { get; set; }

        public int BorderWidth { get; set; }

        public Selection Selection { get { return Content.Selection; } set { Content.Selection = value; } }

        public TextFieldCollection TextFields { get { return Content.TextFields; } }

        public TableCollection Tables { get { return Content.Tables; } }
    }
}
