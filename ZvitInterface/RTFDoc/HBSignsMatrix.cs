using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsMatrix
	{
		public int AutoSign;
		public int AutoVisa;
		public int? Code;
		public object Conditions;
		public string Name;
		public int Org;
		public int Priority;
		public ZvitInterface.RTFDoc.RTFDocRoute Route;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> Signs;
		public int? UseAuto;
	}
}
