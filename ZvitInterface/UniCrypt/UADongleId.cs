using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UADongleId
	{
		public bool IsDepository;
		public bool UseNamedKeys;
		public string TokenSerialNumber;
		public string TokenLabel;
		/// <summary>The name of the device's provider (the token information's), as the key loader logs it.</summary>
		public string ProviderName;

		/// <summary>
		/// The id of the device a token information describes.
		/// </summary>
		public static UADongleId FromInfo(UADonglesTokenInfo info)
		{
			return new UADongleId
			{
				TokenSerialNumber = info.TokenSerialNumber,
				TokenLabel = info.TokenLabel,
				ProviderName = info.ProviderName,
				IsDepository = (info.SlotFlags & UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_DEPOSITORY) != 0,
				UseNamedKeys = info.UseNamedKeys()
			};
		}
	}
}
