namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version of 07.2013, each named by its code.</summary>
	public enum EFormCodeContribution201307
	{
		Tab9709 = 9709,
		Tab9715 = 9715,
		Tab9716 = 9716,
		Tab9717 = 9717,
		Tab9718 = 9718,
		Tab9719 = 9719,
		Tab9720 = 9720,
		Tab9721 = 9721,
		Tab9722 = 9722,
		Tab9744 = 9744,
	}
}
