// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A layout cell that holds one control, placed in the cell less its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public ContentAlignment ControlAlignment { get; set; }

        public Size MaxSize { get; set; }

        public Size MinSize { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public HorzAlignment ContentHorzAlignment { get; set; }

        public VertAlignment ContentVertAlignment { get; set; }

        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
    }
}
