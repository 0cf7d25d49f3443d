/*
 * Event arguments holding one ControlEditAction, set only through the private constructor.
 */
using System;

namespace MELVILIA.Report.Control
{
	internal class BuffEventArgs : EventArgs
	{
		public ControlEditAction EditAction { get; set; }

		private BuffEventArgs(ControlEditAction	editAction)
		{
			EditAction = editAction;
		}
	}
}
