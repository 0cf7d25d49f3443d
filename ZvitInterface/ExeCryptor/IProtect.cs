using System;
using System.Collections.Generic;
using MELVILIA.Config;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// The licence check that the server publishes: which modules a firm may run, which documents it may process,
	/// and what its licence key holds.
	/// </summary>
	public interface IProtect
	{
		bool CanRunModule(long firm, SubSystems module);

		bool CanRunModule(long firm, ResourceType resource);

		KeyChkResult CanProcess(long firm, bool isNetRealization);

		KeyChkResult CanProcessDocDate(long firm, string charCode, DateTime perDate, int perType, bool isNetRealization, SubSystems subSystem, bool interopMode);

		bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, out LicInfo licInfo);

		bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, bool useCache, ref LicInfo licInfo);

		bool GetLicenseParams(string edrpou, string dept, string key, bool interopMode, bool isNetRealization, out DateTime licFisDate, out DateTime licJurDate, out bool orgNeedCertSign, out int period);

		bool GetLicenseInfo(string key, bool interopMode, out LicInfo licInfo);

		LicInfo GetLicInfoCache(string key);

		List<uint> GetInstalledHWKeys();

		List<int> GetEnabledModules(long firm);

		bool IsFreeForm(string charCode);

		Dictionary<uint, string> GetAllPrices();
	}
}
