using System;

namespace ZvitInterface
{
	/// <summary>
	/// The server's dispatcher, as the data factory reaches it in multi-database mode.
	/// </summary>
	public interface ISrvDispatch
	{
		/// <summary>
		/// Moves the current connection's information to the data factory; false when there is none.
		/// </summary>
		bool MoveConnectionInfo();
	}
}
