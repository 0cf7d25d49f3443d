// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.Nullable): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum Nullable
    {
        Nothing,
        Automatic,
        Null,
    }
}
