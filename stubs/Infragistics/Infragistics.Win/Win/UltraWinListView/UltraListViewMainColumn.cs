// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewMainColumn): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinListView
{
    /// <summary>The first column of the details view: the items' own values.</summary>
    public class UltraListViewMainColumn : UltraListViewSubItemColumn
    {
        public UltraListViewMainColumn() : base("MainColumn") { }
    }
}
