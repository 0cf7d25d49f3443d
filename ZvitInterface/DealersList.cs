using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The dealers of an offer, the first one taken for the invoice.
	/// </summary>
	[Serializable]
	public class DealersList : List<Dealer>
	{
	}
}
