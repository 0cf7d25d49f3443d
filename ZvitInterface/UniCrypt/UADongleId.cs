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

		/// <summary>
		/// The id of the device a token information describes.
		/// </summary>
		public static UADongleId FromInfo(UADonglesTokenInfo info)
		{
			return new UADongleId
			{
				TokenSerialNumber = info.TokenSerialNumber,
				TokenLabel = info.TokenLabel,
				IsDepository = (info.SlotFlags & UADonglesTokenInfo.SlotFlagsEnum.UADONGLES_SLOT_FLG_DEPOSITORY) != 0,
				UseNamedKeys = info.UseNamedKeys()
			};
		}
	}
}
