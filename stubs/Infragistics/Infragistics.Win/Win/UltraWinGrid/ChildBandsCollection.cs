// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ChildBandsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class ChildBandsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable
    {
        private readonly List<UltraGridChildBand> items = new List<UltraGridChildBand>();

        internal ChildBandsCollection(UltraGridRow row)
        {
            if (row.Band.Layout == null) return;
            foreach (UltraGridBand band in row.Band.Layout.Bands)
                if (band.ParentBand == row.Band)
                    items.Add(new UltraGridChildBand(row, band));
        }

        public override int Count { get { return items.Count; } }
        public UltraGridChildBand this[int index] { get { return items[index]; } }
        public UltraGridChildBand this[string key] { get { return items.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public UltraGridChildBand this[UltraGridBand band] { get { return items.Find(b => b.Band == band); } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public UltraGridRow FirstRow { get { return items.Count > 0 && items[0].Rows.Count > 0 ? items[0].Rows[0] : null; } }
        public bool HasChildRows { get { return items.Exists(b => b.Rows.Count > 0); } }
    }
}
