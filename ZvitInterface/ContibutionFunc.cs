using System;

namespace ZvitInterface
{
	/// <summary>
	/// The forms of the contribution reports (ЄСВ) and their tabs. A form's character code reads E0RTTV01: R the report
	/// (4 to 7), TT its tab (00 the report's main part, its "Yrl"; 01 to 09 the tabs), V the version letter (C, D, E, F,
	/// G, H, I, in this order: E0701D01 is the old tab 1 of report 7, E0701E01 the new one), as the forms the report
	/// view and the copy of a period name them.
	/// </summary>
	[Serializable]
	public class ContibutionFunc
	{
		public static readonly DateTime DTContributionFrom01_11 = new DateTime(2011, 1, 1);
		public static readonly DateTime DTContributionFrom09_11 = new DateTime(2011, 9, 1);
		public static readonly DateTime DTContributionFrom01_12 = new DateTime(2012, 1, 1);

		/// <summary>The version letters of the contribution forms, the newest first.</summary>
		private const string Versions = "IHGFEDC";

		/// <summary>The forms of the earlier contribution reports (the forms of the Pension Fund, P0RTTB01, and the tax
		/// forms 30004 and 3040T), as the report view counts them among the contribution forms.</summary>
		private static readonly string[] OtherContributionForms =
		{
			"P0400B01", "P0401B01", "P0402B01", "P0403B01", "P0404B01", "P0405B01", "P0406B01", "P0407B01", "P0408B01",
			"P0409B01", "P0410B01", "P0500B01", "P0501B01", "P0502B01", "P0503B01", "P0504B01", "P0505B01", "P0600B01",
			"P0601B01", "P0800B01", "P0801B01",
			"F3000408", "J3000408", "J3040108", "F3040108", "J3040208", "F3040208", "J3040308", "F3040308", "J3040408",
			"F3040408", "J3040508", "F3040508", "J3040708", "F3040708", "J3040908", "F3040908"
		};

		private static string CharCode(long formCode)
		{
			return ObjHelper.GetReps.GetCHARCODEByFormCode(formCode) ?? string.Empty;
		}

		/// <summary>A form of tab <paramref name="tab"/> of contribution report <paramref name="report"/>, of any version.</summary>
		private static bool IsTab(string charCode, int report, int tab)
		{
			return charCode != null && charCode.Length == 8 && charCode.StartsWith("E0" + report + tab.ToString("00"))
				&& Versions.IndexOf(charCode[5]) >= 0 && charCode.EndsWith("01");
		}

		/// <summary>A form of tab <paramref name="tab"/> of report <paramref name="report"/> of the given versions.</summary>
		private static bool IsTab(string charCode, int report, int tab, string versions)
		{
			return IsTab(charCode, report, tab) && versions.IndexOf(charCode[5]) >= 0;
		}

		/// <summary>
		/// The form of tab <paramref name="tab"/> of report <paramref name="report"/> that stands for the period: the newest
		/// version that the forms register knows and holds for the period; 0 when none does.
		/// </summary>
		private static int GetTabByPeriod(int report, int tab, DateTime perDate)
		{
			IReps reps = ObjHelper.GetReps;
			foreach (char version in Versions)
			{
				long formCode = reps.GetFormCodeByCHARCODE("E0" + report + tab.ToString("00") + version + "01");
				FormInfo formInfo;
				DateTime? periodFrom;
				if (formCode > 0 && reps.GetFormInfo(formCode, null, perDate, out formInfo, out periodFrom))
					return (int)formCode;
			}
			return 0;
		}

		/// <summary>A form of the contribution reports 4 to 7 or of the earlier contribution forms.</summary>
		public static bool IsContributionForm(string charCode)
		{
			if (charCode == null)
				return false;
			for (int report = 4; report <= 7; report++)
				for (int tab = 0; tab <= 9; tab++)
					if (IsTab(charCode, report, tab))
						return true;
			return Array.IndexOf(OtherContributionForms, charCode) >= 0;
		}

		public static bool IsContributionForm(long formCode)
		{
			return IsContributionForm(CharCode(formCode));
		}

		/// <summary>
		/// A form of the Pension Fund's earlier reports (P0RTTB01), which from 2011 go to it no more through TELDANEX: its
		/// sending asks the user first (GalsaRix.NoSendTELDANEXYear2011).
		/// </summary>
		public static bool IsNoSendTeldanexForm(long formCode)
		{
			string charCode = CharCode(formCode);
			return charCode.StartsWith("P0") && Array.IndexOf(OtherContributionForms, charCode) >= 0;
		}

