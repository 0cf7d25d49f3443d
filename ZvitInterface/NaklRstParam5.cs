using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstParam5
	{
		public long IDOrg;
		public long UserID;
		public System.DateTime naklPerDate;
		public ZvitInterface.NaklType naklType;
		public int nakl_type;
		/// <summary>The filter of the register's rows: the send states, statuses and the partner's and tax office's send statuses wanted (none: all).</summary>
		public System.Collections.Generic.List<ZvitInterface.DocSendStt> SignStates = new System.Collections.Generic.List<ZvitInterface.DocSendStt>();
		public System.Collections.Generic.List<ZvitInterface.DocStatus> Statuses = new System.Collections.Generic.List<ZvitInterface.DocStatus>();
		public System.Collections.Generic.List<ZvitInterface.NaktSendPrtnerStatus> SendPartnerStatuses = new System.Collections.Generic.List<ZvitInterface.NaktSendPrtnerStatus>();
		public System.Collections.Generic.List<ZvitInterface.NaklSendDpaStatus> SendDpaStatuses = new System.Collections.Generic.List<ZvitInterface.NaklSendDpaStatus>();
	}
}
