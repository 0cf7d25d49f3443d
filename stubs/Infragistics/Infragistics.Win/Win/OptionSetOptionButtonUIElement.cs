// Stand-in for the Infragistics control suite (Infragistics.Win.OptionSetOptionButtonUIElement): only the members the project calls.
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>The element of one option of an option set: where its check glyph stands beside its text.</summary>
    public class OptionSetOptionButtonUIElement : UIElement
    {
        public OptionSetOptionButtonUIElement(UIElement parent) : base(parent) { }

        public ContentAlignment CheckAlign { get; set; }
    }
}
