// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.RowUIElement): only the members the project calls.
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
    /// <summary>The element of a shown row.</summary>
    public class RowUIElement : UIElement
    {
        public RowUIElement(UIElement parent, UltraGridRow row) : base(parent)
        {
            Context = row;
            Row = row;
        }

        public UltraGridRow Row { get; private set; }
    }
}
