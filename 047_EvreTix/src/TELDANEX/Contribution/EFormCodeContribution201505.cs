namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version of 05.2015, each named by its code.</summary>
	public enum EFormCodeContribution201505
	{
		Tab10000 = 10000,
		Tab10001 = 10001,
		Tab10002 = 10002,
		Tab10003 = 10003,
		Tab10013 = 10013,
		Tab10014 = 10014,
		Tab10019 = 10019,
		Tab10020 = 10020,
		Tab10036 = 10036,
		Tab10038 = 10038,
	}
}
