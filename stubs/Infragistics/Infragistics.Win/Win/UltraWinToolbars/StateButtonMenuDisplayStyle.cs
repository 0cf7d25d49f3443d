// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinToolbars
{
    public enum StateButtonMenuDisplayStyle
    {
        DisplayToolImage,
    }
}
