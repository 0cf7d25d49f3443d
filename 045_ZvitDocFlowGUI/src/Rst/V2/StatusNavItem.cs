/*
 * Pairs a send state with an optional document status so that two pairs with the same values count
 * as equal.
 */
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface.Rst.V2;

namespace ZvitDocFlowGUI.Rst.V2
{
	public class StatusNavItem
	{
		public DocSendStt SendStt;

		public DocStatus? Status;

		public StatusNavItem(DocSendStt stt, DocStatus? status)
		{
			SendStt = stt;
			Status = status;
		}

		/// <summary>
		/// Equal pairs get equal hashes because both fields are XORed; a null Status hashes to 0,
		/// leaving only the send state's hash.
		/// </summary>
		public override int GetHashCode()
		{
			return SendStt.GetHashCode() ^ Status.GetHashCode();
		}

		/// <summary>
		/// Two items match only when both the send state and the status are equal, and two null
		/// statuses count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			StatusNavItem statusNavItem = (StatusNavItem)obj;
			if (SendStt == statusNavItem.SendStt)
			{
				return Status == statusNavItem.Status;
			}
			return false;
		}
	}
}
