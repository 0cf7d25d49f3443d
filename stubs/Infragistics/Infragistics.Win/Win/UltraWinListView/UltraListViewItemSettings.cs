// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewItemSettings): only the members the project calls.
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
    public class UltraListViewItemSettings
    {
        public bool HideSelection { get; set; }
        public SelectionType SelectionType { get; set; }
        public Image DefaultImage { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public Appearance ActiveAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HotTrackingAppearance { get; set; } = new Appearance();
        public DefaultableBoolean HotTracking { get; set; }

        /// <summary>
        /// True from the start here, as ActiveAppearance begins non-null; Infragistics turns it
        /// true only once created.
        /// </summary>
        public bool HasActiveAppearance { get { return ActiveAppearance != null; } }
        public bool SubItemsVisibleInToolTipByDefault { get; set; }
    }
}
