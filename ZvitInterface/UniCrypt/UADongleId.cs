using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UADongleId
	{
		public bool IsDepository;
		public bool UseNamedKeys;
	}
}
