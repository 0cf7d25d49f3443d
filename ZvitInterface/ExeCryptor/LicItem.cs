using System;

namespace ZvitInterface.ExeCryptor
{
	public enum LicItem
	{
		EndDate,
		Prices,
		Key,
		PrgTypeName,
		CmplName,
		RegKey,
	}
}
