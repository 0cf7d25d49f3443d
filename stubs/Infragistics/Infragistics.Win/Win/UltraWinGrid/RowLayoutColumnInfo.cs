// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Where a column or group sits in a row layout.</summary>
    public class RowLayoutColumnInfo : RowLayoutGroupInfo
    {
        public RowLayoutColumnInfo() { }

        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key, int hashCode, DefaultableBoolean allowGroupMoving)
        {
            Context = context;
            Key = key;
        }

        public RowLayoutColumnInfoContext Context { get; set; }
        public string Key { get; set; }
        public UltraGridColumn Column { get; internal set; }
        public bool AllowCellSizing { get; set; }
        public bool Hidden { get; set; }
        public int SpanXResolved { get { return SpanX > 0 ? SpanX : 2; } }

        public void Initialize(int originX, int originY, int spanX, int spanY)
        {
            OriginX = originX;
            OriginY = originY;
            SpanX = spanX;
            SpanY = spanY;
        }

    }
}
