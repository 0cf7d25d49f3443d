// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BandsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The bands of a layout: band 0 is the data source's list, the others its child lists.</summary>
    public class BandsCollection : KeyedSubObjectsCollection<UltraGridBand>
    {
        private readonly UltraGridLayout layout;

        internal BandsCollection(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public UltraGridLayout Layout { get { return layout; } }

        /// <summary>The band at the index; an unbound grid has its first band ("Band 0") already, as the forms' constructors
        /// set its appearance before any data comes (binding then fills that band).</summary>
        public new UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && Count == 0)
                    Add(new UltraGridBand("Band 0", -1));
                return base[index];
            }
        }

        public override int Add(UltraGridBand band)
        {
            band.Layout = layout;
            int existing = IndexOf(band.Key);
            // The designer's root band takes the place of the one the grid made for a list bound before it.
            if (existing < 0 && band.ParentBandIndex < 0 && Count > 0 && this[0].AutoMade)
                existing = 0;
            if (existing >= 0)
            {
                RemoveAt(existing);
                Insert(existing, band);
                return existing;
            }
            return base.Add(band);
        }
    }
}
