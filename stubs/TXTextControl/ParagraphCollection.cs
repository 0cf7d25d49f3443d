// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    /// <summary>The paragraphs of the control's text, counting from 1.</summary>
    public class ParagraphCollection : IEnumerable
    {
        private readonly TextControl _control;

        internal ParagraphCollection(TextControl control) { _control = control; }

        public int Count { get { return All().Count; } }

        public Paragraph this[int number] { get { return All()[number - 1]; } }

        public IEnumerator GetEnumerator() { return All().GetEnumerator(); }

        private List<Paragraph> All()
        {
            var list = new List<Paragraph>();
            string text = _control.Text;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == '\n')
                {
                    list.Add(new Paragraph(start + 1, text.Substring(start, i - start)));
                    start = i + 1;
                }
            }
            return list;
        }
    }
}
