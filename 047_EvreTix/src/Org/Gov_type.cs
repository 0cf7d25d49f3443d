namespace EvreTix.Org
{
	/// <summary>
	/// The kinds of state body an organisation of the state sector belongs to (ORG.GOVTYPE) whose departments the
	/// card looks up: a tax office (HBTAXINSP) or a treasury office (HBDKU). No file shows their stored numbers, so
	/// they are numbered in the order the card names them.
	/// </summary>
	public enum Gov_type
	{
		dpi,
		dku,
	}
}
