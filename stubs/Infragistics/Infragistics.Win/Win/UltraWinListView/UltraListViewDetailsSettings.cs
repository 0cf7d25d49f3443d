// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinListView.UltraListViewDetailsSettings): only the members the project calls.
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
    public class UltraListViewDetailsSettings : UltraListViewSettingsBase
    {
        public bool FullRowSelect { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public CheckBoxStyle CheckBoxStyle { get; set; }
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnSorting { get; set; }
        public ColumnHeaderStyle ColumnHeaderStyle { get; set; }

        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public bool AllowColumnSizing { get; set; } = true;
        public bool ColumnsShowSortIndicators { get; set; } = true;
    }
}
