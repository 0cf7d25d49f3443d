// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Drawing;

namespace ScintillaNet
{
    public class FindReplace
    {
        private readonly Scintilla _editor;

        internal FindReplace(Scintilla editor) { _editor = editor; }

        /// <summary>The first occurrence of the text, case not minded, or null.</summary>
        public Range Find(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            int at = _editor.Text.IndexOf(text, System.StringComparison.OrdinalIgnoreCase);
            return at < 0 ? null : new Range(_editor, at, at + text.Length);
        }

        public void HighlightAll(Range[] ranges) { foreach (Range r in ranges) if (r != null) _editor.Mark(r, Color.Yellow, true); }

        public void MarkAll(Range[] ranges) { foreach (Range r in ranges) if (r != null) _editor.Mark(r, Color.Blue); }

        public void ClearAllHighlights() { _editor.ClearMarks(); }
    }
}
