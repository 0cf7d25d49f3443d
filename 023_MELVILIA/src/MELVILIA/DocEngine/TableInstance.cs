/*
 * Keeps a table's rendered occurrences of template rows (RowInstances) in step with the rendered
 * table's child list. AddNewRow either appends a new occurrence or splices an already rendered one
 * in ahead of the occurrence holding the same data row, shifting later data-row indexes and
 * rendered positions. RemoveRow takes an occurrence out and shifts the rest back. Both depend on
 * each rendered row's PositionInParentCollection matching its index in RenderedTable.ChildItems.
 * RenderedTable must be set before a rendered instance is spliced in or a row is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELVILIA.DocEngine
{
    public class TableInstance
    {
        public RenderedItem RenderedTable;
        private Table _Table;
        public List<RowInstance> RowInstances
        {
            get
            {
                // The list is created on first access.
                if (_RowInstances == null)
                {
                    _RowInstances = new List<RowInstance>();
                }
                return _RowInstances;
            }
        }
        private List<RowInstance> _RowInstances;
        public TableInstance(Table tab)
        {
            _Table = tab;
        }
        public RowInstance AddNewRow(int startRow, int rows = 1, RowInstance instance = null)
        {
            // startRow must be a row index of the template table.
            if (startRow >= _Table.ChildItems.Count)
            {
                throw new Exception(string.Format("There is no row at the index {0} in the table's template", startRow));
            }
            // A passed instance is reused, and its StartRow and Rows are overwritten.
            RowInstance inst = instance ?? new RowInstance(this);
            inst.StartRow = startRow;
            inst.Rows = rows;
            if (instance == null)
            {
                RowInstances.Add(inst);
            }
            else
            {
                // Example: A covers data row 0 at rendered positions 2 and 3, and B covers data
                // row 1 at positions 4 and 5. A new instance for data row 1 with two rendered rows
                // goes to positions 4 and 5. B moves to positions 6 and 7, its data row becomes 2,
                // and the new instance takes B's place in the list.
                var newRowIndex = instance.DocTabRowNum;
                int firstRow = -1;

                int newInstIndex = 0;
                int newRenderedIndex = 0;

                bool newFound = false;
                for (int i = 0; i < RowInstances.Count; i++)
                {
                    RowInstance iInst = RowInstances[i];
                    // Until a match is found, the insertion point follows the last data-bound
                    // instance, so with no match the new instance goes after it. Each such
                    // instance needs at least one rendered row.
                    if (!newFound && iInst.DocTabRowNum >= 0)
                    {
                        newInstIndex = i + 1;
                        newRenderedIndex = iInst.RenderedRows[0].PositionInParentCollection
                            + iInst.RenderedRows.Count;
                    }

                    if (iInst.DocTabRowNum == newRowIndex)
                    {
                        firstRow = RowInstances[i].RenderedRows[0].PositionInParentCollection;
                        newFound = true;
                        newInstIndex = i;
                        newRenderedIndex = firstRow;
                        firstRow += instance.RenderedRows.Count;
                    }
                    // From the matching instance onward, data rows shift up by one for providers
                    // of tables other than 0. Rendered positions shift by the new instance's
                    // rendered row count.
                    if (firstRow > -1)
                    {
                        if (iInst.DataProvider != null && iInst.DataProvider.TabNum > 0)
                        {
                            iInst.DataProvider.RowIndex++;
                        }
                        foreach (var row in iInst.RenderedRows)
                        {
                            row.PositionInParentCollection = firstRow++;
                        }
                    }
                }
                foreach (var row in instance.RenderedRows)
                {
                    RenderedTable.ChildItems.Insert(newRenderedIndex, row);
                    row.Parent = RenderedTable;
                    row.PositionInParentCollection = newRenderedIndex;
                    newRenderedIndex++;
                }
                // Renumbers the items after the inserted rows so that positions again match list
                // indexes.
                for (int j = newRenderedIndex; j < RenderedTable.ChildItems.Count; j++)
                {
                    RenderedTable.ChildItems[j].PositionInParentCollection = j;
                }
                RowInstances.Insert(newInstIndex, inst);
            }
            return inst;
        }
        public void RemoveRow(int docTableRow)
        {
            int i = 0;
            // Starts at the first instance with data row 0 and jumps ahead docTableRow places,
            // expecting data rows to follow in order. If no instance has data row 0, nothing is
            // removed.
            for (; i < RowInstances.Count; i++)
            {
                if (RowInstances[i].DocTabRowNum == 0) break;
            }
            i += docTableRow;

            bool found = false;
            for (; i < RowInstances.Count; i++)
            {
                RowInstance inst = RowInstances[i];
                if (found)
                {
                    // Each instance after the removed one moves its data row index down by one.
                    if (inst.DataProvider != null) inst.DataProvider.RowIndex--;
                }
                else if (inst.DocTabRowNum == docTableRow)
                {
                    // Removal runs from the last rendered row backward, so earlier positions stay
                    // valid while later items are removed.
                    for (int j = inst.RenderedRows.Count - 1; j >= 0; j--)
                    {
                        var row = inst.RenderedRows[j];
                        RenderedTable.ChildItems.RemoveAt(row.PositionInParentCollection);
                    }
                    for (int j = 0; j < RenderedTable.ChildItems.Count; j++)
                    {
                        RenderedTable.ChildItems[j].PositionInParentCollection = j;
                    }
                    RowInstances.RemoveAt(i);
                    // Steps back so the next instance, which now sits at i, is not skipped.
                    i--;
                    found = true;
                }
            }


        }
    }
}
