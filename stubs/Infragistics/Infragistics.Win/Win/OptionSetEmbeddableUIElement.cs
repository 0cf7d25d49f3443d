// Stand-in for the Infragistics control suite (Infragistics.Win.OptionSetEmbeddableUIElement): only the members the project calls.
namespace Infragistics.Win
{
    /// <summary>The element of a whole option set; its children are the elements of its options.</summary>
    public class OptionSetEmbeddableUIElement : UIElement
    {
        public OptionSetEmbeddableUIElement(UIElement parent) : base(parent) { }
    }
}
