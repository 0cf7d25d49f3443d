using System;

namespace ZvitInterface
{
	/// <summary>One conclusion of a VAT-return register: its date and number.</summary>
	[Serializable]
	public class ImportVATReturnVNom
	{
		public DateTime Date;
		public string Num;
	}
}
