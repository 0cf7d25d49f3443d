namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>
	/// The sending services of the automatic processing. No service host (ZServiceHost) is part of this build, so
	/// each provider serves the services in this process.
	/// </summary>
	public class ZServicePool
	{
		public static ZServicePool GlobalInstance { get; } = new ZServicePool();

		public Provider GetProvider()
		{
			return new Provider();
		}
	}
}
