using System;

namespace ZvitInterface
{
	public enum ErrorCodes
	{
		UserCancel,
	}
}
