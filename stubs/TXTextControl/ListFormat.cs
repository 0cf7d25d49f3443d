// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
namespace TXTextControl
{
    /// <summary>The list a paragraph belongs to: a bulleted one is shown with the control's bullets.</summary>
    public class ListFormat
    {
        private readonly TextControl _owner;
        private ListType _type;

        public ListFormat() { }

        internal ListFormat(TextControl owner) { _owner = owner; }

        public ListType Type
        {
            get { return _owner != null ? (_owner.SelectionBullet ? ListType.Bulleted : ListType.None) : _type; }
            set { if (_owner != null) _owner.SelectionBullet = value != ListType.None; else _type = value; }
        }

        public NumberFormat NumberFormat { get; set; }

        public int Level { get; set; } = 1;

        public int LeftIndent
        {
            get { return _owner != null ? _owner.SelectionIndent * 15 : 0; }
            set { if (_owner != null) _owner.SelectionIndent = value / 15; }
        }

        public int HangingIndent
        {
            get { return _owner != null ? _owner.SelectionHangingIndent * 15 : 0; }
            set { if (_owner != null) _owner.SelectionHangingIndent = value / 15; }
        }
    }
}
