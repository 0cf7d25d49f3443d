using System.Collections.Generic;
using MELVILIA.Config;
using MelleLia;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The accounts' view's helpers over its documents: a notice's responses, and the receipts to the incoming notices.
	/// </summary>
	public static class AccOCUtils
	{
		/// <summary>The registration numbers (card codes) of the responses (DPI20401) to the notice of this card, the earliest first.</summary>
		public static List<long> GetDocResponces(long cardCode)
		{
			return MELVILIAEnvironment.GetObject<IAccOpenClose>().GetDocResponces(cardCode);
		}

		/// <summary>The receipts (DPI21502, accounts taken on record) to the incoming notices of these cards, signed and mailed as the document editor sends them.</summary>
		public static void SendKvtU(List<long> cardCodes)
		{
			EvreTix.UCDocEdit2.SendKvtU(cardCodes);
		}
	}
}
