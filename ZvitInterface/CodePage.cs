using System;

namespace ZvitInterface
{
	public enum CodePage
	{
		DOS,
		CP_Unknown,
		NONE,
		Default,
		FromOEM866,
		FromOEM866_Ukr,
		Cp866,
	}
}
