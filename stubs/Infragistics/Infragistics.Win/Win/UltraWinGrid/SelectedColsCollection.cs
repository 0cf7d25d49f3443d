// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.SelectedColsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class SelectedColsCollection : List<ColumnHeader>
    {
    }
}
