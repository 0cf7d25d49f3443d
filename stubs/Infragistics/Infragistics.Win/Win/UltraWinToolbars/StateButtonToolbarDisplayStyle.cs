// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum StateButtonToolbarDisplayStyle
    {
        Glyph,
        StateButton,
        TextOnlyOnRight,
    }
}
