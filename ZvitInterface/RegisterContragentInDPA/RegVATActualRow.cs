using System;

namespace ZvitInterface.RegisterContragentInDPA
{
	[Serializable]
	public class RegVATActualRow
	{
		public System.DateTime dtBeg;
		public System.DateTime dtEnd;
	}
}
