// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Linq;

namespace TXTextControl
{
    /// <summary>The fields of a control (or of a frame, which shares the control's text).</summary>
    public class TextFieldCollection : TextFieldCollectionBase
    {
        private int _nextId = 1;

        internal TextFieldCollection(TextControl control) { Control = control; }

        internal TextControl Control { get; private set; }

        /// <summary>Inserts the field's text at the input position and keeps the field over it.</summary>
        public bool Add(TextField textField)
        {
            if (textField == null || textField.Owner != null) return false;
            int at = Control.SelectionStart;
            Control.Select(at, 0);
            Control.SelectedText = textField.Text;
            Control.Shift(at, textField.Text.Length);
            textField.Start = at + 1;
            textField.Owner = this;
            if (textField.ID == 0) textField.ID = _nextId++;
            Items.Add(textField);
            return true;
        }

        /// <summary>Removes the field; its text stays in the document.</summary>
        public bool Remove(TextField textField) { return Remove(textField, true); }

        public bool Remove(TextField textField, bool keepText)
        {
            if (textField == null || !Items.Remove(textField)) return false;
            if (!keepText)
            {
                Control.Select(textField.Start - 1, textField.Length);
                Control.SelectedText = "";
                Control.Shift(textField.Start - 1 + textField.Length, -textField.Length);
            }
            textField.Owner = null;
            return true;
        }

        /// <summary>The field at the input position, or null.</summary>
        public TextField GetItem()
        {
            int pos = Control.SelectionStart + 1;
            return Items.FirstOrDefault(f => pos >= f.Start && pos <= f.Start + f.Length);
        }

        public TextField GetItem(int id) { return Items.FirstOrDefault(f => f.ID == id); }

        internal void Clear() { foreach (var f in Items) f.Owner = null; Items.Clear(); }

        internal void Shift(int start, int delta)
        {
            foreach (var f in Items)
                if (f.Start - 1 >= start) f.Start += delta;
        }

        internal void Replace(TextField field, string text)
        {
            int start = field.Start - 1, oldLength = field.Length;
            bool ro = Control.ReadOnly;
            Control.ReadOnly = false;
            Control.Select(start, oldLength);
            Control.SelectedText = text;
            Control.ReadOnly = ro;
            foreach (var f in Items)
                if (f != field && f.Start - 1 >= start + oldLength) f.Start += text.Length - oldLength;
            Control.HypertextLinks.Shift(start + oldLength, text.Length - oldLength);
        }
    }
}
