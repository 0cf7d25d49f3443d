// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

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

        internal void Insert(Table table, int at)
        {
            string text = table.Render();
            Control.Select(at, 0);
            Control.SelectedText = text;
            Control.Shift(at, text.Length);
            table.Placed(at + 1, text.Length);
            _items.Add(table);
        }

        internal void Shift(int start, int delta)
        {
            foreach (var t in _items)
                if (t.Start - 1 >= start) t.Placed(t.Start + delta, t.Length);
        }

        internal void Clear() { _items.Clear(); }
    }
}
