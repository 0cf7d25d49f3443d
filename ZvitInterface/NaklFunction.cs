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

		/// <summary>
		/// The kinds of the waybill's primary documents (the X10 10-70 and 10-71 forms, those the waybill register treats
		/// as primary documents), as an SQL list of their SDOCTYPE codes: the excise production register's query option.
		/// </summary>
		public static readonly string WayBillPrimaryDocs = GetJoinedVals(new[] { (int)SDoc.PrimaryDocX10_10_70, (int)SDoc.PrimaryDocX10_10_71 });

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

		/// <summary>The field of the person who drew up the tax invoice (ПН's N10).</summary>
		public const string RespPersonField = "N10";

		/// <summary>The field of the person who drew up the excise invoice (HBOS of the excise forms).</summary>
		public const string RespPersonFieldExcise = "HBOS";

		/// <summary>The group codes of the answer to an information card (the request register's J13201/F13201 pair).</summary>
		public const string GRPCODEJAnswerInfoCard = "J13201";
		public const string GRPCODEFAnswerInfoCard = "F13201";

		/// <summary>The FSS forms' character codes: the main forms and their additions (none of the tree names one).</summary>
		public static readonly string[] lstFSSMain = new string[0];
		public static readonly string[] lstFssDod = new string[0];

		/// <summary>The groups of the fuel excise invoice (Акцизна накладна форми П) and of its correction.</summary>
		private static readonly string[] FuelExciseInvoiceGroups = { "J12032", "F12032" };
		private static readonly string[] FuelExciseUpdateGroups = { "J12033", "F12033" };

		/// <summary>The groups of the alcohol excise invoice (Акцизна накладна форми С) and of its correction.</summary>
		private static readonly string[] AlcoExciseInvoiceGroups = { "J12034", "F12034" };
		private static readonly string[] AlcoExciseUpdateGroups = { "J12035", "F12035" };

		/// <summary>The groups of the excise invoice and its correction of the older kind (J12110/J12112, numbered as J12010/J12012).</summary>
		private static readonly string[] OldExciseInvoiceGroups = { "J12110", "F12110" };
		private static readonly string[] OldExciseUpdateGroups = { "J12112", "F12112" };

		/// <summary>The groups of the e-waybill (ТТН) forms that PDRstUtils.AddWayBillDoc creates.</summary>
		private static readonly string[] WaybillGroups = { "J12041", "J12042", "F12041", "F12042" };

		/// <summary>The groups of the VAT declaration.</summary>
		private static readonly string[] VatDeclarationGroups = { "J02001", "F02001" };

		private static bool InGroups(string[] groups, long formCode)
		{
			return Array.IndexOf(groups, GetGroupCode(formCode)) >= 0;
		}

		private static bool InGroups(string[] groups, string charCode)
		{
			return Array.IndexOf(groups, GetGroupCode(charCode)) >= 0;
		}

		public static bool IsFuelExciseInvoice(long formCode) { return InGroups(FuelExciseInvoiceGroups, formCode); }
		public static bool IsFuelExciseInvoice(string charCode) { return InGroups(FuelExciseInvoiceGroups, charCode); }
		public static bool IsFuelExciseUpdate(long formCode) { return InGroups(FuelExciseUpdateGroups, formCode); }
		public static bool IsFuelExciseUpdate(string charCode) { return InGroups(FuelExciseUpdateGroups, charCode); }
		public static bool IsAlcoExciseInvoice(long formCode) { return InGroups(AlcoExciseInvoiceGroups, formCode); }
		public static bool IsAlcoExciseInvoice(string charCode) { return InGroups(AlcoExciseInvoiceGroups, charCode); }
		public static bool IsAlcoExciseUpdate(long formCode) { return InGroups(AlcoExciseUpdateGroups, formCode); }
		public static bool IsAlcoExciseUpdate(string charCode) { return InGroups(AlcoExciseUpdateGroups, charCode); }
		public static bool IsOldExciseInvoice(long formCode) { return InGroups(OldExciseInvoiceGroups, formCode); }
		public static bool IsOldExciseInvoice(string charCode) { return InGroups(OldExciseInvoiceGroups, charCode); }
		public static bool IsOldExciseUpdate(long formCode) { return InGroups(OldExciseUpdateGroups, formCode); }
		public static bool IsOldExciseUpdate(string charCode) { return InGroups(OldExciseUpdateGroups, charCode); }

		/// <summary>The fuel excise invoice or its correction.</summary>
		public static bool IsFuelExciseForm(long formCode) { return IsFuelExciseForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool IsFuelExciseForm(string charCode) { return IsFuelExciseInvoice(charCode) || IsFuelExciseUpdate(charCode); }

		/// <summary>The alcohol excise invoice or its correction.</summary>
		public static bool IsAlcoExciseForm(long formCode) { return IsAlcoExciseForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool IsAlcoExciseForm(string charCode) { return IsAlcoExciseInvoice(charCode) || IsAlcoExciseUpdate(charCode); }

		/// <summary>An excise invoice of any kind.</summary>
		public static bool IsExciseInvoice(long formCode) { return IsExciseInvoice(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool IsExciseInvoice(string charCode)
		{
			return IsOldExciseInvoice(charCode) || IsFuelExciseInvoice(charCode) || IsAlcoExciseInvoice(charCode);
		}

		/// <summary>A correction of an excise invoice of any kind.</summary>
		public static bool IsExciseUpdate(long formCode) { return IsExciseUpdate(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool IsExciseUpdate(string charCode)
		{
			return IsOldExciseUpdate(charCode) || IsFuelExciseUpdate(charCode) || IsAlcoExciseUpdate(charCode);
		}

		/// <summary>A form of the excise subsystem: an excise invoice or its correction.</summary>
		public static bool IsExciseForm(long formCode) { return IsExciseForm(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool IsExciseForm(string charCode) { return IsExciseInvoice(charCode) || IsExciseUpdate(charCode); }

		/// <summary>
		/// A form that both the excise subsystem and the reports take: the group J02109 (the excise register offers its
		/// linked documents beside the fuel excise invoice's).
		/// </summary>
		public static bool IsBothExciseAndZvitCharcode(string charCode)
		{
			string groupCode = GetGroupCode(charCode);
			return groupCode == "J02109" || groupCode == "F02109";
		}

		/// <summary>
		/// A covering document: one that is sent to the partner or the tax office and registered (the tax invoice, its
		/// correction, the excise invoice and its correction), whose number the numbering gives and whose drawer is
		/// checked against the signers.
		/// </summary>
		public static bool IsCoveringForm(long formCode)
		{
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			return IsNaklForm(charCode) || IsExciseForm(charCode);
		}

		public static bool IsCoveringForm(string charCode)
		{
			return IsNaklForm(charCode) || IsExciseForm(charCode);
		}

		/// <summary>No form that the tree names skips the drawer's check.</summary>
		public static bool SkipSignerCheck(long formCode)
		{
			return false;
		}

		/// <summary>
		/// The subsystem whose rights (SubSystemAccessShared) govern the actions on a form's documents: the excise
		/// invoices', the e-waybills', else the tax invoices'.
		/// </summary>
		public static SubSystems GetSubSystem(long formCode)
		{
			if (IsExciseForm(formCode))
				return SubSystems.Excise;
			if (IsWaybill(formCode))
				return SubSystems.NaklWayBill;
			return SubSystems.Nakl;
		}

		/// <summary>An e-waybill (ТТН) form.</summary>
		public static bool IsWaybill(long formCode) { return InGroups(WaybillGroups, formCode); }
		public static bool IsWaybill(string charCode) { return InGroups(WaybillGroups, charCode); }

		/// <summary>The forms of the excise licences, requests, refills, inventory acts and data of the e-excise system: the tree names none of their codes.</summary>
		public static bool IsExicseLicenseForm(long formCode) { return false; }
		public static bool IsExciseLicenseFuelRequestForm(long formCode) { return false; }
		public static bool IsExciseLicenceAnswerForm(string charCode) { return false; }
		public static bool IsExciseLicenceFuelAnswerForm(string charCode) { return false; }
		public static bool IsExciseLicenseAnswerGeneralForm(string charCode) { return false; }
		public static bool IsExciseLicenseFuelAnswerGeneralForm(string charCode) { return false; }
		public static bool IsExciseRequest(long formCode) { return false; }
		public static bool IsExciseRequest(string charCode) { return false; }
		public static bool IsRefillRequest(long formCode) { return false; }
		public static bool IsAlcoRefillRequest(long formCode) { return false; }
		public static bool IsInventoryAct(long formCode) { return false; }
		public static bool IsAlcoInventoryAct(long formCode) { return false; }
		public static bool IsConsDataInfo(long formCode) { return false; }
		public static bool IsConsDataInfo(string charCode) { return false; }
		public static bool IsAlcoConsDataInfo(long formCode) { return false; }

		/// <summary>A correction (Appendix 2) of a form before 2015: its version, the last two characters, is below 8 (the 2015 forms are the 8th).</summary>
		public static bool IsD2FormBef2015(long formCode)
		{
			if (!IsD2Form(formCode))
				return false;
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			int version;
			return int.TryParse(charCode.Substring(charCode.Length - 2), out version) && version < 8;
		}

		/// <summary>A VAT form that the main organisation files for its branches: the VAT declaration, the tax invoices and their register.</summary>
		public static bool IsPDVbyMain(int formCode)
		{
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			return InGroups(VatDeclarationGroups, charCode) || IsNaklForm(charCode) || IsRNNCharCode(charCode);
		}

		/// <summary>The VAT declaration's group (J02001/F02001).</summary>
		public static bool IsDPI02001(string grpCode)
		{
			return Array.IndexOf(VatDeclarationGroups, grpCode) >= 0;
		}

		/// <summary>The tax office's forms of the bank messages (NBU2GNAU 21) and bank incomes: the tree names none.</summary>
		public static bool IsDPI20(long formCode) { return false; }
		public static bool IsNBU2GNAUBankInc(long formCode) { return false; }

		/// <summary>The IFRS financial statements, the taxonomy forms and the FSS forms: the tree names none of their codes.</summary>
		public static bool IsIFRS(long formCode) { return false; }
		public static bool IsTaxonomy(int formCode) { return false; }

		/// <summary>The form that takes a taxonomy form's place in a new period: the same form, while no taxonomy form is known.</summary>
		public static int GetNewTaxonomy(int formCode) { return formCode; }
		public static long GetNewTaxonomy(long formCode) { return formCode; }

		public static bool IsFssMainForm(string charCode) { return Array.IndexOf(lstFSSMain, charCode) >= 0; }
		public static bool IsFssDodForm(string charCode) { return Array.IndexOf(lstFssDod, charCode) >= 0; }
		public static bool IsFssFormToSend(string charCode) { return IsFssMainForm(charCode); }
		public static bool IsFssDodFormNoSend(string charCode) { return IsFssDodForm(charCode); }

		/// <summary>The forms of the cash registers (РРО) and their groups whose signer is checked: the tree names none.</summary>
		public static bool IsRRO(long formCode) { return false; }
		public static bool IsRROGrpSignerCheck(string grpCode) { return false; }

		/// <summary>The tax office's receipts (квитанції): the templates whose character codes start with KVT.</summary>
		public static bool isKvtDoc(string charCode)
		{
			return charCode != null && charCode.StartsWith("KVT", StringComparison.OrdinalIgnoreCase);
		}

		public static bool isKvtDocByGrp(string charCode) { return isKvtDoc(GetGroupCode(charCode)); }
		public static bool isGnauKvtDoc(long formCode) { return isKvtDoc(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode)); }
		public static bool isGnauKvtDoc(string charCode) { return isKvtDoc(charCode); }

		/// <summary>A report whose receipt is a KVT request (GovQryType.Kvt).</summary>
		public static bool isReportWithKVT(long formCode) { return isRequestGovQry(GovQryType.Kvt, formCode); }

		/// <summary>The register of tax invoices.</summary>
		public static bool IsTaxRst(long formCode) { return IsRNNForm(formCode); }

		/// <summary>A bank document sent to the bank.</summary>
		public static bool IsSendedToBank(string charCode) { return IsBankDoc(charCode); }

		/// <summary>The payroll forms' groups and the added risk documents: the tree names none.</summary>
		public static bool IsPayGrpForm(string grpCode) { return false; }
		public static bool IsGnauRiskDocAdd(long formCode) { return false; }
		public static bool IsExpProvisionPNForm(long formCode) { return false; }

		/// <summary>No form is kept from opening (of a period or of a year).</summary>
		public static bool FormNotForOpen(string charCode) { return false; }
		public static bool FormNotForOpenYear(string charCode) { return false; }

		/// <summary>Whether the user may send through the post office (Postampt): a right the user list does not carry yet.</summary>
		public static bool CanUsePostampt(long userId) { return false; }

		/// <summary>
		/// The tax invoice's full number: the ordinal number, then the activity's code and the branch's number when they
		/// are given, joined by "/" (N2_1 = N2_11/N2_12/N2_13).
		/// </summary>
		public static string GetNaklNumNew(long formCode, string num, string activityCode, string branchNum)
		{
			string result = num ?? string.Empty;
			if (!string.IsNullOrEmpty(activityCode) || !string.IsNullOrEmpty(branchNum))
				result += "/" + (activityCode ?? string.Empty);
			if (!string.IsNullOrEmpty(branchNum))
				result += "/" + branchNum;
			return result;
		}

		/// <summary>The document's processing feature: none that the forms' fields carry.</summary>
		public static NaklProcSpeciality GetNaklProcSpec(long formCode, object document)
		{
			return NaklProcSpeciality.NULL;
		}

		/// <summary>The document's file name: its name, number and date (name_num_yyyyMMdd), with no characters a file name may not hold.</summary>
		public static string GetDocName(string docName, DateTime docDate, string num, SDoc sDoc)
		{
			string name = (docName ?? string.Empty) + (string.IsNullOrEmpty(num) ? string.Empty : "_" + num) + "_" + docDate.ToString("yyyyMMdd");
			foreach (char c in System.IO.Path.GetInvalidFileNameChars())
				name = name.Replace(c, '_');
			return name;
		}

		/// <summary>The start date of the declaration form: none is known for a form.</summary>
		public static DateTime? GetDateBegDeclarByFormCode(long formCode)
		{
			return null;
		}

		/// <summary>The exchange of a covering document: the incoming one goes to the incoming exchange, the outgoing one has none set.</summary>
		public static ZvitInterface.DocFlow.DFXchgCode? GetXchgCode(long formCode, NaklMoveType moveType, object document)
		{
			if (moveType == NaklMoveType.Income && IsCoveringForm(formCode))
				return ZvitInterface.DocFlow.DFXchgCode.Income;
			return null;
		}

		#region The register of tax invoices' types

		private static NaklRstTypeInfo Rst(NaklGalsaRixType type, int year, int month, bool isJur, long formCode)
		{
			return new NaklRstTypeInfo(type, new DateTime(year, month, 1), isJur, formCode);
		}

		/// <summary>
		/// The versions of a VAT kind's register type (the kinds DocNaklRst.GetVatKindByRstType groups), in the order of
		/// their names; no file gives their dates or forms, so the last one holds for any date.
		/// </summary>
		private static NaklRstTypeInfo[] VatKindChain(bool isJur, params NaklGalsaRixType[] types)
		{
			return Array.ConvertAll(types, type => new NaklRstTypeInfo(type, DateTime.MinValue, isJur, 0));
		}

		/// <summary>
		/// The versions of each register type, oldest first: the types that DocNaklRst.GetRstTypes offers for a period
		/// (from 2008, 2009, 03.2009, 2010, 06.2010, 2011, 03.2013, 2014 and 12.2014) with the form that the data layers'
		/// register query ties to each type's number; the RVOD registers hold for any date.
		/// </summary>
		private static readonly NaklRstTypeInfo[][] RstTypeChains =
		{
			new[] { Rst(NaklGalsaRixType.RNN2008_All, 2008, 1, true, 4763), Rst(NaklGalsaRixType.RNN2010_All, 2010, 1, true, 5842), Rst(NaklGalsaRixType.RNN2010m6_All, 2010, 6, true, 6322) },
			new[] { Rst(NaklGalsaRixType.RNN2008_US, 2008, 1, true, 4762), Rst(NaklGalsaRixType.RNN2010_US, 2010, 1, true, 5865), Rst(NaklGalsaRixType.RNN2010m6_US, 2010, 6, true, 6321) },
			new[] { Rst(NaklGalsaRixType.RNN2008_UNY, 2008, 1, true, 4766), Rst(NaklGalsaRixType.RNN2009_UNY, 2009, 1, true, 5059), Rst(NaklGalsaRixType.RNN2009m3_UNY, 2009, 3, true, 5059),
				Rst(NaklGalsaRixType.RNN2010_UNY, 2010, 1, true, 5868), Rst(NaklGalsaRixType.RNN2010m6_UNY, 2010, 6, true, 6323) },
			new[] { Rst(NaklGalsaRixType.RNN2008_SL, 2008, 1, true, 4764) },
			new[] { Rst(NaklGalsaRixType.RNN2010m6_UPrV, 2010, 6, true, 6324) },
			new[] { Rst(NaklGalsaRixType.RNN2011m2_TaxG1, 2011, 1, true, 6712), Rst(NaklGalsaRixType.RNN2013m3_TaxG1, 2013, 3, true, 9023),
				Rst(NaklGalsaRixType.RNN2014_TaxG1, 2014, 1, true, 10405), Rst(NaklGalsaRixType.RNN1q2015_TaxG1, 2014, 12, true, 11249) },
			new[] { Rst(NaklGalsaRixType.RNN2011m2_Not, 2011, 1, true, 6719), Rst(NaklGalsaRixType.RNN2013m3_Not, 2013, 3, true, 9025),
				Rst(NaklGalsaRixType.RNN2014_Not, 2014, 1, true, 10407), Rst(NaklGalsaRixType.RNN1q2015_Not, 2014, 12, true, 11251) },
			new[] { Rst(NaklGalsaRixType.RNN2011m2_Posv, 2011, 1, true, 6720), Rst(NaklGalsaRixType.RNN2013m3_Posv, 2013, 3, true, 9026),
				Rst(NaklGalsaRixType.RNN2014_Posv, 2014, 1, true, 10408), Rst(NaklGalsaRixType.RNN1q2015_Posv, 2014, 12, true, 11252) },
			new[] { Rst(NaklGalsaRixType.RNN2011m2_Z, 2011, 1, true, 6721), Rst(NaklGalsaRixType.RNN2013m3_Z, 2013, 3, true, 9027),
				Rst(NaklGalsaRixType.RNN2014_Z, 2014, 1, true, 10409), Rst(NaklGalsaRixType.RNN1q2015_Z, 2014, 12, true, 11253) },
			new[] { Rst(NaklGalsaRixType.RNN2011m2_NotJ, 2011, 1, false, 6722), Rst(NaklGalsaRixType.RNN2013m3_NotJ, 2013, 3, false, 9024),
				Rst(NaklGalsaRixType.RNN2014_NotJ, 2014, 1, false, 10406), Rst(NaklGalsaRixType.RNN1q2015_NotJ, 2014, 12, false, 11250) },
			VatKindChain(true, NaklGalsaRixType.ReturnJur, NaklGalsaRixType.ReturnJur1201510, NaklGalsaRixType.ReturnJur1201709, NaklGalsaRixType.ReturnJur1201804, NaklGalsaRixType.ReturnJur1203803),
			VatKindChain(true, NaklGalsaRixType.PurchaseJur, NaklGalsaRixType.PurchaseJur1201510, NaklGalsaRixType.PurchaseJur1201709, NaklGalsaRixType.PurchaseJur1201804, NaklGalsaRixType.PurchaseJur1203803),
			VatKindChain(true, NaklGalsaRixType.BalanceJur, NaklGalsaRixType.BalanceJur1201510, NaklGalsaRixType.BalanceJur1201709, NaklGalsaRixType.BalanceJur1201804, NaklGalsaRixType.BalanceJur1203803),
			VatKindChain(true, NaklGalsaRixType.SaleJur, NaklGalsaRixType.SaleJur1201510, NaklGalsaRixType.SaleJur1201709, NaklGalsaRixType.SaleJur1201804, NaklGalsaRixType.SaleJur1203803),
			VatKindChain(false, NaklGalsaRixType.Fiz, NaklGalsaRixType.Fiz1201510, NaklGalsaRixType.Fiz1201709, NaklGalsaRixType.Fiz1201804, NaklGalsaRixType.Fiz1203803),
			new[] { new NaklRstTypeInfo(NaklGalsaRixType.RNNRVOD_TaxG1, DateTime.MinValue, true, 11664) },
			new[] { new NaklRstTypeInfo(NaklGalsaRixType.RNNRVOD_Not, DateTime.MinValue, true, 11667) },
			new[] { new NaklRstTypeInfo(NaklGalsaRixType.RNNRVOD_Posv, DateTime.MinValue, true, 11668) },
			new[] { new NaklRstTypeInfo(NaklGalsaRixType.RNNRVOD_Z, DateTime.MinValue, true, 11669) },
			new[] { new NaklRstTypeInfo(NaklGalsaRixType.RNNRVOD_NotJ, DateTime.MinValue, false, 11665) },
		};

		/// <summary>The register forms of each type's number, as the data layers' register query (FJ1201501_MAIN) lists them.</summary>
		private static readonly long[][] RstTypeForms =
		{
			new long[] { 2654, 4311, 4763 }, new long[] { 4762 }, new long[] { 4766 }, new long[] { 4764, 4765 }, new long[] { 5059 },
			new long[] { 5842, 5869, 6322, 6325 }, new long[] { 5865, 6321 }, new long[] { 5868, 6323 }, new long[] { 5969, 6324 },
			new long[] { 6712 }, new long[] { 6719 }, new long[] { 6720 }, new long[] { 6721 }, new long[] { 6722 },
			new long[] { 9023 }, new long[] { 9025 }, new long[] { 9026 }, new long[] { 9027 }, new long[] { 9024 },
			new long[] { 10405 }, new long[] { 10407 }, new long[] { 10408 }, new long[] { 10409 }, new long[] { 10406 },
			new long[] { 11249 }, new long[] { 11251 }, new long[] { 11252 }, new long[] { 11253 }, new long[] { 11250 },
			new long[] { 11664 }, new long[] { 11667 }, new long[] { 11668 }, new long[] { 11669 }, new long[] { 11665 },
		};

		private static NaklRstTypeInfo[] GetRstTypeChain(NaklGalsaRixType rstType)
		{
			foreach (NaklRstTypeInfo[] chain in RstTypeChains)
				foreach (NaklRstTypeInfo info in chain)
					if (info.RstType == rstType)
						return chain;
			return null;
		}

		/// <summary>The register type of a register form (Unknown for other forms).</summary>
		public static NaklGalsaRixType GetRstTypeByForm(long formCode)
		{
			for (int type = 0; type < RstTypeForms.Length; type++)
				if (Array.IndexOf(RstTypeForms[type], formCode) >= 0)
					return (NaklGalsaRixType)type;
			return NaklGalsaRixType.Unknown;
		}

		public static NaklGalsaRixType GetRstTypeByForm(decimal formCode)
		{
			return GetRstTypeByForm((long)formCode);
		}

		/// <summary>
		/// The version of the register type that holds at the period's date: the newest of its versions that began by then
		/// (the oldest one for an earlier date); a type with no versions stands as it is, from the period's date.
		/// </summary>
		public static NaklRstTypeInfo GetLastRstType(NaklGalsaRixType rstType, DateTime perDate, bool isJur)
		{
			NaklRstTypeInfo[] chain = GetRstTypeChain(rstType);
			if (chain == null)
				return new NaklRstTypeInfo(rstType, perDate, isJur, 0);
			NaklRstTypeInfo result = chain[0];
			foreach (NaklRstTypeInfo info in chain)
				if (info.DateBeg <= perDate)
					result = info;
			return result;
		}

		/// <summary>The register type that a stored type stands for at the period's date (its version then).</summary>
		public static NaklRstTypeInfo GetTrueRstType(DateTime perDate, NaklGalsaRixType rstType, bool isJur)
		{
			return GetLastRstType(rstType, perDate, isJur);
		}

		/// <summary>
		/// The types a register of the given type may have been stored with: all versions of the type (only the newest
		/// when <paramref name="lastOnly"/>), or the type itself when it has no versions.
		/// </summary>
		public static System.Collections.Generic.List<NaklRstTypeInfo> GetLstRstTypesByCur(NaklGalsaRixType rstType, bool isJur, bool lastOnly)
		{
			var result = new System.Collections.Generic.List<NaklRstTypeInfo>();
			NaklRstTypeInfo[] chain = GetRstTypeChain(rstType);
			if (chain == null)
				result.Add(new NaklRstTypeInfo(rstType, DateTime.MinValue, isJur, 0));
			else if (lastOnly)
				result.Add(chain[chain.Length - 1]);
			else
				foreach (NaklRstTypeInfo info in chain)
					if (!result.Exists(r => r.RstType == info.RstType))
						result.Add(info);
			return result;
		}

		/// <summary>
		/// The date the register of the given type starts from for the period: the period's date, or the date the type's
		/// version began when the period is earlier.
		/// </summary>
		public static DateTime GetDateBegRnnByRstType(DateTime perDate, NaklGalsaRixType rstType, bool isJur)
		{
			NaklRstTypeInfo[] chain = GetRstTypeChain(rstType);
			if (chain == null)
				return perDate;
			foreach (NaklRstTypeInfo info in chain)
				if (info.RstType == rstType)
					return info.DateBeg > perDate ? info.DateBeg : perDate;
			return perDate;
		}

		/// <summary>The register form of the type's version at the period's date (0 when the type has none).</summary>
		public static decimal GetNaklRstFormCodeLast(NaklGalsaRixType rstType, DateTime perDate, bool isJur)
		{
			return GetLastRstType(rstType, perDate, isJur).FormCode;
		}

		/// <summary>The register form of the stored type's number at the period's date.</summary>
		public static decimal GetNaklRstFormCode(DateTime perDate, long rstType, bool isJur)
		{
			return GetNaklRstFormCodeLast((NaklGalsaRixType)rstType, perDate, isJur);
		}

		/// <summary>A register of the RVOD kind (by its form or its type).</summary>
		public static bool IsRDForm(long formCode)
		{
			return IsRDForm(GetRstTypeByForm(formCode));
		}

		public static bool IsRDForm(string charCode)
		{
			return !string.IsNullOrEmpty(charCode) && IsRDForm(ObjHelper.GetReps.GetFormCodeByCHARCODE(charCode));
		}

		public static bool IsRDForm(NaklGalsaRixType rstType)
		{
			return rstType >= NaklGalsaRixType.RNNRVOD_TaxG1 && rstType <= NaklGalsaRixType.RNNRVOD_NotJ;
		}

		#endregion

		/// <summary>A tax invoice or correction of a form before the 7th (the callers take J1201007/J1201207 beside it).</summary>
		public static bool IsLegacyNaklForm(string charCode)
		{
			if (!IsNaklForm(charCode))
				return false;
			int version;
			return int.TryParse(charCode.Substring(charCode.Length - 2), out version) && version < 7;
		}

		/// <summary>A tax invoice or correction of an organisation (group J...).</summary>
		public static bool IsNaklJurForm(long formCode)
		{
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			return IsNaklForm(charCode) && charCode.StartsWith("J", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The register of tax invoices' flag (ERPN) is set for the tax invoices and their corrections.</summary>
		public static bool CheckNeedSetERNNFlag(long formCode)
		{
			return IsNaklForm(formCode);
		}

		/// <summary>The tax office's risk documents and their answers, excise payment requests, production rights, free RRO forms, SMKOR documents, the GNAU NN/RK groups and the second provision appendix: the tree names none of their codes.</summary>
		public static bool IsGnauRiskDoc(long formCode) { return false; }
		public static bool IsGnauRiskAnswerDoc(long formCode) { return false; }
		public static bool IsGnauRiskAnswerDoc(string charCode) { return false; }
		public static bool IsExcPayReqForm(string charCode) { return false; }
		public static bool IsExcPayReqForm(long formCode) { return false; }
		public static bool IsProductionRightStatement(string charCode) { return false; }
		public static bool IsRROFree(long formCode) { return false; }
		public static bool IsSMKORDoc(string charCode) { return false; }
		public static bool IsGNAUNNRKGrpCode(long formCode) { return false; }
		public static bool IsGNAUNNRKGrpCode(string charCode) { return false; }
		public static bool IsExpProvisionDod2Form(long formCode) { return false; }

		/// <summary>The form that takes an older excise form's place: the same form, while no older excise form is known.</summary>
		public static int GetNewExciseFormCodes(int formCode) { return formCode; }
		public static string GetNewExciseCharCodes(string charCode) { return charCode; }

		/// <summary>
		/// A state before the sending: the document is new, waits for one of its signers or is signed and not sent yet
		/// (the register sends only the rows in such a state).
		/// </summary>
		public static bool IsPreceedingSendStatus(DocSendStt sendStt)
		{
			switch (sendStt)
			{
				case DocSendStt.None:
				case DocSendStt.Undefined:
				case DocSendStt.NotSend:
				case DocSendStt.NewOut:
				case DocSendStt.UNPREPARED:
				case DocSendStt.FORSIGN:
				case DocSendStt.WaitToSign:
				case DocSendStt.SendIsNotSigned:
				case DocSendStt.ForManagerSign:
				case DocSendStt.ForBuhSign:
				case DocSendStt.NadForDirSign:
				case DocSendStt.PosForStampSign:
				case DocSendStt.Signed:
					return true;
				default:
					return false;
			}
		}

	}
}
