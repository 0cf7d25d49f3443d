// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeTextUIElement): only the members the project calls.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>The element that draws a node's text; its context is the node.</summary>
    public class NodeTextUIElement : UIElement
    {
        public NodeTextUIElement(UIElement parent, UltraTreeNode node) : base(parent)
        {
            Context = node;
        }
    }
}
