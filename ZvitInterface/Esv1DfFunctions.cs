using System;

namespace ZvitInterface
{
	/// <summary>
	/// The forms of the joint report of the single contribution and the income of persons (ЄСВ and 1ДФ): the report's
	/// main part of group J05001 (F05001 of a person), J0500106 its 6th version, and its appendixes 1 to 6 of groups
	/// J05101 to J05106 (J0510106 ... J0510606), as the role's blanks of the report list them.
	/// </summary>
	[Serializable]
	public class Esv1DfFunctions
	{
		/// <summary>The group of the report's main part (without its J or F).</summary>
		private const string YrGroup = "05001";

		/// <summary>The group of appendix <paramref name="dod"/> (without its J or F).</summary>
		private static string DodGroup(int dod)
		{
			return "0510" + dod;
		}

		/// <summary>The form's group without its first letter: the 2nd to the 6th character of its character code.</summary>
		private static string GroupOf(long formCode)
		{
			return GroupOf(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}

		private static string GroupOf(string charCode)
		{
			if (charCode == null || charCode.Length < 6 || (charCode[0] != 'J' && charCode[0] != 'F'))
				return string.Empty;
			return charCode.Substring(1, 5);
		}

		/// <summary>
		/// The form of the group that stands for the current month (J of an organisation, F of a person); the forms of
		/// the report are one for all the period types.
		/// </summary>
		private static long GetActualByGroup(string group, bool isJur)
		{
			return ObjHelper.GetReps.GetFormCodeByGrpCode((isJur ? "J" : "F") + group, false, false,
				new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));
		}

		public static bool IsYrForm(long formCode) { return GroupOf(formCode) == YrGroup; }
		public static bool IsYrForm(string charCode) { return GroupOf(charCode) == YrGroup; }
		public static bool IsDod1Form(long formCode) { return GroupOf(formCode) == DodGroup(1); }
		public static bool IsDod2Form(long formCode) { return GroupOf(formCode) == DodGroup(2); }
		public static bool IsDod3Form(long formCode) { return GroupOf(formCode) == DodGroup(3); }
		public static bool IsDod4Form(long formCode) { return GroupOf(formCode) == DodGroup(4); }
		public static bool IsDod5Form(long formCode) { return GroupOf(formCode) == DodGroup(5); }
		public static bool IsDod6Form(long formCode) { return GroupOf(formCode) == DodGroup(6); }

		/// <summary>The report's main part or one of its appendixes.</summary>
		public static bool IsEsv1DfForm(long formCode)
		{
			string group = GroupOf(formCode);
			if (group == YrGroup)
				return true;
			for (int dod = 1; dod <= 6; dod++)
				if (group == DodGroup(dod))
					return true;
			return false;
		}

		/// <summary>The current form of the same part of the report; the form itself when it is not of the report.</summary>
		public static int GetActualFormCode(long formCode, bool isJur, EPeriodType perType)
		{
			return (int)(IsEsv1DfForm(formCode) ? GetActualByGroup(GroupOf(formCode), isJur) : formCode);
		}

		public static WellKnownFormCodes GetActualYrFomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(YrGroup, isJur); }
		public static WellKnownFormCodes GetActualDod1FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(1), isJur); }
		public static WellKnownFormCodes GetActualDod2FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(2), isJur); }
		public static WellKnownFormCodes GetActualDod3FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(3), isJur); }
		public static WellKnownFormCodes GetActualDod4FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(4), isJur); }
		public static WellKnownFormCodes GetActualDod5FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(5), isJur); }
		public static WellKnownFormCodes GetActualDod6FomCode(bool isJur, EPeriodType perType) { return (WellKnownFormCodes)GetActualByGroup(DodGroup(6), isJur); }
	}
}
