// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.BeforeCheckEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
}
