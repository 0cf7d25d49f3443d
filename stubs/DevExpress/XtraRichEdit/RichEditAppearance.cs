// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
using DevExpress.Utils;

namespace DevExpress.XtraRichEdit
{
    /// <summary>The look of a rich-edit control's text.</summary>
    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }
}
