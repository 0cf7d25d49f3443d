// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.IGroupByEvaluator): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Decides how a column's rows group.</summary>
    public interface IGroupByEvaluator
    {
        object GetGroupByValue(UltraGridGroupByRow groupByRow, UltraGridRow row);
        bool DoesGroupContainRow(UltraGridGroupByRow groupByRow, UltraGridRow row);
    }
}
