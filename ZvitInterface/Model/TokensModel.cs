using System;
using System.Collections.Generic;

namespace ZvitInterface.Model
{
	/// <summary>
	/// The protected key carriers (tokens) the order form offers (FormBuyToken), as the web service lists them for an
	/// organisation (IWebSupport.getTokenInfo): by model name, its price without VAT, whether it can be had, whether
	/// it is offered by default, and how many the user orders.
	/// </summary>
	[Serializable]
	public class TokensModel
	{
		public Dictionary<string, TokenPrice> Prices = new Dictionary<string, TokenPrice>();

		/// <summary>One model of token in the order.</summary>
		[Serializable]
		public class TokenPrice
		{
			public double Price;
			public bool Availability;
			public bool IsDefault;
			public int Count;
		}
	}
}
