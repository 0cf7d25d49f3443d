// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a navigation frame: a panel with an appearance (its back colour).</summary>
    public class NavigationPageBase : Panel
    {
        public NavigationPageBase()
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
