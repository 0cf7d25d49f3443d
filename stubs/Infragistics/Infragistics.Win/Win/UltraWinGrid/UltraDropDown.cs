// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraDropDown): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A drop-down list of rows that a grid column takes as its value list; it is not shown on the form.</summary>
    public class UltraDropDown : UltraDropDownBase
    {
        public UltraDropDown()
        {
            View.Dock = DockStyle.Fill;
            Controls.Add(View);
        }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }
    }
}
