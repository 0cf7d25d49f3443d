// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridFilterRow): only the members the project calls.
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
    /// <summary>The row in which filters of a band are typed.</summary>
    public class UltraGridFilterRow : UltraGridRow
    {
        internal UltraGridFilterRow(RowsCollection parentCollection) : base(parentCollection, null) { }

        public override bool IsDataRow { get { return false; } }
    }
}
