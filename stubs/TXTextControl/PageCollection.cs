// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    /// <summary>The pages of the document: a form feed in the text starts a new page.</summary>
    public class PageCollection : IEnumerable
    {
        private readonly List<Page> _pages = new List<Page>();

        internal PageCollection(TextControl control)
        {
            string text = control.Text;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\f')
                {
                    Section section = control.Sections.GetItemAt(start + 1);
                    SectionFormat f = section.Format;
                    int w = (int)(f.PageSize.Width * 14.4), h = (int)(f.PageSize.Height * 14.4);
                    var bounds = new System.Drawing.Rectangle(0, _pages.Count * h, w, h);
                    var textArea = System.Drawing.Rectangle.FromLTRB(bounds.Left + (int)(f.PageMargins.Left * 14.4), bounds.Top + (int)(f.PageMargins.Top * 14.4),
                        bounds.Right - (int)(f.PageMargins.Right * 14.4), bounds.Bottom - (int)(f.PageMargins.Bottom * 14.4));
                    _pages.Add(new Page(_pages.Count + 1, start + 1, i - start, section.Number, bounds, textArea));
                    start = i + 1;
                }
            }
        }

        public int Count { get { return _pages.Count; } }

        public Page this[int number] { get { return _pages[number - 1]; } }

        public IEnumerator GetEnumerator() { return _pages.GetEnumerator(); }
    }
}
