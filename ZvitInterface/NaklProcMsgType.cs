/*
 * Two message kinds, valued 0 and 1 by their declaration order.
 */
using System;

namespace ZvitInterface
{
	public enum NaklProcMsgType
	{
		NotProcessedNDays,
		Procreg,
	}
}
