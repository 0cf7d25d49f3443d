// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The buttons of an editor.</summary>
    public class EditorButtonCollection : ItemCollection<EditorButton>
    {
    }
}
