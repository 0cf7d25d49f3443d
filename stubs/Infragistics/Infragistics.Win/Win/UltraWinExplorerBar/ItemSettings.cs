// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.ItemSettings): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>How the items of a bar or group look and behave.</summary>
    public class ItemSettings
    {
        public ItemStyle Style { get; set; }
        public DefaultableBoolean UseDefaultImage { get; set; }
        public ShowInkButton ShowInkButton { get; set; }
        public DefaultableBoolean ReserveImageSpace { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
        public ItemHotTrackStyle HotTrackStyle { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
        public ItemDragStyle AllowDragCopy { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public AppearancesSmall AppearancesLarge { get; } = new AppearancesSmall();
        public int Height { get; set; }
    }
}
