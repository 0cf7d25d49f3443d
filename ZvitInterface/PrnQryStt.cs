/*
 * Five int members valued 0 to 4; Unknown, being 0, is the default.
 */
using System;

namespace ZvitInterface
{
	public enum PrnQryStt
	{
		Unknown,
		Sent,
		Delivered,
		InProcess,
		Waiting,
	}
}
