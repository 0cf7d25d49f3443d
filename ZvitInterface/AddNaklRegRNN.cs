using System;

namespace ZvitInterface
{
	/// <summary>
	/// One registered tax invoice to be added to the register of received and issued invoices
	/// (INakl.AddNaklReg), as the registration check lists it.
	/// </summary>
	[Serializable]
	public class AddNaklRegRNN
	{
		public DateTime RegDate;
		public DateTime VPDate;
		public string IPN;
		public string NUM;
		public double SumPDV;
		public string DocType;
		public NaklMoveType Nakl_Type;
		public int RegCode;
	}
}
