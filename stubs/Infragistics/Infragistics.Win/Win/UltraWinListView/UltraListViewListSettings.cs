// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewListSettings): only the members the project calls.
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
    public class UltraListViewListSettings : UltraListViewSettingsBase
    {
        public bool MultiColumn { get; set; } = true;
        public CheckBoxStyle CheckBoxStyle { get; set; }
        public int ColumnWidth { get; set; }
        public DefaultableBoolean FullRowSelect { get; set; }
    }
}
