// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    /// <summary>The image a button shows beside its text.</summary>
    public class SimpleButtonImageOptions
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
