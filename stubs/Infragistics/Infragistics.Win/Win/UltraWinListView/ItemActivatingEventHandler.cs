// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.ItemActivatingEventHandler): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    public delegate void ItemActivatingEventHandler(object sender, ItemActivatingEventArgs e);
}
