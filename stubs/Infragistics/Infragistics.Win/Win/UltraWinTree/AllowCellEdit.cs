// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.AllowCellEdit): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum AllowCellEdit
    {
        Default,
        Disabled,
        Full,
        ReadOnly,
    }
}
