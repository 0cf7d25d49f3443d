using System;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>The licence server: the licence keys it holds for a firm.</summary>
	public interface ILicences
	{
		LicList GetLicList(long userId, string edrpou, string dept, bool interopMode, bool isNetRealization, string key);
	}
}
