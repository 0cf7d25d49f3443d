// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnHeader): only the members the project calls.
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
    /// <summary>A column's header: its caption, place and check box.</summary>
    public class ColumnHeader : HeaderBase
    {
        internal ColumnHeader(UltraGridColumn column)
        {
            Column = column;
        }

        public UltraGridColumn Column { get; private set; }
        public override UltraGridBand Band { get { return Column.Band; } }

        public override string Caption
        {
            get { return base.Caption ?? Column.DataCaption ?? Column.Key; }
            set { base.Caption = value; }
        }

        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public UltraGridGroup Group { get { return Column.Group; } }

        public int VisiblePositionWithinBand { get { return Column.Band == null ? VisiblePosition : Column.Band.OrderedColumns.IndexOf(Column); } }
    }
}
