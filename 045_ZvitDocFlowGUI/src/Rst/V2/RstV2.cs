/*
 * Provides sort comparers and a grouping rule for Infragistics grid cells and rows.
 * GrdImgSortComparer orders cells by the string form of their values, with null values first.
 * LinkedDocsSortComparer orders cells by the GRPID column of each row's bound DataRowView.
 * LinkedDocGroupEvaluator groups rows by that same GRPID text, so sorting and grouping use the
 * same ordinal comparison.
 */
using System;
using System.Collections;
using Infragistics.Win.UltraWinGrid;

namespace ZvitDocFlowGUI.Rst.V2
{
    class GrdImgSortComparer : IComparer
    {
        public int Compare(Object o1, Object o2)
        {
            o1 = ((UltraGridCell)o1).Value;
            o2 = ((UltraGridCell)o2).Value;
            if (o1 == null)
            {
                if (o2 == null)
                    return 0;
                else
                    return -1;
            }
            if (o2 == null)
                return 1;

            // Ordinal comparison works on character codes, so "10" sorts before "9" and uppercase
            // letters sort before lowercase.
            return String.CompareOrdinal(o1.ToString(), o2.ToString());
        }
    }

    /// <summary>Сортировка связаных документов</summary>
    class LinkedDocsSortComparer : IComparer
    {
        public int Compare(Object o1, Object o2)
        {
            UltraGridCell cLeft = o1 as UltraGridCell;
            UltraGridCell cRight = o2 as UltraGridCell;
            o1 = cLeft.Row.ListObject as System.Data.DataRowView;
            o2 = cRight.Row.ListObject as System.Data.DataRowView;
            if (o1 == null || o2 == null)
                return -1;

            // Only GRPID decides the order, so rows with the same GRPID end up next to each other.
            return String.CompareOrdinal(((System.Data.DataRowView)o1)["GRPID"].ToString(), ((System.Data.DataRowView)o2)["GRPID"].ToString());
        }
    }

    /// <summary>Строки группировки связынныых документов</summary>
    class LinkedDocGroupEvaluator : IGroupByEvaluator
    {
        public bool DoesGroupContainRow(UltraGridGroupByRow groupByRow, UltraGridRow row)
        {
            string value = row.Cells["GRPID"].Value.ToString();
            string group = groupByRow.Value.ToString();
            // A row joins a group only when its GRPID text matches the group's value exactly,
            // including letter case.
            return String.CompareOrdinal(value, group) == 0;
        }

        public object GetGroupByValue(UltraGridGroupByRow groupByRow, UltraGridRow row)
        {
            return row.Cells["GRPID"].Value.ToString();
        }
    }
}
