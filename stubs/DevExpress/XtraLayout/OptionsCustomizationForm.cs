// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where the layout's customization form stood at design time; the stand-in offers no customization.</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
