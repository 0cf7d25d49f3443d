using System;

namespace ZvitInterface
{
	/// <summary>
	/// One database connection of a multi-database server: its kind (FB, PG, ORA) and its
	/// connection string.
	/// </summary>
	[Serializable]
	public class ConnectionInfo
	{
		public string ConnectionType;
		public string ConnectionString;
	}
}
