// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
}
