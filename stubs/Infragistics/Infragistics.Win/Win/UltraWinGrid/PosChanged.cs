// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.PosChanged): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum PosChanged
    {
        Moved,
        Sized,
        Swapped,
    }
}
