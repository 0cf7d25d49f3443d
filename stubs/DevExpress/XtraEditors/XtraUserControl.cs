// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A user control of the suite's look: its appearance gives its back colour.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (sender, e) =>
            {
                if (Appearance.Options.UseBackColor)
                    BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
