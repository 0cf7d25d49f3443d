namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version before 09.2011. No file names them: the
	/// report lists no tabs of its own for a period of that version.</summary>
	public enum EFormCodeContrib
	{
	}
}
