// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class HypertextLinkCollection : IEnumerable
    {
        private readonly TextControl _control;
        private readonly List<HypertextLink> _items = new List<HypertextLink>();

        internal HypertextLinkCollection(TextControl control) { _control = control; }

        public int Count { get { return _items.Count; } }

        public bool CanAdd { get { return !_control.ReadOnly; } }

        /// <summary>Inserts the link's text at the input position.</summary>
        public bool Add(HypertextLink link)
        {
            if (link == null || !CanAdd) return false;
            int at = _control.SelectionStart;
            _control.Select(at, _control.SelectionLength);
            int replaced = _control.SelectionLength;
            _control.SelectedText = link.Text;
            _control.Shift(at + replaced, link.Text.Length - replaced);
            link.Start = at + 1;
            if (link.ID == 0) link.ID = _items.Count == 0 ? 1 : _items.Max(l => l.ID) + 1;
            _items.Add(link);
            return true;
        }

        /// <summary>Removes the link; its text stays.</summary>
        public bool Remove(HypertextLink link) { return _items.Remove(link); }

        /// <summary>The link at the input position, or null.</summary>
        public HypertextLink GetItem()
        {
            int pos = _control.SelectionStart + 1;
            return _items.FirstOrDefault(l => pos >= l.Start && pos <= l.Start + l.Length);
        }

        public HypertextLink GetItem(int id) { return _items.FirstOrDefault(l => l.ID == id); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }

        internal void Shift(int start, int delta)
        {
            foreach (var l in _items)
                if (l.Start - 1 >= start) l.Start += delta;
        }

        internal void Clear() { _items.Clear(); }
    }
}
