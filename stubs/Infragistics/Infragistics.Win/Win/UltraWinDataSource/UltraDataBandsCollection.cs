// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataBandsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataBandsCollection : KeyedSubObjectsCollection<UltraDataBand>
    {
        private readonly UltraDataBand parent;

        internal UltraDataBandsCollection(UltraDataBand parent)
        {
            this.parent = parent;
        }

        public override int Add(UltraDataBand band)
        {
            band.ParentBand = parent;
            return base.Add(band);
        }

        public UltraDataBand Add(string key)
        {
            UltraDataBand band = new UltraDataBand(key);
            Add(band);
            return band;
        }

        public void AddRange(object[] bands)
        {
            foreach (UltraDataBand band in bands) Add(band);
        }
    }
}
