// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowLayout): only the members the project calls.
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
    /// <summary>A saved arrangement of a band's columns.</summary>
    public class RowLayout : KeyedSubObjectBase
    {
        public RowLayout() { }

        public RowLayout(string key) : this(key, 0)
        {
        }

        public RowLayout(string key, int hashCode)
        {
            Key = key;
        }

        public RowLayoutStyle RowLayoutStyle { get; set; }
        public List<RowLayoutColumnInfo> ColumnInfos { get; } = new List<RowLayoutColumnInfo>();
    }
}
