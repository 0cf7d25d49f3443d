using System;

namespace ZvitInterface
{
	/// <summary>An operation of the correspondence journal.</summary>
	public enum CJ_operation
	{
		DefinePrimacy,
		ReceiveAnOutgoingDocument,
	}
}
