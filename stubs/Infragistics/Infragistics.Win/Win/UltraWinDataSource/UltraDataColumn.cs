// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataColumn): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A column of a data source band.</summary>
    public class UltraDataColumn : KeyedSubObjectBase
    {
        public UltraDataColumn() { }

        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public Type DataType { get; set; } = typeof(string);
        public object DefaultValue { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
        public DefaultableBoolean AllowDBNull { get; set; }
        public string Caption { get; set; }
        public UltraDataBand Band { get; internal set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
    }
}
