// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TXTextControl
{
    /// <summary>A table kept as rows of cell texts and shown in the control as lines of tab-separated cells; the saved RTF
    /// keeps it in a record of its own (TableCollection.Recorded). Rows and columns count from 1.</summary>
    public class Table
    {
        internal readonly List<List<TableCell>> Grid = new List<List<TableCell>>();
        private int _shownLength;

        internal Table(TableCollection owner, int rows, int columns, int id)
        {
            Owner = owner;
            ID = id;
            for (int r = 0; r < rows; r++) Grid.Add(NewRow(columns));
            Rows = new TableRowCollection(this);
            Columns = new TableColumnCollection(this);
            Cells = new TableCellCollection(this);
        }

        internal TableCollection Owner { get; set; }

        public int ID { get; set; }

        /// <summary>Where the table begins in the text, counting from 1.</summary>
        public int Start { get; internal set; }

        public int Length { get { return _shownLength; } }

        public TableRowCollection Rows { get; private set; }

        public TableColumnCollection Columns { get; private set; }

        public TableCellCollection Cells { get; private set; }

        public bool CanSplit { get { return Grid.Count > 1; } }

        /// <summary>Selects the table's text.</summary>
        public void Select() { Owner.Control.Select(Start - 1, Length); }

        public bool CanMergeCells { get { return false; } }

        internal int ColumnCount { get { return Grid.Count == 0 ? 0 : Grid[0].Count; } }

        /// <summary>Splits the table at the input position's row: the rows from there (After: after it) go to a new table.</summary>
        public bool Split(TableAddPosition position)
        {
            TableCell current = Cells.GetItem();
            if (current == null || !CanSplit) return false;
            int at = position == TableAddPosition.After ? current.Row : current.Row - 1;
            if (at <= 0 || at >= Grid.Count) return false;
            var moved = Grid.Skip(at).ToList();
            Grid.RemoveRange(at, Grid.Count - at);
            Show();
            var rest = new Table(Owner, 0, 0, Owner.NextId());
            rest.Grid.AddRange(moved);
            foreach (var row in moved) foreach (var c in row) c.Table = rest;
            Owner.Insert(rest, Start - 1 + _shownLength + 1);
            return true;
        }

        /// <summary>Merges the selected cells of a row into the first: their texts are joined.</summary>
        public bool MergeCells()
        {
            TextControl control = Owner.Control;
            int from = control.SelectionStart + 1, to = from + control.SelectionLength;
            foreach (var row in Grid)
            {
                var cells = row.Where(c => c.Start + c.Length >= from && c.Start <= to).ToList();
                if (cells.Count < 2) continue;
                string text = string.Join(" ", cells.Select(c => c.Text).Where(t => t.Length > 0));
                foreach (var c in cells.Skip(1)) row.Remove(c);
                cells[0].Text = text;
                return true;
            }
            return false;
        }

        internal List<TableCell> NewRow(int columns)
        {
            var row = new List<TableCell>();
            for (int c = 0; c < columns; c++) row.Add(new TableCell(this));
            return row;
        }

        internal int RowOf(TableCell cell) { return Grid.FindIndex(r => r.Contains(cell)) + 1; }

        internal int ColumnOf(TableCell cell) { return Grid.Select(r => r.IndexOf(cell)).FirstOrDefault(i => i >= 0) + 1; }

        /// <summary>Where a cell's text begins in the control, counting from 1.</summary>
        internal int StartOf(TableCell cell)
        {
            int pos = Start;
            foreach (var row in Grid)
            {
                foreach (var c in row)
                {
                    if (c == cell) return pos;
                    pos += c.Text.Length + 1;
                }
            }
            return 0;
        }

        internal string Render()
        {
            var sb = new StringBuilder();
            for (int r = 0; r < Grid.Count; r++)
            {
                if (r > 0) sb.Append('\n');
                sb.Append(string.Join("\t", Grid[r].Select(c => c.Text)));
            }
            return sb.ToString();
        }

        /// <summary>Writes the table's text over what it showed before.</summary>
        internal void Show()
        {
            if (Owner == null || Start <= 0) return;
            TextControl control = Owner.Control;
            string text = Render();
            bool ro = control.ReadOnly;
            control.ReadOnly = false;
            control.Select(Start - 1, _shownLength);
            control.SelectedText = text;
            control.ReadOnly = ro;
            control.Shift(Start - 1 + _shownLength, text.Length - _shownLength);
            _shownLength = text.Length;
        }

        internal void Placed(int start, int length) { Start = start; _shownLength = length; }

        /// <summary>Takes the cells' texts from the table's text in the control, its lines the rows and their tab-separated
        /// parts the cells; the cells stay where the rows and cells are as many as before.</summary>
        internal void Reread()
        {
            if (Start <= 0 || Start - 1 + _shownLength > Owner.Control.TextLength) return;
            string[][] lines = Owner.Control.Text.Substring(Start - 1, _shownLength).Split('\n').Select(l => l.Split('\t')).ToArray();
            if (lines.Length != Grid.Count || lines.Where((l, r) => l.Length != Grid[r].Count).Any())
            {
                Grid.Clear();
                Grid.AddRange(lines.Select(l => NewRow(l.Length)));
            }
            for (int r = 0; r < lines.Length; r++)
                for (int c = 0; c < lines[r].Length; c++) Grid[r][c].Shown(lines[r][c]);
        }
    }
}
