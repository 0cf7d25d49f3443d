namespace EvreTix.Org
{
	/// <summary>
	/// The sending states of the organisation's history records (ORGHISTORY.SENDSTT): a record whose sending to the
	/// counterparties' reference book by mail failed, so it is to be sent again. No file shows the stored number.
	/// </summary>
	public enum ReturnCode
	{
		errorSendedByMail,
	}
}
