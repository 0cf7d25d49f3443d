/*
 * Orders grid cells by their values: both null compare equal, a single null sorts first, two
 * integer-parsable values compare numerically, anything else compares as strings, and a non-cell
 * argument compares as equal.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.RTFDoc {
    public class NumSortComparer : IComparer {
        public int Compare(object x, object y) {
          
            if (!(x is UltraGridCell) || !(y is UltraGridCell))
                return 0;

            object valX = ((UltraGridCell)x).Value;
            object valY = ((UltraGridCell)y).Value;

            if (valX == null && valY == null) return 0;
            if (valX == null) return -1;
            if (valY == null) return 1;

            string strX = valX.ToString();
            string strY = valY.ToString();

        
            // Both values must parse, so "10" against "9" gives 1 here, whereas the string
            // comparison would put "10" before "9".
            if (int.TryParse(strX, out int intX) && int.TryParse(strY, out int intY))
                return intX.CompareTo(intY);

            
            return strX.CompareTo(strY);
        }
    }
}
