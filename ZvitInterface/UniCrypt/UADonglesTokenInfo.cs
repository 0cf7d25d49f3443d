using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public struct UADonglesTokenInfo
	{
		public int MaxPinLen;
		public int MinPinLen;
		public string ProviderName;
		public string SlotManufacturerID;
		public int Stationary;
		public int TokenFlags;
		public string TokenLabel;
		public string TokenManufacturerID;
		public string TokenSerialNumber;
		public string TokenModel;
		public SlotFlagsEnum SlotFlags;

		/// <summary>The kinds of the device's slot: a depository of keys kept by name, a slot the CSP provider serves, a slot a token service serves (the cloud key's).</summary>
		[Flags]
		public enum SlotFlagsEnum
		{
			None = 0,
			UADONGLES_SLOT_FLG_DEPOSITORY = 1,
			UADONGLES_SLOT_FLG_CSP_PROVIDER = 2,
			UA_SLOTFLAGS_IN_SERVICE = 4,
			UA_SLOTFLAGS_IN_SERVICE_EX = 8,
		}

		/// <summary>The device keeps its keys by name (a depository: the keys are chosen by name and opened with the user's name and password).</summary>
		public bool UseNamedKeys()
		{
			return (SlotFlags & SlotFlagsEnum.UADONGLES_SLOT_FLG_DEPOSITORY) != 0;
		}
	}
}
