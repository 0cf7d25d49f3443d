using System.Text.RegularExpressions;

namespace ZvitDocFlowGUI.Rst
{
	public class ValidationHelper
	{
		/// <summary>
		/// EMailCheck matches it against the whole string, ignoring case.
		/// </summary>
		private static readonly string patternEmail = @"[a-zA-Z0-9#$+=_.-]+@(?:[a-z0-9]+\.[a-z0-9-]+)+(?!\.)";

		public static bool EMailCheck(string str)
		{
			return Regex.IsMatch(str, @"\A(?:" + patternEmail + @")\z", RegexOptions.IgnoreCase);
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
