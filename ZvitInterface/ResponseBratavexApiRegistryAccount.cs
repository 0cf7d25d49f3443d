using System;

namespace ZvitInterface
{
	/// <summary>The web service's answer to a registration: the errors, or whether the phone is to be verified by SMS.</summary>
	[Serializable]
	public class ResponseBratavexApiRegistryAccount
	{
		public AnswerError[] Errors;
		public bool NeedVerifyPhone;
	}
}
