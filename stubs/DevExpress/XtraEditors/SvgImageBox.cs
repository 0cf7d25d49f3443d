// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    /// <summary>A box for an SVG picture; the stand-in does not render vector images, so it shows its background only.</summary>
    public class SvgImageBox : Control, ISupportInitialize
    {
        public SvgImageBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public SvgImage SvgImage { get; set; }

        public SvgImageSizeMode SizeMode { get; set; }

        public ContentAlignment ImageAlignment { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
