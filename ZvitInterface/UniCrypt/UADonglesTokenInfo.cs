using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UADonglesTokenInfo
	{
		public bool HasValue;
		public int MaxPinLen;
		public int MinPinLen;
		public string ProviderName;
		public int Stationary;
		public int TokenFlags;
		public string TokenManufacturerID;
		public ZvitInterface.UniCrypt.UADonglesTokenInfo Value;
	}
}
