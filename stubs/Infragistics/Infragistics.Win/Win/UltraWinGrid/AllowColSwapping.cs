// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowColSwapping): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSwapping
    {
        NotAllowed,
    }
}
