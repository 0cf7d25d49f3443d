using System;

namespace ZvitInterface
{
	public enum CodePage
	{
		// the first three in the order of the import dialogs' lists (WIN 1251, DOS 866, DOS 866 UKR), whose index they cast to a code page
		Default,
		FromOEM866,
		FromOEM866_Ukr,
		DOS,
		CP_Unknown,
		NONE,
		Cp866,
	}
}
