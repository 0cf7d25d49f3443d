// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TXTextControl
{
    public class TextFrameCollection : FrameBaseCollection
    {
        private readonly TextControl _control;
        private readonly List<TextFrame> _items = new List<TextFrame>();

        internal TextFrameCollection(TextControl control) { _control = control; }

        internal TextFrame Active { get; set; }

        public int Count { get { return _items.Count; } }

        /// <summary>
        /// This stub ignores alignment, text position and insertion mode and only lists the frame.
        /// TX Text Control places the frame in the document by them.
        /// </summary>
        public bool Add(TextFrame frame) { return Add(frame, HorizontalAlignment.Left, -1, TextFrameInsertionMode.DisplaceText); }

        public bool Add(TextFrame frame, HorizontalAlignment alignment, int textPosition, TextFrameInsertionMode insertionMode)
        {
            if (frame == null || _items.Contains(frame)) return false;
            if (frame.ID == 0) frame.ID = _items.Count == 0 ? 1 : _items.Max(f => f.ID) + 1;
            _items.Add(frame);
            return true;
        }

        public bool Remove(TextFrame frame)
        {
            if (Active == frame) Active = null;
            return _items.Remove(frame);
        }

        /// <summary>The frame that receives input, or null.</summary>
        public TextFrame GetItem() { return Active; }

        public TextFrame GetItem(int id) { return _items.FirstOrDefault(f => f.ID == id); }

        public void DeactivateItem() { Active = null; }

        internal override IList<TextFrame> Frames { get { return _items; } }
    }
}
