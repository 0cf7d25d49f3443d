using System;
using System.Collections.Generic;
using MELVILIA.Config;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// A stand-in for the licence check (the protection module is not part of this source): it refuses.
	/// No module or licensed use may run, no document may be processed and no key is valid (every date it gives is past); it holds no key and knows no prices.
	/// </summary>
	public class RefusingProtect : MarshalByRefObject, IProtect
	{
		public bool CanRunModule(long firm, SubSystems module)
		{
			return false;
		}

		public bool CanRunModule(long firm, ResourceType resource)
		{
			return false;
		}

		public KeyChkResult CanProcess(long firm, bool isNetRealization)
		{
			return KeyChkResult.ErrKeyAbsent;
		}

		public KeyChkResult CanProcessDocDate(long firm, string charCode, DateTime perDate, int perType, bool isNetRealization, SubSystems subSystem, bool interopMode)
		{
			return KeyChkResult.ErrKeyAbsent;
		}

		public bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, out LicInfo licInfo)
		{
			licInfo = null;
			return false;
		}

		public bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, bool useCache, ref LicInfo licInfo)
		{
			licInfo = null;
			return false;
		}

		public bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, out DateTime licFisDate, out DateTime licJurDate, out bool orgNeedCertSign, out int period)
		{
			licFisDate = DateTime.MinValue;
			licJurDate = DateTime.MinValue;
			orgNeedCertSign = false;
			period = 0;
			return false;
		}

		public bool GetLicenseInfo(string key, bool interopMode, out LicInfo licInfo)
		{
			licInfo = null;
			return false;
		}

		public LicInfo GetLicInfoCache(string key)
		{
			return null;
		}

		public List<uint> GetInstalledHWKeys()
		{
			return new List<uint>();
		}

		public List<int> GetEnabledModules(long firm)
		{
			return new List<int>();
		}

		public bool IsFreeForm(string charCode)
		{
			return false;
		}

		public Dictionary<uint, string> GetAllPrices()
		{
			return new Dictionary<uint, string>();
		}
	}
}
