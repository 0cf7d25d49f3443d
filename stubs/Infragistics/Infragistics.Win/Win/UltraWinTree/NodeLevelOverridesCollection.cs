// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.NodeLevelOverridesCollection): only the members the project calls.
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
    public class NodeLevelOverridesCollection : List<Override>
    {
    }
}
