/*
 * Event arguments pairing a ReportCell with a table row index, both filled in through setters
 * after the empty constructor.
 */
using System;

namespace MELVILIA.Report.Control
{
	public class ViewCellClickEventArgs : EventArgs
	{
		public int		TableRowIndex { get; set; }

		public ReportCell Cell { get; set; }
		/// <summary>
		/// Constructor
		/// </summary>
		public ViewCellClickEventArgs()
		{
		}
	}
}
