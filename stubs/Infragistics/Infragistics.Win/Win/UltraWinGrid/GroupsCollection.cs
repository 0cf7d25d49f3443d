// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupsCollection): only the members the project calls.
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
    public class GroupsCollection : KeyedSubObjectsCollection<UltraGridGroup>
    {
        private readonly UltraGridBand band;

        internal GroupsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public override int Add(UltraGridGroup group)
        {
            group.Band = band;
            return base.Add(group);
        }

        public UltraGridGroup Add(string key)
        {
            UltraGridGroup group = new UltraGridGroup(key, 0);
            Add(group);
            return group;
        }

        public UltraGridGroup Add(string key, string caption)
        {
            UltraGridGroup group = Add(key);
            group.Header.Caption = caption;
            return group;
        }

        public void AddRange(object[] groups)
        {
            foreach (UltraGridGroup group in groups)
                Add(group);
        }
    }
}
