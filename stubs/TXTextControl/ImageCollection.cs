// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    /// <summary>The pictures of the document. The RichTextBox shows none; they are kept with their places.</summary>
    public class ImageCollection : IEnumerable
    {
        private readonly TextControl _control;
        private readonly List<Image> _items = new List<Image>();

        internal ImageCollection(TextControl control) { _control = control; }

        public int Count { get { return _items.Count; } }

        public bool Add(Image image, int textPosition)
        {
            if (image == null) return false;
            image.Start = (textPosition < 0 ? _control.SelectionStart : textPosition) + 1;
            if (image.ID == 0) image.ID = _items.Count + 1;
            _items.Add(image);
            return true;
        }

        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode insertionMode) { return Add(image, textPosition); }

        /// <summary>The picture at the input position, or null.</summary>
        public Image GetItem()
        {
            int pos = _control.SelectionStart + 1;
            return _items.FirstOrDefault(i => i.Start == pos);
        }

        public bool Remove(Image image) { return _items.Remove(image); }

        public IEnumerator GetEnumerator() { return _items.ToList().GetEnumerator(); }
    }
}
