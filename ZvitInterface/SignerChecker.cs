using System;

namespace ZvitInterface
{
	[Serializable]
	public class SignerChecker
	{
		public bool HasAtLeastOneSignerError;
		public bool FieldExists;
	}
}
