// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    /// <summary>The base of the tables' collections, with their enumerator.</summary>
    public abstract class TableBaseCollection
    {
        /// <summary>
        /// Walks the tables. Before the first MoveNext its Current is already the first table (the designer reads it so);
        /// the first MoveNext stands on that same table, as foreach expects.
        /// </summary>
        public class TableEnumerator : IEnumerator
        {
            private readonly List<Table> _tables;
            private int _index = -1;

            internal TableEnumerator(List<Table> tables) { _tables = tables; }

            public object Current { get { int i = _index < 0 ? 0 : _index; return i < _tables.Count ? _tables[i] : null; } }

            public bool MoveNext() { _index++; return _index < _tables.Count; }

            public void Reset() { _index = -1; }
        }
    }
}
