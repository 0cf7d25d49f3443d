// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class Selection
    {
        private readonly Scintilla _editor;

        internal Selection(Scintilla editor) { _editor = editor; }

        public Range Range
        {
            get { return new Range(_editor, _editor.SelectionStart, _editor.SelectionStart + _editor.SelectionLength); }
            set { _editor.Select(value.Start, value.End - value.Start); }
        }
    }
}