		/// <summary>The main part (tab 00, the "Yrl") of a contribution report.</summary>
		public static bool IsContributionFormYrl(string charCode)
		{
			return IsYrlContribution4(charCode) || IsYrlContribution5(charCode) || IsYrlContribution6(charCode) || IsYrlContribution7(charCode);
		}

		public static bool IsContributionFormYrl(long formCode)
		{
			return IsContributionFormYrl(CharCode(formCode));
		}

		/// <summary>A contribution form that is not a report's main part.</summary>
		public static bool IsContributionFormWoutYrl(string charCode)
		{
			return IsContributionForm(charCode) && !IsContributionFormYrl(charCode);
		}

		public static bool IsYrlContribution4(string charCode) { return IsTab(charCode, 4, 0); }
		public static bool IsYrlContribution4(long formCode) { return IsYrlContribution4(CharCode(formCode)); }
		public static bool IsYrlContribution5(string charCode) { return IsTab(charCode, 5, 0); }
		public static bool IsYrlContribution5(long formCode) { return IsYrlContribution5(CharCode(formCode)); }
		public static bool IsYrlContribution6(string charCode) { return IsTab(charCode, 6, 0); }
		public static bool IsYrlContribution6(long formCode) { return IsYrlContribution6(CharCode(formCode)); }
		public static bool IsYrlContribution7(string charCode) { return IsTab(charCode, 7, 0); }
		public static bool IsYrlContribution7(long formCode) { return IsYrlContribution7(CharCode(formCode)); }

		public static bool IsTab1Contribution4(string charCode) { return IsTab(charCode, 4, 1); }
		public static bool IsTab1Contribution4(long formCode) { return IsTab1Contribution4(CharCode(formCode)); }
		public static bool IsTab2Contribution4(string charCode) { return IsTab(charCode, 4, 2); }
		public static bool IsTab2Contribution4(long formCode) { return IsTab2Contribution4(CharCode(formCode)); }
		public static bool IsTab3Contribution4(string charCode) { return IsTab(charCode, 4, 3); }
		public static bool IsTab3Contribution4(long formCode) { return IsTab3Contribution4(CharCode(formCode)); }
		public static bool IsTab4Contribution4(string charCode) { return IsTab(charCode, 4, 4); }
		public static bool IsTab4Contribution4(long formCode) { return IsTab4Contribution4(CharCode(formCode)); }
		public static bool IsTab5Contribution4(string charCode) { return IsTab(charCode, 4, 5); }
		public static bool IsTab5Contribution4(long formCode) { return IsTab5Contribution4(CharCode(formCode)); }
		public static bool IsTab6Contribution4(string charCode) { return IsTab(charCode, 4, 6); }
		public static bool IsTab6Contribution4(long formCode) { return IsTab6Contribution4(CharCode(formCode)); }
		public static bool IsTab7Contribution4(string charCode) { return IsTab(charCode, 4, 7); }
		public static bool IsTab7Contribution4(long formCode) { return IsTab7Contribution4(CharCode(formCode)); }
		public static bool IsTab8Contribution4(string charCode) { return IsTab(charCode, 4, 8); }
		public static bool IsTab8Contribution4(long formCode) { return IsTab8Contribution4(CharCode(formCode)); }
		public static bool IsTab9Contribution4(string charCode) { return IsTab(charCode, 4, 9); }
		public static bool IsTab9Contribution4(long formCode) { return IsTab9Contribution4(CharCode(formCode)); }

		public static bool IsTab1Contribution5(string charCode) { return IsTab(charCode, 5, 1); }
		public static bool IsTab1Contribution5(long formCode) { return IsTab1Contribution5(CharCode(formCode)); }

		/// <summary>Tab 2 of report 5 in its first version (D), read as report 7's tab 1 is, old D and new E.</summary>
		public static bool IsTab2Contribution5_Old(string charCode) { return IsTab(charCode, 5, 2, "D"); }
		public static bool IsTab2Contribution5_Old(long formCode) { return IsTab2Contribution5_Old(CharCode(formCode)); }

		/// <summary>Tab 2 of report 5 in a version after the first.</summary>
		public static bool IsTab2Contribution5_New(string charCode) { return IsTab(charCode, 5, 2, "EFGHI"); }
		public static bool IsTab2Contribution5_New(long formCode) { return IsTab2Contribution5_New(CharCode(formCode)); }

