using System;

namespace ZvitInterface
{
	/// <summary>
	/// A document's signer as a SignerChecker checks it: the document (card, form), the area of the signing
	/// settings whose set of certificates it is checked against, and the name its responsible-person field holds.
	/// </summary>
	[Serializable]
	public class SignerInfo
	{
		public long CardCode;
		public long FormCode;
		public ZFormPartSubSys FormPart;
		public string SignerName;
		public string SignerId;

		public SignerInfo(long cardCode, long formCode, ZFormPartSubSys formPart, string signerName)
		{
			CardCode = cardCode;
			FormCode = formCode;
			FormPart = formPart;
			SignerName = signerName;
		}

		/// <summary>The signer of a tax invoice's row: its responsible person, checked in the tax invoices' area.</summary>
		public SignerInfo(NaklMainTableItem item)
			: this(item.CardCode, item.FormCode, ZFormPartSubSys.Nakl, item.ResponsiblePerson)
		{
			SignerId = item.ResponsiblePersonID;
		}
	}
}
