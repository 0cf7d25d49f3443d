// Stand-in for the Infragistics control suite (Infragistics.Win.ImageUIElement): only the members the project calls.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>A drawn part that shows one image in its rectangle.</summary>
    public class ImageUIElement : UIElement
    {
        public ImageUIElement(UIElement parent, Image image) : base(parent)
        {
            Image = image;
        }

        public Image Image { get; set; }
    }
}
