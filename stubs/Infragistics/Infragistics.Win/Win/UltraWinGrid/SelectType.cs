// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SelectType): only the members the project calls.
namespace Infragistics.Win.UltraWinGrid
{
    public enum SelectType
    {
        Default,
        Extended,
        None,
        Single,
    }
}
