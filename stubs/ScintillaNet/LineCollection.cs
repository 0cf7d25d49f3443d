// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>The lines of the editor's text, counting from 0.</summary>
    public class LineCollection
    {
        private readonly Scintilla _editor;

        internal LineCollection(Scintilla editor) { _editor = editor; }

        public int Count { get { return _editor.GetLineFromCharIndex(_editor.TextLength) + 1; } }

        public Line this[int number]
        {
            get
            {
                int start = _editor.GetFirstCharIndexFromLine(number);
                if (start < 0) return null;
                int next = number + 1 < Count ? _editor.GetFirstCharIndexFromLine(number + 1) : _editor.TextLength;
                string text = _editor.Text.Substring(start, next - start);
                return new Line(number, start, start + text.TrimEnd('\n', '\r').Length, text);
            }
        }

        /// <summary>The line that holds the caret.</summary>
        public Line Current { get { return FromPosition(_editor.SelectionStart); } }

        public Line FromPosition(int position) { return this[_editor.GetLineFromCharIndex(position)]; }
    }
}
