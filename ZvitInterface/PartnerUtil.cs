using System.Text.RegularExpressions;

namespace ZvitInterface
{
	/// <summary>The rules of a partner's fields that the card checks.</summary>
	public static class PartnerUtil
	{
		/// <summary>A branch (filial) code of a partner: letters and digits only.</summary>
		public static readonly Regex DEPT_REGEXP = new Regex(@"^[0-9A-Za-zА-Яа-яІіЇїЄєҐґ]+$");

		/// <summary>
		/// The EDRPOU a tax number gives: a person's 10-digit number is its own code; a legal person's 12-digit VAT
		/// number begins with the first seven digits of its EDRPOU, whose eighth is the EDRPOU's control digit;
		/// anything else gives none.
		/// </summary>
		public static string GetEDRPOUByINN(string inn)
		{
			inn = inn == null ? null : inn.Trim();
			if (inn == null || !Regex.IsMatch(inn, "^[0-9]+$"))
				return null;
			if (inn.Length == 10)
				return inn;
			if (inn.Length != 12)
				return null;
			string first7 = inn.Substring(0, 7);
			long value = long.Parse(first7 + "0");
			// The control digit of an EDRPOU: weights 1..7 (7,1..6 for codes from 30000000 to 60000000), the sum
			// modulo 11; a remainder of 10 is counted again with each weight plus 2, and 10 again gives 0.
			bool shifted = value >= 30000000 && value <= 60000000;
			int control = EdrpouControl(first7, shifted, 0);
			if (control == 10)
				control = EdrpouControl(first7, shifted, 2) % 10;
			return first7 + control;
		}

		private static int EdrpouControl(string first7, bool shifted, int add)
		{
			int sum = 0;
			for (int i = 0; i < 7; i++)
			{
				int weight = (shifted ? (i == 0 ? 7 : i) : i + 1) + add;
				sum += (first7[i] - '0') * weight;
			}
			return sum % 11;
		}
	}
}
