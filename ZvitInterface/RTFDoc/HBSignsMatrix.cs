using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsMatrix
	{
		public int? Code;
		public ZvitInterface.RTFDoc.RTFDocRoute Route;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> Signs;
		public int? UseAuto;
		public int Org;
		public int AutoSign;
		public int AutoVisa;
		public int Priority;
		public object Conditions;
	}
}
