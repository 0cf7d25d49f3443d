using System;

namespace ZvitInterface
{
	/// <summary>The web service's answer to a log-in: the access token, or the OAuth error code, and the account's data.</summary>
	[Serializable]
	public class ResponseBratavexApiAccessToken
	{
		public string Token;
		public string Error;
		public ResponseBratavexApiUserData UserData;
	}
}
