using System;

namespace ZvitInterface
{
	/// <summary>
	/// A primary document's sums as its card keeps them (RDCARD): the total (DOCSUM) and the VAT in it (SUMPDV); the
	/// register of primary documents fills its rows' missing VAT and net sums from them (IReps.GetRDAdditionalInfo).
	/// </summary>
	[Serializable]
	public class RDAdditionalInfo
	{
		public long CardCode;
		public decimal AllSum;
		public decimal SumPdv;
	}
}