		public static bool IsTab3Contribution5(string charCode) { return IsTab(charCode, 5, 3); }
		public static bool IsTab3Contribution5(long formCode) { return IsTab3Contribution5(CharCode(formCode)); }
		public static bool IsTab6Contribution5(string charCode) { return IsTab(charCode, 5, 6); }
		public static bool IsTab6Contribution5(long formCode) { return IsTab6Contribution5(CharCode(formCode)); }

		public static bool IsTab1Contribution6(string charCode) { return IsTab(charCode, 6, 1); }
		public static bool IsTab1Contribution6(long formCode) { return IsTab1Contribution6(CharCode(formCode)); }
		public static bool IsTab3Contribution6(string charCode) { return IsTab(charCode, 6, 3); }
		public static bool IsTab3Contribution6(long formCode) { return IsTab3Contribution6(CharCode(formCode)); }
		public static bool IsTab4Contribution6(string charCode) { return IsTab(charCode, 6, 4); }
		public static bool IsTab4Contribution6(long formCode) { return IsTab4Contribution6(CharCode(formCode)); }

		/// <summary>Tab 1 of report 7 in its old form, E0701D01.</summary>
		public static bool IsTab1Contribution7_Old(string charCode) { return IsTab(charCode, 7, 1, "CD"); }
		public static bool IsTab1Contribution7_Old(long formCode) { return IsTab1Contribution7_Old(CharCode(formCode)); }

		/// <summary>Tab 1 of report 7 in its new form, E0701E01 and later.</summary>
		public static bool IsTab1Contribution7_New(string charCode) { return IsTab(charCode, 7, 1, "EFGHI"); }
		public static bool IsTab1Contribution7_New(long formCode) { return IsTab1Contribution7_New(CharCode(formCode)); }

		/// <summary>Whether the forms register holds the form for the period.</summary>
		public static bool IsActualContribution(long formCode, DateTime perDate)
		{
			FormInfo formInfo;
			DateTime? periodFrom;
			return ObjHelper.GetReps.GetFormInfo(formCode, null, perDate, out formInfo, out periodFrom);
		}

		/// <summary>A form of report 4 that the forms register holds for the period.</summary>
		public static bool IsActualContribution4(long formCode, DateTime perDate)
		{
			string charCode = CharCode(formCode);
			for (int tab = 0; tab <= 9; tab++)
				if (IsTab(charCode, 4, tab))
					return IsActualContribution(formCode, perDate);
			return false;
		}

		/// <summary>The character code of report 4's main part that stands for the period.</summary>
		public static string GetYrl4CharCodeByPeriod(DateTime perDate, bool isJur)
		{
			return CharCode(GetYrl4ByPeriod(perDate, isJur));
		}

		/// <summary>
		/// The form of the same report and tab that stands for the period; the form itself when it is no contribution form
		/// or no version stands for the period. The firm's kind does not choose among the contribution forms, which are one
		/// for organisations and persons.
		/// </summary>
		public static int GetActualContribution(long formCode, bool isJur, bool isIndFOP, DateTime perDate)
		{
			string charCode = CharCode(formCode);
			for (int report = 4; report <= 7; report++)
				for (int tab = 0; tab <= 9; tab++)
					if (IsTab(charCode, report, tab))
					{
						int actual = GetTabByPeriod(report, tab, perDate);
						return actual > 0 ? actual : (int)formCode;
					}
			return (int)formCode;
		}

		public static int GetYrl4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 0, perDate); }
		public static int GetYrl5ByPeriod(DateTime perDate, bool isIndFOP) { return GetTabByPeriod(5, 0, perDate); }
		public static int GetYrl6ByPeriod(DateTime perDate) { return GetTabByPeriod(6, 0, perDate); }
		public static int GetYrl7ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(7, 0, perDate); }
		public static int GetTab5_4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 5, perDate); }
		public static int GetTab6_4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 6, perDate); }
		public static int GetTab7_4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 7, perDate); }
		public static int GetTab8_4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 8, perDate); }
		public static int GetTab9_4ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(4, 9, perDate); }
		public static int GetTab1_6ByPeriod(DateTime perDate) { return GetTabByPeriod(6, 1, perDate); }
		public static int GetTab3_6ByPeriod(DateTime perDate) { return GetTabByPeriod(6, 3, perDate); }
		public static int GetTab1_7ByPeriod(DateTime perDate, bool isJur) { return GetTabByPeriod(7, 1, perDate); }
	}
}
