// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Drawing;

namespace TXTextControl
{
    /// <summary>A range of the text. Made by the control it reads and formats the control's current selection;
    /// made by the caller it is a range to select.</summary>
    public class Selection
    {
        private readonly TextControl _owner;
        private int _start;
        private int _length;

        public Selection() { }

        public Selection(int start, int length) { _start = start; _length = length; }

        internal Selection(TextControl owner) { _owner = owner; }

        public int Start
        {
            get { return _owner != null ? _owner.SelectionStart : _start; }
            set { if (_owner != null) _owner.SelectionStart = Math.Max(0, value); else _start = value; }
        }

        public int Length
        {
            get { return _owner != null ? _owner.SelectionLength : _length; }
            set { if (_owner != null) _owner.SelectionLength = Math.Max(0, value); else _length = value; }
        }

        /// <summary>The selected text; setting it replaces the selection and moves the fields that follow.</summary>
        public string Text
        {
            get { return _owner != null ? _owner.SelectedText : ""; }
            set
            {
                if (_owner == null) return;
                int start = _owner.SelectionStart, oldLength = _owner.SelectionLength;
                _owner.SelectedText = value ?? "";
                _owner.Shift(start + oldLength, (value ?? "").Length - oldLength);
            }
        }

        public bool Bold
        {
            get { return Font.Bold; }
            set { SetStyle(FontStyle.Bold, value); }
        }

        public bool Italic
        {
            get { return Font.Italic; }
            set { SetStyle(FontStyle.Italic, value); }
        }

        public FontUnderlineStyle Underline
        {
            get { return Font.Underline ? FontUnderlineStyle.Single : FontUnderlineStyle.None; }
            set { SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); }
        }

        public int FontSize
        {
            get { return (int)Math.Round(Font.SizeInPoints * 20); }
            set { if (_owner != null) _owner.SelectionFont = new Font(Font.FontFamily, Math.Max(1, value) / 20f, Font.Style); }
        }

        public string FontName
        {
            get { return Font.Name; }
            set { if (_owner != null) _owner.SelectionFont = new Font(value, Font.Size, Font.Style); }
        }

        public Color ForeColor
        {
            get { return _owner != null ? _owner.SelectionColor : Color.Black; }
            set { if (_owner != null) _owner.SelectionColor = value; }
        }

        public Color TextBackColor
        {
            get { return _owner != null ? _owner.SelectionBackColor : Color.White; }
            set { if (_owner != null) _owner.SelectionBackColor = value; }
        }

        public ParagraphFormat ParagraphFormat
        {
            get { return new ParagraphFormat(_owner); }
            // In this stub, setting a paragraph format applies only its alignment to the
            // selection. TX Text Control applies the format's other settings too.
            set { if (_owner != null && value != null) _owner.SelectionAlignment = ParagraphFormat.ToWinForms(value.Alignment); }
        }

        public ListFormat ListFormat
        {
            get { return new ListFormat(_owner); }
            // In this stub, any list type other than None only turns bullets on. TX Text Control
            // applies the given type, so a numbered list stays numbered there.
            set { if (_owner != null && value != null) _owner.SelectionBullet = value.Type != ListType.None; }
        }

        private Font Font { get { return _owner != null ? (_owner.SelectionFont ?? _owner.Font) : System.Windows.Forms.Control.DefaultFont; } }

        private void SetStyle(FontStyle style, bool on)
        {
            if (_owner == null) return;
            Font f = Font;
            _owner.SelectionFont = new Font(f, on ? f.Style | style : f.Style & ~style);
        }
    }
}
