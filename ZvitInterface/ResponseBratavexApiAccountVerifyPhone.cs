using System;

namespace ZvitInterface
{
	/// <summary>The web service's answer to the SMS code: 0 when the phone is verified, else the code and message.</summary>
	[Serializable]
	public class ResponseBratavexApiAccountVerifyPhone
	{
		public int Code;
		public string Message;
	}
}
