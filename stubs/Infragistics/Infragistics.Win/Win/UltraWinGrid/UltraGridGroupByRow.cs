// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridGroupByRow): only the members the project calls.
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
    /// <summary>A row that heads the rows sharing a value of a group-by column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(RowsCollection parentCollection, UltraGridColumn column, object value) : base(parentCollection, null)
        {
            Column = column;
            Value = value;
            Rows = new RowsCollection(parentCollection.Grid, parentCollection.Band, this);
        }

        public UltraGridColumn Column { get; private set; }
        public object Value { get; set; }
        public RowsCollection Rows { get; private set; }
        public string DescriptionWithSummaries { get { return Description; } }
        public override bool IsGroupByRow { get { return true; } }
        public override bool IsDataRow { get { return false; } }
    }
}
