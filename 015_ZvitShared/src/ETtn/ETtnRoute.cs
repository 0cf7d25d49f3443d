using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.ETtn
{
	/// <summary>
	/// The step of an e-waybill on its route (its send and flow states) and what the party at that step may fill in:
	/// the tables and the fields the editor leaves open. The tree names no field of the e-waybill's form that a party
	/// fills at a later step, so no step opens more than the route's lists hold (empty here).
	/// </summary>
	public class ETtnRoute
	{
		private readonly DocSendStt sendStt;
		private readonly DocFlowStt flowStt;

		public ETtnRoute(DocSendStt sendStt, int flowStt)
		{
			this.sendStt = sendStt;
			this.flowStt = (DocFlowStt)flowStt;
		}

		public DocSendStt SendStt { get { return sendStt; } }

		public DocFlowStt FlowStt { get { return flowStt; } }

		/// <summary>The tables whose columns the party at this step fills.</summary>
		public IEnumerable<string> GetEditableTables()
		{
			return new List<string>();
		}

		/// <summary>The fields (of the form and of its editable tables) the party at this step fills.</summary>
		public IEnumerable<string> GetEditableFields()
		{
			return new List<string>();
		}
	}
}
