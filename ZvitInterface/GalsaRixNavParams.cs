using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ZvitInterface
{
	/// <summary>
	/// The folders of a reports register's navigation, keyed by the number of their caption (GalsaRix.RstNavN), in the
	/// order the register shows them: each names the send states and document statuses it gathers, and NameOne is the
	/// state's name that the register's STAN column shows for a matching row.
	/// </summary>
	[Serializable]
	public class GalsaRixNavParams : Dictionary<int, NavFltrItem>
	{
		public GalsaRixNavParams()
		{
		}

		protected GalsaRixNavParams(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Builds the folders anew: a saved report by its status (in work, removed, completed, fixed), then one folder for
		/// each step of its way (prepared for signing, signed and ready to send, sent, received by the server, loaded,
		/// processed, in processing), as the registers name these states.
		/// </summary>
		public void Rebuild(long idOrg, bool isJur, ZFormPartSubSys subSys)
		{
			Clear();
			Add(2, GalsaRix.RstNavOne2, new[] { DocSendStt.SAVED }, DocStatus.IN_PROCESS, DocStatus.PROGRESS);
			Add(15, GalsaRix.RstNavOne15, new[] { DocSendStt.SAVED }, DocStatus.REMOVED);
			Add(3, GalsaRix.RstNavOne3, new[] { DocSendStt.SAVED }, DocStatus.COMPLETED);
			Add(4, GalsaRix.RstNavOne4, new[] { DocSendStt.SAVED }, DocStatus.FIXED);
			Add(6, GalsaRix.RstNavOne6, new[] { DocSendStt.PREPARING });
			Add(9, GalsaRix.RstNavOne9, new[] { DocSendStt.SIGNING, DocSendStt.SIGNED, DocSendStt.EXPORTED, DocSendStt.RETURNED });
			Add(10, GalsaRix.RstNavOne10, new[] { DocSendStt.SENDED });
			Add(11, GalsaRix.RstNavOne11, new[] { DocSendStt.SRVRECEIVED });
			Add(12, GalsaRix.RstNavOne12, new[] { DocSendStt.LOAD });
			Add(13, GalsaRix.RstNavOne13, new[] { DocSendStt.PROCESSED });
			Add(14, GalsaRix.RstNavOne14, new[] { DocSendStt.PROCESSING });
		}

		private void Add(int key, string nameOne, DocSendStt[] states, params DocStatus[] statuses)
		{
			NavFltrItem item = new NavFltrItem();
			item.NameOne = nameOne;
			item.States.AddRange(states);
			item.Statuses.AddRange(statuses);
			Add(key, item);
		}
	}
}
