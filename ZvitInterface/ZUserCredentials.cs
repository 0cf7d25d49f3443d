using System;

namespace ZvitInterface
{
	/// <summary>
	/// A user's credentials written with the domain: DOMAIN\login or login@domain.
	/// </summary>
	public static class ZUserCredentials
	{
		/// <summary>
		/// Splits DOMAIN\login or login@domain into its login and domain; false, with both empty, when the text holds
		/// neither form (or one of its halves is empty).
		/// </summary>
		public static bool GetDomainUserLoginPair(string text, out string login, out string domain)
		{
			login = String.Empty;
			domain = String.Empty;
			if (String.IsNullOrEmpty(text))
				return false;
			int idx = text.IndexOf('\\');
			if (idx > 0 && idx < text.Length - 1)
			{
				domain = text.Substring(0, idx);
				login = text.Substring(idx + 1);
				return true;
			}
			idx = text.LastIndexOf('@');
			if (idx > 0 && idx < text.Length - 1)
			{
				login = text.Substring(0, idx);
				domain = text.Substring(idx + 1);
				return true;
			}
			return false;
		}
	}
}
