using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidateFormFilter
	{
		/// <summary>Whether the form's documents consolidate without the register of tax invoices (РНН): every form but the
		/// register's own (NaklFunction.IsRNNForm).</summary>
		public static bool CanConsolidateWithoutRNN(long formCode)
		{
			return !NaklFunction.IsRNNForm(formCode);
		}

		/// <summary>Whether the five-period view moves a deleted document of the form to the trash (else it deletes it):
		/// as CanConsolidateWithoutRNN (thin: no file tells the forms apart otherwise).</summary>
		public static bool CanConsolidate(long formCode)
		{
			return CanConsolidateWithoutRNN(formCode);
		}
	}
}
