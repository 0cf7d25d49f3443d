// Stand-in for the Infragistics control suite (Infragistics.Win.ImageAndTextUIElement): only the members the project calls.
namespace Infragistics.Win
{
    /// <summary>An element that shows a picture beside a text.</summary>
    public class ImageAndTextUIElement : UIElement
    {
        public ImageAndTextUIElement(UIElement parent) : base(parent) { }

        /// <summary>The text part of an ImageAndTextUIElement; a creation filter may turn its text.</summary>
        public class ImageAndTextDependentTextUIElement : TextUIElementBase
        {
            public ImageAndTextDependentTextUIElement(UIElement parent, string text) : base(parent, text) { }

            public TextOrientationInfo TextOrientation { get; set; }
        }
    }
}
