// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeSelectableAreaUIElement): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class NodeSelectableAreaUIElement : UIElement
    {
        public NodeSelectableAreaUIElement(UIElement parent, UltraTreeNode node) : base(parent)
        {
            Node = node;
            Context = node;
        }

        public UltraTreeNode Node { get; private set; }
    }
}
