using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZvitRefBookRecord
	{
		public bool IsUnbind;
	}
}
