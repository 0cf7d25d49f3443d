// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataBand): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>The columns (and child bands) of a data source's rows.</summary>
    public class UltraDataBand : KeyedSubObjectBase
    {
        public UltraDataBand(string key)
        {
            Key = key;
            Columns = new UltraDataColumnsCollection(this);
            ChildBands = new UltraDataBandsCollection(this);
        }

        internal UltraDataSource Source;

        public UltraDataColumnsCollection Columns { get; private set; }
        public UltraDataBandsCollection ChildBands { get; private set; }
        public UltraDataBand ParentBand { get; internal set; }
        public DefaultableBoolean ReadOnly { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowAdd { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowDelete { get; set; }

        internal void SchemaChanged()
        {
            if (Source != null) Source.Rows.RaiseReset();
        }
    }
}
