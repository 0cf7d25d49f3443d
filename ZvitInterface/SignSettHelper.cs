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

		/// <summary>
		/// The signers' queue a template keeps for a side, as the designer writes it (FormRTFDsgn.SetSignerQueue): the
		/// own side's signing states ("signqueue") each with its signer's DRFO code when one is kept
		/// ("sign-queue-drfo-list"), the partner's states ("sign-queue-receiver"); null when the template keeps none.
		/// </summary>
		public static SignInfo[] GetRTFDocSignQueue(MELVILIA.Document.RTFDocument doc, RTFDocumentSignersSide side)
		{
			if (doc == null)
				return null;
			bool own = side != RTFDocumentSignersSide.Counterparty && side != RTFDocumentSignersSide.Counterpart
				&& side != RTFDocumentSignersSide.Reciever && side != RTFDocumentSignersSide.Receiver;
			System.Collections.Generic.Queue<int> states = own ? doc.SignQueueList : doc.SignQueueListReciever;
			if (states == null)
				return null;
			string[] drfos = own && doc.SignQueueDRFOList != null ? doc.SignQueueDRFOList.ToArray() : null;
			int[] stateArray = states.ToArray();
			SignInfo[] queue = new SignInfo[stateArray.Length];
			for (int i = 0; i < stateArray.Length; i++)
			{
				string drfo = drfos != null && i < drfos.Length ? drfos[i] : null;
				queue[i] = new SignInfo((DocSignState)stateArray[i], drfo != null ? new[] { drfo } : null);
			}
			return queue;
		}
	}
}
