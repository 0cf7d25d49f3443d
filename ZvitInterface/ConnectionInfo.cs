using System;

namespace ZvitInterface
{
	public enum ConnectionInfo
	{
		Cookies,
	}
}
