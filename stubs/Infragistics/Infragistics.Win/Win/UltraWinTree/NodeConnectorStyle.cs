// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeConnectorStyle): only the members the project calls.
namespace Infragistics.Win.UltraWinTree
{
    public enum NodeConnectorStyle
    {
        Default,
        None,
        Dotted,
        Solid,
    }
}
