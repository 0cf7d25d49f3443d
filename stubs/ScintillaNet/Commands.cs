// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class Commands
    {
        private readonly Scintilla _editor;

        internal Commands(Scintilla editor) { _editor = editor; }

        public bool Execute(BindableCommand command)
        {
            switch (command)
            {
                case BindableCommand.DocumentStart: _editor.GoTo.Position(0); break;
                case BindableCommand.DocumentEnd: _editor.GoTo.Position(_editor.TextLength); break;
                // Each paragraph move goes only to the start of the next or previous line, unlike
                // Scintilla, whose paragraph moves stop at the blank lines between paragraphs.
                case BindableCommand.ParaDown:
                    int next = _editor.Text.IndexOf('\n', _editor.SelectionStart);
                    _editor.GoTo.Position(next < 0 ? _editor.TextLength : next + 1);
                    break;
                case BindableCommand.ParaUp:
                    int prev = _editor.SelectionStart < 2 ? -1 : _editor.Text.LastIndexOf('\n', _editor.SelectionStart - 2);
                    _editor.GoTo.Position(prev + 1);
                    break;
            }
            return true;
        }
    }
}
