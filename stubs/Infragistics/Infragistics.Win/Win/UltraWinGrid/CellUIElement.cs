// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.CellUIElement): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The element of a shown cell.</summary>
    public class CellUIElement : UIElement
    {
        public CellUIElement(UIElement parent, UltraGridCell cell) : base(parent)
        {
            Context = cell;
            Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
        public UltraGridColumn Column { get { return Cell.Column; } }
        public UltraGridRow Row { get { return Cell.Row; } }
    }
}
