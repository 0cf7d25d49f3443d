// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Linq;
using System.Text.RegularExpressions;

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

        /// <summary>
        /// The RTF with each field kept before its closing brace as {\*\txfield id start length name} (start counting from 0
        /// in the text, the name URI-escaped), a destination that other readers skip; RTF itself holds the field only as its text.
        /// </summary>
        internal string Recorded(string rtf)
        {
            int end = rtf.LastIndexOf('}');
            return end < 0 ? rtf : rtf.Insert(end, string.Concat(Items.Select(f => string.Format("{{\\*\\txfield {0} {1} {2} {3}}}", f.ID, f.Start - 1, f.Length, Uri.EscapeDataString(f.Name ?? "")))));
        }

        /// <summary>Takes back the fields that Recorded kept, each over its text.</summary>
        internal void Read(string rtf)
        {
            foreach (Match m in Regex.Matches(rtf ?? "", @"\{\\\*\\txfield (\d+) (\d+) (\d+) ([^}]*)\}"))
            {
                int start = int.Parse(m.Groups[2].Value), length = int.Parse(m.Groups[3].Value);
                if (start + length > Control.TextLength) continue;
                var field = new TextField(Control.Text.Substring(start, length)) { ID = int.Parse(m.Groups[1].Value), Name = Uri.UnescapeDataString(m.Groups[4].Value), Start = start + 1, Owner = this };
                _nextId = Math.Max(_nextId, field.ID + 1);
                Items.Add(field);
            }
        }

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
