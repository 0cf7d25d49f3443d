using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public struct UADonglesTokenInfo
	{
		public int MaxPinLen;
		public int MinPinLen;
		public string ProviderName;
		public int Stationary;
		public int TokenFlags;
		public string TokenLabel;
		public string TokenManufacturerID;
		public string TokenSerialNumber;
	}
}
