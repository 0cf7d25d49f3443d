/*
 * Lets a bound grid sort the list: ApplySortCore orders the underlying items in place by the
 * chosen property's values and records the property and direction, which the Core properties then
 * report. RemoveSortCore only drops those marks and leaves the items in their sorted order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZvitInterface
{
	/// <summary>A binding list that a grid can sort by a column: the items are ordered by the property's values.</summary>
	[Serializable]
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool _isSorted;
		private ListSortDirection _sortDirection;
		[NonSerialized]
		private PropertyDescriptor _sortProperty;

		protected override bool SupportsSortingCore { get { return true; } }
		protected override bool IsSortedCore { get { return _isSorted; } }
		protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }
		protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> items = (List<T>)Items;
			// Values compare through Comparer<object>.Default, so a column's values must be
			// mutually comparable; nulls come first when ascending.
			Comparison<T> compare = (a, b) => Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b));
			items.Sort(direction == ListSortDirection.Ascending ? compare : (a, b) => compare(b, a));
			_sortProperty = prop;
			_sortDirection = direction;
			_isSorted = true;
			// A Reset tells the bound grid to redraw every row.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			_isSorted = false;
			_sortProperty = null;
		}
	}
}
