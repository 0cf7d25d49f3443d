// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataColumnsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumnsCollection : KeyedSubObjectsCollection<UltraDataColumn>
    {
        private readonly UltraDataBand band;

        internal UltraDataColumnsCollection(UltraDataBand band)
        {
            this.band = band;
        }

        public override int Add(UltraDataColumn column)
        {
            column.Band = band;
            int index = base.Add(column);
            band.SchemaChanged();
            return index;
        }

        public UltraDataColumn Add(string key)
        {
            UltraDataColumn column = new UltraDataColumn(key);
            Add(column);
            return column;
        }

        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn column = new UltraDataColumn(key) { DataType = dataType };
            Add(column);
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns) Add(column);
        }

        public bool Contains(string key) { return Exists(key); }
    }
}
