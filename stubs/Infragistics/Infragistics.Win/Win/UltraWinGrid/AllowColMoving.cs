// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowColMoving): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColMoving
    {
        NotAllowed,
        WithinGroup,
    }
}
