using System;

namespace ZvitInterface
{
	/// <summary>A version of a register of tax invoices' type: the type, the date it holds from, the firm kind and its form.</summary>
	[Serializable]
	public class NaklRstTypeInfo
	{
		public NaklGalsaRixType RstType;
		public DateTime DateBeg;
		public bool IsJur;
		public long FormCode;

		public NaklRstTypeInfo()
		{
		}

		public NaklRstTypeInfo(NaklGalsaRixType rstType, DateTime dateBeg, bool isJur, long formCode)
		{
			RstType = rstType;
			DateBeg = dateBeg;
			IsJur = isJur;
			FormCode = formCode;
		}
	}
}
