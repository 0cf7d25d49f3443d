/*
 * An Infragistics button that exposes its own Appearance through IAppearanceProvider, so editor
 * code can treat it as an appearance provider.
 */
using MELVILIA.Common;
using Infragistics.Win;
using System.Windows.Forms;

namespace MELVILIA.DocEngine.OnScreen
{
    internal class ZButton : Infragistics.Win.Misc.UltraButton, IAppearanceProvider
    {
        public ZButton()
        {

        }

        AppearanceBase IAppearanceProvider.Appearance
        {
            get { return this.Appearance; }
        }
    }
}
