// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColScrollRegionsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColScrollRegionsCollection : List<ColScrollRegion>
    {
        public new ColScrollRegion Add(ColScrollRegion region)
        {
            base.Add(region);
            return region;
        }
    }
}
