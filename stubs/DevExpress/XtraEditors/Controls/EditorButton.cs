// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button of an editor, of a predefined kind or with a caption.</summary>
    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }

        public string Text { get; set; }
    }
}
