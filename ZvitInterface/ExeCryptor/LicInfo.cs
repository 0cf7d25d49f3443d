using System;
using System.Collections.Generic;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// What a licence key holds: its dates, the firms (corporate keys), modules and prices it pays for.
	/// </summary>
	[Serializable]
	public class LicInfo
	{
		public uint EKeyID;
		public string EDRPOU;
		public string Dept;
		public bool IsDateValid;
		public bool IsEKey;
		public bool IsNet;
		public bool AcceptFreeSK;
		public int Cmpl;
		public DateTime BegDate;
		public DateTime EndDate;
		public List<CorpKey> CorpKeys = new List<CorpKey>();
		public List<ModuleItem> Modules = new List<ModuleItem>();
		public List<PriceItem> Prices = new List<PriceItem>();

		[Serializable]
		public class CorpKey
		{
			public int ID;
			public string EDRPOU;
			public string Name;
		}

		[Serializable]
		public class ModuleItem
		{
			public SubSystems SubSystem;
			public DateTime Expiry;
		}

		[Serializable]
		public class PriceItem
		{
			public uint Num;
			public DateTime Expiry;
		}
	}
}
