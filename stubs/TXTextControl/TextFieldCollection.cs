// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Linq;
using System.Text;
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
        /// The RTF with each field's text (found as it stands in the RTF, after the first paragraph's start) in a group
        /// {\*\txfielddef [name]text}, the form the document engine's converter takes a data field from (a field with no
        /// name is named by its text without the field characters | around it).
        /// </summary>
        internal string Recorded(string rtf)
        {
            var saved = new StringBuilder();
            int at = Math.Max(0, rtf.IndexOf("\\pard", StringComparison.Ordinal));
            saved.Append(rtf, 0, at);
            foreach (TextField f in Items.OrderBy(f => f.Start))
            {
                int found = f.Length == 0 ? -1 : rtf.IndexOf(f.Text, at, StringComparison.Ordinal);
                if (found < 0) continue;
                saved.Append(rtf, at, found - at).Append("{\\*\\txfielddef [").Append(string.IsNullOrEmpty(f.Name) ? f.Text.Trim('|') : f.Name).Append(']').Append(f.Text).Append('}');
                at = found + f.Length;
            }
            return saved.Append(rtf, at, rtf.Length - at).ToString();
        }

        private static readonly Regex Kept = new Regex(@"\{\\\*\\txfielddef \[([^\]]*)\]([^{}\\]*)\}");

        /// <summary>The RTF with each field that Recorded kept back as its text.</summary>
        internal static string Unrecorded(string rtf) { return Kept.Replace(rtf, "$2"); }

        /// <summary>Takes back the fields that Recorded kept, each over its text in the order they stand.</summary>
        internal void Read(string rtf)
        {
            int at = 0;
            foreach (Match m in Kept.Matches(rtf ?? ""))
            {
                int start = Control.Text.IndexOf(m.Groups[2].Value, at, StringComparison.Ordinal);
                if (start < 0 || m.Groups[2].Length == 0) continue;
                Items.Add(new TextField(m.Groups[2].Value) { ID = _nextId++, Name = m.Groups[1].Value, Start = start + 1, Owner = this });
                at = start + m.Groups[2].Length;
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
