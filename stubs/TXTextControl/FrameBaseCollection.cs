// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    /// <summary>The base of the collections of frames: enumerated through its own enumerator.</summary>
    public abstract class FrameBaseCollection : IEnumerable
    {
        internal abstract IList<TextFrame> Frames { get; }

        public FrameBaseEnumerator GetEnumerator() { return new FrameBaseEnumerator(new List<TextFrame>(Frames).ToArray()); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public class FrameBaseEnumerator : IEnumerator, IDisposable
        {
            private readonly TextFrame[] _items;
            private int _index = -1;

            internal FrameBaseEnumerator(TextFrame[] items) { _items = items; }

            public object Current { get { return _items[_index]; } }

            public bool MoveNext() { return ++_index < _items.Length; }

            public void Reset() { _index = -1; }

            public void Dispose() { }
        }
    }
}
