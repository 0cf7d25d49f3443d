// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GridKeyActionMappings): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class GridKeyActionMappings : List<GridKeyActionMapping>
    {
    }
}
