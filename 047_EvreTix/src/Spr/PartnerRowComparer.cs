using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Spr
{
    /// <summary>The order of the partner list's chosen rows: as the grid shows them, each row once.</summary>
    public static class PartnerRowComparer
    {
        /// <summary>Puts row into rows (kept in the grid's order) unless it is there already.</summary>
        public static void InsertSorted(List<UltraGridRow> rows, UltraGridRow row)
        {
            if (rows.Contains(row))
                return;
            int i = 0;
            while (i < rows.Count && rows[i].Index < row.Index)
                i++;
            rows.Insert(i, row);
        }
    }
}
