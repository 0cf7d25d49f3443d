using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

namespace EvreTix.RTFDoc
{
	/// <summary>
	/// This class implements a sort comparer for numbers.
	/// </summary>
    public class NumberSortComparer : System.Collections.IComparer
    {
        #region construction

        internal NumberSortComparer() {}

        #endregion construction

        #region interfaces

        /// <summary>
        /// Both arguments must be UltraGridCell instances, otherwise the casts throw
        /// InvalidCastException.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            UltraGridCell cellX = (UltraGridCell) x;
            UltraGridCell cellY = (UltraGridCell) y;

            // Convert.ToInt32 turns a null value into 0, parses numeric strings, and rounds
            // fractional values to the nearest integer.
            int val1 = ToNumber(cellX.Value);
            int val2 = ToNumber(cellY.Value);
            return val1 - val2;
        }

        /// <summary>
        /// Converts a cell value to an integer; values that are not numeric sort as 0.
        /// </summary>
        private static int ToNumber(object value)
        {
            try
            {
                return System.Convert.ToInt32(value);
            }
            catch (FormatException)
            {
                return 0;
            }
            catch (InvalidCastException)
            {
                return 0;
            }
        }

        #endregion interface IComparer
    }
}
