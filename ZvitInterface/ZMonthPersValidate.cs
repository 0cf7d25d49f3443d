using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZMonthPersValidate
	{
		public static readonly DateTime Date01_2013 = new DateTime(2013, 1, 1);
		public static readonly DateTime Date01_2014 = new DateTime(2014, 1, 1);
		public static readonly DateTime Date01_2016 = new DateTime(2016, 1, 1);
		public static readonly DateTime Date01_2019 = new DateTime(2019, 1, 1);
		public static readonly DateTime Date01_2021 = new DateTime(2021, 1, 1);
		public static readonly DateTime Date01_2023 = new DateTime(2023, 1, 1);
		public static readonly DateTime Date01_2024 = new DateTime(2024, 1, 1);
		public static readonly DateTime Date01_2025 = new DateTime(2025, 1, 1);
		public static readonly DateTime Date04_2021 = new DateTime(2021, 4, 1);
		public static readonly DateTime Date04_2024 = new DateTime(2024, 4, 1);
		public static readonly DateTime Date05_2015 = new DateTime(2015, 5, 1);
		public static readonly DateTime Date07_2013 = new DateTime(2013, 7, 1);
		public static readonly DateTime Date07_2020 = new DateTime(2020, 7, 1);
		public static readonly DateTime Date08_2018 = new DateTime(2018, 8, 1);
		public static readonly DateTime Date09_2013 = new DateTime(2013, 9, 1);
		public static readonly DateTime Date10_2022 = new DateTime(2022, 10, 1);
		public static readonly DateTime Date10_2024 = new DateTime(2024, 10, 1);
		public static readonly DateTime Date12_2012 = new DateTime(2012, 12, 1);
		public static readonly DateTime Date12_2013 = new DateTime(2013, 12, 1);
		public static readonly DateTime Date12_2014 = new DateTime(2014, 12, 1);
		public static readonly DateTime Date12_2015 = new DateTime(2015, 12, 1);

		/// <summary>
		/// Normalizes an identity or registration number to Cyrillic and upper case. With teldanex set,
		/// it also adds the prefix or spacing for the recognized shapes. A string matching none of
		/// the shapes passes through with only the mapping and upper-casing applied.
		/// </summary>
		public static string FormatINN(object inn, bool teldanex = true)
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder(Convert.ToString(inn));
			// Latin letters that look like Cyrillic ones are mapped to their Cyrillic forms before
			// the patterns below are tested. Those patterns accept only Cyrillic letters, so a
			// value typed with Latin "A" would not match without this step. The characters ·, ў,
			// •, Ў and ° are also mapped to Ukrainian letters.
			s.Replace('·', 'Ї');
			s.Replace('ў', 'і');
			s.Replace('•', 'ї');
			s.Replace('Ў', 'І');
			s.Replace('°', 'Ї');
			s.Replace('E', 'Е');
			s.Replace('e', 'е');
			s.Replace('T', 'Т');
			s.Replace('I', 'І');
			s.Replace('i', 'і');
			s.Replace('O', 'О');
			s.Replace('o', 'о');
			s.Replace('P', 'Р');
			s.Replace('p', 'р');
			s.Replace('A', 'А');
			s.Replace('a', 'а');
			s.Replace('H', 'Н');
			s.Replace('K', 'К');
			s.Replace('X', 'Х');
			s.Replace('x', 'х');
			s.Replace('C', 'С');
			s.Replace('c', 'с');
			s.Replace('B', 'В');
			s.Replace('M', 'М');

			// Three Cyrillic letters followed by six digits get a space after the third letter, so
			// the six-digit tail stays separated from the series. Example: "ЄРТ123456" becomes
			// "ЄРТ 123456".
			if (teldanex && System.Text.RegularExpressions.Regex.IsMatch(s.ToString(), @"^[а-яА-ЯІіЇїЄє]{3}[0-9]{6}$"))
			{
				s.Insert(3, ' ');
			}
			else if (teldanex && System.Text.RegularExpressions.Regex.IsMatch(s.ToString(), @"^[а-яА-яІіЇїЄє]{2}[0-9]{6}$"))
			{
				// Two letters followed by six digits get "БК" in front. Example: "АВ123456"
				// becomes "БКАВ123456".
				s.Insert(0, "БК");
			}
			else if (teldanex && System.Text.RegularExpressions.Regex.IsMatch(s.ToString(), @"^[0-9]{9}$"))
			{
				// Nine digits get "П" in front. Example: "123456789" becomes "П123456789".
				s.Insert(0, "П");
			}
			// Upper-casing comes last, so the prefixes and the letters mapped above end up in
			// capitals. When teldanex is false, the only changes are the character mapping and
			// upper-casing.
			return s.ToString().ToUpper();

		}

		/// <summary>
		/// Empty when a name (surname, first name or patronymic) holds only Ukrainian letters, the apostrophe, the
		/// hyphen and spaces; otherwise the message that it holds other characters.
		/// </summary>
		public static string CheckFIO(string name)
		{
			if (string.IsNullOrEmpty(name))
				return string.Empty;
			return System.Text.RegularExpressions.Regex.IsMatch(name, "^[А-ЩЬЮЯҐЄІЇа-щьюяґєії'’ʼ\\- ]+$")
				? string.Empty
				: "Поле містить символи, що не є літерами українського алфавіту: " + name;
		}

		/// <summary>
		/// Checks a person's tax number: ten digits whose last is the check digit of the first nine, or a passport
		/// that stands for the number (see FormatINN). The message says what is wrong; it is empty for a valid one.
		/// </summary>
		public static bool CheckIPN(string ipn, out string errorMessage)
		{
			errorMessage = string.Empty;
			string value = (ipn ?? string.Empty).Trim();
			if (OrgHelper.IsPassport(DropPassportBK(value).TrimStart('П')))
				return true;
			if (!System.Text.RegularExpressions.Regex.IsMatch(value, "^[0-9]{10}$"))
			{
				errorMessage = "Реєстраційний номер облікової картки платника податків має складатися з 10 цифр: " + value;
				return false;
			}
			int[] weights = { -1, 5, 7, 9, 4, 6, 10, 5, 7 };
			int sum = 0;
			for (int i = 0; i < weights.Length; i++)
				sum += weights[i] * (value[i] - '0');
			if (((sum % 11) + 11) % 11 % 10 != value[9] - '0')
			{
				errorMessage = "Невірна контрольна цифра реєстраційного номера облікової картки платника податків: " + value;
				return false;
			}
			return true;
		}

		/// <summary>
		/// The messages about the rows of table 5 of the monthly personification (P0405: the tax number in TAB1_A2,
		/// the surname, first name and patronymic in TAB1_A5 to TAB1_A7), each as " - message" on its own line; empty
		/// when every row is right.
		/// </summary>
		public static string CheckP0405_TAB1(System.Data.DataTable tab1)
		{
			return CheckPersonRows(tab1, "TAB1_A2", "TAB1_A5", "TAB1_A6", "TAB1_A7");
		}

		/// <summary>
		/// The same for tables 6 to 10 (P0406 to P0410: the tax number in TAB1_NUMIDENT, table 8's in TAB1_A2, the names
		/// in TAB1_LN, TAB1_NM, TAB1_FTN); the import passes true for fromImport.
		/// </summary>
		public static string CheckP0406_TAB1(System.Data.DataTable tab1, bool fromImport)
		{
			return CheckPersonRows(tab1, "TAB1_NUMIDENT", "TAB1_LN", "TAB1_NM", "TAB1_FTN");
		}

		public static string CheckP0407_TAB1(System.Data.DataTable tab1, bool fromImport)
		{
			return CheckPersonRows(tab1, "TAB1_NUMIDENT", "TAB1_LN", "TAB1_NM", "TAB1_FTN");
		}

		public static string CheckP0408_TAB1(System.Data.DataTable tab1, bool fromImport)
		{
			return CheckPersonRows(tab1, "TAB1_A2", "TAB1_LN", "TAB1_NM", "TAB1_FTN");
		}

		public static string CheckP0409_TAB1(System.Data.DataTable tab1, bool fromImport)
		{
			return CheckPersonRows(tab1, "TAB1_NUMIDENT", "TAB1_LN", "TAB1_NM", "TAB1_FTN");
		}

		public static string CheckP0410_TAB1(System.Data.DataTable tab1, bool fromImport)
		{
			return CheckPersonRows(tab1, "TAB1_NUMIDENT", "TAB1_LN", "TAB1_NM", "TAB1_FTN");
		}

		private static string CheckPersonRows(System.Data.DataTable tab1, string ipnColumn, params string[] nameColumns)
		{
			var messages = new System.Text.StringBuilder();
			foreach (System.Data.DataRow row in tab1.Rows)
			{
				if (row.RowState == System.Data.DataRowState.Deleted)
					continue;
				string message;
				if (!CheckIPN(Convert.ToString(row[ipnColumn]), out message))
					messages.Append(" - " + message + Environment.NewLine);
				foreach (string column in nameColumns)
				{
					message = CheckFIO(Convert.ToString(row[column]));
					if (message.Length > 0)
						messages.Append(" - " + message + Environment.NewLine);
				}
			}
			return messages.ToString();
		}

		/// <summary>
		/// The category of the insured person that a row of the soldiers' table (table 10 of the monthly
		/// personification, the soldiers' appendix of the 1DF report) starts with: the one whose contribution the
		/// forms reckon at 22 per cent of the minimum wage.
		/// </summary>
		public const int Zo10 = 18;

		/// <summary>
		/// The codes a new row of table 9 (category ZO, code ZIC) and of table 10 (code ZIC) starts with: no file of the
		/// tree names them, so a new row starts with none and the user picks them from the books hbpfu01/hbpfu02, as
		/// the rows' forms do.
		/// </summary>
		public static readonly object Zo9 = DBNull.Value;
		public static readonly object Zic9 = DBNull.Value;
		public static readonly object Zic10 = DBNull.Value;

		/// <summary>True for an empty value or a whole positive number (a code of a directory); message otherwise.</summary>
		private static bool CheckCode(string value, string name, out string message)
		{
			message = string.Empty;
			string text = (value ?? string.Empty).Trim();
			int code;
			if (text.Length == 0 || (int.TryParse(text, out code) && code > 0))
				return true;
			message = name + " має бути цілим додатним числом: " + text;
			return false;
		}

		private const string ZoName = "Код категорії застрахованої особи";
		private const string ZicName = "Код типу нарахувань";
		private const string PayTpName = "Код типу нарахування";

		/// <summary>The insured person's category (ZO) of a row of the contribution report.</summary>
		public static bool CheckZOSC(string zo, DateTime perDate, out string message)
		{
			return CheckCode(zo, ZoName, out message);
		}

		/// <summary>The insured person's category (ZO) of table 8 (from the report's date).</summary>
		public static bool CheckZOSC_TAB8(string zo, DateTime? perDate, out string message)
		{
			return CheckCode(zo, ZoName, out message);
		}

		/// <summary>The insured person's category (ZO) of appendix 5.</summary>
		public static bool Check5DZOSC(string zo, DateTime perDate, out string message)
		{
			return CheckCode(zo, ZoName, out message);
		}

		public static bool CheckTAB1ZO_10(string zo, out string message)
		{
			return CheckCode(zo, ZoName, out message);
		}

		public static bool CheckTAB1ZO_06_07(string zo, out string message)
		{
			return CheckCode(zo, ZoName, out message);
		}

		public static bool CheckTAB1ZIC_06_07(string zic, out string message)
		{
			return CheckCode(zic, ZicName, out message);
		}

		/// <summary>The type of accrual (TAB1_PAY_TP) of table 7; the message is added to.</summary>
		public static bool CheckTAB1PAY_TP_07(string payTp, ref string message)
		{
			string text;
			if (CheckCode(payTp, PayTpName, out text))
				return true;
			message += text;
			return false;
		}

		/// <summary>The insured person's category (ZO) of table 9 of the monthly personification; the message is added to.</summary>
		public static bool CheckTAB1ZO_09(string zo, ref string message)
		{
			return AddCheck(zo, ZoName, ref message);
		}

		/// <summary>The type of accrual (ZIC) of table 9; the message is added to.</summary>
		public static bool CheckTAB1ZIC_09(string zic, ref string message)
		{
			return AddCheck(zic, ZicName, ref message);
		}

		/// <summary>The type of accrual (ZIC) of table 10 (the soldiers); the message is added to.</summary>
		public static bool CheckTAB1ZIC_10(string zic, ref string message)
		{
			return AddCheck(zic, ZicName, ref message);
		}

		private static bool AddCheck(string value, string name, ref string message)
		{
			string text;
			if (CheckCode(value, name, out text))
				return true;
			message += text;
			return false;
		}

		/// <summary>
		/// The category's dates and the type of accrual leave the message as it is: which categories stand on which
		/// dates and with which accruals is what the categories' directory (hbpfu02, by the report's date) holds, and
		/// the grids choose the code from it.
		/// </summary>
		public static void CheckZODate(int zo, DateTime paymentDate, ref string message)
		{
		}

		public static void CheckZOWithPay(int zo, string payType, ref string message)
		{
		}

		/// <summary>
		/// The sum within the maximum of the contribution base (SUM_MAX) cannot be more than the whole sum accrued
		/// (SUM_TOTAL), compared by size (a recalculation row holds them negative); an empty sum passes.
		/// </summary>
		public static bool CheckSumSC(MELVILIA.Document.Data.IDocumentRow row, out string message)
		{
			return CheckSums(row.GetValue("SUM_TOTAL"), row.GetValue("SUM_MAX"), out message);
		}

		/// <summary>The same for a row of the monthly personification (TAB1_SUM_TOTAL, TAB1_SUM_MAX).</summary>
		public static bool CheckSum(System.Data.DataRowView row, out string message)
		{
			return CheckSums(row["TAB1_SUM_TOTAL"], row["TAB1_SUM_MAX"], out message);
		}

		private static bool CheckSums(object total, object max, out string message)
		{
			message = string.Empty;
			if (total == null || total == DBNull.Value || max == null || max == DBNull.Value)
				return true;
			if (Math.Abs(Convert.ToDecimal(max)) <= Math.Abs(Convert.ToDecimal(total)))
				return true;
			message = "Сума в межах максимальної величини не може перевищувати загальну суму нарахувань";
			return false;
		}

		/// <summary>
		/// The time of the special length of service (table 8) of a row: days of one month (up to 31), hours of a day
		/// (up to 24) and minutes of an hour (less than 60), none below zero; the message is added to.
		/// </summary>
		public static bool CheckPeriod_08(System.Data.DataRowView row, ref string message)
		{
			return CheckTime(row, "TAB1_DAYS", "TAB1_HH", "TAB1_MM", ref message);
		}

		public static bool CheckPeriod_08SC(System.Data.DataRowView row, ref string message)
		{
			return CheckTime(row, "DAYS", "HH", "MM", ref message);
		}

		private static bool CheckTime(System.Data.DataRowView row, string days, string hours, string minutes, ref string message)
		{
			if (!CheckRange(row, days, 31, "Кількість днів", ref message))
				return false;
			if (!CheckRange(row, hours, 24, "Кількість годин", ref message))
				return false;
			return CheckRange(row, minutes, 59, "Кількість хвилин", ref message);
		}

		private static bool CheckRange(System.Data.DataRowView row, string column, int max, string name, ref string message)
		{
			if (!row.DataView.Table.Columns.Contains(column) || row[column] == DBNull.Value)
				return true;
			decimal value = Convert.ToDecimal(row[column]);
			if (value >= 0 && value <= max)
				return true;
			message += string.Format("{0} має бути від 0 до {1}", name, max);
			return false;
		}

		/// <summary>
		/// Takes away the "БК" that FormatINN puts in front of a passport series, so the passport is found under
		/// its own number; any other value passes unchanged.
		/// </summary>
		public static string DropPassportBK(string inn)
		{
			string value = inn ?? string.Empty;
			if (System.Text.RegularExpressions.Regex.IsMatch(value, "^БК[А-ЯІЇЄҐа-яіїєґ]{2}[0-9]{6}$"))
				return value.Substring(2);
			return value;
		}
	}
}
