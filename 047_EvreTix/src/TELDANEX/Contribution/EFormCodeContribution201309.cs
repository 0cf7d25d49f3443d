namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version of 09.2013, each named by its code.</summary>
	public enum EFormCodeContribution201309
	{
		Tab9876 = 9876,
		Tab9877 = 9877,
		Tab9879 = 9879,
		Tab9882 = 9882,
		Tab9883 = 9883,
		Tab9884 = 9884,
		Tab9885 = 9885,
		Tab9886 = 9886,
		Tab9888 = 9888,
		Tab9889 = 9889,
	}
}
