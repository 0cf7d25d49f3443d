// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public abstract class TextFieldCollectionBase : IEnumerable
    {
        protected readonly List<TextField> Items = new List<TextField>();

        public int Count { get { return Items.Count; } }

        public TextFieldEnumerator GetEnumerator() { return new TextFieldEnumerator(Items.ToArray()); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public class TextFieldEnumerator : IEnumerator, IDisposable
        {
            private readonly TextField[] _items;
            private int _index = -1;

            internal TextFieldEnumerator(TextField[] items) { _items = items; }

            public object Current { get { return _items[_index]; } }

            public bool MoveNext() { return ++_index < _items.Length; }

            public void Reset() { _index = -1; }

            public void Dispose() { }
        }
    }
}
