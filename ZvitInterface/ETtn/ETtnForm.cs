namespace ZvitInterface.ETtn
{
	/// <summary>
	/// The e-waybill (е-ТТН) forms: those of the waybill groups (NaklFunction.IsWaybill), by form code or by the
	/// form's character code.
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
