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

		/// <summary>
		/// The period under which a form that sums from the start of the year keeps a quarter's document: the
		/// statement of financial results (codes S01002...) and the small enterprise's statement (S0110...) keep the
		/// second, third and fourth quarters as the half-year, nine months and year that end in the same month (the
		/// period date, the first day of its last month, stays); other forms and periods keep theirs.
		/// </summary>
		public static void GetPeriodIssuerForCumulativeSum(string charCode, ref DateTime perDate, ref int perType)
		{
			if (perType != (int)EPeriodType.Quarter || charCode == null
				|| !(charCode.StartsWith("S01002") || charCode.StartsWith("S0110")))
				return;
			switch (perDate.Month)
			{
				case 6:
					perType = (int)EPeriodType.HalfYear;
					break;
				case 9:
					perType = (int)EPeriodType.NineMonths;
					break;
				case 12:
					perType = (int)EPeriodType.Year;
					break;
			}
		}
	}
}
