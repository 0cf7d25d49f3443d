/*
 * Part of a partial grid control that holds two pairs of static document icons, a plain pair and
 * an accepted pair. It also defines two comparers that order grid cells by the integer in a
 * sibling column of the same row, TAB2_A1I or TAB2_A3I, instead of by the cell's displayed value.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using EvreTix.Properties;
using ZvitInterface;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst2 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
        private static Image[] NAKL_IMG = new Image[2] { Resources.nakl, Resources.dod2 };
        private static Image[] NAKL_ACCEPT_IMG = new Image[2] { Resources.nakl_accepted, Resources.dod2_accepted };
    }
    internal class TAB2_A1Comparer : IComparer
    {
        internal TAB2_A1Comparer()
        {
        }

        int IComparer.Compare(object x, object y)
        {
            // Sorts by the row's TAB2_A1I cell, not by the cell being compared.
            UltraGridCell ult = (x as UltraGridCell).Row.Cells["TAB2_A1I"];
            UltraGridCell ult2 = (y as UltraGridCell).Row.Cells["TAB2_A1I"];
            // A value that fails to parse counts as 0. Subtracting the two gives ascending order,
            // so "3" against "10" gives -7.
            Int32.TryParse(ult.Value.ToString(), out int n1);
            Int32.TryParse(ult2.Value.ToString(), out int n2);
            return n1 - n2;
        }
    }
    internal class TAB2_A3Comparer : IComparer
    {
        internal TAB2_A3Comparer()
        {
        }

        int IComparer.Compare(object x, object y)
        {
            // Same scheme as the A1 comparer, keyed on the row's TAB2_A3I cell.
            UltraGridCell ult = (x as UltraGridCell).Row.Cells["TAB2_A3I"];
            UltraGridCell ult2 = (y as UltraGridCell).Row.Cells["TAB2_A3I"];
            Int32.TryParse(ult.Value.ToString(), out int n1);
            Int32.TryParse(ult2.Value.ToString(), out int n2);
            return n1 - n2;
        }
    }
}
