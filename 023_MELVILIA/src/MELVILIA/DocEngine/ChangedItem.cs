/*
 * Records a changed field by table number, row index and field name, and orders records by that
 * triple so that sorted lists can be searched by binary search. ChangedItemList looks up an exact
 * triple. ChangedRowComparer ignores the field name and so answers whether any field in a given
 * row changed.
 */
using System;
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
	public class ChangedItem : IComparable<ChangedItem>
	{
		public string FieldName;
		public int TabNum;
		public int RowIdx;
		
		public ChangedItem()
		{
		}

		public ChangedItem(string fld, int tab, int row)
		{
			FieldName = fld;
			TabNum = tab;
			RowIdx = row;
		}


		/// <summary>
		/// Tab number first, then row, then ordinal field name; for example 1-2-B sorts after 1-2-A
		/// and before 1-3-A.
		/// </summary>
		public int CompareTo(ChangedItem other)
		{
			var ret = this.TabNum.CompareTo(other.TabNum);
			if(ret != 0)
				return ret;
			ret = this.RowIdx.CompareTo(other.RowIdx);
			if(ret != 0)
				return ret;
			return string.CompareOrdinal(FieldName, other.FieldName);
		}

		public override string ToString()
		{
			return string.Format("{0}-{1}-{2}", TabNum, RowIdx, FieldName);
		}
	}

	public class ChangedItemList : List<ChangedItem>
	{
		/// <summary>
		/// BinarySearch with the default comparer relies on CompareTo, so the list must already be
		/// sorted in that order for the answer to hold.
		/// </summary>
		public bool IsPresent(string fld, int tab, int row)
		{
			_SearchItem.FieldName = fld;
			_SearchItem.TabNum = tab;
			_SearchItem.RowIdx = row;
			return this.BinarySearch(_SearchItem) >= 0;
		}

		ChangedItem _SearchItem = new ChangedItem();
	}

    public class ChangedRowComparer : IComparer<ChangedItem>
    {
        static ChangedRowComparer _Instance = new ChangedRowComparer();

        [ThreadStatic]
        static ChangedItem _SearchItem;

        public static bool HasChanged(List<ChangedItem> changes, int tabNum, int rowNum)
        {
            // The field has no initializer because a ThreadStatic initializer would run for one
            // thread only, so each thread creates its own search item on first use.
            if(_SearchItem == null)
            {
                _SearchItem = new ChangedItem();
            }
            _SearchItem.TabNum = tabNum;
            _SearchItem.RowIdx = rowNum;
            return changes.BinarySearch(_SearchItem, _Instance) >= 0;
        }

        /// <summary>
        /// This order is a prefix of CompareTo, so a list sorted by CompareTo is also sorted for
        /// this comparer.
        /// </summary>
        public int Compare(ChangedItem x, ChangedItem y)
        {
            var ret = x.TabNum.CompareTo(y.TabNum);
            if (ret != 0)
                return ret;
            return x.RowIdx.CompareTo(y.RowIdx);
        }
    }
}
