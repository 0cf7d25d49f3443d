// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Drawing;

namespace TXTextControl
{
    /// <summary>A named range of the text. Start counts from 1, as the control's fields do.</summary>
    public class TextField
    {
        private string _text;

        public TextField() : this("") { }

        public TextField(string text) { _text = text ?? ""; }

        internal TextFieldCollection Owner { get; set; }

        public int ID { get; set; }

        public string Name { get; set; } = "";

        public int Start { get; internal set; }

        public int Length { get { return _text.Length; } }

        /// <summary>The field's text; in a control the text there is replaced and the ranges after it move.</summary>
        public string Text
        {
            get { return _text; }
            set
            {
                string text = value ?? "";
                if (Owner != null && Start > 0) Owner.Replace(this, text);
                _text = text;
            }
        }

        public bool Editable { get; set; } = true;

        public bool Deleteable { get; set; } = true;

        public bool DoubleClickEvent { get; set; } = true;

        public bool DoubledInputPosition { get; set; }

        public bool ShowActivated { get; set; }

        public HighlightMode HighlightMode { get; set; }

        public Color HighlightColor { get; set; } = Color.LightGray;

        /// <summary>Scrolls the control so that the field can be seen.</summary>
        public void ScrollTo()
        {
            if (Owner == null || Start <= 0) return;
            Owner.Control.Select(Start - 1, 0);
            Owner.Control.ScrollToCaret();
        }
    }
}
