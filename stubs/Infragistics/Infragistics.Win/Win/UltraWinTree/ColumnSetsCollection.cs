// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.ColumnSetsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    public class ColumnSetsCollection : KeyedSubObjectsCollection<UltraTreeColumnSet>
    {
        public UltraTreeColumnSet Add(string key)
        {
            UltraTreeColumnSet set = new UltraTreeColumnSet(key);
            Add(set);
            return set;
        }
    }
}
