// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>A header or footer: its text is kept in a control of its own.</summary>
    public class HeaderFooter
    {
        private readonly TextControl _owner;

        internal HeaderFooter(TextControl owner, HeaderFooterType type)
        {
            _owner = owner;
            Type = type;
            Content = new TextControl();
        }

        internal TextControl Content { get; private set; }

        public HeaderFooterType Type { get; private set; }

        public Selection Selection { get { return Content.Selection; } set { Content.Selection = value; } }

        public TextFieldCollection TextFields { get { return Content.TextFields; } }

        public TableCollection Tables { get { return Content.Tables; } }

        public ImageCollection Images { get { return Content.Images; } }

        /// <summary>Makes the header or footer the part that receives input.</summary>
        public void Activate() { _owner.ActiveHeaderFooter = this; }
    }
}
