/*
 * Event data carrying one settable ErorrInfoImpl value for an error-info view event.
 */
using System;
using ZvitInterface;

namespace EvreTix.Doc.DocProps
{
	public class DocErrorInfoViewEventArgs : EventArgs
	{
		public ErorrInfoImpl ErrorInfo { get; set; }
	}
}
