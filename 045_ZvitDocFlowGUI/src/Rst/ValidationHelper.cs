using System.Text.RegularExpressions;

namespace ZvitDocFlowGUI.Rst
{
	public class ValidationHelper
	{
		/// <summary>
		/// Unanchored, so a string passes when any part of it looks like an address; the domain
		/// part allows lowercase only.
		/// </summary>
		private static readonly string patternEmail = @"[a-zA-Z0-9#$+=_.-]+@(?:[a-z0-9]+\.[a-z0-9-]+)+(?!\.)";

		public static bool EMailCheck(string str)
		{
			return Regex.IsMatch(str, patternEmail);
		}
		public static string PatternEmail
		{
			get
			{
				return patternEmail;
			}
		}
	}
}
