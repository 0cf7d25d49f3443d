using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.Nakl
{
	/// <summary>
	/// A filter of the tax invoices' register as its navigation picks it: the invoices' direction and the send states,
	/// document statuses and the states of the sending to the partner and to the tax office that the register shows
	/// (NaklHelper.GetOutNaklRstData turns them into the register's query).
	/// </summary>
	public class NaklNavFltrItem
	{
		public NaklMoveType NaklMoveType { get; set; }
		public List<DocSendStt> States { get; } = new List<DocSendStt>();
		public List<DocStatus> Statuses { get; } = new List<DocStatus>();
		public List<NaktSendPrtnerStatus> NaklSendPrtnerStatuses { get; } = new List<NaktSendPrtnerStatus>();
		public List<NaklSendDpaStatus> NaklSendDpaStatuses { get; } = new List<NaklSendDpaStatus>();
	}
}
