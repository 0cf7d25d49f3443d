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
	}
}
