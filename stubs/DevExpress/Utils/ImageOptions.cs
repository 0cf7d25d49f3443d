// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
using System;
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    /// <summary>The image a button or an element shows beside its text.</summary>
    public class ImageOptions
    {
        private Image image;
        private SvgImage svgImage;

        public event EventHandler Changed;

        public Image Image
        {
            get { return image; }
            set { image = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public SvgImage SvgImage
        {
            get { return svgImage; }
            set { svgImage = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Size SvgImageSize { get; set; }
    }
}
