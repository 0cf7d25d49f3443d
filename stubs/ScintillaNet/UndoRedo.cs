// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class UndoRedo
    {
        private readonly Scintilla _editor;

        internal UndoRedo(Scintilla editor) { _editor = editor; }

        /// <summary>Forgets the edits made so far, so that they cannot be undone.</summary>
        public void EmptyUndoBuffer() { _editor.ClearUndo(); }
    }
}
