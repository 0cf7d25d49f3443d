// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BlanksClass): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The compare value that stands for an empty cell.</summary>
    public class BlanksClass
    {
        public static readonly BlanksClass Value = new BlanksClass();

        public override string ToString() { return "(Blanks)"; }
    }
}
