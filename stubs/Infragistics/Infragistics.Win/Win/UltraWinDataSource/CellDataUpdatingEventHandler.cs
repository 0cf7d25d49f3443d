// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    public delegate void CellDataUpdatingEventHandler(object sender, CellDataUpdatingEventArgs e);
}
