// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ScrollStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum ScrollStyle
    {
        Immediate,
    }
}
