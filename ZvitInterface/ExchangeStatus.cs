using System;

namespace ZvitInterface
{
	/// <summary>
	/// Where a document stands in an exchange with a partner (IReps.SaveExchangeStatus, ZDocumentImplData.ExchangeStatus).
	/// No stored value shows the numbers: they follow the order in which the files first name the states.
	/// </summary>
	public enum ExchangeStatus
	{
		Sent,
		WAIT,
		Commited,
		New,
	}
}
