// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ShowBandNodes): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum ShowBandNodes
    {
        Never,
        OnNodeConnectors,
    }
}
