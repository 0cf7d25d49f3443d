// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.AppearancesSmall): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// Five appearance slots, each starting as a new empty Appearance.
    /// </summary>
    public class AppearancesSmall
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance ItemAreaAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
    }
}
