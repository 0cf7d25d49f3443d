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
	}
}
