// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.NonBlanksClass): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class NonBlanksClass
    {
        public static readonly NonBlanksClass Value = new NonBlanksClass();

        public override string ToString() { return "(NonBlanks)"; }
    }
}
