// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>The alignment and indents of a paragraph; one read from a selection reads and sets the control's.</summary>
    public class ParagraphFormat
    {
        private readonly TextControl _owner;
        private HorizontalAlignment _alignment;

        public ParagraphFormat() { }

        public ParagraphFormat(HorizontalAlignment alignment) { _alignment = alignment; }

        internal ParagraphFormat(TextControl owner) { _owner = owner; }

        public HorizontalAlignment Alignment
        {
            get { return _owner != null ? FromWinForms(_owner.SelectionAlignment) : _alignment; }
            set { if (_owner != null) _owner.SelectionAlignment = ToWinForms(value); else _alignment = value; }
        }

        public int LeftIndent
        {
            get { return _owner != null ? _owner.SelectionIndent * 15 : 0; }
            set { if (_owner != null) _owner.SelectionIndent = value / 15; }
        }

        public int RightIndent
        {
            get { return _owner != null ? _owner.SelectionRightIndent * 15 : 0; }
            set { if (_owner != null) _owner.SelectionRightIndent = value / 15; }
        }

        internal static System.Windows.Forms.HorizontalAlignment ToWinForms(HorizontalAlignment a)
        {
            return a == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                : a == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
        }

        internal static HorizontalAlignment FromWinForms(System.Windows.Forms.HorizontalAlignment a)
        {
            return a == System.Windows.Forms.HorizontalAlignment.Center ? HorizontalAlignment.Center
                : a == System.Windows.Forms.HorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }
}
