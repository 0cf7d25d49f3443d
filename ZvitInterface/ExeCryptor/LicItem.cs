using System;
using System.Collections.Generic;

namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// One licence key of a firm as the licence server lists it: the key, its kind, its end date and the modules (prices)
	/// it pays for.
	/// </summary>
	[Serializable]
	public class LicItem
	{
		public string Key;
		public string PrgTypeName;
		/// <summary>The kind of program the key is for (PrgTypeName names it).</summary>
		public LicPrgType PrgType;
		public string CmplName;
		public uint RegKey;
		public int Discount;
		public DateTime EndDate;
		public List<PriceItem> Prices = new List<PriceItem>();

		[Serializable]
		public class PriceItem
		{
			/// <summary>The service's code (the program's own prices compare their Num with it).</summary>
			public int Code;
			public string Name;
			public DateTime EndDate;
		}
	}
}
