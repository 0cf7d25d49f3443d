// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class SectionCollection : IEnumerable
    {
        private readonly TextControl _control;
        private readonly List<Section> _items = new List<Section>();

        internal SectionCollection(TextControl control)
        {
            _control = control;
            _items.Add(new Section(control, 1, 1));
        }

        public int Count { get { return _items.Count; } }

        /// <summary>Starts a new section at the input position; a page break is kept as a form feed in the text.</summary>
        public bool Add(SectionBreakKind breakKind)
        {
            int at = _control.SelectionStart;
            string mark = breakKind == SectionBreakKind.BeginAtNewPage ? "\f" : "\n";
            _control.Select(at, 0);
            _control.SelectedText = mark;
            _control.Shift(at, 1);
            var s = new Section(_control, 0, at + 2);
            s.Format.PageMargins = GetItem().Format.PageMargins;
            s.Format.PageSize = GetItem().Format.PageSize;
            _items.Add(s);
            Renumber();
            return true;
        }

        /// <summary>The section at the input position.</summary>
        public Section GetItem()
        {
            return GetItemAt(_control.SelectionStart + 1);
        }

        internal Section GetItemAt(int position) { return _items.Where(s => s.Start <= position).OrderBy(s => s.Start).LastOrDefault() ?? _items[0]; }

        public Section GetItem(int number) { return _items.FirstOrDefault(s => s.Number == number); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }

        private void Renumber()
        {
            int n = 1;
            foreach (var s in _items.OrderBy(s => s.Start)) s.Number = n++;
        }
    }
}
