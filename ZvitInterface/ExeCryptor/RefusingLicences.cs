using System;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// A stand-in for the licence server (it is not part of this source): it refuses, listing no licence key for any firm.
	/// </summary>
	public class RefusingLicences : MarshalByRefObject, ILicences
	{
		public LicList GetLicList(long userId, string edrpou, string dept, bool interopMode, bool isNetRealization, string key)
		{
			return new LicList();
		}
	}
}
