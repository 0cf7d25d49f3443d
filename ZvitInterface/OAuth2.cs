using System;

namespace ZvitInterface
{
	/// <summary>
	/// Which OAuth 2 sign-in a mail server needs.
	/// </summary>
	[Serializable]
	public class OAuth2
	{
		private static readonly string[] GoogleDomains = { "gmail.com", "googlemail.com" };
		private static readonly string[] MicrosoftDomains = { "office365.com", "outlook.com", "hotmail.com", "live.com" };

		/// <summary>
		/// The provider of the mail server of that address (pop.gmail.com, outlook.office365.com, ...).
		/// </summary>
		public static ProviderOAuth2 GetProviderOAuth2(string server)
		{
			if (string.IsNullOrWhiteSpace(server))
				return ProviderOAuth2.None;
			string host = server.Trim().ToLowerInvariant();
			int port = host.IndexOf(':');
			if (port >= 0)
				host = host.Substring(0, port);
			if (Array.Exists(GoogleDomains, d => host == d || host.EndsWith("." + d)))
				return ProviderOAuth2.Google;
			if (Array.Exists(MicrosoftDomains, d => host == d || host.EndsWith("." + d)))
				return ProviderOAuth2.Microsoft;
			return ProviderOAuth2.NoCheck;
		}
	}
}
