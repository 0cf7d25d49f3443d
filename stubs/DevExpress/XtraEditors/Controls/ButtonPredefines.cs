// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        Plus,
        Minus,
        Delete,
        OK,
        Search,
        Clear
    }
}
