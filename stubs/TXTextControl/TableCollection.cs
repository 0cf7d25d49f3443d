// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace TXTextControl
{
    public class TableCollection : TableBaseCollection, IEnumerable
    {
        private readonly List<Table> _items = new List<Table>();

        internal TableCollection(TextControl control) { Control = control; }

        internal TextControl Control { get; private set; }

        public int Count { get { return _items.Count; } }

        public bool CanAdd { get { return Control.SelectionLength == 0 && GetItem() == null; } }

        public bool GridLines { get; set; } = true;

        /// <summary>Inserts a table of empty cells at the input position.</summary>
        public bool Add(int rows, int columns, int id)
        {
            if (rows <= 0 || columns <= 0 || !CanAdd) return false;
            Insert(new Table(this, rows, columns, id), Control.SelectionStart);
            return true;
        }

        public bool Add(int rows, int columns) { return Add(rows, columns, NextId()); }

        public bool Add() { return Add(1, 1); }

        /// <summary>The table at the input position, or null.</summary>
        public Table GetItem()
        {
            int pos = Control.SelectionStart + 1;
            return _items.FirstOrDefault(t => pos >= t.Start && pos <= t.Start + t.Length);
        }

        public Table GetItem(int id) { return _items.FirstOrDefault(t => t.ID == id); }

        /// <summary>Removes the table at the input position with its text.</summary>
        public bool Remove()
        {
            Table t = GetItem();
            return t != null && Remove(t);
        }

        public bool Remove(Table table)
        {
            if (!_items.Remove(table)) return false;
            Control.Select(table.Start - 1, table.Length);
            Control.SelectedText = "";
            Control.Shift(table.Start - 1 + table.Length, -table.Length);
            return true;
        }

        public TableEnumerator GetEnumerator() { return new TableEnumerator(_items.ToList()); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal int NextId() { return _items.Count == 0 ? 1 : _items.Max(t => t.ID) + 1; }

        /// <summary>
        /// Inserts the table's text as paragraphs of their own, as TX Text Control keeps a table: on a new line, with a
        /// paragraph after it where the input position stays (so that another table can be added there).
        /// </summary>
        internal void Insert(Table table, int at)
        {
            string text = table.Render(), before = at == 0 || "\n\f".IndexOf(Control.Text[at - 1]) >= 0 ? "" : "\n";
            Control.Select(at, 0);
            Control.SelectedText = before + text + "\n";
            Control.Shift(at, before.Length + text.Length + 1);
            table.Placed(at + before.Length + 1, text.Length);
            _items.Add(table);
            Control.Select(at + before.Length + text.Length + 1, 0);
        }

        /// <summary>Text was replaced before start: the tables after it move by delta; a table that start falls in
        /// (text written into its cells, such as a field) takes the change and reads its cells again.</summary>
        internal void Shift(int start, int delta)
        {
            foreach (var t in _items)
            {
                if (t.Start - 1 > start || t.Start - 1 == start && delta < 0)
                    t.Placed(t.Start + delta, t.Length);
                else if (t.Start - 1 + t.Length >= start)
                {
                    t.Placed(t.Start, t.Length + delta);
                    t.Reread();
                }
            }
        }

        internal void Clear() { _items.Clear(); }

        /// <summary>
        /// The RTF with each table kept before its closing brace as {\*\txtable id start length} (start counting from 0 in
        /// the text), a destination that other readers skip; RTF itself holds the table only as its text.
        /// </summary>
        internal string Recorded(string rtf)
        {
            int end = rtf.LastIndexOf('}');
            return end < 0 ? rtf : rtf.Insert(end, string.Concat(_items.Select(t => string.Format("{{\\*\\txtable {0} {1} {2}}}", t.ID, t.Start - 1, t.Length))));
        }

        /// <summary>Takes back the tables that Recorded kept, each over its text.</summary>
        internal void Read(string rtf)
        {
            foreach (Match m in Regex.Matches(rtf ?? "", @"\{\\\*\\txtable (\d+) (\d+) (\d+)\}"))
            {
                int start = int.Parse(m.Groups[2].Value), length = int.Parse(m.Groups[3].Value);
                if (start + length > Control.TextLength) continue;
                var table = new Table(this, 0, 0, int.Parse(m.Groups[1].Value));
                table.Placed(start + 1, length);
                table.Reread();
                _items.Add(table);
            }
        }
    }
}
