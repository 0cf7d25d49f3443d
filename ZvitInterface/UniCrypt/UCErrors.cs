using System;

namespace ZvitInterface.UniCrypt
{
	public enum UCErrors
	{
		SC_ERR_NO_ERROR,
	}
}
