/*
 * Exposes an Infragistics appearance object through a single read-only property.
 */
using Infragistics.Win;

namespace MELVILIA.DocEngine.OnScreen {
    internal interface IAppearanceProvider {
        AppearanceBase Appearance { get; }
    }

}
