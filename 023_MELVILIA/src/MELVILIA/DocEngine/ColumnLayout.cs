/*
 * Builds a list of page columns in which each column added through Add(start, width) gets the next
 * running index and is linked from the Next of the column added before it.
 */
using System;
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Расположение колонок на странице
    /// </summary>
    public class ColumnLayout : List<Column>, ICloneable
    {
        public void Add(float start, float width)
        {
            var c = new Column() { Start = start, Width = width, Index = _ColumnIndex };
            _ColumnIndex++;
            // Linking happens before the new column is appended, so the column ZLast returns here,
            // when not null, is the previous one.
            var last = this.ZLast();
            if (last != null)
            {
                last.Next = c;
            }
            base.Add(c);
        }

        int _ColumnIndex;

        public object Clone()
        {
            var ret = new List<Column>(this.Count);
            this.ForEach(i => ret.Add(i.Clone() as Column));
            return ret;
        }

    }

}
