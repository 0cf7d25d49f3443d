using System;

namespace ZvitInterface.RegisterContragentInDPA
{
	[Serializable]
	public class RegVATReqRow
	{
	}
}
