/*
 * Describes one navigation entry: the send states and statuses it covers, a count, and a caption.
 */
using System.Collections.Generic;
using ZvitInterface;

using ZvitDocFlowInterface.Rst.V2;

namespace ZvitDocFlowGUI.Rst.V2
{
	public class RstNavItem
	{
		public List<DocSendStt> SendStates = new List<DocSendStt>();

		public List<DocStatus> Statuses = new List<DocStatus>();

		public int Count;

		public string Caption;

		public ELSStatus GroupStatus;

		public bool InTrash;

		/// <summary>
		/// Puts the count in brackets after the caption, so Caption "Sent" with Count 3 shows as
		/// "Sent (3)".
		/// </summary>
		public override string ToString()
		{
			return $"{Caption} ({Count})";
		}
	}
}
