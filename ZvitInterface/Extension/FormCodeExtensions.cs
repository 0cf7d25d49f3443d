namespace ZvitInterface.Extension
{
	/// <summary>
	/// The form kind tests of NaklFunction on a document's form code, as the registers write them.
	/// </summary>
	public static class FormCodeExtensions
	{
		/// <summary>True for a form of the tax invoice (ПН), as NaklFunction.IsPNForm.</summary>
		public static bool IsPNForm(this int formCode)
		{
			return NaklFunction.IsPNForm(formCode);
		}
	}
}
