// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowGroupMoving): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowGroupMoving
    {
        NotAllowed,
    }
}
