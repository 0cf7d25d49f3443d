// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class DocumentTargetCollection : IEnumerable
    {
        private readonly TextControl _control;
        private readonly List<DocumentTarget> _items = new List<DocumentTarget>();

        internal DocumentTargetCollection(TextControl control) { _control = control; }

        public int Count { get { return _items.Count; } }

        public bool CanAdd { get { return true; } }

        /// <summary>Places the target at the input position.</summary>
        public bool Add(DocumentTarget target)
        {
            if (target == null || _items.Contains(target)) return false;
            target.Start = _control.SelectionStart + 1;
            if (target.ID == 0) target.ID = _items.Count == 0 ? 1 : _items.Max(t => t.ID) + 1;
            _items.Add(target);
            return true;
        }

        public bool Remove(DocumentTarget target) { return _items.Remove(target); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }
    }
}
