using System.Windows.Forms;

namespace MELVILIA.Report.Control
{
    /// <summary>The text editor of an InputControl: a TextBox whose edit commands the report view's menu runs.</summary>
    public class ScrolledTextBox : TextBox
    {
        public void Copy_Action()
        {
            if (SelectionLength > 0)
                Copy();
        }

        public void Cut_Action()
        {
            if (SelectionLength > 0 && !ReadOnly)
                Cut();
        }

        public void Paste_Action()
        {
            if (Clipboard.ContainsText())
                Paste();
        }

        public void Undo_Action()
        {
            if (CanUndo)
                Undo();
        }
    }
}
