// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>A range of the editor's text, from Start up to End.</summary>
    public class Range
    {
        private readonly Scintilla _editor;

        internal Range(Scintilla editor, int start, int end)
        {
            _editor = editor;
            Start = start;
            End = end;
        }

        public int Start { get; private set; }

        public int End { get; private set; }

        public string Text { get { return _editor.Text.Substring(Start, End - Start); } }

        public Line StartingLine { get { return _editor.Lines.FromPosition(Start); } }

        public Line EndingLine { get { return _editor.Lines.FromPosition(End); } }

        /// <summary>Marks the range with an indicator: its text takes the indicator's colour.</summary>
        public void SetIndicator(int indicator)
        {
            _editor.Mark(this, _editor.Indicators[indicator].Color);
        }
    }
}
