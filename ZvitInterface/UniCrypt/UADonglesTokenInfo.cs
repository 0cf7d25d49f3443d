using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UADonglesTokenInfo
	{
		public ZvitInterface.UniCrypt.UADonglesTokenInfo Value;
		public bool HasValue;
		public string TokenManufacturerID;
	}
}
