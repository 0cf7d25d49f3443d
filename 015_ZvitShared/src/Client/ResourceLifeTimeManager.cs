namespace ZvitShared.Client
{
	/// <summary>
	/// Keeps what the process's resources live by: whether it works in the network version, against
	/// an application server (set by the programs that start in that version).
	/// </summary>
	public static class ResourceLifeTimeManager
	{
		public static bool IsNetRealization { get; set; }

		/// <summary>The resources this client holds on the server.</summary>
		public static ClientLifeTimeResources ClientLifeTimeResourceInstance { get; } = new ClientLifeTimeResources();
	}
}
