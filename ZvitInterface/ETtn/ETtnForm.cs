namespace ZvitInterface.ETtn
{
	/// <summary>
	/// Whether a form is an electronic waybill (e-TTN): the waybill forms of NaklFunction, which the signer signs
	/// through the e-TTN's signer and the export does not pack.
	/// </summary>
	public static class ETtnForm
	{
		public static bool IsETtn(long formCode)
		{
			return NaklFunction.IsWaybill(formCode);
		}

		public static bool IsETtn(string charCode)
		{
			return NaklFunction.IsWaybill(charCode);
		}
	}
}
