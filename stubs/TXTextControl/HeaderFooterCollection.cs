// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class HeaderFooterCollection : IEnumerable
    {
        private readonly TextControl _control;
        private readonly List<HeaderFooter> _items = new List<HeaderFooter>();

        internal HeaderFooterCollection(TextControl control) { _control = control; }

        public int Count { get { return _items.Count; } }

        public bool Add(HeaderFooterType type)
        {
            if (GetItem(type) != null) return false;
            _items.Add(new HeaderFooter(_control, type));
            return true;
        }

        public HeaderFooter GetItem(HeaderFooterType type) { return _items.FirstOrDefault(h => h.Type == type); }

        public void Remove(HeaderFooterType type) { _items.RemoveAll(h => h.Type == type); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }
    }
}
