// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UpdateMode): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum UpdateMode
    {
        OnCellChange,
        OnUpdate,
        OnActiveNodeChange,
    }
}
