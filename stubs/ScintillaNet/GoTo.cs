// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class GoTo
    {
        private readonly Scintilla _editor;

        internal GoTo(Scintilla editor) { _editor = editor; }

        /// <summary>Moves the caret to the position and scrolls it into view.</summary>
        public void Position(int position)
        {
            _editor.Select(System.Math.Max(0, System.Math.Min(position, _editor.TextLength)), 0);
            _editor.ScrollToCaret();
        }
    }
}
