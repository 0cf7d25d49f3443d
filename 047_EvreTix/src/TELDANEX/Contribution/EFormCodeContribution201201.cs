namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version of 01.2012, each named by its code.</summary>
	public enum EFormCodeContribution201201
	{
		Tab7334 = 7334,
		Tab7337 = 7337,
		Tab7338 = 7338,
		Tab7339 = 7339,
		Tab7340 = 7340,
		Tab7341 = 7341,
		Tab7342 = 7342,
		Tab7343 = 7343,
		Tab7659 = 7659,
		Tab7662 = 7662,
	}
}
