using System;

namespace ZvitInterface
{
	/// <summary>The kinds of documents the signing settings are kept for, and the settings' parts that hold them.</summary>
	[Serializable]
	public class SignSettHelper
	{
		/// <summary>
		/// The kind of document of a form: the tax invoice, its correction, the excise invoice (fuel and the older one),
		/// its correction, the alcohol excise invoice; Unknown for the others.
		/// </summary>
		public static SDoc GetSDocTypeByFormCode(long formCode)
		{
			if (formCode <= 0)
				return SDoc.Unknown;
			string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
			if (NaklFunction.IsPNForm(charCode))
				return SDoc.TaxInvoice;
			if (NaklFunction.IsD2Form(charCode))
				return SDoc.TaxInvoiceAdjustment;
			if (NaklFunction.IsAlcoExciseInvoice(charCode))
				return SDoc.dtAlcoExciseInvoice;
			if (NaklFunction.IsExciseInvoice(charCode))
				return SDoc.NAKLEXCISE;
			if (NaklFunction.IsExciseUpdate(charCode))
				return SDoc.NAKLCORREXCISE;
			return SDoc.Unknown;
		}

		public static SDoc GetSDocTypeByFormCode(decimal formCode)
		{
			return GetSDocTypeByFormCode((long)formCode);
		}

		/// <summary>
		/// The signing settings' part of a kind of document: the tax invoice's, its correction's, the excise invoice's and
		/// the excise correction's own parts; NotSet for the others.
		/// </summary>
		public static ZFormPartSubSys GetFormPartForSDocType(SDoc sDocType)
		{
			switch (sDocType)
			{
				case SDoc.TaxInvoice:
					return ZFormPartSubSys.NaklPnSignConfig;
				case SDoc.TaxInvoiceAdjustment:
					return ZFormPartSubSys.NaklD2SignConfig;
				case SDoc.NAKLEXCISE:
				case SDoc.dtAlcoExciseInvoice:
					return ZFormPartSubSys.ExciseFuelSignConfig;
				case SDoc.NAKLCORREXCISE:
					return ZFormPartSubSys.ExciseUpdSignConfig;
				default:
					return ZFormPartSubSys.NotSet;
			}
		}

		/// <summary>The signing settings' part of a form's kind of document.</summary>
		public static ZFormPartSubSys GetFormPartByFormCode(long formCode)
		{
			return GetFormPartForSDocType(GetSDocTypeByFormCode(formCode));
		}

		public static ZFormPartSubSys GetFormPartByFormCode(decimal formCode)
		{
			return GetFormPartByFormCode((long)formCode);
		}
	}
}
