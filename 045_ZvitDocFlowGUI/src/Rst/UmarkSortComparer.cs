/*
 * Orders grid cells by whether their value is the very Bitmap passed in, compared by reference;
 * cells without it sort before cells with it.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Collections;
using System.Drawing;

namespace ZvitDocFlowGUI.Rst
{
	public class UmarkSortComparer : IComparer
	{
		private Bitmap _mark;
		public UmarkSortComparer(Bitmap mark)
		{
			_mark = mark;
		}

		int System.Collections.IComparer.Compare(System.Object val1, System.Object val2)
		{
			bool b1 = ((val1 as UltraGridCell).Value == _mark);
			bool b2 = ((val2 as UltraGridCell).Value == _mark);
			return b1.CompareTo(b2);
		}
	}
}
