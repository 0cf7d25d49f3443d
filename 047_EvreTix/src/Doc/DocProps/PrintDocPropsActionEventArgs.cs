/*
 * Event data for the print action: the base action name is fixed to "Print", and it adds a print
 * info object and a settable NCopies array.
 */
using ZvitShared.Helpers;

namespace EvreTix.Doc.DocProps
{
	public class PrintDocPropsActionEventArgs : DocPropsActionEventArgs
	{
		private PrintDocAddInfo _PrintKvtInfo;

		public PrintDocPropsActionEventArgs(PrintDocAddInfo printKvtInfo) : base("Print")
		{
			_PrintKvtInfo = printKvtInfo;
		}

		public PrintDocAddInfo PrintKvtInfo { get { return _PrintKvtInfo; } }

		public int[] NCopies { get; set; }
	}
}
