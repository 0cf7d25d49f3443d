using System;

namespace ZvitInterface
{
	public enum NaklConstant
	{
		ThisOrgNonResident,
		OtherOrgNonResident,
		MOCK1,
		OtherOrgNonResidentOld,
	}
}
