/*
 * A key that Dongles_EnumTokenKeys lists on a device, by its identifier.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UADonglesKeyInfo
	{
		public string keyId;
	}
}
