// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewItemBase): only the members the project calls.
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
    /// <summary>The base of list view items.</summary>
    public abstract class UltraListViewItemBase : KeyedSubObjectBase, ISelectableItem
    {
        public abstract bool IsSelected { get; }


        public abstract Appearance Appearance { get; set; }
        public abstract void Activate();
    }
}
