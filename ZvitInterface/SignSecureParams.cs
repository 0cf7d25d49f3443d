using System;

namespace ZvitInterface
{
	[Serializable]
	public class SignSecureParams
	{
		public bool IsComplexPass;
		public bool IsSecureSign;
		public int MinLength;
		public int PassExpire;
	}
}
