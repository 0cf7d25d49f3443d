using System;
using System.Text.RegularExpressions;

namespace ZvitInterface
{
	/// <summary>
	/// Checks of the codes of organisations and persons.
	/// </summary>
	[Serializable]
	public class OrgHelper
	{
		/// <summary>
		/// Matches any character that is not a digit.
		/// </summary>
		public const string PatternNotDigits = "[^0-9]";

		/// <summary>
		/// True when the text holds a character that is not a digit.
		/// </summary>
		public static bool ContainsNoDigits(string text)
		{
			return Regex.IsMatch(text ?? string.Empty, PatternNotDigits);
		}

		/// <summary>
		/// True when the code is a passport that stands for a person's tax number: the series of two Cyrillic
		/// letters and six digits, or the nine digits of an identity card (the shapes ZMonthPersValidate.FormatINN
		/// knows).
		/// </summary>
		public static bool IsPassport(string code)
		{
			string value = (code ?? string.Empty).Trim();
			return Regex.IsMatch(value, "^[А-ЯІЇЄҐа-яіїєґ]{2}[0-9]{6}$") || Regex.IsMatch(value, "^[0-9]{9}$");
		}
	}
}
