// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.GroupSettings): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>How the groups of a bar look and behave.</summary>
    public class GroupSettings
    {
        public GroupStyle Style { get; set; }
        public ShowInkButton ShowInkButton { get; set; }
        public DefaultableBoolean ShowExpansionIndicator { get; set; }
        public AppearancesSmall AppearancesSmall { get; } = new AppearancesSmall();
        public AppearancesSmall AppearancesLarge { get; } = new AppearancesSmall();
        public DefaultableBoolean AllowEdit { get; set; }
        public int ContainerHeight { get; set; }

        public DefaultableBoolean HeaderVisible { get; set; }
    }
}
