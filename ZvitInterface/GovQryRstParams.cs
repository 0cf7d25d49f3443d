/*
 * Public fields that pass a register's filter: the organisation, user, form part and request type,
 * a number, a period date, three date ranges and an author list, each beside a bool of matching
 * name, and the current RstFilter.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class GovQryRstParams
	{
		public string Number;
		public System.DateTime PerDate;
		public bool Period;
		public bool IsNumber;
		public bool Interval;
		public int idOrg;
		public int idUsr;
		public ZvitInterface.ZFormPart partId;
		public bool OnDate;
		public bool ReceivingDate;
		public bool IsAuthors;
		public int GovReqType;
		public System.DateTime IntervalStart;
		public System.DateTime IntervalEnd;
		public System.DateTime OnDateStart;
		public System.DateTime OnDateEnd;
		public System.DateTime ReceivingDateStart;
		public System.DateTime ReceivingDateEnd;
		public System.Collections.Generic.List<long> Authors;
		public ZvitInterface.RstFilter CurFltr;
	}
}
