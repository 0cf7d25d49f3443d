// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupColumnsCollection): only the members the project calls.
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
    public class GroupColumnsCollection : List<UltraGridColumn>
    {
        public bool Exists(string key)
        {
            return this[key] != null;
        }

        public UltraGridColumn this[string key]
        {
            get { return Find(column => string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }
    }
}
