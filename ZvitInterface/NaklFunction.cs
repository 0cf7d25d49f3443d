using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklFunction
	{
		public static readonly DateTime Date01012011 = new DateTime(2011, 1, 1);
		public static readonly DateTime Date01012012 = new DateTime(2012, 1, 1);
		public static readonly DateTime Date01012014 = new DateTime(2014, 1, 1);
		public static readonly DateTime Date01012015 = new DateTime(2015, 1, 1);
		public static readonly DateTime Date01012016 = new DateTime(2016, 1, 1);
		public static readonly DateTime Date01022015 = new DateTime(2015, 2, 1);
		public static readonly DateTime Date01032012 = new DateTime(2012, 3, 1);
		public static readonly DateTime Date01032013 = new DateTime(2013, 3, 1);
		public static readonly DateTime Date01032014 = new DateTime(2014, 3, 1);
		public static readonly DateTime Date01042014 = new DateTime(2014, 4, 1);
		public static readonly DateTime Date01122014 = new DateTime(2014, 12, 1);

		/// <summary>The groups of forms named by their codes, of the organisation (J) and of the person (F).</summary>
		public const string GRPJ13601 = "J13601";
		public const string GRPF13601 = "F13601";
		public const string GRPJ13033 = "J13033";
		public const string GRPF13033 = "F13033";

		/// <summary>The group codes of the tax invoice (ПН) forms, of the organisation and of the person.</summary>
		private static readonly string[] PNGroupCodes = { "J12010", "F12010" };

		/// <summary>The group codes of the forms of Appendix 2, the invoice's correction (РК).</summary>
		private static readonly string[] D2GroupCodes = { "J12012", "F12012" };

		/// <summary>The group codes of the forms of the register of tax invoices (РНН), whose data lie in FJ1201501_MAIN.</summary>
		private static readonly string[] RNNGroupCodes = { "J12015", "F12015" };

		/// <summary>The form's group code: the first six characters of its character code (J1201008 is of J12010).</summary>
		private static string GetGroupCode(long formCode)
		{
			return GetGroupCode(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}

		private static string GetGroupCode(string charCode)
		{
			return charCode == null || charCode.Length < 6 ? string.Empty : charCode.Substring(0, 6).ToUpperInvariant();
		}

		public static bool IsPNForm(long formCode)
		{
			return IsPNForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}

		public static bool IsPNForm(string charCode)
		{
			return Array.IndexOf(PNGroupCodes, GetGroupCode(charCode)) >= 0;
		}

		public static bool IsD2Form(long formCode)
		{
			return IsD2Form(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}

		public static bool IsD2Form(string charCode)
		{
			return Array.IndexOf(D2GroupCodes, GetGroupCode(charCode)) >= 0;
		}

		/// <summary>A tax invoice or its correction.</summary>
		public static bool IsNaklForm(long formCode)
		{
			return IsNaklForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode));
		}

		/// <summary>A tax invoice or its correction, by its character code.</summary>
		public static bool IsNaklForm(string charCode)
		{
			string groupCode = GetGroupCode(charCode);
			return Array.IndexOf(PNGroupCodes, groupCode) >= 0 || Array.IndexOf(D2GroupCodes, groupCode) >= 0;
		}

		/// <summary>A form of the register of tax invoices (РНН).</summary>
		public static bool IsRNNForm(long formCode)
		{
			return Array.IndexOf(RNNGroupCodes, GetGroupCode(formCode)) >= 0;
		}

		/// <summary>A form of the register of tax invoices (РНН), by its character code (ZTemplateImplData.IsRNNForm).</summary>
		internal static bool IsRNNCharCode(string charCode)
		{
			return Array.IndexOf(RNNGroupCodes, GetGroupCode(charCode)) >= 0;
		}

		/// <summary>
		/// A tax invoice or its correction of a form above the 7th: the version, the last two characters of the
		/// character code (J1201008 is the 8th), is greater than 7.
		/// </summary>
		public static bool IsHigherThen7NaklForm(long formCode)
		{
			if (!IsNaklForm(formCode))
				return false;
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			int version;
			return int.TryParse(charCode.Substring(charCode.Length - 2), out version) && version > 7;
		}
	
		/// <summary>A document of any file (the MULTIDOC and 2SIDEDOC templates), which has no form of its own.</summary>
		public static bool IsEveryDoc(string charCode)
		{
			return charCode == "MULTIDOC" || charCode == "2SIDEDOC";
		}

		/// <summary>A bank document (statements and their parts), whose templates' codes start with BANK.</summary>
		public static bool IsBankDoc(string charCode)
		{
			return charCode != null && charCode.StartsWith("BANK", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The field of the document's number: N2_1 of the tax invoice and its correction, NUM of the other forms.</summary>
		public static string GetNumFieldName(long formCode)
		{
			return IsNaklForm(formCode) ? "N2_1" : "NUM";
		}

		/// <summary>The field of the document's date: N11 of the tax invoice, N15 of its correction, DATE of the other forms.</summary>
		public static string GetDateFieldName(long formCode)
		{
			if (IsD2Form(formCode))
				return "N15";
			return IsPNForm(formCode) ? "N11" : "DATE";
		}

		/// <summary>
		/// The branches of an SQL "case" on a card's form code (C.FORM) that give the form's character code: the
		/// character code is read from the forms table (FORM) by the form's code.
		/// </summary>
		public static string GetCharCodesExpression()
		{
			return " when C.FORM then ( select F.CHARCODE from FORM F where F.CODE = C.FORM ) ";
		}

		/// <summary>The values as an SQL list: "1, 2, 3".</summary>
		public static string GetJoinedVals<T>(System.Collections.Generic.IEnumerable<T> values)
		{
			return string.Join(", ", values);
		}

		/// <summary>A form of group J13920 or F13920, by the group code.</summary>
		public static bool isFJ13920(string grpCode)
		{
			return grpCode == "J13920" || grpCode == "F13920";
		}

		/// <summary>A form of group J13910.</summary>
		public static bool IsGovCertRegJ13910(long formCode)
		{
			return GetGroupCode(formCode) == "J13910";
		}

		/// <summary>
		/// Whether the form, by its code or by its character code, is a form that the request register takes as the
		/// request (<paramref name="answer"/> false) or the answer (true) of the request type: the request's form is the one
		/// the register names current for the type, of the organisation or of the person, the answer's form the one it
		/// names the answer of that form.
		/// </summary>
		private static bool IsGovQryForm(int type, long? formCode, string charCode, bool answer)
		{
			IGovQry govQry = ObjHelper.GetGovQry;
			foreach (bool isJur in new[] { true, false })
			{
				long typeForm = govQry.GetCurrentFormCodeForType(type, isJur);
				if (typeForm > 0 && answer)
					typeForm = govQry.GetFormAnswerCode(typeForm);
				if (typeForm <= 0)
					continue;
				if (formCode.HasValue && formCode.Value == typeForm)
					return true;
				if (!string.IsNullOrEmpty(charCode)
					&& string.Equals(ObjHelper.GetReps.GetCHARCODEByFormCode(typeForm), charCode, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>The form is the request of the given request type.</summary>
		public static bool isRequestGovQry(GovQryType type, long? formCode, string charCode = null)
		{
			return IsGovQryForm((int)type, formCode, charCode, false);
		}

		/// <summary>The form is the answer to the request of the given request type.</summary>
		public static bool isAnswerGovQry(GovQryType type, long? formCode, string charCode = null)
		{
			return IsGovQryForm((int)type, formCode, charCode, true);
		}

		/// <summary>The request types that the request register lists, of organisations and of persons.</summary>
		private static System.Collections.Generic.IEnumerable<int> GovQryReqTypes()
		{
			IGovQry govQry = ObjHelper.GetGovQry;
			var types = new System.Collections.Generic.HashSet<int>();
			foreach (bool isJur in new[] { true, false })
				foreach (int type in govQry.GetGovQryReqTypes(isJur).Keys)
					types.Add(type);
			return types;
		}

		/// <summary>The form is the request of one of the request types that the register lists.</summary>
		public static bool isRequestGovQryMainTypes(long? formCode, string charCode = null)
		{
			foreach (int type in GovQryReqTypes())
				if (IsGovQryForm(type, formCode, charCode, false))
					return true;
			return false;
		}

		/// <summary>The form is the answer to a request of one of the request types that the register lists.</summary>
		public static bool IsAnswerGovQryMainTypes(long? formCode, string charCode = null)
		{
			foreach (int type in GovQryReqTypes())
				if (IsGovQryForm(type, formCode, charCode, true))
					return true;
			return false;
		}
	}
}
