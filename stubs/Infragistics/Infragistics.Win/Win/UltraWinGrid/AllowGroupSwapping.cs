// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.AllowGroupSwapping): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowGroupSwapping
    {
        NotAllowed,
    }
}
