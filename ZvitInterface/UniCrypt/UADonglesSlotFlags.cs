namespace ZvitInterface.UniCrypt
{
	/// <summary>The kinds of a device's slot by the names the key dialogs test UADonglesTokenInfo.SlotFlags with.</summary>
	public static class UADonglesSlotFlags
	{
		public const UADonglesTokenInfo.SlotFlagsEnum UA_SLOTFLAGS_IN_SERVICE = UADonglesTokenInfo.SlotFlagsEnum.UA_SLOTFLAGS_IN_SERVICE;
		public const UADonglesTokenInfo.SlotFlagsEnum UA_SLOTFLAGS_IN_SERVICE_EX = UADonglesTokenInfo.SlotFlagsEnum.UA_SLOTFLAGS_IN_SERVICE_EX;
	}
}
