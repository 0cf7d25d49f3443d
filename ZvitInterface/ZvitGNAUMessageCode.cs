using System;

namespace ZvitInterface
{
	/// <summary>The code of a message from the tax service (stored as SEND_DPA).</summary>
	public enum ZvitGNAUMessageCode
	{
		DocResponse,
		PersonDocError,
		PersonResponseError,
		ResponseNotification,
	}
}
