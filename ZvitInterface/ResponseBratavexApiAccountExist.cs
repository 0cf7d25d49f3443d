using System;

namespace ZvitInterface
{
	/// <summary>The web service's answer whether an account with the phone exists.</summary>
	[Serializable]
	public class ResponseBratavexApiAccountExist
	{
		public bool Exist;
	}
}
