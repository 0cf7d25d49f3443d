/*
 * Enum without explicit values: NonProcessed is 0, NotSaved 1 and ReceivedInDoc 2.
 */
using System;

namespace ZvitInterface
{
	public enum DocSendStatus
	{
		NonProcessed,
		NotSaved,
		ReceivedInDoc,
	}
}
