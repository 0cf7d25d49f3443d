namespace EvreTix.RTFDoc
{
	/// <summary>
	/// The parameters a registry view of documents is opened with (its SetParams).
	/// </summary>
	public class GalsaRixHandlerParams
	{
	}
}
