using System;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>The licence's modules that the signing settings ask IProtect.GetEnabledModules for
	/// (the first commit shows the names only, not the module numbers).</summary>
	public enum PrgIniLicence
	{
		VATRet,
		NBU2GNAU,
		BankIncomeError,
		RestSign,
	}
}
